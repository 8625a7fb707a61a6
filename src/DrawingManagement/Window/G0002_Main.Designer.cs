using System.Drawing;
using System.Windows.Forms;
using DrawingManagement.Form;
using DrawingManagementCommon.FormControl;

namespace DrawingManagement.Window
{
    partial class G0002_Main
    {
        #region コントロール
        protected MenuStrip menu;
        protected DmsToolStripMenuItem menuFile, menuAdd, menuOpen, menuOpenReal, menuSaveAs, menuSaveAsReal, menuPrint, menuProperties,
            menuCheckOut, menuCheckIn, menuCheckOutCancel, menuShinsei, menuDelFromWork, menuCsv, menuEnd;
        protected DmsToolStripMenuItem menuDisp, menuSetDisp, menuSetDispCom, menuShowSearch, menuThumbnail, menuRefresh;
        protected DmsToolStripMenuItem menuSystem, menuShoninList, menuUser, menuZokuseiMaster, menuServerSettings;
        protected DmsToolStripMenuItem menuSetting, menuAccount, menuLanguage;
        protected DmsToolStripMenuItem menuHelp, menuManual, menuVersion;
        protected StatusStrip statusStrip;
        protected ToolStripStatusLabel lblStatus;
        protected SplitContainer dmsSplitContainer1, dmsSplitContainer2, spcSearch;
        protected DmsTabControl tabs1, tabs2;
        protected TabPage tabSystem, tabCommon, tabTemp, tabSearch, tabTodo;
        protected UcCommonTree Tree_System, Tree_Common, Tree_Temp, Tree_Search, Tree_Todo;
        protected ImageList imgs;
        protected DmsLabel Lbl_DispFullPath, Lbl_Keyword;
        protected DmsTextBox Txt_Keyword;
        protected DmsButton Btn_Search, Btn_Clear, Btn_HideSearch, Btn_ShowSearch;
        protected DmsPanel Pnl_DispSearch;
        protected FlowLayoutPanel Pnl_Thumbnail;
        protected DmsSpread sprResult;
        protected ContextMenuStrip cMenu;
        private Timer refreshTimer, statusTimer;
        #endregion

