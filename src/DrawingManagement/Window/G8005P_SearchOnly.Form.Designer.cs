namespace DrawingManagement.Window
{
   public partial class G8005P_SearchOnly
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Lay_SearchOnly = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_SearchItem = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_SeihinKbn = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Seihinkbn = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_Seihinkbn = new System.Windows.Forms.Panel();
            this.Rdb_Kuko = new DrawingManagementCommon.FormControl.DmsRadioButton();
            this.Rdb_Ritchu = new DrawingManagementCommon.FormControl.DmsRadioButton();
            this.Rdb_All = new DrawingManagementCommon.FormControl.DmsRadioButton();
            this.Pnl_Setting = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_EditDispItem = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_EditSearchItem = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_Joken = new System.Windows.Forms.FlowLayoutPanel();
            this.ImgJoken = new System.Windows.Forms.PictureBox();
            this.Lbl_SearchJoken = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Item1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item2 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item3 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item4 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item5 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item6 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item7 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item8 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item9 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item10 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item11 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item12 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item13 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item14 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item15 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item16 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item17 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item18 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item19 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Item20 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Btn = new System.Windows.Forms.TableLayoutPanel();
            this.dmsButton5 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Search = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Close = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Clear = new DrawingManagementCommon.FormControl.DmsButton();
            DrawingManagementCommon.FormControl.DmsLabel Lbl_SearchOnlyFocusInfo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Spd_SearchOnly = new DrawingManagementCommon.FormControl.DmsSpread();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Lay_SearchOnly.SuspendLayout();
            this.Lay_SearchItem.SuspendLayout();
            this.Lay_SeihinKbn.SuspendLayout();
            this.Pnl_Seihinkbn.SuspendLayout();
            this.Pnl_Setting.SuspendLayout();
            this.Pnl_Joken.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgJoken)).BeginInit();
            this.Lay_Btn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_SearchOnly)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.Controls.Add(this.Lay_SearchOnly);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Size = new System.Drawing.Size(921, 813);
            // 
            // Lay_SearchOnly
            // 
            this.Lay_SearchOnly.AutoSize = true;
            this.Lay_SearchOnly.ColumnCount = 1;
            this.Lay_SearchOnly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_SearchOnly.Controls.Add(this.Lay_SearchItem, 0, 0);
            this.Lay_SearchOnly.Controls.Add(this.Spd_SearchOnly, 0, 1);
            this.Lay_SearchOnly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_SearchOnly.Location = new System.Drawing.Point(0, 0);
            this.Lay_SearchOnly.Name = "Lay_SearchOnly";
            this.Lay_SearchOnly.RowCount = 2;
            this.Lay_SearchOnly.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SearchOnly.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_SearchOnly.Size = new System.Drawing.Size(921, 813);
            this.Lay_SearchOnly.TabIndex = 3;
            // 
            // Lay_SearchItem
            // 
            this.Lay_SearchItem.AutoSize = true;
            this.Lay_SearchItem.ColumnCount = 2;
            this.Lay_SearchItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_SearchItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_SearchItem.Controls.Add(this.Lay_SeihinKbn, 0, 0);
            this.Lay_SearchItem.Controls.Add(this.Pnl_Setting, 1, 0);
            this.Lay_SearchItem.Controls.Add(this.Pnl_Joken, 0, 1);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item1, 0, 2);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item2, 0, 3);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item3, 0, 4);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item4, 0, 5);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item5, 0, 6);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item6, 0, 7);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item7, 0, 8);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item8, 0, 9);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item9, 0, 10);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item10, 0, 11);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item11, 1, 2);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item12, 1, 3);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item13, 1, 4);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item14, 1, 5);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item15, 1, 6);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item16, 1, 7);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item17, 1, 8);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item18, 1, 9);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item19, 1, 10);
            this.Lay_SearchItem.Controls.Add(this.Lay_Item20, 1, 11);
            this.Lay_SearchItem.Controls.Add(this.Lay_Btn, 1, 12);
            this.Lay_SearchItem.Controls.Add(Lbl_SearchOnlyFocusInfo, 0, 12);
            this.Lay_SearchItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lay_SearchItem.Location = new System.Drawing.Point(3, 3);
            this.Lay_SearchItem.Name = "Lay_SearchItem";
            this.Lay_SearchItem.RowCount = 13;
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Lay_SearchItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.Lay_SearchItem.Size = new System.Drawing.Size(915, 490);
            this.Lay_SearchItem.TabIndex = 1;
            // 
            // Lay_SeihinKbn
            // 
            this.Lay_SeihinKbn.ColumnCount = 2;
            this.Lay_SeihinKbn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Lay_SeihinKbn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.Lay_SeihinKbn.Controls.Add(this.Lbl_Seihinkbn, 0, 0);
            this.Lay_SeihinKbn.Controls.Add(this.Pnl_Seihinkbn, 1, 0);
            this.Lay_SeihinKbn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_SeihinKbn.Location = new System.Drawing.Point(3, 3);
            this.Lay_SeihinKbn.Name = "Lay_SeihinKbn";
            this.Lay_SeihinKbn.RowCount = 1;
            this.Lay_SeihinKbn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_SeihinKbn.Size = new System.Drawing.Size(451, 32);
            this.Lay_SeihinKbn.TabIndex = 1;
            // 
            // Lbl_Seihinkbn
            // 
            this.Lbl_Seihinkbn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_Seihinkbn.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SeihinKbn;
            this.Lbl_Seihinkbn.Location = new System.Drawing.Point(3, 0);
            this.Lbl_Seihinkbn.Name = "Lbl_Seihinkbn";
            this.Lbl_Seihinkbn.Size = new System.Drawing.Size(84, 32);
            this.Lbl_Seihinkbn.TabIndex = 0;
            this.Lbl_Seihinkbn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Pnl_Seihinkbn
            // 
            this.Pnl_Seihinkbn.BackColor = System.Drawing.Color.White;
            this.Pnl_Seihinkbn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Seihinkbn.Controls.Add(this.Rdb_Kuko);
            this.Pnl_Seihinkbn.Controls.Add(this.Rdb_Ritchu);
            this.Pnl_Seihinkbn.Controls.Add(this.Rdb_All);
            this.Pnl_Seihinkbn.Location = new System.Drawing.Point(93, 3);
            this.Pnl_Seihinkbn.Name = "Pnl_Seihinkbn";
            this.Pnl_Seihinkbn.Size = new System.Drawing.Size(197, 26);
            this.Pnl_Seihinkbn.TabIndex = 1;
            // 
            // Rdb_Kuko
            // 
            this.Rdb_Kuko.Location = new System.Drawing.Point(115, -1);
            this.Rdb_Kuko.Name = "Rdb_Kuko";
            this.Rdb_Kuko.Size = new System.Drawing.Size(50, 26);
            this.Rdb_Kuko.TabIndex = 2;
            this.Rdb_Kuko.TabStop = true;
            this.Rdb_Kuko.UseVisualStyleBackColor = true;
            // 
            // Rdb_Ritchu
            // 
            this.Rdb_Ritchu.Location = new System.Drawing.Point(59, -1);
            this.Rdb_Ritchu.Name = "Rdb_Ritchu";
            this.Rdb_Ritchu.Size = new System.Drawing.Size(50, 26);
            this.Rdb_Ritchu.TabIndex = 1;
            this.Rdb_Ritchu.TabStop = true;
            this.Rdb_Ritchu.UseVisualStyleBackColor = true;
            // 
            // Rdb_All
            // 
            this.Rdb_All.Location = new System.Drawing.Point(3, -1);
            this.Rdb_All.Name = "Rdb_All";
            this.Rdb_All.Size = new System.Drawing.Size(50, 26);
            this.Rdb_All.TabIndex = 0;
            this.Rdb_All.TabStop = true;
            this.Rdb_All.UseVisualStyleBackColor = true;
            // 
            // Pnl_Setting
            // 
            this.Pnl_Setting.Controls.Add(this.Btn_EditDispItem);
            this.Pnl_Setting.Controls.Add(this.Btn_EditSearchItem);
            this.Pnl_Setting.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Pnl_Setting.Location = new System.Drawing.Point(460, 3);
            this.Pnl_Setting.Name = "Pnl_Setting";
            this.Pnl_Setting.Size = new System.Drawing.Size(452, 32);
            this.Pnl_Setting.TabIndex = 45;
            // 
            // Btn_EditDispItem
            // 
            this.Btn_EditDispItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_EditDispItem.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Ba0188;
            this.Btn_EditDispItem.Location = new System.Drawing.Point(349, 3);
            this.Btn_EditDispItem.Name = "Btn_EditDispItem";
            this.Btn_EditDispItem.Size = new System.Drawing.Size(100, 26);
            this.Btn_EditDispItem.TabIndex = 46;
            this.Btn_EditDispItem.Click += new System.EventHandler(this.Btn_EditDispItem_Click);
            // 
            // Btn_EditSearchItem
            // 
            this.Btn_EditSearchItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_EditSearchItem.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Ba0187;
            this.Btn_EditSearchItem.Location = new System.Drawing.Point(243, 3);
            this.Btn_EditSearchItem.Name = "Btn_EditSearchItem";
            this.Btn_EditSearchItem.Size = new System.Drawing.Size(100, 26);
            this.Btn_EditSearchItem.TabIndex = 45;
            this.Btn_EditSearchItem.Click += new System.EventHandler(this.Btn_EditSearchItem_Click);
            // 
            // Pnl_Joken
            // 
            this.Pnl_Joken.Controls.Add(this.ImgJoken);
            this.Pnl_Joken.Controls.Add(this.Lbl_SearchJoken);
            this.Pnl_Joken.Location = new System.Drawing.Point(3, 41);
            this.Pnl_Joken.Name = "Pnl_Joken";
            this.Pnl_Joken.Size = new System.Drawing.Size(451, 24);
            this.Pnl_Joken.TabIndex = 24;
            // 
            // ImgJoken
            // 
            this.ImgJoken.Location = new System.Drawing.Point(3, 3);
            this.ImgJoken.Name = "ImgJoken";
            this.ImgJoken.Size = new System.Drawing.Size(19, 16);
            this.ImgJoken.TabIndex = 0;
            this.ImgJoken.TabStop = false;
            this.ImgJoken.Click += new System.EventHandler(this.Img_Joken_Click);
            // 
            // Lbl_SearchJoken
            // 
            this.Lbl_SearchJoken.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SearchJoken.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Ba0090;
            this.Lbl_SearchJoken.Location = new System.Drawing.Point(28, 3);
            this.Lbl_SearchJoken.Name = "Lbl_SearchJoken";
            this.Lbl_SearchJoken.Size = new System.Drawing.Size(100, 16);
            this.Lbl_SearchJoken.TabIndex = 1;
            // 
            // Lay_Item1
            // 
            this.Lay_Item1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item1.Location = new System.Drawing.Point(3, 71);
            this.Lay_Item1.Name = "Lay_Item1";
            this.Lay_Item1.Size = new System.Drawing.Size(451, 32);
            this.Lay_Item1.TabIndex = 24;
            // 
            // Lay_Item2
            // 
            this.Lay_Item2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item2.Location = new System.Drawing.Point(3, 109);
            this.Lay_Item2.Name = "Lay_Item2";
            this.Lay_Item2.Size = new System.Drawing.Size(451, 32);
            this.Lay_Item2.TabIndex = 25;
            // 
            // Lay_Item3
            // 
            this.Lay_Item3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item3.Location = new System.Drawing.Point(3, 147);
            this.Lay_Item3.Name = "Lay_Item3";
            this.Lay_Item3.Size = new System.Drawing.Size(451, 32);
            this.Lay_Item3.TabIndex = 26;
            // 
            // Lay_Item4
            // 
            this.Lay_Item4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item4.Location = new System.Drawing.Point(3, 185);
            this.Lay_Item4.Name = "Lay_Item4";
            this.Lay_Item4.Size = new System.Drawing.Size(451, 32);
            this.Lay_Item4.TabIndex = 27;
            // 
            // Lay_Item5
            // 
            this.Lay_Item5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item5.Location = new System.Drawing.Point(3, 223);
            this.Lay_Item5.Name = "Lay_Item5";
            this.Lay_Item5.Size = new System.Drawing.Size(451, 32);
            this.Lay_Item5.TabIndex = 28;
            // 
            // Lay_Item6
            // 
            this.Lay_Item6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item6.Location = new System.Drawing.Point(3, 261);
            this.Lay_Item6.Name = "Lay_Item6";
            this.Lay_Item6.Size = new System.Drawing.Size(451, 32);
            this.Lay_Item6.TabIndex = 29;
            // 
            // Lay_Item7
            // 
            this.Lay_Item7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item7.Location = new System.Drawing.Point(3, 299);
            this.Lay_Item7.Name = "Lay_Item7";
            this.Lay_Item7.Size = new System.Drawing.Size(451, 32);
            this.Lay_Item7.TabIndex = 30;
            // 
            // Lay_Item8
            // 
            this.Lay_Item8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item8.Location = new System.Drawing.Point(3, 337);
            this.Lay_Item8.Name = "Lay_Item8";
            this.Lay_Item8.Size = new System.Drawing.Size(451, 32);
            this.Lay_Item8.TabIndex = 31;
            // 
            // Lay_Item9
            // 
            this.Lay_Item9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item9.Location = new System.Drawing.Point(3, 375);
            this.Lay_Item9.Name = "Lay_Item9";
            this.Lay_Item9.Size = new System.Drawing.Size(451, 32);
            this.Lay_Item9.TabIndex = 32;
            // 
            // Lay_Item10
            // 
            this.Lay_Item10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item10.Location = new System.Drawing.Point(3, 413);
            this.Lay_Item10.Name = "Lay_Item10";
            this.Lay_Item10.Size = new System.Drawing.Size(451, 32);
            this.Lay_Item10.TabIndex = 33;
            // 
            // Lay_Item11
            // 
            this.Lay_Item11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item11.Location = new System.Drawing.Point(460, 71);
            this.Lay_Item11.Name = "Lay_Item11";
            this.Lay_Item11.Size = new System.Drawing.Size(452, 32);
            this.Lay_Item11.TabIndex = 34;
            // 
            // Lay_Item12
            // 
            this.Lay_Item12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item12.Location = new System.Drawing.Point(460, 109);
            this.Lay_Item12.Name = "Lay_Item12";
            this.Lay_Item12.Size = new System.Drawing.Size(452, 32);
            this.Lay_Item12.TabIndex = 35;
            // 
            // Lay_Item13
            // 
            this.Lay_Item13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item13.Location = new System.Drawing.Point(460, 147);
            this.Lay_Item13.Name = "Lay_Item13";
            this.Lay_Item13.Size = new System.Drawing.Size(452, 32);
            this.Lay_Item13.TabIndex = 36;
            // 
            // Lay_Item14
            // 
            this.Lay_Item14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item14.Location = new System.Drawing.Point(460, 185);
            this.Lay_Item14.Name = "Lay_Item14";
            this.Lay_Item14.Size = new System.Drawing.Size(452, 32);
            this.Lay_Item14.TabIndex = 37;
            // 
            // Lay_Item15
            // 
            this.Lay_Item15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item15.Location = new System.Drawing.Point(460, 223);
            this.Lay_Item15.Name = "Lay_Item15";
            this.Lay_Item15.Size = new System.Drawing.Size(452, 32);
            this.Lay_Item15.TabIndex = 38;
            // 
            // Lay_Item16
            // 
            this.Lay_Item16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item16.Location = new System.Drawing.Point(460, 261);
            this.Lay_Item16.Name = "Lay_Item16";
            this.Lay_Item16.Size = new System.Drawing.Size(452, 32);
            this.Lay_Item16.TabIndex = 39;
            // 
            // Lay_Item17
            // 
            this.Lay_Item17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item17.Location = new System.Drawing.Point(460, 299);
            this.Lay_Item17.Name = "Lay_Item17";
            this.Lay_Item17.Size = new System.Drawing.Size(452, 32);
            this.Lay_Item17.TabIndex = 40;
            // 
            // Lay_Item18
            // 
            this.Lay_Item18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item18.Location = new System.Drawing.Point(460, 337);
            this.Lay_Item18.Name = "Lay_Item18";
            this.Lay_Item18.Size = new System.Drawing.Size(452, 32);
            this.Lay_Item18.TabIndex = 41;
            // 
            // Lay_Item19
            // 
            this.Lay_Item19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item19.Location = new System.Drawing.Point(460, 375);
            this.Lay_Item19.Name = "Lay_Item19";
            this.Lay_Item19.Size = new System.Drawing.Size(452, 32);
            this.Lay_Item19.TabIndex = 42;
            // 
            // Lay_Item20
            // 
            this.Lay_Item20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Item20.Location = new System.Drawing.Point(460, 413);
            this.Lay_Item20.Name = "Lay_Item20";
            this.Lay_Item20.Size = new System.Drawing.Size(452, 32);
            this.Lay_Item20.TabIndex = 43;
            // 
            // Lay_Btn
            // 
            this.Lay_Btn.ColumnCount = 9;
            this.Lay_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.Lay_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.87244F));
            this.Lay_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.Lay_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.87243F));
            this.Lay_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.Lay_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.87243F));
            this.Lay_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.Lay_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.38269F));
            this.Lay_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.Lay_Btn.Controls.Add(this.dmsButton5, 7, 0);
            this.Lay_Btn.Controls.Add(this.Btn_Search, 1, 0);
            this.Lay_Btn.Controls.Add(this.Btn_Close, 3, 0);
            this.Lay_Btn.Controls.Add(this.Btn_Clear, 5, 0);
            this.Lay_Btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Btn.Location = new System.Drawing.Point(460, 451);
            this.Lay_Btn.Name = "Lay_Btn";
            this.Lay_Btn.RowCount = 1;
            this.Lay_Btn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Btn.Size = new System.Drawing.Size(452, 36);
            this.Lay_Btn.TabIndex = 44;
            // 
            // dmsButton5
            // 
            this.dmsButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dmsButton5.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Ba0189;
            this.dmsButton5.Location = new System.Drawing.Point(316, 3);
            this.dmsButton5.Name = "dmsButton5";
            this.dmsButton5.Size = new System.Drawing.Size(81, 30);
            this.dmsButton5.TabIndex = 7;
            this.dmsButton5.Click += new System.EventHandler(this.dmsButton5_Click);
            // 
            // Btn_Search
            // 
            this.Btn_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Search.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Search;
            this.Btn_Search.Location = new System.Drawing.Point(31, 3);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(79, 30);
            this.Btn_Search.TabIndex = 0;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Btn_Close
            // 
            this.Btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Close.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Close;
            this.Btn_Close.Location = new System.Drawing.Point(126, 3);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(79, 30);
            this.Btn_Close.TabIndex = 1;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Clear.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Clear;
            this.Btn_Clear.Location = new System.Drawing.Point(221, 3);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(79, 30);
            this.Btn_Clear.TabIndex = 2;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // Lbl_SearchOnlyFocusInfo
            // 
            Lbl_SearchOnlyFocusInfo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            Lbl_SearchOnlyFocusInfo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.IME;
            Lbl_SearchOnlyFocusInfo.Location = new System.Drawing.Point(15, 453);
            Lbl_SearchOnlyFocusInfo.Name = "Lbl_SearchOnlyFocusInfo";
            Lbl_SearchOnlyFocusInfo.Size = new System.Drawing.Size(439, 31);
            Lbl_SearchOnlyFocusInfo.TabIndex = 46;
            Lbl_SearchOnlyFocusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Spd_SearchOnly
            // 
            this.Spd_SearchOnly.AccessibleDescription = "Spd_SearchOnly, 結果10, Row 0, Column 0, ";
            this.Spd_SearchOnly.AllowDrop = true;
            this.Spd_SearchOnly.AllowUserZoom = false;
            this.Spd_SearchOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spd_SearchOnly.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_SearchOnly.DisplayControled = false;
            this.Spd_SearchOnly.FocusRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            this.Spd_SearchOnly.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_SearchOnly.HorizontalScrollBar.Name = "";
            this.Spd_SearchOnly.HorizontalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Spd_SearchOnly.Location = new System.Drawing.Point(3, 499);
            this.Spd_SearchOnly.Name = "Spd_SearchOnly";
            this.Spd_SearchOnly.NoSortColumnIndex = new int[0];
            this.Spd_SearchOnly.PerpetuationSerialId = null;
            this.Spd_SearchOnly.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_SearchOnly.Size = new System.Drawing.Size(915, 311);
            this.Spd_SearchOnly.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spd_SearchOnly.TabIndex = 2;
            this.Spd_SearchOnly.TabStripPlacement = FarPoint.Win.Spread.TabStripPlacement.Bottom;
            this.Spd_SearchOnly.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.AsNeeded;
            this.Spd_SearchOnly.TabStripRatio = 1;
            this.Spd_SearchOnly.UseClipboardCopy = false;
            this.Spd_SearchOnly.UseFrozen = false;
            this.Spd_SearchOnly.UseOutputCsv = false;
            this.Spd_SearchOnly.UseOutputExcel = false;
            this.Spd_SearchOnly.UsePreviewKeyDown = false;
            this.Spd_SearchOnly.UseSort = false;
            this.Spd_SearchOnly.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_SearchOnly.VerticalScrollBar.Name = "";
            this.Spd_SearchOnly.VerticalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Spd_SearchOnly.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spd_SearchOnly.ActiveSheetChanged += new System.EventHandler(this.Spd_SearchOnly_ActiveSheetChanged);
            this.Spd_SearchOnly.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spd_SearchOnly_CellClick);
            this.Spd_SearchOnly.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spd_SearchOnly_CellDoubleClick);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap1.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spd_SearchOnly.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap2.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spd_SearchOnly.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // G8005P_SearchOnly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(921, 838);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.SearchOnly;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "G8005P_SearchOnly";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.G8005P_SearchOnly_FormClosing);
            this.Load += new System.EventHandler(this.G8005P_SearchOnly_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Lay_SearchOnly.ResumeLayout(false);
            this.Lay_SearchOnly.PerformLayout();
            this.Lay_SearchItem.ResumeLayout(false);
            this.Lay_SeihinKbn.ResumeLayout(false);
            this.Pnl_Seihinkbn.ResumeLayout(false);
            this.Pnl_Setting.ResumeLayout(false);
            this.Pnl_Joken.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImgJoken)).EndInit();
            this.Lay_Btn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spd_SearchOnly)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
       

    }
}
