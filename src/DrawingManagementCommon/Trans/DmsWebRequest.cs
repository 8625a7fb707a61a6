/*
 * Sends one web API call and keeps the parsed reply for the caller to read. A caller sets WebAPI,
 * ProcId and the parameters, then calls a post, upload or download method. All of these build the
 * same JSON body in BuildBody and go through Send, which resets the reply fields and posts
 * synchronously on the shared client. Send then fills ResJson, ResMessageId and ResMessageArgs.
 * The Task-returning methods finish before they return, so awaiting them doesn't free the calling
 * thread. DmsWebRequestAsync reuses this flow and turns the outcome into 0, 1 or -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrawingManagementCommon.Trans
{
    /// <summary>
    /// WebAPI の呼び出し。1 回の呼び出しで SystemVariable.APIUrl + "/" + API名 に JSON を POST し、
    /// 応答の JSON（MessageId、MessageArgs と名前付きの項目）を保持する。
    /// 送信 JSON: { WebAPI, ProcId, ProcName, PgId, UserId, Token, Language, CheckAccess, Params:{キー:値} }
    /// キーや値に列挙値を渡した場合はメンバー名を送る。DataTable は行オブジェクトの配列になる。
    /// </summary>
    public class DmsWebRequest : IDisposable
    {
        /// <summary>接続失敗時のメッセージ</summary>
        public const string CONNECT_ERROR_MESSAGE_ID = "E0127";

        private readonly Control _owner;
        private readonly UserInfo _user;

        public DmsWebRequest(Control owner)
        {
            _owner = owner;
            // With the control constructor, the control's Name becomes the PgId sent to the
            // server.
            PgId = owner?.Name;
        }

        public DmsWebRequest(UserInfo user, string pgId)
        {
            // When a user is passed, that user's ID and token are sent instead of the logged-in
            // user's.
            _user = user;
            PgId = pgId;
        }

        #region 送信内容

        /// <summary>呼び出す API</summary>
        public WebAPIDefine? WebAPI { get; set; }
        /// <summary>処理ID</summary>
        public ProcDefine? ProcId { get; set; }
        /// <summary>処理名（メッセージ表示用）</summary>
        public string ProcName { get; set; }
        /// <summary>呼び出し元のプログラムID</summary>
        public string PgId { get; set; }
        /// <summary>言語（未設定ならアプリケーションの言語）</summary>
        public string Language { get; set; }
        /// <summary>ユーザID（未設定ならログインユーザ）</summary>
        public string UserId { get; set; }
        /// <summary>HTTP メソッド（HttpMethodName、既定は POST）</summary>
        public string MethodName { get; set; } = HttpMethodName.Post;
        /// <summary>送信パラメータ</summary>
        public Dictionary<string, object> Params { get; } = new Dictionary<string, object>();

        #endregion

        #region 応答

        /// <summary>応答 JSON 全体</summary>
        public JObject ResJson { get; private set; } = new JObject();
        /// <summary>サーバのメッセージID（空なら正常）</summary>
        public string ResMessageId { get; private set; } = string.Empty;
        /// <summary>メッセージの埋め込み文字列</summary>
        public string[] ResMessageArgs { get; private set; } = new string[0];
        /// <summary>ダウンロードしたファイル名</summary>
        public string DownloadFileName { get; private set; }
        /// <summary>応答の "ResponseData" 項目（無ければ応答全体）</summary>
        public dynamic ResponseData => ResJson["ResponseData"] ?? ResJson;

        #endregion

        /// <summary>
        /// Falls back to the logged-in user when no user was passed in.
        /// </summary>
        private UserInfo User => _user ?? UserInfo.GetInstance();

        /// <summary>パラメータを設定する（キーは文字列または列挙値の名前）</summary>
        public void SetParams(object key, object value)
        {
            // Setting the same key again replaces the earlier value. DataRow values are converted
            // here, not at send time.
            Params[KeyName(key)] = ToSendable(value);
        }

        /// <summary>
        /// 一覧（Spread）の行をパラメータにする。names[0] がパラメータ名、names[1..] は列数を超えて追加で送る列。
        /// 列名は列の DataField（無ければ Tag、無ければ列番号）。
        /// </summary>
        public void SetOrderMeisaiParams(dynamic grid, int columnCount, string[] names)
        {
            dynamic sheet = grid.ActiveSheet;
            int allColumns = sheet.ColumnCount;
            var colNames = new List<string>();
            for (int c = 0; c < allColumns; c++)
            {
                dynamic col = sheet.Columns[c];
                // Column names prefer DataField, then Tag, then the column index as text, e.g. a
                // third column with neither is named '2'.
                string name = !string.IsNullOrEmpty((string)col.DataField) ? (string)col.DataField : col.Tag?.ToString();
                colNames.Add(string.IsNullOrEmpty(name) ? c.ToString() : name);
            }
            var rows = new List<Dictionary<string, string>>();
            for (int r = 0; r < (int)sheet.RowCount; r++)
            {
                var row = new Dictionary<string, string>();
                for (int c = 0; c < allColumns; c++)
                {
                    // The first columnCount columns are always sent. A later column is sent only
                    // when its name appears in names after the first entry, e.g. names
                    // {'Rows','NOTE'} also sends column NOTE.
                    if (c < columnCount || names.Skip(1).Contains(colNames[c]))
                        row[colNames[c]] = (string)sheet.Cells[r, c].Text;
                }
                rows.Add(row);
            }
            // Every sheet row, blank ones included, becomes one dictionary of cell display text
            // under names[0].
            Params[names[0]] = rows;
        }

        #region 送信

        /// <summary>
        /// Always shows server error messages and blocks until the reply has been read.
        /// </summary>
        public Task<bool> DoPostAsync() => Task.FromResult(Post(true, ""));

        /// <summary>POST する。showMessage が真ならサーバのエラー（E）メッセージも表示する。path は API 名の後に付ける。</summary>
        public Task<bool> DoPostAsync(bool showMessage, string path = "") => Task.FromResult(Post(showMessage, path));

        public Task<bool> DoPostAsync(bool? isShowProgressDialog = null, bool? async_ = null) => Task.FromResult(Post(true, ""));

        /// <summary>POST して応答の値をそのまま返す</summary>
        public Task<T> PostWebAPIAsyncObj<T>() => Task.FromResult(Post(true, "") ? ((JToken)(ResJson["ResponseData"] ?? ResJson)).ToObject<T>() : default(T));

        /// <summary>ファイルを添えて（multipart）送信する。ファイルは "files" パート、送信 JSON は "json" パート。</summary>
        public Task<bool> FileuploadAsync(List<DmsFileUploadItem> files, bool showMessage = true)
        {
            // The JSON body goes in a 'json' part and also lists the uploads in its Files array,
            // next to the 'files' parts.
            var content = new MultipartFormDataContent();
            content.Add(new StringContent(BuildBody(showMessage, files).ToString(Formatting.None), Encoding.UTF8), "json");
            foreach (var f in files ?? new List<DmsFileUploadItem>())
            {
                // Each file is read fully into memory before sending.
                var part = new ByteArrayContent(System.IO.File.ReadAllBytes(f.LocalPath));
                part.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                content.Add(part, "files", Path.GetFileName(f.LocalPath));
            }
            return Task.FromResult(Send(content, showMessage, "", null));
        }

        /// <summary>
        /// ファイルをダウンロードして directory に保存する。fileName が null ならサーバの付けた名前で保存する（DownloadFileName）。
        /// サーバがメッセージを返した場合はファイルを作らず ResMessageId に入る。
        /// </summary>
        public Task<bool> DoDownload(string directory, string fileName, bool showMessage)
        {
            var content = new StringContent(BuildBody(showMessage, null).ToString(Formatting.None), Encoding.UTF8, "application/json");
            // The save callback runs only when the reply isn't JSON. A JSON reply is parsed as a
            // message and no file is written.
            return Task.FromResult(Send(content, showMessage, "", res =>
            {
                // Without a given name, the Content-Disposition file name is used with its quotes
                // removed.
                DownloadFileName = fileName ?? res.Content.Headers.ContentDisposition?.FileName?.Trim('"');
                Directory.CreateDirectory(directory);
                System.IO.File.WriteAllBytes(Path.Combine(directory, DownloadFileName), res.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult());
            }));
        }

        private bool Post(bool showMessage, string path)
        {
            var content = new StringContent(BuildBody(showMessage, null).ToString(Formatting.None), Encoding.UTF8, "application/json");
            return Send(content, showMessage, path, null);
        }

        private JObject BuildBody(bool checkAccess, List<DmsFileUploadItem> files)
        {
            // StringEnumConverter makes enum values travel as member names, and ignoring reference
            // loops lets objects with back references serialise.
            var ser = JsonSerializer.Create(new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, Converters = { new Newtonsoft.Json.Converters.StringEnumConverter() } });
            var prms = new JObject();
            foreach (var kv in Params)
                prms[kv.Key] = kv.Value == null ? JValue.CreateNull() : JToken.FromObject(kv.Value, ser);
            // CheckAccess carries the caller's showMessage flag. UserId and Language fall back to
            // the logged-in user and the application language.
            var body = new JObject
            {
                ["WebAPI"] = WebAPI?.ToString(),
                ["ProcId"] = ProcId?.ToString(),
                ["ProcName"] = ProcName,
                ["PgId"] = PgId,
                ["UserId"] = UserId ?? User?.UserId,
                ["Token"] = User?.Token,
                ["Language"] = Language ?? SystemVariable.ApplicationLanguage,
                ["CheckAccess"] = checkAccess,
                ["Params"] = prms,
            };
            // Only uploads pass files, so only they get a Files array.
            if (files != null)
                body["Files"] = JArray.FromObject(files, ser);
            return body;
        }

        /// <summary>送信して応答を取り込む。通信に失敗したら接続エラーを表示して false。</summary>
        private bool Send(HttpContent content, bool showMessage, string path, Action<HttpResponseMessage> saveFile)
        {
            // Reply fields are cleared first so a failed call never leaves an earlier call's
            // message or data behind.
            ResJson = new JObject();
            ResMessageId = string.Empty;
            ResMessageArgs = new string[0];
            try
            {
                // The URL joins the base API URL without its trailing slash, the API name and an
                // optional sub-path trimmed of slashes, e.g. base 'B/' with RecordEdit and path
                // '/x/' gives 'B/RecordEdit/x'.
                string url = (SystemVariable.APIUrl ?? "").TrimEnd('/') + "/" + WebAPI + (string.IsNullOrEmpty(path) ? "" : "/" + path.Trim('/'));
                var msg = new HttpRequestMessage(new HttpMethod(MethodName ?? HttpMethodName.Post), url) { Content = content };
                using (HttpResponseMessage res = DmsHttpClient.GetInstance().Client.SendAsync(msg).GetAwaiter().GetResult())
                {
                    // A non-success status throws HttpRequestException, which the catch below
                    // reports as the connection error.
                    res.EnsureSuccessStatusCode();
                    string type = res.Content.Headers.ContentType?.MediaType ?? "";
                    // Only downloads pass saveFile, and a JSON content type still goes on to
                    // parsing so that server messages are read.
                    if (saveFile != null && !type.Contains("json"))
                    {
                        saveFile(res);
                        return true;
                    }
                    // A reply body that isn't a JSON object throws JsonException and is reported
                    // as a connection error.
                    ResJson = JObject.Parse(res.Content.ReadAsStringAsync().GetAwaiter().GetResult());
                }
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException || ex is System.Net.WebException
                                       || ex is JsonException || ex is UriFormatException || ex is InvalidOperationException)
            {
                // These failures are written to standard error and always shown as the connection
                // error, whatever showMessage says; other exception types propagate to the caller.
                Console.Error.WriteLine("DmsWebRequest " + WebAPI + ": " + ex.Message);
                DMSMessageBox.ShowMessage(CONNECT_ERROR_MESSAGE_ID);
                return false;
            }
            // A missing MessageId becomes empty, which callers treat as success.
            ResMessageId = (string)ResJson["MessageId"] ?? string.Empty;
            ResMessageArgs = ResJson["MessageArgs"]?.ToObject<string[]>() ?? new string[0];
            // Only IDs starting with an upper-case E are shown here; warning and information IDs
            // stay in ResMessageId for the caller.
            if (showMessage && ResMessageId.StartsWith("E"))
            {
                DMSMessageBox.ShowMessage(ResMessageId, ResMessageArgs);
            }
            // True means the exchange worked, not that the server sent no message; callers check
            // ResMessageId for that.
            return true;
        }

        #endregion

        #region 応答の取り出し

        /// <summary>応答の項目を型に変換して返す（項目が無ければ既定値）</summary>
        public T DeserializeObject<T>(object key)
        {
            // Keys may be enums, which are looked up by member name as in SetParams.
            JToken token = ResJson[KeyName(key)];
            // A missing or JSON null item gives default(T), e.g. null for a list.
            if (token == null || token.Type == JTokenType.Null) return default(T);
            return token.ToObject<T>();
        }

        /// <summary>DeserializeObject と同じ</summary>
        public T GetResultsData<T>(object key) => DeserializeObject<T>(key);

        /// <summary>応答に項目があるか</summary>
        public bool DataTableContainsKey(string key) => ResJson[key] != null && ResJson[key].Type != JTokenType.Null;

        #endregion

        /// <summary>列挙値はメンバー名、それ以外は文字列にしたものをキーにする</summary>
        internal static string KeyName(object key) => key is Enum e ? Enum.GetName(e.GetType(), e) ?? e.ToString() : key?.ToString();

        /// <summary>DataRow（の並び）は列名→値の形にする。他はそのまま JSON にする。</summary>
        private static object ToSendable(object value)
        {
            // A DataRow becomes a map from column name to value, with DBNull replaced by null.
            if (value is DataRow row)
                return row.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => row.IsNull(c) ? null : row[c]);
            // A non-empty sequence made only of DataRows becomes a list of such maps. Strings,
            // DataTables, empty sequences and mixed sequences are left as they are for the
            // serializer.
            if (value is IEnumerable list && !(value is string) && !(value is DataTable) && list.Cast<object>().Any() && list.Cast<object>().All(o => o is DataRow))
                return list.Cast<DataRow>().Select(ToSendable).ToList();
            return value;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 結果を数値（0:正常、1:メッセージあり、-1:通信失敗）で返す WebAPI 呼び出し
    /// </summary>
    public class DmsWebRequestAsync : DmsWebRequest
    {
        public DmsWebRequestAsync(Control owner) : base(owner) { }

        /// <summary>request（DmsWebRequest またはパラメータの辞書）の内容で送信する</summary>
        public async Task<int> DoPostAsync(object request, bool showMessage)
        {
            // Copies API, process and parameters from the other request, keeping this request's
            // own values where the source has none; source parameters overwrite ones with the same
            // name.
            if (request is DmsWebRequest src)
            {
                WebAPI = src.WebAPI ?? WebAPI;
                ProcId = src.ProcId ?? ProcId;
                ProcName = src.ProcName ?? ProcName;
                foreach (var kv in src.Params) Params[kv.Key] = kv.Value;
            }
            else if (request is IDictionary dic)
            {
                // Dictionary entries go through SetParams, so enum keys become member names and
                // DataRows are converted.
                foreach (DictionaryEntry kv in dic) SetParams(kv.Key, kv.Value);
            }
            // -1 means the exchange failed, 1 that the server returned a message ID of any kind,
            // and 0 that it returned none.
            if (!await DoPostAsync(showMessage, "")) return -1;
            return string.IsNullOrEmpty(ResMessageId) ? 0 : 1;
        }
    }
}
