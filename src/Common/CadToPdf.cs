/*
 * Prepares a command-line AutoCAD console and runs it to turn drawings into PDFs.
 * GetPdfConvertScript detects the installed edition and fetches setup tables from the web API. It
 * then picks a plot-settings folder, downloads the conversion scripts and writes a size value into
 * each one. GetInitFile downloads the plot setting files into that folder, and CheckConsoleExists
 * confirms the executable, first script and first setting file exist and records the executable
 * path in a text file. ConvertCadToPdf reads that file and starts one console process per record,
 * so the steps depend on this call order and on StaticVariable members and instance tables they
 * share.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Const;
using Stec.Common.Log;
using DMSConst = DrawingManagementCommon.Const;
using AutoCadType = DrawingManagementParking.Const.Enums.AutoCadType;
using AUTOCAD_SCRIPT = DrawingManagementParking.Const.Enums.AUTOCAD_SCRIPT;
using AUTOCAD_COLUMNS = DrawingManagementParking.Const.Enums.AUTOCAD_COLUMNS;

namespace DrawingManagementParking.Common
{
    /// <summary>
    ///     CAD ⇒ PDF変換
    /// </summary>
    public class CadToPdf
    {
        /// <summary>
        /// JSONリクエスト
        /// </summary>
        private enum JSON_REQ
        {
            /// <summary>
            /// Member names become request parameter keys through ToString, so renaming a member
            /// changes the key the server receives.
            /// </summary>
            OS_LANGUAGE,
            FILE_NAME,
            FILE_TYPE,
            AUTOCAD_TYPE,
            PROC_TYPE
        }

        /// <summary>
        /// JSONレスポンス
        /// </summary>
        private enum JSON_RES
        {
            /// <summary>
            /// Names are the response keys passed to DeserializeObject, and each one yields a
            /// DataTable.
            /// </summary>
            CAD_CONVERT_SIZE_LIST,
            CAD_INIT_FILE_LIST,
            CAD_SETTING_FILE_PATH
        }

        /// <summary>
        /// 処理区分
        /// </summary>
        private enum PROC_TYPE
        {
            /// <summary>
            /// Sent as the PROC_TYPE parameter to GET_CAD_PDF_SETTING: LOAD_INIT is followed by
            /// reading the init-file and folder-path tables, LOAD_SIZE by reading the size list.
            /// </summary>
            LOAD_INIT,
            LOAD_SIZE,
        }

        /// <summary>
        /// Holds the console-path text file and the isolated profile folder; GetAutoCadType and
        /// CheckConsoleExists test for it, and CheckConsoleExists creates it.
        /// </summary>
        private const string AutoCadSettingDirPath = @"C:\Garsato\";

        /// <summary>
        /// Text file whose first line is the console executable's full path; CheckConsoleExists
        /// writes it when absent, and GetAutoCadType and ConvertCadToPdf read it.
        /// </summary>
        private readonly string AutoCADConsoleFilePath;

        /// <summary>
        /// Passed after the profile name to /isolate in every console command line.
        /// </summary>
        private readonly string AutoCADProfilePath;

        private const string ProfileName = "Garsato";

        /// <summary>
        /// Its lower-case form is searched for in the plot folder path when GetAutoCadSize picks
        /// the OS_LANGUAGE value.
        /// </summary>
        private const string OsLanguageJpn = "JPN";

        private const string OsLanguageEng = "ENG";

        /// <summary>
        /// CAD変換対象両面リスト
        /// </summary>
        private DataTable convFileSizeTable = new DataTable();

        /// <summary>
        /// CAD変換初期化用PDF、CTBテーブル
        /// </summary>
        private DataTable cadInitFileTable = new DataTable();

        /// <summary>
        /// Cad変換ファイル横表
        /// </summary>
        private DataTable cadSetFilePathTable = new DataTable();

        /// <summary>
        /// Only builds the two paths under the settings folder; nothing on disk is touched until a
        /// method runs.
        /// </summary>
        public CadToPdf()
        {
            this.AutoCADConsoleFilePath = Path.Combine(AutoCadSettingDirPath, "AutoCADConsolePath.txt");
            this.AutoCADProfilePath = Path.Combine(AutoCadSettingDirPath, "TempProfile");
        }

        /// <summary>
        /// 変換スクリプトをダウンロード
        /// </summary>
        public bool GetPdfConvertScript()
        {
            // Stays true unless a download fails; each failure breaks the loop, so later scripts
            // are not fetched.
            bool retBool = true;
            // Maps a script name (KOMOKU_ID) to the text written into that script's fifth line
            // (KOMOKU_NAME).
            Dictionary<string, string> replaceValueDic = new Dictionary<string, string>();


            // The return value is ignored; the result is read back from
            // StaticVariable.AutoCadType, which GetAutoCadType always overwrites.
            this.GetAutoCadType();
            if (StaticVariable.AutoCadType.Equals(AutoCadType.NONE))
            {
                // AutoCADがインストールされていないユーザ、PCの場合
                StaticVariable.AutoCadPlotFolderPath = string.Empty;
                StecLogger.Info("AutoCAD未インストールユーザのため各種ファイルはダウンロード不要");
                // Success here leaves CADToPDFScript untouched; if CheckConsoleExists is called
                // afterwards, it shows EP0052 because the type is NONE.
                return true;
            }

            // ダウンロード用のデータ取得
            this.GetInitData();
            // Only a null table stops here; when GetInitData does not assign the fields, they keep
            // their previous contents and the flow continues.
            if (cadInitFileTable == null)
            {
                StecLogger.Fatal("AutoCADクライアント変換に必要な情報を取得できませんでした。");
                return false;
            }

            // AutoCADの言語を確認
            this.GetAutoCadLanguage();
            // GetAutoCadLanguage clears this path when neither language folder exists; that case
            // also ends with true and no scripts are downloaded.
            if (string.IsNullOrWhiteSpace(StaticVariable.AutoCadPlotFolderPath))
            {
                return true;
            }

            // 変換情報、サイズ一覧取得
            // 想定はここまで取得済みであること
            this.GetAutoCadSize();

            foreach (DataRow dr in convFileSizeTable.Rows)
            {
                // Dictionary.Add throws ArgumentException if two rows share a KOMOKU_ID; with an
                // empty size table the dictionary stays empty and the first saved script makes the
                // method return false.
                replaceValueDic.Add(dr["KOMOKU_ID"].ToString(), dr["KOMOKU_NAME"].ToString());
            }

            // すでに同じユーザークライアントが存在する場合は上書きする
            string downLoadPath = Path.Combine(SystemVariable.PrivateDataFileFolder,
                                UserInfo.GetInstance().UserId,
                "PDFCONVERTSETTING");
            if (!Directory.Exists(downLoadPath))
            {
                Directory.CreateDirectory(downLoadPath);
            }

            // 変換用スクリプトをダウンロード
            foreach (AUTOCAD_SCRIPT comKb in Enum.GetValues(typeof(AUTOCAD_SCRIPT)))
            {
                // Values are enumerated in enum order, which sets the order of paths added to
                // CADToPDFScript that ConvertCadToPdf later indexes by paper size.
                string comName = Enum.GetName(typeof(AUTOCAD_SCRIPT), comKb);
                // The member name is both the file name and the dictionary key: a member X
                // downloads X.scr and looks up key X.
                string fileName = comName + ".scr";
                try
                {
                    using (DmsWebRequest req = new DmsWebRequest(DrawingManagementCommon.Data.UserInfo.GetInstance(), this.ToString()))
                    {
                        req.WebAPI = DMSConst.WebAPIDefine.DOWNLOAD_CAD_PDF_SETTING;
                        req.ProcId = DMSConst.ProcDefine.PROC_ID_1;
                        req.SetParams(JSON_REQ.FILE_NAME.ToString(), fileName);
                        req.SetParams(JSON_REQ.FILE_TYPE.ToString(), "script");

                        // Result blocks until the download finishes; an exception thrown here is
                        // caught below and treated as a failed download.
                        var webTask = req.DoDownload(downLoadPath, fileName, false);
                        var result = webTask.Result;
                        if (result)
                        {
                            // Only an empty ResMessageId counts as success; any other value shows
                            // the download error and stops the loop.
                            if (string.IsNullOrWhiteSpace(req.ResMessageId))
                            {
                                string saveFileName = Path.Combine(downLoadPath, fileName);

                                // 確認用としてパスを保持しておく
                                StaticVariable.CADToPDFScript.Add(saveFileName);

                                // The path was recorded before this existence check;
                                // CADToPDFScript is appended to and never cleared in this class,
                                // so repeated calls add more entries.
                                if (File.Exists(saveFileName))
                                {
                                    var lines = File.ReadAllLines(saveFileName, System.Text.Encoding.GetEncoding("Shift_JIS"));
                                    if (replaceValueDic.ContainsKey(comName))
                                    {
                                        // Index 4 is the fifth line; a script shorter than five
                                        // lines throws IndexOutOfRangeException, which the catch
                                        // turns into the download error. Both the read and the
                                        // write use Shift_JIS.
                                        lines[4] = replaceValueDic[comName];
                                        File.WriteAllLines(saveFileName, lines, System.Text.Encoding.GetEncoding("Shift_JIS"));
                                    }
                                    else
                                    {
                                        // A script with no matching size row ends the method with
                                        // false at once, shows no message and leaves later scripts
                                        // undownloaded.
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                DMSMessageBox.ShowMessage("E0003", DmsLanguage.GetText(LabelId.ErrMessageDownload), "PDF変換用スクリプトダウンロード");
                                retBool = false;
                                break;
                            }
                        }
                        else
                        {
                            DMSMessageBox.ShowMessage("E0003", DmsLanguage.GetText(LabelId.ErrMessageDownload), "PDF変換用スクリプトダウンロード");
                            retBool = false;
                            break;
                        }
                    }
                }
                catch
                {
                    // Any exception in one download shows the same message as a failed download
                    // and stops the loop.
                    DMSMessageBox.ShowMessage("E0003", DmsLanguage.GetText(LabelId.ErrMessageDownload), "PDF変換用スクリプトダウンロード");
                    retBool = false;
                    break;
                }
            }

            return retBool;
        }

        /// <summary>
        /// インストールされているAutoCADを取得
        /// </summary>
        private AutoCadType GetAutoCadType()
        {
            // 設定ファイルから実行ファイルパスを取得
            string accoreConsolePath = ConfigurationManager.AppSettings.GetValues("ProgramAccoreconsolePath")[0];
            // Only the fourth segment is kept. For C:\A\B\C\accoreconsole.exe the split gives C:,
            // A, B, C, accoreconsole.exe, so requireAutoCad is C. A configured path with fewer
            // than four separators throws IndexOutOfRangeException.
            string[] fullPathToConsole = accoreConsolePath.Split('\\', '/');
            string requireAutoCad = fullPathToConsole[3];

            // The same fourth-segment rule applies to the LT key's configured path.
            string accoreConsolePathLt = ConfigurationManager.AppSettings.GetValues("ProgramAccoreconsolePathLt")[0];
            string[] fullPathToConsoleLt = accoreConsolePathLt.Split('\\', '/');
            string requireAutoCadLt = fullPathToConsoleLt[3];

            // Reset first, so a type from an earlier call is not returned when nothing is
            // detected.
            StaticVariable.AutoCadType = AutoCadType.NONE;

            // AutoCADConsolePath.txt のディレクトリが存在する場合
            string confDir = Path.GetDirectoryName(AutoCADConsoleFilePath);
            // A recorded path in the settings file takes precedence over the configured executable
            // checks below.
            if (Directory.Exists(confDir))
            {
                // AutoCADConsolePath.txt が存在する場合
                if (File.Exists(AutoCADConsoleFilePath))
                {
                    using (StreamReader reader = new StreamReader(AutoCADConsoleFilePath, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        FileInfo fi = new FileInfo(AutoCADConsoleFilePath);
                        // An empty file skips parsing and falls through to the executable checks.
                        if (fi.Length > 0)
                        {
                            // ファイルの内容を解析
                            string[] parts = reader.ReadLine().Trim().Split('\\', '/');

                            for (int i = 0; i < parts.Length; i++)
                            {
                                if (parts[i].Contains("AutoCAD"))
                                {
                                    // STANDARD / LT の判定
                                    if (parts[i].Equals(requireAutoCad))
                                    {
                                        StaticVariable.AutoCadType = DrawingManagementParking.Const.Enums.AutoCadType.STANDARD;
                                    }
                                    else if (parts[i].Equals(requireAutoCadLt))
                                    {
                                        StaticVariable.AutoCadType = DrawingManagementParking.Const.Enums.AutoCadType.LT;
                                    }
                                    else
                                    {
                                        StecLogger.Fatal($"GetAutoCadTypeメソッド内で指定のAutoCADが使用されていないことを検知しました。バージョン： {parts[i]}");
                                    }

                                    // Returns on the first AutoCAD segment even when it matched
                                    // neither name, leaving NONE; only a recorded path with no
                                    // such segment reaches the executable checks.
                                    return StaticVariable.AutoCadType;
                                }
                            }
                        }
                    }
                }
            }

            // AutoCAD 実行ファイル（標準 or LT）の存在確認
            if (File.Exists(accoreConsolePath))
            {
                // 標準版
                StaticVariable.AutoCadType = DrawingManagementParking.Const.Enums.AutoCadType.STANDARD;
            }
            else if (File.Exists(ConfigurationManager.AppSettings.GetValues("ProgramAccoreconsolePathLT")[0]))
            {
                // LT版
                StaticVariable.AutoCadType = DrawingManagementParking.Const.Enums.AutoCadType.LT;
            }

            // When the settings file did not decide the type, STANDARD is checked before LT, so
            // with both executables present the result is STANDARD and with neither it stays NONE.
            return StaticVariable.AutoCadType;
        }

        /// <summary>
        /// プロファイル、スクリプト取得
        /// </summary>
        private void GetInitData()
        {
            // Fills both init tables from one LOAD_INIT request; if the request fails or returns a
            // message id, both fields keep their previous contents.
            using (DmsWebRequest req = new DmsWebRequest(DrawingManagementCommon.Data.UserInfo.GetInstance(), this.ToString()))
            {
                req.WebAPI = DMSConst.WebAPIDefine.GET_CAD_PDF_SETTING;
                req.ProcId = DMSConst.ProcDefine.PROC_ID_1;
                req.SetParams(JSON_REQ.PROC_TYPE.ToString(), PROC_TYPE.LOAD_INIT.ToString());

                var webTask = req.DoPostAsync(false);
                var result = webTask.Result;
                if (result)
                {
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // Each row carries a DOC_FILE file name that GetInitFile downloads.
                        cadInitFileTable = req.DeserializeObject<DataTable>(JSON_RES.CAD_INIT_FILE_LIST.ToString());
                        // GetAutoCadLanguage looks up a row here by KOMOKU_ID equal to the edition
                        // name.
                        cadSetFilePathTable = req.DeserializeObject<DataTable>(JSON_RES.CAD_SETTING_FILE_PATH.ToString());
                    }
                }
            }

        }

        /// <summary>
        /// 変換に必要なファイルが存在するかどうか確認する
        /// </summary>
        public bool CheckConsoleExists()
        {
            // First set to the configured executable for the detected edition, then replaced by
            // the recorded path when the settings file already exists.
            string filePath = string.Empty;

            // 実行ファイルの有無を確認
            switch (StaticVariable.AutoCadType)
            {
                case AutoCadType.STANDARD:
                    filePath = ConfigurationManager.AppSettings.GetValues("ProgramAccoreconsolePath")[0];
                    break;

                case AutoCadType.LT:
                    filePath = ConfigurationManager.AppSettings.GetValues("ProgramAccoreconsolePathLT")[0];
                    break;

                // Reached for NONE, when GetAutoCadType found no edition.
                default:
                    DMSMessageBox.ShowMessage("EP0052");
                    return false;
            }

            // Length is read only in the branch where the file already existed, so it reflects
            // that existing file.
            FileInfo confFile = new FileInfo(AutoCADConsoleFilePath);

            // Only the first downloaded script and the first recorded setting file are tested.
            string convertPdfScript = StaticVariable.CADToPDFScript.Count > 0 ? StaticVariable.CADToPDFScript[0] : string.Empty;
            if (string.IsNullOrWhiteSpace(convertPdfScript) || !File.Exists(convertPdfScript))
            {
                DMSMessageBox.ShowMessage("EP0050");
                return false;
            }

            string convertSetting = StaticVariable.AutoCadPlotFilePath.Count > 0 ? StaticVariable.AutoCadPlotFilePath[0] : string.Empty;
            if (string.IsNullOrWhiteSpace(convertSetting) || !File.Exists(convertSetting))
            {
                DMSMessageBox.ShowMessage("EP0051");
                return false;
            }

            // 存在する場合は整合性を確認

            // 設定ファイルのフォルダがなければ作成
            if (!Directory.Exists(Path.GetDirectoryName(AutoCADConsoleFilePath)))
            {
                // The folder must exist before the write below, which otherwise throws
                // DirectoryNotFoundException.
                Directory.CreateDirectory(Path.GetDirectoryName(AutoCADConsoleFilePath));
            }

            // 設定ファイルが存在しない場合は作成
            if (!File.Exists(AutoCADConsoleFilePath))
            {
                // Path.GetFullPath stores an absolute path; this first line is what
                // ConvertCadToPdf launches.
                File.WriteAllText(AutoCADConsoleFilePath, Path.GetFullPath(filePath), System.Text.Encoding.GetEncoding("Shift_JIS"));
            }
            else
            {
                using (StreamReader reader = new StreamReader(AutoCADConsoleFilePath, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    // An existing empty file is rejected, not rewritten.
                    if (confFile.Length == 0)
                    {
                        DMSMessageBox.ShowMessage("EP0049", "ファイルパスが取得できませんでした");
                        return false;
                    }

                    // An existing file wins over the configuration, so a changed configured path
                    // is not used while this file exists.
                    filePath = reader.ReadLine().Trim();
                }
            }

            // The result rests only on whether the executable path now held in filePath exists.
            if (File.Exists(filePath))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// AutoCADでPDFに変換する
        /// </summary>
        /// <param name="convertFilePathDic">変換データがあるディレクトリのルートパスと管理情報がセットになったリスト</param>
        /// <param name="targetFileList">変換対象の管理情報リスト</param>
        /// <param name="targetFileInfo">図面情報のリスト</param>
        /// <param name="errDic">エラーが発生した情報リスト</param>
        /// <param name="convertFileList">変換済みリスト</param>
        /// <param name="convertDeleteFileList">削除(再変換のため)用の変換済みリスト</param>
        public void ConvertCadToPdf(
            Dictionary<string, string> convertFilePathDic,
            DataTable targetFileList,
            DataTable targetFileInfo,
            ref Dictionary<string, string> errDic,
            ref List<DmsFileUploadItem> convertFileList,
            ref List<DmsFileUploadItem> convertDeleteFileList)
        {
            string retCode = string.Empty;
            string arguments = string.Empty;

            // The configured value is in seconds; e.g. 120 becomes WaitForExit(120000)
            // milliseconds. A non-numeric value throws FormatException before any conversion.
            int timeOutNum = int.Parse(ConfigurationManager.AppSettings.GetValues("ConvertPdfTimeOut")[0]);

            // 本体のパスを取得する
            string exeFilePath;
            // Precondition: the console path file exists with the executable path on its first
            // line, as CheckConsoleExists leaves it.
            using (StreamReader reader = new StreamReader(AutoCADConsoleFilePath, System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                exeFilePath = reader.ReadLine().Trim();
            }

            foreach (DataRow dr in targetFileList.Rows)
            {
                // すでにエラーになっている管理情報は変換しない
                if (errDic.ContainsKey(dr[AUTOCAD_COLUMNS.RECORD_ID.ToString()].ToString()))
                {
                    // Records that already failed on another file are not converted again.
                    continue;
                }

                // 変換対象のファイル情報を取得する
                string scriptData = string.Empty;
                // Single quotes are doubled to escape them in the filter literal, e.g. RECORD_ID
                // a'b becomes RECORD_ID = 'a''b'. No matching row makes sendData[0] throw
                // IndexOutOfRangeException.
                DataRow[] sendData = targetFileInfo.Select(AUTOCAD_COLUMNS.RECORD_ID.ToString() + " = '" + dr[AUTOCAD_COLUMNS.RECORD_ID.ToString()].ToString().Replace("'", "''") + "'");
                string paperType = sendData[0][AUTOCAD_COLUMNS.DOC_TYPE.ToString()].ToString();
                // Keyed by FILE_ID to give the drawing path; a missing key throws
                // KeyNotFoundException.
                string convertRootPath = convertFilePathDic[dr[AUTOCAD_COLUMNS.FILE_ID.ToString()].ToString()];
                // Paper type selects a script by its index in CADToPDFScript: A1 to A4 use indexes
                // 0 to 3, and any other type falls back to index 3. This relies on the list
                // holding scripts in AUTOCAD_SCRIPT order from its first entry.
                switch (paperType)
                {
                    case "A1図面":
                        // /i gives the drawing and /s the script, followed by /readonly and
                        // /isolate with the profile name and profile folder; e.g. an A2 record
                        // runs the second script.
                        scriptData = @"/i ""{0}"" /s ""{1}"" /readonly /isolate ""{2}"" ""{3}""";
                        arguments = string.Format(scriptData, convertRootPath, StaticVariable.CADToPDFScript[0], ProfileName, AutoCADProfilePath);
                        break;

                    case "A2図面":
                        scriptData = @"/i ""{0}"" /s ""{1}"" /readonly /isolate ""{2}"" ""{3}""";
                        arguments = string.Format(scriptData, convertRootPath, StaticVariable.CADToPDFScript[1], ProfileName, AutoCADProfilePath);
                        break;

                    case "A3図面":
                        scriptData = @"/i ""{0}"" /s ""{1}"" /readonly /isolate ""{2}"" ""{3}""";
                        arguments = string.Format(scriptData, convertRootPath, StaticVariable.CADToPDFScript[2], ProfileName, AutoCADProfilePath);
                        break;

                    case "A4図面":
                        scriptData = @"/i ""{0}"" /s ""{1}"" /readonly /isolate ""{2}"" ""{3}""";
                        arguments = string.Format(scriptData, convertRootPath, StaticVariable.CADToPDFScript[3], ProfileName, AutoCADProfilePath);
                        break;

                    default:
                        scriptData = @"/i ""{0}"" /s ""{1}"" /readonly /isolate ""{2}"" ""{3}""";
                        arguments = string.Format(scriptData, convertRootPath, StaticVariable.CADToPDFScript[3], ProfileName, AutoCADProfilePath);
                        break;
                }

                // 実行用の情報
                ProcessStartInfo startInfo = new ProcessStartInfo(exeFilePath, arguments);

                StecLogger.Fatal("実行プログラム名:" + startInfo.FileName + " コマンド:" + startInfo.Arguments);

                // コンソール起動とプロセス出力
                // アプリケーションのウィンドウは起動せず、プロセスの出力を受け取る
                startInfo.CreateNoWindow = true;
                // UseShellExecute must be false for CreateNoWindow to take effect.
                startInfo.UseShellExecute = false;
                Process p = Process.Start(startInfo);

                // Timeoutまでスレッドを一時停止（ミリ秒で入力）
                var result = p.WaitForExit(timeOutNum * 1000);
                if (result)
                {
                    retCode = p.ExitCode.ToString();
                    // The process has already exited, so Close only releases the handle.
                    p.Close();
                }
                else
                {
                    // A timed-out process is killed and recorded as err instead of an exit code.
                    retCode = "err";
                    p.Kill();
                }

                // リターンコードで制御
                if (StaticVariable.AccoreconsoleReturnCodeSuccess.Equals(retCode))
                {
                    // The first *.pdf in the drawing's folder is taken as this record's output,
                    // without comparing its name to the drawing.
                    string[] files = Directory.GetFiles(Path.GetDirectoryName(convertRootPath), "*.pdf");
                    if (files.Length != 0)
                    {
                        DmsFileUploadItem dfui = new DmsFileUploadItem();
                        dfui.LocalPath = files[0];
                        dfui.RECORD_ID = dr[AUTOCAD_COLUMNS.RECORD_ID.ToString()].ToString();
                        dfui.FILE_ID = dr[AUTOCAD_COLUMNS.FILE_ID.ToString()].ToString();
                        dfui.FileName = dr[AUTOCAD_COLUMNS.FILE_NAME.ToString()].ToString();
                        // This item is marked as a PDF for the upload.
                        dfui.DOC_KIND_KBN = ".pdf";
                        convertFileList.Add(dfui);
                        StecLogger.Fatal("accoreconsole.exeでPDFファイルに変換完了");
                    }
                    else
                    {
                        // PDFファイル変換失敗した予定一覧アイテムは赤くする
                        if (!errDic.ContainsKey(dr[AUTOCAD_COLUMNS.RECORD_ID.ToString()].ToString()))
                        {
                            // Errors are keyed by RECORD_ID, with the management number in the
                            // text; the ContainsKey check avoids a duplicate-key exception when a
                            // record has several files.
                            errDic.Add(dr[AUTOCAD_COLUMNS.RECORD_ID.ToString()].ToString(), "管理NO：" + sendData[0][AUTOCAD_COLUMNS.KANRI_NO.ToString()].ToString() + "," + DmsLanguage.GetText(LabelId.E87));
                        }
                        StecLogger.Fatal("accoreconsole.exeでPDF変換失敗(リターンコード正常)　ファイルID：　" + dr[AUTOCAD_COLUMNS.FILE_ID.ToString()]);
                    }
                }
                else
                {
                    // PDFファイル変換失敗した予定一覧アイテムは赤くする
                    if (!errDic.ContainsKey(dr[AUTOCAD_COLUMNS.RECORD_ID.ToString()].ToString()))
                    {
                        // A non-success or timed-out run is recorded the same way as a run that
                        // produced no PDF.
                        errDic.Add(dr[AUTOCAD_COLUMNS.RECORD_ID.ToString()].ToString(), "管理NO：" + sendData[0][AUTOCAD_COLUMNS.KANRI_NO.ToString()].ToString() + "," + DmsLanguage.GetText(LabelId.E87));
                    }
                    StecLogger.Fatal("accoreconsole.exeでPDF変換失敗(リターンコード異常)　ファイルID：　" + dr[AUTOCAD_COLUMNS.FILE_ID.ToString()]);
                }
            }

            // Copied before removal, so it holds every PDF produced. E.g. a record whose file F1
            // converted and F2 failed keeps F1 here but loses it from convertFileList.
            convertDeleteFileList = new List<DmsFileUploadItem>(convertFileList);
            if (errDic.Count > 0)
            {
                // エラーになった管理情報を除外する
                foreach (string recordId in errDic.Keys)
                {
                    // Removal goes by record, not by file, so one failed file drops all converted
                    // files of that record.
                    convertFileList.RemoveAll(x => x.RECORD_ID.Equals(recordId));
                }
            }
        }

        /// <summary>
        /// 変換に必要なCTBやPC3ファイルを取得
        /// </summary>
        public void GetInitFile()
        {
            // AutoCADがインストールされていなければ、何もしない
            if (StaticVariable.AutoCadType.Equals(AutoCadType.NONE) || string.IsNullOrWhiteSpace(StaticVariable.AutoCadPlotFolderPath))
            {
                // Both values are set by GetPdfConvertScript; without them there is no folder to
                // place files in.
                return;
            }

            // cadInitFileTable is filled by GetPdfConvertScript on this same instance; on a fresh
            // instance it has no rows and nothing is downloaded.
            foreach (DataRow dr in cadInitFileTable.Rows)
            {
                // ダウンロードして保存先のパス
                string downloadPath = StaticVariable.AutoCadPlotFolderPath;

                // 拡張子が.ctb（印刷スタイルファイル）場合はダウンロードするパスが異なる
                string saveFileName = dr[TBM_KUBUN.DOC_FILE.ToString()].ToString();

                // The comparison ignores case, so .CTB also goes to the Plot Styles subfolder;
                // other files go into the plot folder itself.
                if (Path.GetExtension(saveFileName).Equals(".ctb", StringComparison.OrdinalIgnoreCase))
                {
                    downloadPath = Path.Combine(downloadPath, "Plot Styles");
                }

                try
                {
                    using (DmsWebRequest req = new DmsWebRequest(DrawingManagementCommon.Data.UserInfo.GetInstance(), this.ToString()))
                    {
                        req.WebAPI = DMSConst.WebAPIDefine.DOWNLOAD_CAD_PDF_SETTING;
                        req.ProcId = DMSConst.ProcDefine.PROC_ID_1;
                        req.SetParams(JSON_REQ.FILE_NAME.ToString(), saveFileName);
                        req.SetParams(JSON_REQ.FILE_TYPE.ToString(), "settings");
                        // Unlike the script downloads, the edition name is sent as AUTOCAD_TYPE.
                        req.SetParams(JSON_REQ.AUTOCAD_TYPE.ToString(), StaticVariable.AutoCadType.ToString());

                        var webTask = req.DoDownload(downloadPath, saveFileName, false);
                        var result = webTask.Result;
                        if (result)
                        {
                            if (string.IsNullOrWhiteSpace(req.ResMessageId))
                            {
                                string saveSetting = Path.Combine(downloadPath, saveFileName);

                                // 確認用としてパスを保持しておく
                                StaticVariable.AutoCadPlotFilePath.Add(saveSetting);
                                // CheckConsoleExists tests only the first path recorded in
                                // AutoCadPlotFilePath.
                                StecLogger.Info($"AutoCAD印刷設定ファイルダウンロード成功： { saveFileName}");
                            }
                            else
                            {
                                StecLogger.Fatal($"AutoCAD印刷設定ファイルダウンロード失敗： { saveFileName }");
                                DMSMessageBox.ShowMessage("E0003", DmsLanguage.GetText(LabelId.ErrMessageDownload), "印刷スタイルファイルダウンロード");
                                // Stops at the first failed file; files saved earlier stay on disk
                                // and in AutoCadPlotFilePath.
                                break;
                            }
                        }
                        else
                        {
                            StecLogger.Fatal($"AutoCAD印刷設定ファイルダウンロード失敗： {saveFileName}");
                            DMSMessageBox.ShowMessage("E0003", DmsLanguage.GetText(LabelId.ErrMessageDownload), "印刷スタイルファイルダウンロード");
                            break;
                        }
                    }
                }
                catch(Exception ex)
                {
                    // An exception is reported through ShowException here, whereas the script
                    // download shows a fixed message.
                    ShowException(ex);
                    break;
                }
            }
        }

        /// <summary>
        /// エラーメッセージを表示
        /// </summary>
        /// <param name="ex"></param>
        protected void ShowException(Exception ex)
        {
            // Passes the exception to DmsSendException.doAsyncShow with the class name as the
            // label.
            DmsSendException.doAsyncShow(ex, "CadToPdf");
        }

        /// <summary>
        /// OSの言語をチェックするメソッド
        /// </summary>
        private void GetAutoCadLanguage()
        {
            string engLanguageFolder = string.Empty;
            string jpnLanguageFolder = string.Empty;

            string userFolder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string userId = Path.GetFileName(userFolder);

            // Needs a row whose KOMOKU_ID equals the edition name, e.g. STANDARD; with none, dr[0]
            // throws IndexOutOfRangeException. DOC_FILE feeds engLanguageFolder and DOC_STORE_PASS
            // feeds jpnLanguageFolder.
            DataRow[] dr = cadSetFilePathTable.Select("KOMOKU_ID = '" + StaticVariable.AutoCadType + @"'");
            engLanguageFolder = dr[0][TBM_KUBUN.DOC_FILE.ToString()].ToString();
            jpnLanguageFolder = dr[0][TBM_KUBUN.DOC_STORE_PASS.ToString()].ToString();

            engLanguageFolder = engLanguageFolder.Replace("{userid}", userId);
            jpnLanguageFolder = jpnLanguageFolder.Replace("{userid}", userId);

            // STANDARD tries engLanguageFolder first and LT tries jpnLanguageFolder first; NONE
            // matches no case and leaves the path unchanged, but GetPdfConvertScript returns
            // before calling this for NONE.
            switch (StaticVariable.AutoCadType)
            {
                case AutoCadType.STANDARD:
                    if (Directory.Exists(engLanguageFolder))
                    {
                        StaticVariable.AutoCadPlotFolderPath = engLanguageFolder;
                    }
                    else if (Directory.Exists(jpnLanguageFolder))
                    {
                        StaticVariable.AutoCadPlotFolderPath = jpnLanguageFolder;
                    }
                    else
                    {
                        StaticVariable.AutoCadPlotFolderPath = string.Empty;
                        StecLogger.Info("想定外の言語でインストールまたは言語フォルダが存在しません");
                    }
                    break;

                case AutoCadType.LT:
                    if (Directory.Exists(jpnLanguageFolder))
                    {
                        StaticVariable.AutoCadPlotFolderPath = jpnLanguageFolder;
                    }
                    else if (Directory.Exists(engLanguageFolder))
                    {
                        StaticVariable.AutoCadPlotFolderPath = engLanguageFolder;
                    }
                    else
                    {
                        StaticVariable.AutoCadPlotFolderPath = string.Empty;
                        StecLogger.Info("想定外の言語でインストールまたは言語フォルダが存在しません");
                    }
                    break;
            }

            // Logs the chosen folder, or an empty value when neither folder existed.
            StecLogger.Info("AutoCADクライアント変換設定フォルダパス：" + StaticVariable.AutoCadPlotFolderPath);
        }

        /// <summary>
        /// CAD変換対象の両面を取得
        /// </summary>
        private void GetAutoCadSize()
        {
            using (DmsWebRequest req = new DmsWebRequest(DrawingManagementCommon.Data.UserInfo.GetInstance(), this.ToString()))
            {
                req.WebAPI = DMSConst.WebAPIDefine.GET_CAD_PDF_SETTING;
                req.ProcId = DMSConst.ProcDefine.PROC_ID_1;
                req.SetParams(JSON_REQ.PROC_TYPE.ToString(), PROC_TYPE.LOAD_SIZE.ToString());
                // JPN is sent only if the plot folder path contains lower-case jpn under a
                // case-sensitive match; e.g. a path with \jpn\ sends JPN, and any other path sends
                // ENG.
                req.SetParams(JSON_REQ.OS_LANGUAGE.ToString(), StaticVariable.AutoCadPlotFolderPath.Contains(OsLanguageJpn.ToLower()) ? OsLanguageJpn : OsLanguageEng);

                var webTask = req.DoPostAsync(false);
                var result = webTask.Result;
                if (result)
                {
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // Rows supply the KOMOKU_ID and KOMOKU_NAME used to patch the scripts; on
                        // a failed request the table keeps its previous contents.
                        convFileSizeTable = req.DeserializeObject<DataTable>(JSON_RES.CAD_CONVERT_SIZE_LIST.ToString());
                    }
                }
            }
        }

    }
}
