/*
 * Event handlers for the instruction form. Leaving the Txt_Sakuban field posts a SAIBAN request to
 * the GP0002 web API and, on success, fills the header, clears the Excel and attachment fields and
 * rebinds an empty detail grid. Detail grid events do three things: open a drawing preview for the
 * ZU column, mark rows as changed and refresh related data after a cell edit, and build a
 * right-click context menu. The two buttons recall a document by number and import data chosen in
 * GP0002_RicchuDialog. The handlers share form fields such as isUpdated, isSaiban, gamenMode and
 * context. Each handler reports any exception through DmsSendException with the user ID and form
 * name, and it does not rethrow.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Data;
using System.Threading.Tasks;
using DrawingManagementCommon.Error;
using FarPoint.Win.Spread;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// GP0002_Shijisho.Event.cs
    /// </summary>
    public partial class GP0002_Shijisho : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        #region イベント定義

        /// <summary>
        /// 文書一覧呼出作番入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Txt_Sakuban_Leave(object sender, EventArgs e)
        {
            // Because the handler is async void, nothing is rethrown; if a validation, request or
            // UI step throws, the remaining steps are skipped and the catch block reports the
            // exception.
            try
            {
                // Runs first so that error colours left by an earlier failed check do not stay on
                // screen after this check.
                Validator.ResetErrorColor(this); // 入力エラー色を黒に戻す

                // If this check throws, no request is built or sent, and control goes straight to
                // the catch block.
                ValidateSaiban(); // 入力チェック

                // The request object is disposed when the using block ends, after every value has
                // been read from its response.
                using (DrawingManagementCommon.Trans.DmsWebRequest req = new DrawingManagementCommon.Trans.DmsWebRequest(this))
                {
                    req.WebAPI = DrawingManagementCommon.Const.WebAPIDefine.GP0002;
                    req.ProcId = DrawingManagementCommon.Const.ProcDefine.GP0002_SHIJISHO_SITEI;
                    // ProcName is also the parameter for the I0001 success message shown further
                    // down.
                    req.ProcName = DmsLanguage.GetText(LabelId.lbl30007).ToString();

                    // Each parameter key is the enum member name as a string. The (string) casts
                    // give null when nothing is selected, and they throw if SelectedValue holds a
                    // value that is not a string.
                    req.SetParams(SAIBAN_REQUEST_PARAMETERS.ProcType.ToString(), PROC_TYPE.SAIBAN.ToString());
                    req.SetParams(SAIBAN_REQUEST_PARAMETERS.SeihinKbnId.ToString(), (string)Cmb_SeihinKbn.SelectedValue);
                    req.SetParams(SAIBAN_REQUEST_PARAMETERS.SeihinKbnName.ToString(), Cmb_SeihinKbn.Text);
                    req.SetParams(SAIBAN_REQUEST_PARAMETERS.BunshoShuruiId.ToString(), (string)Cmb_Bunsho.SelectedValue);
                    req.SetParams(SAIBAN_REQUEST_PARAMETERS.BunshoShuruiName.ToString(), Cmb_Bunsho.Text);
                    req.SetParams(SAIBAN_REQUEST_PARAMETERS.Sakuban.ToString(), Txt_Sakuban.Text);
                    req.SetParams(SAIBAN_REQUEST_PARAMETERS.Magoban.ToString(), Txt_Magoban.Text);

                    // Reading Result in the next line waits for the post to finish before the
                    // response is used.
                    Task<bool> getSaiban = req.DoPostAsync(true,"");

                    // Both conditions must hold to count as success: the post must return true and
                    // ResMessageId must be blank. In any other case the form keeps its current
                    // contents.
                    if (getSaiban.Result)
                    {
                        if (String.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            isUpdated = true;

                            // I0001(処理に成功しました。)
                            DMSMessageBox.ShowMessage("I0001", req.ProcName);

                            // The Sakuban part of the response is read as a string dictionary. The
                            // indexers below throw KeyNotFoundException if KATASHIKI or NONYU_SAKI
                            // is missing, and the catch block then handles it.
                            Dictionary<string, string> lists = req.DeserializeObject<Dictionary<string, string>>(SAIBAN_RESPONSE_PARAMETERS.Sakuban.ToString());

                            Txt_Katashiki.Text = lists[SAIBAN_RESPONSE_PARAMETERS_SAKUBAN.KATASHIKI.ToString()];
                            Txt_Nonyusaki.Text = lists[SAIBAN_RESPONSE_PARAMETERS_SAKUBAN.NONYU_SAKI.ToString()];

                            // The new header record ID and number come from the response, and
                            // kaiteiNo is reset to "1" for the newly numbered document.
                            recordIdShijishoHeader = req.ResJson[SAIBAN_RESPONSE_PARAMETERS.Record_ID.ToString()].ToString();
                            kaiteiNo = "1";
                            Lbl_ShijishoNo.Text = req.ResJson[SAIBAN_RESPONSE_PARAMETERS.Shijisho_No.ToString()].ToString();
                            Txt_HakkoName.Text = UserInfo.GetInstance().UserName;

                            // 調達文書入力ファイル
                            Lbl_ExcelFileName.Text = String.Empty;
                            // The Excel input file selection is cleared together with its label,
                            // so no path from an earlier document remains.
                            excelFilePath = String.Empty;

                            // 添付ファイル記録
                            Lbl_FileName1.Text = String.Empty;
                            // Each of the five attachment slots is cleared the same way: its
                            // label, its server path and its local path. A stale path in any one
                            // of them would carry over into the new document.
                            registedServerFilePath1 = String.Empty;
                            localFilePath1 = String.Empty;

                            Lbl_FileName2.Text = String.Empty;
                            registedServerFilePath2 = String.Empty;
                            localFilePath2 = String.Empty;

                            Lbl_FileName3.Text = String.Empty;
                            registedServerFilePath3 = String.Empty;
                            localFilePath3 = String.Empty;

                            Lbl_FileName4.Text = String.Empty;
                            registedServerFilePath4 = String.Empty;
                            localFilePath4 = String.Empty;

                            Lbl_FileName5.Text = String.Empty;
                            registedServerFilePath5 = String.Empty;
                            localFilePath5 = String.Empty;

                            // These flags are set only after every field above has been filled in.
                            isSaiban = true;
                            isCheckOut = "1";

                            // 指示書明細テーブル
                            DataTable shijishoMeisaiTable = new DataTable();
                            // The columns must be added before the blank row. The table is bound
                            // to the spread only after both steps.
                            ComplementMeisaiTable(shijishoMeisaiTable);
                            AddEmptyRowMeisaiTable(shijishoMeisaiTable);
                            Spr_ShijishoMeisai.DataSource = shijishoMeisaiTable;

                            // 入力条件を固定
                            SetGamenMode();
                            // The screen mode is set before the enabled states are applied.
                            SetEnabledGamen();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 指示書明細_ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spr_ShijishoMeisai_FlexRangeChanged(object sender, EditorNotifyEventArgs e)
        {
            // Only the ZU column reacts; a range change in any other column does nothing.
            try
            {
                if (e.Column == meisaiColumnIndex.ZU) // 図
                {
                    int gyou = e.Row;

                    // 表示するノート図の情報を取得
                    string filFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[gyou, meisaiColumnIndex.FILE_FLG].Text;//File有無
                    string security = Spr_ShijishoMeisai.ActiveSheet.Cells[gyou, meisaiColumnIndex.SECURITY].Text;

                    // The preview opens only when FILE_FLG is exactly "1" and SECURITY is anything
                    // other than "0". For example, flag "1" with security "2" goes ahead, while
                    // flag "1" with security "0" does nothing.
                    if (string.Equals(filFlg, "1") && !string.Equals(security, "0"))
                    {
                        //PDF発行予約
                        string recordId = Spr_ShijishoMeisai.ActiveSheet.Cells[gyou, meisaiColumnIndex.RECORD_ID_MEISAI].Text;
                        int kaiteiNo;
                        // A revision that is not numeric, such as an empty cell, ends the handler
                        // silently with no message.
                        if (!Int32.TryParse(Spr_ShijishoMeisai.ActiveSheet.Cells[gyou, meisaiColumnIndex.KAITEI_NO].Text, out kaiteiNo))
                        {
                            return;
                        }

                        // This conversion reads the same text that TryParse has just accepted, so
                        // it cannot fail here.
                        int kaiteiNoTmp = Convert.ToInt32(Spr_ShijishoMeisai.ActiveSheet.Cells[gyou, meisaiColumnIndex.KAITEI_NO].Text);

                        DmsRecordFile dmsRecordFile = new DmsRecordFile();
                        dmsRecordFile.RECORD_ID = recordId;
                        dmsRecordFile.KAITEI_NO = kaiteiNoTmp;

                        // If DownloadPdf returns false, nothing is opened.
                        if (dmsRecordFile.DownloadPdf(this, true, false))
                        {
                            // PDF
                            string filePath = dmsRecordFile.Hidden_PdfPath + Path.DirectorySeparatorChar + dmsRecordFile.Hidden_PdfFileName;
                            string pdfExtension = Path.GetExtension(filePath);

                            // The comparison is exact and case-sensitive. ".tif" opens the TIF
                            // preview form, while ".TIF" or any other extension goes to
                            // Process.Start.
                            if(".tif".Equals(pdfExtension))
                            {
                                //TIF画面起動
                                GP0004_TifPreview gP0004_TifPreview = new GP0004_TifPreview(recordId, kaiteiNoTmp);
                                this.OpenGP0004(gP0004_TifPreview);
                            }
                            else
                            {
                                //PDFファイルを既定のアプリケーションで開く
                                Process.Start(filePath);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 指示書明細_セル入力後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spr_ShijishoMeisai_ChangeEvent(object sender, ChangeEventArgs e)
        {
            try
            {
                // Drawing numbers are upper-cased in place, so "ab-12" becomes "AB-12" before the
                // lookups below use the value.
                if (e.Column == meisaiColumnIndex.ZUBAN)
                {
                    Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, e.Column].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, e.Column].Text.ToUpper();
                }

                // A row is flagged ROW_ADD_FLG "1" only when the edited cell is unlocked and is
                // one of the ten editable columns. Edits to locked cells or to other columns leave
                // the flag unchanged.
                if (Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, e.Column].Locked == false
                    && (e.Column == meisaiColumnIndex.A || e.Column == meisaiColumnIndex.B || e.Column == meisaiColumnIndex.C || e.Column == meisaiColumnIndex.D
                    || e.Column == meisaiColumnIndex.ZUBAN || e.Column == meisaiColumnIndex.SAGYO || e.Column == meisaiColumnIndex.HINMEI
                    || e.Column == meisaiColumnIndex.ZAISHITSU || e.Column == meisaiColumnIndex.KATASHIKI || e.Column == meisaiColumnIndex.BIKO))
                {
                    Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.ROW_ADD_FLG].Text = "1";
                }

                // A drawing number edit fetches the drawing attributes first and then the maker
                // and order information, in that order.
                if (e.Column == meisaiColumnIndex.ZUBAN)
                {
                    SetZubanZokuseiInfo(e.Row, false);// 図番属性、文書種類など取得
                    SetMakerAndHacchuJouhou(e.Row, true); // メーカー、発注情報取得
                }

                if (e.Column == meisaiColumnIndex.SAGYO)
                {
                    SetMakerAndHacchuJouhou(e.Row, true); // メーカー、発注情報取得
                }

                // SetKumizu runs only when the row's SAGYO cell is not blank. For example, an edit
                // to column A with an empty SAGYO skips it.
                if (e.Column == meisaiColumnIndex.A
                    || e.Column == meisaiColumnIndex.B
                    || e.Column == meisaiColumnIndex.C
                    || e.Column == meisaiColumnIndex.D
                    || e.Column == meisaiColumnIndex.SAGYO)
                {
                    if (!String.IsNullOrWhiteSpace(Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.SAGYO].Text))
                    {
                        SetKumizu(e.Row); // 明細グリッド組図編集ボタン活性制御
                    }
                }

                // Edited HINMEI, ZAISHITSU and KATASHIKI cells are painted Aquamarine.
                if (e.Column == meisaiColumnIndex.HINMEI)
                {
                    Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.HINMEI].BackColor = Color.Aquamarine;
                }

                if (e.Column == meisaiColumnIndex.ZAISHITSU)
                {
                    Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.ZAISHITSU].BackColor = Color.Aquamarine;
                }

                if (e.Column == meisaiColumnIndex.KATASHIKI)
                {
                    Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.KATASHIKI].BackColor = Color.Aquamarine;
                }

                // When the Register button is disabled, true is passed for the edited row.
                EnabledShijishoMaisaiSpread(e.Row, !Btn_Regist.Enabled);

                // This runs last for every edited column, after the column-specific steps above.
                ChangeValue(e.Row); // 変更行のみ指示書番号、メーカー、発注元、発注先セット
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 指示書明細_セルクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spr_ShijishoMeisai_CellClick(object sender, CellClickEventArgs e)
        {
            // Only right clicks are handled; any other button leaves the handler without doing
            // anything.
            try
            {
                // 右クリックの場合　
                if (e.Button == MouseButtons.Right)
                {
                    // 行、列ヘッダーの場合　Context起動しない
                    if (e.RowHeader || e.ColumnHeader) return;

                    // 一覧呼出画面から起動時に行挿入、行削除、表示設定を非表示
                    if ((GAMEN_MODE.SANSHO.ToString()).Equals(this.gamenMode) ||
                        (GAMEN_MODE.TOUROKU_ZUMI.ToString()).Equals(this.gamenMode) ||
                        (GAMEN_MODE.SHOUNIN_CHU.ToString()).Equals(this.gamenMode) ||
                        (GAMEN_MODE.SHOUNIN_ZUMI.ToString()).Equals(this.gamenMode)
                    )
                    {
                        return;
                    }

                    // 右クリック箇所が未選択の場合　右クリックの場合は複数選択済にクリア
                    if (!Spr_ShijishoMeisai.ActiveSheet.IsSelected(e.Row, e.Column))
                    {
                        if ((Control.ModifierKeys & Keys.Control) != Keys.Control) Spr_ShijishoMeisai.ActiveSheet.ClearSelection();

                        Spr_ShijishoMeisai.ActiveSheet.AddSelection(e.Row, e.Column, 1, 1);
                    }

                    // This is checked after the selection change above, so it reflects what the
                    // menu will act on.
                    bool isMultiRowSelected = isMultiRow(Spr_ShijishoMeisai);

                    // A new menu is built on every right click.
                    this.context = new ContextMenuStrip();

                    // The order in which items are added matters, because the code below enables
                    // or disables them by index: 0 InsertRow, 1 DeleteRow, 2 TehaiTorikeshi, 3
                    // TehaiTorikeshiKaijo, 4 SaiShutoku, 5 TenkaiBuhin.
                    this.context.Items.Add(DmsLanguage.GetText(LabelId.lbl30013).ToString(), null, new EventHandler(this.InsertRow));
                    this.context.Items.Add(DmsLanguage.GetText(LabelId.lbl30009).ToString(), null, new EventHandler(this.DeleteRow));
                    this.context.Items.Add(DmsLanguage.GetText(LabelId.lbl30014).ToString(), null, new EventHandler(this.TehaiTorikeshi));
                    this.context.Items.Add(DmsLanguage.GetText(LabelId.lbl30003).ToString(), null, new EventHandler(this.TehaiTorikeshiKaijo));
                    this.context.Items.Add(DmsLanguage.GetText(LabelId.lbl30012).ToString(), null, new EventHandler(this.SaiShutoku));
                    this.context.Items.Add(DmsLanguage.GetText(LabelId.lbl06017).ToString(), null, new EventHandler(this.TenkaiBuhin));

                    // 複数範囲選択時に行挿入、行削除を制御
                    if (isMultiRowSelected)
                    {
                        // With several rows selected, items 0, 4 and 5 are disabled, while
                        // DeleteRow stays enabled.
                        this.context.Items[0].Enabled = false;
                        this.context.Items[4].Enabled = false;
                        this.context.Items[5].Enabled = false;
                    }
                    else
                    {
                        // With a single row, TenkaiBuhin is enabled only when the row's
                        // BUNSHO_SHURUI equals BUNSHO_SHURUI_BUHINHYOU and its SAGYO cell is not
                        // blank.
                        if ((BUNSHO_SHURUI_BUHINHYOU).Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.BUNSHO_SHURUI].Text)
                            )
                        {
                            if (!string.IsNullOrWhiteSpace(Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.SAGYO].Text))
                            {
                                this.context.Items[5].Enabled = true;
                            }
                            else
                            {
                                this.context.Items[5].Enabled = false;
                            }
                        }
                        else
                        {
                            this.context.Items[5].Enabled = false;
                        }
                    }

                    // The cancel and undo-cancel items follow only the clicked row's
                    // TEHAI_TORIKESHI_FLG, even when several rows are selected; exactly one of the
                    // two is enabled.
                    if ("1".Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text))
                    {
                        this.context.Items[2].Enabled = false; //手配取消
                        this.context.Items[3].Enabled = true;  //手配取消解除
                    }
                    else
                    {
                        this.context.Items[2].Enabled = true;  //手配取消
                        this.context.Items[3].Enabled = false; //手配取消解除
                    }

                    // The menu appears at the click coordinates, measured relative to the spread
                    // control.
                    this.context.Show(Spr_ShijishoMeisai, e.X, e.Y);
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        // 文書一覧呼出
        private async void Btn_ShijishoYobidashi_Click(object sender, EventArgs e)
        {
            try
            {

                // 入力エラー色を黒に戻す
                Validator.ResetErrorColor(this);

                // If this check throws, the search below is skipped.
                ValidateShijishoYobidashi(); // 入力チェック

                // The status message is cleared before the recall, so it does not keep text from
                // an earlier action.
                StatusMessage = "";
                // 指示書入力画面
                SearchLoadUpd(Txt_ShijishoNoYobidashi.Text);

            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        // 取込
        private async void Btn_Torikomi_Click(object sender, EventArgs e)
        {
            // The dialog receives the current Txt_Sakuban text and two empty strings, and it is
            // disposed when the using block ends.
            using (GP0002_RicchuDialog dialog = new GP0002_RicchuDialog(this.Txt_Sakuban.Text, "", ""))
            {
                // ダイアログ表示
                dialog.ShowDialog();
                // If no sakuban was chosen in the dialog, nothing else happens.
                if (dialog.IsSelectedSakuban())
                {
                    // The wait cursor is set before reading the dialog values and importing.
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    Application.UseWaitCursor = true;

                    string sakuban = dialog.getSakuban();//作番
                    string tehaiiraiTanto = dialog.getTehaiiraiTanto();//手配依頼者
                    string tehaiiraiTantoCode = dialog.getTehaiiraiTantoCode();//コード
                    string tehaiiraiday = dialog.getTehaiiraiday();// 日付
                    string eigyoshocode = dialog.getEigyoshocode(); // 支社・部署
                    string uriagetuki = dialog.getUriagetuki(); // 売上月
                    string bkname = dialog.getBkname();// 営業所
                    string SQNO = dialog.getSQNO(); // SQNO
                    string tistatus = dialog.getTistatus(); //Ti

                    // The outer finally restores the cursor on every path, including the early
                    // return when the user declines QS0004. The inner catch reports exceptions
                    // instead of letting them escape the async void handler.
                    try
                    {
                        try
                        {
                            // The QS0004 confirmation appears only when detail rows already exist;
                            // otherwise the import starts directly.
                            if (hasMeisaiRecord()) // 明細情報有無
                            {
                                if (System.Windows.Forms.DialogResult.Yes != DMSMessageBox.ShowMessage("QS0004"))
                                {
                                    return;
                                }
                            }

                            // Calls ImportSiyo with "0" as the first argument, followed by the
                            // nine values read from the dialog.
                            this.ImportSiyo("0", sakuban, tehaiiraiTanto, tehaiiraiTantoCode, tehaiiraiday, eigyoshocode, uriagetuki, bkname, SQNO, tistatus);

                        }
                        catch (Exception ex)
                        {
                            await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                        }

                    }
                    finally
                    {
                        Cursor.Current = System.Windows.Forms.Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                }
            }
        }

        #endregion イベント定義
    }
}
