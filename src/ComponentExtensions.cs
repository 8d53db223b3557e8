using UnityEngine;

/// <summary>
/// Shortcuts on components.
/// </summary>
public static class ComponentExtensions
{
    /// <summary>
    /// The component's transform as a RectTransform, or null when the object has a plain Transform.
    /// </summary>
    public static RectTransform rectTransform(this Component component)
    {
        return component.transform as RectTransform;
    }
}
