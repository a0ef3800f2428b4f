/*
 * Keeps a local cache of encoded asset bundles under persistentDataPath, reconciles it with the
 * bundle list shipped in StreamingAssets and with lists fetched from a server, downloads and
 * unpacks zip packages or single bundles, and loads bundles into memory on request. Awake sets
 * CacheDir and ConfigDir. CheckNeedUpdate reads bsync.db into m_libraryDic and ZipFileData into
 * m_aklocalZip, compares them with the shipped LocalResource settings in GetResourceConfig, then
 * fetches AssetFileInfo.asd and ZipInfo.asd to fill serverMd5 and m_ZipFiles. GetLoadPackage,
 * LoadPackage and UnZipPackage then run in that order to fetch and extract the missing packages. A
 * separate chain (CheckResNeedUpdate, LoadConfigRes) downloads text configs into ConfigDir, and
 * GetBundle drives each record through the BundleInfo.State values in _LoadBundle.
 */
using System;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;


//资源包 包含更新和加载

public class CacheBundle : MonoBehaviour
{

    /// <summary>
    /// Per-bundle records keyed by the platform bundle name returned by Utils.GetPlatformName.
    /// SaveLibrary persists them to bsync.db, together with the LocalApkResourceMark entry that
    /// stores the shipped resource version.
    /// </summary>
    private readonly Dictionary<string, BundleInfo> m_libraryDic = new Dictionary<string, BundleInfo>();
    /// <summary>
    /// Config name to server md5, parsed from ConfigerMd5.txt by RequestServerConfigResource.
    /// ReadConfiginfo clears it before each config check.
    /// </summary>
    private readonly Dictionary<string, ConfigInfo> m_configDic = new Dictionary<string, ConfigInfo>();
    /// <summary>
    /// Bundle name without extension mapped to the server md5 from AssetFileInfo.asd. After
    /// extraction, UnZipFinshe and UnZipFile copy these md5s into the matching library records.
    /// DoServerResInfo clears it before each request.
    /// </summary>
    private readonly Dictionary<string, string> serverMd5 = new Dictionary<string, string>();
    /// <summary>
    /// Zip packages that hold at least one missing or changed bundle. RequestServerAssetResource
    /// adds them with size 0, and RequestServerZipResource fills in size and md5 from ZipInfo.asd.
    /// </summary>
    private readonly Dictionary<string, DownZipInfo> m_ZipFiles = new Dictionary<string, DownZipInfo>();

    /// <summary>
    /// Zip name mapped to the md5 of a package already downloaded into CacheDir and persisted as
    /// ZipFileData. GetLoadPackage uses it to skip packages, and _UnZipFile hands it to
    /// ThreadUnZip.
    /// </summary>
    private readonly Dictionary<string, string> m_aklocalZip = new Dictionary<string, string>();//由于是线程操作，锁会导致界面卡顿，不设置锁
    public const string CacheFileName = "bsync.db";
    public const string ZipFileData = "ZipFileData";
    public const string ConfigFileName = "ConfigerMd5.txt";
    public const string LocalConfigFileName = "config.db";
    public const int MaxLevel = 1000;//最大的资源包

    public const bool OpenLog = true;

    public const string UnityFileExtension = ".unity3d";
    public const string LocalApkResourceMark = "localApkMark";
    /// <summary>
    /// Both directories stay empty until Awake. Every path is built by plain concatenation, so each
    /// value must end with '/'.
    /// </summary>
    public static string CacheDir = string.Empty;
    public static string ConfigDir = string.Empty;
    private static object lockObj = new object();
    public string m_url;// 缓存资源包地址
    public string m_resurl;// 资源地址
    public bool m_ready = false;	//是否初始化完成，之后才能拿资源
    /// <summary>
    /// While true, loadPackage returns at once. _UnZipFile sets it after extraction ends, and
    /// loadPackageProcess clears it when its index reaches the end of m_pkgsToLoad.
    /// </summary>
    public bool m_loading = false;

    /// <summary>
    /// Sum of DownZipInfo.size over m_pkgsToLoad. It is the denominator of the download progress
    /// reported by DownLoadProcess.
    /// </summary>
    private int m_totalSize = 0;
    /// <summary>
    /// UnZipFinshe increments this once per callback, and _UnZipFile polls it to report extraction
    /// progress.
    /// </summary>
    private int iUnZipCount = 0;
    /// <summary>
    /// The LocalApkResourceMark record. lastVersion holds the shipped ResourceSettings.Version and
    /// isInApk holds its IsFullResource flag, so GetResourceConfig can tell when the shipped set
    /// has changed.
    /// </summary>
    private BundleInfo m_versionlnfo = new BundleInfo();
    /// <summary>
    /// loadPackageProcess reads this before each package. GetLoadPackage and ResumeLoadPackage set
    /// it to true, and PauseLoadPackage sets it to false.
    /// </summary>
    private bool m_continueLoad = true;//是否继续加载，用户可以暂停下载
    /// <summary>
    /// Built by GetLoadPackage and walked by index in loadPackageProcess. The index is passed
    /// between coroutines rather than stored.
    /// </summary>
    private List<DownZipInfo> m_pkgsToLoad = new List<DownZipInfo>();
    private List<string> m_pkConfigToLoad = new List<string>();

    /// <summary>
    /// True when GetLoadPackage returns 0. Because the result is a size sum, packages still pending
    /// with size 0 (for example ones missing from ZipInfo.asd) also count as loaded.
    /// </summary>
    public static bool AllLoaded
    {
        get;
        private set;
    }

    public ResourceSettings ServerResSetting
    {
        get;
        private set;
    }

    public bool ServerResourceLoaded
    {
        // ServerResSetting is set only by LoadServerResource or RequestServerResource, so this
        // turns true after one of them decodes a ResourceSettings asset.
        get { return ServerResSetting != null; }
    }

