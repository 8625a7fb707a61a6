/*
 * Runs the PDF/image output for parking approval-drawing circulation. It asks the DWGPUB02 API
 * which files of the given drawing records need converting, downloads those CAD files and hands
 * them to a CadToPdf converter. It then uploads the results through DWGPUB03 and deletes the local
 * files. The fields convFileList and convFileInfo carry the fetched tables between steps, so
 * GetConvertFileData must run before DownloadTargetFile, the upload step and the error helpers.
 * Failures are collected per record ID in one dictionary, shown in a single message box and sent
 * back to DWGPUB02 with a failure flag, while updateStatus skips conversion and only reports
 * success.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Message;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
using System.Threading.Tasks;

using DrawingManagementCommon.Files;
using DrawingManagementCommon.Util;
using DrawingManagementCommon;

namespace DrawingManagementParking.Common
{
    /// <summary>
    /// パーキング承認図等回覧ソース
    /// 図面チェックイン（回覧登録）のPDF/画像ファイル生成（承認図等回覧のファイル設定に使用）
    /// </summary>
    public class DmsCheckInUpload_Parking : DmsCheckInUpload
    {
        #region 列挙型

        /// <summary>
        /// コンバートファイルの情報取得のリクエスト用JSONキーリスト
        /// </summary>
        private enum JSON_REQ
        {
            /// <summary>
            /// 図面ID
            /// </summary>
            RECORD_ID_LIST
            ,
            /// <summary>
            /// チェックタイミング
            /// </summary>
            CHECK_TIMING
            ,
            /// <summary>
            /// Sent only by UpdateConvertFileData, as "1" when the listed records succeeded and "0"
            /// when they failed.
            /// </summary>
            SUCCESS_FLG
        }

        /// <summary>
        /// コンバートファイルの情報取得のレスポンス用JSONキーリスト
        /// </summary>
        private enum JSON_RES
        {
            /// <summary>
            /// 変換するファイルのリスト
            /// </summary>
            TARGET_FILE_LIST
            ,
            /// <summary>
            /// ファイル出力先
            /// </summary>
            TARGET_FILE_INFO
            ,

            /// <summary>
            /// Read only after an accepted upload; holds the items whose placement failed, each
            /// carrying the RECORD_ID used to build its error line.
            /// </summary>
            ERROR_FILE_LIST
        }

  
        /// <summary>
        /// コンバートファイルのテーブルカラム
        /// </summary>
        private enum COLUMNS
        {
            /// <summary>
            /// 図面ID
            /// </summary>
            RECORD_ID
            ,
            /// <summary>
            /// 改訂No
            /// </summary>
            KAITEI_NO
            ,
            /// <summary>
            /// 追番
            /// </summary>
            OI_NO
            ,
            /// <summary>
            /// ファイルID
            /// </summary>
            FILE_ID
            ,
            /// <summary>
            /// ファイル名
            /// </summary>
            FILE_NAME
            ,
            /// <summary>
            /// 作図元区分
            /// </summary>
            DOC_KIND_KBN,
            /// <summary>
            /// 管理NO
            /// </summary>
            KANRI_NO,
        }

        #endregion

        /// <summary>
        /// メッセージID
        /// </summary>
        private string messageId { get; set; }

        /// <summary>
        /// メッセージ引数
        /// </summary>
        private string[] messageArgs { get; set; }

        /// <summary>
        /// Rows of files to convert, replaced on each successful GetConvertFileData call;
        /// DownloadTargetFile removes the rows of failed records, so the row count after download
        /// decides whether conversion runs at all.
        /// </summary>
        private DataTable convFileList = new DataTable();

        /// <summary>
        /// Per-record details returned with the file list; its KANRI_NO column is looked up by
        /// RECORD_ID to label each error message, so every record in the file list needs a matching
        /// row here.
        /// </summary>
        private DataTable convFileInfo = new DataTable();

        /// <summary>
        /// Upload response message IDs that still count as an accepted request, so the per-file
        /// error list is read instead of failing every file.
        /// </summary>
        protected readonly List<string> singleErrList = new List<string>{
                "C0037",
        };
        /// <summary>
        /// PDFファイル生成アップロードクラス
        /// </summary>
        /// <param name="form"></param>
        public DmsCheckInUpload_Parking(DmsBaseForm form)
            : base(form)
        {
        }

        /// <summary>
        /// PDFファイル生成アップロード処理
        /// </summary>
        /// <param name="recordIds"></param>
        /// <param name="cadToPdf"></param>
        public void UploadPdfConvertFiles(string[] recordIds, CadToPdf cadToPdf)
        {
            // カーソルを砂時計にする
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The finally block restores the cursor on every exit, including the early returns,
            // but those returns skip the closing SP0006 status after the block.
            try
            {

                // Maps FILE_ID to the full local path of each downloaded CAD file; filled by
                // DownloadTargetFile and read by the converter and by deleteFiles.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // Keyed by RECORD_ID with one display line per failed record; one failed file
                // marks its whole record, and the keys later become the failure list sent to the
                // server.
                Dictionary<string, string> errDic = new Dictionary<string, string>();
                // Both lists go to the converter by reference; the upload items it leaves in
                // convertFileList are sent, and the LocalPath of each item in
                // convertDeleteFileList is deleted at the end.
                List<DmsFileUploadItem> convertFileList = new List<DmsFileUploadItem>();
                List<DmsFileUploadItem> convertDeleteFileList = new List<DmsFileUploadItem>();

                // Collects the failed record IDs that are reported through UpdateConvertFileData
                // with the failure flag.
                List<string> visibleFalseList = new List<string>();

                this.form.StatusMessage = DmsMessage.GetMessageWithId("SP0001");

                // Also refreshes convFileInfo; the returned table is the same object the method
                // already stored in convFileList.
                convFileList = GetConvertFileData(recordIds, false);
                // Null means the request itself failed, so the method stops with the SP0001 status
                // still shown.
                if (convFileList == null)
                {
                    return;
                }

                if (convFileList.Rows.Count == 0)
                {
                    // 変換対象データがありません。
                    this.form.StatusMessage = DmsMessage.GetMessageWithId("SP0007");
                    return;
                }

                // CADファイルのダウンロード
                this.form.StatusMessage = DmsMessage.GetMessageWithId("SP0002");

                // After this call convFileList keeps only the rows of records whose every file
                // downloaded.
                DownloadTargetFile(ref errDic, ref dic);

                // CADファイルのコンバート
                if (convFileList.Rows.Count > 0)
                {
                    this.form.StatusMessage = DmsMessage.GetMessageWithId("SP0003");
                    cadToPdf.ConvertCadToPdf(dic, convFileList, convFileInfo, ref errDic, ref convertFileList, ref convertDeleteFileList);
                }
                else
                {
                    // Reached when every record failed to download, so there is nothing to convert
                    // or upload; the downloaded files are cleaned up and all failed records are
                    // shown and reported as failed at once.
                    deleteFiles(dic, convertDeleteFileList);
                    showErrorMessage(errDic);

                    foreach (string key in errDic.Keys)
                    {
                        visibleFalseList.Add(key);
                    }
                    this.form.StatusMessage = DmsMessage.GetMessageWithId("SP0005");

                    UpdateConvertFileData(visibleFalseList, false);
       
                    // 【PDF・図面画像出力】処理を終了しました。
                    this.form.StatusMessage = DmsMessage.GetMessageWithId("SP0006");

                    return;
                }

                // 変換されたファイルのアップロード
                if (convertFileList.Count > 0)
                {
                    this.form.StatusMessage = DmsMessage.GetMessageWithId("SP0004");
                    // Adds to errDic the records the server rejects, or every converted record
                    // when the request is not accepted.
                    UploadConvertedFiles(convertFileList, ref errDic);
                }

                // Runs whether or not the upload succeeded, removing both the downloaded CAD files
                // and the files the converter listed for deletion.
                deleteFiles(dic, convertDeleteFileList);


                // Errors from download, conversion and upload are reported here together; with
                // none, this method sends no status update.
                if (0 < errDic.Count)
                {
                    showErrorMessage(errDic);
                    foreach (string key in errDic.Keys)
                    {
                        visibleFalseList.Add(key);
                    }
                    this.form.StatusMessage = DmsMessage.GetMessageWithId("SP0005");
                    UpdateConvertFileData(visibleFalseList, false);
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            // 【PDF・図面画像出力】処理を終了しました。
            this.form.StatusMessage = DmsMessage.GetMessageWithId("SP0006");
         }

        /// <summary>
        /// コンバートファイルのリストを取得する
        /// </summary>
        /// <param name="recordIds"></param>
        /// <returns></returns>
        public DataTable GetConvertFileData(string[] recordIds, bool isCheckWork)
        {
            using (DmsWebRequest request = new DmsWebRequest(this.form))
            {
                // 承認図回覧（DWGPUB02:188）コンバートファイル情報取得
                request.WebAPI = WebAPIDefine.DWGPUB02;
                // 変換ファイル情報取得
                request.ProcId = ProcDefine.P004_EXPORT;

                // HTTPリクエスト生成
                // 図面ID
                request.SetParams(JSON_REQ.RECORD_ID_LIST.ToString(), recordIds);
                // チェックタイミング（1:チェックイン、0：パーキング）
                request.SetParams(JSON_REQ.CHECK_TIMING.ToString(), isCheckWork ? "1" : "0");

                // Blocks the calling thread on the result until the response arrives.
                Task<bool> task = request.DoPostAsync();

                if (task.Result)
                {
                    // Only an empty message ID replaces both tables; otherwise the earlier
                    // convFileList is returned unchanged, which on a fresh instance is an empty
                    // table, and the caller then shows the no-data status.
                    if (string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        convFileList = request.DeserializeObject<DataTable>(JSON_RES.TARGET_FILE_LIST.ToString());
                        convFileInfo = request.DeserializeObject<DataTable>(JSON_RES.TARGET_FILE_INFO.ToString());
                    }
                    return convFileList;
                }
            }
            // Null tells callers the request failed, as distinct from an empty table.
            return null;
        }

        /// <summary>
        /// CADファイルのダウンロード処理
        /// </summary>
        /// <param name="errDic"></param>
        /// <param name="convertFilePathDic"></param>
        private void DownloadTargetFile(ref Dictionary<string, string> errDic, ref Dictionary<string, string> convertFilePathDic)
        {
            // ファイル設定のファイルをダウンロードする
            foreach (DataRow dr in convFileList.Rows)
            {
                DmsRecordFile file = new DmsRecordFile();
                file.RECORD_ID = dr[COLUMNS.RECORD_ID.ToString()].ToString();
                // int.Parse throws if KAITEI_NO or OI_NO is not an integer string, which aborts
                // the whole download loop.
                file.KAITEI_NO = int.Parse(dr[COLUMNS.KAITEI_NO.ToString()].ToString());
                file.FILE_ID = dr[COLUMNS.FILE_ID.ToString()].ToString();
                file.FILE_NAME = dr[COLUMNS.FILE_NAME.ToString()].ToString();
                file.DOC_KIND_KBN = dr[COLUMNS.DOC_KIND_KBN.ToString()].ToString();
                file.OI_NO = int.Parse(dr[COLUMNS.OI_NO.ToString()].ToString());
                file.SetHiddenPath();

                // エラーデータはダウンロードしない
                if (errDic.ContainsKey(file.RECORD_ID))
                {
                    // Once one file of a record has failed, that record's remaining files are not
                    // downloaded, which also keeps errDic.Add below from meeting a duplicate key.
                    continue;
                }

                if (file.DowonloadSaveTo(this.form, false, false))
                {
                    // Keyed by FILE_ID, so a FILE_ID repeated in the list would make Add throw;
                    // the path joins the hidden folder and file name with the platform separator.
                    convertFilePathDic.Add(file.FILE_ID, file.Hidden_FilePath + Path.DirectorySeparatorChar + file.Hidden_FileName);
                }
                else
                {
                    // rows[0] assumes convFileInfo has a row for this record; the stored line is
                    // "管理NO：" plus its KANRI_NO, a comma and the localized ConvertFailed text.
                    DataRow[] rows = convFileInfo.Select(COLUMNS.RECORD_ID.ToString() + " = '" + file.RECORD_ID + "'");
                    errDic.Add(
                        file.RECORD_ID,
                        "管理NO：" + rows[0][COLUMNS.KANRI_NO.ToString()].ToString()
                        + "," + DmsLanguage.GetText(LabelId.ConvertFailed)
                    );
                }
            }

            if (0 < errDic.Count)
            {
                foreach (string recordId in errDic.Keys)
                {
                    // Removes every row of a failed record, including files of that record that
                    // downloaded before the failure; their local copies stay in
                    // convertFilePathDic, so deleteFiles still removes them. Select returns an
                    // array, so removing rows while walking it does not disturb the loop.
                    DataRow[] rows = convFileList.Select(COLUMNS.RECORD_ID.ToString() + " = '" + recordId + "'");
                    if (rows != null)
                    {
                        foreach (DataRow row in rows)
                        {
                            // エラーとなったファイルの削除
                            convFileList.Rows.Remove(row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 変換ファイルのアップロード
        /// </summary>
        /// <param name="convertFileList">変換したファイルのリスト</param>
        /// <param name="errDic">エラーIDリスト</param>
        /// <returns></returns>
        private void UploadConvertedFiles(List<DmsFileUploadItem> convertFileList, ref Dictionary<string, string> errDic)
        {
            // Stays false unless the request completes with an empty or listed message ID; false
            // turns every uploaded item into an error below.
            bool isSuccess = false;
            List<DmsFileUploadItem> errList = new List<DmsFileUploadItem>();

            using (DmsWebRequest request = new DmsWebRequest(this.form))
            {
                // 承認図回覧（DWGPUB03:189）ファイルアップロード
                request.WebAPI = WebAPIDefine.DWGPUB03;
                // ファイル確定
                request.ProcId = ProcDefine.P003_SYNC;

                // APIで返却メッセージを表示する際に言語が必要となる。
                request.Language = SystemVariable.ApplicationLanguage;

                // Sends all converted files in one request and blocks for the result.
                Task<bool> task = request.FileuploadAsync(convertFileList, false);

                if (task.Result)
                {
                    // For example, no message ID or "C0037" counts as accepted, while any other
                    // returned ID fails the whole batch.
                    isSuccess = (string.IsNullOrWhiteSpace(request.ResMessageId)
                                || singleErrList.Contains(request.ResMessageId));

                    if (isSuccess)
                    {
                        // ファイル配置失敗レコードリストの取得
                        errList = request.DeserializeObject<List<DmsFileUploadItem>>(JSON_RES.ERROR_FILE_LIST.ToString());
                        if (0 < errList.Count)
                        {
                            // 対象に存在しないレコードが返却された時には管理Noでエラーリストを表示する
                            foreach (DmsFileUploadItem fileUploadItem in errList)
                            {
                                // A record already in errDic keeps its first message, so each
                                // record appears at most once.
                                if (!errDic.ContainsKey(fileUploadItem.RECORD_ID))
                                {
                                    // rows[0] again requires a convFileInfo row for the returned
                                    // RECORD_ID.
                                    DataRow[] rows = convFileInfo.Select(COLUMNS.RECORD_ID.ToString() + " = '" + fileUploadItem.RECORD_ID + "'");
                                    errDic.Add(
                                        fileUploadItem.RECORD_ID,
                                        "管理NO：" + rows[0][COLUMNS.KANRI_NO.ToString()].ToString() + "," + DmsLanguage.GetText(LabelId.uploadFailed)
                                     );
                                }
                            }
                        }
                    }
                }
            }

            //　リクエスト失敗
            if (!isSuccess)
            {
                // リクエスト失敗はすべてのデータが対象となる
                foreach (DmsFileUploadItem fileUploadItem in convertFileList)
                {
                    // Each converted item whose record is not yet in errDic gets the upload-failed
                    // line; several items of one record yield a single entry.
                    if (!errDic.ContainsKey(fileUploadItem.RECORD_ID))
                    {
                        DataRow[] rows = convFileInfo.Select(COLUMNS.RECORD_ID.ToString() + " = '" + fileUploadItem.RECORD_ID + "'");
                        errDic.Add(
                            fileUploadItem.RECORD_ID,
                            "管理NO：" + rows[0][COLUMNS.KANRI_NO.ToString()].ToString() + "," + DmsLanguage.GetText(LabelId.uploadFailed)
                         );
                    }
                }
            }
        }

        /// <summary>
        /// 作成したファイルを削除する。
        /// </summary>
        /// <param name="convertFilePathDic"></param>
        /// <param name="convertDeleteFileList"></param>
        private void deleteFiles(Dictionary<string, string> convertFilePathDic, List<DmsFileUploadItem> convertDeleteFileList)
        {
            // The File.Exists checks skip paths that were never written or are already gone, so
            // cleanup does not throw for them.
            foreach (string path in convertFilePathDic.Values)
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }

            // These are the files the converter listed for removal, deleted by their LocalPath.
            foreach (DmsFileUploadItem item in convertDeleteFileList)
            {
                if (File.Exists(item.LocalPath))
                {
                    File.Delete(item.LocalPath);
                }
            }
        }

        /// <summary>
        /// エラーメッセージを表示する。
        /// </summary>
        /// <param name="errDic"></param>
        private void showErrorMessage(Dictionary<string, string> errDic)
        {
            StringBuilder errMessage = new StringBuilder();
            // For example, two entries build "\n (first)\n (second)\n", which becomes the argument
            // of message EP0048; an empty dictionary shows no box.
            errMessage.Append("\n");

            if (0 < errDic.Count)
            {
                foreach (string errLog in errDic.Values)
                {
                    errMessage.Append(string.Format(" ({0})\n", errLog));
                }

                // {0} の作成に失敗しました。
                DMSMessageBox.ShowMessage("EP0048", errMessage.ToString());
            }
        }

        /// <summary>
        /// コンバートファイルのステータスを更新する
        /// </summary>
        /// <param name="recordIdList"></param>
        /// <param name="isSuccess"></param>
        public void UpdateConvertFileData(List<string> recordIdList, bool isSuccess)
        {

            // Built from the user info instance and this object's ToString rather than from the
            // form, unlike the other requests in this class.
            using (DmsWebRequest request = new DmsWebRequest(UserInfo.GetInstance(), this.ToString()))
            {
                // 承認図回覧（DWGPUB02:188）コンバートファイルステータス更新
                request.WebAPI = WebAPIDefine.DWGPUB02;
                // ステータスを更新するため更新を行う
                request.ProcId = ProcDefine.P003_SYNC;

                // HTTPリクエスト生成
                // 図面ID
                request.SetParams(JSON_REQ.RECORD_ID_LIST.ToString(), recordIdList);
                // "1" reports success and "0" failure for all listed records alike.
                request.SetParams(JSON_REQ.SUCCESS_FLG.ToString(), isSuccess ? "1" : "0");
                Task<bool> task = request.DoPostAsync();

                if (task.Result)
                {
                    // Only an empty message ID stores the response message and its arguments in
                    // messageId and messageArgs; every other outcome returns without telling the
                    // caller, so callers cannot see whether the update was applied.
                    if (string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        this.messageId = request.ResMessageId;
                        this.messageArgs = request.ResMessageArgs;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
        }
        /// <summary>
        /// ステータス変更のみを行う
        /// </summary>
        /// <param name="recordIds"></param>
        public void updateStatus(string[] recordIds)
        {
            CadToPdf cad = new CadToPdf();
            // Also overwrites convFileList and convFileInfo, the same as the upload path.
            DataTable convertData = GetConvertFileData(recordIds, false);
            if (convertData != null && 0 < convertData.Rows.Count)
            {
                // Marks every passed record ID as successful, not only those in the returned
                // table, and only when at least one file to convert exists.
                UpdateConvertFileData(recordIds.ToList<string>(), true);
            }
        }

    }
}
