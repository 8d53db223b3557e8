/// <summary>
/// One Android channel of the config: its name, store app id and the name of its ads config.
/// </summary>
public class AndroidPlatform
{
    public string Name;
    public string AppID;
    public string adsInfo;
}
