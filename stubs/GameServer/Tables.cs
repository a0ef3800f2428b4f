// The game server's stand-in: the shipped config tables (002_HeroEraProto/Data/config_game_table),
// read as the client reads them, for the prices its handlers take.
using System;
using System.Collections.Generic;
using System.IO;

namespace GameServer
{
    public static class Tables
    {
        static readonly Dictionary<string, Dictionary<int, Dictionary<string, string>>> tables = new Dictionary<string, Dictionary<int, Dictionary<string, string>>>();

        static string Folder()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "002_HeroEraProto", "Data", "config_game_table");
                if (Directory.Exists(path)) return path;
            }
            return null;
        }

        /// <summary>The rows of a table by id, each its values by column name; a column line names the columns of the rows below it.</summary>
        static Dictionary<int, Dictionary<string, string>> Table(string name)
        {
            lock (tables)
            {
                Dictionary<int, Dictionary<string, string>> rows;
                if (tables.TryGetValue(name, out rows)) return rows;
                rows = new Dictionary<int, Dictionary<string, string>>();
                tables[name] = rows;
                string folder = Folder();
                string file = folder == null ? null : Path.Combine(folder, name + ".txt");
                if (file == null || !File.Exists(file)) return rows;
                string[] columns = null;
                foreach (string line in File.ReadAllLines(file))
                {
                    if (line.Trim().Length == 0) continue;
                    string[] cells = line.Split('\t');
                    int id;
                    if (!int.TryParse(cells[0].Trim(), out id))
                    {
                        columns = cells;
                        continue;
                    }
                    var row = new Dictionary<string, string>();
                    for (int i = 0; columns != null && i < cells.Length && i < columns.Length; i++) row[columns[i].Trim()] = cells[i];
                    rows[id] = row;
                }
                return rows;
            }
        }

        public static Dictionary<string, string> Row(string table, int id)
        {
            Dictionary<string, string> row;
            return Table(table).TryGetValue(id, out row) ? row : null;
        }

        /// <summary>The row of a table looked up by two ids (its Id1 and Id2 columns), or null.</summary>
        public static Dictionary<string, string> PairRow(string table, int id1, int id2)
        {
            foreach (int id in Ids(table))
            {
                var row = Row(table, id);
                if (Int(row, "Id1") == id1 && Int(row, "Id2") == id2) return row;
            }
            return null;
        }

        public static IEnumerable<int> Ids(string table)
        {
            return new List<int>(Table(table).Keys);
        }

        public static int Int(Dictionary<string, string> row, string column)
        {
            string text;
            int value;
            return row.TryGetValue(column, out text) && int.TryParse(text.Trim(), out value) ? value : 0;
        }
    }
}
