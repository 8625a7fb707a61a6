/*
 * Extends a base grid form that lists one record and, on demand, the records above it. It adds an
 * approval-status column, extra context-menu entries and parent-row expansion. On load it posts
 * the form's record ID to a search web API, builds the sheet columns from the returned column list
 * and writes the single root row at level 0. Clicking "+" on a row posts again for the full parent
 * data and inserts the parent rows below it on a worker thread, sending each sheet change back to
 * the grid through Invoke. setCustomControls appends seven entries to the Open submenu after its
 * original items, and Menu_Opening enables or disables them by their offset from
 * originalContextMenuCount, so Menu_Opening depends on setCustomControls having run first. The
 * row-level handlers read the record ID from the sheet and open other windows, activating an
 * existing window where they look for one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagement.Window;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Zokusei;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using Newtonsoft.Json;
using static DrawingManagementCommon.Const.DmsCommonConstValue;
using CommonAction = DrawingManagementParking.Common.CommonAction;
using SetShortcutKeys = DrawingManagementParking.Common.SetShortcutKeys;

namespace DrawingManagementParking.Window
{


    /// <summary>
    /// Child form whose own state, beyond the base class, is the command singleton, the two
    /// context-menu items found at load and the count of Open-submenu items that existed before the
    /// custom ones were added.
    /// </summary>
    public class G0010P_GyakuTenkai : G0010_GyakuTenkai
    {

        /// <summary>
        /// Approval status codes compared with the STATUS column of each row; setListData colours
        /// the status name red only for MI_SHONIN ("0").
        /// </summary>
        private static class SHONIN_STATUS
        {
            // 承認ステータス
            public const string MI_SHONIN = "0"; //0:未承認
            public const string SHONIN_CHU = "1"; // 1:承認中
            public const string SHONIN_ZUMI = "2"; //2:承認済・配信準備中
        }

        /// <summary>
        /// Positions of the custom Open-submenu entries relative to originalContextMenuCount, in
        /// the order setCustomControls adds them: viewer 0, separator 1, then the five update
        /// entries 2 to 6.
        /// </summary>
        private enum SPR_CONTEXT_MENU_PARKING
        {
            ZUMEN = 0,  // 0. 図面
            SEPARATOR,  // 1. セパレーター
            BUHIN,      // 2. 部品指示
            SHIJI,      // 3. 指示
            ZUMENMOKUROKU,
            COPY,
            SAGYOLINK   // 6. 作業リンク
        }

        /// <summary>
        /// DmsCommand参照
        /// </summary>
        private DmsCommandParking cmd = (DmsCommandParking)DmsCommand.GetInstance();//図面管理用共通クラス

        /// <summary>
        /// コンテキストメニューの「開く」
        /// </summary>
        private ToolStripMenuItem contextMenuOpen = null;

        /// <summary>
        /// コンテキストメニューの「図面DL」
        /// </summary>
        private ToolStripMenuItem contextMenuSaveAs = null;

        /// <summary>
        /// Menu_Opening addresses the custom entries as this value plus 0 to 6; for example, with 3
        /// original items the parts-instruction entry (offset 2) sits at submenu index 5.
        /// </summary>
        private int originalContextMenuCount = 0;

        private System.ComponentModel.IContainer components = null;

        public G0010P_GyakuTenkai()
        {
            // The base constructor runs before this body, so the inherited Spr_Result, panels and
            // labels already exist when InitializeComponent adjusts them and hooks the Load and
            // KeyDown handlers.
            InitializeComponent();
        }

        /// <summary>
        /// Load handler wired in InitializeComponent; it finds the context-menu items and appends
        /// the custom Open-submenu entries, reporting any exception through ShowException so it
        /// does not escape the event.
        /// </summary>
        private void G0010S_GyakuTenkai_Load(object sender, EventArgs e)
        {
            try
            {
                setCustomControls();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in InitializeComponent, so keys pressed while the grid has
                // focus reach this handler first and are passed to the shared shortcut handler.
                SetShortcutKeys.ShortcutKeyOpen(e);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 表示時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void G0010_GyakuTenkai_Load(object sender, EventArgs e)
        {   // DB接続
            // Fetches the root record for pRecordId, builds the columns and writes row 0. isShow
            // is set only when the request succeeds without a message ID, and
            // G0010_GyakuTenkai_Shown uses it to decide whether to attach to the main window.
            try
            {
                initLabel();

                // The request is disposed when the block ends, after every response field has been
                // read.
                using (var req = new DmsWebRequest(this))
                {
                    req.WebAPI = WebAPIDefine.T00023_Main_Search_Zumen_Main;
                    req.SetParams("RecordId", pRecordId);

                    req.ProcId = ProcDefine.P00001_Form_Activated;
                    req.ProcName = DmsLanguage.GetText(LabelId.lb0349_KensakuShori);

                    // DoPostAsync returns a task; reading Result blocks the UI thread until the
                    // post completes, so the rest of loading runs synchronously.
                    var res = req.DoPostAsync(true);
                    if (res.Result == true)
                    {
                        // A non-empty ResMessageId means the server answered with a message
                        // instead of data; isShow then stays false and nothing is drawn.
                        if (string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            isShow = true;

                            // ColumnsInfo drives both initSpread and every later setListData call,
                            // including the rows inserted during expansion.
                            ColumnsInfo = req
                                .DeserializeObject<List<ZokuseiKomoku>>("ColumnsInfo");

                            // 表示可能項目がない場合処理しない
                            if (ColumnsInfo == null || ColumnsInfo.Count == 0)
                                return;

                            //ResultSetを画面に設定
                            initSpread(ColumnsInfo);
                            // RootData arrives as JSON and is converted to a DataTable; only its
                            // first row is used.
                            var RootData = JsonConvert
                                .DeserializeObject<DataTable>(req.ResJson["RootData"].ToString());

                            #region データが取得できない場合は、一覧をクリアする
                            if (RootData == null || RootData.Rows.Count == 0)
                            {
                                //2017/07/24 データが取れていないとき何も表示しない
                                var sheet = Spr_Result.ActiveSheet;

                                // On this path initContextMenu is never reached, so the
                                // context-menu index list is left uninitialised.
                                sheet.Rows.Clear();

                                return;
                            }
                            #endregion データが取得できない場合は、一覧をクリアする


                            var row = RootData.Rows[0];

                            // The root row goes to sheet row 0 with padding 0 and level 0;
                            // expansion measures parent depth from this level.
                            setListData(row, ColumnsInfo, 0, 0, 0);

                            //コンテキストメニューの各項目のインデックスを保持
                            initContextMenu();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        //2025-05-19 ADD START
        protected override void initSpread(List<ZokuseiKomoku> ColumnsInfo)
        {
            var sheet = Spr_Result.ActiveSheet;
            int i = 0;
            // Takes the position of STATUS_NAME in ColumnsInfo as the column setListData writes
            // the status name to; for example, STATUS_NAME third in the list gives
            // intStatusNameColumn = 2. If the list has no STATUS_NAME, the field keeps its
            // previous value.
            foreach (var item in ColumnsInfo)
            {
                switch (item.ZOKUSEI_KOMOKU_ID)
                {
                    case "STATUS_NAME":
                        intStatusNameColumn = i;
                        break;
                }
                i++;
            }

            // The base builds the columns after the scan, so the index is ready before any row is
            // written.
            base.initSpread(ColumnsInfo);
        }
        //2025-05-19 ADD END

        //20241127 Update Start
        protected override async void menuProperties_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // getSelectedRecordIds merges duplicate IDs from overlapping selection ranges.
                string[] selectedIds = getSelectedRecordIds();

                DmsBaseForm parent = DmsCommand.GetInstance().GetParentForm(this);
                // Under the main window the property screen opens through the shared CommonAction
                // call; any other parent goes through the revision-dialog path below.
                if (parent is G0002P_Main)
                {
                    //メインならルートフォルダに属さないレコードはエラーとする
                    await CommonAction.OpenProperty(selectedIds, true);
                }
                else
                {
                    var files = DmsCommand.GetInstance().GetCurrentInfo(this, selectedIds, false);
                    // GetCurrentInfo returns file information for the IDs; a null result ends here
                    // without opening a dialog.
                    if (files == null) return;
                    OpenPropertyRirekiList(parent, files);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
            finally
            {
                // The finally block restores the cursor even when opening throws and ShowException
                // reports it.
                Cursor.Current = Cursors.Default;
            }
        }
        //20241127 Update End

        /// <summary>
        /// レイアウト保存がOFFの時にメインがあったらプロパティを開く
        /// </summary>
        /// <param name="recordIds"></param>
        protected override void OpenNewProperty(string[] recordIds)
        {
            // Casts getMainForm's result to the parking main window and hands it a new property
            // form for the IDs; the cast throws if the main form is of another type.
            var mainForm = (G0002P_Main)getMainForm(this);
            var dlg = new G0004P_Property(recordIds);

            mainForm.OpenG0004(dlg);
        }

        //20241127 Update Start
        protected void OpenPropertyRirekiList(DmsBaseForm parent, List<DmsRecordFile> list)
        {
            // GetOpenErrorList splits the files into new_list and ngList; the rest of the method
            // works on new_list.
            DmsCommand.GetOpenErrorList(list, out var new_list, out var ngList, false);

            //既に開かれているものは除く    
            var childWindows = parent.ChildWindows;
            List<DmsRecordFile> except = new List<DmsRecordFile>();
            foreach (var childWindow in childWindows)
            {
                if (childWindow is G0004P_Dialog)
                {
                    if (!childWindow.IsDisposed)
                    {
                        var frm = (G0004P_Dialog)childWindow;
                        // For each open, undisposed G0004P_Dialog, removes records it already
                        // shows, matching both record ID and revision number as text, and brings
                        // that dialog to the front. Record A revision 2 already open is therefore
                        // activated rather than opened twice.
                        var cnt = new_list.RemoveAll(s => s.RECORD_ID == frm.RecordId && s.KAITEI_NO.ToString() == frm.KaiteiNo);
                        if (cnt > 0)
                        {
                            frm.Activate();
                        }
                    }
                }
            }

            if (new_list.Count > 0)
            {
                // The remaining records are passed to a single new dialog as two parallel lists,
                // with index i of RecordIds paired with index i of KaiteiNos.
                var RecordIds = new List<string>();
                var KaiteiNos = new List<string>();
                foreach (var item in new_list)
                {
                    RecordIds.Add(item.RECORD_ID);
                    KaiteiNos.Add(item.KAITEI_NO.Value.ToString());
                }
                var dlg = new G0004P_Dialog(RecordIds, KaiteiNos, 0);
                // The dialog decides in its constructor whether it can show; one that cannot is
                // disposed here because no form owns it.
                if (dlg.IsShow)
                {
                    ((DmsBaseForm)dlg).ShowForm(parent, true);
                }
                else
                {
                    dlg.Dispose();
                }
            }
        }
        //20241127 Update End

        /// <summary>
        /// 図面チェックアウトメニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void menuCheckOut_Click(object sender, EventArgs e)
        {
            try
            {
                var sheet = Spr_Result.ActiveSheet;
                //20241127 Update Start
                var ids = new HashSet<string>();
                int i = 0;
                // Walks every selection range row by row, skips rows whose security text equals
                // the top-secret description, and collects the rest in a set, so a row covered by
                // two ranges is checked out once.
                var ranges = sheet.GetSelections();
                foreach (var item in ranges)
                {
                    for (i = 0; i < item.RowCount; i++)
                    {
                        int rowIdx = item.Row + i;
                        var security = sheet.Cells[rowIdx, intSecurityColumn].Text;
                        if (security != SECURITY.トップシークレット.GetDescription())
                        {
                            string recordId = sheet.Cells[rowIdx, intIdColumn].Text;
                            ids.Add(recordId);
                        }
                    }
                }

                string[] idArr = ids.ToArray();
                if (ids.Count > 0)
                {
                    //チェックアウトもカウントアップを表示する
                    using (var dlg = new G0017P_CheckCountUp(idArr))
                    {
                        // The count-up dialog is modal, and the using block disposes it after it
                        // closes.
                        dlg.ShowDialog(this);
                    }
                }
                else
                {
                    // Reached also when every selected row is top secret, because those rows never
                    // enter the set.
                    DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.lb0352_selectRecord));
                }
                //20241127 Update End
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        //2025-05-13 ADD START
        protected override async Task openG0009(List<string> recordIds, bool isContext = false)
        {
            // Unless called from the context menu, Task.Yield returns to the caller first so its
            // event can finish before windows are opened.
            if (!isContext)
            {
                //20241127 Update Start
                await Task.Yield();
                //20241127 Update End
            }
            //20241127 Update Start
            var parent = OwnerForm ?? (DmsBaseForm)Owner;

            foreach (var recordId in recordIds)
            {
                var act = false;
                var childWindows = parent.ChildWindows;
                foreach (var childWindow in childWindows)
                {
                    if (childWindow.GamenId == FormId.G0009)
                    {
                        if (!childWindow.IsDisposed)
                        {
                            // For each ID, searches the parent's child windows for an undisposed
                            // G0009 window with the same pRecordId and activates the first match.
                            // A new window is created and shown under the parent only when nothing
                            // matches.
                            if (((G0009P_SeiTenkai)childWindow).pRecordId == recordId)
                            {
                                act = true;
                                childWindow.Activate();
                                break;
                            }
                        }
                    }
                }

                if (!act)
                {
                    var frm = new G0009P_SeiTenkai();
                    frm.pRecordId = recordId;
                    frm.ShowForm(parent, true);
                }
            }
            //20241127 Update End
        }

        /// <summary>
        /// 逆展開画面表示
        /// </summary>
        /// <param name="recordIds"></param>
        protected override void openG0010(List<string> recordIds)
        {
            //20241127 Update Start
            var parent = OwnerForm ?? (DmsBaseForm)Owner;

            // Applies the same activate-or-create rule as openG0009 to G0010 windows of this
            // class, so a second request for the same record brings its existing window forward.
            foreach (var recordId in recordIds)
            {
                var act = false;
                var childWindows = parent.ChildWindows;
                foreach (var childWindow in childWindows)
                {
                    if (childWindow.GamenId == FormId.G0010)
                    {
                        if (!childWindow.IsDisposed)
                        {
                            if (((G0010P_GyakuTenkai)childWindow).pRecordId == recordId)
                            {
                                act = true;
                                childWindow.Activate();
                                break;
                            }
                        }
                    }
                }

                if (!act)
                {
                    //新規作成
                    var dlg = new G0010P_GyakuTenkai();
                    dlg.pRecordId = recordId;

                    dlg.ShowForm(parent, true);
                }
            }
            //20241127 Update End
        }
        //2025-05-13 ADD END

        /// <summary>
        /// ビューワ起動、図面DL表示用メニュー作成
        /// </summary>
        private void setCustomControls()
        {
            //ツールメニューよりアイテムを取得
            if (context == null) return;
            for (int i = 0; i < context.Items.Count; i++)
            {
                // Finds the Open and drawing-download items by comparing their display text with
                // the localized labels, so the match relies on the menu text equalling the current
                // language's label. The loop stops once both items are found.
                if (context.Items[i].Text.Equals(DmsLanguage.GetText(LabelId.lb0178_Tool_Open)))
                {
                    contextMenuOpen = (ToolStripMenuItem)context.Items[i];
                }
                else if (context.Items[i].Text.Equals(DmsLanguage.GetText(LabelId.lb0223_ZumenDl)))
                {
                    contextMenuSaveAs = (ToolStripMenuItem)context.Items[i];
                }
                if (contextMenuOpen != null && contextMenuSaveAs != null)
                {
                    break;
                }
            }

            // The submenu is extended only if the Open item was found; without it Menu_Opening has
            // no custom entries to index.
            if (contextMenuOpen != null)
            {
                //適用前のアイテム数を保持
                originalContextMenuCount = contextMenuOpen.DropDownItems.Count;
                //ビューワ起動アイテム追加
                contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.lb0906_DrawingViewer), null, menuDrawingViewer_Click);
                //セパレーター
                contextMenuOpen.DropDownItems.Add(new ToolStripSeparator());
                // The order of these Add calls fixes offsets 2 to 6 used by Menu_Opening and
                // SPR_CONTEXT_MENU_PARKING; inserting or reordering an entry means changing both.
                contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.lb0572_BuhinShiji), null, menuUpdateBuhin_Click);
                contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.lb0696_Shiji), null, menuUpdateShiji_Click);
                contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.lb0912_ZumenMokuroku), null, menuZumenMokuroku_Record_Click);
                contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.lb0538_KeisyouCopy), null, menuUpdateCopy_Click);
                contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.lb0810_SagyoLinkUpdae), null, menuSagyoLink_Record_Click);
            }
        }


        /// <summary>
        /// メニューオープン時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Menu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The base handler prepares the menu first and may cancel it. Every custom entry
                // is then re-enabled and switched off case by case, because menu items keep their
                // Enabled state between openings.
                base.Menu_Opening(sender, e);

                //2025-05-26 Update START
                if (e.Cancel) return;
                //2025-05-26 Update END

                Cursor.Current = Cursors.WaitCursor;
                var sheet = Spr_Result.ActiveSheet;

                //20241127 Update Start
                var ids = new HashSet<string>();
                var ranges = sheet.GetSelections();
                foreach (var item in ranges)
                {
                    for (int i = 0; i < item.RowCount; i++)
                    {
                        //選択中のインデックスを取得
                        int rowIdx = item.Row + i;
                        var security = sheet.Cells[rowIdx, intSecurityColumn].Text;
                        // Top-secret rows do not count, so a selection made only of top-secret
                        // rows is handled like an empty one.
                        if (security != SECURITY.トップシークレット.GetDescription())
                        {
                            string recordId = sheet.Cells[rowIdx, intIdColumn].Text;
                            ids.Add(recordId);
                        }
                    }
                }

                string[] recordIds = ids.ToArray();

                //開く/開く(承認可能)/図面DLメニュー設定
                contextMenuOpen.DropDownItems[originalContextMenuCount + 0].Enabled = true;
                // Offset 1 is the separator, so only offsets 0 and 2 to 6 are reset.
                contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = true;
                contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = true;
                contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = true;
                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = true;
                contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = true;

                // When no eligible record is selected, the method returns before the
                // print-permission settings at the end are applied.
                if (e.Cancel || recordIds.Length == 0)
                {
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 0].Enabled = false; // 図面ビューアー
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false; // 部品指示
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false; // 指示
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false; // 図面目録精緻更新
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false; // 型番置換更新
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = false; // 作業更新
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.ZUMEN_IMPORT]].Enabled = false;  // 図面取込更新
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.BEFORE_DISCLOSURE_REFRESH]].Enabled = false; // 開示前リフレッシュ
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.FULL_REFRESH]].Enabled = false;  // 全リフレッシュ
                    return;
                }
                var nowActiveRow = sheet.ActiveRowIndex;
                // With exactly one record, its type is fetched from the server and the entries are
                // narrowed from it. With two or more records, the else branch below leaves only
                // the viewer enabled among the custom entries.
                if (recordIds.Length == 1)
                {
                    var recId = recordIds[0];
                    Dictionary<string, string> returnList;
                    string doc_type = string.Empty;
                    bool has_link = false;
                    string dataKbn = string.Empty;
                    if (getRecordDocType(recId, out returnList))
                    {
                        // The dictionary is keyed by the names of the GET_RECORDTYPE_PARKING
                        // members; hasLink counts as true only for the text "1".
                        doc_type = returnList[ConstValueParking.GET_RECORDTYPE_PARKING.docType.ToString()];
                        has_link = "1" == returnList[ConstValueParking.GET_RECORDTYPE_PARKING.hasLink.ToString()];
                        dataKbn = returnList[ConstValueParking.GET_RECORDTYPE_PARKING.dataKbn.ToString()];
                        // doc_type decides which update entries fit the record. For example, "2"
                        // disables offsets 2, 5 and 4 but leaves 3 and 6 as they are, and any
                        // value other than "0" to "4" changes nothing here.
                        switch (doc_type)
                        {
                            case "1"://承認
                                // 該当の【部品指示】　を押せないようにする
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                                // Index 14 of the top-level menu is a fixed position, not looked
                                // up through mainContextIdxList; types "1" to "4" disable it and
                                // only type "0" enables it.
                                context.Items[14].Enabled = false;
                                break;
                            case "2"://部品指示
                                // 該当の【承認依頼】　を押せないようにする
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                                context.Items[14].Enabled = false;
                                break;
                            case "3"://部品指示図
                                // 該当の【承認依頼】【部品指示】　を押せないようにする
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                                context.Items[14].Enabled = false;
                                break;
                            case "4"://指示
                                // 該当の【承認依頼】【部品指示】　を押せないようにする
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                context.Items[14].Enabled = false;
                                break;
                            case "0"://Normal
                                // 該当の【承認依頼】【部品指示】、【指示】　を押せないようにする
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                                context.Items[14].Enabled = true;
                                break;
                            default:
                                break;
                        }
                        // The work-link entry follows hasLink alone, overriding its earlier reset
                        // to enabled.
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = has_link;//作業更新

                        // The next three blocks check the data class separately for offsets 3, 2
                        // and 5. Each block disables its entry when dataKbn is blank, is a class
                        // the block does not list, or the access check for the matching screen
                        // returns true. For example, dataKbn "R" with checkAccessLevel(G0014, …)
                        // true disables offset 2, while offset 3 depends on the
                        // UGEN_SEISEKITENKAI_PARKING check.
                        if (!String.IsNullOrWhiteSpace(dataKbn))
                        {
                            if (dataKbn == "K")//開示用
                            {
                                if (UserInfo.GetInstance().checkAccessLevel(FormId.G0008, SECURITY.トップシークレット))//開示回転権限なし
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                }

                            }
                            else if (dataKbn == "R")//精密用
                            {
                                if (UserInfo.GetInstance().checkAccessLevel(FormId.UGEN_SEISEKITENKAI_PARKING, SECURITY.トップシークレット))//精密回転権限なし
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                }

                            }
                            else
                            {
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                            }
                        }
                        else
                        {
                            contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                        }

                        //■■■指示　ADD Strat 2024/12/05■■■
                        if (!String.IsNullOrWhiteSpace(dataKbn))
                        {
                            if (dataKbn == "K")//開示用
                            {
                                if (UserInfo.GetInstance().checkAccessLevel(FormId.G0013, SECURITY.トップシークレット))//開示回転権限なし
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                }
                            }
                            else if (dataKbn == "R")//精密用
                            {
                                if (UserInfo.GetInstance().checkAccessLevel(FormId.G0014, SECURITY.トップシークレット))//精密回転権限なし
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                }
                            }
                            else
                            {
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                            }
                        }
                        else
                        {
                            contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                        }
                        //■■■指示　ADD End 2024/12/05■■■

                        if (!String.IsNullOrWhiteSpace(dataKbn))
                        {
                            // Only this block lists "OLD"; in the two blocks above, "OLD" falls to
                            // the else branch and disables offsets 3 and 2.
                            if (dataKbn == "OLD")
                            {
                                if (UserInfo.GetInstance().checkAccessLevel(FormId.G0006, SECURITY.トップシークレット))//開示回転権限なし
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                }

                            }
                            else if (dataKbn == "K")//開示用
                            {
                                if (UserInfo.GetInstance().checkAccessLevel(FormId.G0007, SECURITY.トップシークレット))//開示回転権限なし
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                }
                            }
                            else if (dataKbn == "R")//精密用
                            {
                                if (UserInfo.GetInstance().checkAccessLevel(FormId.UGEN_GyakusekiCorrection_Parking, SECURITY.トップシークレット))//精密回転権限なし
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                }
                            }
                            else
                            {
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                            }
                        }
                        else
                        {
                            contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                        }
                        // These two access checks apply whatever the data class is, and they can
                        // only disable an entry, never re-enable one switched off above.
                        if (UserInfo.GetInstance().checkAccessLevel(FormId.UGEN_ZumenMokuroku_Parking, SECURITY.トップシークレット))
                        {
                            contextMenuOpen.DropDownItems[originalContextMenuCount + 04].Enabled = false;
                        }
                        if (UserInfo.GetInstance().checkAccessLevel(FormId.G0005, SECURITY.トップシークレット))
                        {
                            contextMenuOpen.DropDownItems[originalContextMenuCount + 06].Enabled = false;
                        }
                    }
                    else
                    {
                        // If the record type cannot be read, every custom entry is disabled,
                        // including the viewer.
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 0].Enabled = false;
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false; // 部品指示
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false; // 指示
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false; // 図面目録精緻更新
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false; // 型番置換更新
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = false; // 作業更新
                    }

                    // With one record, the import and refresh items are enabled whatever the type
                    // lookup returned.
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.ZUMEN_IMPORT]].Enabled = true; // 図面取込更新
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.BEFORE_DISCLOSURE_REFRESH]].Enabled = true; // 開示前リフレッシュ
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.FULL_REFRESH]].Enabled = true; // 全リフレッシュ
                }
                else
                {
                    // With several records the update entries and the import and refresh items are
                    // disabled, while offset 0 (viewer) keeps the enabled state set above.
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = false;
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.ZUMEN_IMPORT]].Enabled = false; // 図面取込更新
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.BEFORE_DISCLOSURE_REFRESH]].Enabled = false; // 開示前リフレッシュ
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.FULL_REFRESH]].Enabled = false; // 全リフレッシュ

                }
                if (recordIds.Length > 1)
                {
                    // For a multi-record selection, item 14 is disabled when
                    // GetContainsParkingData returns true for the whole set.
                    if (isContainsParking(recordIds))
                    {
                        context.Items[14].Enabled = false;
                    }
                }
                // Print permissions are applied last, so they override earlier settings for index
                // 0 of each submenu. Index 0 is absolute, the first original submenu item, and not
                // an offset from originalContextMenuCount.
                bool printAuth = cmd.IsUserPrintOk();
                bool IsUserCanPrint = cmd.IsUserCanPrint();
                contextMenuSaveAs.Enabled = IsUserCanPrint;
                contextMenuOpen.DropDownItems[0].Enabled = printAuth;
                contextMenuSaveAs.DropDownItems[0].Enabled = printAuth;
                //20241127 Update End
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                // The cursor is restored in finally even after ShowException has handled an error.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// レコードの図面種別、参照出力有無を取得
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns>取得結果( recordId -> Dictionary<(図面種別：1～6)> )</returns>
        public bool getRecordDocType(string recordId, out Dictionary<string, string> resultList)
        {
            resultList = null;
            // Delegates to GetParkingCustomType; Menu_Opening reads docType, hasLink and dataKbn
            // from the dictionary only when this returns true.
            return cmd.GetParkingCustomType(this, recordId, out resultList);
        }

        public bool isContainsParking(string[] recordIds)
        {
            // Menu_Opening uses this answer for multi-record selections to decide item 14.
            return cmd.GetContainsParkingData(this, recordIds);
        }

        /// <summary>
        /// メニュー[部品指示]押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void menuUpdateBuhin_Click(object sender, EventArgs e)
        {
            try
            {
                var wkSheet = Spr_Result.ActiveSheet;
                int clickRow = wkSheet.ActiveRowIndex;
                string recordId = wkSheet.Cells[clickRow, intIdColumn].Text;
                // Uses the active row, not the whole selection; Menu_Opening enables this entry
                // only for a single eligible record. Update type "1" is passed to the shared
                // custom update screen.
                await CommonAction.OpenCustomUpdateGamen(this, recordId, "1");
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// メニュー[指示]押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void menuUpdateShiji_Click(object sender, EventArgs e)
        {
            try
            {
                var wkSheet = Spr_Result.ActiveSheet;
                int clickRow = wkSheet.ActiveRowIndex;
                string recordId = wkSheet.Cells[clickRow, intIdColumn].Text;
                // Same as the parts-instruction handler but with update type "2".
                await CommonAction.OpenCustomUpdateGamen(this, recordId, "2");
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// メニュー[図面目録精緻更新]押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void menuZumenMokuroku_Record_Click(object sender, EventArgs e)
        {
            try
            {
                var wkSheet = Spr_Result.ActiveSheet;
                int clickRow = wkSheet.ActiveRowIndex;
                string recordId = wkSheet.Cells[clickRow, intIdColumn].Text;
                // Update type "4", while the copy entry uses "3", so the type codes do not follow
                // menu order.
                await CommonAction.OpenCustomUpdateGamen(this, recordId, "4");
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// メニュー[刻更新]押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void menuUpdateCopy_Click(object sender, EventArgs e)
        {
            try
            {
                var wkSheet = Spr_Result.ActiveSheet;
                int clickRow = wkSheet.ActiveRowIndex;
                string recordId = wkSheet.Cells[clickRow, intIdColumn].Text;
                // Update type "3" for the copy entry at offset 5.
                await CommonAction.OpenCustomUpdateGamen(this, recordId, "3");
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// メニュー[作業リンク更新]押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void menuSagyoLink_Record_Click(object sender, EventArgs e)
        {
            try
            {
                var sheet = Spr_Result.ActiveSheet;
                int activeRowIdx = sheet.ActiveRowIndex;
                string selectRecordId = sheet.Cells[activeRowIdx, intIdColumn].Text;

                bool open = false;
                var parent = OwnerForm ?? (DmsBaseForm)Owner;
                var childWindows = parent.ChildWindows;
                // Activates every undisposed GP0008_SagyoLink child whose screen ID is G0005,
                // whichever record it shows. The selected record ID is used only when no such
                // window exists and a new one is created.
                foreach (var childWindow in childWindows)
                {
                    if (childWindow.GamenId == FormId.G0005)
                    {
                        if (!childWindow.IsDisposed)
                        {
                            if (childWindow is GP0008_SagyoLink)
                            {
                                open = true;
                                childWindow.Activate();
                            }
                        }
                    }
                }

                if (!open)
                {
                    //新規作成
                    var dlg = new GP0008_SagyoLink(selectRecordId);
                    // Shown with a second argument of false, whereas the other child windows
                    // opened in this class pass true.
                    dlg.ShowForm(parent, false);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 選択中のレコードIDを取得
        /// </summary>
        /// <returns></returns>
        private string[] getSelectedRecordIds()
        {
            //20241127 Update Start
            var wkIds = new HashSet<string>();

            var wkRangs = Spr_Result.ActiveSheet.GetSelections();
            int wkIdx = -1;
            // Reads the ID column's Value, not its Text, for every row of every selection range,
            // and the set drops duplicates where ranges overlap. Both branches add the same rows;
            // a one-row range is the case RowCount == 1. Unlike the menu handlers, this does not
            // filter out top-secret rows.
            foreach (var item in wkRangs)
            {
                int first = item.Row;
                if (item.RowCount == 1)
                {
                    wkIdx = item.Row;
                    wkIds.Add(Spr_Result.ActiveSheet.Cells[wkIdx, intIdColumn].Value.ToString());
                }
                else
                {
                    for (int i = 0; i < item.RowCount; i++)
                    {
                        wkIdx = first + i;
                        wkIds.Add(Spr_Result.ActiveSheet.Cells[wkIdx, intIdColumn].Value.ToString());
                    }
                }
            }

            // The array follows HashSet enumeration order, which need not match sheet order.
            return wkIds.ToArray();
            //20241127 Update End
        }

        /// <summary>
        /// 図面ビューア表示用メニュー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void menuDrawingViewer_Click(object sender, EventArgs e)
        {
            try
            {
                var recordIds = getSelectedRecordIds();

                List<DmsRecordFile> fileList, failed;
                // DownloadOnlyRefFile fills fileList and failed. On a false result the method
                // stops only if fileList is null; otherwise it carries on with whatever was
                // downloaded.
                if (!cmd.DownloadOnlyRefFile(this, recordIds, out fileList, out failed))
                {
                    if (fileList == null) return;
                }

                if (failed.Count > 0)
                {
                    // Failures are reported together in one bulk error under the preview label
                    // before the remaining files are opened.
                    DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.lb0099_Preview), failed);
                }

                if (fileList.Count > 0)
                {
                    // All downloaded files are passed together to OpenG8001P.
                    CommonAction.OpenG8001P(this, fileList.ToArray());
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 図面リンクを押下した際に起動するイベント
        /// </summary>
        /// <param name="rowIdx"></param>
        protected override async void showPdf(int rowIdx)
        {
            var recordId = GetRecordId(rowIdx);
            //20241127 Update Start
            await Task.Yield();
            // The ID is read before the yield, then OpenRefFile is called for that one record.
            DmsCommand.GetInstance().OpenRefFile(this, new string[] { recordId });
            //20241127 Update End
        }

        //20241127 Update Start
        /// <summary>
        /// レコード情報を取得
        /// </summary>
        /// <param name="recordIds"></param>
        /// <returns></returns>
        protected override List<DmsRecordFile> getRecordInfo(string[] recordIds)
        {
            // Returns null when the post fails or the server replies with a message, and otherwise
            // the RecordsInfo list.
            List<DmsRecordFile> list = null;
            //WebAPIの取得対象制限エラーのためAPIを分ける
            using (var req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.T00023_Main_Search_Zumen_Main;
                req.ProcId = ProcDefine.P00034_main_cmCheckOut;
                req.ProcName = DmsLanguage.GetText(LabelId.lb0356_CheckOut);

                // All IDs are sent in a single RecordIds parameter.
                req.SetParams("RecordIds", recordIds);

                // Blocks on the task's Result in the same way as the load path.
                var res = req.DoPostAsync(true);
                if (res.Result == true)
                {
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        list = req.DeserializeObject<List<DmsRecordFile>>("RecordsInfo");
                    }
                }
            }
            return list;
        }
        //20241127 Update End

        /// <summary>
        /// 「+」押下時の処理
        /// </summary>
        /// <param name="clickRow">「+」を押下したセルのインデックス</param>
        protected override async Task expandAll(int clickRow)
        {
            //キャンセルトークン作成
            cancelToken = new CancellationTokenSource();

            var wkSheet = Spr_Result.ActiveSheet;
            string selectRecordId = wkSheet.Cells[clickRow, intIdColumn].Text;
            int rowsNum = wkSheet.Rows.Count;
            // The clicked row's ID, parent count and level are read before any network call; with
            // a parent count of 0 the method returns without posting.
            int pRecordsNum = Convert.ToInt32(wkSheet.Cells[clickRow, intPRecColumn].Value);
            //20241127 Update Start
            //ここに到達している以上、上位が1つは必要
            if (pRecordsNum == 0) return;
            int colLevel = Convert.ToInt32(wkSheet.Cells[clickRow, intLevelColumn].Value);

            try
            {
                using (var req = new DmsWebRequest(this))
                {
                    req.WebAPI = WebAPIDefine.T00024_Main_Get_ParentZumenList;

                    // The request carries the clicked record's ID and level; the response holds
                    // every parent row the server found as AllParentData.
                    req.SetParams("pRecordId", selectRecordId);
                    req.SetParams("pLevel", colLevel.ToString());

                    req.ProcId = ProcDefine.P00006_Get_Record_Parentlist;

                    // Awaited here, unlike on the load path, so the UI thread stays free while the
                    // parent list is fetched.
                    var res = await req.DoPostAsync(true);
                    if (res == true)
                    {
                        if (string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            var AllParentData = JsonConvert
                                .DeserializeObject<DataTable>(req.ResJson["AllParentData"].ToString());

                            int level = Convert.ToInt32(wkSheet.Cells[clickRow, intLevelColumn].Value);
                            int cnt = 0;
                            // pRecordId starts as the clicked record for the filter below, then is
                            // overwritten with each parent ID.
                            string pRecordId = selectRecordId;

                            //展開済みの行があれば、削除しておく
                            //20241127 Update Start
                            for (int i = clickRow + 1; i < rowsNum; i++)
                            {
                                // Counts the rows below the clicked row that are deeper than it,
                                // stopping at the first row at the same or a shallower level, so
                                // re-expanding does not duplicate rows. Example: clicked row 3 at
                                // level 1, rows 4 and 5 at levels 2 and 3, and row 6 at level 1
                                // give cnt 2, and rows 4 to 5 are removed.
                                if (level >= Convert.ToInt32(wkSheet.Cells[i, intLevelColumn].Value)) break;
                                cnt++;
                            }
                            if (cnt != 0)
                            {
                                wkSheet.RemoveRows(clickRow + 1, cnt);
                            }
                            //20241127 Update End

                            await Task.Run(() =>
                            {
                                // intAddRow is the shared insertion cursor. addParentRecords
                                // inserts at it and advances it by one per row, so parents appear
                                // in visiting order starting just below the clicked row.
                                intAddRow = clickRow + 1;
                                // The padding is read through Invoke because this code runs on a
                                // worker thread and the sheet belongs to the UI thread.
                                int cPaddLeft = (int)Spr_Result.Invoke((Func<int>)(() => wkSheet.Cells[clickRow, 1].CellPadding.Left));
                                // Selects the entries for the clicked record one level deeper,
                                // sorted by full path, name and sort key; single quotes in the ID
                                // are doubled so the DataTable filter expression stays valid.
                                var recs = AllParentData.Select($"RECORD_ID = '{pRecordId?.Replace("'", "''")}' AND LV = {(level + 1)}", "RECORDNAME_FULLPATH, RECORD_NAME, SORT_KEY");
                                foreach (var data in recs)
                                {
                                    pRecordId = data["PRECORD_ID"].ToString();
                                    // Each parent is inserted together with its own ancestors
                                    // below it, depth first, before the next parent of the clicked
                                    // record.
                                    addParentRecords(pRecordId, AllParentData, cPaddLeft, level + 1);

                                    //キャンセルされていたら展開を中止する
                                    if (cancelToken.IsCancellationRequested)
                                    {
                                        // Cancellation is checked after each top-level parent;
                                        // cancelAfterProc runs on the UI thread with the clicked
                                        // row, and the task ends with 1.
                                        Spr_Result.Invoke((MethodInvoker)(() => cancelAfterProc(clickRow)));
                                        return 1;
                                    }
                                }

                                Spr_Result.Invoke((MethodInvoker)delegate
                                {
                                    // After all parents have been added, the clicked row is marked
                                    // as fetched and column 1 is set to 1, on the UI thread.
                                    wkSheet.Cells[clickRow, intAcquiredColumn].Value = "1";
                                    wkSheet.Cells[clickRow, 1].Value = 1;
                                });

                                //キャンセルされていたら展開for文を中断して、前の状態に戻す
                                if (cancelToken.IsCancellationRequested)
                                {
                                    // A cancel that arrives while the row is being marked still
                                    // rolls back through cancelAfterProc.
                                    Spr_Result.Invoke((MethodInvoker)(() => cancelAfterProc(clickRow)));
                                    return 1;
                                }
                                else return 0;
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
                //イベント内でawaitを付けて非同期で処理を行っている場合
                //例外はスロー後にここに来るから、本来ならキャンセルと同じArgumentExceptionがスローされる
                //スローしてしまうと大変なことになるからスローしない
            }
            //20241127 Update End
        }

        /// <summary>
        /// Inserts one row for recordId at intAddRow when AllParentData has entries for it one
        /// level deeper, then recurses into each entry's PRECORD_ID at level + 1. A chain A→B→C
        /// therefore fills consecutive rows A, B, C with rising levels. A record with no entries at
        /// the next level inserts nothing and ends that branch.
        /// </summary>
        protected override void addParentRecords(string recordId, DataTable AllParentData, int cPaddLeft, int level)
        {
            var wkSheet = Spr_Result.ActiveSheet;
            // pPaddLeft starts as the caller's padding and, once the row is written, takes the new
            // row's padding, so the children are indented from it.
            int pPaddLeft = cPaddLeft;
            // Sorted by parent name and then full path, which fixes the order in which branches
            // are visited.
            var addParentDataRow = AllParentData.Select($"RECORD_ID = '{recordId?.Replace("'", "''")}' AND LV = '{(level + 1)}'", "PRECORD_NAME, RECORDNAME_FULLPATH");

            if (addParentDataRow.Length != 0)
            {
                //既に表示中の親レコードの直下のレコードを挿入する場合、そのまま処理を続けて

                // 選択行と同じIdで[PO_-1-1-1]　そのLVも同じ（　直下に同じＩＤが無いことを確認したつもりのため、上に同じ（[PO_-1-1-]　うえの方にあるものと判定してしまう）
                if (intAddRow > 0)
                {
                    //子行のレコードIDを取得
                    string lastId = wkSheet.Cells[intAddRow - 1, intIdColumn].Value.ToString();

                    //子行のLVを取得
                    string lastLv = wkSheet.Cells[intAddRow - 1, intLevelColumn].Value.ToString();

                    //20241127 Update Start
                    if (recordId == lastId && level.ToString() == lastLv)
                    //20241127 Update End
                    {
                        // Returning here also skips the recursion below, so none of this record's
                        // ancestors are added again.
                        return;
                    }
                }

                //20241127 Update Start
                if (Spr_Result.InvokeRequired)
                {
                    // Calls from expandAll's worker thread take this path, which sends the insert
                    // and the write to the UI thread; the else branch performs the same steps
                    // directly when already on it.
                    Spr_Result.Invoke((MethodInvoker)delegate
                    {
                        wkSheet.AddRows(intAddRow, 1);
                        //親レコードの行へ情報を書き込み
                        setListData(addParentDataRow[0], ColumnsInfo, intAddRow, cPaddLeft, level);
                        pPaddLeft = wkSheet.Cells[intAddRow, 1].CellPadding.Left;
                        // A row whose own parent count is not "0" gets the same fetched marks that
                        // expandAll puts on the clicked row, because this recursion is inserting
                        // its parents.
                        if (addParentDataRow[0]["PRECORD_COUNT"].ToString() != "0")
                        {
                            wkSheet.Cells[intAddRow, intAcquiredColumn].Value = "1";
                            wkSheet.Cells[intAddRow, 1].Value = 1;
                        }
                    });
                }
                else
                {
                    wkSheet.AddRows(intAddRow, 1);
                    //親レコードの行へ情報を書き込み
                    setListData(addParentDataRow[0], ColumnsInfo, intAddRow, cPaddLeft, level);
                    pPaddLeft = wkSheet.Cells[intAddRow, 1].CellPadding.Left;
                    if (addParentDataRow[0]["PRECORD_COUNT"].ToString() != "0")
                    {
                        wkSheet.Cells[intAddRow, intAcquiredColumn].Value = "1";
                        wkSheet.Cells[intAddRow, 1].Value = 1;
                    }
                }
                //20241127 Update End

                intAddRow++;


            }

            for (int i = 0; i < addParentDataRow.Length; i++)
            {
                recordId = addParentDataRow[i]["PRECORD_ID"].ToString();
                // The insertion position travels through the intAddRow field, so each child lands
                // right after the rows already added.
                addParentRecords(recordId, AllParentData, pPaddLeft, level + 1);
            }
        }

        /// <summary>
        /// 一行のデータを作成
        /// </summary>
        /// <param name="RootData"></param>
        /// <param name="ColumnsInfo"></param>
        /// <param name="WriteRow"></param>
        /// <param name="pPaddLeft"></param>
        /// <param name="level"></param>
        protected override void setListData(DataRow RootData, List<ZokuseiKomoku> ColumnsInfo, int WriteRow, int pPaddLeft, int level)
        {
            //20241127 Update Start
            base.setListData(RootData, ColumnsInfo, WriteRow, pPaddLeft, level);

            var sheet = Spr_Result.ActiveSheet;

            // After the base writes the common columns, the status name goes to the column that
            // initSpread found.
            sheet.Cells[WriteRow, intStatusNameColumn].Value = RootData["STATUS_NAME"]; //承認ステータス名

            string shonin_st = RootData["STATUS"].ToString(); // 承認ステータス

            // [未]だったら赤字表示
            if (SHONIN_STATUS.MI_SHONIN.Equals(shonin_st))
            {
                sheet.Cells[WriteRow, intStatusNameColumn].ForeColor = Color.Red;
            }
            else
            {
                // Any status other than "0" resets a red foreground already on the cell, so a row
                // that is written again does not keep red from an earlier write.
                if (sheet.Cells[WriteRow, intStatusNameColumn].ForeColor == Color.Red)
                {
                    sheet.Cells[WriteRow, intStatusNameColumn].ResetForeColor();
                }
            }
            //20241127 Update End
        }

        protected override void G0010_GyakuTenkai_Shown(object sender, EventArgs e)
        {
            try
            {
                //デザイナーまたは初期化エラーのとき
                if (DesignMode || !isShow)
                {
                    // In design mode, or when loading failed and isShow is false, the base Shown
                    // handler runs. Otherwise the base handler is not called and the form is
                    // attached to the main window instead.
                    base.G0010_GyakuTenkai_Shown(sender, e);
                    return;
                }
                //親設定
                CommonAction.SetParentToMain(this, true);

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing from code; the base class
            // then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Restyles the inherited grid. Escape is mapped to no Spread action both when the grid has
        /// focus and when one of its children does. The method also sets the form size and font,
        /// enables KeyPreview and wires the Load and KeyDown handlers defined above.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.InputMap inputMap3 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap4 = new FarPoint.Win.Spread.InputMap();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).BeginInit();
            this.Pnl_Cancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Spr_Result
            // 
            this.Spr_Result.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Result.HorizontalScrollBar.Name = "";
            this.Spr_Result.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.Spr_Result.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Result.VerticalScrollBar.Name = "";
            this.Spr_Result.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
            inputMap3.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap3);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap4);
            // 
            // dmsLabel1
            // 
            this.dmsLabel1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.None;
            // 
            // Lbl_setUseFilter
            // 
            this.Lbl_setUseFilter.LabelTypeId = DrawingManagementCommon.Lang.LabelId.None;
            // 
            // Lbl_Filter
            // 
            this.Lbl_Filter.LabelTypeId = DrawingManagementCommon.Lang.LabelId.None;
            // 
            // Spr_Result_Sheet1
            // 
            this.Spr_Result_Sheet1.SheetName = "Sheet1";
            this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // 
            // Spr_Result_Sheet1.ColumnFooter
            // 
            this.Spr_Result_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            // 
            // Spr_Result_Sheet1.ColumnFooterSheetCornerStyle
            // 
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            // 
            // Spr_Result_Sheet1.ColumnHeader
            // 
            this.Spr_Result_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_Result_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            // 
            // Spr_Result_Sheet1.FilterBar
            // 
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            // 
            // Spr_Result_Sheet1.FilterBarHeaderStyle
            // 
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            // 
            // Spr_Result_Sheet1.RowHeader
            // 
            this.Spr_Result_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            // 
            // Spr_Result_Sheet1.SheetCornerStyle
            // 
            this.Spr_Result_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_Result_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // G0010P_GyakuTenkai
            // 
            this.ClientSize = new System.Drawing.Size(704, 361);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.KeyPreview = true;
            this.Name = "G0010P_GyakuTenkai";
            this.Load += new System.EventHandler(this.G0010S_GyakuTenkai_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).EndInit();
            this.Pnl_Cancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).EndInit();
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