        /// <summary>画面の部品を作る（メニュー・ツリー・一覧・検索条件・パス欄・ステータスバー）</summary>
        private void InitializeComponent()
        {
            menu = new MenuStrip { Name = "menu", Dock = DockStyle.Top };
            menuFile = MakeItem("menuFile", "MnuFile");
            menuAdd = MakeItem("menuAdd", "MnuAdd", (s, e) => menuAdd_Click(s, e));
            menuOpen = MakeItem("menuOpen", "MnuOpen", (s, e) => menuOpen_Click(s, e));
            menuOpenReal = MakeItem("menuOpenReal", "MnuOpenReal", (s, e) => menuOpenReal_Click(s, e));
            menuSaveAs = MakeItem("menuSaveAs", "MnuSaveAs", (s, e) => menuSaveAs_Click(s, e));
            menuSaveAsReal = MakeItem("menuSaveAsReal", "MnuSaveAsReal", (s, e) => menuSaveAsReal_Click(s, e));
            menuPrint = MakeItem("menuPrint", "MnuPrint", (s, e) => menuPrint_Click(s, e));
            menuProperties = MakeItem("menuProperties", "MnuProperties", (s, e) => menuProperties_Click(s, e));
            menuCheckOut = MakeItem("menuCheckOut", "MnuCheckOut", (s, e) => menuCheckOut_Click(s, e));
            menuCheckIn = MakeItem("menuCheckIn", "MnuCheckIn", (s, e) => menuCheckIn_Click(s, e));
            menuCheckOutCancel = MakeItem("menuCheckOutCancel", "MnuCheckOutCancel", (s, e) => menuCheckOutCancel_Click(s, e));
            menuShinsei = MakeItem("menuShinsei", "MnuRequest", (s, e) => menuShinsei_Click(s, e));
            menuDelFromWork = MakeItem("menuDelFromWork", "MnuDelFromWork", (s, e) => menuDelFromWork_Click(s, e));
            menuCsv = MakeItem("menuCsv", "MnuCsv", (s, e) => menuCsv_Click(s, e));
            menuEnd = MakeItem("menuEnd", "MnuEnd", (s, e) => Close());
            menuFile.DropDownItems.AddRange(new ToolStripItem[] { menuAdd, new ToolStripSeparator(), menuOpen, menuOpenReal, menuSaveAs, menuSaveAsReal,
                menuPrint, menuProperties, new ToolStripSeparator(), menuCheckOut, menuCheckIn, menuCheckOutCancel, new ToolStripSeparator(),
                menuShinsei, menuDelFromWork, menuCsv, new ToolStripSeparator(), menuEnd });
            menuFile.DropDownOpening += (s, e) => menuFile_DropDownOpening(s, e);

            menuDisp = MakeItem("menuDisp", "MnuDisp");
            menuSetDisp = MakeItem("menuSetDisp", "MnuSetDisp", (s, e) => menuSetDisp_Click(s, e));
            menuSetDispCom = MakeItem("menuSetDispCom", "MnuSetDispCom", (s, e) => menuSetDispCom_Click(s, e));
            menuShowSearch = MakeItem("menuShowSearch", "MnuShowSearch", (s, e) => { if (spcSearch.Panel1Collapsed) showSearchCon(); else hideSearchCon(); });
            menuThumbnail = MakeItem("menuThumbnail", "MnuThumbnail", (s, e) => SetThumbnailMode(!Pnl_Thumbnail.Visible));
            menuRefresh = MakeItem("menuRefresh", "MnuRefresh", (s, e) => menuRefresh_Click(s, e));
            menuRefresh.ShortcutKeys = Keys.F5;
            menuDisp.DropDownItems.AddRange(new ToolStripItem[] { menuSetDisp, menuSetDispCom, new ToolStripSeparator(), menuShowSearch, menuThumbnail, menuRefresh });
            menuDisp.DropDownOpening += (s, e) => menuDisp_DropDownOpening(s, e);

            menuSystem = MakeItem("menuSystem", "MnuSystem");
            menuShoninList = MakeItem("menuShoninList", "MnuShonin", (s, e) => menuShoninList_Click(s, e));
            menuUser = MakeItem("menuUser", "MnuUser", (s, e) => menuUser_Click(s, e));
            menuZokuseiMaster = MakeItem("menuZokuseiMaster", "MnuZokuseiMaster", (s, e) => menuZokuseiMaster_Click(s, e));
            menuServerSettings = MakeItem("menuServerSettings", "MnuServerSettings");
            menuSystem.DropDownItems.AddRange(new ToolStripItem[] { menuShoninList, new ToolStripSeparator(), menuUser, menuZokuseiMaster, menuServerSettings });
            menuSystem.DropDownOpening += (s, e) => menuSystem_DropDownOpening(s, e);

            menuSetting = MakeItem("menuSetting", "MnuSetting");
            menuAccount = MakeItem("menuAccount", "MnuAccount", (s, e) => menuAccount_Click(s, e));
            menuLanguage = MakeItem("menuLanguage", "MnuLanguage");
            menuSetting.DropDownItems.AddRange(new ToolStripItem[] { menuAccount, menuLanguage });
            menuSetting.DropDownOpening += (s, e) => BuildLanguageMenu();

            menuHelp = MakeItem("menuHelp", "MnuHelp");
            menuManual = MakeItem("menuManual", "MnuManual", (s, e) => menuManual_Click(s, e));
            menuVersion = MakeItem("menuVersion", "MnuVersion", (s, e) => menuVersion_Click(s, e));
            menuHelp.DropDownItems.AddRange(new ToolStripItem[] { menuManual, menuVersion });
            menu.Items.AddRange(new ToolStripItem[] { menuFile, menuDisp, menuSystem, menuSetting, menuHelp });

            statusStrip = new StatusStrip { Name = "statusStrip" };
            lblStatus = new ToolStripStatusLabel { Name = "lblStatus", Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            statusStrip.Items.Add(lblStatus);

            // 左：上段（システム・共通フォルダ）と下段（一時・検索・ToDo）のツリー
            imgs = new ImageList { ImageSize = new Size(16, 16) };
            foreach (Color c in new[] { Color.Goldenrod, Color.SteelBlue, Color.SeaGreen, Color.IndianRed, Color.MediumPurple })
            {
                var bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp)) { g.FillRectangle(new SolidBrush(c), 1, 4, 14, 10); g.FillRectangle(new SolidBrush(c), 1, 2, 6, 3); }
                imgs.Images.Add(bmp);
            }
            Tree_System = MakeTree("Tree_System");
            Tree_Common = MakeTree("Tree_Common");
            Tree_Temp = MakeTree("Tree_Temp");
            Tree_Search = MakeTree("Tree_Search");
            Tree_Todo = MakeTree("Tree_Todo");
            Tree_Todo.TreeControl.CheckBoxes = true;
            tabSystem = MakePage("tabSystem", 0, Tree_System);
            tabCommon = MakePage("tabCommon", 0, Tree_Common);
            tabTemp = MakePage("tabTemp", 1, Tree_Temp);
            tabSearch = MakePage("tabSearch", 3, Tree_Search);
            tabTodo = MakePage("tabTodo", 4, Tree_Todo);
            tabs1 = new DmsTabControl { Name = "tabs1", Dock = DockStyle.Fill, ImageList = imgs };
            tabs1.TabPages.AddRange(new[] { tabSystem, tabCommon });
            tabs2 = new DmsTabControl { Name = "tabs2", Dock = DockStyle.Fill, ImageList = imgs, DrawMode = TabDrawMode.OwnerDrawFixed };
            tabs2.TabPages.AddRange(new[] { tabTemp, tabSearch, tabTodo });
            tabs2.DrawItem += (s, e) => tabs2_DrawItem(s, e);
            tabs2.SelectedIndexChanged += (s, e) => tabs2.Invalidate();
            dmsSplitContainer2 = new SplitContainer { Name = "dmsSplitContainer2", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            dmsSplitContainer2.Panel1.Controls.Add(tabs1);
            dmsSplitContainer2.Panel2.Controls.Add(tabs2);

            // 右：パス欄・検索条件・結果一覧（サムネイル表示と切替）
            Lbl_DispFullPath = new DmsLabel { Name = "Lbl_DispFullPath", Dock = DockStyle.Top, Height = 22, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };
            Lbl_Keyword = new DmsLabel { Name = "Lbl_Keyword", Location = new Point(6, 12), AutoSize = true };
            labelIds[Lbl_Keyword] = "LblKeyword";
            Txt_Keyword = new DmsTextBox { Name = "Txt_Keyword", Location = new Point(90, 8), Width = 300 };
            Txt_Keyword.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Btn_Search_Click(s, e); };
            Txt_Keyword.TextChanged += (s, e) => keyword = Txt_Keyword.Text.Trim();
            Btn_Search = MakeButton("Btn_Search", "BtnSearch", 400, (s, e) => Btn_Search_Click(s, e));
            Btn_Clear = MakeButton("Btn_Clear", "BtnClear", 490, (s, e) => Txt_Keyword.Text = string.Empty);
            Btn_HideSearch = MakeButton("Btn_HideSearch", "BtnHideSearch", 580, (s, e) => hideSearchCon());
            Btn_ShowSearch = MakeButton("Btn_ShowSearch", "BtnShowSearch", 2, (s, e) => showSearchCon());
            Btn_ShowSearch.Location = new Point(2, 1);
            Pnl_DispSearch = new DmsPanel { Name = "Pnl_DispSearch", Dock = DockStyle.Top, Height = 28, Visible = false };
            Pnl_DispSearch.Controls.Add(Btn_ShowSearch);
            sprResult = new DmsSpread { Name = "sprResult", Dock = DockStyle.Fill, AllowDrop = true, UseSort = true, UseClipboardCopy = true };
            sprResult.InitializeSpread();
            sprResult.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
            sprResult.ActiveSheet.RowHeader.Visible = false;
            sprResult.SelectionChanged += (s, e) => UpdateSelection();
            sprResult.CellDoubleClick += (s, e) => sprResult_CellDoubleClick(s, e);
            sprResult.DragEnter += (s, e) => sprResult_DragEnter(s, e);
            sprResult.DragOver += (s, e) => sprResult_DragEnter(s, e);
            sprResult.DragDrop += (s, e) => sprResult_DragDrop(s, e);
            sprResult.MouseDown += (s, e) => dragStart = e.Button == MouseButtons.Left ? e.Location : (Point?)null;
            sprResult.MouseMove += (s, e) => sprResult_MouseMove(s, e);
            Pnl_Thumbnail = new FlowLayoutPanel { Name = "Pnl_Thumbnail", Dock = DockStyle.Fill, AutoScroll = true, Visible = false, BackColor = Color.White };
            spcSearch = new SplitContainer { Name = "spcSearch", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, FixedPanel = FixedPanel.Panel1 };
            spcSearch.Panel1.Controls.AddRange(new Control[] { Lbl_Keyword, Txt_Keyword, Btn_Search, Btn_Clear, Btn_HideSearch });
            spcSearch.Panel2.Controls.Add(sprResult);
            spcSearch.Panel2.Controls.Add(Pnl_Thumbnail);
            spcSearch.Panel2.Controls.Add(Pnl_DispSearch);

