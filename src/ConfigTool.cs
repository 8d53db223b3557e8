/*
 * Reads typed attribute values from SecurityElement nodes so that a null node, empty name, missing
 * attribute or bad text never throws to the caller. Each reader returns a fallback instead
 * (default(T), Vector3.zero or false) and logs conversion failures through the DebugInfo singleton
 * at Error level. The ref overload is the base for the Greater, Less and Range checks, which first
 * read the value and then compare it with Comparer.Default.
 */
using System.Security;

class ConfigTool
    // 独立于XMLHelper类，专门扩展XML元素属性的相关功能
{
    // 原来的XML元素接口很容易引起属性为空引起的错误

    // Get While No NullRef Exception
    public static T GetAttribute<T> (SecurityElement pNode, string strName)
        where T : struct
    {
        // The guard comes first so no call reaches a null node; an empty name also yields the
        // default, e.g. 0 for int or false for bool.
        if (object.ReferenceEquals(pNode, null) || string.IsNullOrEmpty(strName))
        {
            return default(T);
        }

        try
        {
            string AttrTmp = pNode.Attribute(strName);
    
            if (string.IsNullOrEmpty(AttrTmp))
            {
                return default(T);
            }

            // Convert.ChangeType does the parsing: "12" read as int gives 12, while "abc" throws
            // FormatException, which the catch logs before falling through to default(T).
            return (T)System.Convert.ChangeType(AttrTmp, typeof(T));
        }
        catch (System.Exception StrException)
        {
            GalvaTra.UnityAllSceneSingleton<GalvaTra.DebugInfo>.Instance.Log("Attribute Failed NodeName:"
                                         + strName + " Message:" + StrException.Message, GalvaTra.DebugInfo.LogLevel.Error);
        }

        return default(T);
    }
    
    public static UnityEngine.Vector3 GetAttributeVector3(SecurityElement pNode, string strName)
    {
        if (object.ReferenceEquals(pNode, null) || string.IsNullOrEmpty(strName))
        {
            return UnityEngine.Vector3.zero;
        }

        try
        {
            string AttrTmp = pNode.Attribute(strName);

            if (string.IsNullOrEmpty(AttrTmp))
            {
                return UnityEngine.Vector3.zero;
            }

            // Expects three comma-separated numbers, e.g. "1,2.5,3" gives (1, 2.5, 3); with fewer
            // than three parts the indexing throws and the catch returns zero, and any extra parts
            // are ignored.
            string[] TempVector = AttrTmp.Split(new char[]{','});

            return new UnityEngine.Vector3(float.Parse(TempVector[0]), float.Parse(TempVector[1]), float.Parse(TempVector[2]));
        }
        catch (System.Exception StrException)
        {
            GalvaTra.UnityAllSceneSingleton<GalvaTra.DebugInfo>.Instance.Log("Attribute Failed NodeName:"
                                        + strName + " Message:" + StrException.Message, GalvaTra.DebugInfo.LogLevel.Error);
        }

        return UnityEngine.Vector3.zero;
    }

    // Need While No NullRef Exception
    public static bool GetAttribute < T > (SecurityElement pNode, string strName, ref T rAttribute)
    {
        if (object.ReferenceEquals(pNode, null) || string.IsNullOrEmpty(strName))
        {
            return false;
        }

        try
        {
            string AttrTmp = pNode.Attribute(strName);

            // A missing attribute counts as success and leaves rAttribute holding the caller's
            // value, so that value works as a preset default.
            if (string.IsNullOrEmpty(AttrTmp))
            {
                return true;
            }

            rAttribute = (T)System.Convert.ChangeType(AttrTmp, typeof(T));
        }
        catch (System.Exception StrException)
        {
            GalvaTra.UnityAllSceneSingleton<GalvaTra.DebugInfo>.Instance.Log("Attribute Failed NodeName:"
                                        + strName + " Message:" + StrException.Message, GalvaTra.DebugInfo.LogLevel.Error);
                 
            return false;
        }
    
        return true;
    }

    public static bool GetAttributeGreater <T> (SecurityElement pNode, string strName, ref T Attribute, T RefAttribute)
    {
        if (!GetAttribute<T>(pNode, strName, ref Attribute))
        {
            return false;
        }

        // Strictly greater; if the attribute was absent, this compares the caller's untouched
        // value.
        return System.Collections.Comparer.Default.Compare(Attribute, RefAttribute) > 0 ? true : false;
    }

    public static bool GetAttributeLess <T> (SecurityElement pNode, string strName, ref T Attribute, T RefAttribute)
    {
        if (!GetAttribute < T > (pNode, strName, ref Attribute))
        {
            return false;
        }

        // Returns true when Attribute is less than or equal to RefAttribute, so equal values pass
        // here but fail GetAttributeGreater.
        return System.Collections.Comparer.Default.Compare(Attribute, RefAttribute) > 0 ? false : true;
    }

    public static bool GetAttributeRange <T> (SecurityElement pNode, string strName, ref T Attribute, T MinAttribute, T MaxAttribute)
    {
        if (!GetAttribute < T > (pNode, strName, ref Attribute))
        {
            return false;
        }

        // Both bounds are exclusive: with Min 0 and Max 10, a value of 0 or 10 gives false and 5
        // gives true.
        return System.Collections.Comparer.Default.Compare(Attribute, MinAttribute) > 0 
            && System.Collections.Comparer.Default.Compare(Attribute, MaxAttribute) < 0 ? true : false;
    }
}
