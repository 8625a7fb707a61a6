namespace DrawingManagementParking.Window
{
    partial class G8002PR_CopyRequest_N
    {
        private void InitializeComponentPart2()
        {
            this.Lbl_ShijishoBusuMeisai.Name = "Lbl_ShijishoBusuMeisai";
            this.Lbl_ShijishoBusuMeisai.Size = new global::System.Drawing.Size(0, 18);
            this.Lbl_ShijishoBusuMeisai.TabIndex = 0;
            //
            // Txt_BusuShijisho_A1
            //
            this.Txt_BusuShijisho_A1.Location = new System.Drawing.Point(192, 72);
            this.Txt_BusuShijisho_A1.Name = "Txt_BusuShijisho_A1";
            this.Txt_BusuShijisho_A1.Placeholder = "";
            this.Txt_BusuShijisho_A1.Size = new System.Drawing.Size(100, 23);
            this.Txt_BusuShijisho_A1.TabIndex = 0;
            this.Txt_BusuShijisho_A1.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_BusuShijisho_A1.WordWrap = false;
            //
            // Txt_BusuShijisho_A2
            //
            this.Txt_BusuShijisho_A2.Location = new System.Drawing.Point(318, 72);
            this.Txt_BusuShijisho_A2.Name = "Txt_BusuShijisho_A2";
            this.Txt_BusuShijisho_A2.Placeholder = "";
            this.Txt_BusuShijisho_A2.Size = new System.Drawing.Size(100, 23);
            this.Txt_BusuShijisho_A2.TabIndex = 0;
            this.Txt_BusuShijisho_A2.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_BusuShijisho_A2.WordWrap = false;
            //
            // Txt_BusuShijisho_A3
            //
            this.Txt_BusuShijisho_A3.Location = new System.Drawing.Point(444, 72);
            this.Txt_BusuShijisho_A3.Name = "Txt_BusuShijisho_A3";
            this.Txt_BusuShijisho_A3.Placeholder = "";
            this.Txt_BusuShijisho_A3.Size = new System.Drawing.Size(100, 23);
            this.Txt_BusuShijisho_A3.TabIndex = 0;
            this.Txt_BusuShijisho_A3.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_BusuShijisho_A3.WordWrap = false;
            //
            // Txt_BusuShijisho_A4
            //
            this.Txt_BusuShijisho_A4.Location = new System.Drawing.Point(570, 72);
            this.Txt_BusuShijisho_A4.Name = "Txt_BusuShijisho_A4";
            this.Txt_BusuShijisho_A4.Placeholder = "";
            this.Txt_BusuShijisho_A4.Size = new System.Drawing.Size(100, 23);
            this.Txt_BusuShijisho_A4.TabIndex = 0;
            this.Txt_BusuShijisho_A4.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_BusuShijisho_A4.WordWrap = false;
            //
            // Lbl_BuhinhyoShijishoPrintBusu
            //
            this.Lbl_BuhinhyoShijishoPrintBusu.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_BuhinhyoShijishoPrintBusu.AutoSize = true;
            this.Lbl_BuhinhyoShijishoPrintBusu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BuhinhyoShijishoPrintBusu;
            this.Lbl_BuhinhyoShijishoPrintBusu.Location = new System.Drawing.Point(30, 99);
            this.Lbl_BuhinhyoShijishoPrintBusu.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_BuhinhyoShijishoPrintBusu.Name = "Lbl_BuhinhyoShijishoPrintBusu";
            this.Lbl_BuhinhyoShijishoPrintBusu.Size = new global::System.Drawing.Size(0, 18);
            this.Lbl_BuhinhyoShijishoPrintBusu.TabIndex = 0;
            //
            // Lbl_BuhinhyoShijishoPrintBusu_A1
            //
            this.Lbl_BuhinhyoShijishoPrintBusu_A1.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.Lbl_BuhinhyoShijishoPrintBusu_A1.AutoSize = true;
            this.Lbl_BuhinhyoShijishoPrintBusu_A1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BuhinhyoShijishoPrintBusu_A1;
            this.Lbl_BuhinhyoShijishoPrintBusu_A1.Location = new System.Drawing.Point(242, 99);
            this.Lbl_BuhinhyoShijishoPrintBusu_A1.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_BuhinhyoShijishoPrintBusu_A1.Name = "Lbl_BuhinhyoShijishoPrintBusu_A1";
            this.Lbl_BuhinhyoShijishoPrintBusu_A1.Size = new global::System.Drawing.Size(0, 18);
            this.Lbl_BuhinhyoShijishoPrintBusu_A1.TabIndex = 0;
            //
            // Lbl_BuhinhyoShijishoPrintBusu_A2
            //
            this.Lbl_BuhinhyoShijishoPrintBusu_A2.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.Lbl_BuhinhyoShijishoPrintBusu_A2.AutoSize = true;
            this.Lbl_BuhinhyoShijishoPrintBusu_A2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BuhinhyoShijishoPrintBusu_A2;
            this.Lbl_BuhinhyoShijishoPrintBusu_A2.Location = new System.Drawing.Point(368, 99);
            this.Lbl_BuhinhyoShijishoPrintBusu_A2.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_BuhinhyoShijishoPrintBusu_A2.Name = "Lbl_BuhinhyoShijishoPrintBusu_A2";
            this.Lbl_BuhinhyoShijishoPrintBusu_A2.Size = new global::System.Drawing.Size(0, 18);
            this.Lbl_BuhinhyoShijishoPrintBusu_A2.TabIndex = 0;
            //
            // Lbl_BuhinhyoShijishoPrintBusu_A3
            //
            this.Lbl_BuhinhyoShijishoPrintBusu_A3.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.Lbl_BuhinhyoShijishoPrintBusu_A3.AutoSize = true;
            this.Lbl_BuhinhyoShijishoPrintBusu_A3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BuhinhyoShijishoPrintBusu_A3;
            this.Lbl_BuhinhyoShijishoPrintBusu_A3.Location = new System.Drawing.Point(494, 99);
            this.Lbl_BuhinhyoShijishoPrintBusu_A3.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_BuhinhyoShijishoPrintBusu_A3.Name = "Lbl_BuhinhyoShijishoPrintBusu_A3";
            this.Lbl_BuhinhyoShijishoPrintBusu_A3.Size = new global::System.Drawing.Size(0, 18);
            this.Lbl_BuhinhyoShijishoPrintBusu_A3.TabIndex = 0;
            //
            // Lbl_BuhinhyoShijishoPrintBusu_A4
            //
            this.Lbl_BuhinhyoShijishoPrintBusu_A4.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.Lbl_BuhinhyoShijishoPrintBusu_A4.AutoSize = true;
            this.Lbl_BuhinhyoShijishoPrintBusu_A4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BuhinhyoShijishoPrintBusu_A4;
            this.Lbl_BuhinhyoShijishoPrintBusu_A4.Location = new System.Drawing.Point(620, 99);
            this.Lbl_BuhinhyoShijishoPrintBusu_A4.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_BuhinhyoShijishoPrintBusu_A4.Name = "Lbl_BuhinhyoShijishoPrintBusu_A4";
            this.Lbl_BuhinhyoShijishoPrintBusu_A4.Size = new global::System.Drawing.Size(0, 18);
            this.Lbl_BuhinhyoShijishoPrintBusu_A4.TabIndex = 0;
            //
            // Lbl_GenzukoKomoku
            //
            this.Lbl_GenzukoKomoku.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.Lbl_GenzukoKomoku.AutoSize = true;
            this.Lbl_GenzukoKomoku.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GenzukoKomoku;
            this.Lbl_GenzukoKomoku.Location = new System.Drawing.Point(726, 99);
            this.Lbl_GenzukoKomoku.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_GenzukoKomoku.Name = "Lbl_GenzukoKomoku";
            this.Lbl_GenzukoKomoku.Size = new global::System.Drawing.Size(0, 18);
            this.Lbl_GenzukoKomoku.TabIndex = 0;
            this.Lbl_GenzukoKomoku.Visible = false;
            //
            // Txt_BusuBuhinhyoAndShijisho
            //
            this.Txt_BusuBuhinhyoAndShijisho.Location = new System.Drawing.Point(30, 121);
            this.Txt_BusuBuhinhyoAndShijisho.Name = "Txt_BusuBuhinhyoAndShijisho";
            this.Txt_BusuBuhinhyoAndShijisho.Placeholder = "";
            this.Txt_BusuBuhinhyoAndShijisho.Size = new global::System.Drawing.Size(100, 23);
            this.Txt_BusuBuhinhyoAndShijisho.TabIndex = 88;
            this.Txt_BusuBuhinhyoAndShijisho.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_BusuBuhinhyoAndShijisho.WordWrap = false;
            this.Txt_BusuBuhinhyoAndShijisho.Enter += new global::System.EventHandler(this.onFocusEnter);
            this.Txt_BusuBuhinhyoAndShijisho.Leave += new global::System.EventHandler(this.onFocusLeave);
            //
            // Lbl_BuhinhyoShijishoBusuMeisai
            //
            this.Lbl_BuhinhyoShijishoBusuMeisai.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_BuhinhyoShijishoBusuMeisai.AutoSize = true;
            this.Lbl_BuhinhyoShijishoBusuMeisai.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BuhinhyoShijishoBusuMeisai;
            this.Lbl_BuhinhyoShijishoBusuMeisai.Location = new System.Drawing.Point(186, 123);
            this.Lbl_BuhinhyoShijishoBusuMeisai.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_BuhinhyoShijishoBusuMeisai.Name = "Lbl_BuhinhyoShijishoBusuMeisai";
            this.Lbl_BuhinhyoShijishoBusuMeisai.Size = new global::System.Drawing.Size(0, 18);
            this.Lbl_BuhinhyoShijishoBusuMeisai.TabIndex = 0;
            //
            // Txt_BusuBuhinhyoAndShijisho_A1
            //
            this.Txt_BusuBuhinhyoAndShijisho_A1.Location = new System.Drawing.Point(192, 121);
            this.Txt_BusuBuhinhyoAndShijisho_A1.Name = "Txt_BusuBuhinhyoAndShijisho_A1";
            this.Txt_BusuBuhinhyoAndShijisho_A1.Placeholder = "";
            this.Txt_BusuBuhinhyoAndShijisho_A1.Size = new global::System.Drawing.Size(100, 23);
            this.Txt_BusuBuhinhyoAndShijisho_A1.TabIndex = 0;
            this.Txt_BusuBuhinhyoAndShijisho_A1.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_BusuBuhinhyoAndShijisho_A1.WordWrap = false;
            //
            // Txt_BusuBuhinhyoAndShijisho_A2
            //
            this.Txt_BusuBuhinhyoAndShijisho_A2.Location = new System.Drawing.Point(318, 121);
            this.Txt_BusuBuhinhyoAndShijisho_A2.Name = "Txt_BusuBuhinhyoAndShijisho_A2";
            this.Txt_BusuBuhinhyoAndShijisho_A2.Placeholder = "";
            this.Txt_BusuBuhinhyoAndShijisho_A2.Size = new global::System.Drawing.Size(100, 23);
            this.Txt_BusuBuhinhyoAndShijisho_A2.TabIndex = 0;
            this.Txt_BusuBuhinhyoAndShijisho_A2.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_BusuBuhinhyoAndShijisho_A2.WordWrap = false;
            //
            // Txt_BusuBuhinhyoAndShijisho_A3
            //
            this.Txt_BusuBuhinhyoAndShijisho_A3.Location = new System.Drawing.Point(444, 121);
            this.Txt_BusuBuhinhyoAndShijisho_A3.Name = "Txt_BusuBuhinhyoAndShijisho_A3";
            this.Txt_BusuBuhinhyoAndShijisho_A3.Placeholder = "";
            this.Txt_BusuBuhinhyoAndShijisho_A3.Size = new global::System.Drawing.Size(100, 23);
            this.Txt_BusuBuhinhyoAndShijisho_A3.TabIndex = 0;
            this.Txt_BusuBuhinhyoAndShijisho_A3.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_BusuBuhinhyoAndShijisho_A3.WordWrap = false;
            //
            // Txt_BusuBuhinhyoAndShijisho_A4
            //
            this.Txt_BusuBuhinhyoAndShijisho_A4.Location = new System.Drawing.Point(570, 121);
            this.Txt_BusuBuhinhyoAndShijisho_A4.Name = "Txt_BusuBuhinhyoAndShijisho_A4";
            this.Txt_BusuBuhinhyoAndShijisho_A4.Placeholder = "";
            this.Txt_BusuBuhinhyoAndShijisho_A4.Size = new global::System.Drawing.Size(100, 23);
            this.Txt_BusuBuhinhyoAndShijisho_A4.TabIndex = 0;
            this.Txt_BusuBuhinhyoAndShijisho_A4.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_BusuBuhinhyoAndShijisho_A4.WordWrap = false;
            //
            // Lbl_CompletePrintBusu
            //
            this.Lbl_CompletePrintBusu.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.Lbl_CompletePrintBusu.AutoSize = true;
            this.Lbl_CompletePrintBusu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CompletePrintBusu;
            this.Lbl_CompletePrintBusu.Location = new System.Drawing.Point(726, 123);
            this.Lbl_CompletePrintBusu.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_CompletePrintBusu.Name = "Lbl_CompletePrintBusu";
            this.Lbl_CompletePrintBusu.Size = new global::System.Drawing.Size(0, 18);
            this.Lbl_CompletePrintBusu.TabIndex = 0;
            this.Lbl_CompletePrintBusu.Visible = false;
            //
            // Txt_CompletePrintBusu
            //
            this.Txt_CompletePrintBusu.Location = new System.Drawing.Point(732, 121);
            this.Txt_CompletePrintBusu.Name = "Txt_CompletePrintBusu";
            this.Txt_CompletePrintBusu.Placeholder = "";
            this.Txt_CompletePrintBusu.Size = new System.Drawing.Size(100, 23);
            this.Txt_CompletePrintBusu.TabIndex = 89;
            this.Txt_CompletePrintBusu.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_CompletePrintBusu.Visible = false;
            this.Txt_CompletePrintBusu.WordWrap = false;
            //
            // Lbl_RemainBusu
            //
            this.Lbl_RemainBusu.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.Lbl_RemainBusu.AutoSize = true;
            this.Lbl_RemainBusu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Remain;
            this.Lbl_RemainBusu.Location = new System.Drawing.Point(964, 123);
            this.Lbl_RemainBusu.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RemainBusu.Name = "Lbl_RemainBusu";
            this.Lbl_RemainBusu.Size = new global::System.Drawing.Size(0, 18);
            this.Lbl_RemainBusu.TabIndex = 0;
            this.Lbl_RemainBusu.Visible = false;
            //
            // Txt_RemainBusu
            //
            this.Txt_RemainBusu.Location = new System.Drawing.Point(970, 121);
            this.Txt_RemainBusu.Name = "Txt_RemainBusu";
            this.Txt_RemainBusu.Placeholder = "";
            this.Txt_RemainBusu.Size = new System.Drawing.Size(100, 23);
            this.Txt_RemainBusu.TabIndex = 90;
            this.Txt_RemainBusu.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_RemainBusu.Visible = false;
            this.Txt_RemainBusu.WordWrap = false;
            //
            //  Pnl_ConfigExCol
            //
            this.Pnl_ConfigExCol.AutoSize = true;
            this.Pnl_ConfigExCol.Controls.Add(this.Img_Config);
            this.Pnl_ConfigExCol.Controls.Add(this.Lbl_Config);
            this.Pnl_ConfigExCol.Location = new System.Drawing.Point(0, 130);
            this.Pnl_ConfigExCol.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Pnl_ConfigExCol.Name = "Pnl_ConfigExCol";
            this.Pnl_ConfigExCol.Size = new System.Drawing.Size(61, 22);
            this.Pnl_ConfigExCol.TabIndex = 0;
            this.Pnl_ConfigExCol.WrapContents = false;
            //
            //  Img_Config
            //
            this.Img_Config.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Img_Config.Location = new System.Drawing.Point(3, 3);
            this.Img_Config.Name = "Img_Config";
            this.Img_Config.Size = new System.Drawing.Size(19, 16);
            this.Img_Config.TabIndex = 0;
            this.Img_Config.TabStop = false;
            this.Img_Config.Click += new global::System.EventHandler(this.Img_Config_Click);
            //
            //  Lbl_Config
            //
            this.Lbl_Config.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Config.AutoSize = true;
            this.Lbl_Config.LabelTypeId = DrawingManagementCommon.Lang.LabelId.EditLayoutSettings;
            this.Lbl_Config.Location = new System.Drawing.Point(28, 2);
            this.Lbl_Config.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_Config.Name = "Lbl_Config";
            this.Lbl_Config.Size = new System.Drawing.Size(30, 18);
            this.Lbl_Config.TabIndex = 0;
            //
            //  Pnl_Settings
            //
            this.Pnl_Settings.ColumnCount = 23;
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 110F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 45F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 54F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.Pnl_Settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Settings.Controls.Add(this.Lbl_Paper, 0, 0);
            this.Pnl_Settings.Controls.Add(this.Lbl_Ori, 0, 1);
            this.Pnl_Settings.Controls.Add(this.Lbl_Shiage, 0, 2);
            this.Pnl_Settings.Controls.Add(this.Lbl_Daishi, 0, 4);
            this.Pnl_Settings.Controls.Add(this.Lbl_OutputTarget, 0, 5);
            this.Pnl_Settings.Controls.Add(this.Lbl_Hyojyunzu, 0, 6);
            this.Pnl_Settings.Controls.Add(this.Lbl_Douitsu, 0, 8);
            this.Pnl_Settings.Controls.Add(this.Lbl_Nyushukko, 0, 10);
            this.Pnl_Settings.Controls.Add(this.Lbl_Henkyaku, 0, 11);
            this.Pnl_Settings.Controls.Add(this.Lbl_DeliveryDate, 0, 13);
            this.Pnl_Settings.Controls.Add(this.Lbl_Bikou, 0, 15);
            this.Pnl_Settings.Controls.Add(this.Lbl_SeihonSize, 12, 2);
            this.Pnl_Settings.Controls.Add(this.Lbl_HyoshiSakusei, 12, 3);
            this.Pnl_Settings.Controls.Add(this.Lbl_InsatsuyoshiSize, 12, 5);
            this.Pnl_Settings.Controls.Add(this.Lbl_Stamp, 12, 11);
            this.Pnl_Settings.Controls.Add(this.Lbl_FeeEtc, 12, 13);
            this.Pnl_Settings.Controls.Add(this.Txt_FeeEtc, 13, 13);
            this.Pnl_Settings.Controls.Add(this.Txt_DeliveryTime, 1, 13);
            this.Pnl_Settings.Controls.Add(this.Txt_Bikou, 1, 15);
            this.Pnl_Settings.Controls.Add(this.Chk_Suetsuke, 12, 0);
            this.Pnl_Settings.Controls.Add(this.Chk_Seihon, 12, 1);
            this.Pnl_Settings.Controls.Add(this.Pnl_PaperType, 1, 0);
            this.Pnl_Settings.Controls.Add(this.Pnl_Ori, 1, 1);
            this.Pnl_Settings.Controls.Add(this.Pnl_Shiage, 1, 2);
            this.Pnl_Settings.Controls.Add(this.Pnl_Daishi, 1, 4);
            this.Pnl_Settings.Controls.Add(this.Pnl_OutputTarget, 1, 5);
            this.Pnl_Settings.Controls.Add(this.Pnl_Hyojunzu, 1, 6);
            this.Pnl_Settings.Controls.Add(this.Pnl_PrintSame, 1, 8);
            this.Pnl_Settings.Controls.Add(this.Pnl_Nyushukko, 1, 10);
            this.Pnl_Settings.Controls.Add(this.Pnl_Henkyaku, 1, 11);
            this.Pnl_Settings.Controls.Add(this.Pnl_Seihon, 13, 1);
            this.Pnl_Settings.Controls.Add(this.Pnl_SeihonSize, 14, 2);
            this.Pnl_Settings.Controls.Add(this.Pnl_HyoushiSakusei, 14, 3);
            this.Pnl_Settings.Controls.Add(this.Pnl_Stamp, 13, 11);
            this.Pnl_Settings.Controls.Add(this.Pnl_SizeColumn, 12, 6);
            this.Pnl_Settings.Controls.Add(this.Pnl_SizeRow, 15, 5);
            this.Pnl_Settings.Controls.Add(this.Pnl_PrintPaperSize, 15, 6);
            this.Pnl_Settings.Controls.Add(this.Lbl_SuetsukeComment, 13, 0);
            this.Pnl_Settings.Location = new System.Drawing.Point(3, 155);
            this.Pnl_Settings.Name = "Pnl_Settings";
            this.Pnl_Settings.RowCount = 18;
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Settings.RowStyles.Add(new System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Settings.Size = new System.Drawing.Size(1023, 520);
            this.Pnl_Settings.TabIndex = 0;
            //
            //  Lbl_Paper
            //
            this.Lbl_Paper.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Paper.AutoSize = true;
            this.Lbl_Paper.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Paper;
            this.Lbl_Paper.Location = new System.Drawing.Point(3, 5);
            this.Lbl_Paper.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Paper.Name = "Lbl_Paper";
            this.Lbl_Paper.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Paper.TabIndex = 0;
            //
            //  Lbl_Ori
            //
            this.Lbl_Ori.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Ori.AutoSize = true;
            this.Lbl_Ori.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Ori;
            this.Lbl_Ori.Location = new System.Drawing.Point(3, 33);
            this.Lbl_Ori.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Ori.Name = "Lbl_Ori";
            this.Lbl_Ori.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Ori.TabIndex = 0;
            //
            //  Lbl_Shiage
            //
            this.Lbl_Shiage.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Shiage.AutoSize = true;
            this.Lbl_Shiage.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Shiage;
            this.Lbl_Shiage.Location = new System.Drawing.Point(3, 61);
            this.Lbl_Shiage.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Shiage.Name = "Lbl_Shiage";
            this.Lbl_Shiage.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Shiage.TabIndex = 0;
            //
            //  Lbl_Daishi
            //
            this.Lbl_Daishi.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Daishi.AutoSize = true;
            this.Lbl_Daishi.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DaishiContent;
            this.Lbl_Daishi.Location = new System.Drawing.Point(3, 125);
            this.Lbl_Daishi.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Daishi.Name = "Lbl_Daishi";
            this.Lbl_Daishi.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Daishi.TabIndex = 0;
            //
            //  Lbl_OutputTarget
            //
            this.Lbl_OutputTarget.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_OutputTarget.AutoSize = true;
            this.Lbl_OutputTarget.LabelTypeId = DrawingManagementCommon.Lang.LabelId.OutputTarget;
            this.Lbl_OutputTarget.Location = new System.Drawing.Point(3, 153);
            this.Lbl_OutputTarget.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_OutputTarget.Name = "Lbl_OutputTarget";
            this.Lbl_OutputTarget.Size = new System.Drawing.Size(0, 18);
            this.Lbl_OutputTarget.TabIndex = 0;
            //
            //  Lbl_Hyojyunzu
            //
            this.Lbl_Hyojyunzu.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Hyojyunzu.AutoSize = true;
            this.Lbl_Hyojyunzu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Hyojunzu;
            this.Lbl_Hyojyunzu.Location = new System.Drawing.Point(3, 181);
            this.Lbl_Hyojyunzu.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Hyojyunzu.Name = "Lbl_Hyojyunzu";
            this.Lbl_Hyojyunzu.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Hyojyunzu.TabIndex = 0;
            //
            //  Lbl_Douitsu
            //
            this.Lbl_Douitsu.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Douitsu.AutoSize = true;
            this.Lbl_Douitsu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PrintSame;
            this.Lbl_Douitsu.Location = new System.Drawing.Point(3, 236);
            this.Lbl_Douitsu.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Douitsu.Name = "Lbl_Douitsu";
            this.Lbl_Douitsu.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Douitsu.TabIndex = 0;
            //
            //  Lbl_Nyushukko
            //
            this.Lbl_Nyushukko.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Nyushukko.AutoSize = true;
            this.Lbl_Nyushukko.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Type;
            this.Lbl_Nyushukko.Location = new System.Drawing.Point(3, 292);
            this.Lbl_Nyushukko.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Nyushukko.Name = "Lbl_Nyushukko";
            this.Lbl_Nyushukko.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Nyushukko.TabIndex = 0;
            //
            //  Lbl_Henkyaku
            //
            this.Lbl_Henkyaku.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Henkyaku.AutoSize = true;
            this.Lbl_Henkyaku.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ReturnedInstruction;
            this.Lbl_Henkyaku.Location = new System.Drawing.Point(3, 320);
            this.Lbl_Henkyaku.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Henkyaku.Name = "Lbl_Henkyaku";
            this.Lbl_Henkyaku.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Henkyaku.TabIndex = 0;
            //
            //  Lbl_DeliveryDate
            //
            this.Lbl_DeliveryDate.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DeliveryDate.AutoSize = true;
            this.Lbl_DeliveryDate.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DeliveryTime;
            this.Lbl_DeliveryDate.Location = new System.Drawing.Point(3, 366);
            this.Lbl_DeliveryDate.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_DeliveryDate.Name = "Lbl_DeliveryDate";
            this.Lbl_DeliveryDate.Size = new System.Drawing.Size(0, 18);
            this.Lbl_DeliveryDate.TabIndex = 0;
            //
            //  Lbl_Bikou
            //
            this.Lbl_Bikou.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Bikou.AutoSize = true;
            this.Lbl_Bikou.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Memo;
            this.Lbl_Bikou.Location = new System.Drawing.Point(3, 409);
            this.Lbl_Bikou.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Bikou.Name = "Lbl_Bikou";
            this.Lbl_Bikou.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Bikou.TabIndex = 0;
            //
            //  Lbl_SeihonSize
            //
            this.Lbl_SeihonSize.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SeihonSize.AutoSize = true;
            this.Pnl_Settings.SetColumnSpan(this.Lbl_SeihonSize, 2);
            this.Lbl_SeihonSize.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SeihonSize;
            this.Lbl_SeihonSize.Location = new System.Drawing.Point(575, 61);
            this.Lbl_SeihonSize.Margin = new global::System.Windows.Forms.Padding(20, 1, 3, 1);
            this.Lbl_SeihonSize.Name = "Lbl_SeihonSize";
            this.Lbl_SeihonSize.Size = new System.Drawing.Size(0, 18);
            this.Lbl_SeihonSize.TabIndex = 0;
            //
            //  Lbl_HyoshiSakusei
            //
            this.Lbl_HyoshiSakusei.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HyoshiSakusei.AutoSize = true;
            this.Pnl_Settings.SetColumnSpan(this.Lbl_HyoshiSakusei, 2);
            this.Lbl_HyoshiSakusei.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HyoshiSakusei;
            this.Lbl_HyoshiSakusei.Location = new System.Drawing.Point(585, 93);
            this.Lbl_HyoshiSakusei.Margin = new global::System.Windows.Forms.Padding(30, 1, 3, 1);
            this.Lbl_HyoshiSakusei.Name = "Lbl_HyoshiSakusei";
            this.Lbl_HyoshiSakusei.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HyoshiSakusei.TabIndex = 0;
            //
            //  Lbl_InsatsuyoshiSize
            //
            this.Lbl_InsatsuyoshiSize.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_InsatsuyoshiSize.AutoSize = true;
            this.Pnl_Settings.SetColumnSpan(this.Lbl_InsatsuyoshiSize, 3);
            this.Lbl_InsatsuyoshiSize.LabelTypeId = DrawingManagementCommon.Lang.LabelId.InsatsuyoshiSize;
            this.Lbl_InsatsuyoshiSize.Location = new System.Drawing.Point(558, 153);
            this.Lbl_InsatsuyoshiSize.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_InsatsuyoshiSize.Name = "Lbl_InsatsuyoshiSize";
            this.Lbl_InsatsuyoshiSize.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InsatsuyoshiSize.TabIndex = 0;
            //
            //  Lbl_Stamp
            //
            this.Lbl_Stamp.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Stamp.AutoSize = true;
            this.Lbl_Stamp.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Stamp;
            this.Lbl_Stamp.Location = new System.Drawing.Point(558, 320);
            this.Lbl_Stamp.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Stamp.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_Stamp.Name = "Lbl_Stamp";
            this.Lbl_Stamp.Size = new System.Drawing.Size(30, 18);
            this.Lbl_Stamp.TabIndex = 0;
            //
            //  Lbl_FeeEtc
            //
            this.Lbl_FeeEtc.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_FeeEtc.AutoSize = true;
            this.Lbl_FeeEtc.LabelTypeId = DrawingManagementCommon.Lang.LabelId.FeeEtc;
            this.Lbl_FeeEtc.Location = new System.Drawing.Point(558, 366);
            this.Lbl_FeeEtc.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_FeeEtc.MinimumSize = new System.Drawing.Size(20, 0);
            this.Lbl_FeeEtc.Name = "Lbl_FeeEtc";
            this.Lbl_FeeEtc.Size = new System.Drawing.Size(20, 18);
            this.Lbl_FeeEtc.TabIndex = 0;
            //
            //  Txt_FeeEtc
            //
            this.Txt_FeeEtc.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_Settings.SetColumnSpan(this.Txt_FeeEtc, 3);
            this.Txt_FeeEtc.ImeMode = global::System.Windows.Forms.ImeMode.Disable;
            this.Txt_FeeEtc.Location = new System.Drawing.Point(612, 364);
            this.Txt_FeeEtc.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_FeeEtc.MaxLength = 5;
            this.Txt_FeeEtc.Name = "Txt_FeeEtc";
            this.Txt_FeeEtc.Placeholder = "";
            this.Txt_FeeEtc.Size = new System.Drawing.Size(100, 23);
            this.Txt_FeeEtc.TabIndex = 80;
            this.Txt_FeeEtc.WordWrap = false;
            this.Txt_FeeEtc.Enter += new global::System.EventHandler(this.onFocusEnter);
            this.Txt_FeeEtc.Leave += new global::System.EventHandler(this.onFocusLeave);
            //
            //  Txt_DeliveryTime
            //
            this.Txt_DeliveryTime.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_Settings.SetColumnSpan(this.Txt_DeliveryTime, 10);
            this.Txt_DeliveryTime.Location = new System.Drawing.Point(113, 364);
            this.Txt_DeliveryTime.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_DeliveryTime.Name = "Txt_DeliveryTime";
            this.Txt_DeliveryTime.Placeholder = "";
            this.Txt_DeliveryTime.Size = new System.Drawing.Size(100, 23);
            this.Txt_DeliveryTime.TabIndex = 45;
            this.Txt_DeliveryTime.WordWrap = false;
            this.Txt_DeliveryTime.Leave += new global::System.EventHandler(this.onFocusLeaveText);
            //
            //  Txt_Bikou
            //
            this.Txt_Bikou.AcceptsReturn = true;
            this.Txt_Bikou.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_Settings.SetColumnSpan(this.Txt_Bikou, 21);
            this.Txt_Bikou.Location = new System.Drawing.Point(113, 409);
            this.Txt_Bikou.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Bikou.MaxLength = 1024;
            this.Txt_Bikou.MinimumSize = new System.Drawing.Size(4, 50);
            this.Txt_Bikou.Multiline = true;
            this.Txt_Bikou.Name = "Txt_Bikou";
            this.Txt_Bikou.Placeholder = "";
            this.Pnl_Settings.SetRowSpan(this.Txt_Bikou, 3);
            this.Txt_Bikou.Size = new System.Drawing.Size(888, 111);
            this.Txt_Bikou.TabIndex = 81;
            this.Txt_Bikou.WordWrap = false;
            this.Txt_Bikou.Leave += new global::System.EventHandler(this.onFocusLeaveText);
            //
            //  Chk_Suetsuke
            //
            this.Chk_Suetsuke.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Suetsuke.AutoSize = true;
            this.Chk_Suetsuke.Location = new System.Drawing.Point(558, 3);
            this.Chk_Suetsuke.Margin = new global::System.Windows.Forms.Padding(3, 3, 0, 3);
            this.Chk_Suetsuke.Name = "Chk_Suetsuke";
            this.Chk_Suetsuke.Size = new System.Drawing.Size(51, 22);
            this.Chk_Suetsuke.TabIndex = 50;
            this.Chk_Suetsuke.Text = "据付";
            this.Chk_Suetsuke.UseVisualStyleBackColor = true;
            this.Chk_Suetsuke.Click += new global::System.EventHandler(this.onCheckBoxClick);
            //
            //  Chk_Seihon
            //
            this.Chk_Seihon.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Seihon.AutoSize = true;
            this.Chk_Seihon.Location = new System.Drawing.Point(558, 31);
            this.Chk_Seihon.Margin = new global::System.Windows.Forms.Padding(3, 3, 0, 3);
            this.Chk_Seihon.Name = "Chk_Seihon";
            this.Chk_Seihon.Size = new System.Drawing.Size(51, 22);
            this.Chk_Seihon.TabIndex = 51;
            this.Chk_Seihon.Text = "製本";
            this.Chk_Seihon.UseVisualStyleBackColor = true;
            this.Chk_Seihon.Click += new global::System.EventHandler(this.onCheckBoxClick);
            //
            //  Pnl_PaperType
            //
            this.Pnl_PaperType.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_PaperType, 10);
            this.Pnl_PaperType.Controls.Add(this.Lbl_PaperType);
            this.Pnl_PaperType.Location = new System.Drawing.Point(113, 3);
            this.Pnl_PaperType.Name = "Pnl_PaperType";
            this.Pnl_PaperType.Size = new System.Drawing.Size(245, 22);
            this.Pnl_PaperType.TabIndex = 0;
            //
            //  Lbl_PaperType
            //
            this.Lbl_PaperType.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_PaperType.AutoSize = true;
            this.Lbl_PaperType.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PaperType;
            this.Lbl_PaperType.Location = new System.Drawing.Point(3, 1);
            this.Lbl_PaperType.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_PaperType.Name = "Lbl_PaperType";
            this.Lbl_PaperType.Size = new System.Drawing.Size(0, 18);
            this.Lbl_PaperType.TabIndex = 0;
            //
            //  Pnl_Ori
            //
            this.Pnl_Ori.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_Ori, 10);
            this.Pnl_Ori.Controls.Add(this.Chk_OriFuyo);
            this.Pnl_Ori.Controls.Add(this.Lbl_OriSlash1);
            this.Pnl_Ori.Controls.Add(this.Chk_OriFile);
            this.Pnl_Ori.Controls.Add(this.Lbl_OriSlash2);
            this.Pnl_Ori.Controls.Add(this.Chk_OriNormal);
            this.Pnl_Ori.Location = new System.Drawing.Point(113, 31);
            this.Pnl_Ori.Name = "Pnl_Ori";
            this.Pnl_Ori.Size = new System.Drawing.Size(245, 22);
            this.Pnl_Ori.TabIndex = 0;
            //
            //  Chk_OriFuyo
            //
            this.Chk_OriFuyo.AutoSize = true;
            this.Chk_OriFuyo.Location = new System.Drawing.Point(3, 0);
            this.Chk_OriFuyo.Margin = new global::System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Chk_OriFuyo.Name = "Chk_OriFuyo";
            this.Chk_OriFuyo.Size = new System.Drawing.Size(50, 22);
            this.Chk_OriFuyo.TabIndex = 21;
            this.Chk_OriFuyo.TabStop = true;
            this.Chk_OriFuyo.Text = "不要";
            this.Chk_OriFuyo.UseVisualStyleBackColor = true;
            this.Chk_OriFuyo.Click += new global::System.EventHandler(this.onRadioButtonClick);
            //
            //  Lbl_OriSlash1
            //
            this.Lbl_OriSlash1.AutoSize = true;
            this.Lbl_OriSlash1.Location = new System.Drawing.Point(53, 1);
            this.Lbl_OriSlash1.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_OriSlash1.Name = "Lbl_OriSlash1";
            this.Lbl_OriSlash1.Size = new System.Drawing.Size(13, 18);
            this.Lbl_OriSlash1.TabIndex = 0;
            this.Lbl_OriSlash1.Text = "/";
            //
            //  Chk_OriFile
            //
            this.Chk_OriFile.AutoSize = true;
            this.Chk_OriFile.Location = new System.Drawing.Point(66, 0);
            this.Chk_OriFile.Margin = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Chk_OriFile.Name = "Chk_OriFile";
            this.Chk_OriFile.Size = new System.Drawing.Size(74, 22);
            this.Chk_OriFile.TabIndex = 22;
            this.Chk_OriFile.TabStop = true;
            this.Chk_OriFile.Text = "ファイル";
            this.Chk_OriFile.UseVisualStyleBackColor = true;
            this.Chk_OriFile.Click += new global::System.EventHandler(this.onRadioButtonClick);
            //
            //  Lbl_OriSlash2
            //
            this.Lbl_OriSlash2.AutoSize = true;
            this.Lbl_OriSlash2.Location = new System.Drawing.Point(140, 1);
            this.Lbl_OriSlash2.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_OriSlash2.Name = "Lbl_OriSlash2";
            this.Lbl_OriSlash2.Size = new System.Drawing.Size(13, 18);
            this.Lbl_OriSlash2.TabIndex = 0;
            this.Lbl_OriSlash2.Text = "/";
            //
            //  Chk_OriNormal
            //
            this.Chk_OriNormal.AutoSize = true;
            this.Chk_OriNormal.Location = new System.Drawing.Point(153, 0);
            this.Chk_OriNormal.Margin = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Chk_OriNormal.Name = "Chk_OriNormal";
            this.Chk_OriNormal.Size = new System.Drawing.Size(50, 22);
            this.Chk_OriNormal.TabIndex = 23;
            this.Chk_OriNormal.TabStop = true;
            this.Chk_OriNormal.Text = "普通";
            this.Chk_OriNormal.UseVisualStyleBackColor = true;
            this.Chk_OriNormal.Click += new global::System.EventHandler(this.onRadioButtonClick);
            //
            //  Pnl_Shiage
            //
            this.Pnl_Shiage.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_Shiage, 10);
            this.Pnl_Shiage.Controls.Add(this.Chk_ShiageFuyo);
            this.Pnl_Shiage.Controls.Add(this.Lbl_ShiageSlash1);
            this.Pnl_Shiage.Controls.Add(this.Chk_Hodome);
            this.Pnl_Shiage.Controls.Add(this.Lbl_ShiageSlash2);
            this.Pnl_Shiage.Controls.Add(this.Chk_AnaAke);
            this.Pnl_Shiage.Location = new System.Drawing.Point(113, 59);
            this.Pnl_Shiage.Name = "Pnl_Shiage";
            this.Pnl_Shiage.Size = new System.Drawing.Size(245, 22);
            this.Pnl_Shiage.TabIndex = 0;
            //
            //  Chk_ShiageFuyo
            //
            this.Chk_ShiageFuyo.AutoSize = true;
            this.Chk_ShiageFuyo.Location = new System.Drawing.Point(3, 0);
            this.Chk_ShiageFuyo.Margin = new global::System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Chk_ShiageFuyo.Name = "Chk_ShiageFuyo";
            this.Chk_ShiageFuyo.Size = new System.Drawing.Size(51, 22);
            this.Chk_ShiageFuyo.TabIndex = 24;
            this.Chk_ShiageFuyo.Text = "不要";
            this.Chk_ShiageFuyo.UseVisualStyleBackColor = true;
            this.Chk_ShiageFuyo.Click += new global::System.EventHandler(this.onCheckBoxClick);
            //
            //  Lbl_ShiageSlash1
            //
            this.Lbl_ShiageSlash1.AutoSize = true;
            this.Lbl_ShiageSlash1.Location = new System.Drawing.Point(54, 1);
            this.Lbl_ShiageSlash1.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_ShiageSlash1.Name = "Lbl_ShiageSlash1";
            this.Lbl_ShiageSlash1.Size = new System.Drawing.Size(13, 18);
            this.Lbl_ShiageSlash1.TabIndex = 0;
            this.Lbl_ShiageSlash1.Text = "/";
            //
            //  Chk_Hodome
            //
            this.Chk_Hodome.AutoSize = true;
            this.Chk_Hodome.Location = new System.Drawing.Point(67, 0);
            this.Chk_Hodome.Margin = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Chk_Hodome.Name = "Chk_Hodome";
            this.Chk_Hodome.Size = new System.Drawing.Size(63, 22);
            this.Chk_Hodome.TabIndex = 25;
            this.Chk_Hodome.Text = "ホ止め";
            this.Chk_Hodome.UseVisualStyleBackColor = true;
            this.Chk_Hodome.Click += new global::System.EventHandler(this.onCheckBoxClick);
            //
            //  Lbl_ShiageSlash2
            //
            this.Lbl_ShiageSlash2.AutoSize = true;
            this.Lbl_ShiageSlash2.Location = new System.Drawing.Point(130, 1);
            this.Lbl_ShiageSlash2.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_ShiageSlash2.Name = "Lbl_ShiageSlash2";
            this.Lbl_ShiageSlash2.Size = new System.Drawing.Size(13, 18);
            this.Lbl_ShiageSlash2.TabIndex = 0;
            this.Lbl_ShiageSlash2.Text = "/";
            //
            //  Chk_AnaAke
            //
            this.Chk_AnaAke.AutoSize = true;
            this.Chk_AnaAke.Location = new System.Drawing.Point(143, 0);
            this.Chk_AnaAke.Margin = new global::System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Chk_AnaAke.Name = "Chk_AnaAke";
            this.Chk_AnaAke.Size = new System.Drawing.Size(63, 22);
            this.Chk_AnaAke.TabIndex = 26;
            this.Chk_AnaAke.Text = "穴あけ";
            this.Chk_AnaAke.UseVisualStyleBackColor = true;
            this.Chk_AnaAke.Click += new global::System.EventHandler(this.onCheckBoxClick);
            //
            //  Pnl_Daishi
            //
            this.Pnl_Daishi.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_Daishi, 10);
            this.Pnl_Daishi.Controls.Add(this.Chk_DaishiFuyo);
            this.Pnl_Daishi.Controls.Add(this.Lbl_DaishiSlash1);
            this.Pnl_Daishi.Controls.Add(this.Chk_Daishi);
            this.Pnl_Daishi.Controls.Add(this.Lbl_DaishiSlash2);
            this.Pnl_Daishi.Controls.Add(this.Chk_Vinyl);
            this.Pnl_Daishi.Controls.Add(this.Lbl_DaishiSlash3);
            this.Pnl_Daishi.Controls.Add(this.Chk_DaishiFile);
            this.Pnl_Daishi.Controls.Add(this.Lbl_DaishiLeftKakko);
            this.Pnl_Daishi.Controls.Add(this.Txt_DaishiColor);
            this.Pnl_Daishi.Controls.Add(this.Lbl_DaishiRightKakko);
            this.Pnl_Daishi.Controls.Add(this.Lbl_DaishiColor);
            this.Pnl_Daishi.Location = new System.Drawing.Point(113, 123);
            this.Pnl_Daishi.Name = "Pnl_Daishi";
            this.Pnl_Daishi.Size = new System.Drawing.Size(391, 22);
            this.Pnl_Daishi.TabIndex = 0;
            //
            //  Chk_DaishiFuyo
            //
            this.Chk_DaishiFuyo.AutoSize = true;
        }
    }
}
