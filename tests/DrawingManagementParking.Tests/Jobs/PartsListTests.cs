using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DrawingManagementCommon.Data;
using DrawingManagementParking.Common;
using DrawingManagementParking.Window;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>Parts lists of kind K (GP0001A_Buhinhyo) and R (GP0001R_Buhinhyo), opened from the main window</summary>
    public class PartsListTests : IDisposable
    {
        private readonly ApiServer server = TestServer.SignedIn();

        public void Dispose() => server.Stop();

        private static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];
        private static object F(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        private static FarPoint.Win.Spread.SheetView Sheet(Form f, string name) => ((FarPoint.Win.Spread.FpSpread)F(f, name)).ActiveSheet;
        private static void Click(Form f, string name) { C<Button>(f, name).PerformClick(); Ui.Pump(); }

        /// <summary>K: a new list from the main window's menu, numbered</summary>
        private static GP0001A_Buhinhyo NewAirport(G0002P_Main main)
        {
            var frm = MainWindow.Menu<GP0001A_Buhinhyo>(main, "menuBuhinhyoAirport_Click");
            C<ComboBox>(frm, "Cmb_Seihin").SelectedIndex = 1;
            C<ComboBox>(frm, "Cmb_TechKbn").SelectedIndex = 1;
            C<TextBox>(frm, "Txt_Hinmei").Text = "Bridge";
            Click(frm, "Btn_Saiban");
            return frm;
        }

        /// <summary>A new K parts list: numbering (name required), a line typed in, saved; reopened from its record it comes
        /// back with the line and is checked in (model and a quantity required) with its PDF</summary>
        [Fact]
        public void AirportPartsListIsNumberedSavedAndReopened()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = MainWindow.Menu<GP0001A_Buhinhyo>(main, "menuBuhinhyoAirport_Click");
                C<ComboBox>(frm, "Cmb_Seihin").SelectedIndex = 1;
                C<ComboBox>(frm, "Cmb_TechKbn").SelectedIndex = 1;
                Click(frm, "Btn_Saiban");
                Assert.Equal("E0001", ui.Shown.Last());
                C<TextBox>(frm, "Txt_Hinmei").Text = "Bridge";
                Click(frm, "Btn_Saiban");
                string id = (string)F(frm, "receiveRecordId");
                Assert.Equal("BOM-K-000001", C<Label>(frm, "Lbl_Zuban").Text);
                Sheet(frm, "Spr_Result").Cells[5, (int)F(frm, "colIdx_BUHIN")].Text = "Bolt";
                Sheet(frm, "Spr_Result").Cells[5, (int)F(frm, "colIdx_A")].Text = "2";
                Click(frm, "Btn_SaveTemp");
                frm.Close();
                var again = MainWindow.Open<GP0001A_Buhinhyo>(() => CommonAction.OpenCustomUpdateGamen(main, id, "1").Wait(0));
                var sheet = Sheet(again, "Spr_Result");
                Assert.Contains(Enumerable.Range(0, sheet.RowCount), r => sheet.Cells[r, (int)F(again, "colIdx_BUHIN")].Text == "Bolt");
                Assert.Equal("Bridge", C<TextBox>(again, "Txt_Hinmei").Text);
                Click(again, "Btn_CheckIn");
                Assert.Equal("E0001", ui.Shown.Last());
                C<TextBox>(again, "Txt_Katashiki").Text = "PB-1";
                Click(again, "Btn_CheckIn");
                Assert.True(again.IsDisposed);
                var record = server.Store.Find("TBW_RECORD", "RECORD_ID", id);
                Assert.Null((string)record["CHECKOUT_USER"]);
                Assert.Equal(".pdf", (string)server.Store.Where("TBW_FILE", "RECORD_ID", id).Single()["DOC_KIND_KBN"]);
            });
        }

        /// <summary>K and R: the header combos show the products' names; the numbered list keeps the chosen product's code</summary>
        [Fact]
        public void PartsListCombosShowNamesAndKeepCodes()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewAirport(main);
                Assert.Equal("PBB", C<ComboBox>(frm, "Cmb_Seihin").Text);
                Assert.Equal("01", (string)server.Store.Find("TBW_E_BOM_HEADER", "BOM_ID", (string)F(frm, "receiveRecordId"))["SEIHIN_TYPE"]);
                var remote = MainWindow.Menu<GP0001R_Buhinhyo>(main, "menuBuhinhyoRichu_Click");
                C<ComboBox>(remote, "Cmb_Seihin").SelectedIndex = 1;
                Assert.Equal("PBB", C<ComboBox>(remote, "Cmb_Seihin").Text);
            });
        }

        /// <summary>K: an approved parts list of the store, opened from the record list, shows its lines read-only and takes no paste</summary>
        [Fact]
        public void AirportPartsListOfTheStoreOpensReadOnly()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = MainWindow.Open<GP0001A_Buhinhyo>(() => CommonAction.OpenCustomUpdateGamen(main, "R000301", "1").Wait(0));
                var sheet = Sheet(frm, "Spr_Result");
                int row = Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, (int)F(frm, "colIdx_Zuban")].Text == "S-110"), bikou = (int)F(frm, "colIdx_BIKOU");
                Assert.False(C<Button>(frm, "Btn_SaveTemp").Enabled);
                string before = sheet.Cells[row, bikou].Text;
                Clipboard.SetText("pasted");
                sheet.SetActiveCell(row, bikou);
                Ui.Press(((FarPoint.Win.Spread.FpSpread)F(frm, "Spr_Result")).Controls.OfType<DataGridView>().Single(), Keys.Control | Keys.V);
                Assert.Equal(before, sheet.Cells[row, bikou].Text);   // a paste does not write a read-only sheet
            });
        }

        /// <summary>A parts list book (sheet 1): Z1 "M", the "No." heading, lines two rows below it; a struck-out line is left out</summary>
        private static string Book(bool form, params string[][] lines)
        {
            var wb = new NPOI.XSSF.UserModel.XSSFWorkbook();
            var sh = wb.CreateSheet("BOM");
            sh.CreateRow(0).CreateCell(25).SetCellValue(form ? "M" : "");
            sh.CreateRow(2).CreateCell(1).SetCellValue("No.");
            var strike = wb.CreateCellStyle(); var font = wb.CreateFont(); font.IsStrikeout = true; strike.SetFont(font);
            int r = 4;
            foreach (var l in lines)
            {
                var row = sh.CreateRow(r++);
                row.CreateCell(1).SetCellValue(l[0]); row.CreateCell(6).SetCellValue(l[1]); row.CreateCell(9).SetCellValue(l[2]); row.CreateCell(16).SetCellValue(l[3]);
                if (l.Length > 4) row.GetCell(1).CellStyle = strike;
            }
            sh.CreateRow(r).CreateCell(31).SetCellValue("");
            string path = Path.Combine(SystemVariable.PrivateDataFileFolder, "bom.xlsx");
            using (var fs = File.Create(path)) wb.Write(fs);
            return path;
        }

        /// <summary>K: lines read from an Excel book (struck-out ones left out); a book of another form is refused</summary>
        [Fact]
        public void AirportPartsListImportsLinesFromExcel()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewAirport(main);
                var import = frm.GetType().GetMethod("importExcel", BindingFlags.Instance | BindingFlags.NonPublic);
                import.Invoke(frm, new object[] { Book(false, new[] { "1", "2", "A-001", "Nut" }) });
                Assert.Equal("ES0012", ui.Shown.Last());
                import.Invoke(frm, new object[] { Book(true, new[] { "1", "2", "A-001", "Nut" }, new[] { "2", "1", "", "Old", "struck" }, new[] { "3", "4", "", "Washer" }) });
                Assert.Equal("I0001", ui.Shown.Last());
                var sheet = Sheet(frm, "Spr_Result");
                int buhin = (int)F(frm, "colIdx_BUHIN"), zuban = (int)F(frm, "colIdx_Zuban");
                int status = (int)F(frm, "colIdx_MEISAI_STATUS");
                var rows = Enumerable.Range(0, sheet.RowCount).Where(r => sheet.Cells[r, status].Text == "0" && sheet.Cells[r, buhin].Text != "").ToList();
                Assert.Equal(new[] { "Nut", "Washer" }, rows.Select(r => sheet.Cells[r, buhin].Text));
                Assert.Equal("A-001", sheet.Cells[rows[0], zuban].Text);
            });
        }

        /// <summary>K: the lines written by CSV output (its dialog's filter, its headings) are read back by CSV import</summary>
        [Fact]
        public void AirportPartsListCsvOutputIsImportedBack()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewAirport(main);
                int buhin = (int)F(frm, "colIdx_BUHIN"), kumizu = (int)F(frm, "colIdx_KUMIZU");
                Sheet(frm, "Spr_Result").Cells[5, buhin].Text = "Bolt";   // an assembly line
                Sheet(frm, "Spr_Result").Cells[8, buhin].Text = "Nut";
                Sheet(frm, "Spr_Result").Cells[8, (int)F(frm, "colIdx_A")].Text = "2";
                string csv = Path.Combine(SystemVariable.PrivateDataFileFolder, "bom.csv");
                File.Delete(csv);
                ui.WhenFileDialog(csv);
                Click(frm, "Btn_OutputCSV");
                Ui.Until(() => File.Exists(csv));
                var other = NewAirport(main);
                ui.WhenFileDialog(csv);
                Click(other, "Btn_ImportCSV");
                Assert.Equal("I0001", ui.Shown.Last());
                var sheet = Sheet(other, "Spr_Result");
                var kinds = new[] { "Bolt", "Nut" }.Select(p => sheet.Cells[Enumerable.Range(0, sheet.RowCount).Single(r => sheet.Cells[r, buhin].Text == p), kumizu].Text);
                Assert.Equal(new[] { "1", "0" }, kinds);
            });
        }

        /// <summary>K: a file dropped on the attachment list is kept with the saved list and downloaded again from the reopened one</summary>
        [Fact]
        public void AirportPartsListAttachesAndDownloadsFiles()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewAirport(main);
                string id = (string)F(frm, "receiveRecordId");
                string pdf = DropPdf(frm);
                Click(frm, "Btn_SaveTemp");
                frm.Close();
                var stored = server.Store.Where("TBW_FILE", "RECORD_ID", id).Single();
                Assert.Equal("spec", (string)stored["FILE_NAME"]);
                var again = MainWindow.Open<GP0001A_Buhinhyo>(() => CommonAction.OpenCustomUpdateGamen(main, id, "1").Wait(0));
                var list = F(again, "ucUploadAddedFiles");
                var fileSheet = ((FarPoint.Win.Spread.FpSpread)F(list, "Spd_FileRelated")).ActiveSheet;
                Assert.Equal(1, fileSheet.RowCount);
                fileSheet.SetActiveCell(0, 0);
                list.GetType().GetMethod("loadRealFileRelated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, EventArgs.Empty });
                Assert.Contains(Directory.GetFiles(SystemVariable.PrivateDataFileFolder, "*.pdf", SearchOption.AllDirectories),
                    f => f != pdf && File.ReadAllBytes(f).SequenceEqual(File.ReadAllBytes(pdf)));
            });
        }

        /// <summary>A one-page PDF dropped on the list's attachment list; its path</summary>
        private static string DropPdf(GP0001A_Buhinhyo frm)
        {
            string pdf = Path.Combine(SystemVariable.PrivateDataFileFolder, "spec.pdf");
            var doc = new PdfSharp.Pdf.PdfDocument(); doc.AddPage(); doc.Save(pdf);
            var files = F(frm, "ucUploadAddedFiles");
            var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { pdf }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            files.GetType().GetMethod("Spd_FileRelated_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(files, new object[] { null, drop });
            return pdf;
        }

        private static void Menu(object menu, int item) => ((ContextMenuStrip)menu).Items[item].PerformClick();

        /// <summary>K: lines added and removed; a changed line is kept as deleted with its replacement marked by the revision; saved as shown</summary>
        [Fact]
        public void AirportPartsListLinesAreEdited()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewAirport(main);
                var sheet = Sheet(frm, "Spr_Result");
                int buhin = (int)F(frm, "colIdx_BUHIN"), status = (int)F(frm, "colIdx_MEISAI_STATUS"), kigo = (int)F(frm, "colIdx_KAITEI_KIGO");
                int count = sheet.RowCount;
                Click(frm, "Btn_AddRow");
                Assert.Equal(count + 1, sheet.RowCount);
                Click(frm, "Btn_DelLastRow");
                Assert.Equal(count, sheet.RowCount);
                sheet.Cells[7, buhin].Text = "Bolt";
                sheet.Cells[8, buhin].Text = "Nut";
                sheet.SetActiveCell(7, 0);
                Menu(F(frm, "contextMeisai"), 6);   // change: the line again, marked by this revision
                var bolt = Enumerable.Range(0, sheet.RowCount).Single(r => sheet.Cells[r, buhin].Text == "Bolt" && sheet.Cells[r, status].Text == "0");
                Assert.Equal("00-", sheet.Cells[bolt, kigo].Text);
                sheet.SetActiveCell(Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, buhin].Text == "Nut"), 0);
                Menu(F(frm, "contextMeisai"), 8);   // delete
                Menu(F(frm, "contextKaitei"), 0);   // a revision row
                sheet.Cells[9, (int)F(frm, "colIdx_Zuban")].Text = "A-001";   // a drawing typed in: its record fills the line
                frm.GetType().GetMethod("cellData_GeneralEvents", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { null, new FarPoint.Win.Spread.ChangeEventArgs(null, 9, (int)F(frm, "colIdx_Zuban")) });
                Ui.Pump();
                Assert.Equal("R000001", sheet.Cells[9, (int)F(frm, "colIdx_RECORD_ID")].Text);
                Click(frm, "Btn_SaveTemp");
                var lines = server.Store.Table("TBW_E_BOM_MEISAI");
                Assert.Equal("00-", (string)lines.Single(l => (string)l["HINMEI"] == "Bolt")["KAITEI_KIGO"]);
                Assert.DoesNotContain(lines, l => (string)l["HINMEI"] == "Nut");
                Assert.All(server.Store.Table("TBW_E_BOM_KAITEI"), k => Assert.Equal("00-", (string)k["KAITEI_KIGO"]));
            });
        }

        /// <summary>K: a name typed into the last part line and left with Tab keeps the name, and a blank part line is added below it</summary>
        [Fact]
        public void AirportPartsListTabFromTheLastLineAddsALine()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewAirport(main);
                var spread = (FarPoint.Win.Spread.FpSpread)F(frm, "Spr_Result");
                var sheet = spread.ActiveSheet;
                int buhin = (int)F(frm, "colIdx_BUHIN"), kumizu = (int)F(frm, "colIdx_KUMIZU"), count = sheet.RowCount;
                sheet.SetActiveCell(count - 1, buhin);
                spread.StartCellEditing(null, false);
                spread.EditingControl.Text = "Bolt";
                var tab = Message.Create(spread.EditingControl.Handle, 0x100, (IntPtr)Keys.Tab, IntPtr.Zero);   // WM_KEYDOWN
                spread.EditingControl.PreProcessMessage(ref tab);
                Ui.Pump();
                Assert.Equal(count + 1, sheet.RowCount);
                Assert.Equal(new[] { "Bolt", "", "0" }, new[] { sheet.Cells[count - 1, buhin].Text, sheet.Cells[count, buhin].Text, sheet.Cells[count, kumizu].Text });
            });
        }

        /// <summary>K: a line copied and pasted onto another, then moved under an assembly (the old line dropped); saved as shown</summary>
        [Fact]
        public void AirportPartsListLinesAreMoved()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewAirport(main);
                var sheet = Sheet(frm, "Spr_Result");
                int buhin = (int)F(frm, "colIdx_BUHIN");
                var bolts = new Func<IEnumerable<int>>(() => Enumerable.Range(0, sheet.RowCount).Where(r => sheet.Cells[r, buhin].Text == "Bolt"));
                sheet.Cells[7, buhin].Text = "Bolt";
                sheet.SetActiveCell(7, 0);
                Menu(F(frm, "contextMeisai"), 3);   // copy
                sheet.SetActiveCell(8, 0);
                Menu(F(frm, "contextMeisai"), 4);   // paste
                Assert.Equal(2, bolts().Count());
                sheet.SetActiveCell(7, 0);
                Menu(F(frm, "contextMeisai"), 13);  // move under an assembly
                Click(frm, "Btn_SaveTemp");
                var lines = server.Store.Table("TBW_E_BOM_MEISAI").Where(l => (string)l["HINMEI"] == "Bolt");
                Assert.Equal(new[] { "0", "1" }, lines.Select(l => (string)l["KUMIZU"]).OrderBy(k => k));
            });
        }

        /// <summary>An R parts list book: sheet "_表紙取込用_" (name, model) and "_明細取込用_" (lines: no., drawing, drawing revision, name)</summary>
        private static string RBook(params string[][] lines)
        {
            var wb = new NPOI.XSSF.UserModel.XSSFWorkbook();
            var cover = wb.CreateSheet("_表紙取込用_");
            string[][] head = { new[] { "品名", "Loader" }, new[] { "型式", "LD-1" } };
            for (int r = 0; r < head.Length; r++) { var row = cover.CreateRow(r + 1); row.CreateCell(0).SetCellValue(head[r][0]); row.CreateCell(1).SetCellValue(head[r][1]); row.CreateCell(7).SetCellValue(""); }
            var sh = wb.CreateSheet("_明細取込用_");
            sh.CreateRow(0).CreateCell(0).SetCellValue("明細");
            int n = 2;
            foreach (var l in lines)
            {
                var row = sh.CreateRow(n++);
                row.CreateCell(0).SetCellValue(l[0]); row.CreateCell(27).SetCellValue("1"); row.CreateCell(29).SetCellValue(l[1]); row.CreateCell(30).SetCellValue(l[2]); row.CreateCell(31).SetCellValue(l.Length > 4 ? l[4] : ""); row.CreateCell(32).SetCellValue(l[3]); row.CreateCell(40).SetCellValue("");
            }
            sh.CreateRow(n).CreateCell(0).SetCellValue("明細終わり");
            wb.CreateSheet("Print").CreateRow(0).CreateCell(0).SetCellValue("Loader parts");
            wb.CreateSheet("Print2").CreateRow(0).CreateCell(0).SetCellValue("Loader parts 2");
            string path = Path.Combine(SystemVariable.PrivateDataFileFolder, "rbom.xlsx");
            using (var fs = File.Create(path)) wb.Write(fs);
            return path;
        }

        /// <summary>R: a new list numbered (name required), its main book chosen and its lines read; the revision changes against the stored drawings are listed</summary>
        private static GP0001R_Buhinhyo NewRemote(G0002P_Main main, Ui ui, List<Dictionary<string, string>> changes)
        {
            var frm = MainWindow.Menu<GP0001R_Buhinhyo>(main, "menuBuhinhyoRichu_Click");
            C<ComboBox>(frm, "Cmb_Seihin").SelectedIndex = 1;
            C<ComboBox>(frm, "Cmb_Bunsho").SelectedIndex = 1;
            Click(frm, "Btn_Saiban");
            Assert.Equal("E0001", ui.Shown.Last());
            C<TextBox>(frm, "Txt_Hinmei").Text = "Loader";
            Click(frm, "Btn_Saiban");
            Assert.Equal("BOM-R-000001", C<Label>(frm, "Lbl_Zuban").Text);
            // the main book as the file dialog of Btn_MainFileSelect would give it
            var book = frm.GetType().GetField("mainFileName", BindingFlags.Instance | BindingFlags.NonPublic);
            book.SetValue(frm, RBook(new[] { "1", "B-001", "0", "Arm" }));
            Click(frm, "Btn_ImportExcel");
            Assert.Equal("E0001", ui.Shown.Last());   // a line with a drawing names its work
            book.SetValue(frm, RBook(new[] { "1", "B-001", "0", "Arm", "A" }, new[] { "2", "", "", "Pin" }));
            ui.WhenOpen<GP0001R_KaiteiNoChangeList>(f => { changes.AddRange((List<Dictionary<string, string>>)F(f, "kaiteiList")); f.Close(); });
            Click(frm, "Btn_ImportExcel");
            return frm;
        }

        /// <summary>R: Ctrl+V on a new list's empty line grid pastes nothing and the program runs on</summary>
        [Fact]
        public void RemotePartsListEmptyLineGridTakesCtrlV()
        {
            MainWindow.Run((main, ui) =>
            {
                var spread = (FarPoint.Win.Spread.FpSpread)F(MainWindow.Menu<GP0001R_Buhinhyo>(main, "menuBuhinhyoRichu_Click"), "Spr_Result");
                Assert.Equal(0, spread.ActiveSheet.RowCount);
                Clipboard.SetText("pasted");
                Exception thrown = null;
                ThreadExceptionEventHandler failed = (s, e) => thrown = e.Exception;
                Application.ThreadException += failed;
                Ui.Press(spread.Controls.OfType<DataGridView>().Single(), Keys.Control | Keys.V);
                Application.ThreadException -= failed;
                Assert.Null(thrown);
            });
        }

        /// <summary>R: lines read from the book, the revision change of drawing B-001 (0 to its approved 1) listed, saved</summary>
        [Fact]
        public void RemotePartsListReadsLinesFromExcel()
        {
            MainWindow.Run((main, ui) =>
            {
                var changes = new List<Dictionary<string, string>>();
                var frm = NewRemote(main, ui, changes);
                Assert.Equal("1", changes.Single(c => c["ZUBAN"] == "B-001")["ZokuseiKaiteiNo"]);
                Click(frm, "Btn_SaveTemp");
                string id = (string)F(frm, "receiveRecordId");
                var lines = server.Store.Where("TBW_E_BOM_MEISAI", "BOM_ID", id).ToList();
                Assert.Equal(new[] { "Arm", "Pin" }, lines.Select(l => (string)l["HINMEI"]));
                Assert.Equal("1", (string)lines[0]["DELTA_NO"]);
                Assert.Equal("LD-1", (string)server.Store.Find("TBW_E_BOM_HEADER", "BOM_ID", id)["KATASHIKI"]);
            });
        }

        /// <summary>R: checked in with a sheet of the book chosen (its PDF and the book kept); reopened it shows the lines and the book</summary>
        [Fact]
        public void RemotePartsListIsCheckedInAndReopened()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewRemote(main, ui, new List<Dictionary<string, string>>());
                string id = (string)F(frm, "receiveRecordId");
                ui.WhenOpen<GP0001R_DialogSelectSheet>(f => { Sheet(f, "Spr_DialogSelectSheet").Cells[0, 1].Value = true; Click(f, "Btn_Select"); });
                Click(frm, "Btn_CheckIn");
                Assert.True(frm.IsDisposed);
                Assert.Equal(new[] { ".pdf", ".xlsx" }, server.Store.Where("TBW_FILE", "RECORD_ID", id).Select(f => (string)f["DOC_KIND_KBN"]).OrderBy(x => x));
                var again = MainWindow.Open<GP0001R_Buhinhyo>(() => CommonAction.OpenCustomUpdateGamen(main, id, "1").Wait(0));
                Assert.Equal("rbom.xlsx", C<Label>(again, "Lbl_MainFile").Text);
                var sheet = Sheet(again, "Spr_Result");
                int buhin = (int)F(again, "colIdx_BUHIN"), rec = (int)F(again, "colIdx_RECORD_ID");
                var arm = Enumerable.Range(0, sheet.RowCount).Single(r => sheet.Cells[r, buhin].Text == "Arm");
                Assert.Equal("R000003", sheet.Cells[arm, rec].Text);
            });
        }

        /// <summary>R: the work contents V and W typed in and two revision rows read from the book's cover (改訂履歴) are saved as shown:
        /// V and W each in its own column, the revision rows with their revision number and numbered 1..n</summary>
        [Fact]
        public void RemotePartsListSavesWorkContentsAndRevisionRows()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewRemote(main, ui, new List<Dictionary<string, string>>());
                string book = (string)F(frm, "mainFileName");
                NPOI.XSSF.UserModel.XSSFWorkbook wb;
                using (var fs = File.OpenRead(book)) wb = new NPOI.XSSF.UserModel.XSSFWorkbook(fs);
                var cover = wb.GetSheet("_表紙取込用_");
                cover.CreateRow(4).CreateCell(0).SetCellValue("改訂履歴");
                foreach (int r in new[] { 6, 7 })
                {
                    var row = cover.CreateRow(r);
                    string[] cells = { "00-", "Change " + r, "", "", "2026/04/01", "admin", "" };
                    for (int c = 0; c < cells.Length; c++) row.CreateCell(c).SetCellValue(cells[c]);
                }
                cover.CreateRow(8).CreateCell(0).SetCellValue("改訂履歴終わり");
                using (var fs = File.Create(book)) wb.Write(fs);
                ui.WhenOpen<GP0001R_KaiteiNoChangeList>(f => f.Close());
                Click(frm, "Btn_ImportExcel");
                Assert.Equal(2, Sheet(frm, "Spr_Kaitei").RowCount);
                C<TextBox>(frm, "Txt_WorkV").Text = "Paint";
                C<TextBox>(frm, "Txt_WorkW").Text = "Weld";
                Click(frm, "Btn_SaveTemp");
                string id = (string)F(frm, "receiveRecordId");
                var header = server.Store.Find("TBW_E_BOM_HEADER", "BOM_ID", id);
                Assert.Equal(new[] { "Paint", "Weld" }, new[] { (string)header["SAGYONAIYO_V"], (string)header["SAGYONAIYO_W"] });
                var revisions = server.Store.Where("TBW_E_BOM_KAITEI", "BOM_ID", id).ToList();
                Assert.Equal(new[] { "0", "0" }, revisions.Select(k => (string)k["KAITEI_NO"]));
                Assert.Equal(new[] { "1", "2" }, revisions.Select(k => (string)k["MEISAI_ID"]));
            });
        }

        /// <summary>R: a PDF of the user's picked as the main file and shown with PDF preview stays where it was</summary>
        [Fact]
        public void RemotePartsListPdfPreviewKeepsThePickedFile()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewRemote(main, ui, new List<Dictionary<string, string>>());
                string pdf = Path.Combine(SystemVariable.PrivateDataFileFolder, "main.pdf");
                var doc = new PdfSharp.Pdf.PdfDocument(); doc.AddPage(); doc.Save(pdf);
                ui.WhenFileDialog(pdf);
                Click(frm, "Btn_MainFileSelect");
                Assert.Equal("main.pdf", C<Label>(frm, "Lbl_MainFile").Text);
                Click(frm, "Btn_PDFPreview");
                Assert.True(File.Exists(pdf));
                Assert.Contains(Directory.GetFiles(SystemVariable.PrivateDataFileFolder, "BOM-R-000001_*.pdf", SearchOption.AllDirectories),
                    f => File.ReadAllBytes(f).SequenceEqual(File.ReadAllBytes(pdf)));   // the preview's own copy
            });
        }

        /// <summary>R: at check-in, Alt+Down on the sheet dialog's first sheet moves it below the second and keeps it current; both chosen, they are handed on in that order</summary>
        [Fact]
        public void RemoteSheetMovedWithAltDownIsHandedOnInItsNewOrder()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewRemote(main, ui, new List<Dictionary<string, string>>());
                int active = -1;
                ui.WhenOpen<GP0001R_DialogSelectSheet>(f =>
                {
                    var spread = (FarPoint.Win.Spread.FpSpread)F(f, "Spr_DialogSelectSheet");
                    var sheet = spread.ActiveSheet;
                    sheet.SetActiveCell(0, 0);
                    Ui.Press(spread.Controls.OfType<DataGridView>().Single(), Keys.Alt | Keys.Down);
                    active = sheet.ActiveRowIndex;
                    sheet.Cells[0, 1].Value = sheet.Cells[1, 1].Value = true;
                    Click(f, "Btn_Select");
                });
                Click(frm, "Btn_CheckIn");
                Assert.Equal(1, active);
                Assert.Equal(new[] { "Print2", "Print" }, (List<string>)F(frm, "dialogSelectSheets"));
            });
        }

        /// <summary>K: the line menu's 追加(組図) adds an assembly line and 追加(部品表) a part line</summary>
        [Fact]
        public void AirportPartsListAddsLinesOfTheRightKind()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewAirport(main);
                var sheet = Sheet(frm, "Spr_Result");
                int kumizu = (int)F(frm, "colIdx_KUMIZU");
                Func<string, int> count = kind => Enumerable.Range(0, sheet.RowCount).Count(r => sheet.Cells[r, kumizu].Text == kind);
                int assemblies = count("1"), parts = count("0");
                Menu(F(frm, "contextMeisai"), 0);   // 追加(組図)
                Assert.Equal(new[] { assemblies + 1, parts }, new[] { count("1"), count("0") });
                Menu(F(frm, "contextMeisai"), 1);   // 追加(部品表)
                Assert.Equal(new[] { assemblies + 1, parts + 1 }, new[] { count("1"), count("0") });
            });
        }

        /// <summary>K: a list checked in with an attached file and checked out with count-up lists the file once (its copy in the new revision)</summary>
        [Fact]
        public void AirportPartsListAttachmentIsListedOnceAfterCountUp()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewAirport(main);
                string id = (string)F(frm, "receiveRecordId");
                DropPdf(frm);
                Sheet(frm, "Spr_Result").Cells[5, (int)F(frm, "colIdx_BUHIN")].Text = "Bolt";
                Sheet(frm, "Spr_Result").Cells[5, (int)F(frm, "colIdx_A")].Text = "2";
                C<TextBox>(frm, "Txt_Katashiki").Text = "PB-1";
                Click(frm, "Btn_SaveTemp");
                Click(frm, "Btn_CheckIn");
                Assert.True(frm.IsDisposed);
                ui.WhenOpen<G0017P_CheckCountUp>(f =>
                {
                    var list = (System.Data.DataTable)typeof(DrawingManagement.Window.G0017_CheckCountUp).GetField("countUpList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    list.Rows[0]["UP_FLG"] = "1"; list.Rows[0]["OPEN_FLG"] = "0";
                    Click(f, "Btn_CheckOut");
                });
                Assert.True(DrawingManagement.Common.DmsCommand.GetInstance().ProcCheckout(main, new[] { id }));
                var again = MainWindow.Open<GP0001A_Buhinhyo>(() => CommonAction.OpenCustomUpdateGamen(main, id, "1").Wait(0));
                var fileSheet = ((FarPoint.Win.Spread.FpSpread)F(F(again, "ucUploadAddedFiles"), "Spd_FileRelated")).ActiveSheet;
                Assert.Equal(1, fileSheet.RowCount);
                Assert.Equal("2", ((System.Data.DataTable)fileSheet.DataSource).Rows[0]["KAITEI_NO"].ToString());
            });
        }

        /// <summary>A key pressed on a grid that has the keyboard (its key handling, the screen's KeyDown first)</summary>
        private static void Press(FarPoint.Win.Spread.FpSpread spread, Keys keys)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(spread.Controls.OfType<DataGridView>().Single(), new object[] { new KeyEventArgs(keys) });
            Ui.Pump();
        }

        /// <summary>K: the keys pass the hidden columns: Shift+Tab on a line's first shown column goes to the line above's last shown one,
        /// Ctrl+End to the last line's last shown column</summary>
        [Fact]
        public void AirportPartsListKeysPassHiddenColumns()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewAirport(main);
                var spread = (FarPoint.Win.Spread.FpSpread)F(frm, "Spr_Result");
                var sheet = spread.ActiveSheet;
                int koban = (int)F(frm, "colIdx_KOBAN"), bikou = (int)F(frm, "colIdx_BIKOU");
                sheet.SetActiveCell(6, koban);
                Press(spread, Keys.Shift | Keys.Tab);
                Assert.Equal(new[] { 5, bikou }, new[] { sheet.ActiveRowIndex, sheet.ActiveColumnIndex });
                Press(spread, Keys.Control | Keys.End);
                Assert.Equal(new[] { sheet.RowCount - 1, bikou }, new[] { sheet.ActiveRowIndex, sheet.ActiveColumnIndex });
            });
        }

        /// <summary>K: a key pressed after the line menu added a part line works on the line added</summary>
        [Fact]
        public void AirportPartsListTakesAKeyAfterALineIsAdded()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewAirport(main);
                var spread = (FarPoint.Win.Spread.FpSpread)F(frm, "Spr_Result");
                spread.ActiveSheet.SetActiveCell(5, (int)F(frm, "colIdx_BUHIN"));
                Menu(F(frm, "contextMeisai"), 1);   // 追加(部品表)
                Press(spread, Keys.Down);
                Assert.Equal(spread.ActiveSheet.RowCount - 1, spread.ActiveSheet.ActiveRowIndex);
            });
        }

        /// <summary>R: saved with the product name emptied, E0001 is shown and nothing is saved (the lines read stay unstored)</summary>
        [Fact]
        public void RemotePartsListIsNotSavedWithoutAProductName()
        {
            MainWindow.Run((main, ui) =>
            {
                var frm = NewRemote(main, ui, new List<Dictionary<string, string>>());
                C<TextBox>(frm, "Txt_Hinmei").Text = " ";
                ui.Shown.Clear();
                Click(frm, "Btn_SaveTemp");
                Assert.Equal(new[] { "E0001" }, ui.Shown);
                Assert.Empty(server.Store.Where("TBW_E_BOM_MEISAI", "BOM_ID", (string)F(frm, "receiveRecordId")));
            });
        }
    }
}
