// Stand-in for Unity's web requests (UnityEngine.UnityWebRequestModule: UnityWebRequest, UnityWebRequestAsyncOperation,
// DownloadHandler(Buffer), UploadHandler(Raw)). Real HTTP through HttpClient, performed synchronously (a few seconds'
// timeout at most) when SendWebRequest is called, so runs repeat exactly; the operation is done from then on and a
// coroutine waiting on it goes on in the next frame. The setting GAME_WEB_BASE (e.g. http://127.0.0.1:8123) replaces
// scheme, host and port of every URL (path and query kept; the original host goes along as X-Forwarded-Host). Without
// it no request leaves the process: it fails at once as on a machine that is offline (ConnectionError,
// "Cannot resolve destination host").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }
        public const string kHttpVerbGET = "GET", kHttpVerbPOST = "POST", kHttpVerbPUT = "PUT", kHttpVerbHEAD = "HEAD", kHttpVerbDELETE = "DELETE";

        readonly Dictionary<string, string> requestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string> responseHeaders;
        bool sent;

        public UnityWebRequest() { }
        public UnityWebRequest(string url) { this.url = url; }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);

        /// <summary>Posts the form as application/x-www-form-urlencoded, as Unity does for string fields.</summary>
        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(formData.data));
            foreach (var h in formData.headers) r.SetRequestHeader(h.Key, h.Value);
            r.uploadHandler.contentType = formData.headers["Content-Type"];
            return r;
        }

        public string url { get; set; }
        public string method { get; set; } = kHttpVerbGET;
        /// <summary>Seconds; 0 means the stand-in's default of a few seconds.</summary>
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public bool isDone { get; private set; }
        public bool isNetworkError => result == Result.ConnectionError;
        public bool isHttpError => result == Result.ProtocolError;
        public float downloadProgress => isDone ? 1f : 0f;
        public float uploadProgress => isDone ? 1f : 0f;
        public ulong downloadedBytes => (ulong)(downloadHandler?.data?.Length ?? 0);

        public void SetRequestHeader(string name, string value)
        {
            if (sent) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot modify headers");
            requestHeaders[name] = value;
        }
        public string GetRequestHeader(string name) => requestHeaders.TryGetValue(name, out var v) ? v : null;
        public string GetResponseHeader(string name) => responseHeaders != null && responseHeaders.TryGetValue(name, out var v) ? v : null;
        public Dictionary<string, string> GetResponseHeaders() => responseHeaders;

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (sent) throw new InvalidOperationException("UnityWebRequest has already been sent and its request cannot be re-sent");
            sent = true;
            var body = uploadHandler?.data;
            var r = WebTransport.Send(method, url, body, uploadHandler?.contentType, requestHeaders, timeout);
            result = r.result; error = r.error; responseCode = r.code; responseHeaders = r.headers;
            if (downloadHandler != null) downloadHandler.Receive(r.data, r.charset);
            isDone = true;
            var op = new UnityWebRequestAsyncOperation { webRequest = this };
            op.doneWhen = () => isDone;
            WebTransport.CompleteNextFrame(op);
            return op;
        }

        public void Abort()
        {
            if (isDone) return;
            result = Result.ConnectionError; error = "Request aborted"; isDone = true;
        }

        public void Dispose()
        {
            if (disposeDownloadHandlerOnDispose) downloadHandler?.Dispose();
            if (disposeUploadHandlerOnDispose) uploadHandler?.Dispose();
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class DownloadHandler : IDisposable
    {
        byte[] bytes;
        string charset;
        public bool isDone { get; private set; }
        public byte[] data => bytes;
        /// <summary>The body decoded by the response's charset (UTF-8 if none); "" when nothing arrived.</summary>
        public string text => bytes == null ? "" : WebTransport.Decode(bytes, charset);
        internal void Receive(byte[] data, string charset) { bytes = data; this.charset = charset; isDone = true; }
        public virtual void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler { }

    public class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }
        public string contentType { get; set; }
        public virtual void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { this.data = data; }
    }

    /// <summary>The HTTP behind UnityWebRequest and WWW.</summary>
    internal static class WebTransport
    {
        internal sealed class Response
        {
            public UnityWebRequest.Result result;
            public string error, charset, reason;
            public long code;
            public byte[] data;
            public Dictionary<string, string> headers;
        }

        const int DefaultTimeoutSeconds = 5;
        static readonly HttpClient client = new HttpClient(new SocketsHttpHandler { UseProxy = false, AllowAutoRedirect = true, ConnectTimeout = TimeSpan.FromSeconds(DefaultTimeoutSeconds) })
        { Timeout = Timeout.InfiniteTimeSpan };
        static readonly List<AsyncOperation> toComplete = new List<AsyncOperation>();
        static bool hooked;

        /// <summary>The URL with scheme, host and port replaced by GAME_WEB_BASE; null without the setting or for a URL that is not absolute.</summary>
        internal static string Rewrite(string url, out string originalHost)
        {
            originalHost = null;
            var b = Settings.Get("GAME_WEB_BASE");
            if (b == null || url == null || !Uri.TryCreate(url.Trim(), UriKind.Absolute, out var u) || !Uri.TryCreate(b, UriKind.Absolute, out var bu)) return null;
            originalHost = u.Authority;
            return bu.GetLeftPart(UriPartial.Authority) + bu.AbsolutePath.TrimEnd('/') + u.PathAndQuery;
        }

        internal static Response Send(string method, string url, byte[] body, string contentType, IDictionary<string, string> headers, int timeoutSeconds)
        {
            var r = new Response { headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) };
            var target = Rewrite(url, out var host);
            if (target == null) { r.result = UnityWebRequest.Result.ConnectionError; r.error = "Cannot resolve destination host"; return r; }
            using var msg = new HttpRequestMessage(new HttpMethod(method ?? "GET"), target);
            if (body != null)
            {
                msg.Content = new ByteArrayContent(body);
                if (contentType != null) msg.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
            }
            foreach (var h in headers ?? new Dictionary<string, string>())
            {
                if (h.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
                {
                    if (msg.Content == null) continue;
                    msg.Content.Headers.Remove(h.Key);
                    msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                else msg.Headers.TryAddWithoutValidation(h.Key, h.Value);
            }
            msg.Headers.TryAddWithoutValidation("X-Forwarded-Host", host);
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(timeoutSeconds > 0 ? Math.Min(timeoutSeconds, DefaultTimeoutSeconds) : DefaultTimeoutSeconds));
            try
            {
                using var resp = client.Send(msg, HttpCompletionOption.ResponseContentRead, cts.Token);
                r.code = (long)resp.StatusCode;
                var buffer = new MemoryStream();
                using (var s = resp.Content.ReadAsStream(cts.Token)) s.CopyTo(buffer);
                r.data = buffer.ToArray();
                r.charset = resp.Content.Headers.ContentType?.CharSet;
                foreach (var h in resp.Headers.Concat(resp.Content.Headers)) r.headers[h.Key] = string.Join(", ", h.Value);
                if (r.code >= 400)
                {
                    r.result = UnityWebRequest.Result.ProtocolError;
                    r.reason = resp.ReasonPhrase ?? ((HttpStatusCode)r.code).ToString();
                    r.error = $"HTTP/1.1 {r.code} {r.reason}";
                }
                else r.result = UnityWebRequest.Result.Success;
            }
            catch (OperationCanceledException) { r.result = UnityWebRequest.Result.ConnectionError; r.error = "Request timeout"; }
            catch (HttpRequestException e)
            {
                r.result = UnityWebRequest.Result.ConnectionError;
                r.error = e.HttpRequestError == HttpRequestError.NameResolutionError ? "Cannot resolve destination host" : "Cannot connect to destination host";
            }
            return r;
        }

        internal static string Decode(byte[] data, string charset)
        {
            Encoding enc = Encoding.UTF8;
            if (!string.IsNullOrEmpty(charset)) try { enc = Encoding.GetEncoding(charset.Trim('"')); } catch (ArgumentException) { }
            using var reader = new StreamReader(new MemoryStream(data), enc, true);
            return reader.ReadToEnd();
        }

        // AsyncOperation.completed is raised at the start of the next frame, when handlers have been added.
        internal static void CompleteNextFrame(AsyncOperation op)
        {
            toComplete.Add(op);
            if (hooked) return;
            hooked = true;
            Engine.FrameStarted += () => { var ops = toComplete.ToArray(); toComplete.Clear(); foreach (var o in ops) try { o.Complete(); } catch (Exception ex) { Debug.LogException(ex); } };
            Engine.Resetting += () => toComplete.Clear();
        }
    }
}
