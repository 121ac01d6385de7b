/*
 * Reads typed values out of a string-keyed object dictionary; subclasses override
 * Decode(Dictionary) and fill their fields through the static ref overloads. The scalar converters
 * catch any failure (missing key, bad format, overflow), log the key and return 0, "", false or 0.
 * The list converters and toDic do not catch, so a missing key or wrong type throws. Example: "12"
 * gives 12, but "1.5" fails to parse and gives 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class JsonDecode
{
    public void Decode(object _data)
    {
        // Throws InvalidCastException if _data is not a Dictionary<string, object>; otherwise it
        // dispatches to the virtual overload.
        Decode((Dictionary<string, object>)_data);
    }

    /// <summary>
    /// Does nothing here; subclasses override it.
    /// </summary>
    public virtual void Decode(Dictionary<string, object> _data)
    {
    }

    public static void Decode(ref int _value,string _key, Dictionary<string, object> _data)
    {
        _value = toInt(_key, _data);
    }
    public static void Decode(ref string _value, string _key, Dictionary<string, object> _data)
    {
        _value = toString(_key, _data);
    }
    public static void Decode(ref long _value, string _key, Dictionary<string, object> _data)
    {
        _value = toLong(_key, _data);
    }
    public static void Decode(ref bool _value, string _key, Dictionary<string, object> _data)
    {
        _value = toBool(_key, _data);
    }
    public static void Decode(ref float _value, string _key, Dictionary<string, object> _data)
    {
        _value = toFloat(_key, _data);
    }
    public static void Decode(ref double _value, string _key, Dictionary<string, object> _data)
    {
        _value = toDouble(_key, _data);
    }
    public static void Decode(ref List<object> _value, string _key, Dictionary<string, object> _data)
    {
        _value = toList(_key, _data);
    }
    public static void Decode(ref List<string> _value, string _key, Dictionary<string, object> _data)
    {
        _value = toListString(_key, _data);
    }
    public static void Decode(ref System.DateTime _value, string _key, Dictionary<string, object> _data)
    {
        string tmpString = toString(_key,_data);
        // A missing key or null value yields "", so _value keeps its previous contents; a
        // non-empty string that does not parse makes DateTime.Parse throw.
        if (tmpString != string.Empty)
        {
            _value = System.DateTime.Parse(tmpString);
        }
    }

    #region <<<<< Private Method >>>>>

    #region object -> single value type

    public static object toDic(string _key, object _data)
    {
        // Returns the raw value; a missing key throws KeyNotFoundException.
        return ((Dictionary<string, object>)_data)[_key];
    }

    public static int toInt(string _key, Dictionary<string, object> _data)
    {
        try
        {
            // Convert rounds fractional numbers to the nearest even integer: 2.5 gives 2 and 3.5
            // gives 4. A long above int.MaxValue overflows, so the result is 0.
            return System.Convert.ToInt32(_data[_key]);
        }
        catch
        {
            Debug.LogError("toInt Key == " + _key);
            return 0;
        }
    }

    public static string toString(string _key, Dictionary<string, object> _data)
    {
        try
        {
            // Convert.ToString of a null object gives "".
            return System.Convert.ToString(_data[_key]);
        }
        catch
        {
            Debug.LogError("toString Key == " + _key);
            return string.Empty;
        }
    }

    public static long toLong(string _key, Dictionary<string, object> _data)
    {
        try
        {
            return System.Convert.ToInt64(_data[_key]);
        }
        catch
        {
            Debug.LogError("ToInt64 Key == " + _key);
            return 0;
        }
    }

    public static bool toBool(string _key, Dictionary<string, object> _data)
    {
        try
        {
            return System.Convert.ToBoolean(_data[_key]);
        }
        catch
        {
            Debug.LogError("toBool Key == " + _key);
            return false;
        }
    }

    public static float toFloat(string _key, Dictionary<string, object> _data)
    {
        try
        {
            return System.Convert.ToSingle(_data[_key]);
        }
        catch
        {
            Debug.LogError("toFloat Key == " + _key);
            return 0f;
        }
    }

    public static double toDouble(string _key, Dictionary<string, object> _data)
    {
        try
        {
            return System.Convert.ToDouble(_data[_key]);
        }
        catch
        {
            Debug.LogError("toDouble Key == " + _key);
            // The float 0f is widened to the double 0.
            return 0f;
        }
    }

    #endregion object -> single value type

    #region object -> list type

    public static List<object> toList(string _key, Dictionary<string, object> _data)
    {
        return (List<object>)_data[_key];
    }

    public static List<string> toListString(string _key, Dictionary<string, object> _data)
    {
        // Each element is cast to string: null elements stay null, and any non-string element
        // throws InvalidCastException.
        return ((List<object>)_data[_key]).ConvertAll(item => (string)item);
    }

    #endregion object -> list type

    #endregion <<<<< Private Method >>>>>
}
