/*
 * Runs the command actions of the order-sheet form: the right-click menu on the detail spread,
 * number assignment, recall by number, import from a search dialog, PDF preview and temporary
 * save. Each handler catches its own exceptions and reports them through DmsSendException.doAsync
 * with the user id and form name; the search handler instead shows the outer exception with
 * ShowException. The handlers share form state: gamenMode, recordIdShijishoHeader, kaiteiNo, the
 * isSaiban, isUpdated, isPreview and isCheckOut flags, and the DataTable bound to
 * Spr_ShijishoMeisai. Preview runs DoSaveProcess before it builds any request, and number
 * assignment binds a fresh detail table before it refreshes the screen mode and enabled state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementParking.Common;
using DrawingManagementCommon.Const;
using DrawingManagementParking.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Validation;
using System.Windows.Forms.VisualStyles;
using DrawingManagementCommon.Trans;
using static DrawingManagementCommon.Const.ConstValue;
using System.Data.OleDb;
using Newtonsoft.Json;
using FarPoint.Win;
using System.IO;
using DrawingManagementCommon.Files;
using System.Security.Cryptography;
using DrawingManagementCommon.Lang;
using System.Diagnostics;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指図書入力の画面
    /// </summary>
    public partial class GP0002A_Shijisho : DmsBaseForm
    {
        #region スプレッドメニュー表示
        /// <summary>
        /// 処理概要: スプレッドメニューを表示します。
        /// </summary>
        /// <param name="e">セルクリックイベントデータ</param>
        private async void ShowContextMenuStrip(CellClickEventArgs e)
        {
            try
            {
                //スプレッドの右クリックが、ヘッダ部以外で行われた場合
                if (e.Button == MouseButtons.Right && !e.RowHeader && !e.ColumnHeader)
                {
                    // In modes listed in dispPreviewDlList no menu is built at all, and the method
                    // returns before the selection is touched.
                    if(fnc.dispPreviewDlList.Contains(gamenMode))
                    {
                        return;
                    }

                    // 右クリックされたセルが選択されていないならば、そのセルを選択
                    if (!Spr_ShijishoMeisai.ActiveSheet.IsSelected(e.Row, e.Column))
                    {
                        // CTRLキー非押下の場合は選択クリアする
                        if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) != Keys.Control)
                        {
                            // Without Ctrl, right-clicking an unselected cell replaces the
                            // selection; with Ctrl held, the clicked cell is added to the existing
                            // selection.
                            Spr_ShijishoMeisai.ActiveSheet.ClearSelection();
                        }

                        // The clicked cell becomes active and is added as a 1x1 selection, so
                        // isMultiRow and the menu handlers see it as part of the selection.
                        Spr_ShijishoMeisai.ActiveSheet.SetActiveCell(e.Row, e.Column);
                        Spr_ShijishoMeisai.ActiveSheet.AddSelection(e.Row, e.Column, 1, 1);
                    }

                    //複数行が選択されているか
                    bool isMulti = isMultiRow(Spr_ShijishoMeisai);

                    //基本1行のみの操作とすること。
                    context = new ContextMenuStrip();
                    //---------------------------
                    // 追加
                    //---------------------------                            
                    context.Items.Add(DmsLanguage.GetText(LabelId.Tuika.ToString()), null, new EventHandler(Btn_ClickEditRows));

                    //---------------------------
                    // 削除
                    //---------------------------  
                    context.Items.Add(DmsLanguage.GetText(LabelId.SakuJo.ToString()), null, new EventHandler(Btn_ClickRemove));

                    //---------------------------
                    // 手配ｹﾞﾝﾊﾞｰ取消
                    //---------------------------                    
                    context.Items.Add(DmsLanguage.GetText(LabelId.TehaiGenkyu.ToString()), null, new EventHandler(Btn_ClickTehaiTorikeshi));

                    //---------------------------
                    // 手配ｹﾞﾝﾊﾞｰ取消解除
                    //---------------------------                    
                    context.Items.Add(DmsLanguage.GetText(LabelId.TehaiTorikeshiKaijo), null, new EventHandler(Btn_ClickTehaiTorikeshiCancel));

                    //---------------------------
                    // 再取得
                    //---------------------------
                    context.Items.Add(DmsLanguage.GetText(LabelId.SaiShutoku.ToString()), null, new EventHandler(SaiShutoku));

                    //---------------------------
                    // 品番展開
                    //---------------------------
                    context.Items.Add(DmsLanguage.GetText(LabelId.HinbanTenkai.ToString()), null, new EventHandler(TenkaiBuhin));

                    //---------------------------
                    // 数量括弧付加
                    //---------------------------
                    context.Items.Add(DmsLanguage.GetText(LabelId.SuryoKakko.ToString()), null, new EventHandler(fnc.SuryoKakkoChange));

                    //---------------------------
                    // 指図改訂情報表示
                    //---------------------------
                    context.Items.Add(DmsLanguage.GetText(LabelId.DISP_KAITEI.ToString()), null, new EventHandler(fnc.DispKaiteiChange));

                    //---------------------------
                    // 指図改訂情報取得
                    //---------------------------
                    var mnu_SubmitMenu = new ToolStripMenuItem(DmsLanguage.GetText(LabelId.KAITEIJOHO_SHUTOKU));
                    // Both submenu entries are wired to the same handler, which tells them apart by
                    // their text: the second entry's label has the text of ZENGYO_KIIN, so it
                    // refreshes all rows, and the first refreshes the selected rows.
                    mnu_SubmitMenu.DropDownItems.Add(DmsLanguage.GetText(LabelId.SENTAKU_KAITEI), null, new EventHandler(fnc.GetLatestKaitei));
                    // The submenu item is added to context below, so the menu owns it after this.
                    mnu_SubmitMenu.DropDownItems.Add(DmsLanguage.GetText(LabelId.SAISHIN_KAITEI), null, new EventHandler(fnc.GetLatestKaitei));
                    // The menu holds nine top-level items, in the order they were added: 0 add, 1
                    // delete, 2 cancel, 3 cancel release, 4 re-fetch, 5 part-number expand, 6
                    // quantity brackets, 7 revision display and 8 this submenu. The index-based
                    // enabling below depends on that order.
                    context.Items.Add(mnu_SubmitMenu);

                    //複数行選択時は操作を使用できないようにする
                    if (isMulti)
                    {
                        // With several rows selected, only add (0), re-fetch (4) and expand (5)
                        // are disabled; delete, both cancel items and the rest stay enabled.
                        context.Items[0].Enabled = false;
                        context.Items[4].Enabled = false;
                        // In multi-row mode the cancel and cancel-release items (2 and 3) are not
                        // checked against row state, so both stay enabled.
                        context.Items[5].Enabled = false;
                    }
                    else
                    {
                        // Expand is enabled only when the clicked row is a BOM drawing and its
                        // GetSagyo value is not blank or whitespace.
                        bool hasBomData = this.fnc.IsZubanBOM(e.Row) && !string.IsNullOrWhiteSpace(this.fnc.GetSagyo(e.Row));
                        bool isTehaiTorikeshiDataRow = this.fnc.IsTehaiTorikeshiRow(e.Row);
                        context.Items[5].Enabled = hasBomData;
                        // Cancel and cancel release exclude each other: a row already cancelled
                        // offers only release, and any other row offers only cancel.
                        context.Items[2].Enabled = !isTehaiTorikeshiDataRow;
                        context.Items[3].Enabled = isTehaiTorikeshiDataRow;
                    }

                    // The menu opens at the click coordinates, relative to the spread.
                    context.Show(Spr_ShijishoMeisai, e.X, e.Y);

                    // This only drops the local reference; the item stays reachable through
                    // context.Items.
                    mnu_SubmitMenu = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception while building or showing the menu is reported, not rethrown, so
                // the right-click leaves no error dialog of its own.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion

        #region 採番ボタンクリック処理
        /// <summary>
        /// 処理概要:採番ボタンクリック処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected async override void Saiban_ClickAsync(object sender, EventArgs e)
        {
            // All request building and all response handling sit inside this try, so a failure at
            // any step is reported and none of the later form state is set.
            try
            {
                // Error highlighting is cleared first, so only problems found by the validation
                // that follows stay coloured.
                Validator.ResetErrorColor(this);
                //必須項目チェック
                ValidateSaiban();

                //WebRequest生成
                using (var req = new DmsWebRequest(this))
                {
                    //WebAPI番号
                    req.WebAPI = WebAPIDefine.IRAI_SHIJISHO;
                    //処理ID
                    req.ProcId = ProcDefine.SAIBAN;
                    //処理名設定
                    req.ProcName = DmsLanguage.GetText(LabelId.Saiban);

                    //パラメータ設定
                    req.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.SAIBAN.ToString());
                    // Both the selected id and the displayed text are sent for each combo box;
                    // SelectedValue is cast directly to string.
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.SeihinKbnId.ToString(), (string)Cmb_SeihinKbn.SelectedValue);
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.SeihinKbnName.ToString(), Cmb_SeihinKbn.Text);
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.BunshoShuruiId.ToString(), (string)Cmb_Bunsho.SelectedValue);
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.BunshoShuruiName.ToString(), Cmb_Bunsho.Text);
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Sakuban.ToString(), Txt_Sakuban.Text);
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Magoban.ToString(), Txt_Magoban.Text);
                    // DataKbn is sent as well as the header fields typed on screen.
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, DataKbn);

                    //WebRequest開始
                    if (req.DoPostAsync(true, "").Result)
                    {
                        //成功時
                        if (string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            // isUpdated is set as soon as the server returns no message id, before
                            // the completion message is shown.
                            isUpdated = true;
                            //処理完了メッセージ
                            DMSMessageBox.ShowMessage("I0001", new string[] { req.ProcName});
                            
                            // The response entry under the Sakuban key is deserialized as a string
                            // dictionary; a missing KATASHIKI or NONYU_SAKI key throws
                            // KeyNotFoundException, which goes to the catch block after isUpdated
                            // is already set.
                            Dictionary<string, string> kaitei = req.DeserializeObject<Dictionary<string, string>>(ShijishoCommonFunc.REQ_SHIJI.Sakuban.ToString());
                            Txt_Katashiki.Text = kaitei[ShijishoCommonFunc.REQ_SHIJI.KATASHIKI.ToString()];
                            Txt_Nonyusaki.Text = kaitei[ShijishoCommonFunc.REQ_SHIJI.NONYU_SAKI.ToString()];
                            // The new header record id comes from the top-level response JSON, not
                            // from the dictionary above.
                            recordIdShijishoHeader = req.ResJson[ConstValueParking.ReqParams.RecordId.ToString()].ToString();
                            // A newly numbered sheet always starts at revision "1".
                            kaiteiNo = "1";
                            Lbl_ShijishoNo.Text = req.ResJson[ShijishoCommonFunc.REQ_SHIJI.ShijishoNo.ToString()].ToString();
                            // The attached-files control is bound to the new record and revision
                            // and made editable, so files can be added right away.
                            Con_AddedFiles.DispRecordId(recordIdShijishoHeader);
                            Con_AddedFiles.DispKaiteiNo(kaiteiNo);
                            Con_AddedFiles.DispEditable(true);
                            Con_AddedFiles.SetRecordId();
                            Txt_HakkoName.Text = UserInfo.GetInstance().UserName;
                            isSaiban = true;
                            // After numbering, the sheet counts as checked out (isCheckOut = ON)
                            // and as numbered (isSaiban).
                            isCheckOut = CommonConst.ON;
                            
                            // Any earlier detail rows are discarded: a new table is set up by
                            // ComplementMeisaiTable and AddEmptyRowMeisaiTable, passed through
                            // fnc.SetKouban and then bound.
                            var dt = new DataTable();
                            ComplementMeisaiTable(dt);
                            AddEmptyRowMeisaiTable(dt);
                            Spr_ShijishoMeisai.DataSource = (fnc.SetKouban(dt));

                            //画面モードと編集可能状態の設定
                            SetGamenMode();
                            // The mode is recomputed first and then the control enabled state, so
                            // both reflect the new numbered state.
                            SetEnabledGamen();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion

        #region 呼出ボタンクリック処理
        /// <summary>
        /// 処理概要:呼出ボタンクリック処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected async override void Yobidasi_ClickAsync(object sender, EventArgs e)
        {
            // A validation exception also lands in the catch, so SearchLoadUpd runs only when the
            // typed number passes the check.
            try
            {
                Validator.ResetErrorColor(this);
                //必須項目チェック
                ValidateShijishoYobidashi();

                // The status line is cleared so that text from an earlier operation does not stay
                // beside the recalled sheet.
                StatusMessage = "";
                // The sheet is loaded by the number typed in the recall box.
                SearchLoadUpd(Txt_ShijishoNoYobidashi.Text);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion

        #region 指示書検索クリック処理
        /// <summary>
        /// 指示書検索クリック処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected async override void Con_ShijishoKensaku_SearchClick(object sender, EventArgs e)
        {            
            try
            {
                // The using block disposes the dialog after all its values have been read.
                using (var dlg = new GP0002_RicchuDialog())
                {
                    dlg.GamenId = DmsCommonConstValue.FormId.GP0002;
                    dlg.ShowDialog();
                    // When nothing is selected in the dialog, the handler ends without any change.
                    if (dlg.IsSelectedSakuban())
                    {
                        // The wait cursor is set here and reset in finally, which also runs when
                        // the user declines the confirmation and the method returns early.
                        Cursor.Current = Cursors.WaitCursor;
                        Application.UseWaitCursor = true;
                        // All values are read from the dialog before any confirmation, so the
                        // dialog's contents are not needed after ImportSiyo starts.
                        string sakuban = dlg.getSakuban();
                        string tehaiiraiTanto = dlg.getTehaiiraiTanto();
                        string tehaiiraiTantoCode = dlg.getTehaiiraiTantoCode();
                        string tehaiiraiday = dlg.getTehaiiraiday();
                        string eigyoshocode = dlg.getEigyoshocode();
                        string uriagetuki = dlg.getUriagetuki();
                        string bkname = dlg.getBkname();
                        string SQNO = dlg.getSQNO();
                        string tistatus = dlg.getTistatus();

                        try
                        {
                            // When detail rows already exist, QS0004 asks the user to confirm; any
                            // answer but Yes leaves the current rows as they are.
                            if (fnc.HasMeisaiRecord())
                            {
                                // Yes場合
                                if (DialogResult.Yes != DMSMessageBox.ShowMessage("QS0004"))
                                {
                                    return;
                                }
                            }
                            // The literal "0" is passed as the first argument, followed by the
                            // nine values taken from the dialog.
                            ImportSiyo("0", sakuban, tehaiiraiTanto, tehaiiraiTantoCode, tehaiiraiday, eigyoshocode, uriagetuki, bkname, SQNO, tistatus);
                        }
                        catch (Exception ex)
                        {
                            // Errors during import are reported here, so the outer ShowException
                            // only sees failures in opening or reading the dialog.
                            await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                            Application.UseWaitCursor = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This outer catch is reached only by failures outside the inner try, such as
                // opening or reading the dialog.
                ShowException(ex);
            }            
        }
        #endregion

        #region プレビュー処理
        /// <summary>
        /// 処理概要:プレビューイベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected async override void Preview_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                // The preview file name is only assigned in the branch that generates a new PDF.
                string previewFileName;
                // In display-only modes no PDF is generated; the stored reference file for the
                // current record and revision is opened instead.
                if (fnc.dispPreviewDlList.Contains(gamenMode))
                {
                    //履歴から確認するだけ
                    {
                        int intKaiteiNo;
                        // A kaiteiNo that is not an integer, for example an empty string, makes
                        // the preview end silently.
                        if (int.TryParse(this.kaiteiNo, out intKaiteiNo))
                        {
                            intKaiteiNo = Convert.ToInt32(this.kaiteiNo);
                        }
                        else
                        {
                            return;
                        }
                        // The record id, revision and the displayed sheet number identify the
                        // stored file to open.
                        DmsRecordFile info = new DmsRecordFile();
                        info.RECORD_ID = this.recordIdShijishoHeader;
                        info.KAITEI_NO = intKaiteiNo;
                        info.RECORD_NAME = this.Lbl_ShijishoNo.Text;
                        ((DmsCommandParking)DmsCommand.GetInstance()).OpenDisplayableRefFile(this, info, false);
                        // This only drops the local reference to the record description after the
                        // call.
                        info = null;
                    }
                }
                else
                {
                    //動的作業指示書プレビュー作成ファイル名
                    previewFileName = "Preview_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".pdf";
                    //出力するPDFファイルのフルパス
                    string dstFilePath = Path.Combine(this.fnc.GetPdfConvertFolder(), previewFileName);

                    //背景色をクリア
                    Validator.ResetErrorColor(this);

                    //保存の前処理
                    if (!DoSaveProcess(ShijishoCommonFunc.SAVE_TYPE.PREVIEW, false))
                    {
                        // When the save pre-processing fails, no request is sent and no file is
                        // created.
                        return;
                    }

                    //WebRequest生成
                    using (var req = new DmsWebRequest(this))
                    {
                        //WebAPI番号
                        req.WebAPI = WebAPIDefine.DOUGAI_SHIJISHO;
                        //処理ID
                        req.ProcId = ProcDefine.SHIJISHO_PREVIEW;
                        //処理名設定
                        req.ProcName = DmsLanguage.GetText(LabelId.Preview);

                        //パラメータ設定
                        Dictionary<string, string> headerData = GetHeaderData();
                        //画面の並び順で明細番号を振り直す
                        ((DataTable)Spr_ShijishoMeisai.DataSource).AcceptChanges();
                        // AcceptChanges first commits pending edits and removes rows marked
                        // deleted; the rows are then taken in on-screen sort order.
                        DataRow[] rows = ((DataTable)Spr_ShijishoMeisai.DataSource).Select("1=1", ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString());
                        // MEISAI_NO is renumbered from 1 in that order; for example, rows with
                        // SORT_NO_GAMEN 10, 30, 20 are visited as 10, 20, 30 and get 1, 2, 3. The
                        // renumbering is written into the bound table itself.
                        int intNo = 1;
                        foreach (DataRow row in rows)
                        {
                            row[Const.TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = intNo.ToString();
                            intNo++;
                        }

                        // CopyToDataTable gives a separate table, so the two edits below do not
                        // touch the grid; it throws InvalidOperationException when there are no
                        // rows, which is reported by the catch.
                        DataTable dt = rows.CopyToDataTable();
                        resetNonUsingColumnData(dt);

                        editUchisu(dt);

                        // The output folder is created when missing, before the download writes
                        // into it.
                        if(!Directory.Exists(Path.GetDirectoryName(dstFilePath)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(dstFilePath));
                        }

                        // The request carries the header fields, the renumbered detail copy,
                        // DataKbn and every row of the attached-files control.
                        req.SetParams(ShijishoCommonFunc.REQ_SHIJI.ShijishoHeader, headerData);
                        req.SetParams(ShijishoCommonFunc.REQ_SHIJI.ShijishoMeisai, dt);
                        req.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, DataKbn);
                        req.SetParams(ShijishoCommonFunc.REQ_SHIJI.ShijishoAddedFiles, Con_AddedFiles.AllRows);

                        //WebRequest開始
                        if (req.DoDownload(Path.GetDirectoryName(dstFilePath), Path.GetFileName(dstFilePath), true).Result)
                        {
                            //成功時
                            //メッセージがある場合はメッセージの表示のみで、起動処理はスキップする
                            if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                            {
                                // When the server returns a message id, only that message is shown
                                // and the downloaded file is not opened.
                                DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                            }
                            else
                            {
                                // The PDF is opened with the default associated application, and
                                // isPreview records that a preview was shown.
                                Process process = System.Diagnostics.Process.Start(dstFilePath);
                                isPreview = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion


        #region 一時保存処理
        /// <summary>
        /// 処理概要:一時保存イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected async override void Save_ClickAsync(object sender, EventArgs e)
        {
            // The boolean result of DoSaveProcess is not used here, so temporary save does nothing
            // further after it returns.
            try
            {
                //保存の前処理
                DoSaveProcess(ShijishoCommonFunc.SAVE_TYPE.TEMP_SAVE, true);
            }
            catch (Exception ex)
            {
                // Any exception from the save is reported and not rethrown.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
                        
        #endregion
    }
}
