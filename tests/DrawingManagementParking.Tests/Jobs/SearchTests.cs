/*
 * Drives the search window and the direct search window through their shortcut keys against a
 * signed-in test server. Each test then checks the hit table, the rows in the server's Store, and
 * the message ids that the Ui helper records in ui.Shown. The constructor shows the main window
 * and then clears ui.Shown, so each test starts with no recorded messages. The forms' controls and
 * handlers are not public, so the reflection helpers Get and Call reach them. Search and Choose
 * build on these helpers to repeat what a user does: type a keyword, press search and pick a hit.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagement.Window;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Common;
using DrawingManagementParking.Window;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>The search window (Ctrl+F), its search items and columns, and the direct search (Ctrl+O).</summary>
    public class SearchTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own server and
        /// Store; rows a test adds or edits do not carry over to the next test.
        /// </summary>
        private readonly ApiServer server = TestServer.SignedIn();
        private readonly Ui ui = new Ui();

        /// <summary>
        /// Ui.Pump runs after Show so the main window finishes loading first. Clearing ui.Shown
        /// afterwards keeps any message raised during loading out of assertions such as
        /// Assert.Empty(ui.Shown).
        /// </summary>
        public SearchTests() { new G0002P_Main().Show(); Ui.Pump(); ui.Shown.Clear(); }

        /// <summary>
        /// The Ui is disposed before the server is stopped.
        /// </summary>
        public void Dispose() { ui.Dispose(); server.Stop(); }

        /// <summary>
        /// Public and non-public instance members are both included, so one helper reaches designer
        /// fields and private handlers alike. Static members are not included, so a static name
        /// makes GetField or GetMethod return null and the helper throws.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// GetField on the runtime type with these flags does not return private fields declared in
        /// a base class. A misspelt or inherited-private name ends in a NullReferenceException
        /// rather than a clear failure.
        /// </summary>
        private static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        /// <summary>
        /// An exception thrown inside the invoked handler reaches the test wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
        /// <summary>
        /// PerformClick raises Click only when the button can be selected, which means visible and
        /// enabled. A hidden or disabled button turns the click into a silent no-op.
        /// </summary>
        private static void Click(Form f, string name) => Get<Button>(f, name).PerformClick();

        private static T Open<T>(Keys keys) where T : Form
        {
            // The key goes through the application's own shortcut dispatcher, as a real key press
            // would, instead of constructing the form directly.
            SetShortcutKeys.ShortcutKeyOpen(new KeyEventArgs(keys));
            // The wait ends only once some open form of type T is visible. A shortcut that fails
            // to open one leaves Ui.Until to give up.
            Ui.Until(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            // The form returned is the first open T in Application.OpenForms, and the wait above
            // guarantees that at least one exists.
            return Application.OpenForms.OfType<T>().First();
        }

        /// <summary>The search window with a keyword in a search slot (1 管理No, 2 名称, 3 図番), searched</summary>
        private static G8005P_SearchOnly Search(string slot, string keyword, string operation = null)
        {
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            // Slot numbers pick the controls by name, so slot "2" writes to Txt_Item2 and, when
            // asked, sets Cmb_Item2.
            Get<DmsTextBox>(f, "Txt_Item" + slot).Text = keyword;
            // With no operation, the combo keeps whatever value the window gave it.
            if (operation != null) Get<DmsComboBox>(f, "Cmb_Item" + slot).SelectedValue = operation;
            Click(f, "Btn_Search");
            return f;
        }

        /// <summary>
        /// DataSource stays null until a search has actually filled the list, as the test that
        /// declines the confirmation shows.
        /// </summary>
        private static DataTable Hits(G8005P_SearchOnly f) => (DataTable)Get<FpSpread>(f, "Spd_SearchOnly").DataSource;

        /// <summary>Chooses one hit as a click on it does</summary>
        private static void Choose(G8005P_SearchOnly f, int row)
        {
            var sheet = Get<FpSpread>(f, "Spd_SearchOnly").ActiveSheet;
            // AddSelection adds to any earlier selection, so the selection is cleared first.
            // Otherwise repeated calls would leave several rows chosen.
            sheet.ClearSelection();
            // Selects only cell (row, 0), which is enough to mark the whole record.
            sheet.AddSelection(row, 0, 1, 1);
            // The menu handlers act on what this call records. Before it runs, delete and
            // prohibit-cancel find no chosen record, and the tests below expect a message instead.
            Call(f, "getSelectedRecordIds", true);
        }

        [Fact]
        public void SearchFindsTheRecordsThatMeetTheCondition()
        {
            var f = Search("2", "空港");
            // The two hits must come back in this exact order, not just as a set.
            Assert.Equal(new[] { "R000001", "R000002" }, Hits(f).Rows.Cast<DataRow>().Select(r => (string)r["RECORD_ID"]));
            Assert.Empty(ui.Shown);
        }

        [Fact]
        public void SearchAgainWhileTheHitsAreScrolledSidewaysShowsThem()
        {
            // Slot 1 is searched with the keyword "A-"; the same search is repeated below after
            // the list is scrolled.
            var f = Search("1", "A-");
            // Narrowing the window lets the list scroll sideways, which is what the viewport move
            // below needs.
            f.Width = 500;   // the hits' columns overflow the list
            var spread = Get<FpSpread>(f, "Spd_SearchOnly");
            // Shifts the first visible column one to the right before searching again, so the new
            // result is drawn into a scrolled viewport.
            spread.SetViewportLeftColumn(0, spread.GetViewportLeftColumn(0) + 1);
            Click(f, "Btn_Search");
            Assert.Equal(2, Hits(f).Rows.Count);
            Assert.Empty(ui.Shown);
        }

        [Fact]
        public void PickedAttributeValuesFindTheirRecords()
        {
            // Putting K02 first (SORT_KEY 1) in this user's search entries makes slot 1 a
            // picked-value item instead of the default item.
            server.Store.Table("TBW_SEARCH_ENTRY").Add(new JObject { ["USER_ID"] = "admin", ["ZOKUSEI_KOMOKU_ID"] = "K02", ["SORT_KEY"] = 1 });
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            // The handler is registered before the picture box click opens the dialog. It ticks
            // the first two rows and confirms.
            ui.WhenOpen<G0003P_Dialog>(d =>
            {
                foreach (int row in new[] { 0, 1 }) Get<FpSpread>(d, "spread").ActiveSheet.Cells[row, 0].Value = true;
                Click(d, "Btn_Select");
            });
            // The picture box is passed as sender so the handler can tell that slot 1's picker was
            // clicked.
            Call(f, "Ptb_Item_Click", Get<PictureBox>(f, "Ptb_Item1"), EventArgs.Empty);
            // Picked values are joined with ';' in the order of their rows.
            Assert.Equal("配置図;詳細図", Get<DmsTextBox>(f, "Txt_Item1").Text);
            Click(f, "Btn_Search");
            Assert.Equal(new[] { "R000001", "R000002" }, Hits(f).Rows.Cast<DataRow>().Select(r => (string)r["RECORD_ID"]));
        }

        [Fact]
        public void DateRangeFindsTheRecordsInItAndAnOpenEndNoneWithoutTheDate()
        {
            // K03 in slot 1 gives that slot the From/To date controls used below.
            server.Store.Table("TBW_SEARCH_ENTRY").Add(new JObject { ["USER_ID"] = "admin", ["ZOKUSEI_KOMOKU_ID"] = "K03", ["SORT_KEY"] = 1 });
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            Get<DmsDate>(f, "Dtp_From1").Value = new DateTime(2024, 4, 1);
            Get<DmsDate>(f, "Dtp_To1").Value = new DateTime(2024, 4, 30);
            Click(f, "Btn_Search");
            Assert.Equal(new[] { "R000001" }, Hits(f).Rows.Cast<DataRow>().Select(r => (string)r["RECORD_ID"]));
            Assert.Empty(ui.Shown);
            // only the "to" side: the records without the date are left out
            Get<DmsDate>(f, "Dtp_From1").Value = null;
            Get<DmsDate>(f, "Dtp_To1").Value = new DateTime(2024, 12, 31);
            Click(f, "Btn_Search");
            Assert.Equal(new[] { "R000001" }, Hits(f).Rows.Cast<DataRow>().Select(r => (string)r["RECORD_ID"]));
            Assert.Empty(ui.Shown);
        }

        [Fact]
        public void ManyHitsAskFirstAndAnEmptyConditionIsRefused()
        {
            // The Ui helper answers the confirmation that a large result raises. No means no
            // search runs, so the list keeps a null DataSource.
            ui.Answer = DialogResult.No;
            // Slot 1 is searched with keyword "-" and operation "008".
            var f = Search("1", "-", "008");
            Assert.Null(Hits(f));
            // The same search is repeated and answered Yes this time, so the list fills.
            ui.Answer = DialogResult.Yes;
            Click(f, "Btn_Search");
            Assert.True(Hits(f).Rows.Count > 3);
            // An emptied keyword is refused with E0001. Q0001 appears twice because each of the
            // two large searches asked.
            Get<DmsTextBox>(f, "Txt_Item1").Text = "";
            Click(f, "Btn_Search");
            Assert.Equal(new[] { "Q0001", "Q0001", "E0001" }, ui.Shown);
        }

        [Fact]
        public void DeleteFromTheHitsRemovesTheRecord()
        {
            var f = Search("3", "B-");
            // Run once before any hit is chosen: it only raises E0002 and deletes nothing.
            Call(f, "menuDelete_Click", null, EventArgs.Empty);
            Choose(f, 0);
            // After Choose(f, 0), the call raises Q0009 and removes R000003 both from the Store
            // and from the list, leaving one row.
            Call(f, "menuDelete_Click", null, EventArgs.Empty);
            Assert.Null(server.Store.Find("TBW_RECORD", "RECORD_ID", "R000003"));
            Assert.Single(Hits(f).Rows);
            Assert.Equal(new[] { "E0002", "Q0009" }, ui.Shown);
        }

        [Fact]
        public void CsvOutputHoldsTheHits()
        {
            var f = Search("2", "空港");
            string path = Path.Combine(SystemVariable.PrivateDataFileFolder, "hits.csv");
            // The save dialog is answered with this path so the output lands where the test reads
            // it.
            ui.WhenFileDialog(path);
            Call(f, "menuCsv_Click", null, EventArgs.Empty);
            // Only the first field of each line is compared: the quoted header followed by the two
            // hits in search order.
            Assert.Equal(new[] { "\"管理No\"", "\"A-001\"", "\"A-002\"" }, File.ReadAllLines(path).Select(l => l.Split(',')[0]));
        }

        [Fact]
        public void UploadSendsTheEditedFilesOfTheChosenHitsButNoEmptyOne()
        {
            // Edited files are looked up under PrivateDataFileFolder/admin/edit/R000003, one
            // folder per user and record id.
            string dir = Directory.CreateDirectory(Path.Combine(SystemVariable.PrivateDataFileFolder, "admin", "edit", "R000003")).FullName;
            // The drawing starts out empty, so the first upload is expected to hold it back with
            // E0102.
            File.WriteAllText(Path.Combine(dir, "B-001.dwg"), "");
            File.WriteAllText(Path.Combine(dir, "B-001_note.pdf"), "note");
            var f = Search("3", "B-");
            Choose(f, 0);
            // The row count is taken before uploading so that Skip(before) looks only at rows the
            // uploads add.
            int before = server.Store.Table("TBW_FILE").Count;
            Call(f, "menuFileUpload_Click", null, EventArgs.Empty);
            // Giving the drawing content lets the second upload send it.
            File.WriteAllText(Path.Combine(dir, "B-001.dwg"), "drawing");
            Call(f, "menuFileUpload_Click", null, EventArgs.Empty);
            // FILE_NAME holds the name without its extension. Across both uploads each file
            // appears once, sorted by name here.
            Assert.Equal(new[] { "R000003/B-001", "R000003/B-001_note" }, server.Store.Table("TBW_FILE").Skip(before).Select(r => (string)r["RECORD_ID"] + "/" + r["FILE_NAME"]).OrderBy(n => n));
            Assert.Equal(new[] { "E0102", "I0001", "I0001" }, ui.Shown);
        }

        [Fact]
        public void ProhibitionIsCancelledFromTheHits()
        {
            // Marks R000003 with HAIZU_FLG "1" before searching, so its hit can have the flag
            // cancelled.
            server.Store.Find("TBW_RECORD", "RECORD_ID", "R000003")["HAIZU_FLG"] = "1";
            var f = Search("3", "B-");
            // Row 1 is tried first and is expected to give E0041. Row 0 then sets the flag back to
            // "0" and gives I0001. Only the first two messages are checked.
            foreach (int row in new[] { 1, 0 })
            {
                Choose(f, row);
                Call(f, "menuProhibitCancel_Click", null, EventArgs.Empty);
            }
            Assert.Equal("0", (string)server.Store.Find("TBW_RECORD", "RECORD_ID", "R000003")["HAIZU_FLG"]);
            Assert.Equal(new[] { "E0041", "I0001" }, ui.Shown.Take(2));
        }

        /// <summary>user1 (R02, here only let to look at the search window: no numbering right) finds nothing: the list's menu opens with 新規作成 disabled</summary>
        [Fact]
        public void NewRecordOnAnEmptyResultNeedsTheNumberingRight()
        {
            // Gives role R02 an entry for the search window's program id with PG_AUTH_ID 0.
            server.Store.Table("TBM_ROLL_PG").Add(new JObject { ["ROLL_ID"] = "R02", ["PG_ID"] = ((int)DmsCommonConstValue.FormId.SearchOnly).ToString(), ["PG_NAME"] = "G8005P", ["PG_AUTH_ID"] = 0 });
            // Signs in again as user1 so the rights checked afterwards come from R02 rather than
            // admin.
            Assert.True(UserInfo.GetInstance().Authenticate("user1", "user123", "JPN", "Test"));
            var f = Search("2", "該当なし");
            Assert.Empty(Hits(f).Rows);
            var spread = Get<FpSpread>(f, "Spd_SearchOnly");
            // The menu is opened even though the result is empty, to show that an empty list still
            // offers its menu.
            spread.ContextMenuStrip.Show(spread, Point.Empty);
            // Visible and the first item's Enabled are read before Close, because closing hides
            // the menu.
            bool shown = spread.ContextMenuStrip.Visible, add = spread.ContextMenuStrip.Items[0].Enabled;
            spread.ContextMenuStrip.Close();
            Assert.True(shown);
            Assert.False(add);
        }

        [Fact]
        public void ChosenSearchItemsAreSavedAndShown()
        {
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            ui.WhenOpen<G8006P_EditSearchItem>(e =>
            {
                // Selecting the first group fills Lst_Selected with that group's items.
                Get<ListView>(e, "Lst_Group").Items[0].Selected = true;
                foreach (int i in new[] { 1, 2 })
                {
                    // Only one item is selected at a time, so each Btn_Add click adds exactly one
                    // item: first index 1, then index 2.
                    Get<ListView>(e, "Lst_Selected").SelectedItems.Clear();
                    Get<ListView>(e, "Lst_Selected").Items[i].Selected = true;
                    Click(e, "Btn_Add");
                }
                // Selects grid row 0, the first saved item, for Btn_Del. Starting from KANRI_NO,
                // RECORD_NAME, ZUBAN, removing it and appending K02 and K03 gives the order
                // asserted below.
                Get<FpSpread>(e, "Spd_SearchItem").ActiveSheet.AddSelection(0, 0, 1, 1);
                Click(e, "Btn_Del");
                Click(e, "Btn_Save");
            });
            Click(f, "Btn_EditSearchItem");
            Assert.Equal(new[] { "RECORD_NAME", "ZUBAN", "K02", "K03" }, server.Store.Where("TBW_SEARCH_ENTRY", "USER_ID", "admin").Select(r => (string)r["ZOKUSEI_KOMOKU_ID"]));
            // After saving, the labels follow the new order: slot 1 shows the name item and slot 4
            // shows K03's label.
            Assert.Equal(new[] { "名称", "作成日" }, new[] { "Lbl_Item1", "Lbl_Item4" }.Select(l => Get<DmsLabel>(f, l).Text));
            Assert.Empty(ui.Shown);
        }

        [Fact]
        public void MovedSearchItemIsShownInItsNewPlace()
        {
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            string[] shown = null;
            ui.WhenOpen<G8006P_EditSearchItem>(e =>
            {
                var sheet = Get<FpSpread>(e, "Spd_SearchItem").ActiveSheet;
                // Both the active cell and the selection point at row 1 before Btn_Up is clicked.
                sheet.SetActiveCell(1, 0);
                sheet.AddSelection(1, 0, 1, 1);
                Click(e, "Btn_Up");
                // The order is read through GetDataRow before saving. Moving row 1 up turns
                // KANRI_NO, RECORD_NAME, ZUBAN into RECORD_NAME, KANRI_NO, ZUBAN.
                shown = Enumerable.Range(0, sheet.RowCount).Select(r => (string)sheet.GetDataRow(r)["ZOKUSEI_KOMOKU_ID"]).ToArray();
                Click(e, "Btn_Save");
            });
            Click(f, "Btn_EditSearchItem");
            var saved = server.Store.Where("TBW_SEARCH_ENTRY", "USER_ID", "admin").Select(r => (string)r["ZOKUSEI_KOMOKU_ID"]).ToArray();
            Assert.Equal(new[] { "RECORD_NAME", "KANRI_NO", "ZUBAN" }, saved);
            // The saved order must match what the grid showed.
            Assert.Equal(saved, shown);
        }

        /// <summary>Delete on a search item empties nothing (Spread's default input map has no Delete): its hidden ids are saved as they were</summary>
        [Fact]
        public void DeleteOnASearchItemEmptiesNothing()
        {
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            ui.WhenOpen<G8006P_EditSearchItem>(e =>
            {
                var spread = Get<FpSpread>(e, "Spd_SearchItem");
                spread.ActiveSheet.SetActiveCell(0, 2);
                // Column -1 with count -1 selects the whole of row 0.
                spread.ActiveSheet.AddSelection(0, -1, 1, -1);   // 管理No clicked (its row), then Delete
                // OnKeyDown is protected, so it is invoked through reflection on the DataGridView
                // held inside the spread.
                typeof(Control).GetMethod("OnKeyDown", Any).Invoke(spread.Controls.OfType<DataGridView>().Single(), new object[] { new KeyEventArgs(Keys.Delete) });
                Click(e, "Btn_Save");
            });
            Click(f, "Btn_EditSearchItem");
            // The three default entries are saved unchanged and in their original order.
            Assert.Equal(new[] { "KANRI_NO", "RECORD_NAME", "ZUBAN" }, server.Store.Where("TBW_SEARCH_ENTRY", "USER_ID", "admin").Select(r => (string)r["ZOKUSEI_KOMOKU_ID"]));
        }

        [Fact]
        public void TwentySearchItemsTakeNoMore()
        {
            // Twenty entries, all K01 with SORT_KEY 1 to 20, fill the item list before the editor
            // opens.
            for (int i = 1; i <= 20; i++) server.Store.Table("TBW_SEARCH_ENTRY").Add(new JObject { ["USER_ID"] = "admin", ["ZOKUSEI_KOMOKU_ID"] = "K01", ["SORT_KEY"] = i });
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            ui.WhenOpen<G8006P_EditSearchItem>(e =>
            {
                Get<ListView>(e, "Lst_Group").Items[0].Selected = true;
                Get<ListView>(e, "Lst_Selected").Items[0].Selected = true;
                Click(e, "Btn_Add");
                // Closes without saving once the add has been refused; the only message expected
                // is EP0033.
                e.Close();
            });
            Click(f, "Btn_EditSearchItem");
            Assert.Equal(new[] { "EP0033" }, ui.Shown);
        }

        [Fact]
        public void HiddenColumnLeavesTheHits()
        {
            var f = Search("2", "空港");
            Click(f, "Btn_EditDispItem");
            var d = Application.OpenForms.OfType<G0013P_DispCustom>().Single();
            // Unticks the first settings row, which is the KANRI_NO column according to the
            // assertions below.
            Get<FpSpread>(d, "Spr_Setting").ActiveSheet.Cells[0, 0].Value = false;
            Click(d, "Btn_Regist");
            // After Register, the hit table no longer holds the hidden column, but it keeps the
            // others.
            Assert.False(Hits(f).Columns.Contains("KANRI_NO"));
            Assert.True(Hits(f).Columns.Contains("RECORD_NAME"));
        }

        [Fact]
        public void WidthThatIsNoNumberIsRefusedAndTheSearchWindowStillOpens()
        {
            var f = Search("2", "空港");
            Click(f, "Btn_EditDispItem");
            var d = Application.OpenForms.OfType<G0013P_DispCustom>().Single();
            // Row 1's width cell gets text that is not a number.
            Get<FpSpread>(d, "Spr_Setting").ActiveSheet.Cells[1, 2].Text = "abc";
            Click(d, "Btn_Regist");
            d.Close();
            f.Close();
            // Reopening must still work after the refused width: nothing reaches TBW_DISP_SETTING
            // and only E0006 is shown.
            Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            Assert.Empty(server.Store.Table("TBW_DISP_SETTING"));
            Assert.Equal(new[] { "E0006" }, ui.Shown);
        }

        [Fact]
        public void ColumnWidthSettingOpensBeforeAnySearch()
        {
            // No search has run, so the list has no columns yet.
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            Click(f, "Btn_EditDispItem");
            Assert.Single(Application.OpenForms.OfType<G0013P_DispCustom>());
            Assert.Empty(ui.Shown);
        }

        [Fact]
        public void WidthsSavedWithEveryResultClosedResetTheWindowAndDrawOnTheNextSearch()
        {
            var f = Search("2", "空港");
            Click(f, "Btn_Search");
            // dmsButton5 is clicked twice before the width setting is opened.
            for (int i = 0; i < 2; i++) Click(f, "dmsButton5");
            Click(f, "Btn_EditDispItem");
            var d = Application.OpenForms.OfType<G0013P_DispCustom>().Single();
            // Row 0 is given width 222, and the assertion below reads that width on the KANRI_NO
            // column.
            Get<FpSpread>(d, "Spr_Setting").ActiveSheet.Cells[0, 2].Text = "222";
            Click(d, "Btn_Regist");
            // Register closes the setting dialog by itself.
            Assert.Empty(Application.OpenForms.OfType<G0013P_DispCustom>());
            // The keyword is typed again so the next search has a condition, whatever registering
            // did to the fields.
            Get<DmsTextBox>(f, "Txt_Item2").Text = "空港";
            Click(f, "Btn_Search");
            var sheet = Get<FpSpread>(f, "Spd_SearchOnly").ActiveSheet;
            // The column is located by DataField, not by position, because hidden or reordered
            // columns move positions.
            Assert.Equal(222, sheet.Columns[Enumerable.Range(0, sheet.ColumnCount).First(i => sheet.Columns[i].DataField == "KANRI_NO")].Width);
            Assert.Empty(ui.Shown);
        }

        [Fact]
        public void ColumnHeaderClicksSortTheHitsByThatColumn()
        {
            var f = Search("2", "空港");
            var spread = Get<FpSpread>(f, "Spd_SearchOnly");
            // The KANRI_NO column's index is looked up by DataField before clicking its header.
            int col = Enumerable.Range(0, spread.ActiveSheet.ColumnCount).First(i => spread.ActiveSheet.Columns[i].DataField == "KANRI_NO");
            // The columnHeader argument is true, so each call acts as a left click on that
            // column's header. Two clicks leave the hits reversed: R000002 before R000001.
            for (int i = 0; i < 2; i++) Call(f, "Spd_SearchOnly_CellClick", spread, new CellClickEventArgs(spread, 0, col, 1, 1, MouseButtons.Left, true, false));
            Assert.Equal(new[] { "R000002", "R000001" }, Hits(f).Rows.Cast<DataRow>().Select(r => (string)r["RECORD_ID"]));
        }

        [Fact]
        public void DirectSearchOpensTheRecordByItsNumber()
        {
            var f = Open<G8004P_DirectSearch>(Keys.Control | Keys.O);
            // The first click runs with an empty number and gives E0001. X-999 gives NO_DATA.
            // A-002 opens exactly one property window.
            Click(f, "Btn_PropertyDisplay");
            Get<DmsTextBox>(f, "Txt_KanriNo").Text = "X-999";
            Click(f, "Btn_PropertyDisplay");
            Get<DmsTextBox>(f, "Txt_KanriNo").Text = "A-002";
            Click(f, "Btn_PropertyDisplay");
            Assert.Equal(new[] { "E0001", RecordHandlers.NO_DATA }, ui.Shown.Take(2));
            Assert.Single(Application.OpenForms.OfType<G0004P_Property>());
        }

        [Fact]
        public void ConditionToggleHidesTheConditionRowsAndBringsThemAllBack()
        {
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            var lay = Get<TableLayoutPanel>(f, "Lay_SearchItem");
            // OnClick is protected, so reflection is used to raise the picture box's Click as a
            // real click would.
            MethodInfo click = typeof(Control).GetMethod("OnClick", Any);
            click.Invoke(Get<PictureBox>(f, "ImgJoken"), new object[] { EventArgs.Empty });
            // The first toggle sets table rows 2 to 12 to height 0 and disables the inputs.
            Assert.All(Enumerable.Range(2, 11), r => Assert.Equal(0f, lay.RowStyles[r].Height));
            Assert.False(Get<DmsTextBox>(f, "Txt_Item1").Enabled);
            click.Invoke(Get<PictureBox>(f, "ImgJoken"), new object[] { EventArgs.Empty });
            // The second toggle restores the height of all eleven rows, and a search then works as
            // before.
            Assert.All(Enumerable.Range(2, 11), r => Assert.NotEqual(0f, lay.RowStyles[r].Height));
            Get<DmsTextBox>(f, "Txt_Item2").Text = "空港";
            Click(f, "Btn_Search");
            Assert.Equal(2, Hits(f).Rows.Count);
            Assert.Empty(ui.Shown);
        }

        [Fact]
        public void KukoChosenFindsOnlyKukoRecords()
        {
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            // With Rdb_Kuko checked, only one of the numbers starting with "C" is found: R000312,
            // using operation "007".
            Get<DmsRadioButton>(f, "Rdb_Kuko").Checked = true;
            Get<DmsTextBox>(f, "Txt_Item1").Text = "C";   // CK000001 (K), CR000001 (R), CO000001 and CO000002 (old kind)
            Get<DmsComboBox>(f, "Cmb_Item1").SelectedValue = "007";
            Click(f, "Btn_Search");
            Assert.Equal(new[] { "R000312" }, Hits(f).Rows.Cast<DataRow>().Select(r => (string)r["RECORD_ID"]));
            Assert.Empty(ui.Shown);
        }

        [Fact]
        public void LongSearchItemNameKeepsItsFontWhenTheItemsAreSavedAgain()
        {
            // Gives the KANRI_NO item a long name so that slot 1's label has to fit a longer text.
            server.Store.Find("TBM_SEARCH_COLUMN", "ZOKUSEI_KOMOKU_ID", "KANRI_NO")["ZOKUSEI_KOMOKU_NAME"] = "管理番号（旧図面から引き継いだ番号）";
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            // The label's font size is recorded before anything is saved.
            float size = Get<DmsLabel>(f, "Lbl_Item1").Font.Size;
            // The editor is saved without changes, and the label must keep the same font size
            // afterwards.
            ui.WhenOpen<G8006P_EditSearchItem>(e => Click(e, "Btn_Save"));
            Click(f, "Btn_EditSearchItem");
            Assert.Equal(size, Get<DmsLabel>(f, "Lbl_Item1").Font.Size);
            Assert.Empty(ui.Shown);
        }
    }
}
