/// <summary>
/// Material kinds, of which IceFrozen is the only value.
/// </summary>
public enum MaterialType
{
    IceFrozen,
}
