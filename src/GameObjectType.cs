/// <summary>
/// Kinds of game object: none, normal, effect, sprite list and UI.
/// </summary>
public enum GameObjectType
{
    GOT_NULL,
    GOT_Normal,
    GOT_Effect,
    GOT_SpriteList,
    GOT_UI,
}
