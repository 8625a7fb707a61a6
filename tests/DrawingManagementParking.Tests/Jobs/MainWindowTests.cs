/*
 * Drives the main window through its own event handlers and checks what the trees, the result
 * sheet, the menus and the dialogs it opens then show, against a server whose handlers and record
 * store the tests read and change. Each test builds the window with Open and then calls handlers
 * by reflection, on the G0002_Main base or on G0002P_Main itself, instead of through real input.
 * Modal dialogs are answered by callbacks registered on ui with WhenOpen before the call that
 * opens them. ui also collects the ids of the messages shown and gives the answer to questions.
 * Dispose closes every window before the server stops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagement.Form;
using DrawingManagement.Window;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Node;
using DrawingManagementParking.Window;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>The main window (trees, list, search, menus, drops, close check) against the stand-in server.</summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test gets its own
        /// server, handlers and store, and nothing it changes reaches another test.
        /// </summary>
        private readonly ApiServer server = TestServer.SignedIn();
        private readonly Ui ui = new Ui();
        /// <summary>
        /// Set by Open, and null until then; a test that disposes the window and calls Open again
        /// replaces it.
        /// </summary>
        private G0002P_Main main;

        /// <summary>Closes the windows and lets the queue drain their last messages (Mono)</summary>
        public void Dispose()
        {
            // Pumps before ui disposes the windows, so messages already queued reach windows that
            // are still alive.
            Ui.Pump(100);
            ui.Dispose();
            // Mono still delivers the late messages of the hidden Excel add-in window the main window owned
            for (int i = 0; i < 10; i++) try { Ui.Pump(20); } catch (ObjectDisposedException) { }
            // Stopped last, once no window is left to call the server.
            server.Stop();
        }

        /// <summary>The main window as the program shows it after the sign-in</summary>
        private void Open(string user = null)
        {
            // The password is the user name followed by "23"; a refused sign-in fails the test
            // here. Without a user, no new sign-in happens.
            if (user != null) Assert.True(UserInfo.GetInstance().Authenticate(user, user + "23", "JPN", "Test"));
            // The publish tree: an empty one where the server doesn't serve it
            if (!server.Handlers.ContainsKey("PublishTree")) server.Handlers["PublishTree"] = _ => ApiResponse.Ok(new JObject { ["PublishList"] = new JArray() });
            main = new G0002P_Main();
            main.Show();
            // The trees fill after the window is shown; waiting for the system tree's first node
            // keeps the tests from clicking a tree that is still empty.
            Ui.Until(() => Tree("Tree_System").TreeNode.Count > 0);
        }

        /// <summary>
        /// Instance members of any visibility, so the helpers reach the window's non-public fields
        /// and handlers.
        /// </summary>
        private static readonly BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// The lookup is on G0002_Main, which must be a base of G0002P_Main for GetValue(main) to
        /// work; a field declared only on G0002P_Main is not found here, which is why the file-menu
        /// test reads its items from G0002P_Main.
        /// </summary>
        private T Field<T>(string name) => (T)typeof(G0002_Main).GetField(name, All).GetValue(main);
        /// <summary>
        /// The first method with that name and that number of parameters wins, in the order
        /// GetMethods returns them; the arguments are passed as they are, so their types must fit
        /// the parameters.
        /// </summary>
        private object Call(string name, params object[] args) => typeof(G0002_Main).GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(main, args);
        /// <summary>
        /// Searches every nested control and takes the first match; when no control has the name,
        /// indexing the empty result throws.
        /// </summary>
        private UcCommonTree Tree(string name) => (UcCommonTree)main.Controls.Find(name, true)[0];
        private SheetView Sheet => ((FpSpread)main.Controls.Find("sprResult", true)[0]).ActiveSheet;
        /// <summary>
        /// First throws InvalidOperationException when no node in the tree has the folder id;
        /// RecordsGoIntoTheWorkFolderAndOutAgain relies on this to prove that a folder is absent.
        /// </summary>
        private DmsNodeItem Node(string tree, string folderId) => Nodes(Tree(tree).TreeNode).First(n => n.FOLDER_ID == folderId);
        /// <summary>
        /// Walks every level depth-first, each parent before its children; Cast throws if a node is
        /// not a DmsNodeItem.
        /// </summary>
        private static IEnumerable<DmsNodeItem> Nodes(TreeNodeCollection nodes) => nodes.Cast<DmsNodeItem>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        /// <summary>A click on the folder's node</summary>
        private void List(string tree, string folderId) => Call("Tree_System_NodeMouseClick", Tree(tree), new TreeNodeMouseClickEventArgs(Node(tree, folderId), MouseButtons.Left, 1, 0, 0));
        /// <summary>
        /// Row -1 only clears the selection; otherwise the whole row is selected (column -1, column
        /// count -1). UpdateSelection is then called directly, so the window's own record of the
        /// selection follows the sheet.
        /// </summary>
        private void Select(int row) { Sheet.ClearSelection(); if (row >= 0) Sheet.AddSelection(row, -1, 1, -1); Call("UpdateSelection"); }
        /// <summary>
        /// The index of the first row whose RECORD_ID matches; throws when the listed folder does
        /// not show that record.
        /// </summary>
        private int Row(string recordId) => Enumerable.Range(0, Sheet.RowCount).First(r => (string)Sheet.GetDataRow(r)["RECORD_ID"] == recordId);
        /// <summary>
        /// For handlers declared on G0002P_Main itself; the test object is passed as sender, and
        /// EventArgs.Empty is used when no arguments are given.
        /// </summary>
        private object Own(string name, object args = null) => typeof(G0002P_Main).GetMethod(name, All).Invoke(main, new[] { this, args ?? EventArgs.Empty });
        /// <summary>
        /// Searches by clicking the button, so the search takes the same path as a user's click.
        /// </summary>
        private void Keyword(string text) { ((TextBox)main.Controls.Find("Txt_Keyword", true)[0]).Text = text; ((Button)main.Controls.Find("Btn_Search", true)[0]).PerformClick(); }
        /// <summary>
        /// Counts the store's records whose FOLDER_ID is in the list; for the check after listing
        /// folder 1, it counts folders 1, 2 and 3, so that list must include the records of those
        /// other folders too.
        /// </summary>
        private int Stored(params string[] folders) => server.Store.Table("TBW_RECORD").Count(r => folders.Contains((string)r["FOLDER_ID"]));

        [Fact]
        public void FolderListsItsRecordsAndTheKeywordNarrowsThem()
        {
            Open();
            Assert.Contains(Tree("Tree_Todo").TreeNode.Cast<DmsNodeItem>(), n => n.FOLDER_TYPE == DrawingManagementCommon.Const.DmsCommonConstValue.FOLDER_TYPE.TodoUnregisterd
                && n.Nodes.Cast<DmsNodeItem>().Any(r => r.RECORD_ID == "R000004"));
            List("Tree_System", "1");
            Assert.Equal(Stored("1", "2", "3"), Sheet.RowCount);
            ((TextBox)main.Controls.Find("Txt_Keyword", true)[0]).Text = "詳細図";
            ((Button)main.Controls.Find("Btn_Search", true)[0]).PerformClick();
            Assert.Equal("R000002", Sheet.GetDataRow(0)["RECORD_ID"]);
            Assert.Equal(1, Sheet.RowCount);
        }

        [Fact]
        public void AGoodSearchAfterARefusedKeywordClearsItsErrorColour()
        {
            Open();
            List("Tree_System", "2");
            Control box = main.Controls.Find("Txt_Keyword", true)[0];
            // Read before any search, so the later comparison is against the box's untouched
            // colour.
            var colour = box.BackColor;
            // A 260-character keyword is refused with E0004; the empty keyword that follows must
            // bring back the saved colour.
            Keyword(new string('a', 260));
            Assert.Equal("E0004", ui.Shown.Last());
            Keyword("");
            Assert.Equal(colour, box.BackColor);
        }

        /// <summary>A record numbered (発行) with the item-list folder 空港 selected is listed in 空港</summary>
        [Fact]
        public void RecordNumberedFromAnItemListFolderIsListedThere()
        {
            Open();
            List("Tree_System", "2");
            // Registered before menuAdd_Click, because the numbering dialog is modal and the call
            // returns only after the callback has closed it.
            ui.WhenOpen<G0005P_SaibanToroku>(f =>
            {
                // K01 in the first row of the numbering list is filled before Btn_Saiban is
                // pressed.
                var spread = (DrawingManagementCommon.FormControl.DmsSpread)f.Controls.Find("Spd_SaibanList", true)[0];
                ((System.Data.DataTable)spread.DataSource).Rows[0]["K01"] = "Z-1";
                ((Button)f.Controls.Find("Btn_Saiban", true)[0]).PerformClick();
                f.Close();
            });
            Call("menuAdd_Click", this, EventArgs.Empty);
            // Listing folder 2 again reloads the sheet, which must now hold a row with KANRI_NO
            // G01-000001.
            List("Tree_System", "2");
            Assert.Contains(Enumerable.Range(0, Sheet.RowCount), r => (string)Sheet.GetDataRow(r)["KANRI_NO"] == "G01-000001");
        }

        [Fact]
        public void RecordsGoIntoTheWorkFolderAndOutAgain()
        {
            Open();
            // Folder 101 must be in the temp tree, while 102 must not; Node throws for 102.
            DmsNodeItem work = Node("Tree_Temp", "101");
            Assert.Throws<InvalidOperationException>(() => Node("Tree_Temp", "102"));
            // SendRecordsToFolder reports success as a bool; the two records must then be the only
            // rows of folder 101.
            Assert.True((bool)Call("SendRecordsToFolder", new[] { "R000001", "R000003" }, work));
            List("Tree_Temp", "101");
            Assert.Equal(2, Sheet.RowCount);
            Select(0);
            // With row 0 selected, removal from the work folder must leave one row.
            Call("menuDelFromWork_Click", this, EventArgs.Empty);
            Assert.Equal(1, Sheet.RowCount);
            // Ids starting with S are filtered out; the rest must be exactly these three, in this
            // order.
            Assert.Equal(new[] { "I0001", "QP0004", "I0001" }, ui.Shown.Where(id => !id.StartsWith("S")));
        }

        [Fact]
        public void MenusFollowTheSelectionAndTheRights()
        {
            Open();
            List("Tree_System", "2");
            var cMenu = Field<ContextMenuStrip>("cMenu");
            // Local helper: selects a row (-1 for none), opens the context menu and reports
            // whether the SEITENKAI item is enabled; mainContextIdxList maps enum keys to menu
            // positions, matched here by the key's name.
            bool Expansion(int row) { Select(row); Call("Menu_Opening", cMenu, new CancelEventArgs()); return cMenu.Items[Field<Dictionary<Enum, int>>("mainContextIdxList").First(k => k.Key.ToString() == "SEITENKAI").Value].Enabled; }
            // With nothing selected the item is off, and opening without a selection must show
            // E0002.
            Assert.False(Expansion(-1));
            Call("menuOpen_Click", this, EventArgs.Empty);
            Assert.Equal("E0002", ui.Shown.Last());
            Assert.True(Expansion(0));
            Call("menuSystem_DropDownOpening", this, EventArgs.Empty);
            Assert.True(Field<ToolStripMenuItem>("menuZokuseiMaster").Enabled);
            // The window is disposed so that Open can build a new one for user1, for whom the
            // attribute master menu must be disabled.
            main.Dispose();
            Open("user1");
            Call("menuSystem_DropDownOpening", this, EventArgs.Empty);
            Assert.False(Field<ToolStripMenuItem>("menuZokuseiMaster").Enabled);
        }

        [Fact]
        public void APartsListCanBeCheckedOutFromTheListMenu()
        {
            Open();
            List("Tree_System", "2");
            // For record R000301 the list menu must offer CHECKOUT while CHECKIN stays disabled.
            Select(Row("R000301"));
            var cMenu = Field<ContextMenuStrip>("cMenu");
            Call("Menu_Opening", cMenu, new CancelEventArgs());
            ToolStripItem Item(string key) => cMenu.Items[Field<Dictionary<Enum, int>>("mainContextIdxList").First(k => k.Key.ToString() == key).Value];
            Assert.True(Item("CHECKOUT").Enabled);
            Assert.False(Item("CHECKIN").Enabled);
        }

        [Fact]
        public void TheFileMenuSendsToPublishAndRemovesOnlyInThePublishTree()
        {
            Open();
            List("Tree_System", "2");
            Select(0);
            Call("menuFile_DropDownOpening", this, EventArgs.Empty);
            // These items are read from G0002P_Main, since Field looks only on the base class.
            ToolStripItem Item(string name) => (ToolStripItem)typeof(G0002P_Main).GetField(name, All).GetValue(main);
            Assert.True(Item("menuSendToPublish").Enabled);
            // Checks Available rather than Enabled: outside the publish tree the remove item must
            // not be on the menu at all.
            Assert.False(Item("menuDelFromPublish").Available);
        }

        [Fact]
        public void AToDoRootListsItsRecords()
        {
            Open();
            Call("Tree_System_NodeMouseClick", Tree("Tree_Todo"), new TreeNodeMouseClickEventArgs(Tree("Tree_Todo").TreeNode[0], MouseButtons.Left, 1, 0, 0));
            Assert.Equal("R000004", Sheet.GetDataRow(Row("R000004"))["RECORD_ID"]);
        }

        [Fact]
        public void AToDoRecordIsSelectedInItsRootsList()
        {
            Open();
            DmsNodeItem record = Nodes(Tree("Tree_Todo").TreeNode).First(n => n.RECORD_ID == "R000004");
            Call("Tree_System_NodeMouseClick", Tree("Tree_Todo"), new TreeNodeMouseClickEventArgs(record, MouseButtons.Left, 1, 0, 0));
            // Clicking a record node rather than a root must leave exactly that record selected.
            Assert.Equal(new[] { "R000004" }, Field<string[]>("selectedIds"));
        }

        [Fact]
        public void AttributeValuesShowAndTheKeywordFindsWhatIsShown()
        {
            Open();
            List("Tree_System", "2");
            // The attribute column K02 must show the stored value for R000001.
            Assert.Equal("配置図（第2版）", Sheet.GetDataRow(Row("R000001"))["K02"]);
            Keyword("G01");
            // The keyword G01 must match no row of folder 2, while the date text in the next
            // search must match R000001 only.
            Assert.Equal(0, Sheet.RowCount);
            Keyword("2024/04");
            Assert.Equal("R000001", Sheet.GetDataRow(0)["RECORD_ID"]);
            Assert.Equal(1, Sheet.RowCount);
        }

        [Fact]
        public void TheDisplaySettingHidesAColumn()
        {
            Open();
            List("Tree_System", "2");
            ui.WhenOpen<G0013_DispCustom>(f =>
            {
                SheetView setting = ((FpSpread)f.Controls.Find("Spr_Setting", true)[0]).ActiveSheet;
                // The setting sheet's rows carry a column's data field in Tag; column 0 of the row
                // tagged K02 is unticked before registering.
                setting.Cells[Enumerable.Range(0, setting.RowCount).First(r => (string)setting.Rows[r].Tag == "K02"), 0].Value = false;
                ((Button)f.Controls.Find("Btn_Regist", true)[0]).PerformClick();
            });
            Call("menuSetDisp_Click", this, EventArgs.Empty);
            // The data fields of the result sheet's visible columns after the setting is
            // registered.
            var shown = Enumerable.Range(0, Sheet.ColumnCount).Where(c => Sheet.Columns[c].Visible).Select(c => Sheet.Columns[c].DataField).ToList();
            Assert.Contains("K01", shown);
            Assert.DoesNotContain("K02", shown);
        }

        [Fact]
        public void TheDisplaySettingOffersTheListsOwnColumns()
        {
            Open();
            List("Tree_System", "2");
            List<string> offered = null;
            ui.WhenOpen<G0013_DispCustom>(f =>
            {
                SheetView setting = ((FpSpread)f.Controls.Find("Spr_Setting", true)[0]).ActiveSheet;
                // The Tags of every setting row are collected in order and the dialog is closed
                // without registering.
                offered = Enumerable.Range(0, setting.RowCount).Select(r => (string)setting.Rows[r].Tag).ToList();
                f.Close();
            });
            Call("menuSetDisp_Click", this, EventArgs.Empty);
            // Assert.Equal compares the sequences in order, so the setting must offer the list's
            // columns in getColWidthList's order.
            Assert.Equal(((Dictionary<string, int>)Call("getColWidthList")).Keys, offered);
        }

        [Fact]
        public void TheCommonSettingBringsBackItsWidthsAndTheListShowsThemEvenOnCancel()
        {
            Open();
            List("Tree_System", "2");
            // The widths before any change, used at the end as the common setting.
            var common = (Dictionary<string, int>)Call("getColWidthList");
            ui.WhenOpen<G0013_DispCustom>(f =>
            {
                SheetView setting = ((FpSpread)f.Controls.Find("Spr_Setting", true)[0]).ActiveSheet;
                // Column 2 of the setting sheet holds a width; K02 is set to 250 and registered.
                setting.Cells[Enumerable.Range(0, setting.RowCount).First(r => (string)setting.Rows[r].Tag == "K02"), 2].Value = 250;
                ((Button)f.Controls.Find("Btn_Regist", true)[0]).PerformClick();
            });
            Call("menuSetDisp_Click", this, EventArgs.Empty);
            // The registered width must come back from getColWidthList.
            Assert.Equal(250, ((Dictionary<string, int>)Call("getColWidthList"))["K02"]);
            Dictionary<string, int> offered = null;
            ui.WhenOpen<G0013_DispCustom>(f =>
            {
                ((Button)f.Controls.Find("Btn_ReuseCommon", true)[0]).PerformClick();
                SheetView setting = ((FpSpread)f.Controls.Find("Spr_Setting", true)[0]).ActiveSheet;
                offered = Enumerable.Range(0, setting.RowCount).ToDictionary(r => (string)setting.Rows[r].Tag, r => Convert.ToInt32(setting.Cells[r, 2].Value));
                ((Button)f.Controls.Find("Btn_Cancel", true)[0]).PerformClick();
            });
            Call("menuSetDisp_Click", this, EventArgs.Empty);
            Assert.Equal(common, offered);
            Assert.Equal(common, (Dictionary<string, int>)Call("getColWidthList"));
        }

        [Fact]
        public void CtrlOInTheOpenDirectSearchOpensNoOther()
        {
            Open();
            var ctrlO = new KeyEventArgs(Keys.Control | Keys.O);
            // Ctrl+O in the main window opens the direct search, which MainWindow.Open returns;
            // the same keys are then sent to that search window.
            var search = MainWindow.Open<G8004P_DirectSearch>(() => Own("Form_KeyDown", ctrlO));
            typeof(G8004P_DirectSearch).GetMethod("Form_KeyDown", All).Invoke(search, new object[] { search, ctrlO });
            Ui.Pump();
            // After pumping, exactly one direct search window may be open.
            Assert.Single(Application.OpenForms.OfType<G8004P_DirectSearch>());
        }

        [Fact]
        public void AChangedRevisionNumberShowsInTheList()
        {
            Open();
            List("Tree_System", "2");
            Select(Row("R000002"));
            // The callback enters revision B and registers it; the list is reloaded afterwards to
            // read KAITEI_NO.
            ui.WhenOpen<G8012P_EditKaiteiNo>(f => { f.Controls.Find("Txt_RegKaiteiNo", true)[0].Text = "B"; ((Button)f.Controls.Find("Btn_Regist", true)[0]).PerformClick(); });
            Own("menuEditKaiteiNo_Click");
            List("Tree_System", "2");
            Assert.Equal("B", Sheet.GetDataRow(Row("R000002"))["KAITEI_NO"]);
        }

        [Fact]
        public void AnApplicationShowsInTheToDoTreeAtOnce()
        {
            Open();
            List("Tree_System", "3");
            Select(Row("R000004"));
            // Registered before menuShinsei_Click; the record must then appear under
            // ROOT_TodoShisei at once, without a timer refresh.
            ApplyToUser1WhenAsked();
            Call("menuShinsei_Click", this, EventArgs.Empty);
            Assert.Contains(Nodes(Tree("Tree_Todo").TreeNode), n => n.Parent?.Name == "ROOT_TodoShisei" && n.RECORD_ID == "R000004");
        }

        /// <summary>The application dialog, when it opens, applies to user1</summary>
        private void ApplyToUser1WhenAsked() => ui.WhenOpen<G0007P_Shinsei>(f =>
        {
            var sheet = ((FpSpread)f.Controls.Find("Spr_ShoninList", true)[0]).ActiveSheet;
            sheet.Cells[1, 2].Value = "1";
            sheet.Cells[1, 3].Value = "user1";
            ((Button)f.Controls.Find("Btn_Shinsei", true)[0]).PerformClick();
            // The dialog may close itself after applying, so it is closed only while still
            // visible.
            if (f.Visible) f.Close();
        });

        /// <summary>A ToDo record shown from its node, applied for there and the application cancelled: the tree follows both</summary>
        [Fact]
        public void AToDoRecordAppliedForAndCancelledIsBackUnderItsRoot()
        {
            Open();
            // FirstOrDefault gives null when the record is not under that root, which the final
            // assertions check.
            DmsNodeItem Record(string root) => Nodes(Tree("Tree_Todo").TreeNode).FirstOrDefault(n => n.Parent?.Name == root && n.RECORD_ID == "R000004");
            DmsNodeItem record = Record("ROOT_TodoUnregisterd");
            Call("Tree_System_NodeMouseClick", Tree("Tree_Todo"), new TreeNodeMouseClickEventArgs(record, MouseButtons.Left, 1, 0, 0));
            ApplyToUser1WhenAsked();
            Call("Tree_Todo_Shinsei", record, EventArgs.Empty);
            Assert.NotNull(Record("ROOT_TodoShisei"));
            // The newest approval row in the store is taken as the request just made; a second
            // dialog is built on its REQUEST_ID to cancel it.
            using var cancel = new G0007P_Shinsei((string)server.Store.Table("TBW_SHONIN").Last()["REQUEST_ID"]);
            // openG0007 must accept the dialog before it is shown modally.
            Assert.True(main.openG0007(cancel));
            ui.WhenOpen<G0007P_Shinsei>(f => { ((Button)f.Controls.Find("Btn_CancelShinsei", true)[0]).PerformClick(); if (f.Visible) f.Close(); });
            cancel.ShowDialog();
            Assert.NotNull(Record("ROOT_TodoUnregisterd"));
            // After the cancellation the record must be back under the unregistered root and gone
            // from the application root.
            Assert.Null(Record("ROOT_TodoShisei"));
        }

        [Fact]
        public void ANumberedRecordShowsInTheListOnceCheckedIn()
        {
            Open();
            List("Tree_System", "2");
            int before = Sheet.RowCount;
            // The file to check in is written to the private data folder.
            string file = System.IO.Path.Combine(SystemVariable.PrivateDataFileFolder, "memo.txt");
            System.IO.File.WriteAllText(file, "memo");
            var numbering = new G0005P_SaibanToroku { prmZokuseiGroupId = "G01", prmFolderId = "2", prmFileList = new[] { file } };
            numbering.Show(main);
            // Pumping lets the dialog load its list before its table is edited.
            Ui.Pump();
            var table = (System.Data.DataTable)((FpSpread)numbering.Controls.Find("Spd_SaibanList", true)[0]).DataSource;
            table.Rows[0]["FILE_COMMENT"] = "first";
            table.Rows[0]["K01"] = "Z-1";
            ((Button)numbering.Controls.Find("Btn_Saiban", true)[0]).PerformClick();
            ((Button)numbering.Controls.Find("Btn_CheckinAll", true)[0]).PerformClick();
            // Checking everything in must dispose the dialog and add exactly one row to folder 2's
            // list.
            Assert.True(numbering.IsDisposed);
            Assert.Equal(before + 1, Sheet.RowCount);
        }

        [Fact]
        public void ClosingWithAnotherWindowOpenAsksFirst()
        {
            Open();
            using var other = new Form();
            other.Show();
            // With another form open, closing must ask Q0016; No keeps the window, then Yes closes
            // it.
            ui.Answer = DialogResult.No;
            main.Close();
            Assert.True(main.Visible);
            Assert.Equal("Q0016", ui.Shown.Last());
            ui.Answer = DialogResult.Yes;
            main.Close();
            Assert.False(main.Visible);
        }

        [Fact]
        public void OpenShowsTheRecordsFileAndADropOpensTheRegistration()
        {
            Open();
            List("Tree_System", "2");
            Select(Enumerable.Range(0, Sheet.RowCount).First(r => (string)Sheet.GetDataRow(r)["RECORD_ID"] == "R000001"));
            Call("menuOpen_Click", this, EventArgs.Empty);
            // The preview opens asynchronously, so the test waits for it before reading its
            // RecordId.
            Ui.Until(() => Application.OpenForms.OfType<GP0004_TifPreview>().Any());
            Assert.Equal("R000001", Application.OpenForms.OfType<GP0004_TifPreview>().First().RecordId);
            string file = System.IO.Path.Combine(DrawingManagementCommon.Data.SystemVariable.PrivateDataFileFolder, "drop.pdf");
            System.IO.File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            string[] given = null;
            // The registration opens modally from the drop's continuation (inside the pumping): acted on by a timer
            var timer = new Timer { Interval = 50, Enabled = true };
            // The timer disposes itself on the first visible registration dialog, so the file list
            // is captured once, and then closes the dialog.
            timer.Tick += (s, e) => { var f = Application.OpenForms.OfType<G0005P_SaibanToroku>().FirstOrDefault(x => x.Visible); if (f != null) { timer.Dispose(); given = f.prmFileList; f.Close(); } };
            // No real drag runs before the drop handler is called, so dropNode is set to folder 2
            // by hand.
            typeof(G0002_Main).GetField("dropNode", All).SetValue(main, Node("Tree_System", "2"));
            // One file offered as FileDrop data with the Copy effect; the registration must
            // receive exactly that file.
            Call("Tree_DragDrop", Tree("Tree_System"), new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Ui.Until(() => given != null);
            Assert.Equal(new[] { file }, given);
        }

        [Fact]
        public void TheToDoTreeFollowsTheStoreOnTheTimer()
        {
            Open();
            // Adds an active request for R000002 with admin as level-1 approver directly to the
            // store, bypassing the window.
            server.Store.Table("TBW_SHONIN").Add(new JObject { ["REQUEST_ID"] = "S9", ["STATE"] = "ACTIVE", ["RecordIdList"] = new JArray("R000002"), ["STATUS_LV1"] = "1", ["SHONIN_USER_ID_LV1"] = "admin" });
            // One tick of the refresh timer must put the record under ROOT_TodoShonin.
            Call("refreshTimer_Tick", this, EventArgs.Empty);
            Assert.Contains(Nodes(Tree("Tree_Todo").TreeNode), n => n.Parent?.Name == "ROOT_TodoShonin" && n.RECORD_ID == "R000002");
        }

        /// <summary>At the window's opening width every top-level menu, Help last, has its place on the menu bar</summary>
        [Fact]
        public void TheTopLevelMenusFitTheMenuBar()
        {
            Open();
            var items = main.MainMenuStrip.Items.Cast<ToolStripItem>().ToList();
            Assert.Equal("menuHelp", items.Last().Name);
            // Placement Main means the item is not in the overflow; the item's text names the
            // failing menu.
            Assert.All(items, i => Assert.True(i.Placement == ToolStripItemPlacement.Main, i.Text));
        }

        [Fact]
        public void RightClickInsideTheSelectionKeepsIt()
        {
            Open();
            List("Tree_System", "1");
            Select(0);
            // Adds row 1 to the selection, so two rows are selected.
            Sheet.AddSelection(1, -1, 1, -1);
            Ui.Pump();
            // The sheet's grid is reached through FpSpread's non-public field grid.
            var grid = (DataGridView)typeof(FpSpread).GetField("grid", All).GetValue(main.Controls.Find("sprResult", true)[0]);
            var cell = grid.GetCellDisplayRectangle(1, 1, false);
            // Right-clicks two pixels inside cell (column 1, row 1), which lies within the
            // selection; both ids must survive.
            typeof(DataGridView).GetMethod("OnMouseDown", All).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
            Call("UpdateSelection");
            Assert.Equal(2, Field<string[]>("selectedIds").Length);
        }

        [Fact]
        public void TheLanguageSwitchRelabelsTheMenus()
        {
            Open();
            // The language setting is saved and the finally block writes it back, because Save
            // persists it outside this test.
            string saved = DrawingManagement.Properties.Settings.Default.AppLanguage;
            try
            {
                // The setting menu is opened first, as a user would, before its language items are
                // clicked.
                Field<ToolStripMenuItem>("menuSetting").ShowDropDown();
                ToolStripItem Language(string name) => Field<ToolStripMenuItem>("menuLanguage").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == name);
                Language("ENG").PerformClick();
                // After ENG the exit item reads Exit; after JPN the publish tab is relabelled.
                Assert.Equal("Exit", Field<ToolStripMenuItem>("menuEnd").Text);
                Language("JPN").PerformClick();
                Assert.Equal("公開用フォルダ", main.Controls.Find("tabPublish", true)[0].Text);
            }
            finally
            {
                // Resets the running language as well as the saved setting, so later tests start
                // in JPN.
                DrawingManagementCommon.Data.SystemVariable.ApplicationLanguage = "JPN";
                DrawingManagement.Properties.Settings.Default.AppLanguage = saved;
                DrawingManagement.Properties.Settings.Default.Save();
            }
        }
    }
}