            dmsSplitContainer1 = new SplitContainer { Name = "dmsSplitContainer1", Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            dmsSplitContainer1.Panel1.Controls.Add(dmsSplitContainer2);
            dmsSplitContainer1.Panel2.Controls.Add(spcSearch);
            dmsSplitContainer1.Panel2.Controls.Add(Lbl_DispFullPath);

            cMenu = new ContextMenuStrip { Name = "cMenu" };
            refreshTimer = new Timer();
            refreshTimer.Tick += (s, e) => refreshTimer_Tick(s, e);
            statusTimer = new Timer { Interval = 500 };
            statusTimer.Tick += (s, e) => { if (lblStatus.Text != StatusMessage) lblStatus.Text = StatusMessage; };

            SuspendLayout();
            panel.Controls.Add(dmsSplitContainer1);
            Controls.Add(menu);
            Controls.Add(statusStrip);
            MainMenuStrip = menu;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1184, 741);
            Name = "G0002_Main";
            KeyPreview = true;
            ResumeLayout(false);
            PerformLayout();
            dmsSplitContainer1.SplitterDistance = 260;
            dmsSplitContainer2.SplitterDistance = 240;
            spcSearch.SplitterDistance = 40;
        }

        private DmsToolStripMenuItem MakeItem(string name, string labelId, System.EventHandler click = null)
        {
            var item = new DmsToolStripMenuItem { Name = name, Text = DrawingManagementCommon.Lang.DmsLanguage.GetText(labelId) };
            labelIds[item] = labelId;
            if (click != null) item.Click += click;
            return item;
        }

        private UcCommonTree MakeTree(string name)
        {
            var tree = new UcCommonTree { Name = name, Dock = DockStyle.Fill, AllowDrop = true };
            tree.NodeMouseClick += (s, e) => Tree_System_NodeMouseClick(s, e);
            tree.DragOver += (s, e) => Tree_DragOver(tree, e);
            tree.DragDrop += (s, e) => Tree_DragDrop(tree, e);
            return tree;
        }

        private static TabPage MakePage(string name, int image, Control content)
        {
            var page = new TabPage { Name = name, ImageIndex = image, Padding = new Padding(3, 1, 3, 1), UseVisualStyleBackColor = true };
            page.Controls.Add(content);
            return page;
        }

        private DmsButton MakeButton(string name, string labelId, int x, System.EventHandler click)
        {
            var button = new DmsButton { Name = name, Location = new Point(x, 6), Size = new Size(84, 25), Text = DrawingManagementCommon.Lang.DmsLanguage.GetText(labelId) };
            labelIds[button] = labelId;
            button.Click += click;
            return button;
        }
    }
}
