// Stand-in for the Unity engine: WWW and UnityWebRequest over real HTTP (file:// URLs read
// the file). The request runs in the background; a coroutine can yield on it until it is done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal static class Http
    {
        static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        /// <summary>Fetches a URL; returns the status code, body and error (null on success).</summary>
        internal static async Task<Tuple<long, byte[], string>> Fetch(string url, string method, byte[] body, Dictionary<string, string> headers)
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    var path = new Uri(url).LocalPath;
                    return File.Exists(path)
                        ? Tuple.Create(200L, File.ReadAllBytes(path), (string)null)
                        : Tuple.Create(404L, new byte[0], "Couldn't open file " + path);
                }
                var req = new HttpRequestMessage(new HttpMethod(method), url);
                if (body != null) req.Content = new ByteArrayContent(body);
                if (headers != null)
                {
                    foreach (var h in headers)
                    {
                        if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                        {
                            req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                    }
                }
                using (var resp = await s_Client.SendAsync(req).ConfigureAwait(false))
                {
                    var data = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    string error = resp.IsSuccessStatusCode ? null : ((int)resp.StatusCode + " " + resp.ReasonPhrase);
                    return Tuple.Create((long)(int)resp.StatusCode, data, error);
                }
            }
            catch (Exception e)
            {
                return Tuple.Create(0L, new byte[0], e.InnerException != null ? e.InnerException.Message : e.Message);
            }
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly Task<Tuple<long, byte[], string>> m_Task;

        public WWW(string url) : this(url, (byte[])null)
        {
        }

        public WWW(string url, byte[] postData) : this(url, postData, null)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            m_Task = Http.Fetch(url, postData == null ? "GET" : "POST", postData, headers);
        }

        public WWW(string url, WWWForm form) : this(url, form.data, form.headers)
        {
        }

        public string url { get; private set; }

        public bool isDone
        {
            get { return m_Task.IsCompleted; }
        }

        public override bool keepWaiting
        {
            get { return !isDone; }
        }

        public float progress
        {
            // Unity reports the fraction downloaded, while this stub gives only 0 while running
            // and 1 when done.
            get { return isDone ? 1f : 0f; }
        }

        public string error
        {
            get { return isDone ? m_Task.Result.Item3 : null; }
        }

        public byte[] bytes
        {
            get { return isDone ? m_Task.Result.Item2 : new byte[0]; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }

        public Texture2D texture
        {
            get
            {
                var t = new Texture2D(2, 2);
                t.LoadImage(bytes);
                return t;
            }
        }

        public AssetBundle assetBundle
        {
            get { return string.IsNullOrEmpty(error) ? AssetBundle.LoadFromMemory(bytes) : null; }
        }

        public static string EscapeURL(string s)
        {
            return Uri.EscapeDataString(s);
        }

        public void Dispose()
        {
        }
    }

    public class WWWForm
    {
        readonly List<string> m_Fields = new List<string>();

        public void AddField(string fieldName, string value)
        {
            m_Fields.Add(Uri.EscapeDataString(fieldName) + "=" + Uri.EscapeDataString(value));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        public byte[] data
        {
            get { return Encoding.UTF8.GetBytes(string.Join("&", m_Fields)); }
        }

        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }
    }
}

namespace UnityEngine.Networking
{
    public class UploadHandler
    {
        internal byte[] m_Data;

        public byte[] data
        {
            get { return m_Data; }
        }
    }

    public class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            m_Data = data;
        }

        /// <summary>
        /// contentType is never sent in this stub; Unity sends it as the Content-Type header of the
        /// upload.
        /// </summary>
        public string contentType { get; set; }
    }

    public class DownloadHandler
    {
        internal byte[] m_Data = new byte[0];

        public byte[] data
        {
            get { return m_Data; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(m_Data); }
        }
    }

    public class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public class UnityWebRequest : IDisposable
    {
        readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();
        Task<Tuple<long, byte[], string>> m_Task;

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public UnityWebRequest(string url) : this(url, "GET")
        {
        }

        public static UnityWebRequest Get(string url)
        {
            return new UnityWebRequest(url, "GET") { downloadHandler = new DownloadHandlerBuffer() };
        }

        public string url { get; set; }
        public string method { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        /// <summary>
        /// The timeout is never read here, and every request uses the shared client's fixed 30
        /// second limit; Unity applies this value, with 0 meaning no limit.
        /// </summary>
        public int timeout { get; set; }

        public void SetRequestHeader(string name, string value)
        {
            m_Headers[name] = value;
        }

        public AsyncOperation Send()
        {
            return SendWebRequest();
        }

        public AsyncOperation SendWebRequest()
        {
            m_Task = Http.Fetch(url, method, uploadHandler != null ? uploadHandler.data : null, m_Headers);
            var op = new AsyncOperation();
            op.m_IsDone = () =>
            {
                if (!m_Task.IsCompleted) return false;
                // The download handler gets its bytes only when the returned operation is polled
                // as done, so reading it after checking isDone alone leaves it empty here; Unity
                // fills it as the response arrives.
                if (downloadHandler != null) downloadHandler.m_Data = m_Task.Result.Item2;
                return true;
            };
            return op;
        }

        public bool isDone
        {
            get { return m_Task != null && m_Task.IsCompleted; }
        }

        public long responseCode
        {
            get { return isDone ? m_Task.Result.Item1 : 0; }
        }

        public string error
        {
            get { return isDone ? m_Task.Result.Item3 : null; }
        }

        public bool isNetworkError
        {
            get { return isDone && m_Task.Result.Item1 == 0; }
        }

        public bool isHttpError
        {
            get { return isDone && m_Task.Result.Item1 >= 400; }
        }

        public void Dispose()
        {
        }
    }
}
