/*****************************************************************************************************************

現調/製造指図工程表 設備検索

*****************************************************************************************************************/

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using FarPoint.Win.Spread;

using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Util;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using Newtonsoft.Json;
using FarPoint.Win;
using System.Security.Policy;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 検索(UPDATE用)
    /// </summary>
    public partial class G8005P_SearchOnly : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        /// <summary>
        /// 基の画面の検索条件の値を獲得
        /// </summary>
        /// <param name="sheetName"></param>
        private void getSearchItem(string sheetName)
        {
            // Clears the current conditions first, so values from a previously shown sheet do not
            // remain. The switch then picks the radio button from the sheet's data kind: "K"
            // checks Rdb_Kuko, "R" checks Rdb_Ritchu, and any other value checks Rdb_All.
            resetJoken();
            switch (sheetDataKbnList[sheetName])
            {
                case "K":
                    Rdb_Kuko.Checked = true;
                    break;
                case "R":
                    Rdb_Ritchu.Checked = true;
                    break;
                default:
                    Rdb_All.Checked = true;
                    break;
            }

            // Each search entry row is matched to its controls through SORT_KEY. Every saved item
            // whose sheet and ZOKUSEI_KOMOKU_ID both match that row is written into those
            // controls. This is a nested scan, so the work grows as rows times saved items.
            foreach (DataRow dr in searchEntryList.Rows)
            {
                string sortKey = dr["SORT_KEY"].ToString();
                //各属性における検索項目
                DmsTextBox keyWord = getControl_keyword(sortKey);
                DmsComboBox joken = getControl_Joken(sortKey);
                DmsDate from = getControl_keyword_DateFrom(sortKey);
                DmsDate to = getControl_keyword_DateTo(sortKey);

                // 各属性の内容を設定する
                foreach (DmsSearchItem dr2 in searchItemList)
                {
                    // Only items saved for the requested sheet are applied; items from other
                    // sheets in the shared list are skipped.
                    if (dr2.SHEET_NUMBER.Equals(sheetName))
                    {
                        if (dr["ZOKUSEI_KOMOKU_ID"].ToString().Equals(dr2.ZOKUSEI_KOMOKU_ID))
                        {
                            string type = dr["INPUT_TYPE"].ToString();

                            // A date attribute can have two saved items, one per end of the range.
                            // Operation "004" fills the From box, and every other operation fills
                            // the To box. If two items carry the same operation, the later one
                            // overwrites the earlier.
                            if (InputType.DATE.Equals(type))
                            {
                                // 日付
                                if (dr2.OPERATION.Equals("004"))
                                {
                                    // 以上
                                    from.Text = dr2.SEARCH_VALUE;
                                }
                                else
                                {
                                    // 以下
                                    to.Text = dr2.SEARCH_VALUE;
                                }

                            }
                            else if (InputType.FLAG.Equals(type) || InputType.CUSTOM.Equals(type))
                            {
                                // チェックボックス、選択
                                this.selectFromValue<string>(joken, dr2.OPERATION);
                            }
                            else
                            {
                                // 文字・数値
                                keyWord.Text = dr2.SEARCH_VALUE;
                                // Text and number attributes restore both the keyword and the
                                // comparison operator. The flag and custom branch above restores
                                // only the operator and ignores SEARCH_VALUE.
                                this.selectFromValue<string>(joken, dr2.OPERATION);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 検索条件保存後再検索
        /// </summary>
        public void refresh(Dictionary<string, string> customSort = null)
        {
            // Stays true for the whole save-and-search sequence. It is cleared at the end of the
            // method.
            isRefresh = true;

            // Clears any earlier status text before the save request runs.
            this.StatusMessage = "";

            // 検索条件保存
            using (DmsWebRequest webReqJoken = new DmsWebRequest(this))
            {
                // The request saves the search conditions (ProcType "SAVE_JOKEN") for the current
                // folderId. The item list is added to the request after it is built below.
                webReqJoken.WebAPI = WebAPIDefine.SEARCH_JOKEN;
                webReqJoken.ProcId = ProcDefine.SJ_SEARCH_JOKEN;
                webReqJoken.Language = SystemVariable.ApplicationLanguage;
                webReqJoken.ProcName = DmsLanguage.GetText(LabelId.SAVE_SEARCH_CONDITIONS);
                webReqJoken.SetParams(G8005P_SearchOnly.REQ_PARAMS.ProcType.ToString(), "SAVE_JOKEN");
                webReqJoken.SetParams(G8005P_SearchOnly.REQ_PARAMS.FolderId.ToString(), folderId);

                // Recreated on every call, so only items from the sheet active at this moment are
                // sent. The searchItem field is reused as a scratch variable and is left holding
                // the last copy made.
                searchItemList_Sheet = new List<DmsSearchItem>();
                // シートの名によって、SEARCH_ITEMを作る
                foreach (DmsSearchItem dr in searchItemList)
                {
                    // Filters on the active sheet's name. For example, with items saved for sheets
                    // "A" and "B" and sheet "B" showing, only B's items are copied and posted.
                    if (dr.SHEET_NUMBER.Equals(Spd_SearchOnly.ActiveSheet.SheetName))
                    {
                        // Each matching item is copied field by field into a new DmsSearchItem.
                        // The posted list therefore holds separate objects from searchItemList.
                        searchItem = new DmsSearchItem();
                        searchItem.ZOKUSEI_GROUP_ID = dr.ZOKUSEI_GROUP_ID;
                        searchItem.ZOKUSEI_KOMOKU_ID = dr.ZOKUSEI_KOMOKU_ID;
                        searchItem.OPERATION = dr.OPERATION;
                        searchItem.SEARCH_VALUE = dr.SEARCH_VALUE;
                        searchItem.SORT_KEY = dr.SORT_KEY;
                        searchItem.SEARCH_OPE_KBN = dr.SEARCH_OPE_KBN;
                        searchItem.SHEET_NUMBER = dr.SHEET_NUMBER;

                        searchItemList_Sheet.Add(searchItem);
                    }
                }

                // パラメータ設定（リクエスト）
                webReqJoken.SetParams(G8005P_SearchOnly.REQ_PARAMS.SearchItemList.ToString(), searchItemList_Sheet);

                // Reading Result blocks the calling thread until the post finishes, so the form
                // waits here before it searches.
                Task<bool> task = webReqJoken.DoPostAsync(false);
                // Both branches act the same way. If the response carries a message id, the
                // message is shown and the method returns without searching. If there is no
                // message id, execution falls through to the search, whatever the post result was.
                if (task.Result)
                {
                    if (!string.IsNullOrWhiteSpace(webReqJoken.ResMessageId))
                    {
                        // Returning here skips the search and the reset of isRefresh below.
                        DMSMessageBox.ShowMessage(webReqJoken.ResMessageId, webReqJoken.ResMessageArgs);
                        return;
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(webReqJoken.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(webReqJoken.ResMessageId, webReqJoken.ResMessageArgs);
                        return;
                    }
                }
            }

            // 検索
            initDisplay();
            // The display is reset before the search runs. customSort is passed through unchanged
            // and may be null, which is its default.
            search(false, customSort: customSort);

            // Reached only when no message was shown during the save step.
            isRefresh = false;
        }

        /// <summary>
        /// 入力した値はnullや文字列ではないかをチェック
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool chkNumber(string val)
        {
            // The pattern allows an optional leading minus, then digits, an optional dot, and at
            // least one final digit. For example, "-12.5" and ".5" match, while "5.", "+1", "1e3"
            // and "" do not. Regex.IsMatch throws ArgumentNullException when val is null.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^[-]?[0-9]*\.?[0-9]+$");

            bool blnRet = regex.IsMatch(val);

            return blnRet;
        }


        /// <summary>
        /// 値設定(検索画面側へ)
        /// </summary>
        /// <param name="val"></param>
        public void SetSelectValue(string val)
        {
            // Copies the supplied value into Txt_Value, replacing any text already there.
            Txt_Value.Text = val;
        }

        #region OPT008対応

        #region 右クリック一覧作成処理
        /// <summary>
        /// 右クリック一覧作成処理
        /// </summary>
        private void createContext()
        {

            // コンテキストメニュースリップのインスタンス化
            cMenu = new ContextMenuStrip();

            // 新規作成
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_NEW_KANRI_SANSHO), null, new EventHandler(this.menuAdd_Click));

            // 開く
            cSubMenuOpen = new ToolStripMenuItem();
            // The Open submenu collects the open actions and the link and registration actions,
            // which are split by a separator.
            cSubMenuOpen.Text = DmsLanguage.GetText(LabelId.MENU_OPEN);
            cSubMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MENU_OPEN_NEW_WINDOW), null, menuOpen_Click);   // 新しいウィンドウで開く
            cSubMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MENU_OPEN_PDF), null, menuOpenPDF_Click);         // PDFから開く
            // Captured after the new-window and PDF items are added, so the value is 2. The items
            // added after this line are not counted in it.
            originalContextMenuCount = cSubMenuOpen.DropDownItems.Count;
            cSubMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MENU_DRAWINGVIEWER), null, menuDrawingViewer_Click);   // 図枠ビューア
            
            // 区切り線
            cSubMenuOpen.DropDownItems.Add(new ToolStripSeparator());

            // 製番・部品登録
            cSubMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MENU_LINK_SEIBAN_BUHIN), null, menuUpdateBuhin_Click);   // 製番・部品登録
            // The instruction-sheet and catalogue entries sit next to the product-number and part
            // registration entry, under the same separator.
            cSubMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MENU_LINK_SHIJI), null, menuUpdateShiji_Click);   // 指示票登録
            cSubMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MENU_LINK_MOKUROKU), null, menuUpdateMokuroku_Click);   // 目録編集
            
            // The BOM copy and work-content link entries are added last in the Open submenu.
            cSubMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MENU_BOM_COPY), null, menuUpdateCopy_Click);      // BOMコピー              
            cSubMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MENU_SAGYO_LINK), null, menuSagyoLink_Record_Click);   // 作業内容登録

            // The submenu is attached only after all of its drop-down items are added, so it sits
            // in the top-level list after the new-item entry.
            cMenu.Items.Add(cSubMenuOpen);

            //印刷
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_PRINT), null, new EventHandler(this.menuPrint_Click));
            // プロパティ
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_PROPATY), null, new EventHandler(this.menuProperties_Click));


            // The Save As submenu repeats the two open variants but wires them to the save
            // handlers. Its Text is set after its items are added, which has no effect on their
            // order.
            cSubmenuSaveAs = new ToolStripMenuItem();
            cSubmenuSaveAs.DropDownItems.Add(DmsLanguage.GetText(LabelId.MENU_OPEN_NEW_WINDOW), null, menuSaveAs_Click); //新たなウィンドウに開く
            cSubmenuSaveAs.DropDownItems.Add(DmsLanguage.GetText(LabelId.MENU_OPEN_PDF), null, menuSaveAsPDF_Click);     //PDFで開く
            cSubmenuSaveAs.Text = DmsLanguage.GetText(LabelId.MENU_SAVE_AS);  //名前を付けて保存

            cMenu.Items.Add(cSubmenuSaveAs);

            //ファイルアップロード
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_RESIST), null, new EventHandler(this.menuFileUpload_Click));
            //関連図面登録
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_RELATION_DRAWING_RESIST), null, new EventHandler(this.menuRelFileUpload_Click));
            //資料集へ発行
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_PUBLISH_WORK_SHIRYO), null, new EventHandler(this.menuSendToWork_Click));
            //共通フォルダへ発行
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_PUBLISH_COMMON_SHIRYO), null, new EventHandler(this.menuSendToCommon_Click));
            // 区切り線
            cMenu.Items.Add(new ToolStripSeparator());

            //リンク先移動
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_MOVE_DOWN_LINK), null, new EventHandler(this.menuLinkToDown_Click));
            // The down-link and up-link moves are separate entries, each with its own handler.
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_MOVE_UP_LINK), null, new EventHandler(this.menuLinkToUp_Click));
            //リンク付与
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_SET_LINK), null, new EventHandler(this.menuSetLink_Click));

            // 区切り線
            cMenu.Items.Add(new ToolStripSeparator());

            //チェック機能
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_CHECK_OUT), null, new EventHandler(this.menuCheckOut_Click));
            // Check-in and check-out cancel follow check-out, in the order the menu shows them.
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_CHECK_IN), null, new EventHandler(this.menuCheckIn_Click));
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_CCHECK_OUT_CANCEL), null, new EventHandler(this.menuCheckOutCancel_Click));

            // 区切り線
            cMenu.Items.Add(new ToolStripSeparator());

            // 申請
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_APPLY), null, new EventHandler(this.menuShinsei_Click));
            // ※19.(AP20051-2 管理外設備資料の図番は設変管理しない)対応
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_SHINSA_IRAI), null, new EventHandler(this.menuSelfApproval_Click));

            // 区切り線
            cMenu.Items.Add(new ToolStripSeparator());

            //削除
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_DELETE), null, new EventHandler(this.menuDelete_Click));

            // 区切り線
            cMenu.Items.Add(new ToolStripSeparator());

            // CSV出力
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_CSV_OUT), null, new EventHandler(this.menuCsv_Click));

            //画面表示設定
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_DISP_SETTING), null, new EventHandler(this.menuSetDisp_Click));

            //再表示
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_REFRESH), null, new EventHandler(this.menuRefresh_Click));

            // A separator sets the prohibit, prohibit-release and rotation-info entries apart from
            // the display and refresh entries above.
            cMenu.Items.Add(new ToolStripSeparator());

            // 禁止設定
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_BAN), null, new EventHandler(this.menuProhibit_Click));

            // 禁止解除
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_BAN_RELEASE), null, new EventHandler(this.menuProhibitCancel_Click));

            // 回転情報登録
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_DRAWING_ROTATION), null, new EventHandler(this.menuEditKaiteiNo_Click));

            // A separator sets the two publish entries at the bottom of the top-level menu apart
            // from the rest.
            cMenu.Items.Add(new ToolStripSeparator());

            // 指図発行
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_PUBLISH_SASHIZU), null, new EventHandler(this.menuSendToPublish_Click));

            // 指図・BOM発行
            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MENU_PUBLISH_SASHIZU_BOM), null, new EventHandler(this.menuSendToPublishBOM_Click));

            // Builds the enum-to-index table after every item has been added to cMenu.
            createMainContextList();

            // Menu_Opening runs each time the menu is about to show. The menu is then attached to
            // Spd_SearchOnly, so a right-click on the grid opens it.
            cMenu.Opening += Menu_Opening;
            // コンテキストメニューをセルに貼り付ける
            Spd_SearchOnly.ContextMenuStrip = cMenu;
        }

        /// <summary>
        ///  右クリックメニュー一覧作成
        /// </summary>
        private void createMainContextList()
        {
            // Rebuilt on each call, so calling createContext again replaces the earlier table.
            mainContextIdxList = new Dictionary<Enum, int>();
            // Every name in SPR_CONTEXT_MENU becomes a key mapped to its declared integer value,
            // not to a position counted from cMenu.Items. If two names share one value, Enum.Parse
            // returns the same key twice and Add throws ArgumentException.
            foreach (string s in Enum.GetNames(typeof(G8005P_SearchOnly.SPR_CONTEXT_MENU)))
            {
                G8005P_SearchOnly.SPR_CONTEXT_MENU sprContext =
                    (G8005P_SearchOnly.SPR_CONTEXT_MENU)Enum.Parse(typeof(G8005P_SearchOnly.SPR_CONTEXT_MENU), s);
                mainContextIdxList.Add(sprContext, (int)sprContext);
            }
        }
        #endregion
        #endregion
    }
}
