/*
 * An attribute that holds a property name and a dirty flag, plus helpers that assign a value by
 * ref only when it differs and return whether anything changed.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using UnityEngine.UI;

    public class SetPropertyAttribute : PropertyAttribute
    {
	    public string Name { get; private set; }
	    /// <summary>
	    /// Gets or sets the flag indicating whether this has been directly modified.
	    /// </summary>

	    public bool IsDirty { get; set; }

	    public SetPropertyAttribute(string name)
	    {
		    Name = name;
	    }
    }

    static class SetPropertyUtilityExt
    {
	    public static bool SetColor (ref Color32 currentValue, Color32 newValue)
	    {
		    // Color32 is compared channel by channel; true means the new value was stored.
		    if (currentValue.r == newValue.r &&
			    currentValue.g == newValue.g &&
			    currentValue.b == newValue.b &&
			    currentValue.a == newValue.a)
			    return false;

		    currentValue = newValue;
		    return true;
	    }

	    public static bool SetStruct<T> (ref T currentValue, T newValue) where T : struct
	    {
		    if (currentValue.Equals (newValue))
			    return false;

		    currentValue = newValue;
		    return true;
	    }

	    public static bool SetClass<T>(ref T currentValue, T newValue) where T : class
	    {
		    // Two nulls count as equal. A null current value always takes the new one; otherwise
		    // the current value's Equals decides.
		    if ((currentValue == null && newValue == null) || (currentValue != null && currentValue.Equals(newValue)))
			    return false;

		    currentValue = newValue;
		    return true;
	    }

    }
