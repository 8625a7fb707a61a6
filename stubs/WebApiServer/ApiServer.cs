// Stands in for the product's web API server, which is not part of this repository: a small
// HttpListener server that answers the client's POSTs to <prefix><ApiName> from an in-memory store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    /// <summary>One call: the JSON body the client sent ({WebAPI, ProcId, PgId, UserId, Token, Language, Params}) and uploaded files.</summary>
    public class ApiRequest
    {
        public string Api;
        public JObject Body = new JObject();
        public JObject Params => Body["Params"] as JObject ?? new JObject();
        public List<KeyValuePair<string, byte[]>> Files = new List<KeyValuePair<string, byte[]>>();
        /// <summary>The signed-in user (TBM_USER row) found by the token, or null</summary>
        public JObject User;

        public string P(string key) => Params[key]?.Type == JTokenType.Null ? null : Params[key]?.ToString();
    }

    /// <summary>The answer: JSON ({MessageId, MessageArgs, items...}) or a file's bytes.</summary>
    public class ApiResponse
    {
        public JObject Json;
        public byte[] File;
        public string FileName;

        public static ApiResponse Ok(JObject items = null)
        {
            var json = items ?? new JObject();
            if (json["MessageId"] == null) json["MessageId"] = "";
            if (json["MessageArgs"] == null) json["MessageArgs"] = new JArray();
            return new ApiResponse { Json = json };
        }

        public static ApiResponse Message(string id, params string[] args) =>
            Ok(new JObject { ["MessageId"] = id, ["MessageArgs"] = new JArray(args) });
    }

    public class ApiServer
    {
        private HttpListener listener;
        private Thread thread;

        public Store Store { get; }

        /// <summary>"API", "API/ProcId" or "API/ProcType" -> handler (see FindHandler). Each issue adds a handler file of its APIs (a static class with Register).</summary>
        public Dictionary<string, Func<ApiRequest, ApiResponse>> Handlers { get; } =
            new Dictionary<string, Func<ApiRequest, ApiResponse>>(StringComparer.OrdinalIgnoreCase);

        /// <param name="seedDir">seed tables (*.json) and files (files/)</param>
        /// <param name="storeDir">where uploaded files are kept (default: a temporary folder)</param>
        public ApiServer(string seedDir = null, string storeDir = null)
        {
            seedDir = seedDir ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            Store = new Store(seedDir, storeDir ?? Path.Combine(Path.GetTempPath(), "WebApiServer-" + Guid.NewGuid().ToString("N")));
            // Each handler file is a static class with a Register(ApiServer) method
            foreach (var type in typeof(ApiServer).Assembly.GetTypes())
                type.GetMethod("Register", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static, null, new[] { typeof(ApiServer) }, null)?.Invoke(null, new object[] { this });
        }

        /// <summary>Starts listening, e.g. Start("http://localhost:8080/api/")</summary>
        public void Start(string prefix)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            listener?.Stop();
            listener?.Close();
        }

        /// <summary>
        /// The handler of "API/ProcId", else of "API/ProcType" (Params.ProcType or Params.Type), else of "API":
        /// several issues can answer one API, each for its own proc ids or types.
        /// </summary>
        private Func<ApiRequest, ApiResponse> FindHandler(ApiRequest req)
        {
            foreach (string key in new[] { req.Api + "/" + (string)req.Body["ProcId"], req.Api + "/" + (req.P("ProcType") ?? req.P("Type")), req.Api })
                if (Handlers.TryGetValue(key, out var handler)) return handler;
            return null;
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            try
            {
                ApiRequest req = Read(ctx.Request);
                ApiResponse res;
                lock (Store)
                {
                    req.User = Store.UserByToken((string)req.Body["Token"]);
                    res = FindHandler(req)?.Invoke(req);
                }
                if (res == null)
                {
                    ctx.Response.StatusCode = 404;
                    Write(ctx.Response, "text/plain", Encoding.UTF8.GetBytes("no handler for " + req.Api));
                }
                else if (res.File != null)
                {
                    ctx.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + res.FileName + "\"");
                    Write(ctx.Response, "application/octet-stream", res.File);
                }
                else
                {
                    Write(ctx.Response, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(res.Json.ToString(Formatting.None)));
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                ctx.Response.StatusCode = 500;
                Write(ctx.Response, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
            }
        }

        private static void Write(HttpListenerResponse res, string type, byte[] data)
        {
            res.ContentType = type;
            res.ContentLength64 = data.Length;
            res.OutputStream.Write(data, 0, data.Length);
            res.Close();
        }

        private static ApiRequest Read(HttpListenerRequest http)
        {
            var req = new ApiRequest { Api = http.Url.Segments.Last().Trim('/') };
            byte[] data;
            using (var ms = new MemoryStream()) { http.InputStream.CopyTo(ms); data = ms.ToArray(); }
            string type = http.ContentType ?? "";
            if (type.StartsWith("multipart/form-data"))
            {
                foreach (var part in Multipart(data, type.Split(new[] { "boundary=" }, StringSplitOptions.None)[1].Trim('"')))
                {
                    if (part.Key == null) req.Body = JObject.Parse(Encoding.UTF8.GetString(part.Value));
                    else req.Files.Add(part);
                }
            }
            else if (data.Length > 0)
            {
                req.Body = JObject.Parse(Encoding.UTF8.GetString(data));
            }
            // The API can also sit one segment before a path the client appended
            if (req.Body["WebAPI"] != null) req.Api = (string)req.Body["WebAPI"];
            return req;
        }

        /// <summary>Splits a multipart body into (file name or null for a plain field, bytes)</summary>
        private static IEnumerable<KeyValuePair<string, byte[]>> Multipart(byte[] data, string boundary)
        {
            byte[] sep = Encoding.ASCII.GetBytes("--" + boundary);
            var starts = new List<int>();
            for (int i = 0; i + sep.Length <= data.Length; i++)
            {
                int j = 0;
                while (j < sep.Length && data[i + j] == sep[j]) j++;
                if (j == sep.Length) { starts.Add(i); i += sep.Length - 1; }
            }
            for (int k = 0; k + 1 < starts.Count; k++)
            {
                int from = starts[k] + sep.Length + 2, to = starts[k + 1] - 2;
                int headEnd = IndexOf(data, Encoding.ASCII.GetBytes("\r\n\r\n"), from);
                string head = Encoding.UTF8.GetString(data, from, headEnd - from);
                string fileName = head.Split(';', '\r', '\n').Select(s => s.Trim())
                    .Where(s => s.StartsWith("filename=")).Select(s => s.Substring(9).Trim('"')).FirstOrDefault();
                yield return new KeyValuePair<string, byte[]>(fileName, data.Skip(headEnd + 4).Take(to - headEnd - 4).ToArray());
            }
        }

        private static int IndexOf(byte[] data, byte[] what, int from)
        {
            for (int i = from; i + what.Length <= data.Length; i++)
                if (!what.Where((b, j) => data[i + j] != b).Any()) return i;
            return -1;
        }
    }

    /// <summary>
    /// Tables in memory (seeded from Data/*.json: each file is an array of row objects; TABLE.json and TABLE.<part>.json fill table TABLE)
    /// and the files' bytes (seed files in Data/files, uploaded ones in the store folder).
    /// </summary>
    public class Store
    {
        private readonly string seedFiles;
        public string FileDir { get; }
        public Dictionary<string, List<JObject>> Tables { get; } = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>token -> user id</summary>
        public Dictionary<string, string> Sessions { get; } = new Dictionary<string, string>();

        public Store(string seedDir, string storeDir)
        {
            // TABLE.json, and TABLE.<part>.json files whose rows join the same table
            foreach (string f in Directory.GetFiles(seedDir, "*.json").OrderBy(f => f, StringComparer.Ordinal))
                Table(Path.GetFileName(f).Split('.')[0]).AddRange(JArray.Parse(File.ReadAllText(f)).Cast<JObject>());
            seedFiles = Path.Combine(seedDir, "files");
            FileDir = Path.Combine(storeDir, "files");
            Directory.CreateDirectory(FileDir);
        }

        public List<JObject> Table(string name) => Tables.TryGetValue(name, out var t) ? t : (Tables[name] = new List<JObject>());

        public IEnumerable<JObject> Where(string table, string column, string value) =>
            Table(table).Where(r => string.Equals((string)r[column], value, StringComparison.Ordinal));

        public JObject Find(string table, string column, string value) => Where(table, column, value).FirstOrDefault();

        public JObject UserByToken(string token) =>
            token != null && Sessions.TryGetValue(token, out var id) ? Find("TBM_USER", "USER_ID", id) : null;

        /// <summary>Reads a stored file (uploaded first, then seed); null if none</summary>
        public byte[] ReadFile(string name)
        {
            foreach (string dir in new[] { FileDir, seedFiles })
                if (File.Exists(Path.Combine(dir, name))) return File.ReadAllBytes(Path.Combine(dir, name));
            return null;
        }

        public void SaveFile(string name, byte[] data) => File.WriteAllBytes(Path.Combine(FileDir, name), data);

        /// <summary>Next id for a table's column: prefix + running number</summary>
        public string NextId(string table, string column, string prefix)
        {
            int max = Table(table).Select(r => (string)r[column]).Where(v => v != null && v.StartsWith(prefix))
                .Select(v => int.TryParse(v.Substring(prefix.Length), out int n) ? n : 0).DefaultIfEmpty(0).Max();
            return prefix + (max + 1).ToString("D6");
        }
    }
}
