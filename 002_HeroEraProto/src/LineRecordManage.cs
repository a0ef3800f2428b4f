/*
 * Remembers, per string key, the server time of the player's last ask, keeps this map in a small
 * binary file, and reports whether seven days have passed since. Init loads the file once.
 * SaveAskTimeData updates one entry and rewrites the whole file. CanAskFriend checks only the map
 * in memory.
 */
using System;
using System.IO;
using UnityEngine;
public class LineRecordManage : MonoSingleton<LineRecordManage>
{
    AskLineData LineData = new AskLineData();
    readonly string localFilName = "LineData.bate";
    /// <summary>
    /// Written first on save and compared on load. A file that starts with any other string loads
    /// as an empty map.
    /// </summary>
    readonly string fileHeader = "LineData1";
    /// <summary>
    /// 7 * 24 * 3600 = 604800, which is seven days in seconds.
    /// </summary>
    readonly double maxTime = 7 * 24 * 3600;
    protected override void Init()
    {
        base.Init();
        LineData = GetAskTimeData();
    }
    public void SaveAskTimeData(string LineMD5)
    {
        LineData.AskLineFriendTimeDic[LineMD5] = MonoSingleton<CGameTimer>.instance.ServerCurTime;
        // FileMode.Create truncates the file, so each save replaces it with the full dictionary:
        // the header, the entry count, then each key string followed by its double time.
        FileStream fileStream = new FileStream(string.Format("{0}/{1}", Application.persistentDataPath, localFilName), FileMode.Create);
        Debug.LogError(string.Format("{0}/{1}", Application.persistentDataPath, localFilName));
        BinaryWriter writer = new BinaryWriter(fileStream);
        writer.Write(fileHeader);
        writer.Write(LineData.AskLineFriendTimeDic.Count);
        foreach (var pair in LineData.AskLineFriendTimeDic)
        {
            writer.Write(pair.Key);
            writer.Write(pair.Value);
        }
        writer.Flush();
        fileStream.Close();
    }
    public AskLineData GetAskTimeData()
    {
        if (File.Exists(string.Format("{0}/{1}", Application.persistentDataPath, localFilName)))
        {
            FileStream fileStream = new FileStream(string.Format("{0}/{1}", Application.persistentDataPath, localFilName), FileMode.Open);
            AskLineData returndata = new AskLineData();
            try
            {
                BinaryReader reader = new BinaryReader(fileStream);
                // The read order has to match SaveAskTimeData exactly. On a header mismatch
                // nothing is read and an empty map is returned.
                if (reader.ReadString() == fileHeader)
                {
                    int count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        string key = reader.ReadString();
                        returndata.AskLineFriendTimeDic[key] = reader.ReadDouble();
                    }
                }
            }
            catch (Exception)
            {
                // A truncated or corrupt file throws while reading, and the partial data is thrown
                // away for an empty map.
                returndata = new AskLineData();
            }
            fileStream.Close();
            return returndata;
        }
        return new AskLineData();
    }
    public bool CanAskFriend(string LineMD5)
    {
        if (LineData == null)
            return true;
        double time;
        if (LineData.AskLineFriendTimeDic.TryGetValue(LineMD5, out time))
        {
            // Saved at 1000 with the time now at 605800, the difference is 604800, which is not
            // greater than maxTime, so the result is false. One second later it is true.
            return (MonoSingleton<CGameTimer>.instance.ServerCurTime - time > maxTime) ? true : false;
        }

        return true;
    }
}
