using System.Collections.Generic;

/// <summary>
/// The portal's config.xml as ResourceManager.LoadConfig reads it.
/// </summary>
public class GloablConfig
{
    public string BaseHttpURL;
    public string ServerVersionFileURL;
    public string AppDownloadURL;
    public string chargeURL;
    public string GatewayIP;
    public int GatewayPort;
    public List<AndroidPlatform> AllAndroidPlatform;
    public List<AdsConfigs> AndroidAdsConfig;
    public List<AdsConfigs> IOSAdsConfig;
}
