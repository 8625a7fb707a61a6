/*
 * Event handlers for the parts-list input form's controls. Four icon handlers each toggle one
 * panel's visibility, swap the icon between the plus and minus images, and then call
 * adjustMeisaiHeight so the detail area is resized to the new layout. The numbering handler posts
 * a request and, on success, stores the returned record id, document number and revision in form
 * fields; the file-import handler reads those same fields to locate and download the record's
 * Excel file. The remaining handlers open a referenced file from a checklist row and normalise
 * revision-note input. Every handler reports any exception through DmsSendException.doAsync with
 * the current user id and the form name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

using DrawingManagement;
using DrawingManagement.Common;
using DrawingManagementParking;
using DrawingManagementParking.Common;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// [部品票承認図] 指示書兼チェックリスト発行入力画面
    /// </summary>
    public partial class GP0001R_Buhinhyo : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        /// <summary>
        /// [+]アイコン/[-]アイコンのクリックイベント　(初期情報の表示/非表示の制御)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void imgImport_Click(object sender, EventArgs e)
        {
            // The handler is async void, so an exception that escaped it would be rethrown on the
            // WinForms synchronization context; the try/catch keeps every failure on the reporting
            // path instead.
            try
            {
                // The icon itself holds the panel state, and the check compares references to the
                // ImgPlus instance. If any Image object other than ImgPlus is assigned to the
                // icon, every later click takes the hide branch.
                if (this.imgImport.Image == this.ImgPlus)
                {
                    // 初期情報のパネルを表示する
                    this.Lay_ImportBase.Visible = true;
                    // Showing the minus icon marks the panel as open, so the next click takes the
                    // else branch and hides it again.
                    this.imgImport.Image = this.ImgMinus;
                }
                else
                {
                    // 初期情報のパネルを非表示する
                    this.Lay_ImportBase.Visible = false;
                    this.imgImport.Image = this.ImgPlus;
                }

                // 明細部の高さを調整する
                this.adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                // The exception report is awaited inside the catch, with the user id taken from
                // the UserInfo singleton and the form's Name identifying the screen.
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// [+]アイコン/[-]アイコンのクリックイベント　(改訂付記欄の表示/非表示の制御)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void imgKaitei_Click(object sender, EventArgs e)
        {
            try
            {
                // This works the same way as the initial-information toggle: reference comparison
                // against ImgPlus, then a visibility swap and a height recalculation.
                if (this.imgKaitei.Image == this.ImgPlus)
                {
                    // 改訂付記欄のパネルを表示する。
                    this.Lay_Kaitei.Visible = true;
                    this.imgKaitei.Image = this.ImgMinus;
                }
                else
                {
                    // 改訂付記欄のパネルを非表示する
                    this.Lay_Kaitei.Visible = false;
                    this.imgKaitei.Image = this.ImgPlus;
                }

                // 明細部の高さを調整する
                this.adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// [+]アイコン/[-]アイコンのクリックイベント　(作成文書選択の表示/非表示の制御)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void imgWork_Click(object sender, EventArgs e)
        {
            // The height recalculation runs after the visibility change, so it sees the panel's
            // new state.
            try
            {
                if (this.imgWork.Image == this.ImgPlus)
                {
                    // 作成文書選択のパネルを表示する。
                    this.Lay_WorkBase.Visible = true;
                    this.imgWork.Image = this.ImgMinus;
                }
                else
                {
                    // 作成文書選択のパネルを非表示する
                    this.Lay_WorkBase.Visible = false;
                    this.imgWork.Image = this.ImgPlus;
                }

                // 明細部の高さを調整する
                this.adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// [+]アイコン/[-]アイコンのクリックイベント　(提出図面・帳票の表示/非表示の制御)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void imgKiji_Click(object sender, EventArgs e)
        {
            try
            {
                // This toggle follows the same pattern for the submitted drawings/forms panel. The
                // height is recalculated on both branches.
                if (this.imgKiji.Image == this.ImgPlus)
                {
                    // 提出図面・帳票のパネルを表示する。
                    this.Lay_Kiji.Visible = true;
                    this.imgKiji.Image = this.ImgMinus;
                }
                else
                {
                    // 提出図面・帳票のパネルを非表示する
                    this.Lay_Kiji.Visible = false;
                    this.imgKiji.Image = this.ImgPlus;
                }

                // 明細部の高さを調整する
                this.adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// [+]アイコン/[-]アイコンをクリックした時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void img_Click(object sender, EventArgs e)
        {
            // Unlike the four toggles above, this handler changes no visibility and no image; it
            // only recalculates the detail height.
            try
            {
                // 明細部の高さを調整する
                this.adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// [図面ファイル取込]ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_ImportFile_Click(object sender, EventArgs e)
        {
            try
            {
                // This flag becomes true only when the download path below succeeds. It then
                // suppresses the fallback that uses mainFileName or a file dialog.
                bool imported = false;

                DrawingManagementCommon.Files.DmsRecordFile dmsRecordFile = new DrawingManagementCommon.Files.DmsRecordFile();
                // The descriptor is built from the form's record id, record name and displayed
                // revision, which Btn_Saiban_Click sets after numbering.
                dmsRecordFile.RECORD_ID = this.receiveRecordId;
                dmsRecordFile.RECORD_NAME = this.recordRecordName;
                // Int32.Parse throws if displayKaiteiNo is not an integer string, and the catch
                // below reports the error. Right after numbering, displayKaiteiNo is "0", so
                // KAITEI_NO becomes 0.
                dmsRecordFile.KAITEI_NO = Int32.Parse(this.displayKaiteiNo);
                // SetHiddenPath is called only after id, name and revision are assigned. The local
                // path on the next line is read from Hidden_PdfPath and Hidden_FileName.
                dmsRecordFile.SetHiddenPath();

                string ExcelPath = dmsRecordFile.Hidden_PdfPath + Path.DirectorySeparatorChar + dmsRecordFile.Hidden_FileName;

                // A download is attempted only when no file exists at that local path. If a file
                // is already there, imported stays false and the handler falls through to the
                // mainFileName branch; it does not import from ExcelPath.
                if (!System.IO.File.Exists(ExcelPath))
                {
                    bool dowlResult = false;
                    dowlResult = dmsRecordFile.DowonloadEditFile(this, false, true);
                    if (dowlResult)
                    {
                        // The extension check uses String.Equals, which is ordinal and
                        // case-sensitive, so Path.GetExtension must match one of the three
                        // constants exactly, including letter case.
                        if (CON_EXCEL_EXTENTION_XLS.Equals(Path.GetExtension(ExcelPath)) || CON_EXCEL_EXTENTION_XLSX.Equals(Path.GetExtension(ExcelPath)) || CON_EXCEL_EXTENTION_XLSM.Equals(Path.GetExtension(ExcelPath)))
                        {
                            this.importExcel(ExcelPath, true);
                        }
                        else
                        {
                            DrawingManagementCommon.DMSMessageBox.ShowMessage("ES0012", System.IO.Path.GetFileName(this.mainFileName));
                        }
                        // This is set whenever the download succeeded, even if the extension was
                        // rejected. A downloaded non-Excel file therefore shows the error message
                        // and skips the file dialog.
                        imported = true;
                    }
                }

                if (!imported)
                {
                    // Excel
                    if (String.IsNullOrWhiteSpace(this.mainFileName))
                    {
                        // The dialog opens only when no file name is remembered. Once a file is
                        // chosen it is stored in mainFileName, so later clicks reuse that file
                        // without asking.
                        OpenFileDialog dialog = new OpenFileDialog();
                        dialog.Filter = DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LABEL_EXCEL);
                        dialog.Title = DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.EXCEL_OPEN_TITLE);

                        // Cancelling returns at once, before the file label is updated.
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            this.mainFileName = dialog.FileName;
                            dialog = null;
                        }
                        else { return; }
                    }
                    // The same case-sensitive extension test is applied to the remembered or
                    // chosen file.
                    if (CON_EXCEL_EXTENTION_XLS.Equals(Path.GetExtension(this.mainFileName)) || CON_EXCEL_EXTENTION_XLSX.Equals(Path.GetExtension(this.mainFileName)) || CON_EXCEL_EXTENTION_XLSM.Equals(Path.GetExtension(this.mainFileName)))
                    {
                        this.importExcel(this.mainFileName, true);
                    }
                    else
                    {
                        DrawingManagementCommon.DMSMessageBox.ShowMessage("ES0012", System.IO.Path.GetFileName(this.mainFileName));

                    }
                }


                // The label always shows the name taken from mainFileName, even on the download
                // path, where mainFileName may not have changed.
                this.Lbl_MainFile.Text = System.IO.Path.GetFileName(this.mainFileName);
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// [採番]ボタンを押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Saiban_Click(object sender, EventArgs e)
        {
            // validateSaiban runs before anything else. If it throws, the catch reports the error
            // and the sheet is never switched to read-only.
            try
            {
                // 入力チェック実施
                this.validateSaiban();

                // 明細部チェックリストを編集不可に設定する
                this.Spr_Result.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;

                // [採番]リクエスト作成
                using (DrawingManagementCommon.Trans.DmsWebRequest _reqestSaiban = new DrawingManagementCommon.Trans.DmsWebRequest(this))
                {
                    // This request is identified by the numbering process id and the save-data Web
                    // API. Each parameter is keyed by the ToString name of a SAVE_REQ_PARAMS or
                    // DATA_KBN_PARAMS member.
                    _reqestSaiban.ProcId = DrawingManagementCommon.Const.ProcDefine.PROC_SAIBAN;
                    _reqestSaiban.ProcName = DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.BUTTON_SAIBAN); // [採番]
                    _reqestSaiban.WebAPI = DrawingManagementCommon.Const.WebAPIDefine.WEBAPI_SAVEDATA;
                    _reqestSaiban.SetParams(SAVE_REQ_PARAMS.ProcType.ToString(), "SAIBAN");
                    // For both the product and the document combo boxes, the request sends both
                    // the selected value and the displayed text.
                    _reqestSaiban.SetParams(SAVE_REQ_PARAMS.SEIHIN_CD.ToString(), Cmb_Seihin.SelectedValue);            // 製品
                    _reqestSaiban.SetParams(SAVE_REQ_PARAMS.SEIHIN_TYPE.ToString(), Cmb_Seihin.Text);                   // 製品
                    _reqestSaiban.SetParams(SAVE_REQ_PARAMS.DOCTYPE_VALUE.ToString(), Cmb_Bunsho.SelectedValue);        // 作成文書
                    _reqestSaiban.SetParams(SAVE_REQ_PARAMS.DOCTYPE_TEXT.ToString(), Cmb_Bunsho.Text);                  // 作成文書
                    _reqestSaiban.SetParams(SAVE_REQ_PARAMS.HINMEI.ToString(), Txt_Hinmei.Text);                       // 品名
                    _reqestSaiban.SetParams(SAVE_REQ_PARAMS.KATASHIKI.ToString(), Txt_Katashiki.Text);                  // 形式
                    _reqestSaiban.SetParams(DATA_KBN_PARAMS.DataKbn.ToString(), "R");  // アクセス権限

                    // The only difference between the two branches below is the boolean passed to
                    // DoPostAsync.
                    Task<bool> ret = null;
                    // 引継モードの採番はアクセス権限をスキップする（DmsBaseForm.cs->isRyuyoで判断する）
                    if (this.isRyuyo)
                    {
                        ret = _reqestSaiban.DoPostAsync(false);
                    }
                    else
                    {
                        ret = _reqestSaiban.DoPostAsync(true);
                    }

                    // Reading Result blocks the UI thread until the post completes. If it returns
                    // false, nothing else happens, and the checklist stays read-only as set above.
                    if (ret.Result)
                    {
                        // When IsCanContinu rejects the response message id, the form closes at
                        // once and none of the state below is changed.
                        if (!DrawingManagementCommon.Message.DmsMessage.IsCanContinu(_reqestSaiban.ResMessageId))
                        {
                            this.Close();
                            return;
                        }

                        else
                        {
                            // Only in isRyuyo mode, a non-empty message other than I0001 is shown
                            // and the handler stops. The button stays enabled and the sheet stays
                            // read-only, so numbering can be tried again.
                            if (this.isRyuyo && !String.IsNullOrWhiteSpace(_reqestSaiban.ResMessageId)
                                && !_reqestSaiban.ResMessageId.Equals("I0001"))   // 成功メッセージ以外
                            {
                                DrawingManagementCommon.DMSMessageBox.ShowMessage(_reqestSaiban.ResMessageId, _reqestSaiban.ResMessageArgs);
                                return;
                            }

                            // The response is read by the SAVE_RES_PARAMS names. These fields are
                            // what Btn_ImportFile_Click later uses to build the record file
                            // descriptor.
                            this.receiveRecordId = _reqestSaiban.DeserializeObject<String>(GP0001R_Buhinhyo.SAVE_RES_PARAMS.RecordId.ToString()); // [採番]で発行されたRecordIdを格納
                            this.recordRecordName = _reqestSaiban.DeserializeObject<String>(GP0001R_Buhinhyo.SAVE_RES_PARAMS.SaibanVal.ToString()); // [採番]で発行された文書番号をセット
                            // The stored revision and the displayed revision differ:
                            // recordKaiteiNo is "1" while displayKaiteiNo is "0". The label
                            // therefore reads △0, and a later import parses 0 as KAITEI_NO.
                            this.recordKaiteiNo = "1";  // [採番]で新規作成された場合は、改訂は１となる
                            this.displayKaiteiNo = "0";
                            // SaibanVal is deserialized a second time here for the drawing-number
                            // label. It holds the same key as recordRecordName.
                            this.Lbl_Zuban.Text = _reqestSaiban.DeserializeObject<String>(GP0001R_Buhinhyo.SAVE_RES_PARAMS.SaibanVal.ToString());
                            this.Lbl_KaiteiNo.Text = "△" + this.displayKaiteiNo;
                            this.Lbl_Status.Text = "【" + DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LABEL_TEMP) + "】"; // [一時] ※一時保存なので、[作成中]にならない。仕様合っている。

                            // [採番]ボタンはこれ以上押させない
                            this.Btn_Saiban.Enabled = false;

                            // (1)作成文書選択
                            // [採番]ボタンを押下した時点で[作成文書]は選択不可になるので、ここで記載する
                            this.Cmb_Bunsho.Enabled = false;

                            // (2)更新時のみ操作可能なボタンをEnableTrueに設定
                            this.ControlEnabled(true);

                            // (3)明細部チェックリストを編集可能に設定する
                            this.Spr_Result.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;

                            // [PDF表示]ボタンは押下できないようにする
                            this.Btn_PDFPreview.Enabled = false;

                            // 明細部の各IDの情報を書き換える ※作番から改訂してる場合があるので必要
                            this.resetMeisaiId(false);

                            // isUpdated is set only at the end of the successful numbering path,
                            // after every control change above has been applied.
                            this.isUpdated = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// チェックリストのセルをクリックした場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spr_Result_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                // Only clicks in the drawing column are handled. Inside that column, only cells
                // whose type is HyperLinkCellType go on to open a file.
                if (e.Column == this.colIdx_Zu)
                {
                    //アクティブシート取得
                    SheetView sheet = this.Spr_Result.ActiveSheet;

                    //セル種別取得
                    if (sheet.GetCellType(e.Row, e.Column) is HyperLinkCellType)
                    {
                        //図番が無ければ終了
                        string recordId = sheet.Cells[e.Row, this.colIdx_RECORD_ID].Text.ToString();
                        // Rows with an empty record id are ignored. The revision on the next line
                        // is parsed with Convert.ToInt32, so an empty or non-numeric revision cell
                        // throws, and the catch reports it.
                        if (!string.IsNullOrEmpty(recordId))
                        {
                            //参照ファイル情報取得
                            int kaiteiNo = Convert.ToInt32(sheet.Cells[e.Row, this.colIdx_KAITEI_NO].Text.ToString());
                            string recordName = sheet.Cells[e.Row, this.colIdx_Zuban].Text.ToString();
                            // The descriptor is filled from the row's hidden id, revision and
                            // drawing-number columns. The explicit cast of the command singleton
                            // to DmsCommandParking throws InvalidCastException if the singleton is
                            // a different type.
                            DrawingManagementCommon.Files.DmsRecordFile dmsRecordFile = new DrawingManagementCommon.Files.DmsRecordFile();
                            dmsRecordFile.RECORD_ID = recordId;
                            dmsRecordFile.KAITEI_NO = kaiteiNo;
                            dmsRecordFile.RECORD_NAME = recordName;

                            //ファイル展開～オープン処理
                            await Task.Yield(); // 先にクリック描画を完了させて、その後ファイルオープン処理を行う
                            ((DrawingManagementParking.Common.DmsCommandParking)DrawingManagement.Common.DmsCommand.GetInstance()).OpenDisplayableRefFile(this, dmsRecordFile, false);

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 改訂付記を押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spr_Kaitei_ChangeEvent(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            try
            {
                // 改定指示書の場合は、大文字に変換を行う
                if (e.Column == this.colIdx_Kaitei_Shijisho)
                {
                    // The text is replaced with its ToUpper form, which uses the current culture's
                    // casing rules.
                    this.Spr_Kaitei.ActiveSheet.Cells[e.Row, e.Column].Text = this.Spr_Kaitei.ActiveSheet.Cells[e.Row, e.Column].Text.ToUpper();
                }

                // 年月日の場合は、YYYYMMDDに変換を行う
                if (e.Column == this.colIdx_Kaitei_Date)
                {
                    // The date cell's text is replaced with the value reEditDate returns for it,
                    // called with false.
                    this.Spr_Kaitei.ActiveSheet.Cells[e.Row, e.Column].Text =
                        this.reEditDate(this.Spr_Kaitei.ActiveSheet.Cells[e.Row, e.Column].Text, false);
                }
            }
            catch (Exception ex)
            {
                // Errors raised while normalising the cell are reported the same way as in the
                // other handlers; the cell keeps whatever text it had when the error occurred.
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}