    public static IEnumerator GetStreamAsset(string name, Action<AssetBundle> bundle)
    {
        WWW www = GetLocalBundle(name, false);
        yield return www;
        if (bundle != null)
        {
            bundle(www.assetBundle);
        }
        www.Dispose();
    }
    /// <summary>
    /// Reads from CacheDir, not ConfigDir, using Encoding.Default. A missing file returns false
    /// with empty text.
    /// </summary>
    public static bool ReadLocalConfig(out string text, string fileName = LocalConfigFileName)
    {
        text = string.Empty;
        string fileCache = CacheDir + fileName;
        if (File.Exists(fileCache))
        {
            byte[] buff = File.ReadAllBytes(fileCache);
            text = System.Text.Encoding.Default.GetString(buff);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Overwrites CacheDir + fileName and returns true whenever it returns; I/O exceptions
    /// propagate to the caller.
    /// </summary>
    public static bool WriteLocalConfig(string text, string fileName = LocalConfigFileName)
    {
        byte[] buff = System.Text.Encoding.Default.GetBytes(text);
        string fileCache = CacheDir + fileName;
        File.WriteAllBytes(fileCache, buff);
        return true;
    }

    /// <summary>
    /// Must run before any method that builds a path. Both folders sit under
    /// Application.persistentDataPath and end with '/'.
    /// </summary>
    public void Awake()
    {
        CacheDir = string.Format("{0}/CatcheBundle/", Application.persistentDataPath);
        ConfigDir = string.Format("{0}/Configer/", Application.persistentDataPath);
    }

    /// <summary>
    /// Maps the name through Utils.GetPlatformName, loads name + ".unity3d" from StreamingAssets
    /// and decodes it. cb gets null on a WWW error; otherwise it gets the decoded bundle, which can
    /// itself be null.
    /// </summary>
    public IEnumerator GetApkResource(string strPkg, Action<AssetBundle> cb)
    {
        var bundleName = Utils.GetPlatformName(strPkg);
        WWW www = GetLocalBundle(bundleName);
        yield return www;
        if (www.error != null)
        {
            cb(null);
        }
        else
        {
            // Coroutines cannot return values, so _DecodeBundle takes the WWW in slot 0 and writes
            // the resulting AssetBundle into slot 1.
            object[] param = new object[2] { www, null };
            yield return StartCoroutine(_DecodeBundle(param));
            AssetBundle outBundle = (AssetBundle)param[1];
            cb(outBundle);
        }
        www.Dispose();
    }

    /// <summary>
    /// Config update check. It moves ConfigDir into a per-server subfolder (server_id 3 gives
    /// ".../Configer/3/"), wipes the local configs, downloads ConfigerMd5.txt from m_resurl, and
    /// reports true when at least one config is queued for loadConfigRes.
    /// </summary>
    public void CheckResNeedUpdate(int server_id, Action<bool> callback)
    {
        ConfigDir = ConfigDir + server_id.ToString() + "/";
        try
        {
            if (!Directory.Exists(ConfigDir))
            {
                Directory.CreateDirectory(ConfigDir);
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }

        if (string.IsNullOrEmpty(m_resurl))
        {
            if (callback != null)
                callback(false);
            return;
        }
        // ReadConfiginfo deletes every file in ConfigDir, so every config the server lists is
        // downloaded again by loadConfigRes.
        ReadConfiginfo();
        LoadRemoteConfigRes((loaded) =>
            {
                UpdateConfigLoad();
                //数据资源准备OK
                callback(m_pkConfigToLoad.Count > 0);
            });
    }

    //验证本地资源有效性,验证是否跟服务器的资源匹配
    public void CheckNeedUpdate(Action<bool> callback)
    {
        try
        {
            if (!Directory.Exists(CacheDir))
            {
                Directory.CreateDirectory(CacheDir);
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        LogDetail("Loading local library.");
        // ReadLibrary must come before GetResourceConfig, which looks up the LocalApkResourceMark
        // record that ReadLibrary loads.
        ReadLibrary();

        // Loads the record of already downloaded zips, so GetLoadPackage can skip them after the
        // server lists arrive.
        ReadZipMd5();
        GetResourceConfig(delegate()
        {
            LogDetail("File Checking");
            // State comes only from whether CacheDir/name.unity3d exists. Shipped (isInApk)
            // records have no file there and become NoCacthe, but _LoadBundle still loads them
            // from StreamingAssets through its isInApk branch.
            foreach (var item in this.m_libraryDic)
            {
                BundleInfo info = item.Value;
                string file = CacheDir + info.name + UnityFileExtension;
                if (File.Exists(file))
                {
                    info.state = BundleInfo.State.Catched;
                }
                else
                {
                    LogDetail("missing file: {0}, try to download later...", info.name);
                    info.state = BundleInfo.State.NoCacthe;
                }
            }
            // With no server URL the local library stays as reconciled above and the callback
            // reports that no update is needed.
            if (string.IsNullOrEmpty(m_url))
            {
                if (callback != null)
                    callback(false);
                return;
            }
            DoServerResInfo(callback);
        });
    }

    /// <summary>
    /// Clearing both maps makes a repeated check rebuild them from fresh server lists rather than
    /// add duplicates.
    /// </summary>
    private void DoServerResInfo(Action<bool> callback)
    {
        m_ZipFiles.Clear();
        serverMd5.Clear();
        StartCoroutine(RequestServerAssetResource(m_url, callback));
    }

    /// <summary>
    /// Fetches AssetFileInfo.asd: entries separated by '|', each holding "file,md5,zip". For
    /// "a.unity3d,x1,p1.zip" the name is "a" and serverMd5["a"] = "x1". If the library lacks "a" or
    /// CacheDir/a.unity3d is missing, or the md5 differs, p1.zip is queued in m_ZipFiles.
    /// </summary>
    private IEnumerator RequestServerAssetResource(string strUrl,Action<bool> onLoaded)
    {
        string _strUrl = strUrl + "AssetFileInfo.asd";
        var www = new WWW(_strUrl);
        yield return www;
        var bytes = www.bytes;
        if (bytes == null || bytes.Length == 0)
        {
            if (onLoaded != null)
            {
                onLoaded(false);
            }
        }
        else
        {
            string tempData = System.Text.Encoding.Default.GetString(bytes);
            string[] valArray = CUtilityFunction.SplitString(tempData, '|');
            for (int i = 0; i < valArray.Length; i++)
            {
                string[] infoArray = CUtilityFunction.SplitString(valArray[i], ',');
                if (infoArray == null) continue;
                if (infoArray.Length != 3) continue;
                string file_name = infoArray[0];
                // The file field must contain a dot; with none, LastIndexOf returns -1 and
                // Substring(0, -1) throws.
                int iIndex = file_name.LastIndexOf('.');
                string _name = file_name.Substring(0, iIndex); // 以逗号分隔的文件名和md5;
                string md5 = infoArray[1];
                string zipPkg = infoArray[2];
                BundleInfo bundleInfo = null;
                try
                {
                    // Dictionary.Add throws on a repeated bundle name. The catch reports failure
                    // and ends the coroutine, leaving serverMd5 and m_ZipFiles partly filled.
                    serverMd5.Add(_name, md5);
                }
                catch
                {
                    if (onLoaded != null)
                    {
                        onLoaded(false);
                    }
                    yield break;
                }
                if (!m_libraryDic.TryGetValue(_name, out bundleInfo) || !File.Exists(CacheDir + file_name))
                {
                    // 本地没有此文件, 下载
                    bundleInfo = new BundleInfo();
                    bundleInfo.isInApk = false;
                    // The new record starts Catched with an empty md5. UnZipFinshe later writes
                    // the server md5 into it once its zip has been extracted.
                    bundleInfo.state = BundleInfo.State.Catched;
                    bundleInfo.version = 0; //服务器没有版本之说
                    bundleInfo.lastVersion = 0;
                    bundleInfo.name = _name;
                    bundleInfo.size = 0;
                    bundleInfo.md5_hash = string.Empty;
                    m_libraryDic[_name] = bundleInfo;
                    if (!m_ZipFiles.ContainsKey(zipPkg))
                    {
                        DownZipInfo downInfo = new DownZipInfo();
                        downInfo.name = zipPkg;
                        downInfo.size = 0;
                        m_ZipFiles.Add(zipPkg, downInfo);
                    }
                }
                else if (md5 != bundleInfo.md5_hash)
                {
                    // 服务器md5不同, 更新
                    bundleInfo.isInApk = false;
                    bundleInfo.state = BundleInfo.State.NoCacthe;
                    if (!m_ZipFiles.ContainsKey(zipPkg))
                    {
                        DownZipInfo downInfo = new DownZipInfo();
                        downInfo.name = zipPkg;
                        downInfo.size = 0;
                        m_ZipFiles.Add(zipPkg, downInfo);
                    }
                }
            }
        }
        // Reached on both the empty-response path and the parsed path, because neither ends the
        // coroutine.
        StartCoroutine(RequestServerZipResource(strUrl,onLoaded));
    }

    /// <summary>
    /// Reads ZipInfo.asd, whose entries are "zip;size;md5" separated by '|'. Only zips already
    /// queued in m_ZipFiles take the size and md5, and a size that fails int.TryParse stays 0.
    /// </summary>
    private IEnumerator RequestServerZipResource(string strUrl, Action<bool> onLoaded)
    {
        // With nothing queued, no download is needed, so the check ends with false.
        if (m_ZipFiles.Count <= 0)
        {
            onLoaded(false);
            yield break;
        }         
        string urlZip = strUrl + "ZipInfo.asd";
        var www = new WWW(urlZip);
        yield return www;
        var bytes = www.bytes;
        if (bytes == null || bytes.Length == 0)
        {
            if (onLoaded != null)
            {
                onLoaded(false);
            }
        }
        else
        {
            string tempData = System.Text.Encoding.Default.GetString(bytes);
            string[] valArray = CUtilityFunction.SplitString(tempData, '|');
            for (int i = 0; i < valArray.Length; i++)
            {
                string[] infoArray = CUtilityFunction.SplitString(valArray[i], ';');
                if (infoArray == null) continue;
                if (infoArray.Length != 3) continue;
                string file_name = infoArray[0];
                int iSize = 0;
                string sizeStr = infoArray[1];
                string md5 = infoArray[2];
                int.TryParse(sizeStr, out iSize);
                if (m_ZipFiles.ContainsKey(file_name))
                {
                    m_ZipFiles[file_name].size = iSize;
                    m_ZipFiles[file_name].md5_hash = md5;
                }
            }
            // Example: two pending zips of sizes 300 and 500 give GetLoadPackage 800, so AllLoaded
            // is false and the callback gets true. With every package recorded in m_aklocalZip
            // with a matching md5 and its file present, the total is 0 and the callback gets
            // false, unless m_aklocalZip is empty.
            AllLoaded = GetLoadPackage(MaxLevel) == 0;
            onLoaded(!AllLoaded || m_aklocalZip.Count == 0);
        }
    }

    /// <summary>
    /// Writes one "name:md5\n" line per config, the same layout RequestServerConfigResource parses,
    /// to ConfigDir/ConfigerMd5.txt.
    /// </summary>
    public void SaveResConfig()
    {
        StringBuilder sb = new StringBuilder();
        foreach (var item in this.m_configDic)
        {
            sb.Append(item.Key + ":");
            sb.Append(item.Value.md5 + "\n");
        }
        string text = sb.ToString();
        File.WriteAllText(ConfigDir + ConfigFileName, text);
    }

    /// <summary>
    /// Reads ConfigDir/name.txt for every known config and passes the name and text to callback.
    /// File.ReadAllText throws for a file loadConfigRes has not written yet.
    /// </summary>
    public void LoadLocalDownCfg(Action<string, string> callback)
    {
        foreach (var item in this.m_configDic)
        {
            string fileName = item.Key;
            string fileDir = ConfigDir + fileName + ".txt";
            string content = File.ReadAllText(fileDir);
            callback(fileName, content);
        }
    }

    /// <summary>
    /// Stores m_versionlnfo under LocalApkResourceMark first, then writes "key,record|" per entry.
    /// ReadLibrary splits on '|' and then ',' and drops any entry that does not yield exactly two
    /// parts.
    /// </summary>
    public void SaveLibrary()
    {
        m_libraryDic[LocalApkResourceMark] = m_versionlnfo;
        StringBuilder sb = new StringBuilder();
        foreach (var item in this.m_libraryDic)
        {
            string text = item.Value.ToString();
            sb = sb.AppendFormat("{0},{1}|", item.Key, text);
        }
        string temp = sb.ToString();
        byte[] data = Encoding.Default.GetBytes(temp);
        string cacheFile = CacheDir + CacheFileName;
        File.WriteAllBytes(cacheFile, data);
        LogDetail("{0} saved....The count of Library Records : {1}", CacheFileName, m_libraryDic.Count);
    }
    /// <summary>
    /// Deletes every entry in CacheDir, including bsync.db, ZipFileData and cached bundles. Any
    /// exception is logged and stops the remaining deletes.
    /// </summary>
    void ClearLibrary()
    {
        try
        {
            var _files = Directory.GetFileSystemEntries(CacheDir);
            foreach (var file in _files)
            {
                File.Delete(file);
            }
            LogDetail("bsync.db has been cleared");
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }
    /// <summary>
    /// Compares the shipped LocalResource settings with the LocalApkResourceMark record. If Version
    /// and IsFullResource both match, the library is kept. Otherwise the cache folder is wiped and
    /// every shipped resource is recorded as an in-APK Catched entry. cb is invoked on every path,
    /// including a missing bundle.
    /// </summary>
    void GetResourceConfig(VoidCallback cb)
    {
        // TryGetValue sets the out field to null on a miss, so a fresh record is created for a
        // first run or a library without the mark entry.
        if (!m_libraryDic.TryGetValue(LocalApkResourceMark, out m_versionlnfo))
        {
            m_versionlnfo = new BundleInfo();
            m_versionlnfo.lastVersion = 0;
            m_versionlnfo.isInApk = false;
        }

        StartCoroutine(GetApkResource("LocalResource", delegate(AssetBundle bundle)
        {
            if (bundle == null) 
            {
                Logger.LogError("LocalSetting is empty !please create LocalSetting!!!");
                cb();
                return;
            }
            var asset = bundle.mainAsset;
            var setting = asset as ResourceSettings;

            LogDetail("Resource IsFullResource = {0}",setting.IsFullResource);
            LogDetail("GlobalVersionlnfo IsFullResource  = {0}",m_versionlnfo.isInApk);

            // Example: a record holding lastVersion 12 and a shipped Version 13 takes the else
            // branch. So does a change of IsFullResource at the same version.
            if (setting.Version == m_versionlnfo.lastVersion && (m_versionlnfo.isInApk == setting.IsFullResource))
            {
                LogDetail("local bundle version:{0} is not changed. IsFullResource = {1}", setting.FullVersion, setting.IsFullResource);
                cb();
            }
            else
            {
                LogDetail("Client Version Changed. Update the {0}", CacheFileName);
                // Only files are removed. m_libraryDic and m_aklocalZip keep their in-memory
                // entries, and the loop below overwrites just the records whose names appear in
                // resourceList.
                ClearLibrary();//清缓存公用资源缓存
                if (setting.resourceList.Count > 0)
                {
                    // The version is stored only when the list is non-empty, so an empty list
                    // leaves the old version and the rebuild runs again on the next check.
                    m_versionlnfo.lastVersion = setting.Version;
                    m_versionlnfo.isInApk = setting.IsFullResource;
                    foreach (var r in setting.resourceList)
                    {
                        BundleInfo bundleInfo = new BundleInfo();
                        bundleInfo.state = BundleInfo.State.Catched;
                        bundleInfo.isInApk = true;
                        bundleInfo.lastVersion = r.version;
                        bundleInfo.version = r.version;
                        bundleInfo.name = Utils.GetPlatformName(r.pkg);
                        bundleInfo.md5_hash = r.md5_hash;
                        m_libraryDic[bundleInfo.name] = bundleInfo;
                    }
                    LogDetail("Cache file '{0}' updated. Local resource count : {1}", CacheFileName, setting.resourceList.Count);
                }
                else
                {
                    Logger.LogError("{0} data corruption.", "LocalResource");
                }
                cb();
            }
			// Unload(true) also destroys the loaded ResourceSettings, so setting must not be kept
			// beyond cb.
			bundle.Unload(true);
        }));
    }
    //全局资源修改注意替换jar内的资源
    private IEnumerator LoadRemoteLibrary(Action<bool> cb)
    {
        yield return StartCoroutine(LoadServerResource());
        LogDetail("ServerResourceLoaded status : '{0}', '{1}'", ServerResourceLoaded, ServerResSetting);
        if (!ServerResourceLoaded)
        {
            UITipManager.Instance().ShowTipByID(37010, () =>
                {
                    LogDetail("Fail to load remote library");
                    cb(false);
                }, "ȷ��", Config.instance.GetTextById(12103));
        }
        else
        {
            ParseServerResSetting(cb);
        }
    }

    /// <summary>
    /// Single-attempt variant. On failure it shows a tip whose handler calls cb(false) and then
    /// Main.instance.GameOver().
    /// </summary>
    private void LoadRemoteResource(Action<bool> cb)
    {
        Action<bool> onLoaded = delegate(bool loaded)
        {
            if (!loaded)
            {
                UITipManager.Instance().ShowTipByID(38100, () =>
                   {
                       cb(false);
                       Main.instance.GameOver();
                   });
            }
            else
            {
                ParseServerResSetting(cb);
            }
        };
        LoadServerResourceWithWebRequest(onLoaded);
    }

    /// <summary>
    /// Passes the loaded flag through unchanged; it exists so
    /// LoadServerConfigResourceWithWebRequest gets an Action it can invoke.
    /// </summary>
    private void LoadRemoteConfigRes(Action<bool> cb)
    {
        Action<bool> onLoaded = delegate(bool loaded)
        {
            if (!loaded)
            {
                cb(false);
            }
            else
            {
                cb(true);
            }
        };
        LoadServerConfigResourceWithWebRequest(onLoaded);
    }

    /// <summary>
    /// Fetches the platform ServerResource bundle from m_url in up to three attempts. Each attempt
    /// goes through WWWTimeOut.Request with a 10f limit, and failed attempts are disposed and
    /// followed by a 2 second wait.
    /// </summary>
    private IEnumerator LoadServerResource()
    {
        var svrResName = Utils.GetPlatformName("ServerResource");
        var strUrl = m_url + svrResName + UnityFileExtension;
        LogDetail("Load {0} from {1} ...", "ServerResource", strUrl);
        WWW www = null;
        bool isSuccessed = false;
        // try and download 3 times at most
        // 新增超时判断
        for (var i = 0; i < 3; i++)
        {
            www = new WWW(strUrl);
            yield return StartCoroutine(WWWTimeOut.Request(www, 10f, (ret) =>
            {
                isSuccessed = ret;
            }));

            if (isSuccessed)
            {
                break;
            }
            if (www != null)
            {
                www.Dispose();
            }
            GC.Collect();
            yield return new WaitForSeconds(2);
        }
        if (!isSuccessed)
        {
            Logger.LogError("Can't load ServerResource");
        }
        else
        {
            object[] param = new object[2] { www, null };
            yield return StartCoroutine(_DecodeBundle(param));
            AssetBundle outBundle = (AssetBundle)param[1];
            if (outBundle != null)
            {
                // Unload(false) frees the bundle but keeps the loaded ResourceSettings object, so
                // ServerResSetting stays usable.
                ServerResSetting = outBundle.mainAsset as ResourceSettings;
                LogDetail("Sucess to unserialization server resource setting : '{0}'", ServerResSetting);
                outBundle.Unload(false);
            }
            else
            {
                Logger.LogError("FAIL TO UNSERIALIZATION SERVER RESOURCE SETTING");
            }
        }
        if (www != null)
        {
            www.Dispose();
        }
    }

    private void LoadServerConfigResourceWithWebRequest(Action<bool> onLoaded)
    {
        string svrResName = ConfigFileName;
        var strUrl = m_resurl + svrResName;
        StartCoroutine(RequestServerConfigResource(strUrl, onLoaded));
    }

    /// <summary>
    /// Parses "name:md5" lines; lines that do not split into exactly two parts, such as blank ones,
    /// are ignored. A repeated name makes Dictionary.Add throw inside the coroutine, and onLoaded
    /// is then never called.
    /// </summary>
    private IEnumerator RequestServerConfigResource(string strUrl, Action<bool> onLoaded)
    {
        var www = new WWW(strUrl);
        yield return www;
        var bytes = www.bytes;
        if (bytes == null || bytes.Length == 0 || string.IsNullOrEmpty(www.text))
        {
            if (onLoaded != null)
            {
                onLoaded(false);
            }
        }
        else
        {
            string text = www.text;
            string[] arryText = text.Split('\n');
            foreach (var item in arryText)
            {
                string itemData = item;
                string[] itemConfig = itemData.Split(':');
                if (itemConfig.Length == 2)
                {
                    ConfigInfo cfgInfo = new ConfigInfo();
                    cfgInfo.md5 = itemConfig[1];
                    this.m_configDic.Add(itemConfig[0], cfgInfo);
                }
            }
            onLoaded(true);
        }
    }

    /// <summary>
    /// Loads the same ServerResource bundle as LoadServerResource, but with one plain request and
    /// no time limit or retry, decoding through the byte[] overload of _DecodeBundle.
    /// </summary>
    private void LoadServerResourceWithWebRequest(Action<bool> onLoaded)
    {
        string svrResName = Utils.GetPlatformName("ServerResource");
        // start loading
        var strUrl = m_url + svrResName + UnityFileExtension;
        LogDetail("Load {0} from {1} ...", "ServerResource", strUrl);
        StartCoroutine(RequestServerResource(strUrl, onLoaded));
    }

    private IEnumerator RequestServerResource(string strUrl, Action<bool> onLoaded)
    {
        var www = new WWW(strUrl);
        yield return www;
        var bytes = www.bytes;
        if (bytes == null || bytes.Length == 0)
        {
            if (onLoaded != null)
            {
                onLoaded(false);
            }
        }
        else
        {
            Action<AssetBundle> onDecode = delegate(AssetBundle assetBundle)
            {
                // The UnityEngine.Object bool conversion is false for null and for a destroyed
                // bundle.
                if (assetBundle)
                {
                    ServerResSetting = assetBundle.mainAsset as ResourceSettings;
                    LogDetail("Sucess to unserialization server resource setting : '{0}'", ServerResSetting);
                    assetBundle.Unload(false);

                    if (onLoaded != null)
                        onLoaded(true);
                }
                else
                {
                    Logger.LogError("FAIL TO UNSERIALIZATION SERVER RESOURCE SETTING");
                    if (onLoaded != null)
                        onLoaded(false);
                }
            };

            StartCoroutine(_DecodeBundle(bytes, onDecode));
        }
    }

    void OnApplicationQuit()
    {
    }

    /// <summary>
    /// Merges ServerResSetting.resourceList, which must be non-null, into the library. An unknown
    /// name becomes a NoCacthe record. A known name whose file is missing from CacheDir is reset to
    /// NoCacthe. A present file with a different md5 becomes Older; otherwise it is Catched.
    /// </summary>
    void ParseServerResSetting(Action<bool> cb)
    {
        List<ResourceConfig> libs = ServerResSetting.resourceList;
        LogDetail("ServerResSetting parsing begins...Count: {0}", libs.Count);
        foreach (var item in libs)
        {
            string name = Utils.GetPlatformName(item.pkg);
            BundleInfo bundleInfo;
            // 如果没有缓存记录， 直接作为新文件下载
            if (!m_libraryDic.TryGetValue(name, out bundleInfo))
            {
                LogDetail(string.Format("Can't find {0} at cache, wait for download...", name));
                bundleInfo = new BundleInfo();
                bundleInfo.isInApk = false;
                bundleInfo.state = BundleInfo.State.NoCacthe;
                bundleInfo.version = item.version;
                bundleInfo.lastVersion = 0;
                bundleInfo.name = name;
                bundleInfo.size = item.Size;
                bundleInfo.md5_hash = item.md5_hash;
                m_libraryDic[name] = bundleInfo;
            }
            else
            {
                // check if CatchDir is missing that bundle.
                string file = CacheDir + bundleInfo.name + UnityFileExtension;
                if (!File.Exists(file))
                {
                    LogDetail(string.Format("Can't find {0}. Wait for download...", file));
                    bundleInfo.state = BundleInfo.State.NoCacthe;
                    bundleInfo.version = item.version;
                    bundleInfo.lastVersion = 0;
                    bundleInfo.size = item.Size;
                    // isInApk is cleared only when the md5 changed, so an unchanged shipped bundle
                    // keeps loading from StreamingAssets.
                    if (bundleInfo.md5_hash != item.md5_hash)
                    {
                        bundleInfo.isInApk = false;
                    }
                    bundleInfo.md5_hash = item.md5_hash;
                }
                else
                {

                    // cache file succeed.
                    LogDetail(string.Format("Found {0} at CatcheDir. Version checking...", name));
                    bundleInfo.size = item.Size; //更新优化
                    bundleInfo.version = item.version; // 非必要?
                    if (bundleInfo.md5_hash != item.md5_hash)
                    {
                        LogDetail("File : '{0}' Version expired. Wait for update...", file);
                        // Older keeps the stale file usable: GetBundle with isUseOld can load it
                        // while the record still counts as needing a download.
                        bundleInfo.state = BundleInfo.State.Older;
                        bundleInfo.md5_hash = item.md5_hash;
                        bundleInfo.isInApk = false;
                    }
                    else
                    {
                        //这里加个原因，如果Library没有对应的资源配置，判断是 资源被清掉，还需重新获取新的状态
                        bundleInfo.state = BundleInfo.State.Catched;
                    }
                }
            }
        }
        LogDetail("ServerResSetting parsing ends");

        if (cb != null)
        {
            cb(true);
        }
    }

    /// <summary>
    /// Clears m_configDic and deletes every file in ConfigDir. Exceptions are logged, and the
    /// clearResPath branch runs only for a non-empty path.
    /// </summary>
    public void ReadConfiginfo()
    {
        string clearResPath ="";
        try
        {
            m_configDic.Clear();
            string[] files = Directory.GetFiles(ConfigDir, "*.*");
            foreach (var file in files)
            {
                File.Delete(file);
            }
        }
        catch (Exception e)
        {
            if (clearResPath != string.Empty && File.Exists(clearResPath))
            {
                File.Delete(clearResPath);
                ClearLibrary();
            }
            Debug.LogException(e);
        }
    }
    /// <summary>
    /// Parses bsync.db into m_libraryDic. Returns true after parsing and false when the file is
    /// missing or judged corrupt. On any exception it deletes bsync.db and empties CacheDir, which
    /// forces a full download.
    /// </summary>
    bool ReadLibrary()
    {
        string clearResPath = string.Empty;
        try
        {
            m_libraryDic.Clear();
            clearResPath = CacheDir + CacheFileName;
            if (File.Exists(clearResPath))
            {
                byte[] buff = File.ReadAllBytes(clearResPath);
                string str = Encoding.Default.GetString(buff);
                string[] valArray = CUtilityFunction.SplitString(str, '|');
                // corruption
                if (valArray == null)
                {
                    LogDetail("Cache data corruption : {0}", CacheFileName);
                    return false;
                }
                else
                {
                    LogDetail("Cache data parsing begins....Count : {0}", valArray.Length);
                    for (int i = 0; i < valArray.Length; i++)
                    {
                        string[] tempArray = CUtilityFunction.SplitString(valArray[i], ',');
                        if (tempArray == null)
                        {
                            continue;
                        }
                        if (tempArray.Length != 2)
                        {
                            Logger.LogError(string.Format("read library error --- detail: ValArray = '{0}'", valArray[i]));
                            continue;
                        }

                        BundleInfo bundle = new BundleInfo();
                        bundle.FromString(tempArray[1]);
                        // The first record for a key wins; later duplicates are logged and
                        // dropped.
                        if (m_libraryDic.ContainsKey(tempArray[0]))
                        {
                            Logger.LogError("Found repeating key " + tempArray[0]);
                        }
                        else
                        {
                            m_libraryDic.Add(tempArray[0], bundle);
                        }
                    }
                    // The indexer throws KeyNotFoundException when the file lacks the
                    // LocalApkResourceMark entry, and the catch below then deletes the cache.
                    LogDetail("Cache data parsing ends. Version is {0}.", m_libraryDic[LocalApkResourceMark].lastVersion);
                    return true;
                }
            }
        }
        catch (Exception e)
        {
            if (clearResPath != string.Empty && File.Exists(clearResPath))
            {
                File.Delete(clearResPath);
                ClearLibrary();
            }
            Debug.LogException(e);
        }
        return false;
    }
    /// <summary>
    /// Parses ZipFileData, written by SaveZipFileInfo, into m_aklocalZip as "zip,md5|" entries.
    /// Entries that do not split into two parts are logged and skipped.
    /// </summary>
    void  ReadZipMd5()
    {
        m_aklocalZip.Clear();
        string fileName = CacheDir + ZipFileData;
        if (File.Exists(fileName))
        {
            byte[] buff = File.ReadAllBytes(fileName);
            string str = Encoding.Default.GetString(buff);
            string[] valArray = CUtilityFunction.SplitString(str, '|');
            for (int i = 0; i < valArray.Length; i++)
            {
                string[] tempArray = CUtilityFunction.SplitString(valArray[i], ',');
                if (tempArray == null)
                {
                    continue;
                }
                if (tempArray.Length != 2)
                {
                    Logger.LogError(string.Format("read library error --- detail: ValArray = '{0}'", valArray[i]));
                    continue;
                }
                m_aklocalZip.Add(tempArray[0], tempArray[1]);
            }
        }
    }

    /// <summary>
    /// Builds the StreamingAssets URL for the current platform through GetLocalURL and starts a WWW
    /// on it; the caller yields on it and disposes it.
    /// </summary>
    public static WWW GetLocalBundle(string bundleName, bool withExt = true)
    {
        string localURL = GetLocalURL(bundleName, withExt);

        WWW bundle = new WWW(localURL);
        return bundle;
    }

    /// <summary>
    /// Never replaces an existing record; returns false when the key already exists.
    /// </summary>
    public bool AddBundle(string strPkgID, BundleInfo bundleInfo)
    {
        if (m_libraryDic.ContainsKey(strPkgID))
        {
            return false;
        }
        m_libraryDic.Add(strPkgID, bundleInfo);
        return true;
    }

    
    /// <summary>
    /// True when a record exists and either needs no download or is shipped in the APK. Example: a
    /// NoCacthe record with isInApk false returns false; the same record with isInApk true returns
    /// true. Unknown names return false.
    /// </summary>
    public bool GetResourceIsLoaded(string bundleName)
    {
        string _bundleName = Utils.GetPlatformName(bundleName);
        BundleInfo info = null;
        if (m_libraryDic.TryGetValue(_bundleName, out info))
        {
            if (info != null)
            {
                if (info.state == BundleInfo.State.NoCacthe || info.state == BundleInfo.State.Older)
                {
                    if (!info.isInApk)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the size copied from the server list by ParseServerResSetting, or 0 for unknown
    /// names.
    /// </summary>
    public int GetResourceSize(string bundleName)
    {
        string _bundleName = Utils.GetPlatformName(bundleName);
        BundleInfo info = null;
        if (m_libraryDic.TryGetValue(_bundleName, out info))
        {
            if (info != null)
            {
                return info.size;
            }
        }
        return 0;
    }
   
    public void UnloadBundle(string strPkgID, bool unloadAllLoadedObjects)
    {
        BundleInfo info;
        if (m_libraryDic.TryGetValue(Utils.GetPlatformName(strPkgID), out info))
        {
            UnloadBundle(info, unloadAllLoadedObjects);
        }
    }

    /// <summary>
    /// A Loaded record goes back to Catched; an Older record that holds a bundle stays Older. The
    /// held bundle is unloaded and the reference dropped. Other states are left alone.
    /// </summary>
    public void UnloadBundle(BundleInfo bundleInfo, bool unloadAllLoadedObjects)
    {
        if (bundleInfo != null)
        {
            if (bundleInfo.state == BundleInfo.State.Loaded || (bundleInfo.state == BundleInfo.State.Older && bundleInfo.bundle != null))
            {
                if(bundleInfo.state == BundleInfo.State.Loaded)    
                  bundleInfo.state = BundleInfo.State.Catched;
                bundleInfo.bundle.Unload(unloadAllLoadedObjects);
                bundleInfo.bundle = null;
            }
        }
    }

    /// <summary>
    /// Unlike GetBundle, this loads from StreamingAssets or CacheDir on every call, whatever the
    /// record state, and never downloads or stores the bundle in the record.
    /// </summary>
    public void GetBundleByName(string bundleName, System.Action<AssetBundle> finishBack,bool IsShowLoading,bool isUseOld = false)
    {
        string _bundleName = Utils.GetPlatformName(bundleName);
        BundleInfo info = null;
        m_libraryDic.TryGetValue(_bundleName, out info);
        if(info == null)
        {
            LogDetail("", _bundleName);
            finishBack(null);
            return;
        }
        StartCoroutine(GetAssetBundle(info, finishBack,IsShowLoading, isUseOld));
    }
    /// <summary>
    /// Sets the state to Loading, then to Loaded after decoding. The bundle is unloaded with false
    /// right after finishBack returns, so finishBack must take its assets synchronously. With
    /// IsShowLoading, JL_SceneManager.instance.LoadConfig receives the bundle first and finishBack
    /// runs in its completion callback.
    /// </summary>
    IEnumerator GetAssetBundle(BundleInfo bundleInfo, Action<AssetBundle> finishBack,bool IsShowLoading, bool isUseOld)
    {
        if (bundleInfo == null) yield break;
        AssetBundle bundle = null;

        if (bundleInfo.isInApk)
        {
            WWW www = GetLocalBundle(bundleInfo.name);
            bundleInfo.state = BundleInfo.State.Loading;
            yield return www;
            if (www.error != null)
            {
                bundle = null;
            }
            else
            {
                object[] param = new object[2] { www, null };
                yield return StartCoroutine(_DecodeBundle(param));
                AssetBundle outBundle = (AssetBundle)param[1];
                bundle = outBundle;
            }
            www.Dispose();
            bundleInfo.state = BundleInfo.State.Loaded;
        }
        else
        {
            string finalName = bundleInfo.name + UnityFileExtension;
            WWW request = new WWW(string.Format("file:///{0}{1}",CacheDir,finalName));
            bundleInfo.state = BundleInfo.State.Loading;
            yield return request;
            object[] param = new object[2] { request, null };
            yield return StartCoroutine(_DecodeBundle(param));
            AssetBundle outBundle = (AssetBundle)param[1];
            bundle = outBundle;
            request.Dispose();
            bundleInfo.state = BundleInfo.State.Loaded;
        }
        if(bundle != null)
        {
            if(!IsShowLoading)
            {
                finishBack(bundle);
                bundle.Unload(false);//卸载掉bundle，但是不把加载的资源卸载掉
            }
            else
            {
                JL_SceneManager.instance.LoadConfig(bundle, () =>
                {
                    finishBack(bundle);
                    bundle.Unload(false);//卸载掉bundle，但是不把加载的资源卸载掉
                });
            }
        }
        else
            finishBack(null);
    }

    /// <summary>
    /// Routes by state. Downloading, Loaded, or Older with isUseOld and a held bundle return
    /// info.bundle at once, which may be null. A Loading record ignores the request and onReady is
    /// not invoked. Any other state starts _GetBundle. Exceptions, including from a null onReady,
    /// are logged.
    /// </summary>
    public void GetBundle(string bundleName, Action<AssetBundle> onReady, bool isUseOld = false)
    {
        try
        {
            string _bundleName = Utils.GetPlatformName(bundleName);
            BundleInfo info = null;
            m_libraryDic.TryGetValue(_bundleName, out info);
            if (info == null)
            {
                LogDetail("Can't not find the bundle : '{0}' from catche library", _bundleName);
                onReady(null);
            }
            else if (info.state == BundleInfo.State.Downloading || info.state == BundleInfo.State.Loaded || (isUseOld && info.state == BundleInfo.State.Older && info.bundle != null))
            {
                if (onReady != null)
                    onReady(info != null ? info.bundle : null);// 存在潜在内存泄露
            }
            else if (info.state != BundleInfo.State.Loading)
            {
                StartCoroutine(_GetBundle(info, onReady, isUseOld));
            }
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }

    public BundleInfo GetBundleByName(string bundleName)
    {
        string _bundleName = Utils.GetPlatformName(bundleName);
        BundleInfo info = null;
        m_libraryDic.TryGetValue(_bundleName, out info);
        return info;
    }
    /// <summary>
    /// Waits for _LoadBundle and then returns whatever bundle the record holds, which is null after
    /// a failed load.
    /// </summary>
    IEnumerator _GetBundle(BundleInfo bundleInfo, Action<AssetBundle> onReady,bool isUseOld = false, bool isOnlyLoading =false)
    {
        yield return StartCoroutine(_LoadBundle(bundleInfo,isUseOld,isOnlyLoading));

        if (onReady != null)
            onReady(bundleInfo.bundle);
    }
    /// <summary>
    /// Downloads m_resurl + name + ".txt" and replaces ConfigDir/name.txt with the text. On a WWW
    /// error it shows a tip whose handler ends the game, and no file is written.
    /// </summary>
    private IEnumerator _LoadConfig(string configName)
    {
        string url = m_resurl + configName + ".txt";
        var www = new WWW(url);
        yield return www;
        if (www == null || www.error != null)
        {
			UITipManager.Instance().ShowTipByID(38100,()=>{
					Main.instance.GameOver();
				});
            yield break;
        }
		string path = ConfigDir+ configName+ ".txt";
        if (File.Exists(path))
        {
            File.Delete(path);
        }
		string text = www.text;
		File.WriteAllText(path, text);
    }

    /// <summary>
    /// Per-bundle state machine. Catched loads from StreamingAssets (isInApk) or CacheDir and falls
    /// back to NoCacthe on failure. NoCacthe or Older loads the shipped copy when isInApk is set;
    /// otherwise Older with isUseOld loads the stale cached file, and anything else downloads from
    /// m_url into CacheDir. Downloading just waits one frame.
    /// </summary>
    IEnumerator _LoadBundle(BundleInfo bundleInfo, bool isUseOld = false,bool isOnlyLoading=false)
    {
        if (bundleInfo == null) yield break;

        switch (bundleInfo.state)
        {
            case BundleInfo.State.Downloading:
                yield return null;
                break;
            case BundleInfo.State.Catched:
                {
                    AssetBundle bundle = null;

                    if (bundleInfo.isInApk)
                    {
                        WWW www = GetLocalBundle(bundleInfo.name);
                        bundleInfo.state = BundleInfo.State.Loading;
                        yield return www;
                        if (www == null)
                        {
                            yield break;
                        }
                        if (www.error != null)
                        {
                            bundle = null;
                        }
                        else
                        {
                            object[] param = new object[2] { www, null };
                            yield return StartCoroutine(_DecodeBundle(param));
                            AssetBundle outBundle = (AssetBundle)param[1];
                            bundle = outBundle;
                        }
                        www.Dispose();
                    }
                    else
                    {
                        WWW request = null;
                        if (bundleInfo.state == BundleInfo.State.Catched)
                        {
                            string finalName = bundleInfo.name + UnityFileExtension;
                            request = new WWW(string.Format("file:///{0}{1}",CacheDir, finalName));
                        }
                        if (request == null)
                        {
                            yield break;
                        }
                        bundleInfo.state = BundleInfo.State.Loading;
                        yield return request;
                        object[] param = new object[2] { request, null };
                        yield return StartCoroutine(_DecodeBundle(param));
                        AssetBundle outBundle = (AssetBundle)param[1];
                        bundle = outBundle;
                        request.Dispose();
                    }
                    // A failed decode sends the record back to NoCacthe, so the next GetBundle
                    // downloads it from the server.
                    if (bundle == null)
                    {
                        bundleInfo.state = BundleInfo.State.NoCacthe;
                    }
                    else
                    {
                        bundleInfo.bundle = bundle;
                        bundleInfo.state = BundleInfo.State.Loaded;
                    }
                }
                break;
            case BundleInfo.State.NoCacthe:
            case BundleInfo.State.Older:
                {
                    // Inside this case the state is NoCacthe or Older, so the test reduces to
                    // isInApk.
                    if ((bundleInfo.state != BundleInfo.State.NoCacthe && bundleInfo.state != BundleInfo.State.Older) || bundleInfo.isInApk)// 如果已经加载到本地， 或者缓存中存在较旧版本
                    {
                        AssetBundle buildin = null;
                        WWW www = GetLocalBundle(bundleInfo.name);
                        bundleInfo.state = BundleInfo.State.Loading;
                        yield return www;
                        if (www == null)
                        {
                            yield break;
                        }
                        if (www.error != null)
                        {
                            buildin = null;
                        }
                        else
                        {
                            object[] param = new object[2] { www, null };
                            yield return StartCoroutine(_DecodeBundle(param));
                            AssetBundle outBundle = (AssetBundle)param[1];
                            buildin = outBundle;
                        }
                        www.Dispose();
                        bundleInfo.state = BundleInfo.State.Loaded;
                        if (buildin != null)
                        {
                            bundleInfo.bundle = buildin;
                        }
                        yield break;
                    }
                    else if (bundleInfo.state == BundleInfo.State.Older)
                    {
                        // isOnlyLoading skips this branch, so a prefetch call always downloads the
                        // new file.
                        if (isUseOld && !isOnlyLoading)
                        {
                            if (bundleInfo.bundle != null)//存在旧资源未释放
                            {
                                yield break;
                            }
                            AssetBundle older = null;
                            if (bundleInfo.isInApk)
                            {
                                WWW www = GetLocalBundle(bundleInfo.name);
                                bundleInfo.state = BundleInfo.State.Loading;
                                yield return www;
                                if (www == null)
                                {
                                    yield break;
                                }
                                if (www.error != null)
                                {
                                    older = null;
                                }
                                else
                                {
                                    object[] param = new object[2] { www, null };
                                    yield return StartCoroutine(_DecodeBundle(param));
                                    AssetBundle outBundle = (AssetBundle)param[1];
                                    older = outBundle;
                                }
                                www.Dispose();
                                bundleInfo.state = BundleInfo.State.Loaded;
                            }
                            else
                            {
                                WWW request = new WWW(string.Format("file:///{0}{1}",CacheDir, bundleInfo.name + UnityFileExtension));
                                bundleInfo.state = BundleInfo.State.Loading;
                                yield return request;
                                object[] param = new object[2] { request, null };
                                yield return StartCoroutine(_DecodeBundle(param));
                                AssetBundle outBundle = (AssetBundle)param[1];
                                older = outBundle;
                                request.Dispose();
                            }
                            // Restoring Older keeps the record marked as needing an update, while
                            // the held bundle lets GetBundle's isUseOld branch return it directly.
                            bundleInfo.state = BundleInfo.State.Older;
                            if (older != null)
                            {
                                bundleInfo.bundle = older;
                            }
                            yield break;
                        }
                    }
                    WWW downloader = new WWW(m_url + bundleInfo.name + UnityFileExtension);
                    bundleInfo.state = BundleInfo.State.Downloading;
                    yield return downloader;
                    if (downloader.error == null)
                    {
                        string newBundleFile = CacheDir + bundleInfo.name + UnityFileExtension;
                        // The file gets the bytes exactly as downloaded; every load path passes
                        // file contents through _DecodeBundle.
                        File.WriteAllBytes(newBundleFile, downloader.bytes);
                        LogDetail("File: '{0}' Downloaded. Size : {1}", newBundleFile, downloader.bytes.Length);
                        bundleInfo.isInApk = false;
                        // lastVersion equals version once the download succeeds. On failure
                        // version is reset to lastVersion, so the record keeps its last known good
                        // version.
                        bundleInfo.lastVersion = bundleInfo.version;

                        // 释放旧的AssetBundle, 不释放资源
                        if (bundleInfo.bundle != null)
                        {
                            // Unload(false) keeps assets already taken from the old bundle while
                            // freeing it, so the new bundle can be loaded.
                            bundleInfo.bundle.Unload(false);
                            bundleInfo.bundle = null;
                        }
                        if (!isOnlyLoading)
                        {
                            object[] param = new object[2] { downloader, null };
                            yield return StartCoroutine(_DecodeBundle(param));
                            AssetBundle outBundle = (AssetBundle)param[1];
                            bundleInfo.bundle = outBundle;
                            bundleInfo.state = BundleInfo.State.Loaded;
                        }
                        else
                        {
                            // In prefetch mode only the file is written; Catched makes a later
                            // _LoadBundle read it from CacheDir.
                            bundleInfo.state = BundleInfo.State.Catched;
                        }
                    }
                    else
                    {
                        bundleInfo.state = BundleInfo.State.NoCacthe;
                        bundleInfo.bundle = null;
                        bundleInfo.version = bundleInfo.lastVersion;
                    }
                    downloader.Dispose();
                }
                break;
            case BundleInfo.State.Loaded:
                yield break;
        }
    }
    // 资源更新
    IEnumerator DownLoadProcess(DownZipInfo Info, int iCount, int loadedSize, Action<float, int> onUpdate)
    {
        if (iCount % 5 == 0)
        {
            SaveLibrary();
        }
        AssetBundle bundle = null;
        WWW down = new WWW(m_url + Info.name);
        yield return down;
        if (down == null || down.error != null)
        {
            string strTitle = Config.instance.GetTextById(12031);
            UITipManager.Instance().ShowTipByStr(strTitle, () =>
            {
                // The retry keeps the same index and loadedSize, so a failed package is fetched
                // again without counting its size twice.
                StartCoroutine(loadPackageProcess(iCount, loadedSize, onUpdate));
            }, string.Empty); 
            yield break;
        }
        string newBundleFile = CacheDir + Info.name;
        File.WriteAllBytes(newBundleFile, down.bytes);
        LogDetail("File: '{0}' Downloaded. Size : {1}", newBundleFile, down.bytes.Length);
        down.Dispose();
        //解压会导致界面卡顿，所以改为异步解压，先保存缓存
        if (!m_aklocalZip.ContainsKey(Info.name))
        {
            // Recording and saving at once lets GetLoadPackage skip this package after a restart,
            // and lets ThreadUnZip find it for extraction.
            m_aklocalZip.Add(Info.name, Info.md5_hash);
            SaveZipFileInfo();
        }

        loadedSize += Info.size;
        onUpdate((float)loadedSize / (float)m_totalSize, m_totalSize);

        // The chain continues in a new coroutine, and this one ends after starting it.
        StartCoroutine(loadPackageProcess(iCount + 1, loadedSize, onUpdate));
    }

    /// <summary>
    /// Writes "zip,md5|" entries, the layout ReadZipMd5 parses.
    /// </summary>
    private void SaveZipFileInfo()
    {
        StringBuilder sb = new StringBuilder();
        foreach (var item in this.m_aklocalZip)
        {
            sb.AppendFormat("{0},{1}|", item.Key, item.Value);
        }
        string temp = sb.ToString();
        byte[] data = Encoding.Default.GetBytes(temp);
        string cacheFile = CacheDir + ZipFileData;
        File.WriteAllBytes(cacheFile, data);
    }


    /// <summary>
    /// Extracts a zip, with an optional password, into CacheDir using SharpZipLib, stamps each
    /// extracted bundle's library record with its server md5, then deletes the zip. A missing zip
    /// is ignored.
    /// </summary>
    private void UnZipFile(string ZipFile, string PassWord)
    {
        if (!File.Exists(ZipFile))
        {
            return;
        }

        using (ICSharpCode.SharpZipLib.Zip.ZipInputStream s = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(System.IO.File.OpenRead(ZipFile)))
        {
            if (!string.IsNullOrEmpty(PassWord))
            {
                s.Password = PassWord;
            }
            ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;

            while ((theEntry = s.GetNextEntry()) != null)
            {
                string directoryName = string.Empty;
                // Because CacheDir ends with '/', GetDirectoryName returns the cache folder itself
                // without the trailing slash.
                string pathToDir = Path.GetDirectoryName(CacheDir);
                string fileName = Path.GetFileName(theEntry.Name);
                if (!Directory.Exists(pathToDir))
                {
                    Directory.CreateDirectory(pathToDir);
                }
                // Directory entries have an empty file name and are skipped.
                if (!string.IsNullOrEmpty(fileName))
                {
                    // The entry name is resolved against CacheDir, so names such as "../x" that
                    // lead outside the folder are logged and not written.
                    if (!IsInsideCacheDir(CacheDir + theEntry.Name))
                    {
                        Logger.LogError(string.Format("Zip entry '{0}' points outside the cache directory, skipped.", theEntry.Name));
                        continue;
                    }
                    // directoryName actually holds the extension here. Example: entry
                    // "ui/a.unity3d" has extension ".unity3d", Replace leaves "ui/", and that
                    // subfolder is created under the cache folder before the file is written.
                    directoryName = Path.GetExtension(fileName);
                    if (!string.IsNullOrEmpty(directoryName))
                    {
                        fileName = theEntry.Name.Replace(fileName, string.Empty);
                        Directory.CreateDirectory(pathToDir + "//" + fileName);
                    }
                    string sFileName = CacheDir + theEntry.Name;
                    if (File.Exists(sFileName))
                    {
                        File.Delete(sFileName);
                    }
                    FileStream streamWriter = File.Create(sFileName);
                    // Copies in 2048-byte chunks until Read returns 0 at the end of the entry.
                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        //移动该对象的已读指针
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

                    // The library key is the entry path without its extension ("ui/a.unity3d"
                    // gives "ui/a"); a name with no dot is used whole.
                    int _lastIndex = theEntry.Name.LastIndexOf('.');
                    string _name = _lastIndex >= 0 ? theEntry.Name.Substring(0, _lastIndex) : theEntry.Name;
                    string _md5 = string.Empty;
                    BundleInfo _info = null;
                    if (serverMd5.TryGetValue(_name, out _md5))
                    {
                        if (m_libraryDic.TryGetValue(_name, out _info))
                        {
                            _info.md5_hash = _md5;
                        }
                    }

                    streamWriter.Close();
                }
            }
        }
        // Reached only after every entry is written; an exception leaves the zip in place for
        // another attempt.
        File.Delete(ZipFile);
    }

    /// <summary>
    /// Example with CacheDir "/p/CatcheBundle/": "/p/CatcheBundle/a/b" stays inside, while
    /// "/p/CatcheBundle/../x" resolves to "/p/x" and is rejected. The prefix match is ordinal and
    /// case-sensitive, and an empty CacheDir means the working directory.
    /// </summary>
    private static bool IsInsideCacheDir(string path)
    {
        string baseDir = Path.GetFullPath(string.IsNullOrEmpty(CacheDir) ? "." : CacheDir);
        if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) && !baseDir.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
        {
            baseDir += Path.DirectorySeparatorChar;
        }
        string fullPath = Path.GetFullPath(path);
        return fullPath.StartsWith(baseDir, StringComparison.Ordinal);
    }



    /// <summary>
    /// Same wipe as ClearLibrary but without a catch, so exceptions reach the caller.
    /// </summary>
    public static void ClearOldResource()
    {
        string[] resources = Directory.GetFileSystemEntries(CacheDir);
        foreach (var res in resources)
        {
            File.Delete(res);
        }
    }

    static void LogDetail(string msg, params object[] args)
    {

        // Runs string.Format even without args, so a message with a literal brace throws
        // FormatException.
        Logger.Log(string.Format(msg, args));
    }

    /// <summary>
    /// Runs Dencrypt.Decrypt on the array, then loads that same array with LoadFromMemoryAsync.
    /// onDecode gets the result, which is null for invalid data.
    /// </summary>
    IEnumerator _DecodeBundle(byte[] data, Action<AssetBundle> onDecode)
    {
        Dencrypt.Decrypt(data);
        AssetBundleCreateRequest acr = AssetBundle.LoadFromMemoryAsync(data);
        yield return acr;
        if (onDecode != null)
        {
            onDecode(acr.assetBundle);
        }
    }

    IEnumerator _DecodeBundle(object[] param)
    {
        WWW www = (WWW)param[0];
        byte[] data = www.bytes;
        Dencrypt.Decrypt(data);
        AssetBundleCreateRequest acr =AssetBundle.LoadFromMemoryAsync(data);
        yield return acr;
        param[1] = acr.assetBundle;
        if (param[1] == null)
        {
            Logger.LogError(string.Format("Asset bundle {0} is invalid, Rebuild the AssetBundle to fix this error.", www.url));
        }
    }

    /// <summary>
    /// 拼接获取需要加载的资源包信息
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public int GetLoadPackage(int level)
    {
        if (m_ZipFiles == null || m_ZipFiles.Count == 0)
        {
            return 0;
        }       
        m_pkgsToLoad.Clear();
        m_totalSize = 0;
        m_continueLoad = true;
        foreach (var item in this.m_ZipFiles)
        {
            // 缓存已经存在该版本, 跳过
            //如果md5值完全一样，而且文件也存在的情况下才会跳过
            if (m_aklocalZip.ContainsKey(item.Key) && m_aklocalZip[item.Key] == item.Value.md5_hash && File.Exists(CacheDir + item.Value.name))
            {
                continue;
            }
            m_totalSize += item.Value.size;
            m_pkgsToLoad.Add(item.Value);
        }
        return m_totalSize;
    }

    public void UpdateConfigLoad()
    {
        // Appends every known config name; entries already in m_pkConfigToLoad stay, so each call
        // adds to the queue.
        if (m_configDic.Count == 0)
        {
            return;
        }
        foreach (var item in this.m_configDic)
        {
            m_pkConfigToLoad.Add(item.Key);
        }
    }

    /// <summary>
    /// 下载资源包
    /// </summary>
    /// <param name="onUpdate"></param>
    public void LoadPackage(Action<float, int> onUpdate)
    {
        // The public entry points only start coroutines. Downloads follow GetLoadPackage, and
        // UnZipPackage must follow the downloads because it extracts whatever m_aklocalZip
        // records.
        StartCoroutine(loadPackage(onUpdate));
    }
    public void UnZipPackage(Action<float> onUpdate)
    {
        StartCoroutine(_UnZipFile(onUpdate));
    }

    public void LoadConfigRes(Action<float> onUpdate)
    {
        StartCoroutine(loadConfigRes(onUpdate));
    }

    /// <summary>
    /// The package already downloading finishes; loadPackageProcess then checks the flag again
    /// every 0.2 seconds until it is resumed.
    /// </summary>
    public void PauseLoadPackage()
    {
        m_continueLoad = false;
    }

    public void ResumeLoadPackage()
    {
        m_continueLoad = true;
    }

    /// <summary>
    /// Downloads configs one after another and reports (i + 1) / count: with 4 configs the values
    /// are 0.25, 0.5, 0.75 and 1. An empty queue reports 1 at once.
    /// </summary>
    private IEnumerator loadConfigRes(Action<float> onUpdate)
    {
        if (m_pkConfigToLoad.Count == 0)
        {
            onUpdate(1);
            yield break;
        }
        for (int i = 0; i < this.m_pkConfigToLoad.Count; i++)
        {
            string configName = m_pkConfigToLoad[i];
            yield return StartCoroutine(_LoadConfig(configName));
            float percent = (float)(i + 1) / (float)m_pkConfigToLoad.Count;
            onUpdate(percent);
        }
    }
    /// <summary>
    /// Does nothing while m_loading is set. An empty package list reports complete progress at once
    /// with the current total.
    /// </summary>
    private IEnumerator loadPackage(Action<float, int> onUpdate)
    {
        if (m_loading)
            yield break;

        if (this.m_pkgsToLoad.Count == 0)
        {
            onUpdate(1.0f, this.m_totalSize);
            yield break;
        }
        StartCoroutine(loadPackageProcess(0, 0, onUpdate));
    }

    private IEnumerator loadPackageProcess(int iCount,int loadedSize, Action<float, int> onUpdate)
    {
        // At the end the total is recomputed. Downloaded packages now match m_aklocalZip, so the
        // final call usually reports a total of 0 and sets AllLoaded.
        if (iCount == this.m_pkgsToLoad.Count)
        {
            m_loading = false;
            AllLoaded = GetLoadPackage(MaxLevel) == 0;
            onUpdate(1.0f, this.m_totalSize);
            yield break;
        }
        if (m_continueLoad)
        {
            DownZipInfo Info = m_pkgsToLoad[iCount];
            Debug.Log("loadPackage:"+Info.name);
            yield return StartCoroutine(DownLoadProcess(Info, iCount, loadedSize, onUpdate));            
        }
        else
        {
            yield return new WaitForSeconds(0.2f);
            StartCoroutine(loadPackageProcess(iCount, loadedSize, onUpdate));
        }
    }

    /// <summary>
    /// ThreadUnZip works on m_aklocalZip and calls UnZipFinshe as each part finishes. This
    /// coroutine polls once per second and reports iUnZipCount over the starting count: 1 of 4
    /// gives 0.25. It then sets m_loading and saves the zip record.
    /// </summary>
    private IEnumerator _UnZipFile(Action<float> onUpdate)
    {
        iUnZipCount = 0;
        onUpdate(0);
        ThreadUnZip threadUnZip = new ThreadUnZip();
        threadUnZip.StartUnZip(m_aklocalZip, UnZipFinshe);
        int iSunCount = this.m_aklocalZip.Count;
        while (iUnZipCount < this.m_aklocalZip.Count)
        {
            onUpdate((float)iUnZipCount / (float)iSunCount);
            yield return new WaitForSeconds(1f);
        }          
        onUpdate(1.0f);
        m_loading = true;

        SaveZipFileInfo();
    }

    /// <summary>
    /// May be called from the extraction thread; lockObj serializes the callbacks. Each name must
    /// match a library key without extension to receive its server md5 before the library and zip
    /// record are saved and the counter advances.
    /// </summary>
    void UnZipFinshe(List<string> fileList)
    {
        lock(lockObj)
        {
            for (int j = 0; j < fileList.Count; j++)
            {
                string strName = fileList[j];
                string _md5 = string.Empty;
                BundleInfo _info = null;
                if (serverMd5.TryGetValue(strName, out _md5))
                {
                    if (m_libraryDic.TryGetValue(strName, out _info))
                    {
                        _info.md5_hash = _md5;
                    }
                }
            }
            SaveLibrary();         
            iUnZipCount++;
            SaveZipFileInfo();
        }       
    }


    public static string GetLocalURL(string bundleName, bool withExt)
    {
        string bname = (withExt ? bundleName + UnityFileExtension : bundleName);
        string localURL = string.Empty;
		if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor) {
			localURL = "file://" + System.IO.Path.Combine (Application.streamingAssetsPath, bname);
		} else {
			localURL = System.IO.Path.Combine (Application.streamingAssetsPath, bname);
			localURL = string.Format ("jar:file://{0}!/assets/{1}", Application.dataPath, bname);
		}
 
        return localURL;
    }

    /// <summary>
    /// Unload(true) also destroys every asset loaded from the held bundles. The records keep their
    /// bundle references and states.
    /// </summary>
    public void ClearBundle()
    {
        foreach (var info in this.m_libraryDic.Values)
        {
            if (info.bundle != null)
            {
                info.bundle.Unload(true);
            }
        }
        GC.Collect();
    }

    /// <summary>
    /// Hands every record to action in dictionary order. The action must not add or remove records,
    /// since changing a Dictionary during enumeration throws InvalidOperationException.
    /// </summary>
    public void ForEach(Action<BundleInfo> action)
    {
        foreach (var item in this.m_libraryDic)
        {
            action(item.Value);
        }
    }
}
