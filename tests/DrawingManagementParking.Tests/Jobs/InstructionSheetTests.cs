/*
 * Drives the two instruction-sheet forms end to end: the K sheet (GP0002A_Shijisho) and the R
 * sheet (GP0002R_Shijisho), both run against an in-process ApiServer. Each test seeds rows into
 * server.Store tables and opens a form inside MainWindow.Run. It then acts on controls looked up
 * by name and asserts on three things: control contents, the message ids gathered in ui.Shown, and
 * stored rows afterwards. Grid events, grid button cells and private fields such as context, fnc
 * and selectedIds are reached by reflection. Renaming any of those members therefore fails a test
 * at run time, not at compile time. xUnit builds a new instance for every test, so each test gets
 * its own server field, stopped in Dispose.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DrawingManagementParking.Window;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>
    /// Instruction sheets K (GP0002A_Shijisho) and R (GP0002R_Shijisho), opened from the main window's menu.
    /// </summary>
    public class InstructionSheetTests : IDisposable
    {
        /// <summary>
        /// Set when xUnit constructs the instance for a test. Everything a test adds or edits
        /// through server.Store or server.Handlers goes to the server object of that one test.
        /// </summary>
        private readonly ApiServer server = TestServer.SignedIn();

        /// <summary>
        /// xUnit calls Dispose after each test, including a failed one, so the server is stopped
        /// either way.
        /// </summary>
        public void Dispose() => server.Stop();

        /// <summary>
        /// Controls.Find with searchAllChildren true also searches nested panels and containers. If
        /// no control has the name, the [0] throws IndexOutOfRangeException. If the control is of
        /// another type, the cast throws InvalidCastException. If several controls share the name,
        /// the first one found is used.
        /// </summary>
        private static C Ctl<C>(Form f, string name) where C : Control => (C)f.Controls.Find(name, true)[0];

        /// <summary>
        /// Raises the button's Click through the standard PerformClick, not by posting mouse
        /// messages, so the form's handler runs synchronously inside the test.
        /// </summary>
        private static void Click(Form f, string name) => Ctl<Button>(f, name).PerformClick();

        /// <summary>
        /// Looks up a column by its bound DataField, not by position, so the tests survive changes
        /// in column order. For example, if ZUBAN is bound to column 3, Col returns 3. First throws
        /// InvalidOperationException when no column is bound to the field.
        /// </summary>
        private static int Col(FarPoint.Win.Spread.SheetView sheet, string field) =>
            Enumerable.Range(0, sheet.ColumnCount).First(i => sheet.Columns[i].DataField == field);

        /// <summary>Raises an event of a grid as the user's action on it does</summary>
        private static void Raise(FarPoint.Win.Spread.FpSpread spread, string name, EventArgs e) =>
            ((Delegate)typeof(FarPoint.Win.Spread.FpSpread).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(spread)).DynamicInvoke(spread, e);

        /// <summary>Presses a button cell of a grid as a click on it does</summary>
        private static void Press(FarPoint.Win.Spread.FpSpread spread, int row, int col) =>
            typeof(FarPoint.Win.Spread.FpSpread).GetMethod("Grid_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(spread, new object[] { null, new DataGridViewCellEventArgs(col, row) });

        private void SeedSheet(string id, string touroku, string checkOutUser)
        {
            server.Store.Table("TBW_SHIJISHO_HEADER").Add(new Newtonsoft.Json.Linq.JObject
            {
                ["RECORD_ID"] = id, ["SHIJISHONO"] = "K-W10001-900", ["DATA_KBN"] = "K", ["TOUROKU_KBN"] = touroku, ["KAITEI_NO"] = "1", ["CHECK_OUT_USER"] = checkOutUser,
                ["SAKUBAN"] = "W10001", ["MAGOBAN"] = "1", ["SEIHIN_KBN"] = "S01", ["BUNSHO_CODE"] = "B01", ["MAIL_GROUP_ID"] = "G1",
            });
        }

        [Fact]
        public void KSheetTakesTheLinesOfAnArrangementRequest()
        {
            // Checked out to admin and not registered, so the form opens for editing.
            SeedSheet("SK900002", "1", "admin");
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002A_Shijisho("SK900002");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                // The callback is registered before Btn_TehaiIraiImport is clicked, because that
                // click is what opens GP0002_RicchuDialog.
                ui.WhenOpen<GP0002_RicchuDialog>(d =>
                {
                    Ctl<TextBox>(d, "Txt_Sakuban").Text = "作番";                 // not half-width: refused
                    Click(d, "Btn_Search");
                    Ctl<TextBox>(d, "Txt_Sakuban").Text = "W10001";
                    Click(d, "Btn_Search");
                    // Row 0, column 0 is the first result's 取込 button, which hands the found
                    // request back to the sheet.
                    Press(Ctl<FarPoint.Win.Spread.FpSpread>(d, "Spr_SakubanList"), 0, 0);   // 取込
                });
                Click(form, "Btn_TehaiIraiImport");
                // A count of 2 leaves room for exactly one message before I0001. That message is
                // expected from the refused full-width search, and Shown[0] itself is not
                // compared.
                Assert.Equal(2, ui.Shown.Count);
                Assert.Equal("I0001", ui.Shown[1]);
                var lines = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai").ActiveSheet;
                // The imported S-121 line is read from row 1, not row 0, and its inner count shows
                // as "(4)".
                Assert.Equal("S-121", lines.Cells[1, Col(lines, "ZUBAN")].Text);
                Assert.Equal("(4)", lines.Cells[1, Col(lines, "A")].Text);
                Assert.Equal("T0001", Ctl<TextBox>(form, "Txt_Tehaiseqno").Text);
            });
        }

        /// <summary>K: an inner count "(4)" is saved without its brackets and comes back in them</summary>
        [Fact]
        public void KLineInnerCountIsReopenedInBrackets()
        {
            SeedSheet("SK900008", "1", "admin");
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002A_Shijisho("SK900008");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                var lines = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai").ActiveSheet;
                lines.Cells[0, Col(lines, "ZUBAN")].Text = "A-001";
                // Typed in brackets. The stored value is not read here; only the bracketed form
                // after reopening is asserted.
                lines.Cells[0, Col(lines, "A")].Text = "(4)";
                Ctl<TextBox>(form, "Txt_HakkoRiyu").Text = "内数";
                Ctl<CheckBox>(form, "Chk_MaileHaishin").Checked = true;
                Click(form, "Btn_TempSave");
                // Lets pending UI work finish before the form is closed, so the save is complete
                // when the sheet is opened again.
                Ui.Pump();
                form.Close();
                // A new form instance with the same RECORD_ID, so the line comes from the store
                // and not from the closed form's grid.
                var again = new GP0002A_Shijisho("SK900008");
                again.ShowForm(main, false);
                Ui.Until(() => again.IsShow);
                var kept = Ctl<FarPoint.Win.Spread.FpSpread>(again, "Spr_ShijishoMeisai").ActiveSheet;
                Assert.Equal("(4)", kept.Cells[0, Col(kept, "A")].Text);
                // Only I0001: neither saving nor reopening showed another message.
                Assert.Equal("I0001", string.Join(",", ui.Shown));
            });
        }

        /// <summary>R: 手配依頼取込 over a line already there (QS0004 Yes) brings the chosen request's lines</summary>
        [Fact]
        public void RSheetTakesTheLinesOfAnArrangementRequest()
        {
            // SR000001 is opened as the server's store already holds it; this test adds nothing to
            // it.
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002R_Shijisho("SR000001");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                ui.WhenOpen<GP0002_RicchuDialog>(d =>
                {
                    Ctl<TextBox>(d, "Txt_Sakuban").Text = "W10001";
                    Click(d, "Btn_Search");
                    Press(Ctl<FarPoint.Win.Spread.FpSpread>(d, "Spr_SakubanList"), 0, 0);   // 取込
                });
                Click(form, "Btn_TehaiIraiImport");
                // The ids arrive in order: QS0004 first, then I0001 once the lines are taken.
                Assert.Equal("QS0004,I0001", string.Join(",", ui.Shown));
                var lines = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai").ActiveSheet;
                // S-110 stays in row 0 and the taken S-121 follows it in row 1, unlike the K sheet
                // test, where S-121 is read from row 1 after import.
                Assert.Equal("S-110,S-121", string.Join(",", Enumerable.Range(0, 2).Select(i => lines.Cells[i, Col(lines, "ZUBAN")].Text)));
                Assert.Equal("T0001", Ctl<TextBox>(form, "Txt_Tehaiseqno").Text);
            });
        }

        /// <summary>R: a request already taken into another sheet is asked about (QS0001); Yes takes its lines</summary>
        [Fact]
        public void RSheetTakesARequestTakenByAnotherSheetOnYes()
        {
            // Marks request T0001 as already taken by another sheet's number, set on the row Find
            // returns, before the form opens. The QS0001 question asserted at 144 comes from this.
            server.Store.Find("TBW_TEHAI_IRAI", "TI_SEQ_NO", "T0001")["TORIKOMI_SHIJISHONO"] = "K-W10001-001";
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002R_Shijisho("SR000001");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                ui.WhenOpen<GP0002_RicchuDialog>(d =>
                {
                    Ctl<TextBox>(d, "Txt_Sakuban").Text = "W10001";
                    Click(d, "Btn_Search");
                    Press(Ctl<FarPoint.Win.Spread.FpSpread>(d, "Spr_SakubanList"), 0, 0);   // 取込
                });
                DrawingManagementCommon.DMSMessageBox.GenericEventHandler once = (s, e) => { if (e.Id == "QS0001") ui.Answer = DialogResult.No; };   // Yes to the first QS0001 only
                // Generic is a static event, so the handler is removed in finally. Otherwise it
                // would stay attached after the click, even if the click throws.
                DrawingManagementCommon.DMSMessageBox.Generic += once;
                try { Click(form, "Btn_TehaiIraiImport"); }
                finally { DrawingManagementCommon.DMSMessageBox.Generic -= once; }
                // QS0001 comes between the QS0004 question and I0001.
                Assert.Equal("QS0004,QS0001,I0001", string.Join(",", ui.Shown));
                var lines = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai").ActiveSheet;
                Assert.Equal("S-110,S-121", string.Join(",", Enumerable.Range(0, 2).Select(i => lines.Cells[i, Col(lines, "ZUBAN")].Text)));
            });
        }

        /// <summary>Opens an R sheet SR900001 checked out to admin, with one line M900001</summary>
        private GP0002R_Shijisho OpenRSheetWithALine(G0002P_Main main)
        {
            // An R header (DATA_KBN "R") checked out to admin, so the form opens for editing.
            server.Store.Table("TBW_SHIJISHO_HEADER").Add(new Newtonsoft.Json.Linq.JObject
            {
                ["RECORD_ID"] = "SR900001", ["SHIJISHONO"] = "R-W10001-900", ["DATA_KBN"] = "R", ["TOUROKU_KBN"] = "1", ["KAITEI_NO"] = "1", ["CHECK_OUT_USER"] = "admin",
                ["SAKUBAN"] = "W10001", ["MAGOBAN"] = "1", ["SEIHIN_KBN"] = "S01", ["BUNSHO_CODE"] = "B01", ["MAIL_GROUP_ID"] = "G1",
            });
            // RECORD_ID M900001 lets tests find this line in the store afterwards. SORT_NO_GAMEN 1
            // puts it in row 0 of the grid.
            server.Store.Table("TBW_SHIJISHO_MEISAI").Add(new Newtonsoft.Json.Linq.JObject
            {
                ["HEADER_RECORD_ID"] = "SR900001", ["RECORD_ID"] = "M900001", ["KOUBAN"] = "1", ["ZUBAN"] = "B-100", ["SAGYO"] = "", ["A"] = "2", ["SORT_NO_GAMEN"] = 1,
            });
            // Needs the main window passed in, so it is only called from inside a MainWindow.Run
            // callback.
            var form = new GP0002R_Shijisho("SR900001");
            form.ShowForm(main, false);
            Ui.Until(() => form.IsShow);
            return form;
        }

        [Fact]
        public void RLineArrangementIsCancelledFromTheLineMenu()
        {
            MainWindow.Run((main, ui) =>
            {
                var form = OpenRSheetWithALine(main);
                var spread = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai");
                // A right click at row 0, column 2 is what fills the form's private context menu
                // for that line. The menu is read only after this event.
                Raise(spread, "CellClick", new FarPoint.Win.Spread.CellClickEventArgs(spread, 0, 2, 1, 1, MouseButtons.Right, false, false));
                // The menu sits in a private field named context. Items are picked by index, so
                // the test depends on the menu's item order: 2 is 手配取消 and 3 is 手配取消解除.
                var menu = (ContextMenuStrip)typeof(GP0002R_Shijisho).GetField("context", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                menu.Items[2].PerformClick();                                     // 手配取消
                menu.Close();
                // Pumped after closing the menu so the cancel's server call and grid update finish
                // before the asserts.
                Ui.Pump();
                // The flag is checked in two places: the stored line and the grid cell of the same
                // line.
                Assert.Equal("1", (string)server.Store.Find("TBW_SHIJISHO_MEISAI", "RECORD_ID", "M900001")["TEHAI_TORIKESHI_FLG"]);
                Assert.Equal("1", spread.ActiveSheet.Cells[0, Col(spread.ActiveSheet, "TEHAI_TORIKESHI_FLG")].Text);
            });
        }

        /// <summary>R: Alt+Down, Down and Return typed on a line's 指示区分 (a combo; the sheet's map gives Alt+Down ComboShowList):
        /// the list opens and its first item (手配) lands in the cell, and the sheet takes it as a pick (手配 is no request: its copy flag goes to 0)</summary>
        [Fact]
        public void RLineInstructionKindIsPickedFromItsListWithTheKeys()
        {
            MainWindow.Run((main, ui) =>
            {
                var form = OpenRSheetWithALine(main);
                var spread = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai");
                var sheet = spread.ActiveSheet;
                int kind = Col(sheet, "SHIJI_KBN");
                // The active cell is set to the 指示区分 column of row 0 so the typed keys land on it.
                sheet.SetActiveCell(0, kind);
                // The key presses go to the DataGridView that the FpSpread hosts. Single throws
                // unless there is exactly one.
                var grid = spread.Controls.OfType<DataGridView>().Single();
                // Pressed in order: Alt+Down opens the list, Down moves to its first item, and
                // Return picks it.
                foreach (var key in new[] { Keys.Alt | Keys.Down, Keys.Down, Keys.Return }) Ui.Press(grid, key);
                Assert.Equal("1", Convert.ToString(sheet.Cells[0, kind].Value));
                Assert.Equal("0", sheet.Cells[0, Col(sheet, "COPY_FLG")].Text);
            });
        }

        [Fact]
        public void RegisteredKSheetShowsRevisionChangesAndLegendAndOpensACopyRequest()
        {
            // a registered sheet whose line was written against revision 1 of drawing A-001 (now at 2)
            SeedSheet("SK900001", "2", null);
            server.Store.Table("TBW_SHIJISHO_MEISAI").Add(new Newtonsoft.Json.Linq.JObject
            {
                ["HEADER_RECORD_ID"] = "SK900001", ["KOUBAN"] = "1", ["ZUBAN"] = "A-001", ["ZOKUSEI_KAITEI_NO"] = "1", ["SORT_NO_GAMEN"] = 1,
            });
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002A_Shijisho("SK900001");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                // The form opens GP0002_Sub by itself when it is shown. Single requires exactly
                // one such form to be open.
                var changes = Application.OpenForms.OfType<GP0002_Sub>().Single();
                Assert.Equal(1, Ctl<FarPoint.Win.Spread.FpSpread>(changes, "Spr_KaiteiChgList").ActiveSheet.RowCount);
                // Closed before the legend is clicked, so only the sheet and the legend are
                // involved.
                changes.Close();
                bool legend = false;
                ui.WhenOpen<PP0002_Explanatory>(d => { legend = true; d.Close(); });
                // A Label has no PerformClick, so its protected OnClick is invoked by reflection
                // to raise Click.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ctl<Label>(form, "Lbl_Hanrei"), new object[] { EventArgs.Empty });
                Assert.True(legend);
                Click(form, "Btn_CopyRequest");
                Ui.Until(() => Application.OpenForms.OfType<G8002PA_CopyRequest_N>().Any());
                // Opening the copy request disposes the sheet.
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void KSheetIsNumberedSavedAndLoadedAgain()
        {
            SeedSheet("SK900004", "2", null);
            server.Store.Table("TBW_SHIJISHO_MEISAI").Add(new Newtonsoft.Json.Linq.JObject { ["HEADER_RECORD_ID"] = "SK900004", ["KOUBAN"] = "1", ["ZUBAN"] = "B-100", ["SORT_NO_GAMEN"] = 1 });
            MainWindow.Run((main, ui) =>
            {
                // Opened through the main window's menu handler, named as a string.
                var form = MainWindow.Menu<GP0002A_Shijisho>(main, "menuShijishoAirport_Click");
                // On failure, the message shows the ids gathered so far.
                Assert.True(form.IsShow, string.Join(",", ui.Shown));
                // DoSaiban is called directly, with no product, document, work number or
                // sub-number chosen yet.
                form.DoSaiban();                                  // as the 作番台帳 does; nothing chosen: E0002
                Assert.Equal("E0002", string.Join(",", ui.Shown));
                Ctl<ComboBox>(form, "Cmb_SeihinKbn").SelectedValue = "S01";
                Ctl<ComboBox>(form, "Cmb_Bunsho").SelectedValue = "B01";
                Ctl<TextBox>(form, "Txt_Sakuban").Text = "W10001";
                Ctl<TextBox>(form, "Txt_Magoban").Text = "1";
                // The second numbering gives I0001 once the four fields above are filled.
                form.DoSaiban();
                Ui.Pump();
                Assert.Equal("E0002,I0001", string.Join(",", ui.Shown));
                // Cleared so each later assertion on ui.Shown counts only the messages since this
                // point.
                ui.Shown.Clear();
                Click(form, "Btn_ShijishoNoYobidashi");                          // 再発行 with no number: E0001
                Ctl<TextBox>(form, "Txt_ShijishoNoYobidashi").Text = "K-W10001-900";
                Click(form, "Btn_ShijishoNoYobidashi");                          // the old sheet's lines come in
                // The number called up goes into the first related-sheet box, and the old sheet's
                // line B-100 comes in.
                Assert.Equal("K-W10001-900", Ctl<TextBox>(form, "Txt_KanrenShijishoNo1").Text);
                var lines = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai").ActiveSheet;
                Assert.Equal("B-100", lines.Cells[0, Col(lines, "ZUBAN")].Text);
                // E0001 is from the empty-number click only; calling up K-W10001-900 added no
                // message.
                Assert.Equal("E0001", string.Join(",", ui.Shown));
                ui.Shown.Clear();
                // Txt_Katashiki is asserted as PZ-10 after the call-up.
                Assert.Equal("PZ-10", Ctl<TextBox>(form, "Txt_Katashiki").Text);
                Ctl<TextBox>(form, "Txt_HakkoRiyu").Text = "仕様変更";
                lines.Cells[0, Col(lines, "ZUBAN")].Text = "A-001";             // typed: the drawing's attributes come in
                Raise(Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai"), "Change", new FarPoint.Win.Spread.ChangeEventArgs(Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai"), 0, Col(lines, "ZUBAN")));
                Assert.Equal("空港 配置図", lines.Cells[0, Col(lines, "HINMEI")].Text);
                Assert.Equal("2", lines.Cells[0, Col(lines, "ZOKUSEI_KAITEI_NO")].Text);
                Ctl<ComboBox>(form, "Cmb_MailHaishinGroup").SelectedValue = "G1";
                Ctl<CheckBox>(form, "Chk_MaileHaishin").Checked = true;
                Click(form, "Btn_TempSave");
                Ui.Pump();
                Assert.Equal("I0001", string.Join(",", ui.Shown));
                string id = form.PARAM_ID;
                form.Close();
                // selectedIds is a private field on the main window's base type. Setting it to the
                // saved id stands in for a row selected in the record list before
                // menuUpdateShiji_Click runs.
                typeof(G0002P_Main).BaseType.GetField("selectedIds", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, new[] { id });
                var again = MainWindow.Menu<GP0002A_Shijisho>(main, "menuUpdateShiji_Click");   // the record list's menu
                Ui.Until(() => again.IsShow);
                // These come from the store, since `again` is a new form opened by id.
                Assert.Equal("仕様変更", Ctl<TextBox>(again, "Txt_HakkoRiyu").Text);
                Assert.Equal("W10001", Ctl<TextBox>(again, "Txt_Sakuban").Text);
                var kept = Ctl<FarPoint.Win.Spread.FpSpread>(again, "Spr_ShijishoMeisai").ActiveSheet;
                Assert.Equal("A-001", kept.Cells[0, Col(kept, "ZUBAN")].Text);
                ui.Shown.Clear();
                Click(again, "Btn_Regist");                                       // 本登録 with no unit count: ES0019
                Ctl<TextBox>(again, "Txt_DaisuA").Text = "1";
                Click(again, "Btn_Regist");
                Ui.Pump();
                // ES0019 from the first 本登録, then I0001 from the second once Txt_DaisuA is "1".
                Assert.Equal("ES0019,I0001", string.Join(",", ui.Shown));
                Assert.True(again.IsDisposed);
                // The registered header now has TOUROKU_KBN "2".
                Assert.Equal("2", (string)server.Store.Find("TBW_SHIJISHO_HEADER", "RECORD_ID", id)["TOUROKU_KBN"]);
                var registered = new GP0002A_Shijisho(id);                        // its copy request lists the line's drawing
                registered.ShowForm(main, false);
                Ui.Until(() => registered.IsShow);
                Click(registered, "Btn_CopyRequest");
                Ui.Until(() => Application.OpenForms.OfType<G8002PA_CopyRequest_N>().Any());
                // CopyRequestTests.Lines reads the copy-request form's lines. Exactly one is
                // expected, with RECORD_ID R000001.
                Assert.Equal(new[] { "R000001" }, CopyRequestTests.Lines(Application.OpenForms.OfType<G8002PA_CopyRequest_N>().Single()).Select(l => l.RECORD_ID));
            });
        }

        [Fact]
        public void KLineIsExpandedIntoItsPartsListMarkedAndPreviewed()
        {
            SeedSheet("SK900003", "1", "admin");
            // TBW_RECORD rows for the sheet itself (DOC_TYPE "2"), for the parts list PL-900
            // (DOC_TYPE "1") and for the parts P-901 and P-903 (DOC_TYPE "0").
            foreach (var (id, zuban, type) in new[] { ("SK900003", "K-W10001-900", "2"), ("R900901", "PL-900", "1"), ("R900902", "P-901", "0"), ("R900903", "P-903", "0") })
                server.Store.Table("TBW_RECORD").Add(new Newtonsoft.Json.Linq.JObject { ["RECORD_ID"] = id, ["ZUBAN"] = zuban, ["RECORD_NAME"] = zuban, ["KAITEI_NO"] = 1, ["DOC_TYPE"] = type, ["DATA_KBN"] = "K" });
            foreach (var (zuban, work, a) in new[] { ("P-901", "", "2"), ("P-902", "", ""), ("P-903", "X", "1") })   // P-902 is not used by work A
                server.Store.Table("TBW_E_BOM_MEISAI").Add(new Newtonsoft.Json.Linq.JObject { ["BOM_ID"] = "R900901", ["ZUBAN"] = zuban, ["SAGYOU"] = work, ["SURYO_A"] = a });
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002A_Shijisho("SK900003");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                var spread = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai");
                var lines = spread.ActiveSheet;
                // The work is set before the drawing number, so it is already in place when Change
                // is raised for ZUBAN.
                lines.Cells[0, Col(lines, "SAGYO")].Text = "A";
                lines.Cells[0, Col(lines, "ZUBAN")].Text = "PL-900";
                Raise(spread, "Change", new FarPoint.Win.Spread.ChangeEventArgs(spread, 0, Col(lines, "ZUBAN")));
                // Right-clicks the given row, takes the menu it builds and closes it. The caller
                // then inspects or clicks an item on the returned menu.
                ContextMenuStrip Menu(int row)
                {
                    Raise(spread, "CellClick", new FarPoint.Win.Spread.CellClickEventArgs(spread, row, 2, 1, 1, MouseButtons.Right, false, false));
                    var menu = (ContextMenuStrip)typeof(GP0002A_Shijisho).GetField("context", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    menu.Close();
                    return menu;
                }
                // Row 1 is still blank before expansion, so item 5 (品番展開) is disabled there.
                Assert.False(Menu(1).Items[5].Enabled);                          // a blank line: no expansion
                Menu(0).Items[5].PerformClick();                                  // 品番展開
                // PL-900 stays in row 0, and the expanded parts follow in rows 1 and 2.
                Assert.Equal("PL-900,P-901,P-903", string.Join(",", Enumerable.Range(0, 3).Select(i => lines.Cells[i, Col(lines, "ZUBAN")].Text)));
                // P-903 keeps its own work X from the bill of materials, not the parent line's A.
                Assert.Equal("X", lines.Cells[2, Col(lines, "SAGYO")].Text);
                Menu(1).Items[2].PerformClick();                                  // 手配取消
                Assert.Equal("-1", lines.Cells[1, Col(lines, "A")].Text);
                Ctl<TextBox>(form, "Txt_HakkoRiyu").Text = "部品追加";
                // A Guid in the name keeps parallel or repeated runs from sharing a file. Only the
                // "%PDF-1.4" header is written.
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "shiji-" + Guid.NewGuid().ToString("N") + ".pdf");
                System.IO.File.WriteAllText(file, "%PDF-1.4");
                form.Con_AddedFiles.addKanrenFile(new[] { file });                // dropped on the files list
                Click(form, "Btn_TempSave");                                      // a mail group without its box ticked: E0001
                Ctl<CheckBox>(form, "Chk_MaileHaishin").Checked = true;
                Click(form, "Btn_TempSave");
                Ui.Pump();
                Assert.Equal("1", (string)server.Store.Where("TBW_SHIJISHO_MEISAI", "ZUBAN", "P-901").Single()["TEHAI_TORIKESHI_FLG"]);
                // The dropped file is stored as exactly one TBW_FILE row under the sheet's
                // RECORD_ID.
                Assert.Single(server.Store.Where("TBW_FILE", "RECORD_ID", "SK900003"));
                // The folder comes from the form's private fnc field, so the test looks in the
                // same place the preview writes to.
                var fnc = (DrawingManagementParking.Common.ShijishoCommonFunc)typeof(GP0002A_Shijisho).GetField("fnc", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                string folder = fnc.GetPdfConvertFolder();
                Click(form, "Btn_PreviewPDF");                                     // no PDF viewer here: the PDF is made, opening it is logged
                // Single expects exactly one Preview_*.pdf. Deleting the folder at 341 keeps a
                // later preview from finding two.
                var pdf = System.IO.Directory.GetFiles(folder, "Preview_*.pdf").Single();
                Assert.StartsWith("%PDF", System.IO.File.ReadAllText(pdf));
                System.IO.Directory.Delete(folder, true);
                System.IO.File.Delete(file);
                // E0001 from the first save with the box unticked, then I0001. Expansion, cancel
                // and preview added no message.
                Assert.Equal("E0001,I0001", string.Join(",", ui.Shown));
            });
        }

        /// <summary>A PDF made by the preview of an open sheet (no PDF viewer here: opening it is logged)</summary>
        private static string PreviewPdf(Form form, string folder)
        {
            Click(form, "Btn_PreviewPDF");
            string pdf = System.IO.File.ReadAllText(System.IO.Directory.GetFiles(folder, "Preview_*.pdf").Single());
            System.IO.Directory.Delete(folder, true);
            return pdf;
        }

        /// <summary>
        /// Uses the form's runtime type, so it works for both K and R forms. Each needs its own
        /// private field named fnc, because GetField does not return a base type's private field.
        /// </summary>
        private static string Folder(Form form) => ((DrawingManagementParking.Common.ShijishoCommonFunc)form.GetType()
            .GetField("fnc", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).GetPdfConvertFolder();

        [Fact]
        public void KSheetWithAnExcelAttachmentIsPreviewed()
        {
            SeedSheet("SK900005", "1", "admin");
            server.Store.Table("TBW_RECORD").Add(new Newtonsoft.Json.Linq.JObject { ["RECORD_ID"] = "SK900005", ["ZUBAN"] = "K-W10001-900", ["RECORD_NAME"] = "K-W10001-900", ["KAITEI_NO"] = 1, ["DOC_TYPE"] = "2", ["DATA_KBN"] = "K" });
            // The attachment's stored file name is FILE_ID plus DOC_KIND_KBN, "F900005.xlsx",
            // matching the name SaveFile uses at 367.
            server.Store.Table("TBW_FILE").Add(new Newtonsoft.Json.Linq.JObject { ["FILE_ID"] = "F900005", ["RECORD_ID"] = "SK900005", ["KAITEI_NO"] = 1, ["FILE_NAME"] = "spec", ["DOC_KIND_KBN"] = ".xlsx", ["ATTACH_FLG"] = "1" });
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            book.CreateSheet("spec").CreateRow(0).CreateCell(0).SetCellValue("spec");
            // NPOI writes a real xlsx workbook to memory, and its bytes are stored under that file
            // name, so the preview has a real Excel file to convert.
            using (var bytes = new System.IO.MemoryStream()) { book.Write(bytes); server.Store.SaveFile("F900005.xlsx", bytes.ToArray()); }
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002A_Shijisho("SK900005");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                Ctl<TextBox>(form, "Txt_HakkoRiyu").Text = "仕様書添付";
                Ctl<CheckBox>(form, "Chk_MaileHaishin").Checked = true;
                Assert.StartsWith("%PDF", PreviewPdf(form, Folder(form)));
                // Previewing the K sheet shows no message at all, unlike the R sheet at 464, whose
                // preview saves first and shows I0001.
                Assert.Empty(ui.Shown);
            });
        }

        [Fact]
        public void KSheetImportsTheLinesOfAnExcelBook()
        {
            SeedSheet("SK900006", "1", "admin");
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            var sheet = book.CreateSheet("指示書");
            // Marker cells at fixed positions: "仕上" at row 0, column 32, and "No." at row 8,
            // column 3.
            sheet.CreateRow(0).CreateCell(32).SetCellValue("仕上");
            sheet.CreateRow(8).CreateCell(3).SetCellValue("No.");
            // Line data at rows 10 and 11: a "1" in column 8 and the drawing number in column 10.
            foreach (var (row, zuban) in new[] { (10, "A-001"), (11, "B-100") })
            {
                var cells = sheet.CreateRow(row);
                cells.CreateCell(8).SetCellValue("1");
                cells.CreateCell(10).SetCellValue(zuban);
            }
            sheet.CreateRow(33).CreateCell(2).SetCellValue("1");                  // 配布6, below the lines
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "shiji-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var file = System.IO.File.Create(path)) book.Write(file);
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002A_Shijisho("SK900006");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                // The next file dialog is answered with this workbook's path.
                ui.WhenFileDialog(path);
                Click(form, "Btn_ImportShijishoExcel");
                var lines = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai").ActiveSheet;
                // RowCount must come to exactly the two lines, so the 配布6 cell at row 33 adds no
                // line.
                Assert.Equal("A-001,B-100", string.Join(",", Enumerable.Range(0, lines.RowCount).Select(i => lines.Cells[i, Col(lines, "ZUBAN")].Text)));
                Assert.Equal("設計G", Ctl<ComboBox>(form, "Cmb_MailHaishinGroup").Text);
                Assert.Equal("I0001", string.Join(",", ui.Shown));
            });
            // Deleted after Run returns, so the file is gone even though the form read it inside
            // the callback.
            System.IO.File.Delete(path);
        }

        [Fact]
        public void KSheetOffersTheMailGroupsOnly()
        {
            MainWindow.Run((main, ui) =>
            {
                var groups = Ctl<ComboBox>(MainWindow.Menu<GP0002A_Shijisho>(main, "menuShijishoAirport_Click"), "Cmb_MailHaishinGroup");
                // Item texts are compared in list order, so the list must hold exactly these two
                // groups.
                Assert.Equal("設計G,製造G", string.Join(",", groups.Items.Cast<object>().Select(groups.GetItemText)));
            });
        }

        /// <summary>K and R: メール配信 unticked (QP0002 Yes) leaves no group and is saved off; ticked again, a group is chosen</summary>
        [Fact]
        public void MailDistributionIsSwitchedOffAndOnAgain()
        {
            SeedSheet("SK900007", "1", "admin");
            MainWindow.Run((main, ui) =>
            {
                // The same steps run first on a K sheet and then on the R sheet SR000001. The
                // tuple types both forms as DmsBaseForm.
                foreach (var (form, id) in new (DrawingManagementCommon.FormControl.DmsBaseForm, string)[] { (new GP0002A_Shijisho("SK900007"), "SK900007"), (new GP0002R_Shijisho("SR000001"), "SR000001") })
                {
                    form.ShowForm(main, false);
                    // Waits on Visible, where other tests wait on IsShow.
                    Ui.Until(() => form.Visible);
                    Ctl<TextBox>(form, "Txt_HakkoRiyu").Text = "配信なし";
                    var mail = Ctl<CheckBox>(form, "Chk_MaileHaishin");
                    var group = Ctl<ComboBox>(form, "Cmb_MailHaishinGroup");
                    mail.Checked = true;
                    group.SelectedValue = "G2";                        // not the first, where Mono goes back
                    // CheckBox.OnClick flips Checked when AutoCheck is on, which setting Checked
                    // directly would not do through the click path. So the form reacts as it would
                    // to a user's click.
                    MethodInfo click = typeof(CheckBox).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                    click.Invoke(mail, new object[] { EventArgs.Empty });                      // unticked as a click does
                    Click(form, "Btn_TempSave");
                    Ui.Pump();
                    // QP0002 when unticking, then I0001 from the save. Cleared at 443 so the
                    // second form starts from none.
                    Assert.Equal("QP0002,I0001", string.Join(",", ui.Shown));
                    ui.Shown.Clear();
                    var head = server.Store.Find("TBW_SHIJISHO_HEADER", "RECORD_ID", id);
                    // A null token cast to string gives null, and null concatenates as "". So "0,"
                    // means the flag "0" with the group either null or empty.
                    Assert.Equal("0,", (string)head["TEHAI_SHIJIMAIL_FLG"] + "," + (string)head["MAIL_GROUP_ID"]);
                    // Ticked again the same way. G1 is then chosen and shows as 設計G.
                    click.Invoke(mail, new object[] { EventArgs.Empty });
                    group.SelectedValue = "G1";
                    Assert.Equal("設計G", group.Text);
                    // Closed so the next loop pass opens its own form.
                    form.Close();
                }
            });
        }

        [Fact]
        public void RSheetIsPreviewed()
        {
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002R_Shijisho("SR000001");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                Ctl<TextBox>(form, "Txt_HakkoRiyu").Text = "追加工事";
                // The preview's text is searched for the sheet number R-W10002-001.
                Assert.Contains("R-W10002-001", PreviewPdf(form, Folder(form)));
                Assert.Equal("I0001", string.Join(",", ui.Shown));                   // saved before it is previewed
            });
        }

        /// <summary>R: a registered sheet opened without checking it out is locked</summary>
        [Fact]
        public void RegisteredRSheetNotCheckedOutIsLocked()
        {
            // Registered, with the record checked out to nobody.
            server.Store.Find("TBW_SHIJISHO_HEADER", "RECORD_ID", "SR000001")["TOUROKU_KBN"] = "2";
            server.Store.Find("TBW_RECORD", "RECORD_ID", "SR000001")["CHECKOUT_USER"] = null;
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002R_Shijisho("SR000001");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                // The || is false only when both buttons are disabled, so one assertion covers
                // both.
                Assert.False(Ctl<Button>(form, "Btn_Regist").Enabled || Ctl<Button>(form, "Btn_TempSave").Enabled);
            });
        }

        /// <summary>K: the second entry of the line menu's revision fetch, picked on one line, brings every line's drawing to its latest revision</summary>
        [Fact]
        public void KRevisionFetchForAllLinesRefreshesEveryLine()
        {
            SeedSheet("SK900010", "1", "admin");
            // Two lines on the same drawing, numbered 1 and 2 and sorted in that order.
            for (int i = 1; i <= 2; i++)                                          // both written against revision 1 of A-001 (now at 2)
                server.Store.Table("TBW_SHIJISHO_MEISAI").Add(new Newtonsoft.Json.Linq.JObject { ["HEADER_RECORD_ID"] = "SK900010", ["KOUBAN"] = i.ToString(), ["ZUBAN"] = "A-001", ["ZOKUSEI_KAITEI_NO"] = "1", ["SORT_NO_GAMEN"] = i });
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002A_Shijisho("SK900010");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                // The change list opens with the sheet. Single requires exactly one, and it is
                // closed before the line menu is used.
                Application.OpenForms.OfType<GP0002_Sub>().Single().Close();         // the revision changes shown on opening
                var spread = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai");
                Raise(spread, "CellClick", new FarPoint.Win.Spread.CellClickEventArgs(spread, 0, 2, 1, 1, MouseButtons.Right, false, false));
                var menu = (ContextMenuStrip)typeof(GP0002A_Shijisho).GetField("context", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                menu.Close();
                ((ToolStripMenuItem)menu.Items[8]).DropDownItems[1].PerformClick();   // 指図改訂情報取得, its second entry
                var lines = spread.ActiveSheet;
                // Both lines show "2", although the menu was opened on row 0 only.
                Assert.Equal("2,2", string.Join(",", Enumerable.Range(0, 2).Select(i => lines.Cells[i, Col(lines, "ZOKUSEI_KAITEI_NO")].Text)));
            });
        }

        [Fact]
        public void RSheetTakesAWorkNumberIsNumberedSavedAndLoadedAgain()
        {
            MainWindow.Run((main, ui) =>
            {
                var form = MainWindow.Menu<GP0002R_Shijisho>(main, "menuShijishoRichu_Click");
                Assert.True(form.IsShow, string.Join(",", ui.Shown));
                Ctl<TextBox>(form, "Txt_Sakuban").Text = "W10001";
                Ctl<ComboBox>(form, "Cmb_SeihinKbn").SelectedValue = "S01";
                Ctl<ComboBox>(form, "Cmb_Bunsho").SelectedValue = "B01";
                Ctl<TextBox>(form, "Txt_Magoban").Text = "1";
                form.DoSaiban();
                Ui.Pump();
                Assert.Equal("I0001", string.Join(",", ui.Shown));
                // After numbering, the label holds a number starting with the R prefix and the
                // work number.
                Assert.StartsWith("R-W10001-", Ctl<Label>(form, "Lbl_ShijishoNo").Text);
                ui.Shown.Clear();
                ui.WhenOpen<GP0002_SakubanSearch>(d =>
                {
                    Ctl<TextBox>(d, "Txt_Sakuban").Text = "W100010000X";      // longer than 10: E0004
                    Click(d, "Btn_Search");
                    Ctl<TextBox>(d, "Txt_Sakuban").Text = "W10001";
                    Click(d, "Btn_Search");
                    Ui.Pump();
                    // Cells in this result grid are pressed by index: column 11 is A and column 12
                    // is 物件名. Row 0 is the first result.
                    Press(Ctl<FarPoint.Win.Spread.FpSpread>(d, "Spr_Result"), 0, 11);   // A ticked
                    Press(Ctl<FarPoint.Win.Spread.FpSpread>(d, "Spr_Result"), 0, 12);   // 物件名 ticked
                    Click(d, "Btn_Refer");
                });
                // Clicking the picture opens 作業区分; after that, Btn_SakubanBKSearch opens the
                // work-number search handled above.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Ctl<PictureBox>(form, "Img_Sagyo"), new object[] { EventArgs.Empty });  // opens 作業区分
                Click(form, "Btn_SakubanBKSearch");
                // Only E0004 is shown, so the search for W10001 and the 参照 gave no message.
                Assert.Equal("E0004", string.Join(",", ui.Shown));
                Assert.Equal("K100", Ctl<TextBox>(form, "Txt_SagyoA_Kanri").Text);
                Assert.Equal("中央駐車場", Ctl<TextBox>(form, "Txt_Jisshi").Text);
                ui.Shown.Clear();
                ui.WhenOpen<GP0002_BukkenSearch>(d =>
                {
                    Ctl<TextBox>(d, "Txt_BkName").Text = "";
                    Click(d, "Btn_Search");                                   // no condition: refused
                    Ctl<TextBox>(d, "Txt_Kanribango").Text = "K200";
                    Click(d, "Btn_Search");
                    Ui.Pump();
                    // In this dialog the same two ticks sit one column to the left, at 10 and 11.
                    Press(Ctl<FarPoint.Win.Spread.FpSpread>(d, "Spr_Result"), 0, 10);   // A ticked
                    Press(Ctl<FarPoint.Win.Spread.FpSpread>(d, "Spr_Result"), 0, 11);   // 物件名 ticked
                    Click(d, "Btn_Refer");
                });
                Click(form, "Btn_BKSetsubiSearch");
                // The single message comes from the search with no condition. The search by K200
                // and the 参照 add none.
                Assert.Single(ui.Shown);
                Assert.Equal("K200", Ctl<TextBox>(form, "Txt_SagyoA_Kanri").Text);
                Assert.Equal("港北タワー", Ctl<TextBox>(form, "Txt_Jisshi").Text);
                ui.Shown.Clear();
                Ctl<TextBox>(form, "Txt_HakkoRiyu").Text = "追加工事";
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "shiji-" + Guid.NewGuid().ToString("N") + ".pdf");
                System.IO.File.WriteAllText(file, "%PDF-1.4");
                form.Con_AddedFiles.addKanrenFile(new[] { file });                // dropped on the files list
                // The box is left unticked here. Unlike the K save at 330, this R save still shows
                // only I0001.
                Ctl<ComboBox>(form, "Cmb_MailHaishinGroup").SelectedValue = "G2";
                Click(form, "Btn_TempSave");
                Ui.Pump();
                Assert.Equal("I0001", string.Join(",", ui.Shown));
                string id = form.PARAM_ID;
                form.Close();
                var again = new GP0002R_Shijisho(id);
                again.ShowForm(main, false);
                Ui.Until(() => again.IsShow);
                Assert.Equal("追加工事", Ctl<TextBox>(again, "Txt_HakkoRiyu").Text);
                // The dropped file comes back as one row in the files list.
                Assert.Equal(1, again.Con_AddedFiles.AllRows.Rows.Count);
                // a new sheet offers the mail group and product of the sheet saved last, not of the one numbered last
                var next = MainWindow.Menu<GP0002R_Shijisho>(main, "menuShijishoRichu_Click");
                Ctl<TextBox>(next, "Txt_Sakuban").Text = "W10001";
                Ctl<ComboBox>(next, "Cmb_Bunsho").SelectedValue = "B01";
                Ctl<TextBox>(next, "Txt_Magoban").Text = "1";
                next.DoSaiban();
                // This sheet is saved with G1 before `again` is saved, so `again` is the one saved
                // last.
                Ctl<ComboBox>(next, "Cmb_MailHaishinGroup").SelectedValue = "G1";
                Click(next, "Btn_TempSave");
                Ctl<ComboBox>(again, "Cmb_SeihinKbn").SelectedValue = "S02";
                Click(again, "Btn_TempSave");
                Ui.Pump();
                var offered = MainWindow.Menu<GP0002R_Shijisho>(main, "menuShijishoRichu_Click");
                Assert.Equal("製造G", Ctl<ComboBox>(offered, "Cmb_MailHaishinGroup").Text);
                Assert.Equal("搬送装置", Ctl<ComboBox>(offered, "Cmb_SeihinKbn").Text);
            });
        }

        /// <summary>R: an assembly chosen on a new sheet brings what the assembly master saved for it</summary>
        [Fact]
        public void RSheetTakesTheChosenAssembly()
        {
            // The AS2 master row is edited before Run, so the form reads the edited values when
            // the assembly is chosen.
            var assy = server.Store.Find("TBM_ASSY", "ASSY_CODE", "AS2");
            assy["TOKKIJIKO"] = "取扱注意";
            assy["HAIFU_1_NAME"] = "工場";
            MainWindow.Run((main, ui) =>
            {
                var form = MainWindow.Menu<GP0002R_Shijisho>(main, "menuShijishoRichu_Click");
                Ctl<ComboBox>(form, "Cmb_AssyCode").SelectedValue = "AS2";
                Assert.Empty(ui.Shown);
                Assert.Equal("取扱注意", Ctl<TextBox>(form, "Txt_Tokki").Text);
                // The assembly's HAIFU_1_NAME is expected to appear in Txt_Haifu2Name.
                Assert.Equal("工場", Ctl<TextBox>(form, "Txt_Haifu2Name").Text);
            });
        }

        [Fact]
        public void RSheetOpenedFromTheRecordListTakesALineAndIsRegistered()
        {
            server.Store.Table("TBW_SHIJISHO_HEADER").Add(new Newtonsoft.Json.Linq.JObject
            {
                ["RECORD_ID"] = "SR900002", ["SHIJISHONO"] = "R-W10001-901", ["DATA_KBN"] = "R", ["TOUROKU_KBN"] = "1", ["KAITEI_NO"] = "1", ["CHECK_OUT_USER"] = "admin",
                ["SAKUBAN"] = "W10001", ["MAGOBAN"] = "1", ["SEIHIN_KBN"] = "S01", ["BUNSHO_CODE"] = "B01", ["DAISU_A"] = "1",
            });
            // The record is checked out to admin, the opposite of 473, so the sheet opens for
            // editing.
            server.Store.Table("TBW_RECORD").Add(new Newtonsoft.Json.Linq.JObject { ["RECORD_ID"] = "SR900002", ["ZUBAN"] = "R-W10001-901", ["DOC_TYPE"] = "2", ["DATA_KBN"] = "R", ["KAITEI_NO"] = 1, ["CHECKOUT_USER"] = "admin" });
            server.Store.Table("TBW_SHIJISHO_MEISAI").Add(new Newtonsoft.Json.Linq.JObject   // a line as saved: its 指示区分 by name
            {
                ["HEADER_RECORD_ID"] = "SR900002", ["RECORD_ID"] = "R000003", ["KOUBAN"] = "1", ["ZUBAN"] = "B-001", ["SAGYO"] = "A", ["HINMEI"] = "操作マニュアル", ["A"] = "1", ["SHIJI_KBN"] = "手配", ["ZOKUSEI_KAITEI_NO"] = "1", ["SORT_NO_GAMEN"] = 1,
            });
            MainWindow.Run((main, ui) =>
            {
                // Stands in for a selection of SR900002 in the record list, as at 271.
                typeof(G0002P_Main).BaseType.GetField("selectedIds", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, new[] { "SR900002" });
                var form = MainWindow.Menu<GP0002R_Shijisho>(main, "menuUpdateShiji_Click");   // the record list's menu
                Ui.Until(() => form.IsShow);
                Assert.Equal("R-W10001-901", Ctl<Label>(form, "Lbl_ShijishoNo").Text);
                var spread = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai");
                var lines = spread.ActiveSheet;
                // The stored name 手配 is shown in the cell's Text.
                Assert.Equal("手配", lines.Cells[0, Col(lines, "SHIJI_KBN")].Text);
                Click(form, "Btn_AddRow");
                lines.Cells[1, Col(lines, "ZUBAN")].Text = "a-001";              // typed: upper-cased, the drawing's attributes come in
                Raise(spread, "Change", new FarPoint.Win.Spread.ChangeEventArgs(spread, 1, Col(lines, "ZUBAN")));
                Assert.Equal("空港 配置図", lines.Cells[1, Col(lines, "HINMEI")].Text);
                lines.Cells[1, Col(lines, "A")].Text = "2";
                lines.Cells[1, Col(lines, "SHIJI_KBN")].Text = "手配";
                Click(form, "Btn_TempSave");
                Click(form, "Btn_Regist");                                       // a drawing line without its work: EP0047
                lines.Cells[1, Col(lines, "SAGYO")].Text = "A";
                Click(form, "Btn_Regist");
                Ui.Pump();
                // I0001 from 仮登録, EP0047, then I0001 from 本登録.
                Assert.Equal("I0001,EP0047,I0001", string.Join(",", ui.Shown));
                Assert.True(form.IsDisposed);
            });
            // Read after Run returns, from the store rather than the disposed form.
            Assert.Equal("2", (string)server.Store.Find("TBW_SHIJISHO_HEADER", "RECORD_ID", "SR900002")["TOUROKU_KBN"]);
            // Stored in grid order: the original B-001, then the added A-001.
            Assert.Equal("B-001,A-001", string.Join(",", server.Store.Where("TBW_SHIJISHO_MEISAI", "HEADER_RECORD_ID", "SR900002").Select(r => (string)r["ZUBAN"])));
        }

        /// <summary>K: a 不良コード the list doesn't start (E0016 on leaving it) is cleared, the box takes the focus again, and it isn't saved</summary>
        [Fact]
        public void KRefusedBadCodeIsClearedAndNotSaved()
        {
            SeedSheet("SK900009", "1", "admin");
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002A_Shijisho("SK900009");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                var code = Ctl<ComboBox>(form, "Cmb_BadCode");
                // XX1 is the refused code named in the summary above.
                code.Text = "XX1";
                // OnLeave is invoked by reflection to run the box's leave check without moving
                // focus.
                typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(code, new object[] { EventArgs.Empty });
                Ui.Pump();
                Assert.Equal("", code.Text);
                Assert.True(code.Focused);
                Ctl<TextBox>(form, "Txt_HakkoRiyu").Text = "不良";
                Ctl<CheckBox>(form, "Chk_MaileHaishin").Checked = true;
                Click(form, "Btn_TempSave");
                Ui.Pump();
                Assert.Equal("E0016,I0001", string.Join(",", ui.Shown));
            });
            // The cast keeps "" apart from null, so the stored BAD_CODE must be an empty string,
            // not a missing value.
            Assert.Equal("", (string)server.Store.Find("TBW_SHIJISHO_HEADER", "RECORD_ID", "SK900009")["BAD_CODE"]);
        }

        /// <summary>K: a 不良コード of one typed character is refused with E0016 on leaving the box</summary>
        [Fact]
        public void KOneCharacterBadCodeIsRefused()
        {
            SeedSheet("SK900010", "1", "admin");
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002A_Shijisho("SK900010");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                var code = Ctl<ComboBox>(form, "Cmb_BadCode");
                // Shift+S types a single "S", which is the one-character case.
                Ui.Press(code, Keys.Shift | Keys.S);                              // typed
                // Moving focus to another box runs the leave check that shows E0016.
                Ctl<TextBox>(form, "Txt_HakkoRiyu").Focus();                      // and left
                Ui.Pump();
                Assert.Equal("E0016", string.Join(",", ui.Shown));
                Assert.Equal("", code.Text);
            });
        }

        /// <summary>K: 手配取消解除 on a cancelled line and a line never cancelled (no flag) selected together: the cancelled one's quantity
        /// is restored, the other's is left as it is</summary>
        [Fact]
        public void KReleaseLeavesAnUncancelledLineAsItIs()
        {
            SeedSheet("SK900011", "1", "admin");
            // B-100 is cancelled (flag "1", A "-2"), and B-101 has no flag and A "3".
            foreach (var (zuban, a, flag, n) in new[] { ("B-100", "-2", "1", 1), ("B-101", "3", null, 2) })
                server.Store.Table("TBW_SHIJISHO_MEISAI").Add(new Newtonsoft.Json.Linq.JObject { ["HEADER_RECORD_ID"] = "SK900011", ["KOUBAN"] = n.ToString(), ["ZUBAN"] = zuban, ["A"] = a, ["TEHAI_TORIKESHI_FLG"] = flag, ["SORT_NO_GAMEN"] = n });
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002A_Shijisho("SK900011");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                var spread = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai");
                var lines = spread.ActiveSheet;
                // AddSelection(row, column, rowCount, columnCount) selects two rows from row 0 in
                // column 2.
                lines.AddSelection(0, 2, 2, 1);                                   // both lines
                Raise(spread, "CellClick", new FarPoint.Win.Spread.CellClickEventArgs(spread, 0, 2, 1, 1, MouseButtons.Right, false, false));
                var menu = (ContextMenuStrip)typeof(GP0002A_Shijisho).GetField("context", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                menu.Items[3].PerformClick();                                     // 手配取消解除
                menu.Close();
                // The cancelled -2 comes back as 2, and the uncancelled 3 stays 3.
                Assert.Equal("2,3", string.Join(",", Enumerable.Range(0, 2).Select(i => lines.Cells[i, Col(lines, "A")].Text)));
            });
        }

        /// <summary>R: 手配取消解除 of the first of three lines sends each line once, only the released one with its cancelled values too</summary>
        [Fact]
        public void RLineReleaseSendsOnlyTheReleasedLineExpanded()
        {
            // Two more lines on SR900001, rows 2 and 3. They are added before OpenRSheetWithALine
            // adds the header and M900001.
            foreach (var (id, zuban, n) in new[] { ("M900002", "B-101", 2), ("M900003", "B-102", 3) })
                server.Store.Table("TBW_SHIJISHO_MEISAI").Add(new Newtonsoft.Json.Linq.JObject { ["HEADER_RECORD_ID"] = "SR900001", ["RECORD_ID"] = id, ["KOUBAN"] = n.ToString(), ["ZUBAN"] = zuban, ["SAGYO"] = "", ["A"] = "1", ["SORT_NO_GAMEN"] = n });
            Newtonsoft.Json.Linq.JToken sent = null;
            // The original handler is kept so the wrapper can record the request and still return
            // the real answer.
            var release = server.Handlers["GP0002/TEHAISEI_TORIKESHI_KAIJOU"];
            // sent keeps the SpreadData of the last call to this handler.
            server.Handlers["GP0002/TEHAISEI_TORIKESHI_KAIJOU"] = req => { sent = req.Params["SpreadData"]; return release(req); };
            MainWindow.Run((main, ui) =>
            {
                var form = OpenRSheetWithALine(main);
                var spread = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spr_ShijishoMeisai");
                // Both passes right-click row 0 and read the menu afresh, first clicking 手配取消 and
                // then 手配取消解除.
                foreach (int item in new[] { 2, 3 })                              // 手配取消, then 手配取消解除
                {
                    Raise(spread, "CellClick", new FarPoint.Win.Spread.CellClickEventArgs(spread, 0, 2, 1, 1, MouseButtons.Right, false, false));
                    var menu = (ContextMenuStrip)typeof(GP0002R_Shijisho).GetField("context", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    menu.Items[item].PerformClick();
                    menu.Close();
                    Ui.Pump();
                }
            });
            // Each entry reads flag:zuban, and a null flag casts to null and joins as "". Four
            // entries: B-102 and B-101 once each with no flag, and B-100 twice with flag 1, the
            // second carrying its cancelled values.
            Assert.Equal(":B-102,:B-101,1:B-100,1:B-100", string.Join(",", sent.Select(e => (string)e["TEHAI_TORIKESHI_FLG"] + ":" + (string)e["ZUBAN"])));   // sheet order reversed
        }

        /// <summary>K: a saved attachment deleted from the files list and the sheet saved (仮登録): it is sent for deletion once and not listed again</summary>
        [Fact]
        public void KDeletedAttachmentIsSentOnceAndNotListedAgain()
        {
            SeedSheet("SK900012", "1", "admin");
            server.Store.Table("TBW_RECORD").Add(new Newtonsoft.Json.Linq.JObject { ["RECORD_ID"] = "SK900012", ["ZUBAN"] = "K-W10001-900", ["RECORD_NAME"] = "K-W10001-900", ["KAITEI_NO"] = 1, ["DOC_TYPE"] = "2", ["DATA_KBN"] = "K" });
            // A saved PDF attachment with SORT_KEY 1, so the files list opens with one row.
            server.Store.Table("TBW_FILE").Add(new Newtonsoft.Json.Linq.JObject { ["FILE_ID"] = "F900012", ["RECORD_ID"] = "SK900012", ["KAITEI_NO"] = 1, ["FILE_NAME"] = "spec", ["DOC_KIND_KBN"] = ".pdf", ["ATTACH_FLG"] = "1", ["SORT_KEY"] = 1 });
            var deleted = new System.Collections.Generic.List<string>();
            var register = server.Handlers["IOfilereg"];
            server.Handlers["IOfilereg"] = req =>
            {
                // Collects FILE_IDs of rows with DEL_FLG "1". A missing or non-array
                // fileListUpdate becomes an empty JArray, so nothing is added.
                deleted.AddRange((req.Params["fileListUpdate"] as Newtonsoft.Json.Linq.JArray ?? new Newtonsoft.Json.Linq.JArray()).Where(r => (string)r["DEL_FLG"] == "1").Select(r => (string)r["FILE_ID"]));
                return register(req);
            };
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002A_Shijisho("SK900012");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                var files = Ctl<FarPoint.Win.Spread.FpSpread>(form, "Spd_FileRelated");
                Assert.Equal(1, form.Con_AddedFiles.AllRows.Rows.Count);
                // A right click at row 0 of the files grid fills the control's private
                // context_subFile menu.
                Raise(files, "CellClick", new FarPoint.Win.Spread.CellClickEventArgs(files, 0, 1, 1, 1, MouseButtons.Right, false, false));
                var menu = (ContextMenuStrip)typeof(DrawingManagement.Form.UcUploadAddedFiles).GetField("context_subFile", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form.Con_AddedFiles);
                // Item 0 is 削除.
                menu.Items[0].PerformClick();                                     // 削除
                menu.Close();
                Ctl<TextBox>(form, "Txt_HakkoRiyu").Text = "添付削除";
                Ctl<CheckBox>(form, "Chk_MaileHaishin").Checked = true;
                Click(form, "Btn_TempSave");
                Ui.Pump();
                Assert.Equal("I0001", string.Join(",", ui.Shown));
                // The list stays empty after the save.
                Assert.Equal(0, form.Con_AddedFiles.AllRows.Rows.Count);
            });
            // Joined so that a second send of the same id would read "F900012,F900012" and fail.
            Assert.Equal("F900012", string.Join(",", deleted));
            // The deleted row is gone from the store as well.
            Assert.Empty(server.Store.Where("TBW_FILE", "RECORD_ID", "SK900012"));
        }

        /// <summary>K: a sheet with a saved attachment saved (仮登録) without touching its files posts no attachment update</summary>
        [Fact]
        public void KUnchangedAttachmentIsNotSentAgain()
        {
            SeedSheet("SK900013", "1", "admin");
            server.Store.Table("TBW_RECORD").Add(new Newtonsoft.Json.Linq.JObject { ["RECORD_ID"] = "SK900013", ["ZUBAN"] = "K-W10001-900", ["RECORD_NAME"] = "K-W10001-900", ["KAITEI_NO"] = 1, ["DOC_TYPE"] = "2", ["DATA_KBN"] = "K" });
            server.Store.Table("TBW_FILE").Add(new Newtonsoft.Json.Linq.JObject { ["FILE_ID"] = "F900013", ["RECORD_ID"] = "SK900013", ["KAITEI_NO"] = 1, ["FILE_NAME"] = "spec", ["DOC_KIND_KBN"] = ".pdf", ["ATTACH_FLG"] = "1", ["SORT_KEY"] = 1 });
            int posts = 0;
            var register = server.Handlers["IOfilereg"];
            // Counts every call to IOfilereg, whatever its contents.
            server.Handlers["IOfilereg"] = req => { posts++; return register(req); };
            MainWindow.Run((main, ui) =>
            {
                var form = new GP0002A_Shijisho("SK900013");
                form.ShowForm(main, false);
                Ui.Until(() => form.IsShow);
                Ctl<TextBox>(form, "Txt_HakkoRiyu").Text = "添付そのまま";
                Ctl<CheckBox>(form, "Chk_MaileHaishin").Checked = true;
                Click(form, "Btn_TempSave");
                Ui.Pump();
                Assert.Equal("I0001", string.Join(",", ui.Shown));
                Assert.Equal(1, form.Con_AddedFiles.AllRows.Rows.Count);
            });
            // Read after Run returns: the save made no call to the file registration handler at
            // all.
            Assert.Equal(0, posts);
        }
    }
}
