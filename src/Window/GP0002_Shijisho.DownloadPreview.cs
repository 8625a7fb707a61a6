/*
 * Handles the file-slot, preview and save buttons of the instruction screen. The swap buttons
 * exchange two adjacent production-instruction file slots (label text, server path and local path
 * together) and then refresh the slot buttons. The download buttons pass one slot's server path
 * and label text to DownloadSeisakuShijiFile. The preview button either fetches the stored PDF for
 * registered or approval modes, or temp-saves and has a web API render a PDF from the header and
 * detail rows. The confirm and register buttons call DoSaveProcess with different flags, and every
 * handler reports caught exceptions through DmsSendException.doAsync.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Util;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指示書画面
    /// </summary>
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 製作指示ファイル２・３入替ボタンをクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void Btn_File1_Swap_Click(object sender, EventArgs e)
        {
            // The label, server path and local path are swapped as a set so that each slot's
            // displayed name stays paired with its paths; the visible and enabled state is then
            // recomputed from IsEditSeisakuOrder for the new arrangement.
            try
            {
                // ラベルの値を入れ替え
                SwapLabelText(Lbl_FileName2, Lbl_FileName3);
                // Swap takes both fields by ref, so the form's own fields exchange values rather
                // than local copies.
                Swap(ref registedServerFilePath2, ref registedServerFilePath3);
                Swap(ref localFilePath2, ref localFilePath3);
                this.VisibleAndEnabledSeisakuOrder(this.IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                // Because the handler is async void, an exception cannot reach the caller, so this
                // awaited report is the only handling it gets before the handler ends.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        /// <summary>
        /// 製作指示ファイル３・４入替ボタンをクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void Btn_File2_Swap_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the slot 2 and 3 swap, shifted one slot; none of these swap
                // handlers ever moves slot 1.
                SwapLabelText(Lbl_FileName3, Lbl_FileName4);
                Swap(ref registedServerFilePath3, ref registedServerFilePath4);
                Swap(ref localFilePath3, ref localFilePath4);
                this.VisibleAndEnabledSeisakuOrder(this.IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        /// <summary>
        /// 製作指示ファイル４・５入替ボタンをクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void Btn_File3_Swap_Click(object sender, EventArgs e)
        {
            try
            {
                // Last adjacent pair, slots 4 and 5, kept in step the same way.
                SwapLabelText(Lbl_FileName4, Lbl_FileName5);
                Swap(ref registedServerFilePath4, ref registedServerFilePath5);
                Swap(ref localFilePath4, ref localFilePath5);
                this.VisibleAndEnabledSeisakuOrder(this.IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        /// <summary>
        /// 製作指示ファイル1ダウンロードボタン時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void Btn_File1_Download_Click(object sender, EventArgs e)
        {
            // The slot's registered server path and its label text are passed with null and true;
            // a false result simply ends the handler, since nothing follows the download.
            try
            {

                // サーバーに登録されてるファイルをダウンロードして開く。
                if (!DownloadSeisakuShijiFile(registedServerFilePath1, null, true, Lbl_FileName1.Text))
                    return;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        /// <summary>
        /// 製作指示ファイル2ダウンロードボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void Btn_File2_Download_Click(object sender, EventArgs e)
        {
            try
            {
                // サーバーに登録されてるファイルをダウンロードして開く。
                if (!DownloadSeisakuShijiFile(registedServerFilePath2, null, true, Lbl_FileName2.Text))
                    return;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        /// <summary>
        /// 製作指示ファイル3ダウンロードボタン時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void Btn_File3_Download_Click(object sender, EventArgs e)
        {
            try
            {
                // サーバーに登録されてるファイルをダウンロードして開く。
                if (!DownloadSeisakuShijiFile(registedServerFilePath3, null, true, Lbl_FileName3.Text))
                    return;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        /// <summary>
        /// 製作指示ファイル4ダウンロードボタン時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void Btn_File4_Download_Click(object sender, EventArgs e)
        {
            try
            {
                // サーバーに登録されてるファイルをダウンロードして開く。
                if (!DownloadSeisakuShijiFile(registedServerFilePath4, null, true, Lbl_FileName4.Text))
                    return;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        /// <summary>
        /// 製作指示ファイル5ダウンロードボタン時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void Btn_File5_Download_Click(object sender, EventArgs e)
        {
            try
            {
                // サーバーに登録されてるファイルをダウンロードして開く。
                if (!DownloadSeisakuShijiFile(registedServerFilePath5, null, true, Lbl_FileName5.Text))
                    return;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        /// <summary>
        /// 指示書プレビューボタン時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void Btn_ShijishoPreview_Click(object sender, EventArgs e)
        {
            // Registered, in-approval and approved modes show the PDF already stored for this
            // revision; any other mode builds a fresh preview from the current screen data.
            try
            {

                // 登録済み・製作指示書登録済みの場合
                if (string.Equals(gamenMode, GAMEN_MODE.TOUROKU_ZUMI.ToString()) ||
                    string.Equals(gamenMode, GAMEN_MODE.SHOUNIN_CHU.ToString()) ||
                    string.Equals(gamenMode, GAMEN_MODE.SHOUNIN_ZUMI.ToString()))
                {
                    // シークレットフォルダのPDFファイルをダウンロードして開く。
                    int kaiteiNoInt;
                    // The revision number must parse as an integer; if it does not, the preview
                    // ends silently with no message.
                    if (int.TryParse(kaiteiNo, out kaiteiNoInt))
                    {
                        kaiteiNoInt = Convert.ToInt32(kaiteiNo);
                    }
                    else
                    {
                        return;
                    }
                    // PDFファイルチェック
                    DmsRecordFile pdfFile = new DmsRecordFile();
                    // The stored file is identified by the header record id plus the revision,
                    // e.g. revision "3" looks up revision 3 of that record.
                    pdfFile.RECORD_ID = recordIdShijishoHeader;
                    pdfFile.KAITEI_NO = kaiteiNoInt;
                    // ダウンロード処理
                    if (pdfFile.DownloadPdf(this, isPreview: true) == false)
                    {
                        return;
                    }
                    // The local path is the hidden folder and file name filled in by DownloadPdf,
                    // joined with the platform separator.
                    string targetPdfFilePath = pdfFile.Hidden_PdfPath + Path.DirectorySeparatorChar + pdfFile.Hidden_PdfFileName;
                    // tifプレビュー
                    string targetExtension = Path.GetExtension(targetPdfFilePath);
                    // The extension check is an exact, case-sensitive match, so only ".tif" goes
                    // to the TIFF viewer and a name ending ".TIF" is opened with Process.Start
                    // instead.
                    if (".tif".Equals(targetExtension))
                    {
                        // The TIFF viewer is given the record id and revision rather than the
                        // downloaded path.
                        var win = new GP0004_TifPreview(recordIdShijishoHeader, kaiteiNoInt);
                        this.OpenGP0004(win);
                    }
                    // tif以外は規定のアプリケーション形式で開く
                    else
                    {
                        // Any other file type is opened by the shell with its associated
                        // application.
                        Process.Start(targetPdfFilePath);
                    }
                    // Returning here keeps the stored-file modes from reaching the temp-save and
                    // render path below.
                    return;
                }

                // 編集中・新規の場合
                string pdfFileName = this.consealmentFolder + "Preview_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".pdf";

                // 入力チェックする。
                Validator.ResetErrorColor(this);
                // 一時保存処理を実施する。
                this.DoSaveProcess(false, false, false, false);

                // The output name is the consealment folder plus "Preview_" and a timestamp in
                // yyyyMMdd_HHmmss form, so two previews within the same second target the same
                // file; the request is disposed when the block ends.
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // WebAPI、処理ID、処理名を入力する。
                    request.WebAPI = WebAPIDefine.DownloadPdf;
                    request.ProcId = ProcDefine.P010010;
                    request.ProcName = DmsLanguage.GetText(LabelId.label_shijishoPreviewProcName);

                    // 製作指示情報、製作影響情報を退避する。
                    Dictionary<string, string> dt = GetHeaderData();

                    // 行番号、明細番号編集
                    ((DataTable)((FpSpread)Spr_ShijishoMeisai).DataSource).AcceptChanges();
                    // The "1=1" filter selects every row, ordered by the on-screen sort number.
                    DataRow[] dr = ((DataTable)((FpSpread)Spr_ShijishoMeisai).DataSource).Select("1=1", SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString());
                    int i = 1;
                    foreach (DataRow row in dr)
                    {
                        // Detail numbers are rewritten 1..n in screen order, directly on the
                        // grid's own rows; e.g. rows with sort numbers 5, 2 and 9 get numbers 2, 1
                        // and 3 respectively.
                        row[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = i.ToString();
                        i++;
                    }

                    // CopyToDataTable builds a separate table, so the later edits do not touch the
                    // grid; with no detail rows it throws InvalidOperationException, which lands
                    // in the catch below.
                    DataTable dtMeisai = dr.CopyToDataTable();

                    // Runs on the copy only, so the grid keeps its values while the request
                    // payload is adjusted.
                    resetNonUsingColumnData(dtMeisai);

                    // Also applied to the copy before it is attached to the request.
                    this.editUchisu(dtMeisai);

                    // パラメータを設定する。

                    // 出力先ディレクトリが存在しない場合
                    if (!Directory.Exists(Path.GetDirectoryName(pdfFileName)))
                    {
                        // 出力先ディレクトリを作成
                        Directory.CreateDirectory(Path.GetDirectoryName(pdfFileName));
                    }

                    // The header dictionary and the renumbered detail table are sent under the
                    // parameter names the PDF service reads.
                    request.SetParams(PDF_PREVIEW_REQUEST_PARAMETERS.header.ToString(), dt);
                    request.SetParams(PDF_PREVIEW_REQUEST_PARAMETERS.meisai.ToString(), dtMeisai);


                    // API実行
                    var retValue = request.DoDownload(Path.GetDirectoryName(pdfFileName), Path.GetFileName(pdfFileName), true);

                    // When Result is false, nothing is opened and nothing more is shown here.
                    if (retValue.Result)
                    {
                        // A non-empty response message id means the API answered with a message
                        // instead of a usable PDF, so the message is shown and the file is not
                        // opened.
                        if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                            return;
                        }

                        // The downloaded PDF is opened with the shell's default application for
                        // .pdf files.
                        var processOpen = Process.Start(pdfFileName);

                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in the temp save, the request or the file opening are all reported
                // here.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        #region 　指示書業務 一連処理(一時保存、社員番号採番、 登録、 確定)

        /// <summary>
        ///  確定ボタンクリック時の操作
        ///  <param name="sender"></param>
        ///  <param name="e"></param>
        /// </summary>
        public async void OnClick_BtnConfirmed_Click(object sender, EventArgs e)
        {
            // Confirmation runs without number assignment; its result is ignored and the form
            // stays open either way.
            try
            {
                // 確定処理を実施する。
                this.DoSaveProcess(saiban: false, confirm: true, csvImport: false, isShijishoSave: false);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        /// <summary>
        ///  登録ボタンクリック時の操作
        ///  <param name="sender"></param>
        ///  <param name="e"></param>
        /// </summary>
        public async void OnClick_BtnRegist_Click(object sender, EventArgs e)
        {
            // Registration runs with both number assignment and confirmation, and the form closes
            // only when DoSaveProcess returns true, so a failed save leaves the user on the
            // screen.
            try
            {
                // 社員番号採番・確定処理を実施する。
                if (!this.DoSaveProcess(true, true, false, false))
                    return;
                // 画面を閉じる
                this.Close();
            }
            catch (Exception ex)
            {
                // Exceptions, including any raised by Close, are reported rather than rethrown.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }
        #endregion
    }
}
