namespace DrawingManagementParking.Window
{
    partial class GP0002_Sub
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer fpSpread1_FocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_Close = new DrawingManagementCommon.FormControl.DmsButton();
            this.Spr_KaiteiChgList = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_KaiteiChgList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lbl_Title = new DrawingManagementCommon.FormControl.DmsLabel();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_KaiteiChgList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_KaiteiChgList_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Size = new System.Drawing.Size(500, 290);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.Btn_Close, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Spr_KaiteiChgList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Title, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.764314F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90.23569F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(500, 290);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // Btn_Close
            // 
            this.Btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Close.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_BASE_HAJIME_91;
            this.Btn_Close.Location = new System.Drawing.Point(390, 255);
            this.Btn_Close.Margin = new System.Windows.Forms.Padding(3, 10, 30, 3);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(80, 28);
            this.Btn_Close.TabIndex = 72;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // Spr_KaiteiChgList
            // 
            this.Spr_KaiteiChgList.AccessibleDescription = "Spr_KaiteiChgList, Sheet1, Row 0, Column 0, ";
            this.Spr_KaiteiChgList.AllowUserZoom = false;
            this.Spr_KaiteiChgList.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_KaiteiChgList.DisplayControled = false;
            this.Spr_KaiteiChgList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_KaiteiChgList.FocusRenderer = fpSpread1_FocusIndicatorRenderer1;
            this.Spr_KaiteiChgList.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_KaiteiChgList.HorizontalScrollBar.Name = "";
            this.Spr_KaiteiChgList.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_KaiteiChgList.Location = new System.Drawing.Point(3, 27);
            this.Spr_KaiteiChgList.Name = "Spr_KaiteiChgList";
            this.Spr_KaiteiChgList.NoSortColumnIndex = new int[0];
            this.Spr_KaiteiChgList.PerpetuationSerialId = null;
            this.Spr_KaiteiChgList.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_KaiteiChgList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_KaiteiChgList_Sheet1});
            this.Spr_KaiteiChgList.Size = new System.Drawing.Size(494, 215);
            this.Spr_KaiteiChgList.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_KaiteiChgList.TabIndex = 71;
            this.Spr_KaiteiChgList.UseClipboardCopy = false;
            this.Spr_KaiteiChgList.UseFrozen = false;
            this.Spr_KaiteiChgList.UseOutputCsv = false;
            this.Spr_KaiteiChgList.UseOutputExcel = false;
            this.Spr_KaiteiChgList.UsePreviewKeyDown = false;
            this.Spr_KaiteiChgList.UseSort = false;
            this.Spr_KaiteiChgList.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_KaiteiChgList.VerticalScrollBar.Name = "";
            this.Spr_KaiteiChgList.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_KaiteiChgList.VisualStyles = FarPoint.Win.VisualStyles.Off;
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_KaiteiChgList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_KaiteiChgList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_KaiteiChgList_Sheet1
            // 
            this.Spr_KaiteiChgList_Sheet1.Reset();
            this.Spr_KaiteiChgList_Sheet1.SheetName = "Sheet1";
            this.Spr_KaiteiChgList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;

            this.Spr_KaiteiChgList_Sheet1.ColumnCount = 10;
            this.Spr_KaiteiChgList_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_KaiteiChgList_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_KaiteiChgList_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_KaiteiChgList_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_KaiteiChgList_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_KaiteiChgList_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_KaiteiChgList_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.DataAutoCellTypes = false;
            this.Spr_KaiteiChgList_Sheet1.DataAutoSizeColumns = false;
            this.Spr_KaiteiChgList_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_KaiteiChgList_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_KaiteiChgList_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_KaiteiChgList_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_KaiteiChgList_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.Spr_KaiteiChgList_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_KaiteiChgList_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_KaiteiChgList_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_KaiteiChgList_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_KaiteiChgList_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KaiteiChgList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lbl_Title
            // 
            this.Lbl_Title.AutoSize = true;
            this.Lbl_Title.BackColor = System.Drawing.Color.Silver;
            this.Lbl_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_Title.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Title.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SYSTEM_SYNCHROPARKING_1_8;
            this.Lbl_Title.Location = new System.Drawing.Point(3, 1);
            this.Lbl_Title.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Title.Name = "Lbl_Title";
            this.Lbl_Title.Size = new System.Drawing.Size(494, 22);
            this.Lbl_Title.TabIndex = 1;
            this.Lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GP0002_Sub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 315);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.GP0002_Sub;
            this.Name = "GP0002_Sub";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.GP0002_Sub_Load);
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_KaiteiChgList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_KaiteiChgList_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Title;
        private DrawingManagementCommon.FormControl.DmsSpread Spr_KaiteiChgList;
        private FarPoint.Win.Spread.SheetView Spr_KaiteiChgList_Sheet1;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Close;
    }
}
