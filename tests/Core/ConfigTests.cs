/*
 * Checks the Config table reader against the game's data folder and against a table written to a
 * temporary folder. A lookup that misses a row, a second key, a column or a whole table gives an
 * empty value or the caller's default, never an exception. A table text may hold several header
 * lines and cells holding lists. Tables() makes sure the data folder is on Resources.folders, then
 * reuses the live Config or creates one.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using com.zalvevex.conquer.model.helper;

namespace Tests.Core
{
    public class ConfigTests
    {
        static Config Tables()
        {
            // The check keeps repeated calls from adding the folder twice.
            if (!Resources.folders.Contains(Start.Scene.DataFolder()))
            {
                Resources.folders.Add(Start.Scene.DataFolder());
            }
            return Config.instance ?? new GameObject("Config").AddComponent<Config>();
        }

        [Fact]
        public void MissingRowsColumnsAndTablesReadAsEmptyOrTheDefault()
        {
            var config = Tables();

            Assert.Equal("Enter", config.GetTextById(12017));
            // An unknown id gives an empty string, not null.
            Assert.Equal(string.Empty, config.GetTextById(1));
            Assert.Null(config.GetRow(Config.Table.Language, 1));
            Assert.Null(config.GetRow(Config.Table.Language, 12017, 1));
            // The default comes back both for a column the Language row lacks and, on the next
            // line, for a row that doesn't exist.
            Assert.Equal(5, config.GetColumn<int>(Config.Table.Language, 12017, PID.Level, 5));
            Assert.Equal(7, config.GetColumn<int>(Config.Table.Language, 1, PID.Level, 7));
            Assert.Empty(config.GetTable(Config.Table.Conditions));
            // A list column the row lacks reads as an empty list, not null.
            Assert.Empty(config.GetRow(Config.Table.Language, 12017).GetProperty<List<int[]>>(PID.Reward));
        }

        [Fact]
        public void ColumnLinesPairKeysAndListsFollowTheTableText()
        {
            // A new GUID per run keeps runs from sharing a table file.
            var folder = Path.Combine(Path.GetTempPath(), "core-config-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, CGlobleConfig.strGameConfigPath_));
            // The text is tab-separated, and each later Id line starts a new header for the rows
            // after it. Row 2's Reward cell 1,5;2,6 splits on ';' into pairs and on ',' into ints.
            File.WriteAllText(Path.Combine(folder, CGlobleConfig.strGameConfigPath_, "robot1.txt"),
                "Id\tId1\tId2\tName\n1\t10\t2\tfirst\nId\tReward\tLevel\n2\t1,5;2,6\tx\n");
            // Inserting at index 0 makes this folder's robot1 the one found first.
            Resources.folders.Insert(0, folder);
            var config = Tables();
            // Unloading the asset and clearing the table make the next read parse this file rather
            // than a robot1 read before.
            Resources.UnloadAsset(Resources.Load(CGlobleConfig.strGameConfigPath_ + "/robot1", typeof(TextAsset)));
            config.ClearTable(Config.Table.robot1);

            Assert.Equal("first", config.GetRow(Config.Table.robot1, 10, 2).GetProperty<string>(PID.Name));
            Assert.Equal(10, config.GetColumn<int>(Config.Table.robot1, 1));
            var reward = config.GetRow(Config.Table.robot1, 2).GetProperty<List<int[]>>(PID.Reward);
            // Index 1 is the second pair, 2,6.
            Assert.Equal(new[] { 2, 6 }, reward[1]);
            // The cell holds x, which gives back the default 3 here.
            Assert.Equal(3, config.GetRow(Config.Table.robot1, 2).GetProperty(PID.Level, 3));
            // The header over row 2 has no Name column.
            Assert.False(config.GetRow(Config.Table.robot1, 2).HasProperty(PID.Name));
            // This undoes the temporary table so other tests read robot1 from the data folder
            // again.
            Resources.folders.Remove(folder);
            Resources.UnloadAsset(Resources.Load(CGlobleConfig.strGameConfigPath_ + "/robot1", typeof(TextAsset)));
            config.ClearTable(Config.Table.robot1);
        }
    }
}
