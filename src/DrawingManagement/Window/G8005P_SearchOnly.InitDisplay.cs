/*
 * Drives the search-only drawing window. It loads the search setup from the server, builds up to
 * 20 search-condition slots from it, and handles the grid, toggle, icon and keyboard events.
 * initDisplay fills productKbn, folderId, searchEntryList, jokenList, jokenCustomList and
 * columnList. initControl then reads these to decide, for each searchEntryList row, which slot
 * controls show and which condition choices each combo box offers. A rebuild through
 * initControl(false) first copies what the user has entered into a table, hides every slot, and
 * puts the values back by item name. Grid clicks sort through refresh, drag the selected record
 * ids, or download and open reference files, and are refused while isRefresh is set, as it is
 * during a sort.
 */
using DrawingManagement.Common;
using DrawingManagement.Window;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Zokusei;
using DrawingManagementParking.Common;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    /// <summary>
    /// G8005P_参考ファイルDL(翻訳)を行う画面を表します
    /// </summary>
    public partial class G8005P_SearchOnly : DmsBaseForm
    {
        /// <summary>
        /// ボタン押下時の属性入力チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ptb_Item_Click(object sender, EventArgs e)
        {
            try
            {
                // The three values stay empty when no searchEntryList row has a SORT_KEY equal to
                // the clicked PictureBox's Name; the request is then still sent with an empty
                // attribute id.
                string attrId = string.Empty;
                string name = string.Empty;
                string SortKey = string.Empty;
                // 属性選択画面起動
                PictureBox ptb = (PictureBox)sender;

                // The first row whose SORT_KEY matches wins; later rows with the same key are
                // never looked at.
                foreach(DataRow row in searchEntryList.Rows)
                {
                    if(row["SORT_KEY"].ToString() == ptb.Name)
                    {
                        attrId = row["ZOKUSEI_KOMOKU_ID"].ToString();
                        name = row["ZOKUSEI_KOMOKU_NAME"].ToString();
                        SortKey = row["SORT_KEY"].ToString();
                        break;
                    }
                }

                using(DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.WebAPI = WebAPIDefine.AttributeSelect;
                    req.ProcId = ProcDefine.Proc004;

                    req.SetParams(REQ_PARAMS.FilterCommon.ToString(), DmsLanguage.GetText(LabelId.ATTR_SELECT_COMMON_FILTER));
                    req.SetParams(REQ_PARAMS.FilterUser.ToString(), DmsLanguage.GetText(LabelId.ATTR_SELECT_USER_FILTER));
                    req.SetParams(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID.ToString(), attrId);

                    // Reading Result blocks the UI thread until the post completes, so the dialog
                    // opens only after the attribute list has arrived.
                    var task = req.DoPostAsync(true);
                    if(task.Result)
                    {
                        // The dialog opens only when the response message allows continuing and is
                        // also blank; a continuable but non-empty message leaves the click with no
                        // visible effect.
                        if(DmsMessage.IsCanContinu(req.ResMessageId))
                        {
                            if(string.IsNullOrWhiteSpace(req.ResMessageId))
                            {
                                Dictionary<string, JToken> result = JsonConvert.DeserializeObject<Dictionary<string, JToken>>(req.ResJson.ToString());

                                // zokuseiSelectList and messageIdList are form fields, so they
                                // keep the last response after the dialog closes and are replaced
                                // on the next icon click.
                                this.zokuseiSelectList = req.DeserializeObject<DataTable>(RES_PARAMS.ZokuseiSelectList.ToString());
                                this.messageIdList = req.DeserializeObject<DataTable>(RES_PARAMS.MessageId.ToString());

                                // Txt_Value is pointed at the clicked slot's keyword box, and its
                                // text split on ';' tells the dialog which ids are already chosen;
                                // for example "A;B" gives ["A","B"], and an empty box gives a list
                                // holding one empty string.
                                this.Txt_Value = getControl_keyword(SortKey);
                                List<string> idList = new List<string>(this.Txt_Value.Text.Split(';'));

                                // 属性選択画面の起動
                                var zokuseiSelectForm = new DrawingManagementParking.Window.G0003P_Dialog(null, name
                                    , this.zokuseiSelectList, idList, this);
                                // ShowDialog is modal, so Dispose runs only after the user closes
                                // the dialog; a form shown this way is not disposed by closing,
                                // hence the explicit call.
                                zokuseiSelectForm.ShowDialog(this);
                                zokuseiSelectForm.Dispose();

                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any error from the request, the deserialization or the dialog is reported here
                // instead of escaping the click handler.
                ShowException(ex);
            }
        }

        /// <summary>
        /// コンテキストメニュー・条件開閉ボタンクリック時
        /// </summary>
        /// <param name="sender">イベント発生後</param>
        /// <param name="e">イベント引数</param>
        private async void ImgJoken_Click(object sender, EventArgs e)
        {
            try
            {
                // The row's own height is the open flag: zero means collapsed.
                if (Lay_SearchItem.RowStyles[Lay_SearchItem.GetPositionFromControl(Lay_Item1).Row].Height != 0) // 開いている場合は閉じる
                {
                    Lay_SearchItem.RowStyles[Lay_SearchItem.GetPositionFromControl(Lay_Item1).Row].Height = 0;
                    // The button row is set to buttonHeight in both branches, so it keeps the
                    // height captured in initControl whatever state the panel is in.
                    Lay_SearchItem.RowStyles[Lay_SearchItem.GetPositionFromControl(Lay_Btn).Row].Height = buttonHeight;
                    this.ImgJoken.Image = DrawingManagementParking.Properties.Resources._19;
                }
                else // 閉じている場合は開く
                {
                    // Reopening restores jokenHeight, the height the row had when the window was
                    // set up; closing leaves it as it is.
                    Lay_SearchItem.RowStyles[Lay_SearchItem.GetPositionFromControl(Lay_Item1).Row].Height = jokenHeight;
                    Lay_SearchItem.RowStyles[Lay_SearchItem.GetPositionFromControl(Lay_Btn).Row].Height = buttonHeight;
                    this.ImgJoken.Image = ImgMinus;
                    // Reading the height back right after setting it stores the same value again,
                    // so jokenHeight stays the same across open and close cycles.
                    jokenHeight = (int)Lay_SearchItem.RowStyles[Lay_SearchItem.GetPositionFromControl(Lay_Item1).Row].Height;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            await System.Threading.Tasks.Task.Yield();
        }

        #region ▽ グリッドイベント

        /// <summary>
        /// グリッド：CellClick
        /// </summary>
        /// <param name="sender">イベント発生後</param>
        /// <param name="e">イベント引数</param>
        private void Spd_SearchOnly_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // ポップアップメニュー時はここまで
                if (e.Button == MouseButtons.Right)
                {
                    // A right click only refreshes selectedIds so the popup menu acts on the
                    // current selection; it matches neither of the left-button checks below.
                    getSelectedRecordIds(true);
                }

                // 左クリックの場合はソート処理
                if (e.Button == MouseButtons.Left)
                {
                    if (e.ColumnHeader)
                    {
                        // A header click sorts by that column and returns without touching the
                        // selection or starting a drag.
                        searchCustomSort(e.Column);
                        return;
                    }

                    // getSelectedRecordIds(true) must return true and leave at least one id before
                    // a drag can begin.
                    if (getSelectedRecordIds(true))
                    {
                        if (this.selectedIds.Length > 0)
                        {
                            // e.Row is used directly as an index into the bound DataTable's Rows,
                            // and the drag starts only if that row's RECORD_ID is among the
                            // selected ids, so pressing on an unselected row does not drag the
                            // selection.
                            DataRow row = ((DataTable)Spd_SearchOnly.DataSource).Rows[e.Row];
                            string recordId = row[nameof(TBW_RECORD.RECORD_ID)].ToString();
                            if (this.selectedIds.Contains(recordId))
                            {
                                List<string> dragRecordIdList = new List<string>();
                                dragRecordIdList.AddRange(this.selectedIds);
                                // The drag data is a List<string> copy of every selected id, not
                                // just the clicked row's id.
                                Spd_SearchOnly.DoDragDrop(dragRecordIdList, DragDropEffects.All);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// カスタム列ソート
        /// </summary>
        /// <param name="colIdx">列</param>
        protected virtual void searchCustomSort(int colIdx)
        {
            // A sort is refused with message E0092 while isRefresh is set, which also stops a
            // second header click from sorting during the first one.
            if (this.isRefresh)
            {
                DMSMessageBox.ShowMessage("E0092");
                return;
            }
            FarPoint.Win.Spread.SheetView targetSheetView = Spd_SearchOnly.ActiveSheet;

            string targetField = targetSheetView.Columns[colIdx].DataField;
            // Columns not bound to a data field cannot be sorted and are ignored without a
            // message, before isRefresh or the cursor is changed.
            if (string.IsNullOrWhiteSpace(targetField))
            {
                return;
            }
            // isRefresh is raised before refresh runs and lowered at the end; the E0092 checks
            // here and in the double-click handler read it.
            this.isRefresh = true;

            Cursor.Current = Cursors.WaitCursor;

            // ソート
            var currentInd = targetSheetView.Columns[colIdx].SortIndicator;
            // Only a column currently showing Ascending flips to descending; None and Descending
            // both give ascending, so repeated clicks on a fresh column go ASC, DESC, ASC.
            bool isDesc = currentInd == SortIndicator.Ascending; // 降順
            SortIndicator sortInd = isDesc ? SortIndicator.Descending : SortIndicator.Ascending;

            // refresh receives the sort as two entries: "TableName" carries the column's DataField
            // and "OrderBy" is "ASC" or "DESC".
            Dictionary<string, string> settings = new Dictionary<string, string>();
            settings.Add("TableName", targetField);
            settings.Add("OrderBy", isDesc ? "DESC" : "ASC");


            // 画面をリフレッシュ
            refresh(settings);
            // The indicator is set after refresh, and on every column bound to the same field, so
            // columns sharing a DataField show the same arrow.
            for (int i = 0; i < targetSheetView.Columns.Count; i++)
            {
                if (targetSheetView.Columns[i].DataField == targetField)
                {
                    targetSheetView.Columns[i].SortIndicator = sortInd;
                }
            }

            Cursor.Current = Cursors.Default;
            this.isRefresh = false;
        }

        /// <summary>
        /// グリッド：CellDoubleClick
        /// </summary>
        /// <param name="sender">イベント発生後</param>
        /// <param name="e">イベント引数</param>
        private async void Spd_SearchOnly_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Double-clicks are ignored with E0092 while isRefresh is set.
                if (this.isRefresh)
                {
                    DMSMessageBox.ShowMessage("E0092");
                    return;
                }

                if (e.ColumnHeader)
                {
                    return;
                }

                // The selection is refreshed from the grid and the status text cleared before
                // anything is downloaded; with no selected ids the handler stops here.
                getSelectedRecordIds(true);
                StatusMessage = "";

                if (this.selectedIds == null ||
                    this.selectedIds.Length == 0)
                {
                    return;
                }

                List<DmsRecordFile> successList;
                List<DmsRecordFile> errorList;

                // DownloadOnlyRefFile fills both lists. A false result stops the handler only when
                // successList is null, so a partial failure still goes on to show the errors and
                // open the files that did download.
                if (!cmd.DownloadOnlyRefFile(this, this.selectedIds, out successList, out errorList))
                {
                    if (successList == null)
                    {
                        return;
                    }
                }
                if (errorList.Count > 0)
                {
                    // Failed files are reported in one call, labelled with REF_FILE_VIEW, before
                    // the successful ones are opened.
                    DrawingManagement.Common.DmsCommand.ShowError(errorList, this.selectedIds.Length > 0, LabelId.REF_FILE_VIEW);
                }

                // In a WinForms handler the yield posts the rest of the method back to the UI
                // message loop, so pending messages are handled before the viewer opens.
                await System.Threading.Tasks.Task.Yield();

                // 対象ファイルを開く
                CommonAction.OpenG8001P(this, successList.ToArray());
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }


        #endregion ▲ グリッドイベント

        #region ▽ フォーム/アクティブシートイベント

        /// <summary>
        /// アクティブシート変更
        /// </summary>
        /// <param name="sender">イベント発生後</param>
        /// <param name="e">イベント引数</param>
        private void Spd_SearchOnly_ActiveSheetChanged(object sender, EventArgs e)
        {
            try
            {
                //初期化必須
                selectedRows = new List<DataRow>();
                // Both are reset so a selection made on the previous sheet is not used by clicks,
                // drags or downloads on the new one.
                selectedIds = new string[0];

                FarPoint.Win.Spread.SheetView activeSheetView = Spd_SearchOnly.ActiveSheet;

                if (activeSheetView != null)
                {
                    activeSheetView.ClearSelection();
                    // After the new sheet's grid selection is cleared, the search slots are
                    // reloaded for that sheet by its SheetName.
                    getSearchItem(activeSheetView.SheetName);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// キーボードイベント
        /// </summary>
        /// <param name="sender">イベント発生後</param>
        /// <param name="e">イベント引数</param>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes the modifiers, so only Ctrl+Tab exactly moves focus to the
                // search button; Ctrl+Shift+Tab and every other key go to the shortcut handler.
                if (e.KeyData == (Keys.Control | Keys.Tab))
                {
                    this.Btn_Search.Focus();
                }
                else
                {
                    // 選択行操作
                    SetShortcutKeys.ShortcutKeyOpen(e);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #endregion ▲ フォーム/アクティブシートイベント

        #region ▽ メソッド

        /// <summary>
        /// 初期表示
        /// </summary>
        public void initDisplay()
        {
            try
            {
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    // Loads the window's starting data in one post; initControl and Ptb_Item_Click
                    // later read the fields set here.
                    req.WebAPI = WebAPIDefine.InitDisplaySimpleSearch;
                    req.ProcId = ProcDefine.Proc001;
                    req.Language = SystemVariable.ApplicationLanguage;

                    req.ProcName = DmsLanguage.GetText(LabelId.PROC_INIT_DISPLAY_SIMPLE_SEARCH);

                    // コントロール名取得
                    req.SetParams(REQ_PARAMS.ControlName.ToString(), this.Lbl_Seihinkbn.Name);

                    // Waiting on Result blocks until the response arrives, so the fields are
                    // already set when initDisplay returns.
                    var task = req.DoPostAsync(false);
                    if (task.Result)
                    {
                        // A message in a successful response is shown and the method returns
                        // before any field is assigned, leaving the earlier values in place.
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                            return;
                        }

                        // 製品区分
                        productKbn = req.DeserializeObject<string>(RES_PARAMS.ProductKbn.ToString());

                        // フォルダID
                        folderId = req.DeserializeObject<string>(RES_PARAMS.FolderId.ToString());

                        //検索窓の条件
                        searchEntryList = req.DeserializeObject<DataTable>(RES_PARAMS.SearchEntryList.ToString());

                        // 条件リストのTable
                        jokenList = req.DeserializeObject<DataTable>(RES_PARAMS.JokenList.ToString());

                        //条件リスト（カスタム）
                        jokenCustomList = req.DeserializeObject<DataTable>(RES_PARAMS.JokenCustomList.ToString());

                        // 現在内部で利用する列情報を保持する
                        columnList = req.DeserializeObject<List<ZokuseiKomoku>>(RES_PARAMS.ColumnList.ToString());
                    }
                    else
                    {
                        // When the post fails, a returned message is shown and all fields are left
                        // unchanged; the caller gets no return value or exception for this case.
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions are passed on unchanged, so the caller is the one that reports them.
                throw;
            }
        }

        /// <summary>
        /// 検索窓のコンボボックスを作成します
        /// </summary>
        /// <param name="control">コントロール</param>
        /// <param name="inputType">入力タイプ</param>
        private void createControl_Combobox(DmsComboBox control, string inputType)
        {
            // Builds the choice list for one slot's condition combo box as a Value/Disp table
            // bound through ValueMember and DisplayMember.
            DataTable dt = new DataTable();
            dt.Columns.Add("Value");
            dt.Columns.Add("Disp");
            DataRow dr;
            // FLAG and CUSTOM lists start with an empty-valued entry shown as NONE, so a blank
            // condition can be picked; other input types get no blank entry.
            if (inputType.Equals(InputType.FLAG) || inputType.Equals(InputType.CUSTOM))
            {

                dr = dt.NewRow();
                dr["Value"] = string.Empty;
                dr["Disp"] = DmsLanguage.GetText(LabelId.NONE);
                dt.Rows.Add(dr);
            }
            foreach (DataRow row in this.jokenList.Rows)
            {
                // A jokenList row is offered when its comma-separated VALUE_SUPPORT2 contains the
                // input type exactly. The parts are not trimmed, so "X,Y" offers the row for "Y"
                // but "X, Y" does not.
                var supportValues = row["VALUE_SUPPORT2"].ToString().Split(',').ToList();
                if (supportValues.Contains(inputType))
                {
                    dr = dt.NewRow();
                    // Value is KOMOKU_ID and Disp is KOMOKU_NAME, so the box's SelectedValue
                    // returns the condition id.
                    dr["Value"] = row["KOMOKU_ID"];
                    dr["Disp"] = row["KOMOKU_NAME"];
                    dt.Rows.Add(dr);
                }
            }
            control.DataSource = dt;
            control.DisplayMember = "Disp";//コンボボックスファイルデータのdispを参照
            control.ValueMember = "Value";//コンボボックスファイルデータのkomoku_idを参照
            // Index 1 is the first condition after the blank entry for FLAG and CUSTOM, and the
            // second condition for other types; initControl sets it back to -1 straight after each
            // call.
            control.SelectedIndex = 1;
        }

        /// <summary>
        /// 指定したタイプに、デフォルト値として置き換えたい条件が含まれているかを確認する処理です。
        /// </summary>
        /// <param name="type">入力タイプ</param>
        /// <returns>True：含まれている</returns>
        private bool HasCustomDefault(string type)
        {
            // customTypeJoken maps an input type to a condition value, which initControl and
            // resetJoken put into a slot's combo box as its default.
            return this.customTypeJoken.ContainsKey(type);
        }

        /// <summary>
        /// 検索窓コントロールのテキストを設定する。
        /// </summary>
        private void setLabel()
        {
            // Sets the three product radio buttons' texts in the current language.
            this.Rdb_All.Text = DmsLanguage.GetText(LabelId.NONE);
            this.Rdb_Kuko.Text = DmsLanguage.GetText(LabelId.IRONT_PRODUCT_KBN);
            this.Rdb_Ritchu.Text = DmsLanguage.GetText(LabelId.IROUT_PRODUCT_KBN);
        }

        /// <summary>
        /// 検索窓コントロールを画面に追加する。
        /// 第一引数がfalseの場合はparkingのみに存在するコントロールを考慮し、不要なコントロールだけを非表示にする。
        /// </summary>
        /// <param name="init"></param>
        private void initControl(bool init = true)
        {
            //コントロールから現在の情報を取得するDataTable
            var dt = new DataTable();

            // 各コントロールのラベル設定
            setLabel();

            // 検索窓コントロール準備
            if (init)
            {
                // 検索窓コントロール初期化
                this.ImgJoken.Image = this.ImgMinus;

                //パネルの高さ
                jokenHeight = (int)Lay_SearchItem.RowStyles[Lay_SearchItem.GetPositionFromControl(Lay_Item1).Row].Height;
                // Both heights are read from the layout as it stands before any collapse, because
                // ImgJoken_Click restores the rows from them.
                buttonHeight = (int)Lay_SearchItem.RowStyles[Lay_SearchItem.GetPositionFromControl(Lay_Btn).Row].Height;


                // 検索窓にコントロールを実装
                createControl();

                // 製品区分設定
                switch (productKbn)
                {
                    // productKbn from initDisplay picks the product radio button: "R" and "K" pick
                    // their buttons, while "A", null and any other value select Rdb_All.
                    case "A":
                        Rdb_All.Checked = true;
                        Rdb_Ritchu.Checked = false;
                        Rdb_Kuko.Checked = false;
                        break;
                    case "R":
                        Rdb_All.Checked = false;
                        Rdb_Ritchu.Checked = true;
                        Rdb_Kuko.Checked = false;
                        break;
                    case "K":
                        Rdb_All.Checked = false;
                        Rdb_Ritchu.Checked = false;
                        Rdb_Kuko.Checked = true;
                        break;
                    default:
                        Rdb_All.Checked = true;
                        Rdb_Ritchu.Checked = false;
                        Rdb_Kuko.Checked = false;
                        break;
                }
                //設定を読み込む
                createContext();
            }
            else
            {
                // On a rebuild the current entries are first copied into dt, keyed by each slot's
                // label text, so they can be put back once the slots are rebuilt.
                dt.Columns.Add("Title");
                dt.Columns.Add("Value1");
                dt.Columns.Add("Value2");
                dt.Columns.Add("Joken");

                // 検索窓件数分ループ
                foreach (DataRow row in searchEntryList.Rows)
                {
                    string key = row["SORT_KEY"].ToString();

                    // 各オブジェクト取得
                    DmsLabel label = getControl_ItemName(key);
                    DmsTextBox text = getControl_keyword(key);
                    DmsComboBox comboBox = getControl_Joken(key);
                    DmsDate fromDate = getControl_keyword_DateFrom(key);
                    DmsDate toDate = getControl_keyword_DateTo(key);

                    DataRow dataRow = dt.NewRow();
                    dataRow["Title"] = label.Text;
                    // Value1 takes the keyword text when the text box is shown, otherwise the From
                    // date; Value2 holds the To date only for date slots, and the condition value
                    // is kept for every slot.
                    if (text.Visible)
                    {
                        dataRow["Value1"] = text.Text;
                    }
                    else if (fromDate.Visible) //日付のみに適応
                    {
                        dataRow["Value1"] = fromDate.Text;
                        dataRow["Value2"] = toDate.Text;
                    }

                    dataRow["Joken"] = Convert.ToString(comboBox.SelectedValue);
                    dt.Rows.Add(dataRow);
                }
            }

            //DBに登録されている整頓数を一旦非表示に（最大20個）
            this.visibleJoken();

            //初期化
            Dictionary<string, string> key_InputType = new Dictionary<string, string>();

            // Runs after every slot has been hidden and, on a rebuild, after the snapshot, because
            // the snapshot reads each control's Visible flag and slots not named by
            // searchEntryList must stay hidden.
            foreach (DataRow row in searchEntryList.Rows)
            {
                //デフォルト：String.Empty
                string customInputType = string.Empty;
                //カスタム条件かどうか判断する
                foreach (DataRow customRow in jokenCustomList.Rows)
                {
                    // The first jokenCustomList row that names this item's ZOKUSEI_KOMOKU_ID in
                    // any of VALUE_SUPPORT1 to VALUE_SUPPORT5 decides the custom type; the loops
                    // stop there.
                    if (customRow["VALUE_SUPPORT1"].ToString().Equals(row["ZOKUSEI_KOMOKU_ID"].ToString())
                        || customRow["VALUE_SUPPORT2"].ToString().Equals(row["ZOKUSEI_KOMOKU_ID"].ToString())
                        || customRow["VALUE_SUPPORT3"].ToString().Equals(row["ZOKUSEI_KOMOKU_ID"].ToString())
                        || customRow["VALUE_SUPPORT4"].ToString().Equals(row["ZOKUSEI_KOMOKU_ID"].ToString())
                        || customRow["VALUE_SUPPORT5"].ToString().Equals(row["ZOKUSEI_KOMOKU_ID"].ToString()))
                    {
                        //検索タイプ抽出
                        DataRow[] dataRow = jokenList.Select("VALUE_SUPPORT3='" + customRow["KOMOKU_ID"].ToString() + "'");
                        // Only the first jokenList row whose VALUE_SUPPORT3 equals the custom
                        // row's KOMOKU_ID is checked. If its VALUE_SUPPORT2 list contains the
                        // item's INPUT_TYPE, customInputType becomes that same INPUT_TYPE;
                        // otherwise it stays empty.
                        foreach (DataRow j in dataRow)
                        {
                            string[] value_support_Array = j["VALUE_SUPPORT2"].ToString().Split(',');

                            foreach (string typeStr in value_support_Array)
                            {
                                //指定した検索タイプのみ格納
                                if (typeStr == row["INPUT_TYPE"].ToString())
                                {
                                    customInputType = row["INPUT_TYPE"].ToString();
                                    break;
                                }
                            }
                            break;
                        }
                        break;
                    }
                }

                string key = row["SORT_KEY"].ToString();
                string value = row["INPUT_TYPE"].ToString();
                //capNameの重複を回避
                if (key_InputType.ContainsKey(key)) key_InputType.Remove(key);
                // When SORT_KEYs repeat, the last row's input type is the one kept, and the same
                // slot's controls are set once per row, so the last row also decides what they
                // show.
                key_InputType.Add(key, value);
                // 各オブジェクト取得
                DmsLabel label = getControl_ItemName(key);
                DmsTextBox text = getControl_keyword(key);
                PictureBox ptb = getControl_Icon(key);
                DmsComboBox comboBox = getControl_Joken(key);
                DmsDate fromDate = getControl_keyword_DateFrom(key);
                DmsDate toDate = getControl_keyword_DateTo(key);
                DmsLabel fromtoDate = getControl_keyword_DateFromTo(key);

                // 各オブジェクトの表示
                label.Visible = true;
                label.Text = row["ZOKUSEI_KOMOKU_NAME"].ToString();
                // Byte count rather than character count, so full-width text shrinks sooner: over
                // 30 bytes takes 2 points off the font, over 21 bytes takes 1 point off.
                // The font is reset to the inherited one first, so a rebuild does not shrink it again.
                label.ResetFont();
                int cnt = StringUtility.GetByteCount(label.Text);
                if (cnt > 30)
                {
                    // The smaller font always uses the family named here, whatever family the
                    // label inherited; only the size comes from the reset font.
                    label.Font = new Font("メイリオ", label.Font.Size - 2);
                }
                else if (cnt > 21)
                {
                    label.Font = new Font("メイリオ", label.Font.Size - 1);
                }
                var cnt2 = row["ZOKUSEI_SELECT_CNT"].ToString();
                // The lookup icon shows only when ZOKUSEI_SELECT_CNT is a number above zero. A
                // blank value hides it, and a non-numeric one makes Convert.ToInt32 throw.
                if (!string.IsNullOrWhiteSpace(cnt2) && Convert.ToInt32(cnt2) > 0)
                {
                    ptb.Visible = true;
                }
                else
                {
                    ptb.Visible = false;
                }

                // 検索タイプによって、画面に表示するオブジェクトを変更する
                if (value == InputType.DATE)
                {
                    // Date slots show the From and To pickers and the separator label. They start
                    // empty and take back saved dates from a snapshot row whose Title equals the
                    // item name; on a first build dt has no rows, so they stay empty.
                    fromDate.Visible = true;
                    toDate.Visible = true;
                    fromtoDate.Visible = true;
                    fromDate.Text = string.Empty;
                    toDate.Text = string.Empty;
                    //検索条件の維持
                    foreach (DataRow stateDr in dt.Rows)
                    {
                        if (stateDr["Title"].ToString().Equals(row["ZOKUSEI_KOMOKU_NAME"].ToString()))
                        {
                            fromDate.Text = stateDr["Value1"].ToString();
                            toDate.Text = stateDr["Value2"].ToString();
                        }
                    }
                }
                else if (value == InputType.FLAG || value == InputType.CUSTOM)
                {
                    if (customInputType.Length > 0)
                    {
                        createControl_Combobox(comboBox, customInputType);
                    }
                    else
                    {
                        createControl_Combobox(comboBox, value);
                    }
                    // Only the combo box is shown for FLAG and CUSTOM; the text box stays hidden
                    // but still receives any saved Value1.
                    comboBox.Visible = true;
                    ((ComboBox)comboBox).SelectedIndex = -1;
                    //検索条件の維持
                    foreach (DataRow stateDr in dt.Rows)
                    {
                        if (stateDr["Title"].ToString().Equals(row["ZOKUSEI_KOMOKU_NAME"].ToString()))
                        {
                            text.Text = stateDr["Value1"].ToString();
                            // The saved condition is selected by value through selectFromValue; if
                            // several snapshot rows share the title, the last one wins.
                            this.selectFromValue<string>(comboBox, stateDr["Joken"].ToString());
                        }
                    }
                }
                else
                {
                    // コンボボックスのDataSourceはオブジェクト作成時に挿入
                    createControl_Combobox(comboBox, value);
                    // Other input types show both the keyword box and the condition box, clear
                    // them, then refill them from the snapshot.
                    text.Visible = true;
                    comboBox.Visible = true;
                    text.Text = string.Empty;
                    ((ComboBox)comboBox).SelectedIndex = -1;
                    //検索条件の維持
                    foreach (DataRow stateDr in dt.Rows)
                    {
                        if (stateDr["Title"].ToString().Equals(row["ZOKUSEI_KOMOKU_NAME"].ToString()))
                        {
                            text.Text = stateDr["Value1"].ToString();
                            this.selectFromValue<string>(comboBox, stateDr["Joken"].ToString());
                        }
                    }

                    // The custom default is applied after the snapshot is restored, so for these
                    // types it replaces a saved condition on every rebuild.
                    if (this.HasCustomDefault(value))
                    {
                        comboBox.SelectedValue = this.customTypeJoken[value];
                    }
                }
            }
            // jokenTypeList is replaced whole, so it holds only the keys of the current
            // searchEntryList.
            jokenTypeList = key_InputType;
        }

        /// <summary>
        /// 検索条件のコンボボックスをすべてリセットする
        /// </summary>
        private void resetJoken()
        {
            // Resets all 20 slots, shown or not, clearing their keyword and date text.
            for (var i = 1; i <= 20; i++)
            {
                var num = i.ToString();
                getControl_keyword(num).Text = string.Empty;
                // 検索条件は必要ならカスタムでデフォルトを挿入する。
                var jokenControl = getControl_Joken(i.ToString());
                // Only shown combo boxes are reset. Index 0 is the blank NONE entry for FLAG and
                // CUSTOM and the first condition for other types, and a custom default for the
                // slot's input type then takes its place.
                if (jokenControl.Visible)
                {
                    ((ComboBox)jokenControl).SelectedIndex = 0;
                    // Slots whose number is not a key in jokenTypeList keep index 0.
                    if (jokenTypeList.ContainsKey(num))
                    {
                        var jokenType = jokenTypeList[num];
                        if (this.HasCustomDefault(jokenType))
                        {
                            jokenControl.SelectedValue = this.customTypeJoken[jokenType];
                        }
                    }
                }
                getControl_keyword_DateFrom(num).Text = string.Empty;
                getControl_keyword_DateTo(num).Text = string.Empty;
            }
        }

        /// <summary>
        /// 属性選択画面で使われている項目を非表示に
        /// </summary>
        private void visibleJoken()
        {
            // Hides all seven controls of slots 1 to 20 without clearing their contents;
            // initControl then shows only the slots named in searchEntryList.
            for (int i = 1; i <= 20; i++)
            {
                string n = i.ToString();
                getControl_ItemName(n).Visible = false;
                getControl_keyword(n).Visible = false;
                getControl_Icon(n).Visible = false;
                getControl_Joken(n).Visible = false;
                getControl_keyword_DateFrom(n).Visible = false;
                getControl_keyword_DateTo(n).Visible = false;
                getControl_keyword_DateFromTo(n).Visible = false;
            }
        }

        #endregion ▲ メソッド
    }
}
