/*
 * Adds two ways to save a document's PDF on top of the framework record-file class. One asks the
 * user for a destination in a save dialog; the other copies into a folder the caller gives. Both
 * first call DownloadPdf, which must succeed before Hidden_PdfPath and Hidden_PdfFileName are
 * used. They then copy that temporary file to a target named RECORD_NAME plus the downloaded
 * file's extension. Outcomes come back as a bool and also through MessageId, ResMessageId and
 * ResMessageArgs, so callers that hide message boxes can still report the result.
 */
using DrawingManagementCommon.Files;
using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using System;
using System.IO;
using System.Windows.Forms;
using DrawingManagementCommon.Node;

using System.Data;

namespace DrawingManagementParking.Files
{
    /// <summary>
    /// DMS「駐車台文書管理システム」用の文書(ﾚｺｰﾄﾞﾌｧｲﾙ)情報クラス
    /// </summary>
    /// <remarks>
    /// 駐車台拡張用の文書(ﾚｺｰﾄﾞﾌｧｲﾙ)情報クラスは、DMSフレームワークに実装された
    /// 文書(ﾚｺｰﾄﾞﾌｧｲﾙ)情報クラスを継承したものであり、
    /// 文書(ﾚｺｰﾄﾞﾌｧｲﾙ)情報クラスのプロパティにアクセスできます。
    /// </remarks>
    class DmsRecordFileParking : DmsRecordFile
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DmsRecordFileParking()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="recordId">レコードID</param>
        /// <param name="kaiteiNo">改訂№</param>
        /// <param name="recordName">文書名</param>
        public DmsRecordFileParking(string recordId, int kaiteiNo, string recordName) : this()
        {
            // Chains to the parameterless constructor, so only these three properties are set here
            // and every other property keeps the base class default.
            RECORD_ID = recordId;
            KAITEI_NO = kaiteiNo;
            RECORD_NAME = recordName;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="node">文書情報の格納されたノードデータ</param>
        public DmsRecordFileParking(DmsNode node) : base(node)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">文書情報の格納されたレコードデータ</param>
        public DmsRecordFileParking(DataRow row) : base(row)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileId">ファイルID</param>
        /// <param name="fileName">ファイル名</param>
        /// <param name="recordName">文書名</param>
        /// <param name="recordId">レコードID</param>
        /// <param name="kaiteiNo">改訂№</param>
        /// <param name="docKindKbn">文書種別区分</param>
        /// <param name="oiNo">押印№</param>
        public DmsRecordFileParking(string fileId, string fileName, string recordName, string recordId, int kaiteiNo,
             string docKindKbn, string oiNo) : base(fileId, fileName, recordName, recordId, kaiteiNo, docKindKbn, oiNo)
        {
        }

        /// <summary>
        /// 「図番属性リスト」から一時フォルダにDLしたPDFファイルを取得し、
        /// SaveFileDialogで指定したパスに保存する。
        /// </summary>
        /// <param name="form">ダウンロード処理を実行する画面</param>
        /// <param name="isMessageBox">メッセージボックスを表示するか(true:する(デフォルト設定),false:しない)</param>
        /// <returns>
        /// 「図番属性リスト」からPDFファイルの取得にすべて成功したら真、失敗したら偽を返す。
        /// PDFファイルの取得に失敗した場合&lt;br/&gt;
        /// “成功しました。(対象ファイルが使用中の場合は失敗しました。)” or &lt;br/&gt;
        /// “図面の取得に失敗しました。” or &lt;br/&gt;
        /// “図面にサーバ上に存在しません。” &lt;br/&gt;
        /// の結果で返す。
        /// </returns>
        /// <remarks>
        /// ダウンロード済のPDFファイルが一時フォルダに存在する場合は、
        /// 当該ファイルの再取得はしない。
        /// </remarks>
        /// 帳票強化ＰＢ対応 BEGIN
        public bool DownloadSavePdfAs(DmsBaseForm form, bool isMessageBox = true, bool isCheckSecurity = false)
        /// 帳票強化ＰＢ対応 END
        {
            // Start and end entries bracket the method, and each exit path logs a different end
            // label, so the log shows which path was taken.
            SetApLog("DmsRecordFileParking DownloadSavePdfAs Start");
            bool ret = false;

            // The temporary PDF must exist before the dialog opens; on failure no dialog is shown
            // and MessageId keeps whatever DownloadPdf set.
            if (!DownloadPdf(form, false, isCheckSecurity))
            {
                // [取得に失敗しました]だった場合、エラーとしない
                if (DmsMessage.IsCanContinu(this.MessageId))
                {
                    // For a message id that IsCanContinu accepts, only the arguments are replaced
                    // with this document's label text, so the shown message names the document
                    // while the id itself is unchanged.
                    this.ResMessageArgs = new string[] { DmsLanguage.GetText(LabelId.LB0164_183) };
                }
                if (isMessageBox)
                {
                    DMSMessageBox.ShowMessage(MessageId, (object[])ResMessageArgs);
                }
                SetApLog("DmsRecordFileParking DownloadSavePdfAs End 1");
                // Returns false here, and the "End 2" log entry is not written on this path.
                return ret;
            }

            // ﾌｧｲﾙ保存ダイアログ表示
            string ext = Path.GetExtension(Hidden_PdfFileName);
            // The suggested name takes only the extension from the temporary file, e.g.
            // RECORD_NAME "A-100" with Hidden_PdfFileName "x.pdf" gives "A-100.pdf".
            string fileName = RECORD_NAME + ext;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = fileName;
            // The using block disposes the dialog on every exit, including the early return for a
            // file in use.
            using (SaveFileDialog dlg = dialog)
            {

                DialogResult result = dlg.ShowDialog(form);
                // On cancel nothing is copied or reported, and the method falls through to return
                // false with the message fields as DownloadPdf left them.
                if (result == DialogResult.OK)
                {
                    try
                    {
                        // A target locked by another program is reported as E0094 with the label
                        // and the bare file name, instead of surfacing as a copy exception.
                        if (IsFileinUse(dlg.FileName))
                        {
                            MessageId = ResMessageId = "E0094";
                            ResMessageArgs = new string[] { DmsLanguage.GetText(LabelId.LB0164_183), Path.GetFileName(dlg.FileName) };
                            if (isMessageBox)
                            {
                                DMSMessageBox.ShowMessage(MessageId, (object[])ResMessageArgs);
                            }
                            // This return skips the final log entry.
                            return ret;
                        }

                        // 一時フォルダのPDFを指定された保存先にコピーする。
                        File.Copy(Path.Combine(Hidden_PdfPath, Hidden_PdfFileName), dlg.FileName, true);
                        // The copy above passes true for overwrite, so an existing file at the
                        // chosen path is replaced.
                        if (isMessageBox)
                        {
                            DMSMessageBox.ShowMessage(DmsMessage.ID_SUCCESS_SAVE, DmsLanguage.GetText(LabelId.LB0164_183));
                        }
                        // Set only after the copy completes, so any exception leaves the result
                        // false.
                        ret = true;
                    }
                    catch (Exception ex)
                    {
                        // 「保存に失敗しました。」
                        MessageId = ResMessageId = DmsMessage.ID_ERROR_SAVE;
                        // The inner message is appended with no separator, e.g. "A" and "B" become
                        // the single argument "AB".
                        if (ex.InnerException != null)
                        {
                            ResMessageArgs = new string[] { ex.Message + ex.InnerException.Message };
                        }
                        else
                        {
                            ResMessageArgs = new string[] { ex.Message };
                        }
                        if (isMessageBox)
                        {
                            DMSMessageBox.ShowMessage(MessageId, (object[])ResMessageArgs);
                        }
                    }
                }
            }
            // Written only for the cancel, success and copy-failure paths.
            SetApLog("DmsRecordFileParking DownloadSavePdfAs End 2" + (ret ? "(成功)" : "(失敗)"));
            return ret;
        }

        /// <summary>
        /// 「図番属性リスト」から一時フォルダにDLしたPDFファイルを取得し、
        /// 指定したパスに保存する。
        /// </summary>
        /// <param name="form">ダウンロード処理を実行する画面</param>
        /// <param name="folderPath">フォルダパス</param>
        /// <param name="isMessageBox">メッセージボックスを表示するか(true:する,false:しない(デフォルト設定))</param>
        /// <returns>
        /// 「図番属性リスト」からPDFファイルの取得にすべて成功したら真、失敗したら偽を返す。
        /// PDFファイルの取得に失敗した場合&lt;br/&gt;
        /// “成功しました。(対象ファイルが使用中の場合は失敗しました。)” or &lt;br/&gt;
        /// “図面の取得に失敗しました。” or &lt;br/&gt;
        /// “図面にサーバ上に存在しません。” &lt;br/&gt;
        /// の結果で返す。
        /// </returns>
        /// <remarks>
        /// ダウンロード済のPDFファイルが一時フォルダに存在する場合は、
        /// 当該ファイルの再取得はしない。
        /// </remarks>
        /// 帳票強化ＰＢ対応 BEGIN
        public bool DownloadSavePdfAt(DmsBaseForm form, string folderPath, bool isMessageBox = false, bool isCheckSecurity = false)
        /// 帳票強化ＰＢ対応 END
        {
            SetApLog("DownloadSavePdfAt Start");

            bool ret = false;

            // Same download step as DownloadSavePdfAs, but with no dialog; isMessageBox defaults
            // to false here, so callers usually read MessageId and ResMessageArgs themselves.
            if (!DownloadPdf(form, false, isCheckSecurity))
            {
                // [取得に失敗しました]だった場合、エラーとしない
                if (DmsMessage.IsCanContinu(this.MessageId))
                {
                    this.ResMessageArgs = new string[] { DmsLanguage.GetText(LabelId.LB0164_183) };
                }
                if (isMessageBox)
                {
                    DMSMessageBox.ShowMessage(MessageId, (object[])ResMessageArgs);
                }
                // No end log entry is written on this path.
                return ret;
            }
            string strFilePath = RECORD_NAME + Path.GetExtension(Hidden_PdfFileName);
            // folderPath is used as given, e.g. "C:\out" with "A-100.pdf" gives
            // "C:\out\A-100.pdf"; this runs outside the try, so a null folderPath throws from
            // Path.Combine before any message is set.
            string copyPdfFilePath = Path.Combine(folderPath, strFilePath);

            if (IsFileinUse(copyPdfFilePath))
            {
                MessageId = ResMessageId = "E0094";
                // The argument is the bare file name without the folder, matching what the dialog
                // variant reports.
                ResMessageArgs = new string[] { DmsLanguage.GetText(LabelId.LB0164_183), strFilePath };
                if (isMessageBox)
                {
                    DMSMessageBox.ShowMessage(MessageId, (object[])ResMessageArgs);
                }
                return ret;
            }

            try
            {
                // An existing file at the target is overwritten. Failures such as a missing folder
                // are caught below and reported as a save error.
                File.Copy(Path.Combine(Hidden_PdfPath, Hidden_PdfFileName), copyPdfFilePath, true);
                if (isMessageBox)
                {
                    DMSMessageBox.ShowMessage(DmsMessage.ID_SUCCESS_SAVE, DmsLanguage.GetText(LabelId.LB0164_183));
                }
                ret = true;
            }
            catch (Exception ex)
            {
                // 「保存に失敗しました。」
                MessageId = ResMessageId = DmsMessage.ID_ERROR_SAVE;

                if (ex.InnerException != null)
                {
                    ResMessageArgs = new string[] { ex.Message + ex.InnerException.Message };
                }
                else
                {
                    ResMessageArgs = new string[] { ex.Message };
                }
                if (isMessageBox)
                {
                    DMSMessageBox.ShowMessage(MessageId, (object[])ResMessageArgs);
                }
            }
            // Written after both the success and the copy-failure paths, but not after the early
            // returns above.
            SetApLog("DownloadSavePdfAt End" + (ret ? "(成功)" : "(失敗)"));

            return ret;
        }
    }
}
