/*
 * Lets the user edit a tree of publish folders and, for each top-level folder, the user groups
 * assigned to it and one attribute group. Load builds the spread columns, the controls and the
 * context menu, then fetches the flat folder list from the web API and turns it into tree nodes by
 * matching PFOLDER_ID to FOLDER_ID. Selecting a node under a different top-level folder fetches
 * that folder's settings into DataTables shown in the spread, the group list and the combo box.
 * Group and combo edits stay in memory and set isTempUpdated until Btn_Update posts them, and
 * every action that would discard them asks for confirmation first. Folder add and rename go
 * through in-place label editing that AfterLabelEdit commits to the server before the tree is
 * rebuilt.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Zokusei;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static DrawingManagementCommon.Const.DmsCommonConstValue;
using static DrawingManagementCommon.Utility.StringUtility;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// Publish folder management
    /// </summary>
    public partial class M8002P_PublishFolder : DmsBaseForm
    {
        #region Constants
        // Message IDs after which the folder list is reloaded
        private readonly List<string> refreshMessageIdList = new List<string>() { "E0112", "E0101" };

        // Parent folder ID of top-level nodes
        private const string TREE_ROOT = "0";
        // Spread column settings
        private readonly object[,] listConfAry = new object[,]
        {
        //  Header             Data field                      Width              Visible              Cell type                Button text
          { LabelId.NONE,      TBM_USER_GROUP.USER_GROUP_ID,   50,                "0",                 DmsZokuseiType.LABEL,    LabelId.NONE }
        , { LabelId.GroupName, TBM_USER_GROUP.USER_GROUP_NAME, 200,               "1",                 DmsZokuseiType.LABEL,    LabelId.NONE }
        , { LabelId.Del,       string.Empty,                   80,                "1",                 DmsZokuseiType.BUTTON,   LabelId.Del  }
        };

        // Columns that each received table must have
        private readonly Dictionary<TableKubun, Dictionary<System.Enum, Type>> tableColInfo = new Dictionary<TableKubun, Dictionary<Enum, Type>>
        {
            { TableKubun.UserGroup,          new Dictionary<System.Enum, Type> { { TBM_USER_GROUP.USER_GROUP_ID ,       typeof(string) }, { TBM_USER_GROUP.USER_GROUP_NAME ,       typeof(string) }, { TBM_USER_GROUP.SORT_KEY, typeof(long)  } } },
            { TableKubun.ZokuseiGroup,       new Dictionary<System.Enum, Type> { { TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID , typeof(string) }, { COL.ZOKUSEI_GROUP_NAME ,      typeof(string) }                           } },
            { TableKubun.PublishUserGroup,   new Dictionary<System.Enum, Type> { { TBW_SYSTEM_FOLDER.FOLDER_ID ,       typeof(string) }, { TBM_USER_GROUP.USER_GROUP_ID , typeof(string) }, { TBM_USER_GROUP.USER_GROUP_NAME, typeof(string) } } },
        };

        /// <summary>
        /// Starts false and is set to true only in GetFolderListInfo, on a normal load with write
        /// access where isHaitaEditable() agrees; the shown code never sets it back to false. It
        /// decides the spread mode, the enabled buttons, whether the group list is filled and
        /// whether the context menu opens.
        /// </summary>
        private bool isEditable = false;
        /// <summary>
        /// Stays -1 until InitSpread finds the button column; with listConfAry that is column 2,
        /// the Del row. SetSpread indexes Columns[colIdxDelBtn], so InitSpread must run before any
        /// settings are shown.
        /// </summary>
        private int colIdxDelBtn = -1;
        /// <summary>
        /// Set after each successful server write (folder register, folder delete, settings
        /// update); FormClosed turns it into DialogResult.Yes for the opener.
        /// </summary>
        private bool isUpdated = false;
        /// <summary>
        /// True while the spread or combo holds edits for the displayed top-level folder that the
        /// server has not received. AddPublishUserGroup, DeleteSpreadUserGroup and the combo
        /// handler set it; SetPublishFolderInfo, a successful update, and a confirmed switch in
        /// AddPublishFolder clear it.
        /// </summary>
        private bool isTempUpdated = false;
        #endregion

        #region Parameters
        /// <summary>
        /// Holds the result of the first folder-list fetch in Load; the Shown handler closes the
        /// form when it is false.
        /// </summary>
        public bool IsShow { get; set; }

        /// <summary>
        /// Web API parameter names
        /// </summary>
        private enum Params
        {
            /// <summary>
            /// Each member is passed as the key to SetParams or DeserializeObject, so the request
            /// and the response share this one set of names.
            /// </summary>
            AccessWriteFlg,
            ConfirmFlg,
            FolderId,
            FolderInfo,
            HaitaList,
            ProcType,
            PublishFolderInfoList,
            PublishUserGroupList,
            PublishZokuseiGroupId,
            UserGroupList,
            ZokuseiGroupList,
            /// <summary>
            /// Sent as "1" only from AfterLabelEdit when the server answered E0101;
            /// GetFolderListInfo then skips reading the lock list.
            /// </summary>
            RefreshFlg,
            LabelFolder,
            LabelFolderName,
        }

        /// <summary>
        /// Processing type
        /// </summary>
        private enum ProcType
        {
            /// <summary>
            /// Both the detail fetch and folder registration send FolderInfo, while the settings
            /// save sends PublishSetting. Registration and settings save use the same
            /// PUBLISH_FOLDER_ENTRY proc ID, so this value is what separates the two requests.
            /// </summary>
            FolderInfo,         // Folder information
            PublishSetting      // Publish settings
        }

        /// <summary>
        /// Table kind
        /// </summary>
        private enum TableKubun
        {
            /// <summary>
            /// Keys of tableColInfo; ComplementDataTable uses the value to choose which column set
            /// a received table must gain.
            /// </summary>
            UserGroup,          // User groups
            PublishUserGroup,   // User groups of the publish folder
            ZokuseiGroup        // Attribute groups
        }

        /// <summary>
        /// Column names
        /// </summary>
        private enum COL
        {
            /// <summary>
            /// SORT_KEY.ToString() is the sort expression in SetUserGroupList and must match the
            /// name of the TBM_USER_GROUP.SORT_KEY column that ComplementDataTable guarantees;
            /// ZOKUSEI_GROUP_NAME is the combo's display column.
            /// </summary>
            SORT_KEY,
            ZOKUSEI_GROUP_NAME,
        }
        #endregion

        public M8002P_PublishFolder()
        {
            // Builds and wires the designer controls; everything else waits for the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Index into the column settings
        /// </summary>
        private enum listConfIdx
        {
            /// <summary>
            /// Second index into listConfAry, so member order must follow the array's column order;
            /// for example listConfAry[1, (int)COL_WIDTH] is 200.
            /// </summary>
            HEADER_NAME,            // Header
            DATA_FIELD,             // Data field
            COL_WIDTH,              // Width
            COL_VISIBLE,            // Visible
            CELL_TYPE,              // Cell type
            SUB_NAME                // Button text
        };

        /// <summary>
        /// Folder information
        /// </summary>
        private class PublishFolder
        {
            /// <summary>
            /// Filled from the PublishFolderInfoList response and also kept in each node's Tag. An
            /// empty FOLDER_ID marks a node added locally and not yet registered; PFOLDER_ID "0"
            /// marks a top-level folder; ROOT_FOLDER_ID names the top-level folder whose settings
            /// apply to the node.
            /// </summary>
            public string FOLDER_ID { get; set; }
            public string PFOLDER_ID { get; set; }
            public string ROOT_FOLDER_ID { get; set; }
            public string FOLDER_NAME { get; set; }
            public long LV { get; set; }
            public long SORT_KEY { get; set; }
        }

        #region Events
        /// <summary>
        /// Form load
        /// </summary>
        private void M8002P_PublishFolder_Load(object sender, EventArgs e)
        {
            // Order matters: InitSpread must run before anything reads colIdxList or colIdxDelBtn,
            // and InitContext before any node click can show the menu.
            try
            {
                // Initialize the screen
                InitSpread();
                InitControl();
                InitContext();
                // When this fetch fails the tree stays empty, the controls keep InitControl's
                // disabled state, and the Shown handler closes the form.
                IsShow = GetFolderListInfo();

                if (IsShow)
                {
                    // Show the folder list
                    SetPublishFolderList();
                    // Control state
                    SetControl();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Context menu opening
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Context_Opening(object sender, CancelEventArgs e)
        {
            // The three checks add up rather than returning early, so the item loop below still
            // runs even when the menu is cancelled.
            if (!isEditable) e.Cancel = true;   // Not editable

            if (Lst_PublishFolder.SelectedNode == null) e.Cancel = true;

            if (Lst_PublishFolder.LabelEdit) e.Cancel = true;

            ContextMenuStrip context = (ContextMenuStrip)sender;

            foreach (ToolStripItem item in context.Items)
            {
                // With unsaved settings every item is disabled but the menu still opens, so the
                // tooltip below can explain why.
                item.Enabled = !isTempUpdated; // Disable the items while settings are unsaved
            }
            // Display settings require maintenance access
            if (!UserInfo.GetInstance().checkAccessLevelOver(FormId.M8003, SECURITY.MAINTENANCE))
            {
                // Reapplied after the loop because the loop would otherwise re-enable the fourth
                // item, the display-settings entry added last in InitContext.
                context.Items[3].Enabled = false;
            }

            if (isTempUpdated)
            {
                // The tooltip is attached to the menu strip itself and disappears after 5000 ms.
                ToolTip toolTip = new ToolTip();

                toolTip.AutoPopDelay = 5000;
                toolTip.SetToolTip(context, LabelId.ED_THIS_WINDOW.GetText());
                toolTip.Active = true;
            }
        }

        /// <summary>
        /// Context menu: add folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuAddFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu only opens when a node is selected, so from here the new folder is
                // always a child of that node.
                TreeNode parentNode = Lst_PublishFolder.SelectedNode;

                AddPublishFolder(parentNode);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Context menu: rename
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuChangeName_Click(object sender, EventArgs e)
        {
            try
            {
                ChangePublishFolderName();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Context menu: delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuDeleteFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation dialog and the server call are both inside DeletePublishFolder.
                DeletePublishFolder();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Context menu: display settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuSetDisp_Click(object sender, EventArgs e)
        {
            try
            {
                // rootFolderIdDisp is empty until a top-level folder's settings have loaded; the
                // dialog is keyed by that folder's ID.
                if (string.IsNullOrWhiteSpace(rootFolderIdDisp)) return;

                G0013P_DispCustom dispCustom = new G0013P_DispCustom()
                {
                    ConfigId = "PUBLISH_INIT",
                    KeyId = rootFolderIdDisp,
                    AdminFlg = "1",
                    FolderOwner = "PUBLISH_INIT"
                };
                dispCustom.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Spread button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spr_Setting_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                // Delete button
                if (e.Column == colIdxDelBtn)
                {
                    DeleteSpreadUserGroup(e.Row);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Button click
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Every button is ignored while a folder name is being typed, so no other request
                // can run before AfterLabelEdit has settled the name.
                if (Lst_PublishFolder.LabelEdit) return;

                DmsButton btn = sender as DmsButton;
                // Dispatches on the control name after its four-character prefix, e.g.
                // "Btn_AddFolder" becomes "addfolder"; renaming a button in the designer sends it
                // to the default branch, which throws.
                switch (btn.Name.Substring(4).ToLower())
                {
                    case "addfolder":
                        // A null parent makes the new node a top-level folder with PFOLDER_ID "0".
                        AddPublishFolder(null);
                        break;
                    case "addgroup":
                        // Assigns the selected groups to the top-level folder whose settings are
                        // currently shown.
                        AddPublishUserGroup(rootFolderIdDisp);
                        break;
                    case "searchgroup":
                        // Reruns the list filter with the current Txt_UserGroup text.
                        SetUserGroupList();
                        break;
                    case "update":
                        // Save the publish settings
                        UpdatePublishFolderSetting();
                        break;
                    default:
                        throw new NotImplementedException(@"実装していないボタンのイベント、またはボタン名を変えている。");
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Folder name edited
        /// </summary>
        private void Lst_PublishFolder_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label, node and old text are captured first because targetNode.Text is overwritten
            // before the checks, and the finally block needs originText to restore it.
            TreeNode targetNode = e.Node;
            string editedLabel = e.Label;
            string originText = targetNode.Text;

            try
            {
                // Nodes created by AddPublishFolder carry an empty FOLDER_ID, which separates a
                // new folder from a rename below.
                PublishFolder folderInfo = GetNodeInfo(targetNode);

                // Editing aborted: a new folder stays in edit mode
                if (e.Label == null)
                {
                    // A null label means editing ended without a change. A new folder is cancelled
                    // here, so finally reopens the editor and the user must still name it; an
                    // existing folder just leaves edit mode.
                    if (string.IsNullOrWhiteSpace(folderInfo.FOLDER_ID))
                    {
                        e.CancelEdit = true;
                    }

                    return;
                }

                // true: new folder, false: rename
                bool isAddFolder = string.IsNullOrWhiteSpace(folderInfo.FOLDER_ID);

                // true: top-level folder
                bool isAddRoot = targetNode.Parent == null;

                // Shows the typed name while the checks and the server call run; each path that
                // cancels gets originText back in the finally block.
                targetNode.Text = e.Label;

                // A blank or whitespace-only name is rejected without a message and the editor
                // reopens.
                if (string.IsNullOrWhiteSpace(e.Label))
                {
                    e.CancelEdit = true;
                    return;
                }

                StatusMessage = string.Empty;

                // Folder name is limited to 256 bytes
                int byteCount = GetByteCount(e.Label);
                // The limit counts bytes from GetByteCount, not characters; a name of 300 bytes
                // shows E0004 with "256" and "300" as arguments and keeps the editor open.
                if (byteCount > 256)
                {
                    DMSMessageBox.ShowMessage("E0004"
                        , LabelId.FolderName.GetText()
                        , "256"
                        , byteCount.ToString());
                    e.CancelEdit = true;
                    return;
                }

                // Duplicates are checked only among siblings: the root collection for a top-level
                // node, otherwise the parent's children.
                TreeNodeCollection nodeChildren = isAddRoot ? Lst_PublishFolder.Nodes : targetNode.Parent.Nodes;

                // Name must be unique among siblings
                foreach (TreeNode child in nodeChildren)
                {
                    // Comparing indexes keeps the node from matching itself; string.Equals is
                    // ordinal, so names differing only in case are not duplicates.
                    if (e.Label.Equals(child.Text) && !(targetNode.Index == child.Index))
                    {
                        DMSMessageBox.ShowMessage("E0009", LabelId.FolderName.GetText());
                        e.CancelEdit = true;
                        return;
                    }
                }

                folderInfo.FOLDER_NAME = e.Label;
                string resMessageId = string.Empty;
                // On success RegisterPublishFolder writes the new FOLDER_ID, and for a top-level
                // folder also ROOT_FOLDER_ID, into the same object held in the node's Tag.
                if (RegisterPublishFolder(folderInfo, isAddFolder, isAddRoot, out resMessageId))
                {
                    isUpdated = true;
                    // Selecting the node before the reload lets InitBeforeRefreshInfo record its
                    // now-filled FOLDER_ID, so the rebuilt tree reselects the matching node.
                    Lst_PublishFolder.SelectedNode = e.Node;
                    if (GetFolderListInfo())
                    {
                        SetPublishFolderList();
                        // Control state
                        SetControl();
                    }
                }
                else if (refreshMessageIdList.Contains(resMessageId))
                {
                    // For the listed message IDs the tree is rebuilt from the server instead of
                    // keeping the edit; only E0101 asks for a refresh-only load that leaves the
                    // lock list and isEditable untouched.
                    Lst_PublishFolder.LabelEdit = false;
                    bool isRefreshOnly = "E0101" == resMessageId;

                    // Reload the folder list
                    if (GetFolderListInfo(isRefreshOnly))
                    {
                        SetPublishFolderList();
                        SetControl();
                    }
                }
                else
                {
                    // Any other failure, including a request with no message ID, drops an
                    // unregistered node entirely but reopens the editor for a rename.
                    if (isAddFolder)
                    {
                        e.Node.Remove();
                    }
                    else
                    {
                        e.CancelEdit = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
                // An exception also cancels, so finally restores the old text and reopens the
                // editor.
                e.CancelEdit = true;

            }
            finally
            {
                // As a result, a new folder leaves edit mode only when the server accepts it,
                // answers with a refresh message ID, or registration fails and the node is
                // removed.
                if (e.CancelEdit)
                {
                    // Restore the text and continue editing
                    e.Node.Text = originText;
                    e.Node.BeginEdit();
                }
                else
                {
                    // Turning LabelEdit off also ends the busy state that OnButtonClick,
                    // NodeMouseClick and Context_Opening check.
                    Lst_PublishFolder.LabelEdit = false;
                }
            }
        }

        /// <summary>
        /// Before a folder is selected
        /// </summary>
        private void Lst_PublishFolder_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // The prompt appears only when moving to a node under a different top-level folder
                // with unsaved settings; anything but Yes cancels the selection, and moving within
                // the same top-level folder never asks.
                PublishFolder folderInfo = (PublishFolder)e.Node.Tag;
                string targetFolderId = folderInfo.ROOT_FOLDER_ID;
                // Only when another top-level folder is selected
                if (!Equals(targetFolderId, rootFolderIdDisp))
                {
                    if (isTempUpdated)
                    {
                        if (DialogResult.Yes != DMSMessageBox.ShowMessage("Q0008"))
                        {
                            e.Cancel = true;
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
        /// After a folder is selected
        /// </summary>
        private void Lst_PublishFolder_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Settings are fetched only on a change of top-level folder, so moving among
                // subfolders keeps the data already shown.
                PublishFolder folderInfo = (PublishFolder)e.Node.Tag;
                string targetFolderId = folderInfo.ROOT_FOLDER_ID;

                // Only when another top-level folder is selected
                if (!Equals(targetFolderId, rootFolderIdDisp))
                {
                    if (GetPublishSettingInfo(targetFolderId))
                    {
                        // rootFolderIdDisp changes only when the fetch succeeds; after a failure
                        // the previous folder's settings stay displayed and a later selection
                        // tries again.
                        rootFolderIdDisp = targetFolderId;
                        SetPublishFolderInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #endregion

        #region Spread
        /// <summary>
        /// Initialize the spread
        /// </summary>
        private void InitSpread()
        {
            // Builds one sheet column per listConfAry row. Traced: row 0 binds USER_GROUP_ID as a
            // hidden 50-wide label, row 1 binds USER_GROUP_NAME as a visible 200-wide label, row 2
            // is an unbound 80-wide Del button, so colIdxList becomes {USER_GROUP_ID: 0,
            // USER_GROUP_NAME: 1} and colIdxDelBtn becomes 2.
            SheetView sheetView = Spr_Setting.ActiveSheet;

            colIdxList = new Dictionary<string, int>();

            sheetView.DataSource = null;
            // Clears any cells and rows left from earlier binding before the column layout is
            // rebuilt.
            sheetView.ClearRange(0, 0, sheetView.Rows.Count, sheetView.Columns.Count, false);
            sheetView.RowCount = 0;
            sheetView.RowHeader.Visible = false;

            // Columns
            sheetView.ColumnCount = listConfAry.GetLength(0);
            // With auto-generation off only explicitly bound columns appear, so the FOLDER_ID
            // column of the bound table gets no sheet column.
            sheetView.AutoGenerateColumns = false;
            sheetView.OperationMode = OperationMode.ReadOnly;
            Spr_Setting.PaintSelectionHeader = false;

            EnhancedColumnHeaderRenderer rend = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            rend.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheetView.ColumnHeader.DefaultStyle.Renderer = rend;

            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                LabelId labelId = (LabelId)listConfAry[i, (int)listConfIdx.HEADER_NAME];
                // DATA_FIELD holds enum values whose ToString gives the DataTable column name,
                // e.g. "USER_GROUP_ID"; the Del row's string.Empty leaves its column unbound.
                string columnNameEng = listConfAry[i, (int)listConfIdx.DATA_FIELD]?.ToString();
                DmsZokuseiType dmsZokuseiType = (DmsZokuseiType)listConfAry[i, (int)listConfIdx.CELL_TYPE];

                // Header text
                string headerName = labelId.GetText();
                // A null or empty header text is replaced with a single space.
                sheetView.ColumnHeader.Cells[0, i].Text = string.IsNullOrEmpty(headerName) ? " " : headerName;

                // Width
                sheetView.SetColumnWidth(i, (int)listConfAry[i, (int)listConfIdx.COL_WIDTH]);
                // Header alignment
                sheetView.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;

                // Bound columns
                if (!"".Equals(columnNameEng))
                {
                    sheetView.BindDataColumn(i, columnNameEng);
                    // colIdxList gains only bound columns; DeleteSpreadUserGroup and
                    // GetSpreadUserGroupList look up the ID column through it.
                    colIdxList.Add(columnNameEng, i);
                }
                // Cell type
                ZokuseiKomoku proc = new ZokuseiKomoku();
                // ZokuseiKomoku builds the cell type from INPUT_TYPE, set here to the numeric
                // value of the DmsZokuseiType written as a string.
                proc.INPUT_TYPE = ((int)dmsZokuseiType).ToString();
                ICellType cellType = proc.createZokuseiCellType();

                if (cellType is ButtonCellType)
                {
                    string subName = listConfAry[i, (int)listConfIdx.SUB_NAME].ToString();
                    ((ButtonCellType)cellType).Text = subName.GetText();

                    sheetView.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                    sheetView.Columns[i].LockForeColor = Color.Gray;
                    // If more than one row were a button, the last one would become the delete
                    // column.
                    colIdxDelBtn = i;
                }
                sheetView.Columns[i].CellType = cellType;

                if (dmsZokuseiType == DmsZokuseiType.LABEL)
                {
                    // Label columns stay locked whatever the mode; SetSpread unlocks only the
                    // button column, and only when editable.
                    sheetView.Columns[i].Locked = true;
                }

                // Visibility
                sheetView.ColumnHeader.Columns[i].Visible = "1".Equals((string)listConfAry[i, (int)listConfIdx.COL_VISIBLE]);
            }
        }

        /// <summary>
        /// Maps bound column names to sheet column indexes; rebuilt on each InitSpread.
        /// </summary>
        Dictionary<string, int> colIdxList;

        /// <summary>
        /// Initialize the controls
        /// </summary>
        private void InitControl()
        {
            // Everything tied to a top-level folder starts disabled; SetControl later decides from
            // rootFolderIdDisp and isEditable.
            Spr_Setting.ActiveSheet.OperationMode = OperationMode.ReadOnly;
            Spr_Setting.TabStop = false;
            Txt_UserGroup.Enabled = false;
            Lst_UserGroup.Enabled = false;
            Cmb_FolderAttrGrp.Enabled = false;
            Btn_SearchGroup.Enabled = false;
            Btn_AddGroup.Enabled = false;
            Btn_Update.Enabled = false;
        }

        /// <summary>
        /// Built once by InitContext and shown from NodeMouseClick.
        /// </summary>
        private ContextMenuStrip context;
        /// <summary>
        /// Initialize the context menu
        /// </summary>
        private void InitContext()
        {
            context = new ContextMenuStrip();
            // The order of these four Add calls fixes the indexes 0 to 3; the display-settings
            // entry at index 3 is disabled by position both here and in Context_Opening.
            context.Items.Add(LabelId.AddFolder.GetText(), null, MenuAddFolder_Click);
            context.Items.Add(LabelId.ChangeName.GetText(), null, MenuChangeName_Click);
            context.Items.Add(LabelId.Del.GetText(), null, MenuDeleteFolder_Click);
            context.Items.Add(LabelId.SetDisp.GetText(), null, MenuSetDisp_Click);
            // Display settings require maintenance access
            if (!UserInfo.GetInstance().checkAccessLevelOver(FormId.M8003, SECURITY.MAINTENANCE))
            {
                // Users below MAINTENANCE level for FormId.M8003 cannot open display settings.
                context.Items[3].Enabled = false;
            }
            context.Opening += Context_Opening;
        }
        #endregion

        #region Data access
        /// <summary>
        /// Get the folder list
        /// </summary>
        /// <param name="isRefresh">true: reload only</param>
        /// <returns>true: success, false: failure</returns>
        private bool GetFolderListInfo(bool isRefresh = false)
        {
            // Returns true only when the request succeeds and no message ID comes back; otherwise
            // publishFolderList keeps its previous value.
            using (DmsWebRequest webRequest = new DmsWebRequest(this))
            {
                webRequest.WebAPI = WebAPIDefine.M40009_PublishFolder;
                webRequest.ProcId = ProcDefine.PUBLISH_FOLDER_LIST_INFO;
                webRequest.ProcName = LabelId.Search.GetText();

                // isAccessWritable() comes from the base form; the same check later decides
                // whether the lock list is read.
                webRequest.SetParams(Params.AccessWriteFlg, isAccessWritable() ? "1" : "0");
                webRequest.SetParams(Params.RefreshFlg, isRefresh ? "1" : "0");

                var result = webRequest.DoPostAsync(true, "");

                // Request succeeded
                if (result.Result)
                {
                    // No error message
                    if (string.IsNullOrWhiteSpace(webRequest.ResMessageId))
                    {
                        // Replaces the whole list; a missing value is handled later by
                        // SetPublishFolderList, which substitutes an empty list.
                        publishFolderList = webRequest.DeserializeObject<List<PublishFolder>>(Params.PublishFolderInfoList);

                        // Edit lock only when writable and not reloading
                        if (!isRefresh && isAccessWritable())
                        {
                            // The lock list is read and handed to SetHaitaList only on a normal
                            // load with write access, and isEditable follows isHaitaEditable()
                            // after that.
                            haitaList = webRequest.DeserializeObject<List<DmsHaitaItem>>(Params.HaitaList);
                            SetHaitaList(haitaList);
                            if (isHaitaEditable())
                            {
                                isEditable = true;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }
        List<PublishFolder> publishFolderList;
        List<DmsHaitaItem> haitaList;
        #endregion

        #region Folder tree
        /// <summary>
        /// Show the folder list
        /// </summary>
        private void SetPublishFolderList()
        {
            // A null list is treated as empty, which leaves the tree cleared.
            SetPublishFolderList(publishFolderList ?? new List<PublishFolder>());
        }

        /// <summary>
        /// Show the given folder list
        /// </summary>
        private void SetPublishFolderList(List<PublishFolder> list)
        {
            // Must run before Nodes.Clear, while the old selected node still exists, so its
            // FOLDER_ID can be matched in the rebuilt tree.
            InitBeforeRefreshInfo("");

            Lst_PublishFolder.Nodes.Clear();

            // Top-level folders
            var parentInfoList = list.FindAll(m => TREE_ROOT.Equals(m.PFOLDER_ID)).OrderBy(m => m.SORT_KEY).ToList();
            // Top-level folders are the entries whose PFOLDER_ID is "0", ordered by SORT_KEY.
            foreach (PublishFolder parentInfo in parentInfoList)
            {
                TreeNode parentNode = CreateTreeNode(parentInfo);
                // Each subtree is completed before its root is added to the control.
                SetChildNodes(list, parentNode);
                Lst_PublishFolder.Nodes.Add(parentNode);
            }

            // Restore the previous selection
            if (refreshSelNode != null)
            {
                // Reselection runs the select handlers, which reload settings only when the node
                // lies under a different top-level folder than rootFolderIdDisp.
                Lst_PublishFolder.SelectedNode = refreshSelNode;
            }
            else
            {
                // When the old folder is gone, clearing rootFolderIdDisp makes SetControl disable
                // the settings controls.
                rootFolderIdDisp = string.Empty;
            }

        }

        /// <summary>
        /// Add child nodes recursively
        /// </summary>
        /// <param name="infoList"></param>
        /// <param name="parent"></param>
        private void SetChildNodes(List<PublishFolder> infoList, TreeNode parent)
        {
            // Depth-first and recursive, scanning the whole list at each node. Example: folders 1
            // (parent 0), 2 (parent 1) and 3 (parent 2) give the chain 1 → 2 → 3, while an entry
            // whose parent is neither "0" nor a listed folder is never added.
            string pFolderId = ((PublishFolder)parent.Tag).FOLDER_ID;

            var chilListInfo = infoList.FindAll(m => m.PFOLDER_ID.Equals(pFolderId)).OrderBy(m => m.SORT_KEY).ToList();
            foreach (PublishFolder childInfo in chilListInfo)
            {
                TreeNode childNode = CreateTreeNode(childInfo);
                parent.Nodes.Add(childNode);

                SetChildNodes(infoList, childNode);
            }
        }

        /// <summary>
        /// Folder information of the selected node
        /// </summary>
        /// <returns></returns>
        private PublishFolder GetSelectedNodeInfo()
        {
            return GetNodeInfo(Lst_PublishFolder.SelectedNode);
        }

        private PublishFolder GetNodeInfo(TreeNode node)
        {
            // Returns null for a null node, for example when nothing is selected.
            if (node != null) return (PublishFolder)node.Tag;
            return null;
        }


        #endregion

        #region Refresh state
        /// <summary>
        /// Remember the selection before a refresh
        /// </summary>
        private void InitBeforeRefreshInfo(string folderId = "")
        {
            // Resetting refreshSelNode keeps a node from the discarded tree from being reselected;
            // a blank folderId means "use the current selection", which is how every shown caller
            // uses it.
            refreshSelNode = null;

            if (string.IsNullOrWhiteSpace(folderId))
            {
                PublishFolder folderInfo = GetSelectedNodeInfo();
                lastSelectedFolderId = folderInfo == null ? string.Empty : folderInfo.FOLDER_ID;
            }
            else
            {
                lastSelectedFolderId = folderId;
            }
        }

        string lastSelectedFolderId;
        TreeNode refreshSelNode;

        /// <summary>
        /// Create a node
        /// </summary>
        private TreeNode CreateTreeNode(PublishFolder info, bool isTreeCreation = true)
        {
            TreeNode newNode = new TreeNode();

            newNode.Text = info.FOLDER_NAME;
            // The Tag holds the same PublishFolder instance, so later writes to FOLDER_ID or
            // FOLDER_NAME are visible through the node.
            newNode.Tag = info;

            if (isTreeCreation)
            {
                // Remember the node that was selected before
                if (info.FOLDER_ID.Equals(lastSelectedFolderId))
                {
                    refreshSelNode = newNode;
                }
            }

            return newNode;
        }
        #endregion

        #region Publish settings

        /// <summary>
        /// Get the settings of a top-level folder
        /// </summary>
        private bool GetPublishSettingInfo(string rootFolderId)
        {
            // On success it replaces the four settings fields at once; on failure they keep the
            // previous folder's data.
            using (DmsWebRequest webRequest = new DmsWebRequest(this))
            {
                webRequest.WebAPI = WebAPIDefine.M40009_PublishFolder;
                webRequest.ProcId = ProcDefine.PUBLISH_FOLDER_LIST_DTL;
                webRequest.ProcName = LabelId.Search.GetText();

                webRequest.SetParams(Params.ProcType, ProcType.FolderInfo.ToString());
                webRequest.SetParams(Params.FolderId, rootFolderId);

                var result = webRequest.DoPostAsync(true, "");
                // Request succeeded
                if (result.Result)
                {
                    // No error message
                    if (string.IsNullOrWhiteSpace(webRequest.ResMessageId))
                    {
                        zokuseiGroupList = webRequest.DeserializeObject<DataTable>(Params.ZokuseiGroupList);
                        userGroupList = webRequest.DeserializeObject<DataTable>(Params.UserGroupList);
                        publishUserGroupList = webRequest.DeserializeObject<DataTable>(Params.PublishUserGroupList);
                        publishZokuseiGroupId = webRequest.DeserializeObject<string>(Params.PublishZokuseiGroupId);

                        // Add missing columns
                        ComplementDataTable(ref zokuseiGroupList, TableKubun.ZokuseiGroup);
                        ComplementDataTable(ref userGroupList, TableKubun.UserGroup);
                        ComplementDataTable(ref publishUserGroupList, TableKubun.PublishUserGroup);

                        return true;
                    }
                }
            }
            return false;
        }

        private DataTable zokuseiGroupList;
        private DataTable userGroupList;
        /// <summary>
        /// ID of the top-level folder whose settings are on screen; empty or null means none is
        /// shown.
        /// </summary>
        string rootFolderIdDisp;
        DataTable publishUserGroupList;
        string publishZokuseiGroupId;

        /// <summary>
        /// Show the settings of the selected top-level folder
        /// </summary>
        private void SetPublishFolderInfo()
        {
            // SetSpread must bind the spread first because SetUserGroupList reads the spread's
            // DataSource to leave out assigned groups. isTempUpdated is cleared last since freshly
            // loaded data has no unsaved edits.
            SetSpread();
            SetUserGroupList();
            SetPublishZokuseiGroupComboBox();
            SetControl();
            isTempUpdated = false;
        }

        /// <summary>
        /// Show the assigned user groups
        /// </summary>
        private void SetSpread()
        {
            SheetView sheetView = Spr_Setting.ActiveSheet;
            // The bound DataTable is also the in-memory edit buffer: AddPublishUserGroup and
            // DeletePublishUserGroup change it and then call this method to rebind.
            DataTable dataSource = publishUserGroupList;

            sheetView.DataSource = null;
            sheetView.ClearRange(0, 0, sheetView.Rows.Count, sheetView.Columns.Count, false);
            sheetView.RowCount = 0;
            sheetView.OperationMode = isEditable ? OperationMode.Normal : OperationMode.ReadOnly;
            sheetView.DataSource = dataSource;
            // The delete buttons can be pressed only when isEditable is true.
            sheetView.Columns[colIdxDelBtn].Locked = !isEditable;
        }

        /// <summary>
        /// Show the user groups that can still be assigned
        /// </summary>
        private void SetUserGroupList()
        {
            // Lists groups not yet assigned, optionally narrowed by name. With IDs A1 and B2
            // assigned and search "ab" the filter is "USER_GROUP_ID NOT IN ('A1','B2') and
            // USER_GROUP_NAME LIKE '%ab%'", sorted by SORT_KEY; without edit rights the list stays
            // empty.
            Lst_UserGroup.Items.Clear();
            if (userGroupList == null || userGroupList.Rows.Count < 1) return;

            string searchText = Txt_UserGroup.Text;
            string groupIdColName = TBM_USER_GROUP.USER_GROUP_ID.ToString();
            string nameColName = TBM_USER_GROUP.USER_GROUP_NAME.ToString();
            DataTable spreadData = (DataTable)Spr_Setting.ActiveSheet.DataSource;

            if (isEditable)
            {
                List<string> addedIdList = new List<string>();
                if (spreadData.Rows.Count > 0)
                {
                    addedIdList = spreadData.AsEnumerable().Select(r => r.Field<string>(groupIdColName)).ToList();
                }

                string filter = "";
                if (addedIdList.Count > 0) filter = filter + groupIdColName + " NOT IN ('" + string.Join("','", addedIdList) + "')";
                if (addedIdList.Count > 0 && !string.IsNullOrWhiteSpace(searchText)) filter += " and ";
                if (!string.IsNullOrWhiteSpace(searchText)) filter = filter + nameColName + " LIKE '%" + EscapeLikeValue(searchText.Trim()) + "%'";

                // An empty filter selects every row.
                DataRow[] rows = userGroupList.Select(filter, COL.SORT_KEY.ToString());
                foreach (DataRow row in rows)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = row[nameColName].ToString();
                    // The ID goes into the second column, which the designer gives zero width;
                    // AddPublishUserGroup reads it back from SubItems[1].
                    item.SubItems.Add(row[groupIdColName].ToString());
                    Lst_UserGroup.Items.Add(item);
                }
            }
            // Stretches the name column across the control, 4 pixels short of its width.
            Lst_UserGroup.Columns[0].Width = Lst_UserGroup.Width - 4;
        }

        /// <summary>
        /// Escape a value for a LIKE filter expression
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            // Escapes a value for DataTable LIKE expressions: the wildcard and bracket characters
            // are wrapped in brackets and single quotes are doubled, so "a%b'c" becomes
            // "a[%]b''c".
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                {
                    sb.Append('[').Append(ch).Append(']');
                }
                else if (ch == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Fill the attribute group combo box
        /// </summary>
        private void SetPublishZokuseiGroupComboBox()
        {
            // The handler is detached during the refill so programmatic selection changes do not
            // set isTempUpdated; it is reattached at the end.
            Cmb_FolderAttrGrp.SelectedValueChanged -= Cmb_FolderAttrGrp_SelectedValueChanged;
            Cmb_FolderAttrGrp.DataSource = null;
            Cmb_FolderAttrGrp.Items.Clear();
            Cmb_FolderAttrGrp.Text = string.Empty;

            if (zokuseiGroupList.Rows.Count > 0)
            {
                string valueColName = string.Format("{0}", TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID);
                string displayColName = string.Format("{0}", COL.ZOKUSEI_GROUP_NAME);
                // Binds names for display and IDs as values; CheckInput and
                // UpdatePublishFolderSetting read SelectedValue.
                Cmb_FolderAttrGrp.setDataTable(zokuseiGroupList, displayColName, valueColName);

                if (!string.IsNullOrWhiteSpace(publishZokuseiGroupId))
                {
                    DataRow[] rows = zokuseiGroupList.Select(string.Format("{0} = '{1}'", valueColName, publishZokuseiGroupId));
                    if (rows.Length != 0)
                    {
                        int rowIdx = zokuseiGroupList.Rows.IndexOf(rows[0]);
                        // FirstBlank adds a blank entry ahead of the table rows, so a match at
                        // table row 2 becomes SelectedIndex 3.
                        Cmb_FolderAttrGrp.SelectedIndex = Cmb_FolderAttrGrp.FirstBlank ? rowIdx + 1 : rowIdx;
                    }
                }
            }

            Cmb_FolderAttrGrp.SelectedValueChanged += Cmb_FolderAttrGrp_SelectedValueChanged;
        }

        /// <summary>
        /// Control state
        /// </summary>
        private void SetControl()
        {
            // The three buttons follow edit rights alone; the remaining controls also need a
            // displayed top-level folder.
            Btn_AddGroup.Enabled = isEditable;
            Btn_Update.Enabled = isEditable;
            Btn_AddFolder.Enabled = isEditable;

            if (string.IsNullOrWhiteSpace(rootFolderIdDisp))
            {
                Spr_Setting.ActiveSheet.OperationMode = OperationMode.ReadOnly;
                Spr_Setting.TabStop = false;
                Txt_UserGroup.Enabled = false;
                Lst_UserGroup.Enabled = false;
                Cmb_FolderAttrGrp.Enabled = false;
                Btn_SearchGroup.Enabled = false;
            }
            else
            {
                Spr_Setting.ActiveSheet.OperationMode = isEditable ? OperationMode.RowMode : OperationMode.ReadOnly;
                // The sheet takes a tab stop only when it has rows; the search box is enabled
                // whenever a folder is shown, even for read-only users.
                Spr_Setting.TabStop = Spr_Setting.ActiveSheet.Rows.Count > 0;
                Txt_UserGroup.Enabled = true;
                Lst_UserGroup.Enabled = isEditable;
                Cmb_FolderAttrGrp.Enabled = isEditable;
                Btn_SearchGroup.Enabled = isEditable;
            }
        }
        #endregion

        #region Folder maintenance

        /// <summary>
        /// Add a folder
        /// </summary>
        /// <param name="parent">Parent node</param>
        private void AddPublishFolder(TreeNode parent)
        {
            string parentFolderId;
            string parentRootFolderId;

            // A new top-level folder gets PFOLDER_ID "0" and an empty root ID until the server
            // returns its ID; a child inherits its parent's ROOT_FOLDER_ID.
            bool isAddRoot = parent == null;
            if (isAddRoot)
            {
                parentFolderId = TREE_ROOT;
                parentRootFolderId = string.Empty;
            }
            else
            {
                PublishFolder folderInfo = GetNodeInfo(parent);
                parentFolderId = folderInfo.FOLDER_ID;
                parentRootFolderId = folderInfo.ROOT_FOLDER_ID;
            }


            // Another top-level folder: confirm discarding unsaved settings
            if (!Equals(parentRootFolderId, rootFolderIdDisp))
            {
                if (isTempUpdated)
                {
                    if (DialogResult.Yes != DMSMessageBox.ShowMessage("Q0008"))
                    {
                        return;
                    }
                    isTempUpdated = false;
                }
            }

            // New folder node
            PublishFolder newFolder = new PublishFolder() { FOLDER_ID = string.Empty, PFOLDER_ID = parentFolderId, ROOT_FOLDER_ID = parentRootFolderId };
            // The node exists only locally; the name is sent to the server from AfterLabelEdit
            // once editing ends.
            TreeNode newChild = CreateTreeNode(newFolder);

            if (isAddRoot)
            {
                Lst_PublishFolder.Nodes.Add(newChild);
            }
            else
            {
                parent.Nodes.Add(newChild);
            }

            Lst_PublishFolder.SelectedNode = newChild;

            // Start editing the name
            Lst_PublishFolder.LabelEdit = true;
            newChild.BeginEdit();
        }

        /// <summary>
        /// Rename a folder
        /// </summary>
        private void ChangePublishFolderName()
        {
            TreeNode selectedNode = Lst_PublishFolder.SelectedNode;

            if (selectedNode == null) return;

            // Asks whenever edits are pending, whatever the folder, but leaves isTempUpdated set
            // after a Yes.
            if (isTempUpdated)
            {
                if (DialogResult.Yes != DMSMessageBox.ShowMessage("Q0008"))
                {
                    return;
                }
            }

            Lst_PublishFolder.LabelEdit = true;
            selectedNode.BeginEdit();
        }

        /// <summary>
        /// Delete a folder
        /// </summary>
        /// <param name="isConfirm">true: deletion already confirmed</param>
        private void DeletePublishFolder(bool isConfirm = false)
        {
            // Deletion works in two stages: the first call sends ConfirmFlg "0", and if the server
            // answers QP0007 and the user agrees, the method calls itself with isConfirm true,
            // asking Q0010 again before sending "1".
            TreeNode selectedNode = Lst_PublishFolder.SelectedNode;
            if (selectedNode == null) return;

            PublishFolder folderInfo = (PublishFolder)selectedNode.Tag;

            // Confirm the deletion
            if (DialogResult.Yes != DMSMessageBox.ShowMessage("Q0010",
                LabelId.SelectedFolder.GetText()
                )) return;

            using (DmsWebRequest webRequest = new DmsWebRequest(this))
            {

                webRequest.WebAPI = WebAPIDefine.M40009_PublishFolder;
                webRequest.ProcId = ProcDefine.PUBLISH_FOLDER_DEL;
                webRequest.ProcName = LabelId.Del.GetText();

                webRequest.SetParams(Params.FolderId, folderInfo.FOLDER_ID);
                webRequest.SetParams(Params.ConfirmFlg, isConfirm ? "1" : "0");
                webRequest.SetParams(Params.LabelFolder, LabelId.Folder.GetText());

                var result = webRequest.DoPostAsync(true, "");

                if (result.Result)
                {
                    if (string.IsNullOrWhiteSpace(webRequest.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage("I0001", LabelId.Del.GetText());
                        isUpdated = true;
                        // Removes the node and its subtree locally without reloading the list.
                        selectedNode.Remove();
                    }
                    else
                    {
                        string messageId = webRequest.ResMessageId;
                        string[] messageArg = webRequest.ResMessageArgs;
                        // The server asks for a further confirmation
                        if ("QP0007".Equals(messageId))
                        {
                            if (DialogResult.Yes == DMSMessageBox.ShowMessage(this, messageId, messageArg))
                            {
                                DeletePublishFolder(true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Register a folder
        /// </summary>
        private bool RegisterPublishFolder(PublishFolder info, bool isAddFolder, bool isAddRoot, out string resMessageId)
        {
            // resMessageId stays empty both on success and when the request itself fails; it is
            // set only when the server answers with a message ID.
            resMessageId = string.Empty;

            using (DmsWebRequest webRequest = new DmsWebRequest(this))
            {
                webRequest.WebAPI = WebAPIDefine.M40009_PublishFolder;
                webRequest.ProcId = ProcDefine.PUBLISH_FOLDER_ENTRY;

                // ProcName is also passed to the I0001 message on success.
                webRequest.ProcName = (isAddFolder ? LabelId.AddFolder : LabelId.ChangeName).GetText();

                webRequest.SetParams(Params.ProcType, ProcType.FolderInfo.ToString());

                webRequest.SetParams(Params.FolderInfo, info);
                webRequest.SetParams(Params.LabelFolder, LabelId.PublishFolder.GetText());
                webRequest.SetParams(Params.LabelFolderName, LabelId.FolderName.GetText());

                var result = webRequest.DoPostAsync(true, "");
                // Request succeeded
                if (result.Result)
                {
                    // No error message
                    if (string.IsNullOrWhiteSpace(webRequest.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage("I0001", webRequest.ProcName);

                        if (isAddFolder)
                        {
                            // ID of the new folder
                            string folderId = webRequest.DeserializeObject<string>(Params.FolderId);

                            // For a top-level folder the root ID is its own new ID.
                            info.FOLDER_ID = folderId;
                            if (isAddRoot)
                            {
                                info.ROOT_FOLDER_ID = folderId;
                            }
                        }
                        return true;
                    }

                    resMessageId = webRequest.ResMessageId;
                    return false;

                }
            }

            return false;

        }
        #endregion

        #region User groups

        /// <summary>
        /// Assign the selected user groups
        /// </summary>
        private void AddPublishUserGroup(string folderId)
        {
            // Returns without change when no folder is shown or nothing is selected in the list.
            if (string.IsNullOrWhiteSpace(folderId)) return;
            if (Lst_UserGroup.SelectedItems.Count == 0) return;

            string folderIdColName = TBW_SYSTEM_FOLDER.FOLDER_ID.ToString();
            string groupIdColName = TBM_USER_GROUP.USER_GROUP_ID.ToString();
            string nameColName = TBM_USER_GROUP.USER_GROUP_NAME.ToString();
            foreach (ListViewItem selectedItem in Lst_UserGroup.SelectedItems)
            {
                string selectedName = selectedItem.Text;
                string selectedGroupId = selectedItem.SubItems[1].Text;

                // NewRow takes the column defaults set by ComplementDataTable; the row joins the
                // table only if the check below finds no duplicate.
                DataRow groupAddrow = publishUserGroupList.NewRow();
                groupAddrow[folderIdColName] = folderId;
                groupAddrow[groupIdColName] = selectedGroupId;
                groupAddrow[nameColName] = selectedName;

                string filter = string.Format("{0} = '{1}' and {2} = '{3}'",
                    folderIdColName,
                    folderId,
                    groupIdColName,
                    selectedGroupId);

                // Skip groups that are already assigned
                if (publishUserGroupList.Select(filter).Length == 0)
                {
                    // A group already assigned to this folder is skipped, yet isTempUpdated is
                    // still set below.
                    publishUserGroupList.Rows.Add(groupAddrow);
                }
            }

            isTempUpdated = true;

            // Rebinding shows the added rows, and refreshing the list removes those groups from
            // the choices.
            SetSpread();
            SetUserGroupList();
        }

        /// <summary>
        /// Remove a user group shown in the spread
        /// </summary>
        private void DeleteSpreadUserGroup(int rowIdx)
        {
            SheetView sheetView = Spr_Setting.ActiveSheet;

            // Reads the ID from the hidden bound column found through colIdxList, not from the
            // visible name.
            string targetGroupId = sheetView.Cells[rowIdx, colIdxList[TBM_USER_GROUP.USER_GROUP_ID.ToString()]].Text;

            // Removes the row from publishUserGroupList; after the rebind the group becomes
            // selectable in the list again.
            DeletePublishUserGroup(rootFolderIdDisp, targetGroupId);

            SetSpread();
            SetUserGroupList();

            isTempUpdated = true;
        }

        /// <summary>
        /// Remove a user group from the assigned groups
        /// </summary>
        private bool DeletePublishUserGroup(string folderId, string userGroupId)
        {
            // Returns false on blank arguments and true otherwise, even when no row matched.
            if (string.IsNullOrWhiteSpace(folderId)) return false;
            if (string.IsNullOrWhiteSpace(userGroupId)) return false;

            string folderIdColName = TBW_SYSTEM_FOLDER.FOLDER_ID.ToString();
            string groupIdColName = TBM_USER_GROUP.USER_GROUP_ID.ToString();

            string filter = string.Format("{0} = '{1}' and {2} = '{3}'",
                folderIdColName,
                folderId,
                groupIdColName,
                userGroupId);

            DataRow[] res = publishUserGroupList.Select(filter);

            foreach (DataRow r in res)
            {
                publishUserGroupList.Rows.Remove(r);
            }
            return true;
        }

        /// <summary>
        /// Add missing columns to a table
        /// </summary>
        private void ComplementDataTable(ref DataTable src, TableKubun kbn)
        {
            // ref lets a null table be replaced by a new one. Missing columns are added with the
            // listed type; a value type gets its default instance, e.g. 0 for long, and a
            // reference type gets DBNull. Existing columns are left as they are.
            if (src == null) src = new DataTable();

            var colInfo = tableColInfo[kbn];

            foreach (var colName in colInfo.Keys)
            {
                string colNameStr = colName.ToString();

                if (!src.Columns.Contains(colNameStr))
                {
                    Type colType = colInfo[colName];
                    DataColumn dc = new DataColumn(colNameStr, colType);
                    dc.AllowDBNull = true;
                    dc.DefaultValue = colType.IsValueType ? Activator.CreateInstance(colType) : DBNull.Value;

                    src.Columns.Add(dc);
                }
            }
        }
        #endregion

        #region Update

        /// <summary>
        /// Save the publish settings
        /// </summary>
        private void UpdatePublishFolderSetting()
        {
            // Input check
            if (!CheckInput()) return;

            // Sends the displayed folder's ID, the distinct group IDs shown in the sheet, and the
            // combo value; nothing is reloaded after success, only the flags change.
            using (DmsWebRequest webRequest = new DmsWebRequest(this))
            {
                webRequest.WebAPI = WebAPIDefine.M40009_PublishFolder;
                webRequest.ProcId = ProcDefine.PUBLISH_FOLDER_ENTRY;

                webRequest.ProcName = LabelId.Entry.GetText();

                webRequest.SetParams(Params.ProcType, ProcType.PublishSetting.ToString());
                webRequest.SetParams(Params.FolderId, rootFolderIdDisp);
                webRequest.SetParams(Params.PublishUserGroupList, GetSpreadUserGroupList());
                // CheckInput has already ensured SelectedValue is not blank.
                webRequest.SetParams(Params.PublishZokuseiGroupId, Cmb_FolderAttrGrp.SelectedValue.ToString());

                var result = webRequest.DoPostAsync(true, "");
                // Request succeeded
                if (result.Result)
                {
                    // No error message
                    if (string.IsNullOrWhiteSpace(webRequest.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage("I0001", webRequest.ProcName);
                        isTempUpdated = false;
                        isUpdated = true;
                    }
                }
            }
        }

        /// <summary>
        /// Input check
        /// </summary>
        private bool CheckInput()
        {
            // Error colors are reset first so a highlight from an earlier failure does not remain;
            // the folder check runs before the attribute-group check, and the first failure stops
            // the rest.
            Lst_PublishFolder.ResetErrorColor();
            Cmb_FolderAttrGrp.ResetErrorColor();

            // No folder selected
            if (string.IsNullOrWhiteSpace(rootFolderIdDisp))
            {
                Lst_PublishFolder.SetErrorColor();
                Lst_PublishFolder.Focus();
                DMSMessageBox.ShowMessage("E0002"
                    , LabelId.Folder.GetText()
                    );
                return false;
            }

            // No attribute group selected
            if (string.IsNullOrWhiteSpace(Convert.ToString(Cmb_FolderAttrGrp.SelectedValue)))
            {
                Cmb_FolderAttrGrp.SetErrorColor();
                Cmb_FolderAttrGrp.Focus();
                DMSMessageBox.ShowMessage("E0002"
                    , LabelId.ZokuseiGroup.GetText()
                    );
                return false;
            }

            return true;
        }

        /// <summary>
        /// IDs of the user groups in the spread
        /// </summary>
        private List<string> GetSpreadUserGroupList()
        {
            // The HashSet collapses duplicate IDs, and blank cells are skipped.
            HashSet<string> res = new HashSet<string>();

            SheetView sheetView = Spr_Setting.ActiveSheet;
            for (int r = 0; r < sheetView.Rows.Count; r++)
            {
                // The lookup key comes from TBM_PUBLISH_USER_GRP, while InitSpread stored it from
                // TBM_USER_GROUP, so the two enum member names must produce the same string.
                string targetGroupId = sheetView.Cells[r, colIdxList[TBM_PUBLISH_USER_GRP.USER_GROUP_ID.ToString()]].Text;
                if (!string.IsNullOrWhiteSpace(targetGroupId))
                {
                    res.Add(targetGroupId);
                }
            }

            return res.ToList();
        }

        #endregion

        #region Form events


        /// <summary>
        /// Form shown
        /// </summary>
        private void M8002P_PublishFolder_Shown(object sender, EventArgs e)
        {
            try
            {
                if (DesignMode) return;

                // Load cannot close the form itself, so a failed first fetch is acted on here,
                // after the form is shown.
                if (!IsShow) Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Folder list click
        /// </summary>
        private void Lst_PublishFolder_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Clicks are ignored while a folder name is being edited.
                if (Lst_PublishFolder.LabelEdit)
                {
                    return;
                }

                StatusMessage = "";

                TreeNode clickNode = e.Node;
                TreeViewHitTestInfo hitTestInfo = e.Node.TreeView.HitTest(e.Location);
                // A click to the right of the label text also selects the node.
                if (hitTestInfo.Location == TreeViewHitTestLocations.RightOfLabel)
                {
                    Lst_PublishFolder.SelectedNode = clickNode;
                }

                if (e.Button == MouseButtons.Right)
                {
                    // The menu opens only if the clicked node really became selected, so it stays
                    // hidden when BeforeSelect refused the change.
                    if (Lst_PublishFolder.SelectedNode == clickNode)
                    {
                        context.Show(Lst_PublishFolder, e.Location);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Form closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void M8002P_PublishFolder_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Asks only when a folder is displayed and edits are pending; anything but Yes
                // keeps the form open.
                if (!string.IsNullOrWhiteSpace(rootFolderIdDisp) && isTempUpdated)
                {
                    if (DialogResult.Yes != DMSMessageBox.ShowMessage("Q0008"))
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void M8002P_PublishFolder_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (DesignMode) return;

                if (isUpdated)
                {
                    // Tells the opener that the server data was changed during this session.
                    DialogResult = DialogResult.Yes;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Cmb_FolderAttrGrp_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any value change after the combo was filled marks the settings as unsaved.
                isTempUpdated = true;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion
    }
}
