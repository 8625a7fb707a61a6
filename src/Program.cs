/*
 * Starts the desktop client. Main applies the saved UI language, installs DmsCommandParking and
 * UserInfoParking as the shared instances, and fills CustomWebAPI with endpoints from
 * WebAPIDefine. It then posts a system-init request whose JSON fills the shared SystemVariable and
 * SystemTables state: labels, messages, options and HTTP limits. After that it stops under
 * maintenance or when an earlier instance is running, and authenticates with a password or ticket
 * read from the ClickOnce activation query, falling back to the login dialog. Finally it enforces
 * a forced password reset and an access-level check before running G0002P_Main. Global exception
 * and exit handlers log and close the application, and StaticVariable keeps process-wide constants
 * and statics.
 */
using DrawingManagement.Common;
using DrawingManagement.Properties;
using DrawingManagement.Window;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Window;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Stec.Common.Log;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Data;
using System.Linq;
using System.Deployment.Application;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Web;
using System.Threading.Tasks;
using DrawingManagementParking.Common;
using DrawingManagementCommon;
using System.Text.RegularExpressions;

namespace DrawingManagementParking
{
    /// <summary>
    /// アプリケーションのメイン エントリ ポイントです。
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // getUserIDAndPasswd fills these four from the activation query. Each one stays empty
            // when its key is absent, and an empty passwd selects ticket authentication below.
            string userId = string.Empty;
            string passwd = string.Empty;
            string strTicket = string.Empty;
            string strShoriDate = string.Empty;

