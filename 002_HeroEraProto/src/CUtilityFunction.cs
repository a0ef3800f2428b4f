using System;

/// <summary>Small shared functions of the framework.</summary>
public static class CUtilityFunction
{
    /// <summary>The non-empty parts of text between separators; null for no text.</summary>
    public static string[] SplitString(string text, char separator)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }
        return text.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
    }
}
