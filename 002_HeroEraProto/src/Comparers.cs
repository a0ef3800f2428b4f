using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Orders objects by a list of members named at run time: pairs of a type and the name of its
/// property or field, compared in turn until one differs. A member the object lacks compares equal.
/// With descending set the greater values come first.
/// </summary>
public class Comparers : IComparer, IComparer<object>
{
    private bool m_Descending;
    private List<KeyValuePair<Type, string>> m_Keys = new List<KeyValuePair<Type, string>>();

    public Comparers(string name, bool descending, params object[] typeAndMembers)
    {
        m_Descending = descending;
        for (int i = 0; i + 1 < typeAndMembers.Length; i += 2)
        {
            m_Keys.Add(new KeyValuePair<Type, string>((Type)typeAndMembers[i], (string)typeAndMembers[i + 1]));
        }
    }

    public int Compare(object x, object y)
    {
        foreach (var key in m_Keys)
        {
            IComparable a = Value(x, key) as IComparable;
            object b = Value(y, key);
            if (a == null || b == null)
            {
                continue;
            }
            int result = a.CompareTo(b);
            if (result != 0)
            {
                return m_Descending ? -result : result;
            }
        }
        return 0;
    }

    static object Value(object obj, KeyValuePair<Type, string> key)
    {
        if (obj == null || !key.Key.IsInstanceOfType(obj))
        {
            return null;
        }
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        PropertyInfo property = key.Key.GetProperty(key.Value, flags);
        if (property != null)
        {
            return property.GetValue(obj, null);
        }
        FieldInfo field = key.Key.GetField(key.Value, flags);
        return field == null ? null : field.GetValue(obj);
    }
}
