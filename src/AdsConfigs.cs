/// <summary>
/// Ad unit ids of one channel, as the config lists them per platform.
/// </summary>
public class AdsConfigs
{
    public string name;
    public string id;
    public string bannelId;
    public string insertId;
    public string videoId;
}
