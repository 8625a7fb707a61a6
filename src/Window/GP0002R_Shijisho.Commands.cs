/*
 * Handles the work sheet screen's grid context menu and its numbering, recall, specification
 * import and preview buttons. Each handler reports exceptions through DmsSendException, except the
 * specification button's outer catch, which uses ShowException. The numbering and preview handlers
 * send form values through DmsWebRequest and block on its task with Result, so the UI thread waits
 * for the reply. Numbering fills the header fields, record id and revision number from the
 * response, then rebuilds an empty detail grid. Preview either opens the stored file for the
 * current record and revision, or saves the grid to a new PDF and opens it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

using DrawingManagementCommon.Files;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq.Expressions;

namespace DrawingManagementParking.Window
{
    public partial class GP0002R_Shijisho : DmsBaseForm
    {
	    // 右クリックメニュー
        private async void Spr_ShijishoMeisai_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // The menu is rebuilt on each right click and stored in the context field, so the
            // handlers wired here act on whatever selection exists when an item is chosen.
            try
            {
                // 右クリックの場合のみ
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // Header clicks get no menu, because e.Row or e.Column would not name a detail
                    // cell.
                    if (e.RowHeader || e.ColumnHeader) return;
                    // Screen modes listed in dispPreviewDlList show no menu at all, so nothing in
                    // the grid can be edited through it there.
                    if (fnc.dispPreviewDlList.Contains(gamenMode)) return;

                    // クリック位置のセル含め以下のセルを選択状態とする
                    // * 未選択セルを右クリックした場合、クリック位置のセルのみ選択状態とする
                    // * 選択済みセルを右クリックした場合は複数選択状態を維持する
                    if (!Spr_ShijishoMeisai.ActiveSheet.IsSelected(e.Row, e.Column))
                    {
                        // With Ctrl held, the existing selection is kept and the clicked cell is
                        // added to it; without Ctrl, the clicked cell becomes the only selection.
                        if ((ModifierKeys & Keys.Control) != Keys.Control)
                        {
                            Spr_ShijishoMeisai.ActiveSheet.ClearSelection();
                        }
                        Spr_ShijishoMeisai.ActiveSheet.AddSelection(e.Row, e.Column, 1, 1);
                    }

                    // 複数行選択かどうか
                    var isMultiSelect = isMultiRow(Spr_ShijishoMeisai);

                    //メニューストリップのコントロールを作成
                    context = new ContextMenuStrip();

                    // コンテキストメニューの要素を設定する
                    context.Items.Add(DmsLanguage.GetText(LabelId.GRID_CTX_MENU_INSERT.ToString()), null, InsertRow);
                    // Item positions matter: the enabling code below addresses items by index (0
                    // insert, 1 delete, 2 cancel, 3 undo cancel, 4 re-fetch, 5 expand, 6
                    // coefficient, 7 revision list, 8 revision submenu, 9 revision number edit).
                    // Adding or reordering items shifts those indexes.
                    context.Items.Add(DmsLanguage.GetText(LabelId.GRID_CTX_MENU_DELETE.ToString()), null, DeleteRow);
                    context.Items.Add(DmsLanguage.GetText(LabelId.GRID_CTX_MENU_TEHAIN_TORIKESHI.ToString()), null, TehaiTorikeshi);
                    context.Items.Add(DmsLanguage.GetText(LabelId.GRID_CTX_MENU_TEHAIN_TORIKESHI_KAIJO), null, TehaiTorikeshiKaijo);
                    context.Items.Add(DmsLanguage.GetText(LabelId.GRID_CTX_MENU_TEHAI_SAISHUTOKU.ToString()), null, SaiShutoku);
                    context.Items.Add(DmsLanguage.GetText(LabelId.TEHAIIRAI_TENKAIZUBAN.ToString()), null, TenkaiBuhin);
                    context.Items.Add(DmsLanguage.GetText(LabelId.DISP_SUBSTITUTION_COEFFICIENT.ToString()), null, fnc.SuryoKakkoChange);
                    context.Items.Add(DmsLanguage.GetText(LabelId.DISP_KAITEI_PICKING_LIST.ToString()), null, fnc.DispKaiteiChange);
                    ToolStripMenuItem itemKaitei = new ToolStripMenuItem(DmsLanguage.GetText(LabelId.CONTEXT_MENU_KAITEI_ITEM));
                    itemKaitei.DropDownItems.Add(DmsLanguage.GetText(LabelId.REFER_LATEST_INFO), null, fnc.GetLatestKaitei);
                    itemKaitei.DropDownItems.Add(DmsLanguage.GetText(LabelId.MSG_KAITEI_CLEAR), null, fnc.GetLatestKaitei);
                    context.Items.Add(itemKaitei);
                    context.Items.Add(DmsLanguage.GetText(LabelId.CONTEXT_MENU_EDIT_KAITEINO_ITEM.ToString()), null, this.editKaiteiNo);

                    //右クリックされたら、指定された場所にメニューストリップのコントロールを表示する
                    var endIndex = context.Items.Count - 1;
                    // When isMultiRow reports a multi-row selection, insert, re-fetch, expand and
                    // revision number edit are disabled because they work on one row. Delete,
                    // cancel and the rest stay enabled.
                    if (isMultiSelect)
                    {
                        context.Items[0].Enabled = false;
                        context.Items[4].Enabled = false;
                        context.Items[5].Enabled = false;
                        context.Items[endIndex].Enabled = false;
                    }
                    else
                    {
                        // 図番BOMかつ作業が設定されているかチェック
                        var isSubUpdate = fnc.IsZubanBOM(e.Row) && !String.IsNullOrWhiteSpace(fnc.GetSagyo(e.Row));
                        // 手配取消存在チェック
                        var isExistTehaiTorikeshi = fnc.IsTehaiTorikeshiRow(e.Row);
                        // 選択行の編集可否
                        context.Items[5].Enabled = isSubUpdate;
                        // Cancel and undo cancel are mutually exclusive for the clicked row: a row
                        // that already has a cancel record offers only undo, and any other row
                        // offers only cancel.
                        context.Items[2].Enabled = !isExistTehaiTorikeshi;   // 手配取消
                        context.Items[3].Enabled = isExistTehaiTorikeshi;  // 手配取消解除

                        // 改訂情報処理
                        // 改訂No.編集メニューの有効可否
                        var canEditKaiteiNo = false;
                        // 設定するレコードが存在し、レコードの更新権限がある
                        var hasMeisaiRecord = fnc.HasMeisaiRecordId(e.Row) && fnc.HasRecordSecurityUpdate(e.Row);
                        // 画面の編集権限がある
                        var hasPermission = UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.GP0002R_Shijisho, DmsCommonConstValue.SECURITY.EDIT);
                        // Revision number editing needs three things: a stored detail record,
                        // update rights on that record, and edit access to this screen. Only then
                        // does the server-side check isChangeEditKaiteiNo decide the result.
                        if (hasMeisaiRecord && hasPermission)
                        {
                            var recordId = fnc.GetMeisaiRecordId(e.Row);
                            canEditKaiteiNo = DmsCommandParking.isChangeEditKaiteiNo(this, Convert.ToString(recordId));
                        }
                        context.Items[endIndex].Enabled = canEditKaiteiNo;
                    }
                    // The menu is shown at the click position relative to the grid. The submenu
                    // item was already added to context, so clearing the local reference does not
                    // remove it.
                    context.Show(Spr_ShijishoMeisai, e.X, e.Y);
                    itemKaitei = null;
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the menu, including index or lookup errors, is
                // reported with the user id and form name instead of crashing the click handler.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        // 採番
        private async void Btn_Saiban_Click(object sender, EventArgs e)
        {
            try
            {
                // Error colours from earlier checks are cleared first, so only fields that fail
                // this numbering attempt are highlighted.
                Validator.ResetErrorColor(this);
                this.ValidateSaiban();

                //非同期通信クラスの宣言
                using (DmsWebRequest con = new DmsWebRequest(this))
                {
                    //呼出し先WebAPIを指定
                    con.WebAPI = WebAPIDefine.Shijisho_Saiban;
                    // The request carries both ids and display texts for the product category and
                    // document type, plus the job number, data category and serial number.
                    con.ProcId = ProcDefine.GP0002_SelectShijisho_Saiban;
                    con.ProcName = DmsLanguage.GetText(LabelId.SAIBAN_PROC_NAME);

                    //リクエストパラメータにセット
                    //処理区分
                    con.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.SAIBAN.ToString());

                    // 製品区分
                    con.SetParams(ShijishoCommonFunc.REQ_SHIJI.SeihinKbnId.ToString(), (string)Cmb_SeihinKbn.SelectedValue);
                    con.SetParams(ShijishoCommonFunc.REQ_SHIJI.SeihinKbnName.ToString(), this.Cmb_SeihinKbn.Text);

                    // 文書種類
                    con.SetParams(ShijishoCommonFunc.REQ_SHIJI.BunshoShuruiId.ToString(), (string)Cmb_Bunsho.SelectedValue);
                    con.SetParams(ShijishoCommonFunc.REQ_SHIJI.BunshoShuruiName.ToString(), this.Cmb_Bunsho.Text);

                    // 作番
                    con.SetParams(ShijishoCommonFunc.REQ_SHIJI.Sakuban.ToString(), this.Txt_Sakuban.Text);

                    // データ区分
                    con.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, this.DataKbn);

				    // 製番
                    con.SetParams(ShijishoCommonFunc.REQ_SHIJI.Magoban.ToString(), this.Txt_Magoban.Text);

                    //サーバーに採番を要求
                    var result = con.DoPostAsync(async_:true).Result;
                    // A false result ends the handler with no change to the screen. A non-empty
                    // ResMessageId after a completed post also leaves every field untouched.
                    if (result)
                    {
                        //採番失敗
                        if (!string.IsNullOrWhiteSpace(con.ResMessageId))
                        {
                            return;
                        }

                        // 作業指図情報設定
                        isUpdated = true;
                        // The completion message is shown before the response is read. If a key
                        // below is missing, the dictionary indexer throws and the outer catch
                        // reports it after the message was already shown.
                        DMSMessageBox.ShowMessage("I0001", con.ProcName);

                        // 受け取った値を画面に設定
                        var sakubanSearchResult = con.DeserializeObject<Dictionary<string, string>>(ShijishoCommonFunc.REQ_SHIJI.Sakuban.ToString());
                        this.Txt_Katashiki.Text = sakubanSearchResult[ShijishoCommonFunc.REQ_SHIJI.KATASHIKI.ToString()];
                        this.Txt_Nonyusaki.Text = sakubanSearchResult[ShijishoCommonFunc.REQ_SHIJI.NONYU_SAKI.ToString()];
                        this.Txt_Jisshi.Text = sakubanSearchResult[TBM_SAKUBAN.BK_NAME.ToString()];
                        recordIdShijishoHeader = con.ResJson[ConstValueParking.ReqParams.RecordId.ToString()].ToString();
                        // A newly numbered sheet always starts at revision "1". The same value is
                        // passed to the attachment control so new attachments are tied to this
                        // record and revision.
                        kaiteiNo = "1";

                        // WEBAPIから取得した指示番号情報をテキストボックスに入力される
                        this.Lbl_ShijishoNo.Text = con.ResJson[ShijishoCommonFunc.REQ_SHIJI.ShijishoNo.ToString()].ToString();
                        Con_AddedFiles.DispRecordId(recordIdShijishoHeader);
                        Con_AddedFiles.DispKaiteiNo(kaiteiNo);
                        Con_AddedFiles.DispEditable(true);
                        Con_AddedFiles.SetRecordId();

                        // 発行者名設定（初期値：ログインユーザー名）
                        this.Txt_HakkoName.Text = UserInfo.GetInstance().UserName;
                        // The issuer defaults to the logged-in user, and the defect code is reset
                        // to the arrangement value for a new sheet.
                        this.Cmb_BadCode.Text = BAD_CODE_TEHAI;

                        // 指示書明細表初期化
                        isSaiban = true;
                        // The new sheet starts with the flags isSaiban set and isCheckOut set to
                        // "1", before the grid is reset and the mode is recomputed.
                        isCheckOut = "1";
                        // An empty table gets the detail columns added, then blank rows, then
                        // branch and work numbers via SetKouban, and the result becomes the grid's
                        // data source.
                        DataTable dt = new DataTable();
                        // 項目の補完
                        ComplementMeisaiTable(dt);
                        // 空行の追加
                        AddEmptyRowMeisaiTable(dt);
                        // 枝番/工番の編集
                        Spr_ShijishoMeisai.DataSource = fnc.SetKouban(dt);
                        // Mode and enabled state are recomputed only after the grid is replaced,
                        // so both reflect the new, empty detail table.
                        SetGamenMode();
                        SetEnabledGamen();
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        // 呼出しボタン押したとき
        private async void Btn_Yobidashi_Click(object sender, EventArgs e)
        {
            try
            {
                // Input is validated before the lookup. StatusMessage is cleared so the previous
                // status is not shown for the newly loaded sheet.
                Validator.ResetErrorColor(this);
                this.ValidateShijishoYobidashi();
                StatusMessage = "";

                // The sheet number typed in the recall box is the only key passed to
                // SearchLoadUpd, which loads that sheet into the screen.
                this.SearchLoadUpd(Txt_ShijishoNoYobidashi.Text);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        // 仕様ボタン押下時
        private async void Btn_Siyo_Click(object sender, EventArgs e)
        {
            try
            {
                // The selection dialog is disposed by the using block after all its getters are
                // read. Closing it without choosing a job number returns before the wait cursor is
                // set.
                using (GP0002_RicchuDialog GP0002_RicchuDialogForm = new GP0002_RicchuDialog())
                {
                    GP0002_RicchuDialogForm.GamenId = DmsCommonConstValue.FormId.GP0002_RicchuDialog;
                    // 部品立注画面表示
                    GP0002_RicchuDialogForm.ShowDialog();

                    if (!GP0002_RicchuDialogForm.IsSelectedSakuban()) return;

                    // The wait cursor is set on both the current cursor and the application. The
                    // finally block below resets both on every exit path, including the early
                    // return after a declined confirmation.
                    Cursor.Current = Cursors.WaitCursor;
                    Application.UseWaitCursor = true;

                    string gp0002_Sakuban = GP0002_RicchuDialogForm.getSakuban();
                    string gp0002_TehaiIraiTanto = GP0002_RicchuDialogForm.getTehaiiraiTanto();
                    string gp0002_TehaiIraiTantoCode = GP0002_RicchuDialogForm.getTehaiiraiTantoCode();
                    var gp0002_TehaiIraiDay = GP0002_RicchuDialogForm.getTehaiiraiday();
                    string gp0002_EigyosyoCode = GP0002_RicchuDialogForm.getEigyoshocode();
                    var gp0002_UriAgeTuki = GP0002_RicchuDialogForm.getUriagetuki();
                    var gp0002_Bkname = GP0002_RicchuDialogForm.getBkname();
                    var gp0002_sqNo = GP0002_RicchuDialogForm.getSQNO();
                    var gp0002_tbrSq = GP0002_RicchuDialogForm.getTistatus();
                    try
                    {
                        // 作指『仕様』による『指示書明細』更新確認メッセージ
                        if (fnc.HasMeisaiRecord())
                        {
                            if (System.Windows.Forms.DialogResult.Yes != DMSMessageBox.ShowMessage("QS0004"))
                            {
                                return;
                            }
                        }

                        // 『指示書明細』更新
                        ImportSiyo("0", gp0002_Sakuban, gp0002_TehaiIraiTanto, gp0002_TehaiIraiTantoCode, gp0002_TehaiIraiDay, gp0002_EigyosyoCode, gp0002_UriAgeTuki, gp0002_Bkname, gp0002_sqNo, gp0002_tbrSq);
                    }
                    catch (Exception ex)
                    {
                        // Import failures are reported here so the finally block still restores
                        // the cursor. The outer catch only sees errors from creating or showing
                        // the dialog and from reading its values.
                        await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // プレビューボタン押下時
        private async void Btn_Preview_Click(object sender, EventArgs e)
        {
            try
            {
                // In the preview/download modes nothing is regenerated. The file already stored
                // for the current record and revision number is opened instead.
                if (fnc.dispPreviewDlList.Contains(gamenMode) == true)
                {
                    // 改訂No.の数値チェック
                    int recordNoOri;
                    // A revision number that does not parse as an integer ends the click silently.
                    // For "2", the file record gets KAITEI_NO 2 alongside the header record id and
                    // the sheet number as its name.
                    if (int.TryParse(kaiteiNo, out recordNoOri))
                    {
                        // 改訂No.に付与する値の初期化
                        recordNoOri = System.Convert.ToInt32(kaiteiNo);
                    }
                    else
                    {
                        return;
                    }

                    DmsRecordFile fileInfo = new DmsRecordFile();
                    fileInfo.RECORD_ID = recordIdShijishoHeader;
                    fileInfo.KAITEI_NO = recordNoOri;
                    fileInfo.RECORD_NAME = Lbl_ShijishoNo.Text;
                    ((DmsCommandParking)DmsCommandParking.GetInstance()).OpenDisplayableRefFile(this, fileInfo, false);
                    return;
                }

                //プレビュー表示用のPDFパスを生成
                var pdfName = "Preview_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".pdf";
                // The file name has second resolution ("Preview_" plus yyyyMMdd_HHmmss), placed in
                // the folder from GetPdfConvertFolder.
                string toPdf = Path.Combine(fnc.GetPdfConvertFolder(), pdfName);

                //画面項目の値をエラーハイライトリセット
                Validator.ResetErrorColor(this);
                //登録チェック
                if (!this.DoSaveProcess(ShijishoCommonFunc.SAVE_TYPE.PREVIEW))
                {
                    // DoSaveProcess with the PREVIEW type runs the same checks as saving. If it
                    // returns false, nothing is sent.
                    return;
                }

                //非同期通信クラスの宣言
                using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                {
                    //呼出し先WebAPIを指定
                    dmsWebRequest.WebAPI = WebAPIDefine.Shijisho_Preview;
                    dmsWebRequest.ProcId = ProcDefine.GP0002_Preview;
                    dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.UC_PREVIEW);

                    //作指ヘッダから更新日時などの排他チェック用パラメータ取得
                    var mapHeader = GetHeaderData();

                    // 明細の変更内容を確定
                    ((DataTable)Spr_ShijishoMeisai.DataSource).AcceptChanges();

                    // 作指明細を取得して順番を採番順に直す
                    var rows = ((DataTable)Spr_ShijishoMeisai.DataSource).Select("1=1", ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString());
                    // Every row is taken in SORT_NO_GAMEN order and given a MEISAI_NO from 1
                    // upward. For example, sort values 10, 30 and 20 give MEISAI_NO 1, 3 and 2.
                    // These writes change the grid's own table, not just the copy.
                    int idx = 1;
                    foreach (var row in rows)
                    {
                        row[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = idx.ToString();
                        idx++;
                    };

                    // 編集した配列のリストをDataTableの形に直す
                    DataTable dt = rows.CopyToDataTable();

                    // 不要列情報をリセット
                    this.resetNonUsingColumnData(dt);

                    // 登録更新のため表示数置き換え
                    editUchisu(dt);

                    // 格納フォルダが無い場合は作成
                    if (!Directory.Exists(Path.GetDirectoryName(toPdf)))
                    {
                        // The PDF folder is created on first use so the download has somewhere to
                        // write.
                        Directory.CreateDirectory(Path.GetDirectoryName(toPdf));
                    }

                    //リクエストパラメータにセット
                    dmsWebRequest.SetParams(ShijishoCommonFunc.REQ_SHIJI.ShijishoHeader, mapHeader);                // 指示書ヘッダ情報
                    dmsWebRequest.SetParams(ShijishoCommonFunc.REQ_SHIJI.ShijishoMeisai, dt);                       // 指示書明細情報
                    dmsWebRequest.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, this.DataKbn);               // データ区分
                    dmsWebRequest.SetParams(ShijishoCommonFunc.REQ_SHIJI.ShijishoAddedFiles, this.Con_AddedFiles.AllRows); // 添付ファイル
                    // ダウンロード時はレスポンスヘッダがあるのでチェックあり
                    var result = dmsWebRequest.DoDownload(Path.GetDirectoryName(toPdf), Path.GetFileName(toPdf), true).Result;
                    if (result)
                    {
                        //エラーメッセージがある場合はメッセージを表示
                        if (!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                        {
                            // A server message is shown with its arguments, and the screen does
                            // not switch to preview mode.
                            DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                            return;
                        }

                        //PDF表示
                        Process.Start(toPdf);

                        //画面をプレビューモードに変更
                        isPreview = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from validation, the request, file access or opening the PDF are all
                // reported here, and isPreview stays unchanged.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}
