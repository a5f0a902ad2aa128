// Stand-in for Unity's web requests (UnityEngine.Networking, and the older UnityEngine.WWW): a local
// path or file:// URL is read from disk when sent; http:// and https:// go out through one shared
// HttpClient (which honours the http_proxy/https_proxy/no_proxy settings). A request is done on a
// frame after it was sent, once its transfer has finished.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine.Networking;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        internal string method = "GET";
        internal byte[] uploadData;
        internal readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        int sentFrame = -1;
        long received, total = -1;
        volatile bool finished;
        Task transfer;

        internal UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
            downloadHandler = new DownloadHandler();
        }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET");

        public string url { get; }
        public DownloadHandler downloadHandler { get; internal set; }
        /// <summary>Null while there is no error.</summary>
        public string error { get; private set; }
        /// <summary>The server answered with a status of 400 or more.</summary>
        public bool isHttpError { get; private set; }
        /// <summary>No answer: the connection or the file read failed, or the request was aborted.</summary>
        public bool isNetworkError { get; private set; }
        /// <summary>False until sent; true on a frame after sending once the transfer has finished (or
        /// failed). The first frame that asks waits for the transfer (up to WaitLimit), so that a run
        /// goes the same way however fast the server answers.</summary>
        public bool isDone
        {
            get
            {
                if (sentFrame < 0 || Time.frameCount <= sentFrame) return false;
                if (!finished && transfer != null) try { transfer.Wait(WaitLimit); } catch (AggregateException) { }
                return finished;
            }
        }
        public static TimeSpan WaitLimit = TimeSpan.FromSeconds(10);
        /// <summary>0 before the body arrives, the share received when the length is known, 1 when done.</summary>
        public float downloadProgress
        {
            get
            {
                if (isDone) return 1f;
                long t = Interlocked.Read(ref total);
                return t > 0 ? Math.Min(1f, Interlocked.Read(ref received) / (float)t) : 0f;
            }
        }

        internal void SetHeader(string name, string value) => headers.Add(new KeyValuePair<string, string>(name, value));

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (sentFrame >= 0) throw new InvalidOperationException("UnityWebRequest has already been sent; its fields cannot be altered");
            sentFrame = Time.frameCount;
            var op = new UnityWebRequestAsyncOperation(this);
            string u = url ?? "";
            if (u.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || u.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                transfer = Task.Run(() => Fetch(cancel.Token));
            else if (!u.StartsWith("file:", StringComparison.OrdinalIgnoreCase) && u.Contains("://"))
            { Fail(true, "Unsupported Protocol"); finished = true; }
            else
                ReadFile(u);
            return op;
        }

        void ReadFile(string u)
        {
            try
            {
                string path = LocalPath(u);
                var bytes = File.ReadAllBytes(path);
                Interlocked.Exchange(ref total, bytes.Length);
                Interlocked.Exchange(ref received, bytes.Length);
                downloadHandler?.Received(bytes);
            }
            catch (Exception e) { Fail(true, e.Message); }
            finished = true;
        }

        /// <summary>"file:///a/b", "file:////a/b", "file://C:/a" or a plain path → a path on disk.</summary>
        static string LocalPath(string u)
        {
            if (!u.StartsWith("file:", StringComparison.OrdinalIgnoreCase)) return u;
            string p = Uri.UnescapeDataString(u.Substring(5));
            while (p.StartsWith("//")) p = p.Substring(1);
            if (p.Length > 2 && p[0] == '/' && p[2] == ':') p = p.Substring(1); // /C:/x on Windows
            return p;
        }

        async Task Fetch(CancellationToken token)
        {
            try
            {
                using (var req = new HttpRequestMessage(new HttpMethod(method), url))
                {
                    if (uploadData != null) req.Content = new ByteArrayContent(uploadData);
                    foreach (var h in headers)
                        if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                        {
                            req.Content.Headers.Remove(h.Key);
                            req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                    using (var resp = await client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
                    {
                        Interlocked.Exchange(ref total, resp.Content.Headers.ContentLength ?? -1);
                        var body = new MemoryStream();
                        using (var stream = await resp.Content.ReadAsStreamAsync(token).ConfigureAwait(false))
                        {
                            var buffer = new byte[81920];
                            int n;
                            while ((n = await stream.ReadAsync(buffer, 0, buffer.Length, token).ConfigureAwait(false)) > 0)
                            {
                                body.Write(buffer, 0, n);
                                Interlocked.Add(ref received, n);
                            }
                        }
                        downloadHandler?.Received(body.ToArray());
                        int code = (int)resp.StatusCode;
                        if (code >= 400) Fail(false, "HTTP/1.1 " + code + " " + (resp.ReasonPhrase ?? resp.StatusCode.ToString()));
                    }
                }
            }
            catch (OperationCanceledException) when (token.IsCancellationRequested) { Fail(true, "Request aborted"); }
            catch (Exception e) { Fail(true, e.Message); }
            finally { finished = true; }
        }

        void Fail(bool network, string message)
        {
            if (network) isNetworkError = true; else isHttpError = true;
            error = message;
            downloadHandler?.Received(downloadHandler.data ?? new byte[0]);
        }

        void Abort() { if (!finished) cancel.Cancel(); }

        /// <summary>Stops a transfer still running; the request must not be used afterwards.</summary>
        public void Dispose()
        {
            Abort();
            downloadHandler?.Dispose();
        }
    }

    /// <summary>What SendWebRequest returns; yielding it in a coroutine waits until the request is done.</summary>
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        readonly UnityWebRequest webRequest;
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }
        public override bool isDone => webRequest.isDone;
        public override float progress => webRequest.downloadProgress;
    }

    /// <summary>Holds the received body: null until the request has finished.</summary>
    public class DownloadHandler : IDisposable
    {
        byte[] bytes;
        internal DownloadHandler() { }
        internal virtual void Received(byte[] body) => bytes = body;
        public byte[] data => bytes;
        /// <summary>The body as text (UTF-8 unless it starts with another byte order mark; the mark is dropped).</summary>
        public string text
        {
            get
            {
                if (bytes == null) return null;
                using (var reader = new StreamReader(new MemoryStream(bytes), System.Text.Encoding.UTF8, true)) return reader.ReadToEnd();
            }
        }
        public virtual void Dispose() { }
    }

    /// <summary>Reads only the image's size (PNG or JPEG header); anything else gives an 8x8 texture.</summary>
    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D content;
        internal string source;

        Texture2D texture
        {
            get
            {
                if (content != null || data == null || data.Length == 0) return content;
                var (w, h) = ImageSize(data);
                content = new Texture2D(w, h) { name = Path.GetFileNameWithoutExtension(source ?? "") };
                return content;
            }
        }

        public static Texture2D GetContent(UnityWebRequest www)
        {
            if (!(www.downloadHandler is DownloadHandlerTexture handler))
                throw new InvalidOperationException("DownloadHandlerTexture.GetContent needs a request made by UnityWebRequestTexture.GetTexture");
            return handler.texture;
        }

        static (int, int) ImageSize(byte[] d)
        {
            if (d.Length >= 24 && d[0] == 137 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
                return (BigEndian(d, 16, 4), BigEndian(d, 20, 4));
            if (d.Length > 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length && d[i] == 0xFF)
                {
                    byte marker = d[i + 1];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                        return (BigEndian(d, i + 7, 2), BigEndian(d, i + 5, 2));
                    i += 2 + BigEndian(d, i + 2, 2);
                }
            }
            return (8, 8);
        }

        static int BigEndian(byte[] d, int at, int count)
        {
            int v = 0;
            for (int k = 0; k < count; k++) v = (v << 8) | d[at + k];
            return v;
        }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
            => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerTexture { source = uri } };
    }
}

namespace UnityEngine
{
    /// <summary>
    /// The older web request: it starts when made (a POST when postData is given), and yielding it
    /// in a coroutine waits until it is done.
    /// </summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly UnityWebRequest request;

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            request = new UnityWebRequest(url, postData == null ? "GET" : "POST") { uploadData = postData };
            if (headers != null) foreach (var h in headers) request.SetHeader(h.Key, h.Value);
            if (postData != null && (headers == null || !headers.ContainsKey("Content-Type")))
                request.SetHeader("Content-Type", "application/x-www-form-urlencoded");
            request.SendWebRequest();
        }

        public bool isDone => request.isDone;
        public override bool keepWaiting => !request.isDone;
        /// <summary>Null while there is no error.</summary>
        public string error => request.isDone ? request.error : null;
        /// <summary>The body as text; "" until done.</summary>
        public string text => request.isDone ? request.downloadHandler.text ?? "" : "";
        public void Dispose() => request.Dispose();

        /// <summary>Escapes text for a URL or form: UTF-8, spaces as "+".</summary>
        public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
    }
}
