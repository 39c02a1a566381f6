// Stand-in for UnityEngine.Networking.UnityWebRequest, its async operation and download handlers:
// file:// is read from disk, http(s):// through HttpClient; the request finishes on a later frame.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient s_Http = new HttpClient();

        Task<byte[]> m_Task;
        int m_SendFrame;
        bool m_IsDone;
        string m_Error;

        public string url { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        /// <summary>
        /// Defaults to false here, so Dispose leaves the handler's bytes in place unless this is
        /// set to true; in Unity the default is true.
        /// </summary>
        public bool disposeDownloadHandlerOnDispose { get; set; }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest { url = uri, downloadHandler = new DownloadHandlerBuffer() };
        }

        public static string EscapeURL(string s)
        {
            return System.Web.HttpUtility.UrlEncode(s, Encoding.UTF8);
        }

        public static string UnEscapeURL(string s, Encoding e)
        {
            return System.Web.HttpUtility.UrlDecode(s, e);
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            m_SendFrame = Time.frameCount;
            m_Task = url.StartsWith("file://") ? Task.Run(() => File.ReadAllBytes(new Uri(url).LocalPath)) : s_Http.GetByteArrayAsync(MapHost(url));
            return new UnityWebRequestAsyncOperation(this);
        }

        // BRAVERIX_HOSTS="name=127.0.0.1:port,…" points a host that the code names at this machine.
        static string MapHost(string uri)
        {
            Uri u = new Uri(uri);
            foreach (string pair in (Environment.GetEnvironmentVariable("BRAVERIX_HOSTS") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
                if (pair.Split('=')[0] == u.Host)
                    return u.Scheme + "://" + pair.Split('=')[1] + u.PathAndQuery;
            return uri;
        }

        // Takes the result in once the transfer has ended and a frame has passed since sending.
        bool Poll()
        {
            if (!m_IsDone && m_Task != null && m_Task.IsCompleted && Time.frameCount > m_SendFrame)
            {
                if (m_Task.IsFaulted)
                    m_Error = m_Task.Exception.GetBaseException().Message;
                else if (downloadHandler != null)
                    downloadHandler.m_Data = m_Task.Result;
                m_IsDone = true;
            }
            return m_IsDone;
        }

        public bool isDone { get { return Poll(); } }
        public string error { get { Poll(); return m_Error; } }
        /// <summary>
        /// True for any failure here, including an HTTP error status, since HttpClient throws on
        /// one; Unity reports that case through isHttpError, not isNetworkError.
        /// </summary>
        public bool isNetworkError { get { return error != null; } }
        /// <summary>
        /// Jumps straight from 0 to 1 when the request is done, with none of the fractional values
        /// Unity reports while a download runs.
        /// </summary>
        public float downloadProgress { get { return Poll() ? 1f : 0f; } }

        public void Dispose()
        {
            if (disposeDownloadHandlerOnDispose && downloadHandler != null)
                downloadHandler.Dispose();
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; private set; }

        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }

        public override bool isDone
        {
            get { if (!base.isDone && webRequest.isDone) SetDone(); return base.isDone; }
        }
    }

    public class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;

        public byte[] data { get { return m_Data; } }
        public string text { get { return m_Data == null ? null : Encoding.UTF8.GetString(m_Data); } }

        public void Dispose() { m_Data = null; }
    }

    public class DownloadHandlerBuffer : DownloadHandler { }
}
