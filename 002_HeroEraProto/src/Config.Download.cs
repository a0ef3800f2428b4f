/*
 * Fills text from the downloaded copy of a table, if there is one, and otherwise leaves it as it
 * was, so that Config.ReadTable falls back to the shipped table while text stays null.
 */
using System;
using System.IO;
using System.Text;

/// <summary>Config's tables downloaded by the resource update (CacheBundle keeps them in ConfigDir).</summary>
public partial class Config
{
    static partial void ReadDownloaded(string name, ref string text)
    {
        if (string.IsNullOrEmpty(CacheBundle.ConfigDir))
        {
            return;
        }
        // The name is appended straight to ConfigDir, so ConfigDir must end with a path separator.
        string path = CacheBundle.ConfigDir + name + ".txt";
        try
        {
            if (File.Exists(path))
            {
                text = File.ReadAllText(path, Encoding.UTF8);
            }
        }
        catch (Exception e)
        {
            // A failed read is logged and leaves text unset, so the shipped table is used instead.
            Logger.LogException(e);
        }
    }
}
