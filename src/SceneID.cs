/// <summary>
/// Scene identifiers with explicit numbers; NULL, being 0, is also the default value.
/// </summary>
public enum SceneID
{
    NULL = 0,
    Initialize = 1,
    Main = 2,
}
