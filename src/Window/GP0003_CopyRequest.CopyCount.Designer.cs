namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 複写依頼入力
    /// </summary>
    /// <remarks>
    /// v2.0.0 2025.2.7 ｱｸｾｽ権限対応
    /// </remarks>
    public partial class GP0003_CopyRequest
    {
        private void InitializeComponentPart4()
        {
            this.Lbl_Design.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_Design.AutoSize = true;
            this.Lbl_Design.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_Design.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_Design;
            this.Lbl_Design.Location = new System.Drawing.Point(129, 0);
            this.Lbl_Design.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Design.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_Design.Name = "Lbl_Design";
            this.Lbl_Design.Size = new System.Drawing.Size(13, 23);
            this.Lbl_Design.TabIndex = 1;
            // 
            // Lbl_QA
            // 
            this.Lbl_QA.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_QA.AutoSize = true;
            this.Lbl_QA.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_QA.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_QA;
            this.Lbl_QA.Location = new System.Drawing.Point(389, 0);
            this.Lbl_QA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_QA.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_QA.Name = "Lbl_QA";
            this.Lbl_QA.Size = new System.Drawing.Size(13, 23);
            this.Lbl_QA.TabIndex = 5;
            // 
            // Lbl_Production
            // 
            this.Lbl_Production.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_Production.AutoSize = true;
            this.Lbl_Production.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_Production.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_Production;
            this.Lbl_Production.Location = new System.Drawing.Point(324, 0);
            this.Lbl_Production.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Production.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_Production.Name = "Lbl_Production";
            this.Lbl_Production.Size = new System.Drawing.Size(13, 23);
            this.Lbl_Production.TabIndex = 4;
            // 
            // Lbl_All
            // 
            this.Lbl_All.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_All.AutoSize = true;
            this.Lbl_All.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_SendTo.SetColumnSpan(this.Lbl_All, 2);
            this.Lbl_All.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_All;
            this.Lbl_All.Location = new System.Drawing.Point(45, 24);
            this.Lbl_All.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Lbl_All.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_All.Name = "Lbl_All";
            this.Lbl_All.Size = new System.Drawing.Size(13, 23);
            this.Lbl_All.TabIndex = 9;
            // 
            // Lbl_OriginOnly
            // 
            this.Lbl_OriginOnly.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_OriginOnly.AutoSize = true;
            this.Lbl_OriginOnly.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_SendTo.SetColumnSpan(this.Lbl_OriginOnly, 2);
            this.Lbl_OriginOnly.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_OriginOnly;
            this.Lbl_OriginOnly.Location = new System.Drawing.Point(45, 49);
            this.Lbl_OriginOnly.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Lbl_OriginOnly.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_OriginOnly.Name = "Lbl_OriginOnly";
            this.Lbl_OriginOnly.Size = new System.Drawing.Size(13, 23);
            this.Lbl_OriginOnly.TabIndex = 18;
            this.Lbl_OriginOnly.Visible = false;
            // 
            // Lbl_InstOnly
            // 
            this.Lbl_InstOnly.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InstOnly.AutoSize = true;
            this.Lbl_InstOnly.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_SendTo.SetColumnSpan(this.Lbl_InstOnly, 2);
            this.Lbl_InstOnly.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_InstOnly;
            this.Lbl_InstOnly.Location = new System.Drawing.Point(45, 74);
            this.Lbl_InstOnly.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Lbl_InstOnly.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_InstOnly.Name = "Lbl_InstOnly";
            this.Lbl_InstOnly.Size = new System.Drawing.Size(13, 23);
            this.Lbl_InstOnly.TabIndex = 27;
            // 
            // Lbl_Additional
            // 
            this.Lbl_Additional.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_Additional.AutoSize = true;
            this.Lbl_Additional.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_Additional.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_Additional;
            this.Lbl_Additional.Location = new System.Drawing.Point(4, 165);
            this.Lbl_Additional.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Lbl_Additional.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_Additional.Name = "Lbl_Additional";
            this.Pnl_SendTo.SetRowSpan(this.Lbl_Additional, 2);
            this.Lbl_Additional.Size = new System.Drawing.Size(13, 23);
            this.Lbl_Additional.TabIndex = 55;
            // 
            // Lbl_AssemblyOnly
            // 
            this.Lbl_AssemblyOnly.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_AssemblyOnly.AutoSize = true;
            this.Lbl_AssemblyOnly.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_SendTo.SetColumnSpan(this.Lbl_AssemblyOnly, 2);
            this.Lbl_AssemblyOnly.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_AssemblyOnly;
            this.Lbl_AssemblyOnly.Location = new System.Drawing.Point(45, 99);
            this.Lbl_AssemblyOnly.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Lbl_AssemblyOnly.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_AssemblyOnly.Name = "Lbl_AssemblyOnly";
            this.Lbl_AssemblyOnly.Size = new System.Drawing.Size(13, 23);
            this.Lbl_AssemblyOnly.TabIndex = 36;
            // 
            // Lbl_BoMOnly
            // 
            this.Lbl_BoMOnly.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_BoMOnly.AutoSize = true;
            this.Lbl_BoMOnly.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_SendTo.SetColumnSpan(this.Lbl_BoMOnly, 2);
            this.Lbl_BoMOnly.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_BoMOnly;
            this.Lbl_BoMOnly.Location = new System.Drawing.Point(45, 124);
            this.Lbl_BoMOnly.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Lbl_BoMOnly.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_BoMOnly.Name = "Lbl_BoMOnly";
            this.Lbl_BoMOnly.Size = new System.Drawing.Size(13, 23);
            this.Lbl_BoMOnly.TabIndex = 45;
            // 
            // Txt_AllDS
            // 
            this.Txt_AllDS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_AllDS.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_AllDS.Location = new System.Drawing.Point(117, 24);
            this.Txt_AllDS.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_AllDS.MaxLength = 3;
            this.Txt_AllDS.Name = "Txt_AllDS";
            this.Txt_AllDS.Placeholder = "";
            this.Txt_AllDS.Size = new System.Drawing.Size(37, 22);
            this.Txt_AllDS.TabIndex = 10;
            this.Txt_AllDS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Txt_AllDS.WordWrap = false;
            this.Txt_AllDS.Enter += new System.EventHandler(this.onFocusEnter);
            this.Txt_AllDS.Leave += new System.EventHandler(this.onFocusLeave);
            // 
            // Lbl_Seigi
            // 
            this.Lbl_Seigi.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_Seigi.AutoSize = true;
            this.Lbl_Seigi.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_Seigi.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_Seigi;
            this.Lbl_Seigi.Location = new System.Drawing.Point(519, 0);
            this.Lbl_Seigi.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Seigi.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_Seigi.Name = "Lbl_Seigi";
            this.Lbl_Seigi.Size = new System.Drawing.Size(13, 23);
            this.Lbl_Seigi.TabIndex = 7;
            // 
            // Txt_AllPT
            // 
            this.Txt_AllPT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_AllPT.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_AllPT.Location = new System.Drawing.Point(507, 24);
            this.Txt_AllPT.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_AllPT.MaxLength = 3;
            this.Txt_AllPT.Name = "Txt_AllPT";
            this.Txt_AllPT.Placeholder = "";
            this.Txt_AllPT.Size = new System.Drawing.Size(37, 22);
            this.Txt_AllPT.TabIndex = 16;
            this.Txt_AllPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Txt_AllPT.WordWrap = false;
            this.Txt_AllPT.Enter += new System.EventHandler(this.onFocusEnter);
            this.Txt_AllPT.Leave += new System.EventHandler(this.onFocusLeave);
            // 
            // Txt_OriginPT
            // 
            this.Txt_OriginPT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_OriginPT.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_OriginPT.Location = new System.Drawing.Point(507, 49);
            this.Txt_OriginPT.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_OriginPT.MaxLength = 3;
            this.Txt_OriginPT.Name = "Txt_OriginPT";
            this.Txt_OriginPT.Placeholder = "";
            this.Txt_OriginPT.Size = new System.Drawing.Size(37, 22);
            this.Txt_OriginPT.TabIndex = 25;
            this.Txt_OriginPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Txt_OriginPT.Visible = false;
            this.Txt_OriginPT.WordWrap = false;
            this.Txt_OriginPT.Enter += new System.EventHandler(this.onFocusEnter);
            this.Txt_OriginPT.Leave += new System.EventHandler(this.onFocusLeave);
            // 
            // Txt_InstPT
            // 
            this.Txt_InstPT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_InstPT.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_InstPT.Location = new System.Drawing.Point(507, 74);
            this.Txt_InstPT.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_InstPT.MaxLength = 3;
            this.Txt_InstPT.Name = "Txt_InstPT";
            this.Txt_InstPT.Placeholder = "";
            this.Txt_InstPT.Size = new System.Drawing.Size(37, 22);
            this.Txt_InstPT.TabIndex = 34;
            this.Txt_InstPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Txt_InstPT.WordWrap = false;
            this.Txt_InstPT.Enter += new System.EventHandler(this.onFocusEnter);
            this.Txt_InstPT.Leave += new System.EventHandler(this.onFocusLeave);
            // 
            // Txt_AssemPT
            // 
            this.Txt_AssemPT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_AssemPT.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_AssemPT.Location = new System.Drawing.Point(507, 99);
            this.Txt_AssemPT.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_AssemPT.MaxLength = 3;
            this.Txt_AssemPT.Name = "Txt_AssemPT";
            this.Txt_AssemPT.Placeholder = "";
            this.Txt_AssemPT.Size = new System.Drawing.Size(37, 22);
            this.Txt_AssemPT.TabIndex = 43;
            this.Txt_AssemPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Txt_AssemPT.WordWrap = false;
            this.Txt_AssemPT.Enter += new System.EventHandler(this.onFocusEnter);
            this.Txt_AssemPT.Leave += new System.EventHandler(this.onFocusLeave);
            // 
            // Txt_BoMPT
            // 
            this.Txt_BoMPT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_BoMPT.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_BoMPT.Location = new System.Drawing.Point(507, 124);
            this.Txt_BoMPT.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_BoMPT.MaxLength = 3;
            this.Txt_BoMPT.Name = "Txt_BoMPT";
            this.Txt_BoMPT.Placeholder = "";
            this.Txt_BoMPT.Size = new System.Drawing.Size(37, 22);
            this.Txt_BoMPT.TabIndex = 52;
            this.Txt_BoMPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Txt_BoMPT.WordWrap = false;
            this.Txt_BoMPT.Enter += new System.EventHandler(this.onFocusEnter);
            this.Txt_BoMPT.Leave += new System.EventHandler(this.onFocusLeave);
            // 
            // Txt_AddPT
            // 
            this.Txt_AddPT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_AddPT.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_AddPT.Location = new System.Drawing.Point(507, 166);
            this.Txt_AddPT.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_AddPT.MaxLength = 3;
            this.Txt_AddPT.Name = "Txt_AddPT";
            this.Txt_AddPT.Placeholder = "";
            this.Pnl_SendTo.SetRowSpan(this.Txt_AddPT, 2);
            this.Txt_AddPT.Size = new System.Drawing.Size(37, 22);
            this.Txt_AddPT.TabIndex = 62;
            this.Txt_AddPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Txt_AddPT.WordWrap = false;
            this.Txt_AddPT.Enter += new System.EventHandler(this.onFocusEnter);
            this.Txt_AddPT.Leave += new System.EventHandler(this.onFocusLeave);
            // 
            // Pnl_AddKikai
            // 
            this.Pnl_AddKikai.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Pnl_AddKikai.AutoSize = true;
            this.Pnl_AddKikai.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_AddKikai.Controls.Add(this.Chk_AddMachine);
            this.Pnl_AddKikai.Controls.Add(this.Lbl_PrintOnly2);
            this.Pnl_AddKikai.Location = new System.Drawing.Point(21, 177);
            this.Pnl_AddKikai.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_AddKikai.Name = "Pnl_AddKikai";
            this.Pnl_AddKikai.Size = new System.Drawing.Size(68, 29);
            this.Pnl_AddKikai.TabIndex = 55;
            this.Pnl_AddKikai.WrapContents = false;
            // 
            // Chk_AddMachine
            // 
            this.Chk_AddMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Chk_AddMachine.AutoSize = true;
            this.Chk_AddMachine.BackColor = System.Drawing.Color.Transparent;
            this.Chk_AddMachine.Location = new System.Drawing.Point(4, 1);
            this.Chk_AddMachine.Margin = new System.Windows.Forms.Padding(4, 1, 0, 1);
            this.Chk_AddMachine.Name = "Chk_AddMachine";
            this.Chk_AddMachine.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Chk_AddMachine.Size = new System.Drawing.Size(47, 27);
            this.Chk_AddMachine.TabIndex = 0;
            this.Chk_AddMachine.Text = "機";
            this.Chk_AddMachine.UseVisualStyleBackColor = false;
            this.Chk_AddMachine.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Lbl_PrintOnly2
            // 
            this.Lbl_PrintOnly2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Lbl_PrintOnly2.AutoSize = true;
            this.Lbl_PrintOnly2.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_PrintOnly2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_PrintOnly;
            this.Lbl_PrintOnly2.Location = new System.Drawing.Point(51, 3);
            this.Lbl_PrintOnly2.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.Lbl_PrintOnly2.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_PrintOnly2.Name = "Lbl_PrintOnly2";
            this.Lbl_PrintOnly2.Size = new System.Drawing.Size(13, 23);
            this.Lbl_PrintOnly2.TabIndex = 1;
            this.Lbl_PrintOnly2.Click += new System.EventHandler(this.Lbl_PrintOnly_Click);
            // 
            // Pnl_AddDenki
            // 
            this.Pnl_AddDenki.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Pnl_AddDenki.AutoSize = true;
            this.Pnl_AddDenki.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_AddDenki.Controls.Add(this.Chk_AddElec);
            this.Pnl_AddDenki.Controls.Add(this.Lbl_PrintOnly);
            this.Pnl_AddDenki.Location = new System.Drawing.Point(21, 148);
            this.Pnl_AddDenki.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_AddDenki.Name = "Pnl_AddDenki";
            this.Pnl_AddDenki.Size = new System.Drawing.Size(68, 29);
            this.Pnl_AddDenki.TabIndex = 54;
            this.Pnl_AddDenki.WrapContents = false;
            // 
            // Chk_AddElec
            // 
            this.Chk_AddElec.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_AddElec.AutoSize = true;
            this.Chk_AddElec.BackColor = System.Drawing.Color.Transparent;
            this.Chk_AddElec.Location = new System.Drawing.Point(4, 1);
            this.Chk_AddElec.Margin = new System.Windows.Forms.Padding(4, 1, 0, 1);
            this.Chk_AddElec.Name = "Chk_AddElec";
            this.Chk_AddElec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Chk_AddElec.Size = new System.Drawing.Size(47, 27);
            this.Chk_AddElec.TabIndex = 0;
            this.Chk_AddElec.Text = "電";
            this.Chk_AddElec.UseVisualStyleBackColor = false;
            this.Chk_AddElec.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Lbl_PrintOnly
            // 
            this.Lbl_PrintOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Lbl_PrintOnly.AutoSize = true;
            this.Lbl_PrintOnly.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_PrintOnly.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_PrintOnly;
            this.Lbl_PrintOnly.Location = new System.Drawing.Point(51, 3);
            this.Lbl_PrintOnly.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.Lbl_PrintOnly.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_PrintOnly.Name = "Lbl_PrintOnly";
            this.Lbl_PrintOnly.Size = new System.Drawing.Size(13, 23);
            this.Lbl_PrintOnly.TabIndex = 1;
            this.Lbl_PrintOnly.Click += new System.EventHandler(this.Lbl_PrintOnly_Click);
            // 
            // Pnl_CopyCount
            // 
            this.Pnl_CopyCount.AutoSize = true;
            this.Pnl_CopyCount.ColumnCount = 6;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_CopyCount, 10);
            this.Pnl_CopyCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_CopyCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Pnl_CopyCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Pnl_CopyCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Pnl_CopyCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Pnl_CopyCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Pnl_CopyCount.Controls.Add(this.Txt_CountTotal, 5, 1);
            this.Pnl_CopyCount.Controls.Add(this.Txt_CountA4, 4, 1);
            this.Pnl_CopyCount.Controls.Add(this.Txt_CountA3, 3, 1);
            this.Pnl_CopyCount.Controls.Add(this.Txt_CountA2, 2, 1);
            this.Pnl_CopyCount.Controls.Add(this.Lbl_CopyCount, 0, 1);
            this.Pnl_CopyCount.Controls.Add(this.Lbl_A1, 1, 0);
            this.Pnl_CopyCount.Controls.Add(this.Lbl_A2, 2, 0);
            this.Pnl_CopyCount.Controls.Add(this.Lbl_A3, 3, 0);
            this.Pnl_CopyCount.Controls.Add(this.Lbl_A4, 4, 0);
            this.Pnl_CopyCount.Controls.Add(this.Lbl_CopyTotal, 5, 0);
            this.Pnl_CopyCount.Controls.Add(this.Txt_CountA1, 1, 1);
            this.Pnl_CopyCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_CopyCount.Location = new System.Drawing.Point(107, 494);
            this.Pnl_CopyCount.Margin = new System.Windows.Forms.Padding(4, 13, 4, 0);
            this.Pnl_CopyCount.Name = "Pnl_CopyCount";
            this.Pnl_CopyCount.RowCount = 2;
            this.Pnl_Settings.SetRowSpan(this.Pnl_CopyCount, 2);
            this.Pnl_CopyCount.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_CopyCount.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_CopyCount.Size = new System.Drawing.Size(815, 48);
            this.Pnl_CopyCount.TabIndex = 37;
            this.Pnl_CopyCount.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.Pnl_CopyCount_CellPaint);
            // 
            // Txt_CountTotal
            // 
            this.Txt_CountTotal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_CountTotal.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_CountTotal.Location = new System.Drawing.Point(705, 24);
            this.Txt_CountTotal.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_CountTotal.MaxLength = 6;
            this.Txt_CountTotal.Name = "Txt_CountTotal";
            this.Txt_CountTotal.Placeholder = "";
            this.Txt_CountTotal.ReadOnly = true;
            this.Txt_CountTotal.Size = new System.Drawing.Size(57, 22);
            this.Txt_CountTotal.TabIndex = 72;
            this.Txt_CountTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Txt_CountTotal.WordWrap = false;
            // 
            // Txt_CountA4
            // 
            this.Txt_CountA4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_CountA4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_CountA4.Location = new System.Drawing.Point(543, 24);
            this.Txt_CountA4.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_CountA4.MaxLength = 6;
            this.Txt_CountA4.Name = "Txt_CountA4";
            this.Txt_CountA4.Placeholder = "";
            this.Txt_CountA4.ReadOnly = true;
            this.Txt_CountA4.Size = new System.Drawing.Size(57, 22);
            this.Txt_CountA4.TabIndex = 71;
            this.Txt_CountA4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Txt_CountA4.WordWrap = false;
            // 
            // Txt_CountA3
            // 
            this.Txt_CountA3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_CountA3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_CountA3.Location = new System.Drawing.Point(382, 24);
            this.Txt_CountA3.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_CountA3.MaxLength = 6;
            this.Txt_CountA3.Name = "Txt_CountA3";
            this.Txt_CountA3.Placeholder = "";
            this.Txt_CountA3.ReadOnly = true;
            this.Txt_CountA3.Size = new System.Drawing.Size(57, 22);
            this.Txt_CountA3.TabIndex = 70;
            this.Txt_CountA3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Txt_CountA3.WordWrap = false;
            // 
            // Txt_CountA2
            // 
            this.Txt_CountA2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_CountA2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_CountA2.Location = new System.Drawing.Point(221, 24);
            this.Txt_CountA2.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_CountA2.MaxLength = 6;
            this.Txt_CountA2.Name = "Txt_CountA2";
            this.Txt_CountA2.Placeholder = "";
            this.Txt_CountA2.ReadOnly = true;
            this.Txt_CountA2.Size = new System.Drawing.Size(57, 22);
            this.Txt_CountA2.TabIndex = 69;
            this.Txt_CountA2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Txt_CountA2.WordWrap = false;
            // 
            // Lbl_CopyCount
            // 
            this.Lbl_CopyCount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_CopyCount.AutoSize = true;
            this.Lbl_CopyCount.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CopyCount.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_CopyCount;
            this.Lbl_CopyCount.Location = new System.Drawing.Point(4, 24);
            this.Lbl_CopyCount.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Lbl_CopyCount.Name = "Lbl_CopyCount";
            this.Lbl_CopyCount.Size = new System.Drawing.Size(0, 23);
            this.Lbl_CopyCount.TabIndex = 0;
            // 
            // Lbl_A1
            // 
            this.Lbl_A1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_A1.AutoSize = true;
            this.Lbl_A1.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_A1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_A1;
            this.Lbl_A1.Location = new System.Drawing.Point(88, 0);
            this.Lbl_A1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_A1.Name = "Lbl_A1";
            this.Lbl_A1.Size = new System.Drawing.Size(0, 23);
            this.Lbl_A1.TabIndex = 1;
            // 
            // Lbl_A2
            // 
            this.Lbl_A2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_A2.AutoSize = true;
            this.Lbl_A2.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_A2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_A2;
            this.Lbl_A2.Location = new System.Drawing.Point(249, 0);
            this.Lbl_A2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_A2.Name = "Lbl_A2";
            this.Lbl_A2.Size = new System.Drawing.Size(0, 23);
            this.Lbl_A2.TabIndex = 2;
            // 
            // Lbl_A3
            // 
            this.Lbl_A3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_A3.AutoSize = true;
            this.Lbl_A3.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_A3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_A3;
            this.Lbl_A3.Location = new System.Drawing.Point(410, 0);
            this.Lbl_A3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_A3.Name = "Lbl_A3";
            this.Lbl_A3.Size = new System.Drawing.Size(0, 23);
            this.Lbl_A3.TabIndex = 3;
            // 
            // Lbl_A4
            // 
            this.Lbl_A4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_A4.AutoSize = true;
            this.Lbl_A4.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_A4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_A4;
            this.Lbl_A4.Location = new System.Drawing.Point(571, 0);
            this.Lbl_A4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_A4.Name = "Lbl_A4";
            this.Lbl_A4.Size = new System.Drawing.Size(0, 23);
            this.Lbl_A4.TabIndex = 4;
            // 
            // Lbl_CopyTotal
            // 
            this.Lbl_CopyTotal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_CopyTotal.AutoSize = true;
            this.Lbl_CopyTotal.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CopyTotal.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_CopyTotal;
            this.Lbl_CopyTotal.Location = new System.Drawing.Point(733, 0);
            this.Lbl_CopyTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_CopyTotal.Name = "Lbl_CopyTotal";
            this.Lbl_CopyTotal.Size = new System.Drawing.Size(0, 23);
            this.Lbl_CopyTotal.TabIndex = 5;
            // 
            // Txt_CountA1
            // 
            this.Txt_CountA1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_CountA1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_CountA1.Location = new System.Drawing.Point(60, 24);
            this.Txt_CountA1.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_CountA1.MaxLength = 6;
            this.Txt_CountA1.Name = "Txt_CountA1";
            this.Txt_CountA1.Placeholder = "";
            this.Txt_CountA1.ReadOnly = true;
            this.Txt_CountA1.Size = new System.Drawing.Size(57, 22);
            this.Txt_CountA1.TabIndex = 68;
            this.Txt_CountA1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Txt_CountA1.WordWrap = false;
            // 
            // Lbl_SendTo
            // 
            this.Lbl_SendTo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Lbl_SendTo.AutoSize = true;
            this.Lbl_SendTo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_SendTo;
            this.Lbl_SendTo.Location = new System.Drawing.Point(4, 279);
            this.Lbl_SendTo.Margin = new System.Windows.Forms.Padding(4);
            this.Lbl_SendTo.Name = "Lbl_SendTo";
            this.Lbl_SendTo.Size = new System.Drawing.Size(0, 23);
            this.Lbl_SendTo.TabIndex = 34;
            // 
            // dmsLabel1
            // 
            this.dmsLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.dmsLabel1.Location = new System.Drawing.Point(4, 533);
            this.dmsLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.dmsLabel1.MinimumSize = new System.Drawing.Size(95, 1);
            this.dmsLabel1.Name = "dmsLabel1";
            this.dmsLabel1.Size = new System.Drawing.Size(95, 1);
            this.dmsLabel1.TabIndex = 39;
            this.dmsLabel1.Text = "配布先";
            // 
            // Chk_OriNormal
            // 
            this.Chk_OriNormal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Chk_OriNormal.AutoSize = true;
            this.Chk_OriNormal.Cursor = System.Windows.Forms.Cursors.Default;
            this.Chk_OriNormal.Location = new System.Drawing.Point(242, 33);
            this.Chk_OriNormal.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Chk_OriNormal.Name = "Chk_OriNormal";
            this.Chk_OriNormal.Size = new System.Drawing.Size(62, 27);
            this.Chk_OriNormal.TabIndex = 4;
            this.Chk_OriNormal.Text = "普通";
            this.Chk_OriNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Chk_OriNormal.UseVisualStyleBackColor = true;
            this.Chk_OriNormal.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_OriFile
            // 
            this.Chk_OriFile.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Chk_OriFile.AutoSize = true;
            this.Chk_OriFile.Location = new System.Drawing.Point(107, 33);
            this.Chk_OriFile.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Chk_OriFile.Name = "Chk_OriFile";
            this.Chk_OriFile.Size = new System.Drawing.Size(92, 27);
            this.Chk_OriFile.TabIndex = 3;
            this.Chk_OriFile.Text = "ファイル";
            this.Chk_OriFile.UseVisualStyleBackColor = true;
            this.Chk_OriFile.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_A3ToA4
            // 
            this.Chk_A3ToA4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Chk_A3ToA4.AutoSize = true;
            this.Pnl_Settings.SetColumnSpan(this.Chk_A3ToA4, 2);
            this.Chk_A3ToA4.Location = new System.Drawing.Point(622, 94);
            this.Chk_A3ToA4.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Chk_A3ToA4.Name = "Chk_A3ToA4";
            this.Chk_A3ToA4.Size = new System.Drawing.Size(85, 27);
            this.Chk_A3ToA4.TabIndex = 28;
            this.Chk_A3ToA4.Text = "A3をA4";
            this.Chk_A3ToA4.UseVisualStyleBackColor = true;
            this.Chk_A3ToA4.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_UpperA2ToA3
            // 
            this.Chk_UpperA2ToA3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Chk_UpperA2ToA3.AutoSize = true;
            this.Pnl_Settings.SetColumnSpan(this.Chk_UpperA2ToA3, 2);
            this.Chk_UpperA2ToA3.Location = new System.Drawing.Point(515, 152);
            this.Chk_UpperA2ToA3.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Chk_UpperA2ToA3.Name = "Chk_UpperA2ToA3";
            this.Chk_UpperA2ToA3.Size = new System.Drawing.Size(99, 27);
            this.Chk_UpperA2ToA3.TabIndex = 31;
            this.Chk_UpperA2ToA3.Text = "A1,2をA3";
            this.Chk_UpperA2ToA3.UseVisualStyleBackColor = true;
            this.Chk_UpperA2ToA3.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_A1ToA2
            // 
            this.Chk_A1ToA2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Chk_A1ToA2.AutoSize = true;
            this.Pnl_Settings.SetColumnSpan(this.Chk_A1ToA2, 2);
            this.Chk_A1ToA2.Location = new System.Drawing.Point(622, 123);
            this.Chk_A1ToA2.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Chk_A1ToA2.Name = "Chk_A1ToA2";
            this.Chk_A1ToA2.Size = new System.Drawing.Size(85, 27);
            this.Chk_A1ToA2.TabIndex = 30;
            this.Chk_A1ToA2.Text = "A1をA2";
            this.Chk_A1ToA2.UseVisualStyleBackColor = true;
            this.Chk_A1ToA2.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_A2ToA3
            // 
            this.Chk_A2ToA3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Chk_A2ToA3.AutoSize = true;
            this.Pnl_Settings.SetColumnSpan(this.Chk_A2ToA3, 2);
            this.Chk_A2ToA3.Location = new System.Drawing.Point(515, 123);
            this.Chk_A2ToA3.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Chk_A2ToA3.Name = "Chk_A2ToA3";
            this.Chk_A2ToA3.Size = new System.Drawing.Size(85, 27);
            this.Chk_A2ToA3.TabIndex = 29;
            this.Chk_A2ToA3.Text = "A2をA3";
            this.Chk_A2ToA3.UseVisualStyleBackColor = true;
            this.Chk_A2ToA3.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Txt_FeeEtc
            // 
            this.Txt_FeeEtc.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Pnl_Settings.SetColumnSpan(this.Txt_FeeEtc, 3);
            this.Txt_FeeEtc.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_FeeEtc.Location = new System.Drawing.Point(515, 181);
            this.Txt_FeeEtc.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_FeeEtc.MaxLength = 5;
            this.Txt_FeeEtc.Name = "Txt_FeeEtc";
            this.Txt_FeeEtc.Placeholder = "";
            this.Txt_FeeEtc.Size = new System.Drawing.Size(127, 28);
            this.Txt_FeeEtc.TabIndex = 19;
            this.Txt_FeeEtc.WordWrap = false;
            this.Txt_FeeEtc.Enter += new System.EventHandler(this.onFocusEnter);
            this.Txt_FeeEtc.Leave += new System.EventHandler(this.onFocusLeave);
            // 
            // Lbl_FeeEtc
            // 
            this.Lbl_FeeEtc.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Lbl_FeeEtc.AutoSize = true;
            this.Lbl_FeeEtc.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_FeeEtc;
            this.Lbl_FeeEtc.Location = new System.Drawing.Point(468, 183);
            this.Lbl_FeeEtc.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Lbl_FeeEtc.MinimumSize = new System.Drawing.Size(26, 0);
            this.Lbl_FeeEtc.Name = "Lbl_FeeEtc";
            this.Lbl_FeeEtc.Size = new System.Drawing.Size(26, 23);
            this.Lbl_FeeEtc.TabIndex = 18;
            // 
            // Chk_StampSonae
            // 
            this.Chk_StampSonae.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Chk_StampSonae.AutoSize = true;
            this.Pnl_Settings.SetColumnSpan(this.Chk_StampSonae, 2);
            this.Chk_StampSonae.Location = new System.Drawing.Point(622, 1);
            this.Chk_StampSonae.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Chk_StampSonae.Name = "Chk_StampSonae";
            this.Chk_StampSonae.Size = new System.Drawing.Size(62, 27);
            this.Chk_StampSonae.TabIndex = 22;
            this.Chk_StampSonae.Text = "備付";
            this.Chk_StampSonae.UseVisualStyleBackColor = true;
            this.Chk_StampSonae.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_StampCorrection
            // 
            this.Chk_StampCorrection.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Chk_StampCorrection.AutoSize = true;
            this.Pnl_Settings.SetColumnSpan(this.Chk_StampCorrection, 2);
            this.Chk_StampCorrection.Location = new System.Drawing.Point(715, 1);
            this.Chk_StampCorrection.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Chk_StampCorrection.Name = "Chk_StampCorrection";
            this.Chk_StampCorrection.Size = new System.Drawing.Size(62, 27);
            this.Chk_StampCorrection.TabIndex = 23;
            this.Chk_StampCorrection.Text = "訂交";
            this.Chk_StampCorrection.UseVisualStyleBackColor = true;
            this.Chk_StampCorrection.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_StampReference
            // 
            this.Chk_StampReference.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Chk_StampReference.AutoSize = true;
            this.Pnl_Settings.SetColumnSpan(this.Chk_StampReference, 2);
            this.Chk_StampReference.Location = new System.Drawing.Point(515, 33);
            this.Chk_StampReference.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Chk_StampReference.Name = "Chk_StampReference";
            this.Chk_StampReference.Size = new System.Drawing.Size(62, 27);
            this.Chk_StampReference.TabIndex = 24;
            this.Chk_StampReference.Text = "参考";
            this.Chk_StampReference.UseVisualStyleBackColor = true;
            this.Chk_StampReference.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_StampApproval
            // 
            this.Chk_StampApproval.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Chk_StampApproval.AutoSize = true;
            this.Pnl_Settings.SetColumnSpan(this.Chk_StampApproval, 2);
            this.Chk_StampApproval.Location = new System.Drawing.Point(622, 33);
            this.Chk_StampApproval.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_StampApproval.Name = "Chk_StampApproval";
            this.Chk_StampApproval.Size = new System.Drawing.Size(62, 27);
            this.Chk_StampApproval.TabIndex = 25;
            this.Chk_StampApproval.Text = "承認";
            this.Chk_StampApproval.UseVisualStyleBackColor = true;
            this.Chk_StampApproval.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Pnl_ConfigExCol
            // 
            this.Pnl_ConfigExCol.AutoSize = true;
            this.Pnl_ConfigExCol.Controls.Add(this.Img_Config);
            this.Pnl_ConfigExCol.Controls.Add(this.Lbl_Config);
            this.Pnl_ConfigExCol.Location = new System.Drawing.Point(0, 88);
            this.Pnl_ConfigExCol.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_ConfigExCol.Name = "Pnl_ConfigExCol";
            this.Pnl_ConfigExCol.Size = new System.Drawing.Size(79, 28);
            this.Pnl_ConfigExCol.TabIndex = 2;
            this.Pnl_ConfigExCol.WrapContents = false;
            // 
            // Img_Config
            // 
            this.Img_Config.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Img_Config.Location = new System.Drawing.Point(4, 4);
            this.Img_Config.Margin = new System.Windows.Forms.Padding(4);
            this.Img_Config.Name = "Img_Config";
            this.Img_Config.Size = new System.Drawing.Size(24, 20);
            this.Img_Config.TabIndex = 7;
            this.Img_Config.TabStop = false;
            this.Img_Config.Click += new System.EventHandler(this.Img_Config_Click);
            // 
            // Lbl_Config
            // 
            this.Lbl_Config.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.Lbl_Config.AutoSize = true;
            this.Lbl_Config.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GP0003_Config;
        }
    }
}
