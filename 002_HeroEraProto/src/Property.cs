/*
 * Wraps one config row as a map from PID to raw text and converts a cell only when it is asked
 * for. GetProperty looks up the text and Parse turns it into the requested type, calling itself
 * for element types. A missing or unparseable cell falls back to the caller's default. A missing
 * array or list with a null default is built from empty text, so callers get an empty collection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using com.zalvevex.conquer.model.helper;

/// <summary>
/// One row of a config table: its values by column PID, kept as the table's text and read as the
/// type asked. Arrays are written "1,2,3"; lists of arrays "1,2;3,4". A missing column or a value
/// that does not read as the type gives the default.
/// </summary>
public class Property
{
    private Dictionary<PID, string> m_Values = new Dictionary<PID, string>();

    public Property()
    {
    }

    public Property(Dictionary<PID, string> values)
    {
        // The dictionary is stored as given, not copied, so later changes the caller makes to it
        // show through this row.
        m_Values = values;
    }

    public bool HasProperty(PID id)
    {
        return m_Values.ContainsKey(id);
    }

    public T GetProperty<T>(PID id)
    {
        return GetProperty<T>(id, default(T));
    }

    public T GetProperty<T>(PID id, T _defaultValue)
    {
        string text;
        object value = null;
        if (m_Values.TryGetValue(id, out text))
        {
            value = Parse(text, typeof(T));
        }
        // Applies only when the cell is missing or unparseable and the default is null; a non-null
        // default array is returned as it is.
        if (value == null && _defaultValue == null && (typeof(T).IsArray || typeof(T).IsGenericType))
        {
            // a missing list or array reads as an empty one
            value = Parse(string.Empty, typeof(T));
        }
        return value == null ? _defaultValue : (T)value;
    }

    static object Parse(string text, Type type)
    {
        try
        {
            if (type == typeof(string))
            {
                return text;
            }
            // Strings return before the trim, so their spaces are kept; every other type is parsed
            // from trimmed text.
            text = text.Trim();
            if (type == typeof(int))
            {
                // Ints are parsed as a double and truncated toward zero, so '2.7' reads as 2 and
                // '1e3' as 1000; empty text gives null and so the default.
                return string.IsNullOrEmpty(text) ? null : (object)(int)double.Parse(text, CultureInfo.InvariantCulture);
            }
            if (type == typeof(long))
            {
                return string.IsNullOrEmpty(text) ? null : (object)long.Parse(text, CultureInfo.InvariantCulture);
            }
            if (type == typeof(float))
            {
                return string.IsNullOrEmpty(text) ? null : (object)float.Parse(text, CultureInfo.InvariantCulture);
            }
            if (type == typeof(double))
            {
                return string.IsNullOrEmpty(text) ? null : (object)double.Parse(text, CultureInfo.InvariantCulture);
            }
            if (type == typeof(bool))
            {
                return string.IsNullOrEmpty(text) ? null : (object)(text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase));
            }
            if (type.IsArray)
            {
                Type element = type.GetElementType();
                // Empty text makes a zero-length array rather than one empty element. A blank
                // element, such as the middle of '1,,3', parses to null and is stored as the
                // element type's default, giving 1, 0, 3.
                string[] parts = text.Length == 0 ? new string[0] : text.Split(',');
                Array array = Array.CreateInstance(element, parts.Length);
                for (int i = 0; i < parts.Length; i++)
                {
                    array.SetValue(Parse(parts[i], element) ?? Activator.CreateInstance(element), i);
                }
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = type.GetGenericArguments()[0];
                var list = (System.Collections.IList)Activator.CreateInstance(type);
                // Semicolons separate items and empty entries are dropped, so '1,2;;3,4' read as a
                // list of int arrays gives two arrays.
                foreach (string part in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    list.Add(Parse(part, element));
                }
                return list;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }
        }
        catch (Exception)
        {
            Logger.LogError("Config value '{0}' is not a {1}", text, type.Name);
        }
        return null;
    }
}
