/*
 * Exercises GP0008_SagyoLink and the M8001P_Assy list, together with its M8001P_AssyMaintenance
 * dialog, starting from an open G0002P_Main against a server started through TestServer.SignedIn.
 * The tests check both what the grids show and what ends up in server.Store. The constructor shows
 * the main window, pumps messages and clears ui.Shown, so each test's assertions on ui.Shown see
 * only the ids raised by its own steps. Windows are reached through FromMenu and controls through
 * Find, both imported from CopyRequestTests. Edits and key presses go through the FpSpread sheet
 * and the DataGridView it hosts, so the form's own editing and key handling runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagementParking.Window;
using FarPoint.Win.Spread;
using WebApiServer;
using Xunit;
using static DrawingManagementParking.Tests.CopyRequestTests;

namespace DrawingManagementParking.Tests
{
    /// <summary>Work links (GP0008_SagyoLink) and the assembly master (M8001P_Assy, M8001P_AssyMaintenance)</summary>
    public class WorkLinkTests : IDisposable
    {
        private readonly ApiServer server = TestServer.SignedIn();
        private readonly Ui ui = new Ui();
        /// <summary>
        /// Created directly, without Program.Main, so there is no login window in these tests.
        /// </summary>
        private readonly G0002P_Main main = new G0002P_Main();

        /// <summary>
        /// Ui.Pump(500) lets the main window finish loading before ui.Shown is cleared, so ids
        /// raised while it loaded are not counted in any test.
        /// </summary>
        public WorkLinkTests() { main.Show(); Ui.Pump(500); ui.Shown.Clear(); }

        public void Dispose() { ui.Dispose(); server.Stop(); }

        private static void Click(Form f, string name) => ((Button)Find(f, name)).PerformClick();

        /// <summary>Types into a cell of the result list as the user does</summary>
        private static void Edit(FpSpread spr, int row, string column, string text)
        {
            // Locates the column by its DataField rather than by its position; First throws if no
            // column is bound to that field.
            int col = Enumerable.Range(0, spr.ActiveSheet.ColumnCount).First(c => spr.ActiveSheet.Columns[c].DataField == column);
            spr.ActiveSheet.SetActiveCell(row, col);
            // Opens the cell editor, sets its text and commits it, so the sheet's edit events fire
            // as they do for typed input.
            spr.StartCellEditing(null, false);
            spr.EditingControl.Text = text;
            spr.StopCellEditing();
            // Lets handlers queued by the commit run before the caller reads the result.
            Ui.Pump(100);
        }

        [Fact]
        public void WorkLinksOfTheChosenRecordAreSearchedAndUpdated()
        {
            // selectedIds is declared on the base G0002_Main, so it is set through that type, as
            // if R000101 had been selected in the list.
            typeof(DrawingManagement.Window.G0002_Main).GetField("selectedIds", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, new[] { "R000101" });
            // Calls the menu handler directly with a null sender. The form may not be visible yet,
            // so Ui.Until waits for it.
            typeof(G0002P_Main).GetMethod("menuSagyoLink_Record_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
            Ui.Until(() => Application.OpenForms.OfType<GP0008_SagyoLink>().Any(f => f.Visible));
            var form = Application.OpenForms.OfType<GP0008_SagyoLink>().Single();
            // Opened from one record, the form has Txt_Zuban already filled with that record's
            // S-100.
            Assert.Equal("S-100", Find(form, "Txt_Zuban").Text);
            Click(form, "Btn_Search");
            var spr = (FpSpread)Find(form, "Spr_Result");
            var result = (DataTable)spr.DataSource;
            // The search binds a DataTable holding two rows, with SAGYO A and B, in that order.
            Assert.Equal(new[] { "A", "B" }, result.Rows.Cast<DataRow>().Select(r => r["SAGYO"].ToString()));
            // Row 1 is the B row. After the update, Single requires exactly one TBW_MAKER_INFO row
            // for R000101, and that row must carry SAGYO B and the typed name.
            Edit(spr, 1, "MAKER_NAME_A", "川口工業");
            Click(form, "Btn_Update");
            var maker = server.Store.Table("TBW_MAKER_INFO").Single(m => (string)m["RECORD_ID"] == "R000101");
            Assert.Equal(new[] { "B", "川口工業" }, new[] { (string)maker["SAGYO"], (string)maker["MAKER_NAME_A"] });
        }

        [Fact]
        public void WorkLinksOfAllRecordsAreSearchedByMaker()
        {
            var form = FromMenu<GP0008_SagyoLink>(main, "menuSagyoLink");
            // Opened from the plain menu, Txt_Zuban starts empty, so the search covers all
            // records.
            Assert.Equal("", Find(form, "Txt_Zuban").Text);
            Find(form, "Txt_Zaishitsu").Text = "山田";
            Click(form, "Btn_Search");
            var result = (DataTable)((FpSpread)Find(form, "Spr_Result")).DataSource;
            // Exactly one record, R000102, must match this search text.
            Assert.Equal("R000102", result.Rows.Cast<DataRow>().Single()["RECORD_ID"]);
            // A text matching nothing shows E0010 once and leaves the sheet with no rows, rather
            // than the previous result.
            Find(form, "Txt_Zaishitsu").Text = "存在しない";
            Click(form, "Btn_Search");
            Assert.Equal("E0010", ui.Shown.Single());
            Assert.Equal(0, ((FpSpread)Find(form, "Spr_Result")).ActiveSheet.RowCount);
        }

        /// <summary>The work links of all records, searched: the sheet, and S-110's row and its airport 購入品名 column (ベースプレート, 山田製作所, YM-10 from there)</summary>
        private (SheetView sheet, DataGridView grid, int row, int col) AllWorkLinks()
        {
            var form = FromMenu<GP0008_SagyoLink>(main, "menuSagyoLink");
            Click(form, "Btn_Search");
            var spr = (FpSpread)Find(form, "Spr_Result");
            var sheet = spr.ActiveSheet;
            int col = Enumerable.Range(0, sheet.ColumnCount).First(c => sheet.Columns[c].DataField == "KONYUHIN_NAME_A");
            // Single fails unless exactly one row's KONYUHIN_NAME_A cell holds that text. The
            // DataGridView returned is the one the spread hosts, which receives the key presses.
            return (sheet, spr.Controls.OfType<DataGridView>().Single(), Enumerable.Range(0, sheet.RowCount).Single(r => sheet.Cells[r, col].Text == "ベースプレート"), col);
        }

        /// <summary>Ctrl+C on a maker's three cells and Ctrl+V on another row, typed: no cell opens its editor, the three land in that row</summary>
        [Fact]
        public void CopiedCellsArePastedAcrossTheRow()
        {
            var (sheet, grid, row, col) = AllWorkLinks();
            sheet.SetActiveCell(row, col);
            // Selects one row and three columns, starting at the active cell: the name column and
            // the two to its right.
            sheet.AddSelection(row, col, 1, 3);
            Ui.Press(grid, Keys.Control | Keys.C);
            // Only the active cell moves down a row, and the paste fills from it to the right.
            sheet.SetActiveCell(row + 1, col);
            Ui.Press(grid, Keys.Control | Keys.V);
            // After the paste, the grid must not be left in edit mode.
            Assert.False(grid.IsCurrentCellInEditMode);
            Assert.Equal(new[] { "ベースプレート", "山田製作所", "YM-10" }, Enumerable.Range(col, 3).Select(c => sheet.Cells[row + 1, c].Text));
        }

        /// <summary>Shift+→ then Shift+← from a 購入品名 selects that cell alone again: Ctrl+X empties it and leaves its メーカー</summary>
        [Fact]
        public void ShiftSelectionShrinksBack()
        {
            var (sheet, grid, row, col) = AllWorkLinks();
            sheet.SetActiveCell(row, col);
            Ui.Press(grid, Keys.Shift | Keys.Right);
            Ui.Press(grid, Keys.Shift | Keys.Left);
            // Shift+Right widens the selection to two cells and Shift+Left narrows it back to one,
            // so Ctrl+X cuts only col.
            Ui.Press(grid, Keys.Control | Keys.X);
            Assert.Equal(new[] { "", "山田製作所" }, new[] { sheet.Cells[row, col].Text, sheet.Cells[row, col + 1].Text });
        }

        [Fact]
        public void TooLongMakerNameIsNotSaved()
        {
            var form = FromMenu<GP0008_SagyoLink>(main, "menuSagyoLink");
            Click(form, "Btn_Search");
            // The text is 61 characters, one more than the 60 that the last assertion allows.
            Edit((FpSpread)Find(form, "Spr_Result"), 0, "MAKER_NAME_A", new string('x', 61));
            Click(form, "Btn_Update");
            // Distinct().Single() accepts E0004 shown once or several times, but no other id.
            Assert.Equal("E0004", ui.Shown.Distinct().Single());
            // No stored maker name may be longer than 60 characters afterwards, so the refused
            // update wrote nothing.
            Assert.DoesNotContain(server.Store.Table("TBW_MAKER_INFO"), m => ((string)m["MAKER_NAME_A"]).Length > 60);
        }

        [Fact]
        public void AssemblyMasterIsSearchedByName()
        {
            // AS2 is flagged deleted first, and the search must still list it.
            server.Store.Find("TBM_ASSY", "ASSY_CODE", "AS2")["DEL_FLG"] = "1";
            var list = FromMenu<M8001P_Assy>(main, "menuShijishoAssy");
            Find(list, "Txt_ASSYName").Text = "駆動";
            Click(list, "Btn_Search");
            var sheet = ((FpSpread)Find(list, "Spr_AssyMaster")).ActiveSheet;
            Assert.Equal(new[] { "AS2" }, Enumerable.Range(0, sheet.RowCount).Select(r => sheet.Cells[r, 0].Text));
            // Convert.ToBoolean requires the cell's value to read as true for the row flagged
            // above.
            Assert.True(Convert.ToBoolean(sheet.Cells[0, 7].Value));  // deleted
        }

        [Fact]
        public void AssemblyEntryWithAnOverLongNoteIsRefused()
        {
            var list = FromMenu<M8001P_Assy>(main, "menuShijishoAssy");
            ui.WhenOpen<M8001P_AssyMaintenance>(f =>
            {
                Find(f, "Txt_AssyCode").Text = "AS8";
                Find(f, "Txt_AssyName").Text = "搬送部";
                Find(f, "Txt_Biko").Text = new string('x', 300);   // 備考: 256 at most
                Click(f, "Btn_Regist");
                f.Close();
            });
            // Btn_NewAdd opens the dialog, and the assertions below run only after Click returns.
            // The handler closes the dialog itself with f.Close().
            Click(list, "Btn_NewAdd");
            Assert.Equal("E0004", ui.Shown.Distinct().Single());
            // The refused entry leaves no AS8 row; the test expects Find to return null when no
            // row matches.
            Assert.Null(server.Store.Find("TBM_ASSY", "ASSY_CODE", "AS8"));
        }

        [Fact]
        public void AssemblyEntryIsAddedAndEdited()
        {
            var list = FromMenu<M8001P_Assy>(main, "menuShijishoAssy");
            ui.WhenOpen<M8001P_AssyMaintenance>(f =>
            {
                Find(f, "Txt_AssyCode").Text = "AS2";  // already registered
                Find(f, "Txt_AssyName").Text = "搬送部";
                Click(f, "Btn_Regist");
                Find(f, "Txt_AssyCode").Text = "AS9";
                // The first press, with a code already in use, shows E0009. The second, with AS9,
                // is accepted and shows I0001. The handler never closes the dialog, so the dialog
                // must close on its own after the accepted entry.
                Click(f, "Btn_Regist");
            });
            Click(list, "Btn_NewAdd");
            // Distinct keeps the order in which ids first appear, so E0009 must come before I0001.
            Assert.Equal(new[] { "E0009", "I0001" }, ui.Shown.Distinct());
            Assert.Equal("搬送部", (string)server.Store.Find("TBM_ASSY", "ASSY_CODE", "AS9")["ASSY_NAME"]);

            var sheet = ((FpSpread)Find(list, "Spr_AssyMaster")).ActiveSheet;
            // The list is refreshed after the add, so AS9 is on the sheet.
            int row = Enumerable.Range(0, sheet.RowCount).Single(r => sheet.Cells[r, 0].Text == "AS9");
            Ui.Pump();
            var grid = Find(list, "Spr_AssyMaster").Controls.OfType<DataGridView>().First();  // the user clicks the row
            // Making the row's first visible cell current selects that row; DataGridView refuses a
            // hidden cell as the current cell.
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            ui.WhenOpen<M8001P_AssyMaintenance>(f =>
            {
                // When an entry is edited, the code box is disabled, so the code cannot change.
                Assert.False(Find(f, "Txt_AssyCode").Enabled);
                Find(f, "Txt_AssyName").Text = "搬送部 改";
                Click(f, "Btn_Regist");
            });
            Click(list, "Btn_Edit");
            Assert.Equal("搬送部 改", (string)server.Store.Find("TBM_ASSY", "ASSY_CODE", "AS9")["ASSY_NAME"]);
            // Besides the store, the sheet itself must show the new name after the edit.
            Assert.Contains(Enumerable.Range(0, sheet.RowCount), r => sheet.Cells[r, 1].Text == "搬送部 改");
        }
    }
}
