/*
 * Extracts downloaded zip archives from the bundle cache folder on background threads and reports
 * the extracted names through a callback. StartUnZip splits the archive names between at most two
 * threads, alternating between them. Each thread extracts its archives one after another through
 * UnZipSingle and calls the callback once per archive. UnZipSingle writes entries into the cache
 * folder, skips any entry whose path resolves outside it, and deletes the archive afterward.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
public class ThreadUnZip {
    /// <summary>
    /// Only the keys of klocalZip are used, as file names relative to CacheBundle.CacheDir; an
    /// empty map starts no thread and never calls FinshCallBack.
    /// </summary>
    public void StartUnZip(Dictionary<string, string> klocalZip, System.Action<List<string>> FinshCallBack)
    {
        if (klocalZip.Count == 0)
        {
            return;
        }

        if (klocalZip.Count == 1)
        {
            List<string> names = new List<string>();
            foreach (var v in klocalZip)
            {
                names.Add(v.Key);
            }

            Thread one = new Thread(UnZipProcess);
            UnZipParam p = new UnZipParam();
            p.names = names;
            p.FinshCallBack = FinshCallBack;
            one.Start(p);
        }
        else
        {
            
            List<string> names1 = new List<string>();
            List<string> names2 = new List<string>();
            int count = 0;
            foreach (var v in klocalZip)
            {
                // Even positions go to the first thread and odd positions to the second, so five
                // archives split into three and two.
                if(count%2 == 0)
                {
                    names1.Add(v.Key);
                }
                else
                {
                    names2.Add(v.Key);
                }
                count++;
            }
            Thread one = new Thread(UnZipProcess);
            UnZipParam p = new UnZipParam();
            p.names = names1;
            p.FinshCallBack = FinshCallBack;
            one.Start(p);
            Thread two = new Thread(UnZipProcess);
            UnZipParam p1 = new UnZipParam();
            p1.names = names2;
            p1.FinshCallBack = FinshCallBack;
            two.Start(p1);
        }
    }

    /// <summary>
    /// Runs on a worker thread, so FinshCallBack is also invoked there and may overlap with the
    /// other thread's calls.
    /// </summary>
    private void UnZipProcess(object obj)
    {
        UnZipParam p = obj as UnZipParam;
        for (int i = 0; i < p.names.Count ; i++)
        {
            List<string> result = UnZipSingle(CacheBundle.CacheDir + p.names[i], "ZIP_PASSWORD_PLACEHOLDER");
            p.FinshCallBack(result);
        }
    }

    /// <summary>
    /// Returns each written entry's name without its last extension, e.g. "ui/main.bundle" gives
    /// "ui/main". A missing archive yields an empty list, and nothing is deleted.
    /// </summary>
    private List<string> UnZipSingle(string ZipFile, string PassWord)
    {
        List<string> Result = new List<string>();
        if (!File.Exists(ZipFile))
        {
            return Result;
        }
        using (ZipInputStream s = new ZipInputStream(File.OpenRead(ZipFile)))
        {

            if (!string.IsNullOrEmpty(PassWord))
            {
                s.Password = PassWord;
            }
            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {
                string directoryName = string.Empty;
                string BundleDir = Path.GetDirectoryName(CacheBundle.CacheDir); //目录信息
                string pathToZip = Path.GetFileName(theEntry.Name); //文件名
                if (!Directory.Exists(BundleDir))
                {
                    Directory.CreateDirectory(BundleDir);
                }
                // Directory entries have an empty file name and are skipped; folders are created
                // from the file entries instead.
                if (!string.IsNullOrEmpty(pathToZip))
                {
                    string fileNamePath = CacheBundle.CacheDir + theEntry.Name;
                    if (!IsInsideCacheDir(fileNamePath))
                    {
                        continue;
                    }

                    directoryName = Path.GetExtension(pathToZip); //拓展名信息

                    // Entries with an extension get their subfolder created first, so File.Create
                    // below has a folder to write into.
                    if (!string.IsNullOrEmpty(directoryName))
                    {
                        string Dedicated = theEntry.Name.Replace(pathToZip, string.Empty);
                        string dedicatedDir = BundleDir + "//" + Dedicated;
                        if (!IsInsideCacheDir(dedicatedDir))
                        {
                            continue;
                        }
                        Directory.CreateDirectory(dedicatedDir);
                    }
                    // An existing file is replaced rather than appended to.
                    if (File.Exists(fileNamePath))
                    {
                        File.Delete(fileNamePath);
                    }
                    int i = theEntry.Name.LastIndexOf('.');
                    string s1 = i >= 0 ? theEntry.Name.Substring(0, i) : theEntry.Name;
                    Result.Add(s1);
                    using (FileStream streamWriter = File.Create(fileNamePath))//完成文件解压
                    {
                        int size = 2048;
                        byte[] data = new byte[2048];
                        // Copies 2048 bytes at a time until Read returns 0, which ZipInputStream
                        // does at the end of the current entry.
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        File.Delete(ZipFile);
        return Result;
    }

    /// <summary>
    /// Resolves path and checks, by ordinal prefix, that it starts with the full cache folder path
    /// plus a separator. Appending "_" before taking the directory name keeps the cache folder
    /// itself when CacheDir ends in a separator: "/c/" becomes "/c/_", then "/c", then "/c/". An
    /// entry such as "../x" resolves outside and returns false.
    /// </summary>
    private static bool IsInsideCacheDir(string path)
    {
        string root = Path.GetDirectoryName(Path.GetFullPath(CacheBundle.CacheDir + "_"));
        if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            root += Path.DirectorySeparatorChar;
        }
        string full = Path.GetFullPath(path);
        return full.StartsWith(root, System.StringComparison.Ordinal);
    }

    /// <summary>
    /// Carries one thread's archive list and callback, because Thread.Start passes a single object.
    /// </summary>
    private class UnZipParam
    {
        public List<string> names = null;
        public System.Action<List<string>> FinshCallBack = null;
    }
}
