/*
 * Lets the user build an ordered list of at most twenty attribute items as search items and sends
 * that list to the server. On load it fetches attribute rows and the current display settings,
 * fills the group list with distinct groups, and binds the display settings to the spread as its
 * working DataTable. Picking a group fills the item list from the attribute rows. Add appends the
 * picked item to the bound DataTable, and Delete, Up and Down change that same table in place
 * through getSelectedRowIdx, moveFileRow and setActiveRow. Save renumbers the rows 1 to N as sort
 * keys, posts them, and closes with OK unless the server returns a message id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using static DrawingManagementCommon.Const.DmsCommonConstValue;
using static DrawingManagementCommon.DMSMessageBox;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 検索項目編集画面
    /// </summary>
    public partial class G8006P_EditSearchItem : DmsBaseForm
    {
        /// <summary>リクエスト側用パラメータキー</summary>
        private enum REQ_PARAMS
        {
            /// <summary>検索項目情報リスト</summary>
            SearchItemList,
        }

        /// <summary>レスポンス側用パラメータキー</summary>
        private enum RES_PARAMS
        {
            /// <summary>属性情報リスト</summary>
            zokuseiInfoList,

            /// <summary>表示定義情報リスト</summary>
            displaySettingList
        }

        /// <summary>属性情報リスト</summary>
        private DataTable zokuseiInfoList;

        /// <summary>表示定義情報リスト</summary>
        private DataTable displaySettingList;

        /// <summary>検索項目格納List</summary>
        private List<G8005P_SearchOnly.DmsSearchItem> searchItemList;

        /// <summary>検索項目情報</summary>
        private G8005P_SearchOnly.DmsSearchItem searchItem;

        #region Ctrol
        /// <summary>
        /// Releases the designer's component container only when disposing is true, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a four-column, three-row grid with labels on top. The middle row holds the
        /// group list, the item list, a column holding the Add button, and the spread. The bottom
        /// row holds Delete under Add, and Up, Down and Save under the spread. It also wires the
        /// Load, group-selection and five button Click handlers and installs the spread's key maps.
        /// Every handler below is reached only through this wiring.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Lay_EditSearchItem = new System.Windows.Forms.TableLayoutPanel();
            this.Lst_Group = new System.Windows.Forms.ListView();
            this.Lst_Selected = new System.Windows.Forms.ListView();
            this.Spd_SearchItem = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spd_SearchItem_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lay_Btn1 = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_Add = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_Btn2 = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_Up = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Down = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Save = new DrawingManagementCommon.FormControl.DmsButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_Del = new DrawingManagementCommon.FormControl.DmsButton();
            this.dmsLabel1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.dmsLabel2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.dmsLabel3 = new DrawingManagementCommon.FormControl.DmsLabel();
            FarPoint.Win.Spread.InputMap spreadNoFocusRenderer1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap spreadNoFocusRenderer2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Lay_EditSearchItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_SearchItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_SearchItem_Sheet1)).BeginInit();
            this.Lay_Btn1.SuspendLayout();
            this.Lay_Btn2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.Controls.Add(this.Lay_EditSearchItem);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Size = new System.Drawing.Size(630, 439);
            // 
            // Lay_EditSearchItem
            // 
            this.Lay_EditSearchItem.AutoSize = true;
            this.Lay_EditSearchItem.ColumnCount = 4;
            this.Lay_EditSearchItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.325F));
            this.Lay_EditSearchItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.32499F));
            this.Lay_EditSearchItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.02503F));
            this.Lay_EditSearchItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.32498F));
            this.Lay_EditSearchItem.Controls.Add(this.Lst_Group, 0, 1);
            this.Lay_EditSearchItem.Controls.Add(this.Lst_Selected, 1, 1);
            this.Lay_EditSearchItem.Controls.Add(this.Spd_SearchItem, 3, 1);
            this.Lay_EditSearchItem.Controls.Add(this.Lay_Btn1, 2, 1);
            this.Lay_EditSearchItem.Controls.Add(this.Lay_Btn2, 3, 2);
            this.Lay_EditSearchItem.Controls.Add(this.tableLayoutPanel1, 2, 2);
            this.Lay_EditSearchItem.Controls.Add(this.dmsLabel1, 3, 0);
            this.Lay_EditSearchItem.Controls.Add(this.dmsLabel2, 1, 0);
            this.Lay_EditSearchItem.Controls.Add(this.dmsLabel3, 0, 0);
            this.Lay_EditSearchItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_EditSearchItem.Location = new System.Drawing.Point(0, 0);
            this.Lay_EditSearchItem.Name = "Lay_EditSearchItem";
            this.Lay_EditSearchItem.RowCount = 3;
            this.Lay_EditSearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_EditSearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.Lay_EditSearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Lay_EditSearchItem.Size = new System.Drawing.Size(630, 439);
            this.Lay_EditSearchItem.TabIndex = 3;
            // 
            // Lst_Group
            // 
            this.Lst_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lst_Group.HideSelection = false;
            this.Lst_Group.Location = new System.Drawing.Point(3, 43);
            this.Lst_Group.Name = "Lst_Group";
            this.Lst_Group.Size = new System.Drawing.Size(172, 313);
            this.Lst_Group.TabIndex = 1;
            this.Lst_Group.UseCompatibleStateImageBehavior = false;
            this.Lst_Group.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.Lst_Group_ItemSelectionChanged);
            // 
            // Lst_Selected
            // 
            this.Lst_Selected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lst_Selected.HideSelection = false;
            this.Lst_Selected.Location = new System.Drawing.Point(181, 43);
            this.Lst_Selected.Name = "Lst_Selected";
            this.Lst_Selected.Size = new System.Drawing.Size(172, 313);
            this.Lst_Selected.TabIndex = 2;
            this.Lst_Selected.UseCompatibleStateImageBehavior = false;
            // 
            // Spd_SearchItem
            // 
            this.Spd_SearchItem.AccessibleDescription = "";
            this.Spd_SearchItem.AllowUserZoom = false;
            this.Spd_SearchItem.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spd_SearchItem.DisplayControled = false;
            this.Spd_SearchItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spd_SearchItem.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spd_SearchItem.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_SearchItem.HorizontalScrollBar.Name = "";
            this.Spd_SearchItem.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spd_SearchItem.Location = new System.Drawing.Point(453, 43);
            this.Spd_SearchItem.Name = "Spd_SearchItem";
            this.Spd_SearchItem.NoSortColumnIndex = new int[0];
            this.Spd_SearchItem.PerpetuationSerialId = null;
            this.Spd_SearchItem.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spd_SearchItem.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spd_SearchItem_Sheet1});
            this.Spd_SearchItem.Size = new System.Drawing.Size(174, 313);
            this.Spd_SearchItem.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spd_SearchItem.TabIndex = 3;
            this.Spd_SearchItem.UseClipboardCopy = false;
            this.Spd_SearchItem.UseFrozen = false;
            this.Spd_SearchItem.UseOutputCsv = false;
            this.Spd_SearchItem.UseOutputExcel = false;
            this.Spd_SearchItem.UsePreviewKeyDown = false;
            this.Spd_SearchItem.UseSort = false;
            this.Spd_SearchItem.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_SearchItem.VerticalScrollBar.Name = "";
            this.Spd_SearchItem.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spd_SearchItem.VisualStyles = FarPoint.Win.VisualStyles.Off;
            spreadNoFocusRenderer1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            spreadNoFocusRenderer1.Parent = new FarPoint.Win.Spread.InputMap();
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            spreadNoFocusRenderer1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spd_SearchItem.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, spreadNoFocusRenderer1);
            spreadNoFocusRenderer2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            spreadNoFocusRenderer2.Parent = new FarPoint.Win.Spread.InputMap();
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            spreadNoFocusRenderer2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spd_SearchItem.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, spreadNoFocusRenderer2);
            // 
            // Spd_SearchItem_Sheet1
            // 
            this.Spd_SearchItem_Sheet1.Reset();
            this.Spd_SearchItem_Sheet1.SheetName = "Sheet1";
            this.Spd_SearchItem_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_SearchItem_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SearchItem_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_SearchItem_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_SearchItem_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SearchItem_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SearchItem_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_SearchItem_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_SearchItem_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SearchItem_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SearchItem_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_SearchItem_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_SearchItem_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SearchItem_Sheet1.DataAutoCellTypes = false;
            this.Spd_SearchItem_Sheet1.DataAutoSizeColumns = false;
            this.Spd_SearchItem_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SearchItem_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_SearchItem_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_SearchItem_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SearchItem_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SearchItem_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_SearchItem_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_SearchItem_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SearchItem_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
            this.Spd_SearchItem_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SearchItem_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_SearchItem_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_SearchItem_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SearchItem_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.Spd_SearchItem_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.Spd_SearchItem_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_SearchItem_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_SearchItem_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_SearchItem_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_SearchItem_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lay_Btn1
            // 
            this.Lay_Btn1.ColumnCount = 1;
            this.Lay_Btn1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Btn1.Controls.Add(this.Btn_Add, 0, 1);
            this.Lay_Btn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Btn1.Location = new System.Drawing.Point(359, 43);
            this.Lay_Btn1.Name = "Lay_Btn1";
            this.Lay_Btn1.RowCount = 3;
            this.Lay_Btn1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 43.78109F));
            this.Lay_Btn1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.43781F));
            this.Lay_Btn1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 43.78109F));
            this.Lay_Btn1.Size = new System.Drawing.Size(88, 313);
            this.Lay_Btn1.TabIndex = 4;
            // 
            // Btn_Add
            // 
            this.Btn_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Add.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB0043;
            this.Btn_Add.Location = new System.Drawing.Point(3, 140);
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(82, 32);
            this.Btn_Add.TabIndex = 0;
            this.Btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            // 
            // Lay_Btn2
            // 
            this.Lay_Btn2.ColumnCount = 2;
            this.Lay_Btn2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Btn2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Btn2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Btn2.Controls.Add(this.Btn_Up, 0, 0);
            this.Lay_Btn2.Controls.Add(this.Btn_Down, 1, 0);
            this.Lay_Btn2.Controls.Add(this.Btn_Save, 1, 1);
            this.Lay_Btn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Btn2.Location = new System.Drawing.Point(453, 362);
            this.Lay_Btn2.Name = "Lay_Btn2";
            this.Lay_Btn2.RowCount = 2;
            this.Lay_Btn2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Btn2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Btn2.Size = new System.Drawing.Size(174, 74);
            this.Lay_Btn2.TabIndex = 5;
            // 
            // Btn_Up
            // 
            this.Btn_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Up.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB0042;
            this.Btn_Up.Location = new System.Drawing.Point(3, 3);
            this.Btn_Up.Name = "Btn_Up";
            this.Btn_Up.Size = new System.Drawing.Size(81, 31);
            this.Btn_Up.TabIndex = 2;
            this.Btn_Up.Click += new System.EventHandler(this.Btn_Up_Click);
            // 
            // Btn_Down
            // 
            this.Btn_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Down.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB0054;
            this.Btn_Down.Location = new System.Drawing.Point(90, 3);
            this.Btn_Down.Name = "Btn_Down";
            this.Btn_Down.Size = new System.Drawing.Size(81, 31);
            this.Btn_Down.TabIndex = 3;
            this.Btn_Down.Click += new System.EventHandler(this.Btn_Down_Click);
            // 
            // Btn_Save
            // 
            this.Btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Save.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB0222;
            this.Btn_Save.Location = new System.Drawing.Point(90, 40);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(81, 31);
            this.Btn_Save.TabIndex = 4;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.Btn_Del, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(359, 362);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(88, 74);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // Btn_Del
            // 
            this.Btn_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Del.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB0094;
            this.Btn_Del.Location = new System.Drawing.Point(3, 3);
            this.Btn_Del.Name = "Btn_Del";
            this.Btn_Del.Size = new System.Drawing.Size(82, 31);
            this.Btn_Del.TabIndex = 1;
            this.Btn_Del.Click += new System.EventHandler(this.Btn_Del_Click);
            // 
            // dmsLabel1
            // 
            this.dmsLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmsLabel1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB0944;
            this.dmsLabel1.Location = new System.Drawing.Point(453, 0);
            this.dmsLabel1.Name = "dmsLabel1";
            this.dmsLabel1.Size = new System.Drawing.Size(174, 40);
            this.dmsLabel1.TabIndex = 7;
            this.dmsLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dmsLabel2
            // 
            this.dmsLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmsLabel2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB0335;
            this.dmsLabel2.Location = new System.Drawing.Point(181, 0);
            this.dmsLabel2.Name = "dmsLabel2";
            this.dmsLabel2.Size = new System.Drawing.Size(172, 40);
            this.dmsLabel2.TabIndex = 8;
            this.dmsLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dmsLabel3
            // 
            this.dmsLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmsLabel3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB0333;
            this.dmsLabel3.Location = new System.Drawing.Point(3, 0);
            this.dmsLabel3.Name = "dmsLabel3";
            this.dmsLabel3.Size = new System.Drawing.Size(172, 40);
            this.dmsLabel3.TabIndex = 9;
            this.dmsLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // G8006P_EditSearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(630, 464);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.FG8006;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "G8006P_EditSearchItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "";
            this.Load += new System.EventHandler(this.G8006P_EditSearchItem_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Lay_EditSearchItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spd_SearchItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_SearchItem_Sheet1)).EndInit();
            this.Lay_Btn1.ResumeLayout(false);
            this.Lay_Btn2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container the designer uses for non-visual components; Dispose releases it when it was
        /// created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel Lay_EditSearchItem;
        private System.Windows.Forms.ListView Lst_Group;
        private System.Windows.Forms.ListView Lst_Selected;
        /// <summary>
        /// The spread whose active sheet's DataSource DataTable holds the working list of search
        /// items; Add, Delete, Up, Down and Save all read or change that table rather than the
        /// cells.
        /// </summary>
        private DmsSpread Spd_SearchItem;
        private FarPoint.Win.Spread.SheetView Spd_SearchItem_Sheet1;
        private System.Windows.Forms.TableLayoutPanel Lay_Btn1;
        private DmsButton Btn_Add;
        private System.Windows.Forms.TableLayoutPanel Lay_Btn2;
        private DmsButton Btn_Del;
        private DmsButton Btn_Up;
        private DmsButton Btn_Down;
        private DmsButton Btn_Save;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DrawingManagementCommon.FormControl.DmsLabel dmsLabel1;
        private DrawingManagementCommon.FormControl.DmsLabel dmsLabel2;
        private DrawingManagementCommon.FormControl.DmsLabel dmsLabel3;
        #endregion

        /// <summary>
        /// Only builds the controls; server data is loaded later by the Load handler, so
        /// zokuseiInfoList and displaySettingList stay null until the form is shown.
        /// </summary>
        public G8006P_EditSearchItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 検索項目を既定のカラムを設定したスプレッドに展開し、伝達された情報をもとに、スプレッドを再描画する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G8006P_EditSearchItem_Load(object sender, EventArgs e)
        {
            // Any exception from the request or from filling the lists goes to ShowException,
            // which leaves the form open with the controls filled only as far as the code got.
            try
            {
                #region 属性情報検索
                // The using block disposes the request object after its response has been read
                // into the two tables.
                using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                {
                    dmsWebRequest.WebAPI = WebAPIDefine.WAD00161;
                    // ProcID0001 on WAD00161 is the read call; Save uses the same API with
                    // ProcID0003 to write.
                    dmsWebRequest.ProcId = ProcDefine.ProcID0001;
                    dmsWebRequest.Language = SystemVariable.ApplicationLanguage;
                    dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.LB0943);
                    // Reading task.Result below blocks the UI thread until the post completes, so
                    // the response is in hand before the lists are built.
                    Task<bool> task = dmsWebRequest.DoPostAsync();

                    // A true result can still carry a message id; only a true result with no
                    // message id fills the two tables.
                    if (task.Result)
                    {
                        //わかりやすいメッセージを出すためメッセージIDを尊守してください。
                        if (!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                        {
                            ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                        }
                        else
                        {
                            //変数に格納する
                            zokuseiInfoList = dmsWebRequest.DeserializeObject<DataTable>(RES_PARAMS.zokuseiInfoList.ToString());
                            // displaySettingList becomes the spread's initial data in
                            // setSpreadColumn, so the search items already stored appear when the
                            // dialog opens.
                            displaySettingList = dmsWebRequest.DeserializeObject<DataTable>(RES_PARAMS.displaySettingList.ToString());
                        }
                    }
                    else
                    {
                        //わかりやすいメッセージを出すためメッセージIDを尊守してください。
                        if (!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                        {
                            ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                        }
                    }
                }
                #endregion

                #region ListView生成、データ設定
                //カラムヘッダ
                Lst_Group.View = System.Windows.Forms.View.Details;
                // FullRowSelect in Details view lets a click anywhere on a row select it, and
                // hiding the header leaves only the rows visible.
                Lst_Group.FullRowSelect = true;
                Lst_Group.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
                // Keeping the selection visible while focus is on a button shows which group and
                // item the next action will use.
                Lst_Group.HideSelection = false;

                ColumnHeader columnHeader1 = new ColumnHeader();
                columnHeader1.Name = TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString();
                // Width 0 hides the ID column while the ID stays as the item's Text, which the
                // selection handler reads back.
                columnHeader1.Width = 0;
                ColumnHeader columnHeader2 = new ColumnHeader();
                columnHeader2.Name = TBM_ZOKUSEI_GROUP_NAME.ZOKUSEI_GROUP_NAME.ToString();
                // The name column takes the client width minus the width of a default vertical
                // scroll bar, leaving room for that bar.
                columnHeader2.Width = this.Lst_Group.ClientSize.Width - new VScrollBar().Width;

                ColumnHeader[] colHeaderRegValue1 = { columnHeader1, columnHeader2 };
                Lst_Group.Columns.AddRange(colHeaderRegValue1);

                Lst_Selected.View = System.Windows.Forms.View.Details;
                Lst_Selected.FullRowSelect = true;
                Lst_Selected.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
                Lst_Selected.HideSelection = false;

                ColumnHeader columnHeader3 = new ColumnHeader();
                columnHeader3.Name = TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID.ToString();
                columnHeader3.Width = 0;
                ColumnHeader columnHeader4 = new ColumnHeader();
                columnHeader4.Name = TBM_ZOKUSEI_KOMOKU_NAME.ZOKUSEI_KOMOKU_NAME.ToString();
                columnHeader4.Width = this.Lst_Selected.ClientSize.Width - new VScrollBar().Width;

                ColumnHeader[] colHeaderRegValue2 = { columnHeader3, columnHeader4 };
                Lst_Selected.Columns.AddRange(colHeaderRegValue2);

                //データ設定
                bool twiceGroupFlg = false;
                // zokuseiInfoList rows carry both a group and an item, so one group ID can appear
                // on many rows; groupIdList records the IDs already listed.
                List<string> groupIdList = new List<string>();

                // Rows are visited in table order, so groups appear in the order of their first
                // row; for example, group IDs A, A, B, A give list entries A then B.
                foreach (DataRow groupDr in zokuseiInfoList.Rows)
                {
                    // 既に追加済みの属性グループはスキップ
                    foreach (string groupId in groupIdList)
                    {
                        if (groupId == groupDr[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()].ToString())
                        {
                            // The flag is reset before continue, so it is false again at the start
                            // of every row.
                            twiceGroupFlg = true;
                        }
                    }
                    if (twiceGroupFlg)
                    {
                        twiceGroupFlg = false;
                        continue;
                    }
                    //検索用カラムのグループはリストに表示しない
                    if (groupDr[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()].ToString() == "TBM_SEARCH_COLUMN")
                    {
                        // TBM_SEARCH_COLUMN rows are never added to groupIdList, so this check
                        // runs for each of them; their items are listed when the "ZG0000000000"
                        // group is picked instead.
                        continue;
                    }

                    groupIdList.Add(groupDr[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()].ToString());
                    List<string> sList = new List<string>();
                    //選択データを作成
                    sList.Add(groupDr[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()].ToString());
                    sList.Add(groupDr[TBM_ZOKUSEI_GROUP_NAME.ZOKUSEI_GROUP_NAME.ToString()].ToString());
                    // Item Text is the group ID and SubItems[1] the group name, matching the two
                    // columns added above.
                    Lst_Group.Items.Add(new ListViewItem(sList.ToArray()));
                }
                #endregion

                // The spread is set up after the lists and binds displaySettingList as its data.
                setSpreadColumn();
            }

            catch (Exception ex)
            {
                //想定外の例外
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 属性グループ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lst_Group_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                //選択解除時にもイベントが発生するため、未選択に変更の場合は無視
                if (e.IsSelected == false)
                {
                    return;
                }

                //属性を格納するリスト先をクリアする
                Lst_Selected.Items.Clear();

                // Uses the first selected group rather than e.Item; with several groups selected,
                // only the first one's items are listed.
                ListViewItem LVI1 = Lst_Group.SelectedItems[0];
                string worktanLVID = LVI1.Text;
                // A row matches only when both its group ID and group name equal the selected
                // item's, read from the hidden ID column and the visible name column.
                string worktanLVName = LVI1.SubItems[1].Text;
                bool twiceFlg = false;
                // The same item can appear on several rows of zokuseiInfoList, so komokuIdList
                // keeps the item IDs already listed for this selection.
                List<string> komokuIdList = new List<string>();

                foreach (DataRow dr in zokuseiInfoList.Rows)
                {
                    //グループ別に、属性を振り分ける。例：指定番号や材質とかになる
                    //検索用カラムのグループは、グループID「ZG0000000000」選択時に表示する
                    if ((dr[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()].ToString() == worktanLVID && dr[TBM_ZOKUSEI_GROUP_NAME.ZOKUSEI_GROUP_NAME.ToString()].ToString() == worktanLVName)
                        || (dr[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()].ToString() == "TBM_SEARCH_COLUMN" && worktanLVID == "ZG0000000000"))
                    {
                        //属性情報の重複カットを行う
                        foreach (string komokuId in komokuIdList)
                        {
                            if (komokuId == dr[TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID.ToString()].ToString())
                            {
                                // The flag is reset before continue, so each row starts unflagged.
                                twiceFlg = true;
                            }
                        }
                        if (twiceFlg)
                        {
                            twiceFlg = false;
                            continue;
                        }

                        komokuIdList.Add(dr[TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID.ToString()].ToString());

                        List<string> sList = new List<string>();
                        //選択データを作成
                        sList.Add(dr[TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID.ToString()].ToString());
                        sList.Add(dr[TBM_ZOKUSEI_KOMOKU_NAME.ZOKUSEI_KOMOKU_NAME.ToString()].ToString());
                        // Items use the same layout as groups: ID as Text and name as SubItems[1],
                        // which Btn_Add_Click reads back.
                        Lst_Selected.Items.Add(new ListViewItem(sList.ToArray()));
                    }
                }
            }

            catch (Exception ex)
            {
                //想定外の例外
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 項目追加イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Add_Click(object sender, EventArgs e)
        {
            try
            {
                //選択されていなければ抜ける
                if (Lst_Selected.SelectedItems.Count < 1)
                {
                    // With no item selected there is nothing to add, and no message is shown.
                    return;
                }

                DataRow newRows;
                // At first this is displaySettingList, bound in setSpreadColumn, so added rows go
                // into that same table.
                DataTable sheetDataTable = (DataTable)this.Spd_SearchItem.ActiveSheet.DataSource;

                //件数が21件以上になる場合は、追加せず抜ける
                if (sheetDataTable != null && !(sheetDataTable.Rows.Count < 20))
                {
                    // The count is checked before adding, so the list is capped at 20 rows. With
                    // 19 rows one more is added; with 20, EP0033 is shown and nothing changes.
                    ShowMessage("EP0033");
                    return;
                }

                //現時点でスプレッドにデータが存在しない、又は、DataTableにカラムが存在していない場合、
                //Spd_SearchItem.DataSourceではなくDataTableをスプレッドにバインドし直す
                if (sheetDataTable == null || sheetDataTable.Columns.Count < 1)
                {
                    // The new table gets the four string columns that setSpreadColumn binds by
                    // name, so the visible name column shows once the table is bound below.
                    sheetDataTable = new DataTable();
                    sheetDataTable.Columns.Add(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString(), typeof(System.String));
                    sheetDataTable.Columns.Add(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID.ToString(), typeof(System.String));
                    sheetDataTable.Columns.Add(TBM_ZOKUSEI_KOMOKU_NAME.ZOKUSEI_KOMOKU_NAME.ToString(), typeof(System.String));
                    sheetDataTable.Columns.Add(TBM_ZOKUSEI_KOMOKU.SORT_KEY.ToString(), typeof(System.String));
                }

                //新たにスプレッドに登録する行
                string groupId = string.Empty;
                string komokuId = string.Empty;
                string komokuName = string.Empty;

                //属性詳細情報リストから値を取り出す
                ListViewItem LVI2 = Lst_Selected.SelectedItems[0];
                komokuId = LVI2.Text;
                komokuName = LVI2.SubItems[1].Text;

                //スプレッドの行に同じ値が入っていれば抜ける
                foreach (DataRow sheetDataRow in sheetDataTable.Rows)
                {
                    if (sheetDataRow[TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID.ToString()].ToString() == komokuId)
                    {
                        // An item already in the spread is skipped without a message, so each item
                        // ID appears at most once.
                        return;
                    }
                }

                //スプレッドのデータとリストデータから、グループIDを検索
                foreach (DataRow dr in zokuseiInfoList.Rows)
                {
                    // The loop does not stop at the first match. If one item ID occurs under
                    // several groups, the group of the last matching row is used; if none matches,
                    // groupId stays empty.
                    if (dr[TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID.ToString()].ToString() == komokuId)
                    {
                        groupId = dr[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()].ToString();
                    }
                }

                #region DataTable作成&スプレッドへのDataTable格納
                //新規行を作成しスプレッドに格納
                newRows = sheetDataTable.NewRow();
                newRows[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()] = groupId;
                newRows[TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID.ToString()] = komokuId;
                newRows[TBM_ZOKUSEI_KOMOKU_NAME.ZOKUSEI_KOMOKU_NAME.ToString()] = komokuName;
                // The key is the row count before adding plus one; for example, 3 rows give "4".
                // Save renumbers all rows anyway.
                newRows[TBM_ZOKUSEI_KOMOKU.SORT_KEY.ToString()] = (sheetDataTable.Rows.Count + 1).ToString();
                sheetDataTable.Rows.Add(newRows);
                // Assigning the table here covers both a newly created table and the one already
                // bound.
                this.Spd_SearchItem.ActiveSheet.DataSource = sheetDataTable;
                #endregion
            }
            catch (Exception ex)
            {
                //想定外の例外
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 項目削除イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Del_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable sheetDataTable = (DataTable)this.Spd_SearchItem.ActiveSheet.DataSource;
                // A result of -1 means no row is selected.
                int selectedRowIndex = this.getSelectedRowIdx();

                //行の選択がない場合は何もしない
                if (selectedRowIndex != -1)
                {
                    // Removes by the sheet's row index, which relies on sheet rows matching
                    // DataTable rows one to one while the sheet is unsorted.
                    sheetDataTable.Rows.RemoveAt(selectedRowIndex);
                    // Selecting the same index moves the selection to the row that followed the
                    // deleted one. For the last row, e.g. index 4 of 5, setActiveRow clamps the
                    // index to the new last row, 3.
                    this.setActiveRow(selectedRowIndex);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 項目↑移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Up_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheetView = this.Spd_SearchItem.ActiveSheet;
                int selectedRowIndex = this.getSelectedRowIdx();

                //行の選択がない場合は何もしない
                if (selectedRowIndex != -1)
                {
                    //1行目の場合は何もしない
                    if (selectedRowIndex != 0)
                    {
                        // moveFileRow changes the DataTable, then the selection follows the moved
                        // row to its new index.
                        this.moveFileRow(selectedRowIndex, selectedRowIndex - 1);
                        this.setActiveRow(selectedRowIndex - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 項目↓移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Down_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheetView = this.Spd_SearchItem.ActiveSheet;
                int selectedRowIndex = this.getSelectedRowIdx();

                //行の選択がない場合は何もしない
                if (selectedRowIndex != -1)
                {
                    //最終行の場合は何もしない
                    if (selectedRowIndex != sheetView.Rows.Count - 1)
                    {
                        this.moveFileRow(selectedRowIndex, selectedRowIndex + 1);
                        this.setActiveRow(selectedRowIndex + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // Both fields are replaced on every Save, so items from an earlier attempt are never
            // sent again.
            searchItemList = new List<G8005P_SearchOnly.DmsSearchItem>();
            searchItem = new G8005P_SearchOnly.DmsSearchItem();

            //spreadのDataTable取得
            DataTable sheetDataTable = (DataTable)this.Spd_SearchItem.ActiveSheet.DataSource;
            if (sheetDataTable == null)
            {
                // With no bound table the dialog stays open and no request is made.
                return;
            }

            int sortKey = 0;
            // SORT_KEY is rebuilt from the current row order, 1 through N, which makes the keys
            // stored in the table irrelevant. An empty table sends an empty list. A table that was
            // never set (null) sends nothing.
            foreach (DataRow sheetDataRow in sheetDataTable.Rows)
            {
                ++sortKey;
                //searchItemを初期化
                searchItem = new G8005P_SearchOnly.DmsSearchItem();

                //検索項目のDataTableから挿入値をsearchItemへ格納
                searchItem.ZOKUSEI_GROUP_ID = sheetDataRow["ZOKUSEI_GROUP_ID"].ToString();
                // These column names are literals here; they must match the names that
                // Btn_Add_Click and setSpreadColumn use for the same columns.
                searchItem.ZOKUSEI_KOMOKU_ID = sheetDataRow["ZOKUSEI_KOMOKU_ID"].ToString();
                searchItem.SORT_KEY = sortKey.ToString();

                //searchItemをリストに格納
                searchItemList.Add(searchItem);
            }

            // Only the request and the close are inside this try; building the list above is not.
            try
            {
                #region 属性情報更新
                using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                {
                    dmsWebRequest.WebAPI = WebAPIDefine.WAD00161;
                    // ProcID0003 is the update call on the same API that was read at load.
                    dmsWebRequest.ProcId = ProcDefine.ProcID0003;
                    dmsWebRequest.Language = SystemVariable.ApplicationLanguage;
                    dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.LB0943);
                    //リスト情報挿入
                    dmsWebRequest.SetParams(REQ_PARAMS.SearchItemList.ToString(), searchItemList);

                    Task<bool> task = dmsWebRequest.DoPostAsync();

                    // Blocks on task.Result like the load request.
                    if (task.Result)
                    {
                        if (!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                        {
                            ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                            // A message id keeps the dialog open, so the user can change the list
                            // and save again.
                            return;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                        {
                            ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                            return;
                        }
                    }
                }
                // DialogResult OK tells the caller the list was sent, and Close ends the dialog.
                this.DialogResult = DialogResult.OK;
                this.Close();
                #endregion
            }
            catch (Exception ex)
            {
                //想定外の例外
                this.ShowException(ex);
            }
        
        }

        /// <summary>
        /// Spreadの列プロパティを設定する。
        /// </summary>
        private void setSpreadColumn()
        {
            //スプレッドの初期化処理
            this.Spd_SearchItem.InitializeSpread();

            //アクティブシート取得
            SheetView sheetView = this.Spd_SearchItem.ActiveSheet;

            //シートの内容をクリア
            sheetView.ClearRange(0, 0, sheetView.Rows.Count, sheetView.Columns.Count, false);

            // 行番号見出しを表示
            sheetView.RowHeader.Visible = true;
            // 列番号見出しを非表示
            sheetView.ColumnHeader.Visible = false;

            //スプレッドの列数を設定
            sheetView.ColumnCount = 4;

            //操作モードを設定
            sheetView.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;

            //自動生成列を不可をする
            sheetView.AutoGenerateColumns = false;

            //選択時ヘッダを塗りつぶしを行わない
            this.Spd_SearchItem.PaintSelectionHeader = false;

            // VisualStyles
            EnhancedColumnHeaderRenderer headerRender
                    = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark,
                                                        SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            headerRender.VisualStyles = FarPoint.Win.VisualStyles.Off;

            #region 1列目「属性グループID」
            //ヘッダ設定
            sheetView.ColumnHeader.Cells[0, 0].Text = DmsLanguage.GetText(LabelId.LB0333.ToString());
            // BindDataColumn ties a sheet column to a DataTable column by name, so the binding
            // does not depend on the order of columns in the table.
            sheetView.BindDataColumn(0, TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString());
            sheetView.ColumnHeader.Cells[0, 0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;

            //横幅
            sheetView.SetColumnWidth(0, 100);
            //表示・非表示設定
            sheetView.Columns[0].Visible = false;
            #endregion

            #region 2列目「属性項目ID」
            //ヘッダ設定
            sheetView.ColumnHeader.Cells[0, 1].Text = DmsLanguage.GetText(LabelId.LB0335.ToString());
            sheetView.BindDataColumn(1, TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID.ToString());
            sheetView.ColumnHeader.Cells[0, 1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;

            //横幅
            sheetView.SetColumnWidth(1, 100);
            //表示・非表示設定
            sheetView.Columns[1].Visible = false;
            #endregion

            #region 3列目「属性項目名」
            //ヘッダ設定
            sheetView.ColumnHeader.Cells[0, 2].Text = DmsLanguage.GetText(LabelId.LB0336.ToString());
            // Of the four bound columns only the item name, column 2, is visible; the IDs and sort
            // key stay hidden but remain in the bound table for Save.
            sheetView.BindDataColumn(2, TBM_ZOKUSEI_KOMOKU_NAME.ZOKUSEI_KOMOKU_NAME.ToString());
            sheetView.ColumnHeader.Cells[0, 2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;

            //横幅
            sheetView.SetColumnWidth(2, 100);
            //表示・非表示設定
            sheetView.Columns[2].Visible = true;
            #endregion

            #region 4列目「SortKey」
            //ヘッダ設定
            sheetView.ColumnHeader.Cells[0, 3].Text = DmsLanguage.GetText(LabelId.LB0180.ToString());
            // The sort key column is bound but hidden; Save ignores its values and renumbers the
            // rows.
            sheetView.BindDataColumn(3, TBM_ZOKUSEI_KOMOKU.SORT_KEY.ToString());
            sheetView.ColumnHeader.Cells[0, 3].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;

            //横幅
            sheetView.SetColumnWidth(3, 100);
            //表示・非表示設定
            sheetView.Columns[3].Visible = false;
            #endregion

            // 表示定義情報をデータソースに設定
            sheetView.DataSource = displaySettingList;

        }

        /// <summary>
        /// 選択されている行番号を取得
        /// </summary>
        private int getSelectedRowIdx()
        {
            SheetView sheetView = this.Spd_SearchItem.ActiveSheet;
            // Only the first range's top row is used; an empty selection returns -1, which every
            // caller treats as no row.
            FarPoint.Win.Spread.Model.CellRange[] selection = sheetView.GetSelections();

            int selectedRowIdx = -1;
            if (selection.Length != 0)
            {
                selectedRowIdx = selection[0].Row;
            }

            return selectedRowIdx;
        }

        /// <summary>
        /// 行のデータセットを丸ごと移動する
        /// </summary>
        /// <param name="fromIndex">対象行Index</param>
        /// <param name="toIndex">移動先Index</param>
        private void moveFileRow(int fromIndex, int toIndex)
        {
            SheetView sheetView = this.Spd_SearchItem.ActiveSheet;
            // Works directly on the bound DataTable, and the sheet shows the change through its
            // binding.
            DataTable DataTable = (DataTable)sheetView.DataSource;

            //下方向への移動時は、元の行の削除分を考慮して挿入位置を1つ後ろにする
            int replaceIndex = (fromIndex < toIndex) ? toIndex + 1 : toIndex;

            // The row is copied into a new row via ItemArray and the original removed, because a
            // DataRow already in a table cannot be inserted into it again.
            DataRow dr = DataTable.Rows[fromIndex];
            DataRow newDR = DataTable.NewRow();
            newDR.ItemArray = dr.ItemArray;
            // Down from 1 to 2 in A,B,C,D inserts a copy at 3, giving A,B,C,B',D; removing B
            // leaves A,C,B',D. Up from 2 to 1 inserts at 1, giving A,C',B,C,D; removing C leaves
            // A,C',B,D.
            DataTable.Rows.InsertAt(newDR, replaceIndex);
            DataTable.Rows.Remove(dr);
        }

        /// <summary>
        /// 処理中のRowをアクティブにする。
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setActiveRow(int rowIdx)
        {
            SheetView sheetView = this.Spd_SearchItem.ActiveSheet;
            // This is the row count after the caller's change to the table.
            int rowCount = sheetView.RowCount;

            //データ行がなければ抜ける
            if (rowCount == 0)
            {
                // After deleting the only row there is nothing left to select.
                return;
            }

            //不正値の場合、最大行を格納する
            if (rowIdx >= rowCount)
            {
                // Clamps an index past the end, as happens after deleting the last row.
                rowIdx = rowCount - 1;
            }

            //移動後の行をactiveに
            sheetView.SetActiveCell(rowIdx, 0, true);
            // Passing -1 for the column and column count selects the whole row, matching the
            // row-mode sheet.
            sheetView.AddSelection(rowIdx, -1, 1, -1);
        }
    }
}
