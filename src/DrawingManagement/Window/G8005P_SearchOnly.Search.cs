/*
 * Drives a search-only screen with twenty numbered entry rows of controls, selected by the
 * SORT_KEY strings "1" to "20". check validates each row's inputs, and createSearchItem turns the
 * filled rows into DmsSearchItem entries appended to the shared searchItemList, tagged with the
 * current sheetName. search posts the request and hands the response to createSpread, which may
 * add a sheet, rebuild the columns through setSpreadColumn, bind the result table, format cells by
 * attribute type and then insert the status image column through addStatusDispCol. A confirmation
 * reply (Q0001) answered Yes makes createSpread call search again. getSelectedRecordIds reads the
 * grid selection back into selectedRows, selectedIds and isAllMisaiban.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.Common;
using Stec.Common.Exception;
using Stec.Common.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Validation;
using DrawingManagement.Properties;
using DrawingManagementCommon.Zokusei;
using DrawingManagementCommon.Util;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagement.Window
{
    /// <summary>
    /// G8005簡易検索画面
    /// </summary>
    public partial class G8005P_SearchOnly : DmsBaseForm
    {
        #region privateメンバ

        /// <summary>
        /// 管理項目名取得処理
        /// </summary>
        /// <param name="sortKey"></param>
        /// <returns></returns>
        private DmsLabel getControl_ItemName(string sortKey)
        {
            // Maps the exact strings "1" to "20" to Lbl_Item1 to Lbl_Item20. Any other value, such
            // as "0", "21" or a padded "01", returns null.
            switch (sortKey)
            {
                case "1":
                    return Lbl_Item1;
                case "2":
                    return Lbl_Item2;
                case "3":
                    return Lbl_Item3;
                case "4":
                    return Lbl_Item4;
                case "5":
                    return Lbl_Item5;
                case "6":
                    return Lbl_Item6;
                case "7":
                    return Lbl_Item7;
                case "8":
                    return Lbl_Item8;
                case "9":
                    return Lbl_Item9;
                case "10":
                    return Lbl_Item10;
                case "11":
                    return Lbl_Item11;
                case "12":
                    return Lbl_Item12;
                case "13":
                    return Lbl_Item13;
                case "14":
                    return Lbl_Item14;
                case "15":
                    return Lbl_Item15;
                case "16":
                    return Lbl_Item16;
                case "17":
                    return Lbl_Item17;
                case "18":
                    return Lbl_Item18;
                case "19":
                    return Lbl_Item19;
                case "20":
                    return Lbl_Item20;
                default:
                    return null;
            }
        }

        /// <summary>
        /// テキストボックス取得処理
        /// </summary>
        /// <param name="sortKey"></param>
        /// <returns></returns>
        private DmsTextBox getControl_keyword(string sortKey)
        {
            // Same key-to-control mapping for the keyword text boxes. createSearchItem and check
            // read the returned box without a null test, so each entry row's SORT_KEY must be one
            // of "1" to "20".
            switch (sortKey)
            {
                case "1":
                    return Txt_Item1;
                case "2":
                    return Txt_Item2;
                case "3":
                    return Txt_Item3;
                case "4":
                    return Txt_Item4;
                case "5":
                    return Txt_Item5;
                case "6":
                    return Txt_Item6;
                case "7":
                    return Txt_Item7;
                case "8":
                    return Txt_Item8;
                case "9":
                    return Txt_Item9;
                case "10":
                    return Txt_Item10;
                case "11":
                    return Txt_Item11;
                case "12":
                    return Txt_Item12;
                case "13":
                    return Txt_Item13;
                case "14":
                    return Txt_Item14;
                case "15":
                    return Txt_Item15;
                case "16":
                    return Txt_Item16;
                case "17":
                    return Txt_Item17;
                case "18":
                    return Txt_Item18;
                case "19":
                    return Txt_Item19;
                case "20":
                    return Txt_Item20;
                default:
                    return null;
            }
        }

        /// <summary>
        /// アイコン取得処理
        /// </summary>
        /// <param name="sortKey"></param>
        /// <returns></returns>
        private PictureBox getControl_Icon(string sortKey)
        {
            // Same mapping for the per-row icon picture boxes, with null for any key outside "1"
            // to "20".
            switch (sortKey)
            {
                case "1":
                    return Ptb_Item1;
                case "2":
                    return Ptb_Item2;
                case "3":
                    return Ptb_Item3;
                case "4":
                    return Ptb_Item4;
                case "5":
                    return Ptb_Item5;
                case "6":
                    return Ptb_Item6;
                case "7":
                    return Ptb_Item7;
                case "8":
                    return Ptb_Item8;
                case "9":
                    return Ptb_Item9;
                case "10":
                    return Ptb_Item10;
                case "11":
                    return Ptb_Item11;
                case "12":
                    return Ptb_Item12;
                case "13":
                    return Ptb_Item13;
                case "14":
                    return Ptb_Item14;
                case "15":
                    return Ptb_Item15;
                case "16":
                    return Ptb_Item16;
                case "17":
                    return Ptb_Item17;
                case "18":
                    return Ptb_Item18;
                case "19":
                    return Ptb_Item19;
                case "20":
                    return Ptb_Item20;
                default:
                    return null;
            }
        }

        /// <summary>
        /// コンボボックス取得処理（条件）
        /// </summary>
        /// <param name="sortKey"></param>
        /// <returns></returns>
        private DmsComboBox getControl_Joken(string sortKey)
        {
            // Same mapping for the condition combo boxes. Callers read SelectedValue from the
            // result directly, so the key must fall in "1" to "20".
            switch (sortKey)
            {
                case "1":
                    return Cmb_Item1;
                case "2":
                    return Cmb_Item2;
                case "3":
                    return Cmb_Item3;
                case "4":
                    return Cmb_Item4;
                case "5":
                    return Cmb_Item5;
                case "6":
                    return Cmb_Item6;
                case "7":
                    return Cmb_Item7;
                case "8":
                    return Cmb_Item8;
                case "9":
                    return Cmb_Item9;
                case "10":
                    return Cmb_Item10;
                case "11":
                    return Cmb_Item11;
                case "12":
                    return Cmb_Item12;
                case "13":
                    return Cmb_Item13;
                case "14":
                    return Cmb_Item14;
                case "15":
                    return Cmb_Item15;
                case "16":
                    return Cmb_Item16;
                case "17":
                    return Cmb_Item17;
                case "18":
                    return Cmb_Item18;
                case "19":
                    return Cmb_Item19;
                case "20":
                    return Cmb_Item20;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 日付取得（From ）
        /// </summary>
        /// <param name="sortKey"></param>
        /// <returns></returns>
        private DmsDate getControl_keyword_DateFrom(String sortKey)
        {
            // Same mapping for the From date pickers. An unmatched key gives null.
            switch (sortKey)
            {
                case "1":
                    return Dtp_From1;
                case "2":
                    return Dtp_From2;
                case "3":
                    return Dtp_From3;
                case "4":
                    return Dtp_From4;
                case "5":
                    return Dtp_From5;
                case "6":
                    return Dtp_From6;
                case "7":
                    return Dtp_From7;
                case "8":
                    return Dtp_From8;
                case "9":
                    return Dtp_From9;
                case "10":
                    return Dtp_From10;
                case "11":
                    return Dtp_From11;
                case "12":
                    return Dtp_From12;
                case "13":
                    return Dtp_From13;
                case "14":
                    return Dtp_From14;
                case "15":
                    return Dtp_From15;
                case "16":
                    return Dtp_From16;
                case "17":
                    return Dtp_From17;
                case "18":
                    return Dtp_From18;
                case "19":
                    return Dtp_From19;
                case "20":
                    return Dtp_From20;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 日付取得（To）
        /// </summary>
        /// <param name="sortKey"></param>
        /// <returns></returns>
        private DmsDate getControl_keyword_DateTo(String sortKey)
        {
            // Same mapping for the To date pickers. An unmatched key gives null.
            switch (sortKey)
            {
                case "1":
                    return Dtp_To1;
                case "2":
                    return Dtp_To2;
                case "3":
                    return Dtp_To3;
                case "4":
                    return Dtp_To4;
                case "5":
                    return Dtp_To5;
                case "6":
                    return Dtp_To6;
                case "7":
                    return Dtp_To7;
                case "8":
                    return Dtp_To8;
                case "9":
                    return Dtp_To9;
                case "10":
                    return Dtp_To10;
                case "11":
                    return Dtp_To11;
                case "12":
                    return Dtp_To12;
                case "13":
                    return Dtp_To13;
                case "14":
                    return Dtp_To14;
                case "15":
                    return Dtp_To15;
                case "16":
                    return Dtp_To16;
                case "17":
                    return Dtp_To17;
                case "18":
                    return Dtp_To18;
                case "19":
                    return Dtp_To19;
                case "20":
                    return Dtp_To20;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 日付取得（～）
        /// </summary>
        /// <param name="sortKey"></param>
        /// <returns></returns>
        private DmsLabel getControl_keyword_DateFromTo(String sortKey)
        {
            // Same mapping for the "～" label shown between the From and To date pickers.
            switch (sortKey)
            {
                case "1":
                    return Lbl_FromTo1;
                case "2":
                    return Lbl_FromTo2;
                case "3":
                    return Lbl_FromTo3;
                case "4":
                    return Lbl_FromTo4;
                case "5":
                    return Lbl_FromTo5;
                case "6":
                    return Lbl_FromTo6;
                case "7":
                    return Lbl_FromTo7;
                case "8":
                    return Lbl_FromTo8;
                case "9":
                    return Lbl_FromTo9;
                case "10":
                    return Lbl_FromTo10;
                case "11":
                    return Lbl_FromTo11;
                case "12":
                    return Lbl_FromTo12;
                case "13":
                    return Lbl_FromTo13;
                case "14":
                    return Lbl_FromTo14;
                case "15":
                    return Lbl_FromTo15;
                case "16":
                    return Lbl_FromTo16;
                case "17":
                    return Lbl_FromTo17;
                case "18":
                    return Lbl_FromTo18;
                case "19":
                    return Lbl_FromTo19;
                case "20":
                    return Lbl_FromTo20;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 検索項目生成
        /// </summary>
        /// <returns></returns>
        private bool createSearchItem()
        {
            // searchItem is a form field that is replaced for every item built here.
            // searchItemList is not cleared, so entries from earlier calls remain and are told
            // apart by SHEET_NUMBER.
            searchItem = new DmsSearchItem();
            // Local counter that numbers this call's items. When the layout item below is added it
            // takes "1", so the first attribute item gets "2"; otherwise the first attribute item
            // gets "1".
            int sortKey = 0;

            // When Rdb_All is not checked, a layout item is added first. It carries searchRange as
            // its value and SEARCH_OPE_KBN "1", which sets it apart from the attribute items below
            // that use "2".
            if (!Rdb_All.Checked)
            {
                // レイアウト 対象
                searchItem = new DmsSearchItem();
                searchItem.ZOKUSEI_GROUP_ID = string.Empty;
                searchItem.ZOKUSEI_KOMOKU_ID = string.Empty;
                searchItem.OPERATION = string.Empty;
                searchItem.SEARCH_VALUE = searchRange;
                searchItem.SORT_KEY = "1";
                searchItem.SEARCH_OPE_KBN = "1";
                searchItem.SHEET_NUMBER = sheetName;
                searchItemList.Add(searchItem);

                sortKey++;
            }

            // 各項目の情報を取得し、検索項目の生成・セットを実施する
            foreach (DataRow row in searchEntryList.Rows)
            {
                string zokuseiGroupId = string.Empty;
                string zokuseiKomokuId = string.Empty;
                string operation = string.Empty;
                string searchValue = string.Empty;

                // SORT_KEY chooses which of the twenty control sets belongs to this row, and
                // INPUT_TYPE chooses which emptiness test applies.
                string currentSortKey = row["SORT_KEY"].ToString();         // ソートキー
                string inputType = row["INPUT_TYPE"].ToString();            // 入力タイプ

                DmsTextBox keyword = this.getControl_keyword(currentSortKey);     // テキストボックス
                DmsComboBox joken = this.getControl_Joken(currentSortKey);        // 条件
                DmsDate keywordDtp_From = this.getControl_keyword_DateFrom(currentSortKey);   // 条件（日付：From）
                DmsDate keywordDtp_To = this.getControl_keyword_DateTo(currentSortKey);       // 条件（日付：To）

                // 入力チェック
                if (inputType.Equals("2"))
                {
                    // 日付型
                    if (string.IsNullOrWhiteSpace(keywordDtp_From.Text) &&
                        string.IsNullOrWhiteSpace(keywordDtp_To.Text))
                    {
                        // どちらとも入力がなければチェックはしない
                        continue;
                    }
                }
                else if (inputType.Equals("4") ||
                    inputType.Equals("10"))
                {
                    // ON、OFF、ドロップダウン
                    if (string.IsNullOrWhiteSpace(joken.SelectedValue.ToString()))
                    {
                        // 条件が空ならチェックはしない
                        continue;
                    }
                }
                else if (!"010".Equals(joken.SelectedValue.ToString()))
                {
                    // 条件が空 または ブランクでないテキスト
                    if (string.IsNullOrWhiteSpace(keyword.Text))
                    {
                        // どのキーワードからも入力がなければチェックはしない
                        continue;
                    }
                }
                // Reaching here means the row has input: a date row with From or To filled, a type
                // "4" or "10" row with a non-blank condition, or any other row whose keyword is
                // non-blank or whose condition value is "010". In that last case the text may be
                // empty.
                sortKey++;

                // 検索項目の生成
                searchItem = new DmsSearchItem();

                // The branch depends on whether the keyword box is visible, not on INPUT_TYPE. A
                // row with a visible text box yields one item built from its condition and text,
                // whatever its input type.
                if (keyword.Visible)
                {
                    // テキストボックス
                    if (row["ZOKUSEI_GROUP_ID"].ToString().Equals("TBM_SEARCH_COLUMN"))
                    {
                        // The group id is kept only when it is exactly "TBM_SEARCH_COLUMN". Any
                        // other group id is sent as an empty string. The same rule repeats in each
                        // branch below.
                        searchItem.ZOKUSEI_GROUP_ID = "TBM_SEARCH_COLUMN";
                    }
                    else
                    {
                        searchItem.ZOKUSEI_GROUP_ID = "";
                    }
                    searchItem.ZOKUSEI_KOMOKU_ID = row["ZOKUSEI_KOMOKU_ID"].ToString();
                    searchItem.OPERATION = joken.SelectedValue.ToString();
                    searchItem.SEARCH_VALUE = keyword.Text;
                    searchItem.SORT_KEY = sortKey.ToString();
                    // Every attribute item gets SEARCH_OPE_KBN "2". The final loop counts only
                    // items of this kind when deciding whether any condition was entered.
                    searchItem.SEARCH_OPE_KBN = "2";
                    searchItem.SHEET_NUMBER = sheetName;
                    searchItemList.Add(searchItem);
                }
                else
                {
                    // 日付、ON、OFF、ドロップダウン
                    if (inputType.Equals("4")
                        || inputType.Equals("10"))
                    {
                        // ON、OFF、ドロップダウン
                        // 検索TBZに常に条件をセットする
                        if (row["ZOKUSEI_GROUP_ID"].ToString().Equals("TBM_SEARCH_COLUMN"))
                        {
                            searchItem.ZOKUSEI_GROUP_ID = "TBM_SEARCH_COLUMN";
                        }
                        else
                        {
                            searchItem.ZOKUSEI_GROUP_ID = "";
                        }
                        searchItem.ZOKUSEI_KOMOKU_ID = row["ZOKUSEI_KOMOKU_ID"].ToString();
                        searchItem.OPERATION = joken.SelectedValue.ToString();
                        // ON/OFF and drop-down rows carry their choice in OPERATION alone, with an
                        // empty SEARCH_VALUE.
                        searchItem.SEARCH_VALUE = "";
                        searchItem.SORT_KEY = sortKey.ToString();
                        searchItem.SEARCH_OPE_KBN = "2";
                        searchItem.SHEET_NUMBER = sheetName;
                        searchItemList.Add(searchItem);
                    }
                    else if (inputType.Equals("2"))
                    {
                        // 日付
                        if (!string.IsNullOrWhiteSpace(keywordDtp_From.Text))
                        {
                            // A filled From date becomes its own item with OPERATION "004" and the
                            // From text as its value, using the sort key taken above.
                            if (row["ZOKUSEI_GROUP_ID"].ToString().Equals("TBM_SEARCH_COLUMN"))
                            {
                                searchItem.ZOKUSEI_GROUP_ID = "TBM_SEARCH_COLUMN";
                            }
                            else
                            {
                                searchItem.ZOKUSEI_GROUP_ID = "";
                            }
                            searchItem.ZOKUSEI_KOMOKU_ID = row["ZOKUSEI_KOMOKU_ID"].ToString();
                            searchItem.OPERATION = "004"; // 以後
                            searchItem.SEARCH_VALUE = keywordDtp_From.Text;
                            searchItem.SORT_KEY = sortKey.ToString();
                            searchItem.SEARCH_OPE_KBN = "2";
                            searchItem.SHEET_NUMBER = sheetName;
                            searchItemList.Add(searchItem);
                        }

                        if (!string.IsNullOrWhiteSpace(keywordDtp_To.Text))
                        {
                            // A filled To date gets a second sort key. With the layout item
                            // present and both dates filled, From gets "2" and To gets "3". If
                            // only To is filled, the counter moves twice and To gets "3" while "2"
                            // goes unused.
                            sortKey++;

                            // A fresh object is needed here. Without it, changing the fields would
                            // overwrite the From item that was already added to searchItemList.
                            searchItem = new DmsSearchItem();
                            if (row["ZOKUSEI_GROUP_ID"].ToString().Equals("TBM_SEARCH_COLUMN"))
                            {
                                searchItem.ZOKUSEI_GROUP_ID = "TBM_SEARCH_COLUMN";
                            }
                            else
                            {
                                searchItem.ZOKUSEI_GROUP_ID = "";
                            }
                            searchItem.ZOKUSEI_KOMOKU_ID = row["ZOKUSEI_KOMOKU_ID"].ToString();
                            searchItem.OPERATION = "006"; // 以前
                            searchItem.SEARCH_VALUE = keywordDtp_To.Text;
                            searchItem.SORT_KEY = sortKey.ToString();
                            searchItem.SEARCH_OPE_KBN = "2";
                            searchItem.SHEET_NUMBER = sheetName;
                            searchItemList.Add(searchItem);
                        }
                    }
                }
            }

            // 項目入力条件がなかった場合の処理
            var flagSeacrchKomoku = false;
            // Only items with SEARCH_OPE_KBN "2" for the current sheet count. A layout item alone,
            // or items left from other sheets, does not make the search possible.
            foreach (var item in searchItemList)
            {
                if ("2".Equals(item.SEARCH_OPE_KBN) && item.SHEET_NUMBER == this.sheetName)
                {
                    flagSeacrchKomoku = true; //　条件がある場合には検索可能
                    break;
                }
            }

            if (!flagSeacrchKomoku)
            {
                // Nothing is removed from searchItemList here, so a layout item added above for
                // this sheet stays in the list. sheetTotalCount is lowered by one and false is
                // returned.
                DMSMessageBox.ShowMessage("E0001", DmsLanguage.GetText(LabelId.Lbl_Label1315)); // 検索条件を入力してください。

                sheetTotalCount--; // シート毎生成の条件を減らす
            }
            return flagSeacrchKomoku;
        }

        /// <summary>
        /// 検索処理
        /// </summary>
        private void search(bool isNewSheet, bool confirmYes = false, Dictionary<string, string> customSort = null)
        {
            // The using block disposes the request after the response has been handled, including
            // the nested search call that createSpread can make.
            using (var req = new DmsWebRequest(this))
            {
                // The fixed labels sent below are localized texts, so the server receives them in
                // the current application language.
                req.WebAPI = WebAPIDefine.GetSearchListCount;
                req.ProcId = ProcDefine.SearchWindow;
                req.Language = SystemVariable.ApplicationLanguage;
                req.ProcName = DmsLanguage.GetText(LabelId.Lbl_Label767); // 検索
                req.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.Lbl_Label1030));
                req.SetParams("FilterCommon", DmsLanguage.GetText(LabelId.Lbl_Label73));
                req.SetParams("FilterUser", DmsLanguage.GetText(LabelId.Lbl_Label74));
                req.SetParams("FilterTemp", DmsLanguage.GetText(LabelId.Lbl_Label1022));
                req.SetParams("Folder_Id", folderId);
                req.SetParams("Folder_Type", FOLDER_TYPE.PRODUCT_GROUP);
                // ConfirmYes is sent only on the second pass, after the user has answered Yes to
                // the Q0001 question in createSpread.
                if (confirmYes)
                {
                    req.SetParams("ConfirmYes", "1");
                }
                // A custom sort also sets ConfirmYes to "1", the same parameter a confirmed retry
                // sends.
                if (customSort != null)
                {
                    req.SetParams("CustomSort", customSort);
                    req.SetParams("ConfirmYes", "1");
                }
                // The outcome is read from result.Result. The response message id and arguments
                // stay on req for the branches below.
                var result = req.DoPostAsync(false, "");

                if (result.Result)
                {
                    // 後続処理続行系
                    if (DmsMessage.IsCanContinu(req.ResMessageId))
                    {
                        // Spread生成
                        createSpread(req, isNewSheet);
                    }
                    else
                    {
                        // A message id that DmsMessage does not treat as continuable is only
                        // shown. No sheet or column is built.
                        DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                    }
                }
                else
                {
                    // On failure a message is shown only if the server returned an id.
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                    }
                }
            }
        }

        /// <summary>
        /// スプレッド生成
        /// </summary>
        /// <param name="req"></param>
        /// <param name="isNewSheet"></param>
        private void createSpread(DmsWebRequest req, bool isNewSheet)
        {
            // Q0001 is answered through a dialog. Yes repeats the search with confirmYes true and
            // the same isNewSheet but no custom sort. Any other answer leaves the grid unchanged.
            if (req.ResMessageId == "Q0001")
            {
                DialogResult dr = DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                if (dr == DialogResult.Yes)
                {
                    search(isNewSheet, true);
                }
            }
            else
            {
                // For a new sheet, sheetCount must equal the index the added sheet receives, that
                // is, the sheet count before the add. Otherwise a different sheet becomes active.
                if (isNewSheet)
                {
                    // シートを生成する
                    var spdSheet = new SheetView();
                    spdSheet.SheetName = sheetName;
                    Spd_SearchOnly.Sheets.Add(spdSheet);
                    Spd_SearchOnly.ActiveSheetIndex = sheetCount;
                    Spd_SearchOnly.ActiveSheet.OperationMode = OperationMode.ExtendedSelect;
                    Spd_SearchOnly.ActiveSheet.RowHeader.Visible = false;
                    Spd_SearchOnly.ActiveSheet.Columns.Count = 0;
                }

                // カラム生成
                this.setSpreadColumn(this.columnList);
                // The same list that defined the attribute columns drives the cell loop, so column
                // j lines up with cols[j]. This holds only until addStatusDispCol inserts its
                // column at index 0, which is why it runs after the loop.
                var cols = this.columnList;

                // 検索結果の取得
                var dt = req.DeserializeObject<DataTable>("ResultList");

                // A null table leaves the freshly built columns with no data and no status column.
                if (dt != null)
                {
                    // An empty result still shows S0004 with "0" and binds the empty table, which
                    // clears earlier rows.
                    if (dt.Rows.Count == 0)
                    {
                        DMSMessageBox.ShowMessage("S0004", dt.Rows.Count.ToString());
                    }

                    // 検索結果をスプレッドにセットする
                    Spd_SearchOnly.DataSource = dt;

                    // Visits every result row against the attribute columns only. The hidden
                    // columns added after them are not touched.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        for (int j = 0; j < cols.Count; j++)
                        {
                            // Only the exact text "1" ticks the check box. Every other value
                            // leaves the cell value unset.
                            if (cols[j].getType() == DmsZokuseiType.CHECKBOX)
                            {
                                // チェックボックス
                                if ("1" == dt.Rows[i][cols[j].BindColumnName()].ToString())
                                {
                                    Spd_SearchOnly.ActiveSheet.Cells[i, j].Value = true;
                                }
                                Spd_SearchOnly.ActiveSheet.Cells[i, j].HorizontalAlignment = CellHorizontalAlignment.Center;
                            }
                            else if (cols[j].getType() == DmsZokuseiType.URL)
                            {
                                // URL
                                // プロパティでCellTypeが作成されていたらバインドしているカラムの値をURLにセット
                                if (Spd_SearchOnly.ActiveSheet.Cells[i, j].CellType is HyperLinkCellType)
                                {
                                    HyperLinkCellType hc = (HyperLinkCellType)Spd_SearchOnly.ActiveSheet.Cells[i, j].CellType;
                                    hc.Link = dt.Rows[i][cols[j].BindColumnName()].ToString();
                                    hc.Text = dt.Rows[i][cols[j].BindColumnName()].ToString();

                                }
                                else
                                {
                                    // プロパティで未設定ならURLを作成してセット
                                    if (!string.IsNullOrWhiteSpace(dt.Rows[i][cols[j].BindColumnName()].ToString()))
                                    {
                                        HyperLinkCellType h = new HyperLinkCellType();
                                        h.Link = dt.Rows[i][cols[j].BindColumnName()].ToString();
                                        h.Text = dt.Rows[i][cols[j].BindColumnName()].ToString();
                                        Spd_SearchOnly.ActiveSheet.Cells[i, j].CellType = h;
                                    }
                                }
                            }
                            else if (cols[j].getType() == DmsZokuseiType.NENGAPPI)
                            {
                                // Date columns are only centred. Their displayed value comes from
                                // the bound data.
                                Spd_SearchOnly.ActiveSheet.Cells[i, j].HorizontalAlignment = CellHorizontalAlignment.Center;
                            }
                        }
                    }

                    // Inserting the status column at 0 shifts every other column one place to the
                    // right.
                    this.addStatusDispCol(Spd_SearchOnly.ActiveSheet, dt);
                }
            }
        }

        /// <summary>
        /// 事前チェック処理
        /// </summary>
        private void check()
        {
            // ステータスラベルのクリア
            StatusMessage = "";

            // 画面項目の検証 （属性入力エリア）
            foreach (DataRow row in searchEntryList.Rows)
            {
                // Each entry row is checked with the same key-to-control lookups that
                // createSearchItem uses.
                string inputType = row["INPUT_TYPE"].ToString();            // 入力タイプ
                string currentSortKey = row["SORT_KEY"].ToString();         // ソートキー

                DmsTextBox keyword = this.getControl_keyword(currentSortKey);
                DmsComboBox joken = this.getControl_Joken(currentSortKey);
                DmsDate keywordDtp_From = this.getControl_keyword_DateFrom(currentSortKey);
                DmsDate keywordDtp_To = this.getControl_keyword_DateTo(currentSortKey);

                // Error colours from a previous run are cleared on all four controls before this
                // run's checks, so only current errors stay marked.
                keyword.ResetErrorColor();
                joken.ResetErrorColor();
                keywordDtp_From.ResetErrorColor();
                keywordDtp_To.ResetErrorColor();

                // キーワードの長さチェック
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.Lbl_Label310)
                                                    , keyword
                                                    , 256);

                // Only date rows ("2") and numeric rows ("3") get format checks. Every row,
                // whatever its type, goes through the 256 length check above.
                switch (inputType)
                {
                    case "2":
                        // 日付
                        if (!string.IsNullOrWhiteSpace(keywordDtp_From.Text))
                        {
                            // From日付型のチェック
                            Validator.ValidateDateFormat(DmsLanguage.GetText(LabelId.Lbl_Label310),
                                                        keywordDtp_From,
                                                        "yyyy/MM/dd");
                        }
                        // The From and To dates are checked separately, and an empty picker is
                        // skipped, so a one-sided range passes.
                        if (!string.IsNullOrWhiteSpace(keywordDtp_To.Text))
                        {
                            // To日付型のチェック
                            Validator.ValidateDateFormat(DmsLanguage.GetText(LabelId.Lbl_Label310),
                                                        keywordDtp_To,
                                                        "yyyy/MM/dd");
                        }
                        break;

                    // Numeric input may hold several values separated by ";". For "10;abc", "10"
                    // passes and "abc" fails.
                    case "3":
                        // 数値
                        string[] values = keyword.Text.Split(';');
                        foreach (string value in values)
                        {
                            // An empty keyword splits into one empty string, which is passed to
                            // chkNumber like any other value.
                            if (!chkNumber(value))
                            {
                                keyword.SetErrorColor();
                                keyword.Focus();
                                // The first failing value marks and focuses the box, then throws
                                // E0024 with the label and that value. Rows after it are not
                                // checked.
                                throw new LogicException("E0024", DmsLanguage.GetText(LabelId.Lbl_Label310),
                                    value);
                            }
                        }
                        // Other input types need no check beyond the length rule.
                        break;
                }
            }
        }

        /// <summary>
        /// スプレッド初期化処理
        /// </summary>
        /// <param name="cols"></param>
        private void setSpreadColumn(List<ZokuseiKomoku> cols)
        {
            // スプレッド初期化
            Spd_SearchOnly.InitializeSpread();
            // Columns are set to zero after initialisation, so addZokuseiColumn builds the
            // attribute columns from index 0. That is what lets createSpread pair column j with
            // cols[j].
            Spd_SearchOnly.ActiveSheet.Columns.Count = 0;
            // After this call the column count equals the number of attribute columns added, which
            // the header loop below and the hidden-column index both rely on.
            Spd_SearchOnly.addZokuseiColumn(cols);

            // ヘッダの位置左寄せ
            for (int i = 0; i < Spd_SearchOnly.ActiveSheet.Columns.Count; i++)
            {
                // Runs before the hidden columns are added, so only attribute column headers are
                // left-aligned.
                Spd_SearchOnly.ActiveSheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
            }

            // ヘッダの高さ調整
            Spd_SearchOnly.SetHeaderHeightFit();

            // The hidden columns start right after the attribute columns. Seven of them are
            // appended in this order, each named after a record or file field.
            int index = Spd_SearchOnly.ActiveSheet.Columns.Count;

            // レコードID
            Spd_SearchOnly.addHiddenColumn(index++, TBW_RECORD.RECORD_ID.ToString());

            // レコードリビジョン門番
            Spd_SearchOnly.addHiddenColumn(index++, TBW_RECORD.RECORD_REV_NO.ToString());

            // ファイルID
            Spd_SearchOnly.addHiddenColumn(index++, TBW_FILE.FILE_ID.ToString());

            // 無効フラグ
            Spd_SearchOnly.addHiddenColumn(index++, TBW_FILE.DEL_FLG.ToString());

            // ロケーションキー
            Spd_SearchOnly.addHiddenColumn(index++, TBW_FILE.LOCATION_KEY.ToString());

            // 工程グループ
            Spd_SearchOnly.addHiddenColumn(index++, TBW_FILE.PROCESS_GROUP.ToString());

            // レイアウト情報
            Spd_SearchOnly.addHiddenColumn(index++, TBW_RECORD.LAYOUT_DATA.ToString());

        }

        /// <summary>
        /// レコード状況欄を追加
        /// </summary>
        private void addStatusDispCol(SheetView sheet, DataTable source)
        {
            //レコード状況表示処理時間の計測
            Stopwatch sw = new Stopwatch();
            // Times the status column work. The elapsed time is written to the log at the end.
            sw.Start();

            // カラムタイプを指定
            ImageCellType icCell = new ImageCellType();

            // 1列目にレコード状況カラムを追加
            sheet.AddColumns(0, 1);
            // The new first column shows images, has a 30-wide header and shows a single space as
            // its header text.
            sheet.Columns[0].CellType = icCell;
            sheet.ColumnHeader.Columns[0].Width = 30;
            sheet.ColumnHeader.Cells.Get(0, 0).Value = " ";

            // A null source adds only the empty column.
            if (source != null)
            {
                // Row i of the table is written to row i of the active sheet, which createSpread
                // passes in as the sheet argument.
                for (int i = 0; i < source.Rows.Count; i++)
                {
                    System.Data.DataRow row = source.Rows[i];
                    var pdfStatus = row["PDF_STATUS"].ToString();

                    // PDF_STATUS values "0", "1" and "9" show the pdf_processing image, and
                    // STATUS_DISP is not consulted for them.
                    if (pdfStatus.Equals("0")
                        || pdfStatus.Equals("1")
                        || pdfStatus.Equals("9"))
                    {
                        Spd_SearchOnly.ActiveSheet.Cells[i, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
                        Spd_SearchOnly.ActiveSheet.Cells[i, 0].Value = Resources.pdf_processing;
                    }
                    else
                    {
                        // Any other row takes its image from statusImages by STATUS_DISP text. A
                        // text missing from the map leaves the cell empty.
                        string val = row["STATUS_DISP"].ToString();
                        Bitmap img = null;
                        statusImages.TryGetValue(val, out img);

                        // 画像を設定
                        if (img != null)
                        {
                            Spd_SearchOnly.ActiveSheet.Cells[i, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
                            // This is the same image TryGetValue returned. The key is looked up a
                            // second time.
                            Spd_SearchOnly.ActiveSheet.Cells[i, 0].Value = statusImages[val.ToString()];
                        }
                    }
                }
            }
            sw.Stop();
            TimeSpan ts = sw.Elapsed;
            // Minutes, Seconds and Milliseconds are component parts, so 1.5 seconds logs as 0分 1秒
            // 500ミリ秒. Whole hours do not appear.
            StecLogger.Info(string.Format("レコード状況表示処理 : {0}分 {1}秒 {2}ミリ秒", ts.Minutes, ts.Seconds, ts.Milliseconds)); // for log
            // Writes the same timing line to the console as well.
            System.Console.WriteLine(string.Format("レコード状況表示処理 : {0}分 {1}秒 {2}ミリ秒", ts.Minutes, ts.Seconds, ts.Milliseconds)); //for develop

        }

        /// <summary>
        /// 値を指定してコンボボックスを選択
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="value"></param>
        private void selectFromValue<t>(ComboBox comboBox, t value)
        {
            // An empty list returns before the selection is cleared, so the current selection
            // stays.
            if (comboBox.Items.Count == 0)
            {
                return;
            }

            // 一応選択解除して
            comboBox.SelectedIndex = -1;

            // DataSource must be a DataTable for this cast. Matching uses the table rows, not
            // Items.
            var table = (DataTable)comboBox.DataSource;
            // 値の一致するものを探して
            for (int i = 0; i < table.Rows.Count; i++)
            {
                var row = table.Rows[i];
                // A DBNull cell matches only a null value. Otherwise the row is skipped.
                if (row[comboBox.ValueMember] == System.DBNull.Value)
                {
                    if (value == null)
                    {
                        comboBox.SelectedIndex = i;
                        return;
                    }
                    continue;
                }
                // object.Equals on the boxed cell needs the same runtime type. An int 5 does not
                // match a cell holding the long 5 or the string "5". The first match wins, and if
                // nothing matches the index stays at -1.
                if (row[comboBox.ValueMember].Equals(value))
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// 選択中のレコードIDを取得
        /// </summary>
        protected virtual bool getSelectedRecordIds(bool isNeedCheck = true)
        {
            // Fills selectedRows and selectedIds from scratch on each call. Sheet row numbers are
            // used directly as DataTable row numbers.
            List<string> Ids = new List<string>();
            selectedRows = new List<DataRow>();
            int cntMisaiban = 0;
            // Each selection range can span several rows. Every row in a range is added in order.
            var ranges = Spd_SearchOnly.ActiveSheet.GetSelections();
            var data = (DataTable)Spd_SearchOnly.DataSource;
            var rowIndex = -1;
            foreach (var range in ranges)
            {
                // A one-row range takes this shortcut, which has the same effect as the loop below
                // with a count of 1.
                if (range.RowCount == 1)
                {
                    rowIndex = range.Row;

                    Ids.Add(data.Rows[rowIndex][TBW_RECORD.RECORD_ID.ToString()].ToString());
                    selectedRows.Add(data.Rows[rowIndex]);

                    // A blank LAYOUT_DATA counts the row toward cntMisaiban.
                    if (String.IsNullOrWhiteSpace(data.Rows[rowIndex][TBW_RECORD.LAYOUT_DATA.ToString()].ToString()))
                    {
                        cntMisaiban++;
                    }

                    continue;
                }

                // Ids are not de-duplicated. A row covered by two ranges is added twice and
                // counted twice.
                for (int i = 0; i < range.RowCount; i++)
                {
                    rowIndex = range.Row + i;

                    Ids.Add(data.Rows[rowIndex][TBW_RECORD.RECORD_ID.ToString()].ToString());
                    selectedRows.Add(data.Rows[rowIndex]);

                    if (String.IsNullOrWhiteSpace(data.Rows[rowIndex][TBW_RECORD.LAYOUT_DATA.ToString()].ToString()))
                    {
                        cntMisaiban++;
                    }
                }
            }
            selectedIds = Ids.ToArray();
            // True when every collected id had blank layout data. With nothing selected, 0 equals
            // 0 and the flag is also true.
            isAllMisaiban = selectedIds.Length == cntMisaiban;
            // Returns true on every path that completes, so callers learn the result through the
            // fields set above.
            return true;
        }
        #endregion
    }
}
