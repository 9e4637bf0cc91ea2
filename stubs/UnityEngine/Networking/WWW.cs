// Stand-in for Unity's legacy web API (UnityEngine.WWW and UnityEngine.WWWForm). WWW starts its request when it
// is made, through the same HTTP as UnityWebRequest (the setting GAME_WEB_BASE gives the address; without it the
// request fails at once as offline); it is a CustomYieldInstruction, so `yield return www` waits until it is done.
// WWWForm collects string fields and sends them as application/x-www-form-urlencoded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<(string name, string value)> fields = new List<(string, string)>();

        public void AddField(string fieldName, string value) => fields.Add((fieldName, value ?? ""));
        public void AddField(string fieldName, string value, Encoding e) => AddField(fieldName, value);
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture));

        public Dictionary<string, string> headers => new Dictionary<string, string> { ["Content-Type"] = "application/x-www-form-urlencoded" };
        /// <summary>The fields url-encoded (UTF-8): name=value&amp;name=value.</summary>
        public byte[] data => Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => WebUtility.UrlEncode(f.name) + "=" + WebUtility.UrlEncode(f.value))));
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly WebTransport.Response response;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, new Dictionary<string, string>()) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            string type = null;
            if (headers != null && headers.TryGetValue("Content-Type", out var t)) type = t;
            response = WebTransport.Send(postData == null ? "GET" : "POST", url, postData, type ?? (postData != null ? "application/x-www-form-urlencoded" : null), headers, 0);
        }

        public string url { get; }
        public bool isDone => true;
        public float progress => 1f;
        public override bool keepWaiting => !isDone;
        public byte[] bytes => response.data ?? new byte[0];
        public int bytesDownloaded => bytes.Length;
        public string text => response.data == null ? "" : WebTransport.Decode(response.data, response.charset);
        /// <summary>Null when the request worked; else the connection error or "404 Not Found" style text.</summary>
        public string error => response.result == UnityWebRequest.Result.Success ? null
            : response.result == UnityWebRequest.Result.ProtocolError ? $"{response.code} {response.reason}" : response.error;
        public Dictionary<string, string> responseHeaders => response.headers ?? new Dictionary<string, string>();
        public void Dispose() { }
    }
}
