namespace DrawingManagement.Form
{
    partial class UcUploadAddedFiles
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            this.Pnl_Screen = new System.Windows.Forms.TableLayoutPanel();
            this.Spd_FileRelated = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spd_FileRelated_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Btn_RefZyuketusyo = new DrawingManagementCommon.FormControl.DmsButton();
            FarPoint.Win.Spread.InputMap spreadNoFocusIndicatorInputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap normalOperationInputMap1 = new FarPoint.Win.Spread.InputMap();
            this.Pnl_Screen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // Pnl_Screen
            // 
            this.Pnl_Screen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl_Screen.AutoSize = true;
            this.Pnl_Screen.ColumnCount = 1;
            this.Pnl_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Screen.Controls.Add(this.Spd_FileRelated, 0, 1);
            this.Pnl_Screen.Controls.Add(this.Btn_RefZyuketusyo, 0, 0);
            this.Pnl_Screen.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Screen.Name = "Pnl_Screen";
            this.Pnl_Screen.RowCount = 2;
            this.Pnl_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Screen.Size = new System.Drawing.Size(308, 119);
            this.Pnl_Screen.TabIndex = 0;
            // 
            // Spd_FileRelated
            // 
            this.Spd_FileRelated.AccessibleDescription = "Spd_FileRelated, Sheet1, Row 0, Column 0, ";
            this.Spd_FileRelated.AllowUndo = false;
            this.Spd_FileRelated.AllowUserZoom = false;
            this.Spd_FileRelated.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_FileRelated.DisplayControled = false;
            this.Spd_FileRelated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spd_FileRelated.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spd_FileRelated.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_FileRelated.HorizontalScrollBar.Name = "";
            this.Spd_FileRelated.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spd_FileRelated.Location = new System.Drawing.Point(4, 32);
            this.Spd_FileRelated.Margin = new System.Windows.Forms.Padding(4);
            this.Spd_FileRelated.Name = "Spd_FileRelated";
            this.Spd_FileRelated.NoSortColumnIndex = new int[0];
            this.Spd_FileRelated.PerpetuationSerialId = null;
            this.Spd_FileRelated.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_FileRelated.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells | FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.Spd_FileRelated.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spd_FileRelated_Sheet1});
            this.Spd_FileRelated.Size = new System.Drawing.Size(300, 83);
            this.Spd_FileRelated.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spd_FileRelated.TabIndex = 26;
            this.Spd_FileRelated.TabStop = false;
            this.Spd_FileRelated.UseClipboardCopy = false;
            this.Spd_FileRelated.UseFrozen = false;
            this.Spd_FileRelated.UseOutputCsv = false;
            this.Spd_FileRelated.UseOutputExcel = false;
            this.Spd_FileRelated.UsePreviewKeyDown = false;
            this.Spd_FileRelated.UseSort = false;
            this.Spd_FileRelated.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_FileRelated.VerticalScrollBar.Name = "";
            this.Spd_FileRelated.VerticalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.Spd_FileRelated.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // Spd_FileRelated_Sheet1
            // 
            this.Spd_FileRelated_Sheet1.Reset();
            this.Spd_FileRelated_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spd_FileRelated_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_FileRelated_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.DataAutoCellTypes = false;
            this.Spd_FileRelated_Sheet1.DataAutoSizeColumns = false;
            this.Spd_FileRelated_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spd_FileRelated_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spd_FileRelated_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.Spd_FileRelated.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spd_FileRelated_ButtonClicked);
            this.Spd_FileRelated.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spd_FileRelated_CellClick);
            this.Spd_FileRelated.DragDrop += new System.Windows.Forms.DragEventHandler(this.Spd_FileRelated_DragDrop);
            this.Spd_FileRelated.DragEnter += new System.Windows.Forms.DragEventHandler(this.Spd_FileRelated_DragEnter);
            this.Spd_FileRelated.RowDragMoveCompleted += new FarPoint.Win.Spread.DragMoveCompletedEventHandler(this.Spd_FileRelated_RowDragMoveCompleted);
            spreadNoFocusIndicatorInputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spd_FileRelated.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, spreadNoFocusIndicatorInputMap1);
            normalOperationInputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spd_FileRelated.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, normalOperationInputMap1);
            // 
            // Btn_RefZyuketusyo
            // 
            this.Btn_RefZyuketusyo.AutoSize = true;
            this.Btn_RefZyuketusyo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.lb2_059;
            this.Btn_RefZyuketusyo.Location = new System.Drawing.Point(3, 0);
            this.Btn_RefZyuketusyo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Btn_RefZyuketusyo.Name = "Btn_RefZyuketusyo";
            this.Btn_RefZyuketusyo.Size = new System.Drawing.Size(60, 28);
            this.Btn_RefZyuketusyo.TabIndex = 12;
            this.Btn_RefZyuketusyo.Click += new System.EventHandler(this.Btn_RefZyuketusyo_Click);
            // 
            // UcUploadAddedFiles
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.Pnl_Screen);
            this.Name = "UcUploadAddedFiles";
            this.Size = new System.Drawing.Size(308, 125);
            this.Load += new System.EventHandler(this.UcUploadAddedFiles_Load);
            this.Pnl_Screen.ResumeLayout(false);
            this.Pnl_Screen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel Pnl_Screen;
        private DrawingManagementCommon.FormControl.DmsButton Btn_RefZyuketusyo;
        private FarPoint.Win.Spread.SheetView Spd_FileRelated_Sheet1;
        public DrawingManagementCommon.FormControl.DmsSpread Spd_FileRelated;
    }
}
