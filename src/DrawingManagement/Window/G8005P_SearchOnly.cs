/*
 * Provides a search screen: the user fills in up to twenty attribute conditions, and each search
 * opens a new result sheet in a spread control. Load runs initDisplay and initControl(true), then
 * attaches the Shown handler that reparents the form to the main window. The search button caps
 * the number of sheets, gives the new sheet a unique name from a running counter, and records its
 * data category in sheetDataKbnList. It fetches a search range if needed, builds conditions
 * through createSearchItem, saves that sheet's conditions to the server, and then calls search.
 * Every server call here configures a DmsWebRequest, blocks on DoPostAsync(false).Result, and
 * shows ResMessageId when one comes back. Closing the form posts the chosen product category so it
 * can be stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagement.Window;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Zokusei;
using DrawingManagementParking.Common;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using static DrawingManagement.Window.G8005P_SearchOnly;
using DrawingManagement.Properties;
using DrawingManagementParking.Window;
using System.Linq.Expressions;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 検索のみ画面
    /// </summary>
    public partial class G8005P_SearchOnly : DmsBaseForm
    {
        #region イベント処理

        /// <summary>
        /// フォーム読み込み時の処理
		/// ※フォームから呼び出される
        /// </summary>
        private void G8005P_SearchOnly_Load(object sender, EventArgs e)
        {
            // Exceptions from initialisation are caught and shown through ShowException, so a
            // failure leaves the form open instead of escaping the Load event.
            try
            {
                // 設計モードの場合は抜ける 
                if (DesignMode)
                {
                    // When the form is hosted by the designer, runtime set-up is skipped and the
                    // Shown handler is never attached.
                    return;
                }
                #region ■■■■■■　 画面初期表示処理　■■■■■■

                // 表示設定
                initDisplay();
                // コントロール初期表示
                initControl(true);

                //ParentにMain画面を設定
                this.Shown += new EventHandler(this.G8005P_SearchOnly_Shown);

                #endregion
            }
            catch (Exception ex)
            {
                //エラー表示
                ShowException(ex);
            }
        }

        /// <summary>
        /// Shownイベントハンドラ
        /// ※フォームから呼び出される
        /// </summary>
        /// <param name="sender">イベント起こした所</param>
        /// <param name="e">イベント</param>
        private void G8005P_SearchOnly_Shown(object sender, EventArgs e)
        {
            // The Load handler attaches this method, so it runs once the form has first appeared
            // on screen.
            try
            {
                // The second argument is passed as false; parenting to the main window is done
                // here rather than in Load, after the window exists on screen.
                CommonAction.SetParentToMain(this, false);
            }
            catch (Exception ex)
            {
                //エラー表示
                ShowException(ex);
            }
        }

        /// <summary>
        /// 検索項目設定ボタン
        /// ※ボタンから呼び出される
        /// </summary>
        /// <param name="sender">イベント起こした所</param>
        /// <param name="e">イベント</param>
        private void Btn_EditSearchItem_Click(object sender, EventArgs e)
        {
            // Any exception from the dialog or the request is shown, and the current conditions
            // stay as they were.
            try
            {
                //検索項目設定画面のインスタンスを作成する
                G8006P_EditSearchItem frm = new G8006P_EditSearchItem();
                // ShowDialogForm is modal, so the code below waits until the item-settings dialog
                // closes.
                frm.ShowDialogForm(this);

                // The list is reloaded and the controls rebuilt only when the dialog returns OK;
                // cancelling leaves searchEntryList and the condition rows untouched.
                if(frm.DialogResult == DialogResult.OK)
                {
                    // 画面データ取得
                    using (DmsWebRequest request = new DmsWebRequest(this))
                    {
                        // This request uses the common API with PROC_ID_04, the same process that
                        // the search-range lookup in Btn_Search_Click uses; only ProcType differs.
                        request.WebAPI = WebAPIDefine.COMMON_API;
                        request.ProcId = ProcDefine.PROC_ID_04;
                        request.Language = SystemVariable.ApplicationLanguage;
                        request.ProcName = DmsLanguage.GetText(LabelId.P0000);

                        // ProcType GET_JOKEN asks for the list of search entries used to lay out
                        // the condition rows.
                        request.SetParams(REQ_PARAMS.ProcType.ToString(), "GET_JOKEN");
                        // DoPostAsync(false) returns a Task, and reading Result blocks the UI
                        // thread until the server answers.
                        Task<bool> task = request.DoPostAsync(false);
                        // A successful post can still carry a message id; the message is shown in
                        // that case and the list is not replaced.
                        if (task.Result)
                        {
                            // メッセージ表示
                            if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                            {
                                // Shown instead of loading data, so searchEntryList keeps its
                                // previous contents.
                                DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                            }
                            else
                            {
                                // searchEntryList is the table that Cmb_Item_Changed scans by
                                // SORT_KEY and INPUT_TYPE, so replacing it changes which rows
                                // disable their keyword box.
                                searchEntryList = request.DeserializeObject<DataTable>(RES_PARAMS.SearchEntryList.ToString());
                            }

                        }
                        else
                        {
                            // メッセージ表示
                            if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                            {
                                // A failed post never touches searchEntryList; the old list stays
                                // in use.
                                DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                            }
                        }
                    }

                    // Runs whether or not the request succeeded, so the controls are rebuilt from
                    // whatever searchEntryList now holds, with false instead of the true passed
                    // from Load.
                    initControl(false);
                }
            }
            catch (Exception ex)
            {
                //エラー表示
                ShowException(ex);
            }
        }

        /// <summary>
        /// 表示項目設定ボタン
        /// ※ボタンから呼び出される
        /// </summary>
        /// <param name="sender">イベント起こした所</param>
        /// <param name="e">イベント</param>
        private void Btn_EditDispItem_Click(object sender, EventArgs e)
        {
            // Errors raised by the shared handler are caught here as well.
            try
            {
                // Passes this button's sender and arguments unchanged to menuSetDisp_Click, so the
                // button and that handler do the same work.
                menuSetDisp_Click(sender, e);
            }
            catch (Exception ex)
            {
                //エラー表示
                ShowException(ex);
            }
        }

        /// <summary>
        /// 検索ボタン
        /// ※ボタンから呼び出される
        /// </summary>
        /// <param name="sender">イベント起こした所</param>
        /// <param name="e">イベント</param>
        private void Btn_Search_Click(object sender, EventArgs e)
        {
            // Any exception, including one thrown by check() or the blocking request calls, ends
            // the search and is shown.
            try
            {
                // The count is taken before a sheet is added, so the test below accepts up to 9
                // existing sheets, which allows at most 10. sheetTotalCount only ever goes up,
                // even when a step below returns early or a tab is closed. After three searches
                // and closing 結果2, the next sheet is 結果4, so sheet names never repeat.
                sheetCount = Spd_SearchOnly.Sheets.Count;

                // シート数は9以下のみ
                if (sheetCount <= 9)
                {
                    // 個数計算
                    sheetTotalCount++;

                    // シート名（新規タブ追加）
                    sheetName = string.Concat("結果", sheetTotalCount);

                    // 入力チェック
                    check();

                    // 検索範囲
                    string kensaku_kbn = string.Empty;
                    // Keyed by the new sheet name, which is unique. The default "A" stays when
                    // Rdb_All is checked, and also when none of the three radio buttons is
                    // checked.
                    sheetDataKbnList[sheetName] = "A"; //初期値は『全て』

                    // A search range is requested only for the K or R categories; for All,
                    // searchRange keeps whatever an earlier search stored.
                    if (Rdb_All.Checked == false)
                    {
                        if (Rdb_Kuko.Checked)
                        {
                            // The same letter goes both to the request as Datakbn and to the
                            // per-sheet record, so the request and the sheet agree.
                            kensaku_kbn = "K";
                            sheetDataKbnList[sheetName] = "K";
                        }
                        else if (Rdb_Ritchu.Checked)
                        {
                            kensaku_kbn = "R";
                            sheetDataKbnList[sheetName] = "R";
                        }

                        // 画面データ取得
                        using (DmsWebRequest request = new DmsWebRequest(this))
                        {
                            // Common API with PROC_ID_04, the same process that GET_JOKEN uses.
                            request.WebAPI = WebAPIDefine.COMMON_API;
                            request.ProcId = ProcDefine.PROC_ID_04;
                            request.Language = SystemVariable.ApplicationLanguage;
                            request.ProcName = DmsLanguage.GetText(LabelId.P0000);

                            // GET_SEARCH_RANGE with the K or R category returns the range string
                            // that is stored in searchRange.
                            request.SetParams(REQ_PARAMS.ProcType.ToString(), "GET_SEARCH_RANGE");
                            // If All is unchecked but neither Kuko nor Ritchu is checked, this
                            // sends an empty category.
                            request.SetParams(REQ_PARAMS.Datakbn.ToString(), kensaku_kbn);
                            Task<bool> task = request.DoPostAsync(false);
                            // Blocks the UI thread until the server replies.
                            if (task.Result)
                            {
                                if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                                {
                                    // A message on a successful post counts as a refusal: the
                                    // search stops here, although the sheet counter and
                                    // sheetDataKbnList have already been updated.
                                    DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                    // Stops the search; no conditions are saved and no sheet is
                                    // filled.
                                    return;
                                }
                                else
                                {
                                    //検索範囲の取得
                                    searchRange = request.DeserializeObject<string>(RES_PARAMS.SearchRange.ToString());
                                }

                            }
                            else
                            {
                                // メッセージ表示
                                if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                                {
                                    // A failed post with a message stops the search; a failure
                                    // with no message id falls through and the search continues
                                    // with the old searchRange.
                                    DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                    // Ends the search after the server's message.
                                    return;
                                }
                            }
                        }
                    }

                    //検索項目の入力値を取得し、項目リストに設定する
                    if (!createSearchItem())
                    {
                        //設定できない場合は処理を抜ける
                        return;
                    }

                    // 条件保存
                    using (DmsWebRequest request = new DmsWebRequest(this))
                    {
                        // PROC_ID_03 is the save process, also used on form closing to store the
                        // product category.
                        request.WebAPI = WebAPIDefine.COMMON_API;
                        request.ProcId = ProcDefine.PROC_ID_03;
                        request.Language = SystemVariable.ApplicationLanguage;
                        request.ProcName = DmsLanguage.GetText(LabelId.P0000);

                        // SAVE_JOKEN stores the conditions for the folder in folderId.
                        request.SetParams(REQ_PARAMS.ProcType.ToString(), "SAVE_JOKEN");
                        // folderId is passed as it stands; it is not assigned within this method.
                        request.SetParams(REQ_PARAMS.FolderId.ToString(), folderId);

                        // A new list on every search, so only the current sheet's conditions are
                        // sent, never those of earlier sheets.
                        searchItemList_Sheet = new List<DmsSearchItem>();

                        //searchItemListから現在のシートに該当する検索条件を抽出する
                        foreach (var item in searchItemList)
                        {
                            // searchItemList holds conditions for all sheets, each tagged with
                            // SHEET_NUMBER; only items whose tag equals the new sheet name are
                            // copied.
                            if (item.SHEET_NUMBER.Equals(sheetName))
                            {
                                // Each match is copied field by field into a new DmsSearchItem, so
                                // the sent list shares no instances with searchItemList; the
                                // searchItem field ends up holding the last copy.
                                searchItem = new DmsSearchItem();

                                searchItem.ZOKUSEI_GROUP_ID = item.ZOKUSEI_GROUP_ID;
                                searchItem.ZOKUSEI_KOMOKU_ID = item.ZOKUSEI_KOMOKU_ID;
                                searchItem.OPERATION = item.OPERATION;
                                searchItem.SEARCH_VALUE = item.SEARCH_VALUE;
                                searchItem.SORT_KEY = item.SORT_KEY;
                                searchItem.SEARCH_OPE_KBN = item.SEARCH_OPE_KBN;
                                searchItem.SHEET_NUMBER = item.SHEET_NUMBER;

                                // Order follows searchItemList, so the saved conditions keep the
                                // order in which createSearchItem produced them.
                                searchItemList_Sheet.Add(searchItem);
                            }
                        }
                        // The filtered list is sent as a whole; with no matching items an empty
                        // list is sent.
                        request.SetParams(REQ_PARAMS.SearchItemList.ToString(), searchItemList_Sheet);

                        // Blocks until the save finishes, so the search below starts only after
                        // the conditions are stored.
                        Task<bool> task = request.DoPostAsync(false);
                        if (task.Result)
                        {
                            if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                            {
                                // A message after a successful save stops the search before any
                                // results load.
                                DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                return;
                            }
                        }
                        else
                        {
                            // メッセージ表示
                            if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                            {
                                // A failed save with a message stops the search; a failed save
                                // without one still goes on to search.
                                DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                return;
                            }
                        }
                    }
                    //検索
                    search(true, false, null);

                }
                else
                {
                    // Shown when 10 or more sheets are open; nothing else changes and
                    // sheetTotalCount is not incremented.
                    DMSMessageBox.ShowMessage("EP0020");
                }


            }
            catch (Exception ex)
            {
                //エラー表示
                ShowException(ex);
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// ※ボタンから呼び出される
        /// </summary>
        /// <param name="sender">イベント起こした所</param>
        /// <param name="e">イベント</param>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the product category save below also runs when this
            // button closes the form.
            try
            {
                //Close
                this.Close();
            }
            catch (Exception ex)
            {
                //エラー表示
                ShowException(ex);
            }
        }

        /// <summary>
        /// クリアボタン
        /// ※ボタンから呼び出される
        /// </summary>
        /// <param name="sender">イベント起こした所</param>
        /// <param name="e">イベント</param>
        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            // Any exception from resetJoken is shown, and the form stays open.
            try
            {
                // Clears only the condition inputs; open result sheets and sheetTotalCount are
                // left as they are.
                resetJoken();
            }
            catch (Exception ex)
            {
                //エラー表示
                ShowException(ex);
            }
        }

        /// <summary>
        /// タブを閉じるボタン
        /// ※ボタンから呼び出される
        /// </summary>
        /// <param name="sender">イベント起こした所</param>
        /// <param name="e">イベント</param>
        private void dmsButton5_Click(object sender, EventArgs e)
        {
            // Errors from removing the sheet are shown, not raised.
            try
            {
                // Removes whichever tab is active. sheetTotalCount is not lowered and the sheet's
                // entry in sheetDataKbnList stays, so later sheet names still grow.
                Spd_SearchOnly.Sheets.Remove(Spd_SearchOnly.ActiveSheet);
            }
            catch (Exception ex)
            {
                //エラー表示
                ShowException(ex);
            }
        }

        /// <summary>
        /// 画面を閉じる時のイベント
        /// ※フォームから呼び出される
        /// </summary>
        /// <param name="sender">イベントを発行し下位</param>
        /// <param name="e">パラメータをパックされたインスタンス</param>
        private void G8005P_SearchOnly_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whatever triggers it; e.Cancel is never set, so a failed save
            // does not stop the form from closing.
            try
            {
				// 製品区分保存
				using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // Same save process, PROC_ID_03, as the condition save in Btn_Search_Click.
                    request.WebAPI = WebAPIDefine.COMMON_API;
                    request.ProcId = ProcDefine.PROC_ID_03;
                    request.Language = SystemVariable.ApplicationLanguage;
                    request.ProcName = DmsLanguage.GetText(LabelId.P0000);

                    // SAVE_PRODUCT_KBN stores the category under the label control's name, sent as
                    // ControlName.
                    request.SetParams(REQ_PARAMS.ProcType.ToString(), "SAVE_PRODUCT_KBN");
                    request.SetParams(REQ_PARAMS.ControlName.ToString(), Lbl_Seihinkbn.Name);

                    // Stays empty if no radio button is checked, and then an empty category is
                    // saved.
                    string seihinkbn = string.Empty;
                    // Rdb_All gives "A". The next check is a separate if, but the three radio
                    // buttons share one panel, so only one of them is normally checked.
                    if (Rdb_All.Checked)
                    {
                        seihinkbn = "A";
                    }
                    // R takes priority over K in this chain; the same letters are used for Datakbn
                    // in Btn_Search_Click.
                    if (Rdb_Ritchu.Checked)
                    {
                        seihinkbn = "R";
                    }
                    else if (Rdb_Kuko.Checked)
                    {
                        seihinkbn = "K";
                    }
                    // Sent as Datakbn, the same parameter name the search-range request uses.
                    request.SetParams(REQ_PARAMS.Datakbn.ToString(), seihinkbn);
                    // Blocks while the form is closing, so closing waits for the server.
                    Task<bool> task = request.DoPostAsync(false);

                    // On either outcome a message id, if present, is shown; nothing else reacts to
                    // the result.
                    if (task.Result)
                    {
                        if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        }
                    }
                    else
                    {
                        // メッセージ表示
                        if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        }
                    }
                }
            }catch(Exception ex)
            {
                // Shown, and closing still goes ahead.
                ShowException(ex);
            }
        }


        /// <summary>
        /// 検索項目コンボボックス変更イベント
        /// ※コンボボックスから呼び出される
        /// </summary>
        /// <param name="sender">イベント起こした所</param>
        /// <param name="e">イベント</param>
        private void Cmb_Item_Changed(object sender, EventArgs e)
        {
            // A failed cast, a missing keyword box or a null searchEntryList throws here and is
            // shown, not raised.
            try
            {
                // The handler relies on sender being a DmsComboBox; getControl_keyword then finds
                // its paired text box from the combo's Name.
                DmsComboBox sel_obj = (DmsComboBox)sender;
                // The combo's Name is the key both for finding the text box and for matching
                // SORT_KEY below.
                DmsTextBox txt_obj = getControl_keyword(sel_obj.Name);

                // The selected value "010" clears and disables the keyword box, whatever the
                // entry's input type.
                if(Convert.ToString(sel_obj.SelectedValue) == "010")
                {
                    // The text is cleared before disabling, so no stale value stays in a box that
                    // can't be edited.
                    txt_obj.Text = string.Empty;
                    txt_obj.Enabled = false;
                }
                else
                {
                    // searchEntryList comes from GET_JOKEN in Btn_EditSearchItem_Click or from the
                    // start-up code; the row whose SORT_KEY equals the combo's Name decides the
                    // input type.
                    foreach(DataRow row in searchEntryList.Rows)
                    {
                        if(sel_obj.Name == row["SORT_KEY"].ToString())
                        {
                            //入力タイプによって検索値を変更できない場合分け
                            if (row["INPUT_TYPE"].ToString()=="4"||row["INPUT_TYPE"].ToString()=="10")
                            {
                                txt_obj.Text = string.Empty;
                                txt_obj.Enabled = false;
                                // Returns at once so that the Enabled = true below doesn't undo
                                // the disable.
                                return;
                            }
                        }
                    }
                    // Reached when no row matches the combo name, or when the matching row's type
                    // is neither 4 nor 10.
                    txt_obj.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                //エラー表示
                ShowException(ex);
            }
        }

        #endregion

        #region コントロール
        /// <summary>
        /// Condition rows come in twenty numbered sets: Lbl_Item, Lbl_FromTo, Txt_Item, Cmb_Item,
        /// Dtp_From, Dtp_To, Ptb_Item and Lay_Item. Cmb_Item_Changed pairs each combo with its
        /// keyword box by name.
        /// </summary>
        private DmsLabel Lbl_Item1;
        private DmsLabel Lbl_Item2;
        private DmsLabel Lbl_Item3;
        private DmsLabel Lbl_Item4;
        private DmsLabel Lbl_Item5;
        private DmsLabel Lbl_Item6;
        private DmsLabel Lbl_Item7;
        private DmsLabel Lbl_Item8;
        private DmsLabel Lbl_Item9;
        private DmsLabel Lbl_Item10;
        private DmsLabel Lbl_Item11;
        private DmsLabel Lbl_Item12;
        private DmsLabel Lbl_Item13;
        private DmsLabel Lbl_Item14;
        private DmsLabel Lbl_Item15;
        private DmsLabel Lbl_Item16;
        private DmsLabel Lbl_Item17;
        private DmsLabel Lbl_Item18;
        private DmsLabel Lbl_Item19;
        private DmsLabel Lbl_Item20;
        private DmsLabel Lbl_FromTo1;
        private DmsLabel Lbl_FromTo2;
        private DmsLabel Lbl_FromTo3;
        private DmsLabel Lbl_FromTo4;
        private DmsLabel Lbl_FromTo5;
        private DmsLabel Lbl_FromTo6;
        private DmsLabel Lbl_FromTo7;
        private DmsLabel Lbl_FromTo8;
        private DmsLabel Lbl_FromTo9;
        private DmsLabel Lbl_FromTo10;
        private DmsLabel Lbl_FromTo11;
        private DmsLabel Lbl_FromTo12;
        private DmsLabel Lbl_FromTo13;
        private DmsLabel Lbl_FromTo14;
        private DmsLabel Lbl_FromTo15;
        private DmsLabel Lbl_FromTo16;
        private DmsLabel Lbl_FromTo17;
        private DmsLabel Lbl_FromTo18;
        private DmsLabel Lbl_FromTo19;
        private DmsLabel Lbl_FromTo20;
        private DmsTextBox Txt_Item1;
        private DmsTextBox Txt_Item2;
        private DmsTextBox Txt_Item3;
        private DmsTextBox Txt_Item4;
        private DmsTextBox Txt_Item5;
        private DmsTextBox Txt_Item6;
        private DmsTextBox Txt_Item7;
        private DmsTextBox Txt_Item8;
        private DmsTextBox Txt_Item9;
        private DmsTextBox Txt_Item10;
        private DmsTextBox Txt_Item11;
        private DmsTextBox Txt_Item12;
        private DmsTextBox Txt_Item13;
        private DmsTextBox Txt_Item14;
        private DmsTextBox Txt_Item15;
        private DmsTextBox Txt_Item16;
        private DmsTextBox Txt_Item17;
        private DmsTextBox Txt_Item18;
        private DmsTextBox Txt_Item19;
        private DmsTextBox Txt_Item20;
        private DmsComboBox Cmb_Item1;
        private DmsComboBox Cmb_Item2;
        private DmsComboBox Cmb_Item3;
        private DmsComboBox Cmb_Item4;
        private DmsComboBox Cmb_Item5;
        private DmsComboBox Cmb_Item6;
        private DmsComboBox Cmb_Item7;
        private DmsComboBox Cmb_Item8;
        private DmsComboBox Cmb_Item9;
        private DmsComboBox Cmb_Item10;
        private DmsComboBox Cmb_Item11;
        private DmsComboBox Cmb_Item12;
        private DmsComboBox Cmb_Item13;
        private DmsComboBox Cmb_Item14;
        private DmsComboBox Cmb_Item15;
        private DmsComboBox Cmb_Item16;
        private DmsComboBox Cmb_Item17;
        private DmsComboBox Cmb_Item18;
        private DmsComboBox Cmb_Item19;
        private DmsComboBox Cmb_Item20;
        private DmsDate Dtp_From1;
        private DmsDate Dtp_From2;
        private DmsDate Dtp_From3;
        private DmsDate Dtp_From4;
        private DmsDate Dtp_From5;
        private DmsDate Dtp_From6;
        private DmsDate Dtp_From7;
        private DmsDate Dtp_From8;
        private DmsDate Dtp_From9;
        private DmsDate Dtp_From10;
        private DmsDate Dtp_From11;
        private DmsDate Dtp_From12;
        private DmsDate Dtp_From13;
        private DmsDate Dtp_From14;
        private DmsDate Dtp_From15;
        private DmsDate Dtp_From16;
        private DmsDate Dtp_From17;
        private DmsDate Dtp_From18;
        private DmsDate Dtp_From19;
        private DmsDate Dtp_From20;
        private DmsDate Dtp_To1;
        private DmsDate Dtp_To2;
        private DmsDate Dtp_To3;
        private DmsDate Dtp_To4;
        private DmsDate Dtp_To5;
        private DmsDate Dtp_To6;
        private DmsDate Dtp_To7;
        private DmsDate Dtp_To8;
        private DmsDate Dtp_To9;
        private DmsDate Dtp_To10;
        private DmsDate Dtp_To11;
        private DmsDate Dtp_To12;
        private DmsDate Dtp_To13;
        private DmsDate Dtp_To14;
        private DmsDate Dtp_To15;
        private DmsDate Dtp_To16;
        private DmsDate Dtp_To17;
        private DmsDate Dtp_To18;
        private DmsDate Dtp_To19;
        private DmsDate Dtp_To20;
        private PictureBox Ptb_Item1;
        private PictureBox Ptb_Item2;
        private PictureBox Ptb_Item3;
        private PictureBox Ptb_Item4;
        private PictureBox Ptb_Item5;
        private PictureBox Ptb_Item6;
        private PictureBox Ptb_Item7;
        private PictureBox Ptb_Item8;
        private PictureBox Ptb_Item9;
        private PictureBox Ptb_Item10;
        private PictureBox Ptb_Item11;
        private PictureBox Ptb_Item12;
        private PictureBox Ptb_Item13;
        private PictureBox Ptb_Item14;
        private PictureBox Ptb_Item15;
        private PictureBox Ptb_Item16;
        private PictureBox Ptb_Item17;
        private PictureBox Ptb_Item18;
        private PictureBox Ptb_Item19;
        private PictureBox Ptb_Item20;
        private TableLayoutPanel Lay_SearchOnly;
        private TableLayoutPanel Lay_SearchItem;
        private TableLayoutPanel Lay_Btn;
        private DmsButton Btn_Search;
        private DmsButton Btn_Close;
        private DmsButton Btn_Clear;
        private TableLayoutPanel Lay_SeihinKbn;
        private DmsLabel Lbl_Seihinkbn;
        private Panel Pnl_Seihinkbn;
        /// <summary>
        /// Read by Btn_Search_Click and by FormClosing, which turn the checked button into the
        /// letter A, K or R.
        /// </summary>
        private DmsRadioButton Rdb_Kuko;
        private DmsRadioButton Rdb_Ritchu;
        private DmsRadioButton Rdb_All;
        private FlowLayoutPanel Lay_Item20;
        private FlowLayoutPanel Lay_Item10;
        private FlowLayoutPanel Lay_Item19;
        private FlowLayoutPanel Lay_Item9;
        private FlowLayoutPanel Lay_Item18;
        private FlowLayoutPanel Lay_Item8;
        private FlowLayoutPanel Lay_Item17;
        private FlowLayoutPanel Lay_Item7;
        private FlowLayoutPanel Lay_Item16;
        private FlowLayoutPanel Lay_Item6;
        private FlowLayoutPanel Lay_Item15;
        private FlowLayoutPanel Lay_Item5;
        private FlowLayoutPanel Lay_Item14;
        private FlowLayoutPanel Lay_Item4;
        private FlowLayoutPanel Lay_Item13;
        private FlowLayoutPanel Lay_Item3;
        private FlowLayoutPanel Lay_Item12;
        private FlowLayoutPanel Lay_Item2;
        private FlowLayoutPanel Lay_Item11;
        private FlowLayoutPanel Lay_Item1;
        private DmsButton Btn_EditSearchItem;
        /// <summary>
        /// Receives one sheet per search, named 結果 plus a running number, with at most 10 sheets at
        /// a time.
        /// </summary>
        private DmsSpread Spd_SearchOnly;
        /// <summary>
        /// Its click handler removes the active sheet of Spd_SearchOnly.
        /// </summary>
        private DmsButton dmsButton5;
        private FlowLayoutPanel Pnl_Setting;
        private DmsButton Btn_EditDispItem;
        private FlowLayoutPanel Pnl_Joken;
        private PictureBox ImgJoken;
        private DmsLabel Lbl_SearchJoken;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        private DmsTextBox Txt_Value;
        #region フィールド
        //条件の高さ
        private int jokenHeight = 0;

        //ボタンの高さ
        private int buttonHeight = 0;
        /// <summary>
        /// シートごとの設定項目データ
        /// </summary>
        private List<DmsSearchItem> searchItemList_Sheet;
        /// <summary>
        /// 新規で入力した検索条件リスト
        /// </summary>
        private List<DmsSearchItem> searchItemList = new List<DmsSearchItem>();
        /// <summary>
        /// 検索条件項目
        /// </summary>
        private DmsSearchItem searchItem;
        /// <summary>
        /// 属性項目リスト
        /// </summary>
        private List<ZokuseiKomoku> columnList;
        /// <summary>
        /// 検索範囲
        /// </summary>
        private string searchRange;
        /// <summary>
        /// 製品区分
        /// </summary>
        private string productKbn;
        /// <summary>
        /// フォルダID
        /// </summary>
        private string folderId;
        /// <summary>
        /// シート名
        /// </summary>
        private string sheetName;
        /// <summary>
        /// シート数
        /// </summary>
        private int sheetCount;
        /// <summary>
        /// 追加したシートの累計数
        /// </summary>
        private int sheetTotalCount;
        /// <summary>
        /// 元のコンテキストメニュー数
        /// </summary>
        private int originalContextMenuCount;
        /// <summary>
        /// 検索項目一覧
        /// </summary>
        private DataTable searchEntryList;
        /// <summary>
        /// 条件一覧
        /// </summary>
        private DataTable jokenList;
        /// <summary>
        /// カスタム条件一覧
        /// </summary>
        private DataTable jokenCustomList;
        /// <summary>
        /// メッセージID一覧
        /// </summary>
        private DataTable messageIdList;
        /// <summary>
        /// シートごとのデータ区分
        /// </summary>
        private Dictionary<string, string> sheetDataKbnList = new Dictionary<string, string>();
        /// <summary>.
        /// コンテキストメニューストリップ
        /// </summary>
        private ContextMenuStrip cMenu;

        /// <summary>
        /// 開くサブメニュー
        /// </summary>
        private ToolStripMenuItem cSubMenuOpen;

        /// <summary>
        /// 名前を付けて保存サブメニュー
        /// </summary>
        private ToolStripMenuItem cSubmenuSaveAs;

        /// <summary>
        /// 選択された行Id
        /// </summary>
        protected string[] selectedIds = new string[] { };

        /// <summary>
        /// 検索結果未採番チェック確認フラグ
        /// </summary>
        private bool isAllMisaiban = false;

        /// <summary>
        /// リフレッシュフラグ
        /// </summary>
        private bool isRefresh = false;

        /// <summary>
        /// 選択された行
        /// </summary>
        private List<DataRow> selectedRows;

        /// <summary>
        /// 属性選択テーブル
        /// </summary>
        private DataTable zokuseiSelectList;

        /// <summary>
        /// メニューアイテムのインデックスリスト
        /// </summary>
        private Dictionary<Enum, int> mainContextIdxList = new Dictionary<Enum, int>();

        /// <summary>
        /// 条件タイプリスト
        /// </summary>
        private Dictionary<string, string> jokenTypeList = new Dictionary<string, string>();
        /// <summary>
        /// 入力タイプ毎のデフォルト検索条件
        /// </summary>
        private readonly Dictionary<string, string> customTypeJoken = new Dictionary<string, string>() {
            { InputType.TEXT, JOKEN_START }
            ,{ InputType.LINK, JOKEN_START }
            ,{ InputType.SEL, JOKEN_START }
            ,{ InputType.SAIBAN, JOKEN_START }
        };
        /// <summary>
        /// ステータス画像リスト
        /// </summary>
        private Dictionary<string, Bitmap> statusImages = new Dictionary<string, Bitmap>() {
            {"001" ,null},
            {"002" ,Resources.st_ptn_002},
            {"003" ,Resources.st_ptn_003},
            {"004" ,Resources.st_ptn_004},
            {"005" ,Resources.st_ptn_005},
            {"006" ,Resources.st_ptn_006},
            {"007" ,Resources.st_ptn_007},
            {"008" ,Resources.st_ptn_008},
            {"009" ,Resources.st_ptn_009},
            {"010" ,Resources.st_ptn_010},
            {"011" ,Resources.st_ptn_011},
            {"012" ,Resources.st_ptn_012},
            {"013" ,Resources.st_ptn_013},
            {"014" ,Resources.st_ptn_014},
            {"015" ,Resources.st_ptn_015},
            {"016" ,Resources.st_ptn_016},
            {"017" ,DrawingManagementParking.Properties.Resources.st_ptn_017},
            {"018" ,DrawingManagementParking.Properties.Resources.st_ptn_018},
            {"019" ,DrawingManagementParking.Properties.Resources.st_ptn_019}
        };
        /// <summary>
        /// パーキングコマンドインスタンス
        /// </summary>
        private DmsCommandParking cmd = (DmsCommandParking)DmsCommand.GetInstance();

        /// <summary>リソース「プラス」</summary>
        private Image ImgPlus = DrawingManagement.Properties.Resources.expand;
        /// <summary>リソース「マイナス」</summary>
        private Image ImgMinus = DrawingManagement.Properties.Resources.collapse;

        /// <summary>
        /// 送付先発行の権限有無
        /// </summary>
        private bool canPublishSendto = UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.G8005P, DmsCommonConstValue.SECURITY.WRITE);

        /// <summary>
        /// 検索条件の開始
        /// </summary>
        private const string JOKEN_START = "007";
        /// <summary>
        /// 区切り文字列
        /// </summary>
        private const char SELECT_VALUE_SEPARATED = ';';
        #endregion

        /// <summary>
        /// The field initializers run before this body. They cast DmsCommand.GetInstance() to
        /// DmsCommandParking and fix canPublishSendto from the WRITE access check for G8005P. They
        /// also load the expand/collapse images and the status images, where "001" maps to null. A
        /// failed cast therefore throws during construction, and a later change in permissions has
        /// no effect on an open form.
        /// </summary>
        public G8005P_SearchOnly()
        {
            // Only builds the designer controls; data loading happens later in Load, which the
            // designer skips.
            InitializeComponent();
        }
    }
}
