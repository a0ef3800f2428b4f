using System.Collections.Generic;
using System.Text;

/// <summary>
/// The characters the font must hold ready: every character of the text table, each once.
/// </summary>
public static class testTxt
{
    public static string sChaneseTxt
    {
        get
        {
            var seen = new HashSet<char>();
            var text = new StringBuilder();
            foreach (Property row in Config.instance.GetTable(Config.Table.Language).Values)
            {
                foreach (char c in row.GetProperty<string>(PID.Value, string.Empty))
                {
                    if (seen.Add(c))
                    {
                        text.Append(c);
                    }
                }
            }
            return text.ToString();
        }
    }
}
