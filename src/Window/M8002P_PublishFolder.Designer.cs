using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using FarPoint.Win.Spread;

namespace DrawingManagementParking.Window
{
    partial class M8002P_PublishFolder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer support - do not modify the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer3 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultHorizontalScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultVerticalScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Pnl_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_PublishFolder = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Setting = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_UserGroup = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Group = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_UserGroup = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_SearchGroup = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_AddFolder = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_AddGroup = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_FolderAttrGrp = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_FolderAttrGrp = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_FolderAttrGrp = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Spr_Setting = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Setting_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Btn_Update = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lst_UserGroup = new System.Windows.Forms.ListView();
            this.UserGroupName = new System.Windows.Forms.ColumnHeader();
            this.UserGroupId = new System.Windows.Forms.ColumnHeader();
            this.Lst_PublishFolder = new DrawingManagementCommon.FormControl.DmsTreeView();
            this.panel.SuspendLayout();
            this.Pnl_Display.SuspendLayout();
            this.Pnl_UserGroup.SuspendLayout();
            this.Pnl_FolderAttrGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Setting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Setting_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_Display);
            this.panel.Size = new System.Drawing.Size(927, 361);
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.ColumnCount = 7;
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Pnl_Display.Controls.Add(this.Lbl_PublishFolder, 1, 0);
            this.Pnl_Display.Controls.Add(this.Lbl_Setting, 3, 0);
            this.Pnl_Display.Controls.Add(this.Pnl_UserGroup, 5, 0);
            this.Pnl_Display.Controls.Add(this.Btn_AddFolder, 1, 2);
            this.Pnl_Display.Controls.Add(this.Btn_AddGroup, 4, 1);
            this.Pnl_Display.Controls.Add(this.Pnl_FolderAttrGrp, 3, 2);
            this.Pnl_Display.Controls.Add(this.Spr_Setting, 3, 1);
            this.Pnl_Display.Controls.Add(this.Btn_Update, 5, 2);
            this.Pnl_Display.Controls.Add(this.Lst_UserGroup, 5, 1);
            this.Pnl_Display.Controls.Add(this.Lst_PublishFolder, 1, 1);
            this.Pnl_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Display.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 3;
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.Size = new System.Drawing.Size(927, 361);
            this.Pnl_Display.TabIndex = 0;
            // 
            // Lbl_PublishFolder
            // 
            this.Lbl_PublishFolder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_PublishFolder.AutoSize = true;
            this.Lbl_PublishFolder.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PublishFolder;
            this.Lbl_PublishFolder.Location = new System.Drawing.Point(23, 8);
            this.Lbl_PublishFolder.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_PublishFolder.MinimumSize = new System.Drawing.Size(30, 18);
            this.Lbl_PublishFolder.Name = "Lbl_PublishFolder";
            this.Lbl_PublishFolder.Size = new System.Drawing.Size(104, 18);
            this.Lbl_PublishFolder.TabIndex = 1;
            this.Lbl_PublishFolder.Text = "外部公開フォルダ";
            // 
            // Lbl_Setting
            // 
            this.Lbl_Setting.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Setting.AutoSize = true;
            this.Lbl_Setting.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Setting;
            this.Lbl_Setting.Location = new System.Drawing.Point(249, 8);
            this.Lbl_Setting.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_Setting.MinimumSize = new System.Drawing.Size(30, 18);
            this.Lbl_Setting.Name = "Lbl_Setting";
            this.Lbl_Setting.Size = new System.Drawing.Size(56, 18);
            this.Lbl_Setting.TabIndex = 1;
            this.Lbl_Setting.Text = "権限設定";
            // 
            // Pnl_UserGroup
            // 
            this.Pnl_UserGroup.AutoSize = true;
            this.Pnl_UserGroup.ColumnCount = 3;
            this.Pnl_UserGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_UserGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_UserGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_UserGroup.Controls.Add(this.Lbl_Group, 0, 0);
            this.Pnl_UserGroup.Controls.Add(this.Txt_UserGroup, 1, 0);
            this.Pnl_UserGroup.Controls.Add(this.Btn_SearchGroup, 2, 0);
            this.Pnl_UserGroup.Dock = System.Windows.Forms.DockStyle.Right;
            this.Pnl_UserGroup.Location = new System.Drawing.Point(702, 0);
            this.Pnl_UserGroup.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_UserGroup.Name = "Pnl_UserGroup";
            this.Pnl_UserGroup.RowCount = 1;
            this.Pnl_UserGroup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_UserGroup.Size = new System.Drawing.Size(203, 34);
            this.Pnl_UserGroup.TabIndex = 2;
            // 
            // Lbl_Group
            // 
            this.Lbl_Group.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Group.AutoSize = true;
            this.Lbl_Group.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Group;
            this.Lbl_Group.Location = new System.Drawing.Point(3, 8);
            this.Lbl_Group.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_Group.MinimumSize = new System.Drawing.Size(30, 18);
            this.Lbl_Group.Name = "Lbl_Group";
            this.Lbl_Group.Size = new System.Drawing.Size(56, 18);
            this.Lbl_Group.TabIndex = 1;
            this.Lbl_Group.Text = "グループ";
            // 
            // Txt_UserGroup
            // 
            this.Txt_UserGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_UserGroup.Location = new System.Drawing.Point(65, 5);
            this.Txt_UserGroup.Name = "Txt_UserGroup";
            this.Txt_UserGroup.Placeholder = "";
            this.Txt_UserGroup.Size = new System.Drawing.Size(100, 23);
            this.Txt_UserGroup.TabIndex = 2;
            this.Txt_UserGroup.WordWrap = false;
            // 
            // Btn_SearchGroup
            // 
            this.Btn_SearchGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_SearchGroup.Image = global::DrawingManagementParking.Properties.Resources.search;
            this.Btn_SearchGroup.Location = new System.Drawing.Point(171, 3);
            this.Btn_SearchGroup.Name = "Btn_SearchGroup";
            this.Btn_SearchGroup.Size = new System.Drawing.Size(29, 28);
            this.Btn_SearchGroup.TabIndex = 3;
            this.Btn_SearchGroup.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // Btn_AddFolder
            // 
            this.Btn_AddFolder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_AddFolder.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Add;
            this.Btn_AddFolder.Location = new System.Drawing.Point(23, 316);
            this.Btn_AddFolder.Name = "Btn_AddFolder";
            this.Btn_AddFolder.Size = new System.Drawing.Size(80, 28);
            this.Btn_AddFolder.TabIndex = 4;
            this.Btn_AddFolder.Text = "追加";
            this.Btn_AddFolder.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // Btn_AddGroup
            // 
            this.Btn_AddGroup.Anchor = AnchorStyles.None;
            this.Btn_AddGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Left;
            this.Btn_AddGroup.Location = new System.Drawing.Point(627, 152);
            this.Btn_AddGroup.Name = "Btn_AddGroup";
            this.Btn_AddGroup.Size = new System.Drawing.Size(60, 28);
            this.Btn_AddGroup.TabIndex = 4;
            this.Btn_AddGroup.Text = "←";
            this.Btn_AddGroup.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // Pnl_FolderAttrGrp
            // 
            this.Pnl_FolderAttrGrp.AutoSize = true;
            this.Pnl_FolderAttrGrp.ColumnCount = 1;
            this.Pnl_FolderAttrGrp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_FolderAttrGrp.Controls.Add(this.Lbl_FolderAttrGrp, 0, 0);
            this.Pnl_FolderAttrGrp.Controls.Add(this.Cmb_FolderAttrGrp, 0, 1);
            this.Pnl_FolderAttrGrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_FolderAttrGrp.Location = new System.Drawing.Point(249, 302);
            this.Pnl_FolderAttrGrp.Name = "Pnl_FolderAttrGrp";
            this.Pnl_FolderAttrGrp.RowCount = 2;
            this.Pnl_FolderAttrGrp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_FolderAttrGrp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_FolderAttrGrp.Size = new System.Drawing.Size(360, 56);
            this.Pnl_FolderAttrGrp.TabIndex = 5;
            // 
            // Lbl_FolderAttrGrp
            // 
            this.Lbl_FolderAttrGrp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_FolderAttrGrp.AutoSize = true;
            this.Lbl_FolderAttrGrp.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PublishZokuseiGroup;
            this.Lbl_FolderAttrGrp.Location = new System.Drawing.Point(3, 3);
            this.Lbl_FolderAttrGrp.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_FolderAttrGrp.MinimumSize = new System.Drawing.Size(30, 18);
            this.Lbl_FolderAttrGrp.Name = "Lbl_FolderAttrGrp";
            this.Lbl_FolderAttrGrp.Size = new System.Drawing.Size(128, 18);
            this.Lbl_FolderAttrGrp.TabIndex = 1;
            this.Lbl_FolderAttrGrp.Text = "採番対象属性グループ";
            // 
            // Cmb_FolderAttrGrp
            // 
            this.Cmb_FolderAttrGrp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_FolderAttrGrp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_FolderAttrGrp.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_FolderAttrGrp.FormattingEnabled = true;
            this.Cmb_FolderAttrGrp.Location = new System.Drawing.Point(3, 27);
            this.Cmb_FolderAttrGrp.MinimumSize = new System.Drawing.Size(200, 0);
            this.Cmb_FolderAttrGrp.Name = "Cmb_FolderAttrGrp";
            this.Cmb_FolderAttrGrp.Size = new System.Drawing.Size(354, 26);
            this.Cmb_FolderAttrGrp.TabIndex = 2;
            // 
            // Spr_Setting
            // 
            this.Spr_Setting.AccessibleDescription = "";
            this.Spr_Setting.AllowUndo = false;
            this.Spr_Setting.AllowUserZoom = false;
            this.Spr_Setting.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Setting.DisplayControled = false;
            this.Spr_Setting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_Setting.FocusRenderer = defaultFocusIndicatorRenderer3;
            this.Spr_Setting.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Setting.HorizontalScrollBar.Name = "";
            this.Spr_Setting.HorizontalScrollBar.Renderer = defaultHorizontalScrollBarRenderer3;
            this.Spr_Setting.Location = new System.Drawing.Point(249, 37);
            this.Spr_Setting.Name = "Spr_Setting";
            this.Spr_Setting.NoSortColumnIndex = new int[0];
            this.Spr_Setting.PerpetuationSerialId = null;
            this.Spr_Setting.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Setting.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Setting_Sheet1});
            this.Spr_Setting.Size = new System.Drawing.Size(360, 259);
            this.Spr_Setting.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Setting.TabIndex = 6;
            this.Spr_Setting.UseClipboardCopy = false;
            this.Spr_Setting.UseFrozen = false;
            this.Spr_Setting.UseOutputCsv = false;
            this.Spr_Setting.UseOutputExcel = false;
            this.Spr_Setting.UsePreviewKeyDown = false;
            this.Spr_Setting.UseSort = false;
            this.Spr_Setting.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Setting.VerticalScrollBar.Name = "";
            this.Spr_Setting.VerticalScrollBar.Renderer = defaultVerticalScrollBarRenderer3;
            this.Spr_Setting.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_Setting.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spr_Setting_ButtonClicked);
            // 
            // Spr_Setting_Sheet1
            // 
            this.Spr_Setting_Sheet1.Reset();
            this.Spr_Setting_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_Setting_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_Setting_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Setting_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Setting_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Setting_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Setting_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Setting_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Setting_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Setting_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Setting_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Setting_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Setting_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Setting_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Setting_Sheet1.DataAutoCellTypes = false;
            this.Spr_Setting_Sheet1.DataAutoSizeColumns = false;
            this.Spr_Setting_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Setting_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Setting_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Setting_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Setting_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Setting_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Setting_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Setting_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Setting_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Setting_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Setting_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Setting_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Setting_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Setting_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Setting_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Setting_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Setting_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            InputMap im = new FarPoint.Win.Spread.InputMap();
            im.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            im.Parent = new FarPoint.Win.Spread.InputMap();
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            im.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_Setting.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, OperationMode.Normal, im);
            FarPoint.Win.Spread.InputMap im2 = new FarPoint.Win.Spread.InputMap();
            im2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            im2.Parent = new FarPoint.Win.Spread.InputMap();
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            im2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_Setting.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, OperationMode.Normal, im2);
            // 
            // Btn_Update
            // 
            this.Btn_Update.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Update.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Update;
            this.Btn_Update.Location = new System.Drawing.Point(822, 316);
            this.Btn_Update.Name = "Btn_Update";
            this.Btn_Update.Size = new System.Drawing.Size(80, 28);
            this.Btn_Update.TabIndex = 4;
            this.Btn_Update.Text = "更新";
            this.Btn_Update.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // Lst_UserGroup
            // 
            this.Lst_UserGroup.Columns.AddRange(new ColumnHeader[] {
            this.UserGroupName,
            this.UserGroupId});
            this.Lst_UserGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lst_UserGroup.FullRowSelect = true;
            this.Lst_UserGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.Lst_UserGroup.HideSelection = false;
            this.Lst_UserGroup.Location = new System.Drawing.Point(705, 37);
            this.Lst_UserGroup.Name = "Lst_UserGroup";
            this.Lst_UserGroup.Size = new System.Drawing.Size(197, 259);
            this.Lst_UserGroup.TabIndex = 7;
            this.Lst_UserGroup.UseCompatibleStateImageBehavior = false;
            this.Lst_UserGroup.View = System.Windows.Forms.View.Details;
            // 
            // UserGroupId
            // 
            this.UserGroupId.Width = 0;
            // 
            // Lst_PublishFolder
            // 
            this.Lst_PublishFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lst_PublishFolder.FullRowSelect = true;
            this.Lst_PublishFolder.Location = new System.Drawing.Point(23, 37);
            this.Lst_PublishFolder.MinimumSize = new System.Drawing.Size(200, 4);
            this.Lst_PublishFolder.Name = "Lst_PublishFolder";
            this.Lst_PublishFolder.Size = new System.Drawing.Size(200, 259);
            this.Lst_PublishFolder.TabIndex = 8;
            this.Lst_PublishFolder.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.Lst_PublishFolder_AfterLabelEdit);
            this.Lst_PublishFolder.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.Lst_PublishFolder_BeforeSelect);
            this.Lst_PublishFolder.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Lst_PublishFolder_AfterSelect);
            this.Lst_PublishFolder.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.Lst_PublishFolder_NodeMouseClick);
            // 
            // M8002P_PublishFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(927, 386);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.M40009;
            this.Name = "M8002P_PublishFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.M8002P_PublishFolder_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.M8002P_PublishFolder_FormClosed);
            this.Load += new System.EventHandler(this.M8002P_PublishFolder_Load);
            this.Shown += new System.EventHandler(this.M8002P_PublishFolder_Shown);
            this.panel.ResumeLayout(false);
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_Display.PerformLayout();
            this.Pnl_UserGroup.ResumeLayout(false);
            this.Pnl_UserGroup.PerformLayout();
            this.Pnl_FolderAttrGrp.ResumeLayout(false);
            this.Pnl_FolderAttrGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Setting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Setting_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel Pnl_Display;
        private DmsLabel Lbl_PublishFolder;
        private DmsLabel Lbl_Setting;
        private TableLayoutPanel Pnl_UserGroup;
        private DmsLabel Lbl_Group;
        private DmsTextBox Txt_UserGroup;
        private DmsButton Btn_SearchGroup;
        private DmsButton Btn_AddFolder;
        private DmsButton Btn_AddGroup;
        private TableLayoutPanel Pnl_FolderAttrGrp;
        private DmsSpread Spr_Setting;
        private FarPoint.Win.Spread.SheetView Spr_Setting_Sheet1;
        private DmsButton Btn_Update;
        private DmsLabel Lbl_FolderAttrGrp;
        private DmsComboAutoComplete Cmb_FolderAttrGrp;
        private ListView Lst_UserGroup;
        private DmsTreeView Lst_PublishFolder;
        private ColumnHeader UserGroupId;
        private ColumnHeader UserGroupName;
    }
}
