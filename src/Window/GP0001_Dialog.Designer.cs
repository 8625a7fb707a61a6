namespace DrawingManagementParking.Window
{
	partial class GP0001_Dialog
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
			this.Spr_Result = new DrawingManagementCommon.FormControl.DmsSpread();
			this.Spr_Result_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.Pnl_Screen = new System.Windows.Forms.TableLayoutPanel();
			this.Grp_Kousei = new System.Windows.Forms.GroupBox();
			this.Lbl_Line2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_Line1 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Cmb_Shurui = new DrawingManagementCommon.FormControl.DmsComboBox();
			this.Cmb_Seihin = new DrawingManagementCommon.FormControl.DmsComboBox();
			this.Lbl_Shurui = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_Seihin = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_SakubanKobanNengetsu = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_ShijisoNo = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_Nengetsu = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_Koban = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_Sakuban = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_Shijisho = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Btn_ShijishoSearch = new DrawingManagementCommon.FormControl.DmsButton();
			FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
			FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).BeginInit();
			this.Pnl_Screen.SuspendLayout();
			this.Grp_Kousei.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.Pnl_Screen);
			this.panel.Size = new System.Drawing.Size(811, 473);
			// 
			// Spr_Result
			// 
			this.Spr_Result.AccessibleDescription = "";
			this.Spr_Result.AllowUserZoom = false;
			this.Spr_Result.BackColor = System.Drawing.SystemColors.Control;
			this.Spr_Result.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
			this.Spr_Result.DisplayControled = false;
			this.Spr_Result.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Spr_Result.Location = new System.Drawing.Point(3, 173);
			this.Spr_Result.Name = "Spr_Result";
			this.Spr_Result.NoSortColumnIndex = new int[0];
			this.Spr_Result.PerpetuationSerialId = null;
			this.Spr_Result.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
			this.Spr_Result.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
			this.Spr_Result_Sheet1});
			this.Spr_Result.Size = new System.Drawing.Size(805, 297);
			this.Spr_Result.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Default;
			this.Spr_Result.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
			new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "ColumnHeaderEnhanced"),
			new FarPoint.Win.Spread.NamedStyle("RowHeaders", "RowHeaderEnhanced"),
			new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "CornerEnhanced"),
			new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault")});
			this.Spr_Result.TabIndex = 2;
			this.Spr_Result.UseClipboardCopy = false;
			this.Spr_Result.UseFrozen = false;
			this.Spr_Result.UseOutputCsv = false;
			this.Spr_Result.UseOutputExcel = false;
			this.Spr_Result.UsePreviewKeyDown = false;
			this.Spr_Result.UseSort = false;
			this.Spr_Result.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.Spr_Result.VerticalScrollBar.Name = "";
			this.Spr_Result.VerticalScrollBar.Renderer = enhancedScrollBarRenderer1;
			this.Spr_Result.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.Spr_Result.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spr_Result_CellClick);
			this.Spr_Result.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spr_Result_ButtonClicked);
			this.Spr_Result.Error += new FarPoint.Win.Spread.ErrorEventHandler(this.Spr_Result_Error);
			inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
			this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
			inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
			this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
			// 
			// Spr_Result_Sheet1
			// 
			this.Spr_Result_Sheet1.Reset();
			this.Spr_Result_Sheet1.SheetName = "Sheet1";
			this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
			this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
			this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
			this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.Columns.Get(0).Width = 0F;
			this.Spr_Result_Sheet1.Columns.Get(1).Width = 0F;
			this.Spr_Result_Sheet1.Columns.Get(2).Width = 0F;
			this.Spr_Result_Sheet1.Columns.Get(3).Width = 0F;
			this.Spr_Result_Sheet1.Columns.Get(4).Width = 0F;
			this.Spr_Result_Sheet1.DataAutoCellTypes = false;
			this.Spr_Result_Sheet1.DataAutoSizeColumns = false;
			this.Spr_Result_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.Spr_Result_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.Spr_Result_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.Spr_Result_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
			this.Spr_Result_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.Spr_Result_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.Spr_Result_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
			this.Spr_Result_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.Spr_Result_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
			this.Spr_Result_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// Pnl_Screen
			// 
			this.Pnl_Screen.ColumnCount = 1;
			this.Pnl_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.Pnl_Screen.Controls.Add(this.Spr_Result, 0, 1);
			this.Pnl_Screen.Controls.Add(this.Grp_Kousei, 0, 0);
			this.Pnl_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Pnl_Screen.Location = new System.Drawing.Point(0, 0);
			this.Pnl_Screen.Name = "Pnl_Screen";
			this.Pnl_Screen.RowCount = 2;
			this.Pnl_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 170F));
			this.Pnl_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.Pnl_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.Pnl_Screen.Size = new System.Drawing.Size(811, 473);
			this.Pnl_Screen.TabIndex = 5;
			// 
			// Grp_Kousei
			// 
			this.Grp_Kousei.Controls.Add(this.Lbl_Line2);
			this.Grp_Kousei.Controls.Add(this.Lbl_Line1);
			this.Grp_Kousei.Controls.Add(this.Cmb_Shurui);
			this.Grp_Kousei.Controls.Add(this.Cmb_Seihin);
			this.Grp_Kousei.Controls.Add(this.Lbl_Shurui);
			this.Grp_Kousei.Controls.Add(this.Lbl_Seihin);
			this.Grp_Kousei.Controls.Add(this.Lbl_SakubanKobanNengetsu);
			this.Grp_Kousei.Controls.Add(this.Lbl_ShijisoNo);
			this.Grp_Kousei.Controls.Add(this.Txt_Nengetsu);
			this.Grp_Kousei.Controls.Add(this.Txt_Koban);
			this.Grp_Kousei.Controls.Add(this.Txt_Sakuban);
			this.Grp_Kousei.Controls.Add(this.Txt_Shijisho);
			this.Grp_Kousei.Controls.Add(this.Btn_ShijishoSearch);
			this.Grp_Kousei.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grp_Kousei.Location = new System.Drawing.Point(3, 3);
			this.Grp_Kousei.Name = "Grp_Kousei";
			this.Grp_Kousei.Size = new System.Drawing.Size(805, 164);
			this.Grp_Kousei.TabIndex = 0;
			this.Grp_Kousei.TabStop = false;
			// 
			// Lbl_Line2
			// 
			this.Lbl_Line2.Location = new System.Drawing.Point(295, 60);
			this.Lbl_Line2.Name = "Lbl_Line2";
			this.Lbl_Line2.Size = new System.Drawing.Size(21, 25);
			this.Lbl_Line2.TabIndex = 9;
			this.Lbl_Line2.Text = "－";
			this.Lbl_Line2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Lbl_Line1
			// 
			this.Lbl_Line1.Location = new System.Drawing.Point(195, 60);
			this.Lbl_Line1.Name = "Lbl_Line1";
			this.Lbl_Line1.Size = new System.Drawing.Size(21, 25);
			this.Lbl_Line1.TabIndex = 8;
			this.Lbl_Line1.Text = "－";
			this.Lbl_Line1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Cmb_Shurui
			// 
			this.Cmb_Shurui.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Cmb_Shurui.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Cmb_Shurui.FormattingEnabled = true;
			this.Cmb_Shurui.Location = new System.Drawing.Point(120, 125);
			this.Cmb_Shurui.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Cmb_Shurui.Name = "Cmb_Shurui";
			this.Cmb_Shurui.Size = new System.Drawing.Size(200, 26);
			this.Cmb_Shurui.TabIndex = 6;
			// 
			// Cmb_Seihin
			// 
			this.Cmb_Seihin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Cmb_Seihin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Cmb_Seihin.FormattingEnabled = true;
			this.Cmb_Seihin.Location = new System.Drawing.Point(120, 90);
			this.Cmb_Seihin.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Cmb_Seihin.Name = "Cmb_Seihin";
			this.Cmb_Seihin.Size = new System.Drawing.Size(200, 26);
			this.Cmb_Seihin.TabIndex = 5;
			// 
			// Lbl_Shurui
			// 
			this.Lbl_Shurui.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Lbl_Shurui.AutoSize = true;
			this.Lbl_Shurui.LabelTypeId = DrawingManagementCommon.Lang.LabelId.文書記号;
			this.Lbl_Shurui.Location = new System.Drawing.Point(10, 130);
			this.Lbl_Shurui.Name = "Lbl_Shurui";
			this.Lbl_Shurui.Size = new System.Drawing.Size(0, 18);
			this.Lbl_Shurui.TabIndex = 5;
			// 
			// Lbl_Seihin
			// 
			this.Lbl_Seihin.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Lbl_Seihin.AutoSize = true;
			this.Lbl_Seihin.LabelTypeId = DrawingManagementCommon.Lang.LabelId.製品区分;
			this.Lbl_Seihin.Location = new System.Drawing.Point(10, 95);
			this.Lbl_Seihin.Name = "Lbl_Seihin";
			this.Lbl_Seihin.Size = new System.Drawing.Size(0, 18);
			this.Lbl_Seihin.TabIndex = 4;
			// 
			// Lbl_SakubanKobanNengetsu
			// 
			this.Lbl_SakubanKobanNengetsu.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Lbl_SakubanKobanNengetsu.AutoSize = true;
			this.Lbl_SakubanKobanNengetsu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.作番;
			this.Lbl_SakubanKobanNengetsu.Location = new System.Drawing.Point(10, 60);
			this.Lbl_SakubanKobanNengetsu.Name = "Lbl_SakubanKobanNengetsu";
			this.Lbl_SakubanKobanNengetsu.Size = new System.Drawing.Size(0, 18);
			this.Lbl_SakubanKobanNengetsu.TabIndex = 3;
			// 
			// Lbl_ShijisoNo
			// 
			this.Lbl_ShijisoNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Lbl_ShijisoNo.AutoSize = true;
			this.Lbl_ShijisoNo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.郡内仕様書番号;
			this.Lbl_ShijisoNo.Location = new System.Drawing.Point(10, 25);
			this.Lbl_ShijisoNo.Name = "Lbl_ShijisoNo";
			this.Lbl_ShijisoNo.Size = new System.Drawing.Size(0, 18);
			this.Lbl_ShijisoNo.TabIndex = 2;
			// 
			// Txt_Nengetsu
			// 
			this.Txt_Nengetsu.AllowFullWithCharacter = false;
			this.Txt_Nengetsu.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Txt_Nengetsu.Location = new System.Drawing.Point(320, 60);
			this.Txt_Nengetsu.Name = "Txt_Nengetsu";
			this.Txt_Nengetsu.Size = new System.Drawing.Size(69, 25);
			this.Txt_Nengetsu.TabIndex = 3;
			this.Txt_Nengetsu.WordWrap = false;
			// 
			// Txt_Koban
			// 
			this.Txt_Koban.AllowFullWithCharacter = false;
			this.Txt_Koban.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Txt_Koban.Location = new System.Drawing.Point(220, 60);
			this.Txt_Koban.Name = "Txt_Koban";
			this.Txt_Koban.Size = new System.Drawing.Size(69, 25);
			this.Txt_Koban.TabIndex = 2;
			this.Txt_Koban.WordWrap = false;
			// 
			// Txt_Sakuban
			// 
			this.Txt_Sakuban.AllowFullWithCharacter = false;
			this.Txt_Sakuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Txt_Sakuban.Location = new System.Drawing.Point(120, 60);
			this.Txt_Sakuban.Name = "Txt_Sakuban";
			this.Txt_Sakuban.Size = new System.Drawing.Size(69, 25);
			this.Txt_Sakuban.TabIndex = 1;
			this.Txt_Sakuban.WordWrap = false;
			this.Txt_Sakuban.Leave += new System.EventHandler(this.Txt_Sakuban_Leave);
			// 
			// Txt_Shijisho
			// 
			this.Txt_Shijisho.AllowFullWithCharacter = false;
			this.Txt_Shijisho.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Txt_Shijisho.Location = new System.Drawing.Point(120, 25);
			this.Txt_Shijisho.Name = "Txt_Shijisho";
			this.Txt_Shijisho.Size = new System.Drawing.Size(150, 25);
			this.Txt_Shijisho.TabIndex = 0;
			this.Txt_Shijisho.WordWrap = false;
			this.Txt_Shijisho.Leave += new System.EventHandler(this.Txt_Shijisho_Leave);
			// 
			// Btn_ShijishoSearch
			// 
			this.Btn_ShijishoSearch.AutoSize = true;
			this.Btn_ShijishoSearch.LabelTypeId = DrawingManagementCommon.Lang.LabelId.検索;
			this.Btn_ShijishoSearch.Location = new System.Drawing.Point(699, 118);
			this.Btn_ShijishoSearch.Name = "Btn_ShijishoSearch";
			this.Btn_ShijishoSearch.Size = new System.Drawing.Size(100, 30);
			this.Btn_ShijishoSearch.TabIndex = 7;
			this.Btn_ShijishoSearch.Click += new System.EventHandler(this.Btn_ShijishoSearch_Click);
			// 
			// GP0001_Dialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
			this.ClientSize = new System.Drawing.Size(811, 498);
			this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.GP0001;
			this.Name = "GP0001_Dialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.GP0001_Dialog_Load);
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).EndInit();
			this.Pnl_Screen.ResumeLayout(false);
			this.Grp_Kousei.ResumeLayout(false);
			this.Grp_Kousei.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private DrawingManagementCommon.FormControl.DmsSpread Spr_Result;
		private FarPoint.Win.Spread.SheetView Spr_Result_Sheet1;
		private System.Windows.Forms.TableLayoutPanel Pnl_Screen;
		private System.Windows.Forms.GroupBox Grp_Kousei;
		private DrawingManagementCommon.FormControl.DmsButton Btn_ShijishoSearch;
		private DrawingManagementCommon.FormControl.DmsTextBox Txt_Shijisho;
		private DrawingManagementCommon.FormControl.DmsLabel Lbl_ShijisoNo;
		private DrawingManagementCommon.FormControl.DmsLabel Lbl_Shurui;
		private DrawingManagementCommon.FormControl.DmsLabel Lbl_Seihin;
		private DrawingManagementCommon.FormControl.DmsLabel Lbl_SakubanKobanNengetsu;
		private DrawingManagementCommon.FormControl.DmsTextBox Txt_Sakuban;
		private DrawingManagementCommon.FormControl.DmsTextBox Txt_Nengetsu;
		private DrawingManagementCommon.FormControl.DmsTextBox Txt_Koban;
		private DrawingManagementCommon.FormControl.DmsComboBox Cmb_Shurui;
		private DrawingManagementCommon.FormControl.DmsComboBox Cmb_Seihin;
		private DrawingManagementCommon.FormControl.DmsLabel Lbl_Line2;
		private DrawingManagementCommon.FormControl.DmsLabel Lbl_Line1;
	}
}