            // This holds only the login dialog's result, and Cancel ends startup.
            DialogResult ret = DialogResult.None;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Every return inside this try still runs the finally. So each early exit (failed
            // init, maintenance, second instance, cancelled login or reset, refused access) ends
            // in Application.Exit, and exceptions are first reported through DmsSendException.
            try
            {
                //最後に起動した言語を取得する（起動前の言語情報がDefaultに入っているため）※ログインも含め必ずアプリケーション起動前に処理する
                if (!string.IsNullOrWhiteSpace(DrawingManagement.Properties.Settings.Default.AppLanguage))
                {
                    // The language saved at the previous run is applied before anything else, so
                    // the login request and every message shown during startup use it. An empty or
                    // whitespace setting falls back to DEFAUTLT_LANGUAGE ("JPN").
                    SystemVariable.ApplicationLanguage = DrawingManagement.Properties.Settings.Default.AppLanguage;
                }
                else
                {
                    SystemVariable.ApplicationLanguage = StaticVariable.DEFAUTLT_LANGUAGE;
                }

                //フォームアイコン
                SystemVariable.ClientIcon = System.Drawing.Icon.ExtractAssociatedIcon(Assembly.GetExecutingAssembly().Location);

                //メニューイメージ
                SystemVariable.ClientImage = DrawingManagementParking.Properties.Resources.sdms1;

                //IISの仮想ディレクトリ名を取得する
                string[] ary = System.Configuration.ConfigurationManager.AppSettings.GetValues("WebContext");

                // GetValues returns null when the WebContext key is missing, and only the first
                // value is used if several exist. Without it, SystemVariable.Context keeps its
                // prior value, which still becomes the suffix of APIUrl below.
                if (ary != null && ary.Length > 0)
                {
                    SystemVariable.Context = ary[0];
                }

                // DMS.DLLの制御インスタンス設定
                DmsCommand.SetInstance(new DmsCommandParking());

                // ログイン情報(共通)をセットする
                UserInfo.SetInstance(new Data.UserInfoParking());

                // The shared code reaches login, PDF download, record lookup, approval, expansion,
                // CSV, customize, exclusive-check and indicator APIs through CustomWebAPI. Each
                // entry must be set from WebAPIDefine here, before any request is issued.
                CustomWebAPI.Login = WebAPIDefine.UserLogin;
                CustomWebAPI.DownloadPdf = WebAPIDefine.DownloadPdf;
                CustomWebAPI.GetCurrentRecordInfoAPI = WebAPIDefine.GetCurrentRecordInfoAPI;

                // マスタ情報API
                CustomWebAPI.M0003_ZokuseiMaster = WebAPIDefine.M0003_ZokuseiMaster;

                // 採番API
                CustomWebAPI.G0005_Saiban = WebAPIDefine.G0005_Saiban;

                // 申請API等
                CustomWebAPI.Shinsei = WebAPIDefine.Shinsei;
                CustomWebAPI.ShinseiCancel = WebAPIDefine.ShinseiCancel;
                CustomWebAPI.Shonin = WebAPIDefine.Shonin;
                CustomWebAPI.Sashimodoshi = WebAPIDefine.Sashimodoshi;
                CustomWebAPI.SelfApproval = WebAPIDefine.SelfApproval;

                // 正展開
                CustomWebAPI.G0009_SeiTenkai = WebAPIDefine.G0009_SeiTenkai;
                CustomWebAPI.SeiTenkai = WebAPIDefine.SeiTenkai;
                CustomWebAPI.G0010_GyakuTenkai = WebAPIDefine.G0010_GyakuTenkai;
                CustomWebAPI.GyakuTenkai = WebAPIDefine.GyakuTenkai;

                // CSV出力
                CustomWebAPI.CsvOutput = WebAPIDefine.CsvOutput;

                // カスタマイズ
                CustomWebAPI.G0013_Customize = WebAPIDefine.G0013_Customize;

                //排他チェック
                CustomWebAPI.G0017_CheckCountUp = WebAPIDefine.G0017_CheckCountUp;

                // ログイン画面インジケーター
                CustomWebAPI.G0008_Indicator = WebAPIDefine.G0008_Indicator;

                // メッセージ定義を参照した際のイベントハンドラを登録
                DMSMessageBox.Generic += new DMSMessageBox.GenericEventHandler(Program_Generic);
                
                // 一時ファイル格納フォルダのパスを設定する
                createPrivateDataFileFolder();

                //スタート＝ここから
                StecLogger.Info("Start Program.Main");

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //アプリケーション終了ハンドラの登録
                Application.ApplicationExit += new EventHandler(application_ApplicationExit);

                // Ctrl-Alt-Delete等でアプリケーションの強制終了対応
                Application.ThreadException += new ThreadExceptionEventHandler(application_ThreadExceptionHandler);
                Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(thread_UnhandledExceptionEventHandler);
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

                // DataTableのオブジェクトをつくる
                DataTable dt = new DataTable();
                // A one-row message table is installed before the server is contacted, so a failed
                // connection can still be shown as E0127. A successful system-init response
                // replaces it with the server's full message table.
                dt.Columns.Add("MESSAGE");
                dt.Columns.Add("MESSAGE_ID");
                DataRow dr = dt.NewRow();
                dr["MESSAGE"] = "接続先設定が誤っています。入力内容をご確認ください。";
                dr["MESSAGE_ID"] = "E0127";
                dt.Rows.Add(dr);

                // 接続失敗時メッセージをセット　(変更する可能性あり。)
                SystemTables.Messages = dt;

                //Web設定情報を取得
                string webAPIServer = Properties.Settings.Default.WebAPI_Server;
                string secureFlg = Properties.Settings.Default.WebAPI_SecureFlg ? "https://" : "http://";

                // WebAPIのURLを生成
                SystemVariable.APIUrl = secureFlg + webAPIServer + "/" + SystemVariable.Context;

                //サムネイル作成条件
                SystemVariable.ThumbnailUri = ConfigurationManager.AppSettings[DmsCommonConstValue.CONFIG_KEY_THUMBNAIL_URI].ToString();
                // Indexing AppSettings with a missing key yields null, so ToString throws and the
                // outer catch reports it. All three thumbnail keys must be present for startup to
                // continue.
                SystemVariable.ThumbnailUserId = ConfigurationManager.AppSettings[DmsCommonConstValue.CONFIG_KEY_THUMBNAIL_DIGEST].ToString();
                SystemVariable.ThumbnailPassword = ConfigurationManager.AppSettings[DmsCommonConstValue.CONFIG_KEY_THUMBNAIL_PASSWORD].ToString();

                string thumbnailUri = SystemVariable.ThumbnailUri;
                string thumbnailUsrId = SystemVariable.ThumbnailUserId;
                string thumbnailPasswd = SystemVariable.ThumbnailPassword;

                // HttpWebRequestのデフォルトの最大接続数を2に変更する
                ServicePointManager.DefaultConnectionLimit = 2;
                // DefaultConnectionLimit applies process-wide to HttpWebRequest-based connections
                // per endpoint. The cache answers only Digest challenges from URIs under
                // ThumbnailUri, and the HttpClient built from it is kept for the whole process in
                // SystemVariable.ThumbnailClient.
                CredentialCache credentialCache = new CredentialCache();

                // WebAPIアクセス用ダイジェストチャレンジの設定
                credentialCache.Add(new Uri(thumbnailUri), "Digest", new NetworkCredential(thumbnailUsrId, thumbnailPasswd));

                // WebAPIの認証設定を行う
                SystemVariable.ThumbnailClient = new HttpClient(new HttpClientHandler() { Credentials = credentialCache });

                // Zero means the server supplied nothing. DmsHttpClient receives these only when
                // the response holds a positive value.
                int httpTimeout = 0;
                int httpFileSize = 0;

                //クライアントのバージョンをシステム情報に控える
                SystemVariable.ClientVersion = System.Windows.Forms.Application.ProductVersion;

                // The request is disposed at the end of this block, so every value needed later is
                // copied out of ResJson inside it.
                using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
                {
                    req.WebAPI = WebAPIDefine.SystemInit;
                    req.PgId = "Program";

                    // ※ClickOnceでは、同期処理のままでは動作しなかったため、非同期で処理する
                    System.Threading.Tasks.Task<bool> result = System.Threading.Tasks.Task.Run(() => req.DoPostAsync(false, ""));
                    // Result blocks Main until the post, running on a thread-pool thread,
                    // completes. A false result ends startup here without a message of its own.
                    if (result.Result)
                    {
                        // ------------------ システムの状態を取って、格納しておく ------------------ 
                        SystemVariable.SecurityLv = req.ResJson["systems"][TBM_SYSTEM.SystemSecurityLevel.ToString()].ToString();
                        SystemVariable.MaintenanceFlg = req.ResJson["systems"][TBM_SYSTEM.Maintenance.ToString()].ToString();
                        SystemVariable.SystemMode = req.ResJson["systems"][TBM_SYSTEM.SystemMode.ToString()].ToString();

                        // サムネイル表示件数(新システムのKeyが入ってない場合は旧設定)
                        if (req.ResJson["systems"][TBM_SYSTEM.ThumbnailLimitSearchOld.ToString()] == null)
                            SystemVariable.ThumbnailDisplayLimitCount = (int)req.ResJson["systems"][TBM_SYSTEM.ThumbnailLimitSearch.ToString()];
                        else
                            SystemVariable.ThumbnailDisplayLimitCount = (int)req.ResJson["systems"][TBM_SYSTEM.ThumbnailLimitSearchOld.ToString()];

                        // ------------------ セキュリティレベルとメンテナンスフラグは格納しておく ------------------ 
                        SystemVariable.SecurityLv = req.ResJson["systems"][TBM_SYSTEM.SystemSecurityLevel.ToString()].ToString();
                        // The thumbnail limit above reads ThumbnailLimitSearchOld when that key
                        // exists and ThumbnailLimitSearch otherwise. Either way the (int)
                        // conversion fails if the chosen value is not numeric.
                        SystemVariable.MaintenanceFlg = req.ResJson["systems"][TBM_SYSTEM.Maintenance.ToString()].ToString();

                        // The system name from the response overwrites the shared SystemTitle
                        // setting in memory for this run.
                        DrawingManagementCommon.Properties.Settings.Default.SystemTitle = req.ResJson["systemname"].ToString();

                        // ラベル情報を取得する
                        SystemTables.Labels = JsonConvert.DeserializeObject<DataTable>(req.ResJson["labels"].ToString());

                        // メッセージ情報を取得する
                        SystemTables.Messages = JsonConvert.DeserializeObject<DataTable>(req.ResJson["messages"].ToString());

                        // オプション情報を取得する
                        SystemTables.Options = JsonConvert.DeserializeObject<DataTable>(req.ResJson["options"].ToString());

                        // 設定内容を取り出し元にバインディングする。
                        OptionSettings.outSettings();

                        // A missing key makes ToString throw, and a non-numeric value makes
                        // int.Parse throw. Either one reaches the outer catch and ends startup.
                        httpTimeout = int.Parse(req.ResJson["httptimeout"].ToString());
                        httpFileSize = int.Parse(req.ResJson["httpfilesize"].ToString());
                        SystemVariable.ManualRecordId = req.ResJson["manualrecordid"].ToString();

                        SystemVariable.TestEnvironmentFlg = req.ResJson["testenvFlg"].ToString();
                        SystemVariable.TestEnvironmentColorCode = req.ResJson["testenvColor"].ToString();

                        SystemVariable.SystemVersion = req.ResJson["systemversion"].ToString();

                        // The interval is handled more leniently: a non-numeric value leaves
                        // apiIntervalResult at 0 instead of failing, though a missing key still
                        // throws at ToString.
                        int apiIntervalResult = 0;
                        var intervalString = req.ResJson["approvalRequestUpdateInterval"].ToString();
                        int.TryParse(intervalString, out apiIntervalResult);

                        SystemVariable.ApprovalRequestUpdateInterval = apiIntervalResult;
                    }
                    else
                    {
                        return;
                    }
                }

                // Zero or negative values leave DmsHttpClient's existing timeout unchanged.
                if (httpTimeout > 0)
                {
                    DmsHttpClient.GetInstance().setTimeout(httpTimeout);
                }

                if (httpFileSize > 0)
                {
                    // As with the timeout, only a positive size from the server replaces the
                    // current FileTransSize.
                    DmsHttpClient.GetInstance().FileTransSize = httpFileSize;
                }

                //システムメンテナンス中の場合、ログイン画面を起動しない
                if (SystemVariable.MaintenanceFlg.Equals("1"))
                {
                    // Maintenance is signalled only by the exact string "1", and any other value
                    // lets startup continue. This check runs before the duplicate-instance check,
                    // so no login is attempted during maintenance.
                    DMSMessageBox.ShowMessage("C0016");
                    return;
                }

                // すでにこのアプリケーションが起動しているかをチェックする。
                if (getPrevInstance(true))
                {
                    // すでに起動していたら、そのまま強制終了する。
                    DMSMessageBox.ShowMessage("C0012");
                    // getPrevInstance(true) also returns true when the BaseProcessName setting is
                    // missing or the running name differs from it. Those cases stop here as well.
                    return;
                }

                // clickonceからの起動かどうかを判定して、独自URLスキームから渡された引数を取得する。
                getUserIDAndPasswd(ref userId, ref passwd, ref strTicket, ref strShoriDate);

                // True means authenticated without the dialog. Every branch below reassigns it
                // before it is read.
                bool ret2 = true;

                // パスワードが渡されていない場合はチケット認証、渡されている場合はログイン認証を行う。
                if (string.IsNullOrWhiteSpace(passwd))
                {
                    // Without a password, only a non-empty ticket can authenticate. A user ID
                    // alone falls through to the login dialog.
                    ret2 = false;

                    if (!string.IsNullOrWhiteSpace(strTicket))
                    {
                        // チケットが渡されている場合はチケット認証を行う
                        ret2 = UserInfo.GetInstance().AuthenticateTicket(userId, strTicket, strShoriDate, "Program");
                    }
                }
                else
                {
                    // Login認証
                    ret2 = UserInfo.GetInstance().Authenticate(userId, passwd, SystemVariable.ApplicationLanguage, "Program");
                    // Only a successful password login writes ticket information through
                    // DmsLoginTicket. Ticket-based login does not rewrite it.
                    if (ret2)
                    {
                        DmsLoginTicket ticket = new DmsLoginTicket();
                        ticket.writeTicketInfo();
                    }
                }

                // Failed or skipped automatic authentication shows the login dialog. Any result
                // other than Cancel continues as logged in.
                if (!ret2)
                {
                    // 認証できなかった場合はログイン画面を表示する。
                    using (G0001_Login fr = new G0001_Login())
                    {
                        ret = fr.ShowDialog();
                        if (ret == DialogResult.Cancel)
                        {
                            // 強制終了する
                            return;
                        }
                    }
                }
                else
                {
                    // 認証済みの場合は、最終ログインIDを格納する。
                    Settings.Default.LastUserId = userId;
                    // LastUserId is saved here only after automatic authentication. Settings.Save
                    // persists user-scoped settings to the user's configuration file.
                    Settings.Default.Save(); // local.configの方に、ユーザ名を書き込む
                }

                // 強制パスワードリセット処理
                // 対象ユーザーの場合はパスワード変更ダイアログ表示
                bool isExternalUser = ((DrawingManagementParking.Data.UserInfoParking)UserInfo.GetInstance()).IsExternalUser();
                // The casts hold because UserInfoParking was installed as the shared instance at
                // the top of Main. The external-user flag is kept in Data.SystemVariable for later
                // screens and also skips the access-level check below.
                Data.SystemVariable.IsExternalUser = isExternalUser;
                if (((DrawingManagementParking.Data.UserInfoParking)UserInfo.GetInstance()).IsNeedForcePasswordReset())
                {
                    // The dialog opens in login-user edit mode with a forced reset. Any result
                    // other than OK, including closing the window, ends startup.
                    Window.M0004P_Dialog fr = new Window.M0004P_Dialog();
                    fr.LoginUserEdit = true;
                    fr.ForceResetPassword = true;
                    fr.ShowDialog();

                    // CANCELの場合は強制終了
                    if (fr.DialogResult != DialogResult.OK) return;
                }

                // アクセスレベルのチェックに該当する場合はログインを拒否する。
                if (!isExternalUser && UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.Zero, DmsCommonConstValue.SECURITY.NONE))
                {
                    //権限が無いのでエラー
                    DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.Data0015));
                    // When checkAccessLevel reports a match for FormId.Zero and SECURITY.NONE, the
                    // user is refused after message E0101, labelled with the Data0015 text.
                    return;
                }

                // The Generic handler is detached before the main form runs, so it is attached
                // only to message lookups made during startup.
                DMSMessageBox.Generic -= new DMSMessageBox.GenericEventHandler(Program_Generic);

                //認証が正常に終了すると、G0002P_Mainのフォームが起動する
                Application.Run(new G0002P_Main());
            }
            catch (Exception e)
            {
                // Exceptions from any startup step end here, including configuration reads, JSON
                // access and dialogs. The finally still exits the application.
                DmsSendException.doAsyncShow(e, "Program");
            }
            finally
            {
                // This raises ApplicationExit. isApplicationExit keeps the exit log lines from
                // being written twice when an exception handler has already called Exit.
                Application.Exit();
            }
        }

        /// <summary>
        /// バージョンチェック
        /// </summary>
        /// <param name="version">Web設定ファイル.system.web/appSettings/add[key=webSrvASMXVer].valueの値</param>
        /// <returns>true:正常 / false:異常</returns>
        private static bool checkVersion(string version)
        {
            // ret starts false, so a regex mismatch or parse failure returns false after C0013 is
            // shown with the assembly version and the given version.
            bool ret = false;

            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName cName = thisExe.GetName();

            StecLogger.InfoFormat("check version");
            StecLogger.InfoFormat("-----------------------------------------------------");
            StecLogger.InfoFormat("{0} version {1}", cName.Name, cName.Version);
            StecLogger.InfoFormat("web setting version {0}", version);
            StecLogger.InfoFormat("-----------------------------------------------------");

            // 正規表現のパターン
            string pattern = @"^([1-9]\d{0,4}|0)(\.(([1-9]\d{0,4})|0)){3}";

            // 正規表現を使用して検査
            bool isMatch = Regex.IsMatch(version, pattern);

            if (isMatch)
            {
                try
                {
                    string[] strArray = version.Split('.');
                    int[] intArray = strArray.Select(int.Parse).ToArray();

                    if (cName.Version.Major < intArray[0])
                    {
                        // nop.
                    }
                    else if (cName.Version.Minor < intArray[1])
                    {
                        // nop.
                    }
                    else if (cName.Version.Build < intArray[2])
                    {
                        // nop.
                    }
                    else if (cName.Version.Revision < intArray[3])
                    {
                        // nop.
                    }
                    else
                    {
                        ret = true;
                    }
                }
                catch (Exception e)
                {
                    // A parse failure is logged as fatal and leaves ret false, so C0013 is still
                    // shown.
                    StecLogger.Fatal(e);
                }
            }
            if (ret == false)
            {
                DMSMessageBox.ShowMessage("C0013", cName.Version.ToString(), version);
            }
            return ret;
        }

        /// <summary>
        /// API返り値処理
        /// </summary>
        /// <param name="res">API返り値</param>
        /// <returns>なし</returns>
        private static void getResult(JObject res)
        {
            // The label and message tables in the response replace the shared ones. A missing
            // "labels" or "messages" key throws at ToString.
            StecLogger.Debug(res);
            SystemTables.Labels = JsonConvert.DeserializeObject<DataTable>(res["labels"].ToString());
            SystemTables.Messages = JsonConvert.DeserializeObject<DataTable>(res["messages"].ToString());
            StecLogger.Debug(res["labels"]);
        }

        /// <summary>
        /// 一時ファイル格納フォルダのパスを設定する
        /// </summary>
        private static void createPrivateDataFileFolder()
        {
            try
            {
                // The folder is LocalApplicationData combined with CompanyName and ProductName
                // from the assembly attributes, so each Windows user gets their own folder.
                // CreateDirectory also creates missing parent folders, and any failure is rethrown
                // unchanged to Main's catch.
                SystemVariable.PrivateDataFileFolder = System.IO.Path.Combine(
                                                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                                Application.CompanyName, Application.ProductName);

                if (!System.IO.Directory.Exists(SystemVariable.PrivateDataFileFolder))
                {
                    System.IO.Directory.CreateDirectory(SystemVariable.PrivateDataFileFolder);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// メッセージ定義を参照した際のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Program_Generic(object sender, DmsGenericEventArgs e)
        {
        }

        /// <summary>
        /// スレッド例外イベントの取り扱い
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void application_ThreadExceptionHandler(object sender, ThreadExceptionEventArgs e)
        {
            // UI-thread exceptions arrive here because Main sets
            // UnhandledExceptionMode.CatchException. The finally always logs and exits, even if
            // showing the message throws.
            try
            {
                StecLogger.Fatal("ThreadExceptionEvent Start");
                DMSMessageBox.ShowMessage(e.Exception);
            }
            finally
            {
                StecLogger.Fatal("ThreadExceptionEvent 発生によりアプリケーションを強制終了しました。");
                StecLogger.Fatal("ThreadExceptionEvent end");
                Application.Exit();
            }
        }

        /// <summary>
        /// 未補足の例外情報を通知させる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void thread_UnhandledExceptionEventHandler(object sender, UnhandledExceptionEventArgs e)
        {
            // This handler covers exceptions no other handler caught, such as those on non-UI
            // threads. It shows them the same way, then logs and exits in the finally.
            try
            {
                StecLogger.Fatal("UnhandledExceptionEvent Start");
                Exception ex = (Exception)e.ExceptionObject;
                DMSMessageBox.ShowMessage(ex);
            }
            finally
            {
                StecLogger.Fatal("UnhandledExceptionEvent 発生によりアプリケーションを強制終了しました。");
                StecLogger.Fatal("UnhandledExceptionEvent End");
                Application.Exit();
            }
        }

        /// <summary>
        /// The first ApplicationExit event sets this flag. Later Exit calls, such as Main's finally
        /// after a handler already exited, then skip the start and end log lines.
        /// </summary>
        private static bool isApplicationExit = false;

        /// <summary>
        /// アプリケーション終了イベントの取り扱い
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void application_ApplicationExit(object sender, EventArgs e)
        {
            try
            {
                // Repeated exits return here, and the finally writes nothing because the flag is
                // already set.
                if (isApplicationExit)
                {
                    return;
                }
                StecLogger.Info("***********************************************************************");
                StecLogger.Info("application_ApplicationExit：アプリケーションの終了処理を開始します。");
            }
            catch (Exception ex)
            {
                StecLogger.Fatal(ex);
            }
            finally
            {
                if (!isApplicationExit)
                {
                    StecLogger.Info("application_ApplicationExit:アプリケーションが終了しました。");
                    StecLogger.Info("***********************************************************************");
                }
                isApplicationExit = true;
            }
        }

        /// <summary>
        /// ClickOnce で配置・起動されたか。ClickOnce の無い実行環境（Mono など、型が読めない）では false。
        /// </summary>
        private static bool IsNetworkDeployed()
        {
            // A TypeLoadException from the ClickOnce members becomes false, so callers treat that
            // environment as a non-network-deployed launch.
            try { return ClickOnce.IsNetworkDeployed(); } catch (TypeLoadException) { return false; }
        }

        /// <summary>
        /// ClickOnce の配置情報。型が読めない環境ではこのクラスのメソッドを呼んだ所で TypeLoadException になる。
        /// </summary>
        private static class ClickOnce
        {
            /// <summary>
            /// NoInlining keeps each ApplicationDeployment reference inside its own method. A
            /// missing type then fails when that method is compiled at call time, where the
            /// caller's catch can handle it, instead of failing the calling method.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static bool IsNetworkDeployed() => ApplicationDeployment.IsNetworkDeployed;

            /// <summary>
            /// Version and Query are called only after IsNetworkDeployed() returned true, and they
            /// are not wrapped in the TypeLoadException catch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static string Version() => ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static string Query() => ApplicationDeployment.CurrentDeployment.ActivationUri.Query;
        }

        /// <summary>
        /// ClickOnceでの実行なのかをチェックする。
        /// デバッガ接続中の場合もtrueを返す。
        /// </summary>
        /// <returns></returns>
        private static bool isExecuteClickOnce()
        {
            // An attached debugger counts as a ClickOnce launch. Exceptions other than the
            // TypeLoadException handled inside IsNetworkDeployed propagate to the caller.
            bool ret = true;

            try
            {
                //　Clickonce起動か否かを判定する。
                if (Debugger.IsAttached || IsNetworkDeployed())
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch
            {
                throw;
            }

            return ret;
        }

        /// <summary>
        /// 現在アクティブなプロセスが存在するかをチェックする。
        /// </summary>
        /// <returns></returns>
        public static bool getPrevInstance(bool checkFullPath = true)
        {
            // A true result tells Main to stop. It is returned for a missing BaseProcessName
            // setting, for a running name that differs from it, or when an earlier matching
            // process exists.
            bool checkResult = false;
            string[] strBaseProcessName = null;

            IEnumerable<Process> pEnm = null;

            try
            {
                // App.configの中にBaseProcessNameを書いておき、プロセス名を調整もできるようにしている。
                strBaseProcessName = System.Configuration.ConfigurationManager.AppSettings.GetValues("BaseProcessName");
                // GetValues returns null when the key is absent, and only the first configured
                // value is used afterwards.
                if (strBaseProcessName == null)
                {
                    // BaseProcessNameありません
                    DMSMessageBox.ShowMessage("C0011");
                    return true;
                }

                // アプリケーション名取得
                Process cur = Process.GetCurrentProcess();
                // デバッグ中は「vshost.exe」により、デバッグが行われるため、条件式を変更している。
                if (cur.ProcessName.IndexOf("vshost") == -1)
                {
                    // The exact-name check is skipped when the process name contains "vshost".
                    // Otherwise the executable must run under exactly the configured name, or the
                    // C0011 message is shown.
                    if (!cur.ProcessName.Equals(strBaseProcessName[0]))
                    {
                        // cur.ProcessName が BaseProcessNameと異なっている場合
                        //　メッセージを出力して終わる
                        DMSMessageBox.ShowMessage("C0011");
                        return true;
                    }
                }

                // 全プロセスからBaseProcessNameに合致するプロセスを取得する
                pEnm = Process.GetProcessesByName(strBaseProcessName[0]).Where(
                    p => (p.ProcessName.Equals(strBaseProcessName[0]) &&
                         p.ProcessName.IndexOf("vshost") == -1));

                //　自身の起動に関する情報をログに残す
                StecLogger.InfoFormat("starting process");
                StecLogger.InfoFormat("-----------------------------------------------------");
                StecLogger.InfoFormat("  process name    = {0}", cur.ProcessName);
                StecLogger.InfoFormat("  file name       = {0}", cur.MainModule.FileName);
                StecLogger.InfoFormat("  module name     = {0}", cur.MainModule.ModuleName);
                // The ClickOnce version is logged only for network-deployed launches.
                if (IsNetworkDeployed())
                {
                    StecLogger.InfoFormat("  click once ver. = {0}", ClickOnce.Version());
                }
                StecLogger.InfoFormat("-----------------------------------------------------");

                // The query over GetProcessesByName is evaluated here, and the current process
                // itself is excluded by Id. A process started at the same instant or earlier
                // counts: if A starts at 10:00:00 and B at 10:00:05, B finds A and stops, while A
                // skips B as later.
                foreach (Process proc in pEnm)
                {
                    // 発見したプロセスが自分自身ではなく、かつ自分より前に起動している場合
                    if (proc.Id != cur.Id &&
                         (DateTime.Compare(proc.StartTime, cur.StartTime) <= 0))
                    {
                        // 発見されたプロセスをログに残す
                        StecLogger.Info("過去に起動されたプロセス有り");
                        StecLogger.InfoFormat("executing process");
                        StecLogger.InfoFormat("-----------------------------------------------------");
                        StecLogger.InfoFormat("  process name  = {0}", proc.ProcessName);
                        StecLogger.InfoFormat("  file name     = {0}", proc.MainModule.FileName);
                        StecLogger.InfoFormat("  module name   = {0}", proc.MainModule.ModuleName);
                        StecLogger.InfoFormat("-----------------------------------------------------");
                        StecLogger.Info("条件一致：Trueを設定");
                        // The first earlier instance found ends the scan.
                        checkResult = true;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return checkResult;
        }

        /// <summary>
        /// URISchemeによる引数を受けた時の処理
        /// </summary>
        /// <param name="a_strUSERID"></param>
        /// <param name="a_strPWD"></param>
        /// <param name="a_strTICKET"></param>
        /// <param name="a_strSHORIDATE"></param>
        private static void getUserIDAndPasswd(ref string a_strUSERID, ref string a_strPWD, ref string a_strTICKET, ref string a_strSHORIDATE)
        {
            NameValueCollection nvCol = new NameValueCollection();

            try
            {
                // Only a network-deployed launch reads an activation query. Otherwise all four ref
                // values keep what the caller passed.
                if (IsNetworkDeployed())
                {
                    // 起動URLのクエリ文字列から引数を取得する
                    string args = ClickOnce.Query();
                    // ParseQueryString decodes values and ignores a leading '?'. For example,
                    // "?UserID=u01&Ticket=abc" sets the user ID and ticket but leaves the password
                    // empty, which selects ticket authentication in Main. A launch without URL
                    // parameters has no ActivationUri, so Query throws into the
                    // NullReferenceException catch.
                    nvCol = HttpUtility.ParseQueryString(args);

                    foreach (string key in nvCol.AllKeys)
                    {
                        // Keys match case-sensitively, so "userid" is ignored, and a repeated key
                        // yields Get's comma-joined values. A parameter without '=' has a null key
                        // whose Equals call throws into the NullReferenceException catch, keeping
                        // any values already read.
                        if (key.Equals("UserID"))
                        {
                            a_strUSERID = nvCol.Get(key);
                        }

                        if (key.Equals("PassWd"))
                        {
                            a_strPWD = nvCol.Get(key);
                        }

                        if (key.Equals("Ticket"))
                        {
                            a_strTICKET = nvCol.Get(key);
                        }

                        if (key.Equals("Date"))
                        {
                            a_strSHORIDATE = nvCol.Get(key);
                        }
                    }
                }
            }
            catch (NullReferenceException nre)
            {
                // URLスキームで引数が付与されていない場合ここに来る。
                StecLogger.Log(nre);
            }
            catch
            {
                throw;
            }
        }
    }

    /// <summary>
    /// アプリケーション共通の定数を格納するクラス
    /// </summary>
    public class StaticVariable
    {
        #region Config

        /// <summary>
        /// webserverSetting
        /// </summary>
        public const string WEB_SETTING = "webserverSetting";

        /// <summary>
        /// 初期表示する言語
        /// </summary>
        public const string DEFAUTLT_LANGUAGE = "JPN";

        #endregion Config

        #region static変数

        /// <summary>
        /// 一時ファイル格納フォルダのパス
        /// </summary>
        public static string PrivateDataFileFolder { get; internal set; }

        /// <summary>
        /// アプリケーションの言語
        /// </summary>
        public static string ApplicationLanguage { get; set; }

        /// <summary>
        /// セキュリティレベル
        /// </summary>
        public static string SecurityLv { get; set; }

        /// <summary>
        /// ワークフローのフラグ
        /// </summary>
        public static string WorkflowFlg { get; set; }


        /// <summary>
        /// メンテナンスフラグ
        /// </summary>
        public static string MaintenanceFlg { get; set; }

        /// <summary>
        /// These CAD-related members are shared statics. The two lists below start empty rather
        /// than null and can be replaced through their setters or changed in place.
        /// </summary>
        public static Const.Enums.AutoCadType AutoCadType { get; set; }

        public static List<string> CADToPDFScript { get; set; } = new List<string>();

        /// <summary>
        /// This is an assignable static field holding the string "0", not a constant.
        /// </summary>
        public static string AccoreconsoleReturnCodeSuccess = "0";

        public static string AutoCadPlotFolderPath { get; set; }

        public static List<string> AutoCadPlotFilePath { get; set; } = new List<string>();

        /// <summary>開いている複数図面プレビュー画面（開いた順）</summary>
        public static List<G8001P_MultiZumenPreview> MultiPreviewList => Application.OpenForms.OfType<G8001P_MultiZumenPreview>().ToList();

        #endregion static変数
    }
}
