// Stand-in for the game's web servers (its PHP endpoints) and for DeepL, not the real servers:
// a small HTTP server on 127.0.0.1 (System.Net.HttpListener). This file is the plumbing: start, stop,
// reading the path and the GET/POST fields, writing answers. The endpoints are in Endpoints.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
    public sealed partial class StandInServer : IDisposable
    {
        readonly HttpListener listener;
        readonly string dataFolder;
        readonly object gate = new object();

        public string BaseAddress { get; }

        StandInServer(HttpListener listener, string baseAddress, string dataFolder)
        {
            this.listener = listener;
            BaseAddress = baseAddress;
            this.dataFolder = dataFolder;
        }

        // port 0 picks a free loopback port. Data files come from Data/ beside this assembly.
        public static StandInServer Start(int port)
        {
            return Start(port, DefaultDataFolder());
        }

        static string DefaultDataFolder()
        {
            return Path.Combine(Path.GetDirectoryName(typeof(StandInServer).Assembly.Location), "Data");
        }

        // The same with the data files from another folder (e.g. an event that has ended).
        public static StandInServer Start(int port, string dataFolder)
        {
            for (int attempt = 0; ; attempt++)
            {
                int chosen = port != 0 ? port : FreePort();
                string baseAddress = "http://127.0.0.1:" + chosen;
                var listener = new HttpListener();
                listener.Prefixes.Add(baseAddress + "/");
                try
                {
                    listener.Start();
                }
                catch (HttpListenerException)
                {
                    listener.Close();
                    if (port != 0 || attempt >= 10) throw;
                    continue;
                }
                var server = new StandInServer(listener, baseAddress, dataFolder);
                new Thread(server.Loop) { IsBackground = true, Name = "GameServer " + chosen }.Start();
                return server;
            }
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Stop()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }

        public void Dispose()
        {
            Stop();
        }

        void Loop()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; } // stopped
                Task.Run(() => Serve(context));
            }
        }

        void Serve(HttpListenerContext context)
        {
            try
            {
                // A POST without Content-Length was already answered 411 by HttpListener on Linux: not served.
                if (context.Request.HttpMethod == "POST" && context.Request.Headers["Content-Length"] == null && !context.Request.HasEntityBody)
                {
                    context.Response.Abort();
                    return;
                }
                string raw = context.Request.RawUrl ?? "/";
                int q = raw.IndexOf('?');
                string path = WebUtility.UrlDecode(q < 0 ? raw : raw.Substring(0, q));
                var fields = new List<KeyValuePair<string, string>>();
                if (q >= 0) ParseUrlEncoded(raw.Substring(q + 1), fields);
                if (context.Request.HasEntityBody) ParseBody(context.Request, fields);

                Answer answer = Handle(path, new Form(fields));
                byte[] bytes = new UTF8Encoding(false).GetBytes(answer.Body);
                context.Response.StatusCode = answer.Status;
                context.Response.ContentType = answer.ContentType + "; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("GameServer: " + e.Message);
                try { context.Response.Abort(); } catch (Exception) { }
            }
        }

        static void ParseBody(HttpListenerRequest request, List<KeyValuePair<string, string>> fields)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            string type = request.ContentType ?? "";
            if (type.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
                ParseMultipart(body, type, fields);
            else
                ParseUrlEncoded(body, fields);
        }

        static void ParseUrlEncoded(string text, List<KeyValuePair<string, string>> fields)
        {
            foreach (string pair in text.Split('&'))
            {
                if (pair == "") continue;
                int eq = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                string value = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
                fields.Add(new KeyValuePair<string, string>(key, value));
            }
        }

        // Simple multipart/form-data: text parts only (Unity's WWWForm and IMultipartFormSection, HttpClient).
        static void ParseMultipart(string body, string contentType, List<KeyValuePair<string, string>> fields)
        {
            int b = contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (b < 0) return;
            string boundary = "--" + contentType.Substring(b + 9).Split(';')[0].Trim().Trim('"');
            foreach (string part in body.Split(boundary))
            {
                int split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (split < 0) continue;
                string headers = part.Substring(0, split);
                string value = part.Substring(split + 4);
                if (value.EndsWith("\r\n", StringComparison.Ordinal)) value = value.Substring(0, value.Length - 2);
                Match name = Regex.Match(headers, @"(?:^|[;\s])name=(?:""([^""]*)""|([^;\r\n]*))", RegexOptions.IgnoreCase);
                if (!name.Success) continue;
                fields.Add(new KeyValuePair<string, string>(name.Groups[1].Success ? name.Groups[1].Value : name.Groups[2].Value.Trim(), value));
            }
        }

        sealed class Form
        {
            readonly List<KeyValuePair<string, string>> fields;
            public Form(List<KeyValuePair<string, string>> fields) { this.fields = fields; }

            // As PHP's $_POST: the last value of a name wins; a missing field is "".
            public string this[string name]
            {
                get
                {
                    string value = "";
                    foreach (var f in fields) if (f.Key == name) value = f.Value;
                    return value;
                }
            }

            public List<string> All(string name)
            {
                var values = new List<string>();
                foreach (var f in fields) if (f.Key == name) values.Add(f.Value);
                return values;
            }

            public Dictionary<string, string> ToDictionary()
            {
                var copy = new Dictionary<string, string>();
                foreach (var f in fields) copy[f.Key] = f.Value;
                return copy;
            }
        }

        struct Answer
        {
            public int Status;
            public string ContentType;
            public string Body;
        }

        static Answer Text(string body) { return new Answer { Status = 200, ContentType = "text/plain", Body = body }; }

        // GameServer [port, default 8080] [data folder, default Data/ beside the program]
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            using (var server = Start(port, args.Length > 1 ? args[1] : DefaultDataFolder()))
            {
                Console.WriteLine(server.BaseAddress);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.WaitOne();
            }
        }
    }
}
