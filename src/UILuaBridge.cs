using System;
using GalvaTra;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on a UI object: calls Lua with that object and finds the UI controls of its children.
/// </summary>
public class UILuaBridge : MonoBehaviour
{
    public delegate void onChangleValue(object value);

    // Controls before graphics: a Button or Slider object may also hold an Image.
    static readonly Type[] _MainTypes = { typeof(Slider), typeof(Scrollbar), typeof(InputField), typeof(Button), typeof(Text), typeof(Image), typeof(RawImage) };

    public void Invoke(string func)
    {
        UnityAllSceneSingleton<LuaManager>.Instance.CallFunction(func, gameObject);
    }

    public Component GetMainComponent(string childPath)
    {
        Transform child = transform.Find(childPath);
        if (child == null)
        {
            return null;
        }
        foreach (Type t in _MainTypes)
        {
            Component c = child.gameObject.GetComponent(t);
            if (c != null)
            {
                return c;
            }
        }
        return null;
    }
}
