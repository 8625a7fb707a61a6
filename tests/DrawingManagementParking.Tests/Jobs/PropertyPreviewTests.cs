using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon.Files;
using DrawingManagementParking.Common;
using DrawingManagementParking.Window;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>Record properties (G0004P_Property, G0004P_Dialog) and drawing previews (GP0004_TifPreview, G8001P_MultiZumenPreview)</summary>
    public class PropertyPreviewTests : IDisposable
    {
        private readonly ApiServer server = TestServer.SignedIn();
        private readonly Ui ui = new Ui();
        private readonly G0002P_Main main = new G0002P_Main();

        public PropertyPreviewTests() { main.Show(); Ui.Pump(300); }

        public void Dispose() { ui.Dispose(); server.Stop(); }

        private JObject Record(string id) => server.Store.Find("TBW_RECORD", "RECORD_ID", id);

        private static T Open<T>() where T : Form
        {
            T form = null;
            Ui.Until(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            Ui.Pump();
            return form;
        }

        private static T Get<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        private static SheetView Sheet(Form form, string name) => Get<FpSpread>(form, name).ActiveSheet;

        private static string[] Col(SheetView sheet, int col) => Enumerable.Range(0, sheet.RowCount).Select(r => sheet.Cells[r, col].Text).ToArray();

        /// <summary>Raises a control's protected On... event method, as the user's action does</summary>
        private static void Raise(Control c, string method, EventArgs e) =>
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        private static G0004P_Property OpenProperty(string id)
        {
            CommonAction.OpenProperty(new[] { id }, false).Wait();
            return Open<G0004P_Property>();
        }

        /// <summary>Properties from the main window: the current revision's attributes, its main file and the history</summary>
        [Fact]
        public void ShowsAttributesFilesAndHistory()
        {
            var form = OpenProperty("R000001");
            Assert.Equal(new[] { "図番*", "品名", "作成日" }, Col(Sheet(form, "Spd_Common"), 0).Take(3));
            Assert.Equal(new[] { "A-001", "配置図（第2版）", "2024/04/01" }, Col(Sheet(form, "Spd_Common"), 1).Take(3));
            Assert.Equal(new[] { "A-001" }, Col(Sheet(form, "Spd_FileMain"), 0));
            Assert.Equal(new[] { "改訂", "登録" }, Col(Sheet(form, "Spd_Rireki"), 3));
            Assert.False(Get<Button>(form, "Btn_Save").Enabled);   // not checked out: view only
        }

        /// <summary>A checked-out record: an edited attribute, a replaced main file and an added file are saved and come back; a required one left empty is refused</summary>
        [Fact]
        public void SavesEditedAttributesAndFiles()
        {
            Record("R000001")["CHECKOUT_USER"] = "admin";
            var form = OpenProperty("R000001");
            SheetView common = Sheet(form, "Spd_Common");
            common.Cells[0, 1].Value = "";
            common.Cells[1, 1].Value = "配置図（第3版）";
            Get<Button>(form, "Btn_Save").PerformClick();
            Assert.Contains("E0002", ui.Shown);
            Assert.Null(Record("R000001")["K02"]);

            common.Cells[0, 1].Value = "A-001";
            string added = Path.Combine(Path.GetTempPath(), "p11-note.txt"), replaced = Path.Combine(Path.GetTempPath(), "p11-A-001.pdf");
            File.WriteAllText(added, "memo");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "files", "F000201.pdf"), replaced, true);
            Raise(Get<FpSpread>(form, "Spd_FileRelated"), "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { added }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            var tab = Get<TabControl>(form, "Tab_Property");
            tab.SelectedTab = tab.TabPages["Page_File"];
            Ui.Pump();
            Sheet(form, "Spd_FileMain").SetActiveCell(0, 0);
            ui.WhenFileDialog(replaced);
            Get<FpSpread>(form, "Spd_FileMain").ContextMenuStrip.Items[1].PerformClick();   // 編集: replace the main file
            Get<Button>(form, "Btn_Save").PerformClick();
            Ui.Until(() => ui.Shown.Contains("I0001"));
            Assert.Equal("配置図（第3版）", (string)Record("R000001")["K02"]);
            Assert.Equal("配置図（第3版）", Sheet(form, "Spd_Common").Cells[1, 1].Text);
            Assert.Equal(new[] { "p11-A-001" }, Col(Sheet(form, "Spd_FileMain"), 0));
            Assert.Equal(new[] { "p11-note" }, Col(Sheet(form, "Spd_FileRelated"), 0));
            Assert.Equal(File.ReadAllBytes(replaced), server.Store.ReadFile("F000002.pdf"));
            Assert.Equal("memo", File.ReadAllText(Path.Combine(server.Store.FileDir, (string)server.Store.Find("TBW_FILE", "FILE_NAME", "p11-note")["FILE_ID"] + ".txt")));
        }

        /// <summary>Two records open, only the first changed: only it gets a history row (保存) and a new update date</summary>
        [Fact]
        public void SavesHistoryOnlyForTheChangedRecord()
        {
            Record("R000001")["CHECKOUT_USER"] = Record("R000002")["CHECKOUT_USER"] = "admin";
            int Rows(string id) => server.Store.Where("TBW_RIREKI", "RECORD_ID", id).Count();
            int before1 = Rows("R000001"), before2 = Rows("R000002");
            CommonAction.OpenProperty(new[] { "R000001", "R000002" }, false).Wait();
            var form = Open<G0004P_Property>();
            Assert.Equal("A-001", Sheet(form, "Spd_Common").Cells[0, 1].Text);
            Sheet(form, "Spd_Common").Cells[1, 1].Value = "配置図（第3版）";
            Get<Button>(form, "Btn_Save").PerformClick();
            Ui.Until(() => ui.Shown.Contains("I0001"));
            Assert.Equal(new[] { before1 + 1, before2 }, new[] { Rows("R000001"), Rows("R000002") });
            Assert.NotNull(Record("R000001")["UPDATE_DATETIME"]);
            Assert.Null(Record("R000002")["UPDATE_DATETIME"]);
        }

        /// <summary>A date typed into its cell is saved as yyyy/MM/dd; a bad date is refused and the old one kept</summary>
        [Fact]
        public void SavesADateInItsFormAndRefusesABadOne()
        {
            Record("R000001")["CHECKOUT_USER"] = "admin";
            var form = OpenProperty("R000001");
            var spread = Get<FpSpread>(form, "Spd_Common");
            void Type(string text) { spread.ActiveSheet.SetActiveCell(2, 1); spread.StartCellEditing(null, false); spread.EditingControl.Text = text; spread.StopCellEditing(); Ui.Pump(100); }
            Type("2025/13/45");
            Assert.Equal("2024/04/01", spread.ActiveSheet.Cells[2, 1].Text);
            Type("2025/02/20");
            Get<Button>(form, "Btn_Save").PerformClick();
            Ui.Until(() => ui.Shown.Contains("I0001"));
            Assert.Equal("2025/02/20", (string)Record("R000001")["K03"]);
        }

        /// <summary>Saving what another user changed meanwhile is refused (E0114) and the record is read again</summary>
        [Fact]
        public void RefusesRecordChangedMeanwhile()
        {
            Record("R000001")["CHECKOUT_USER"] = "admin";
            var form = OpenProperty("R000001");
            Record("R000001")["UPDATE_DATETIME"] = "9999/12/31 00:00:00.000";
            Record("R000001")["UPDATE_USER_ID"] = "user1";
            Sheet(form, "Spd_Common").Cells[1, 1].Value = "別の値";
            Get<Button>(form, "Btn_Save").PerformClick();
            Assert.Contains("E0114", ui.Shown);
            Assert.Null(Record("R000001")["K02"]);
        }

        /// <summary>Records in work, not yet approved, open at their current revision: properties (also before a file is checked in) and the reference PDF</summary>
        [Fact]
        public void OpensRecordsInWork()
        {
            Assert.Empty(Col(Sheet(OpenProperty("R000004"), "Spd_FileMain"), 0));
            Record("R000003")["APPROVED_KAITEI_NO"] = null;
            DmsCommand.GetInstance().OpenRefFile(main, new[] { "R000003" });
            Assert.Equal("R000003", Open<GP0004_TifPreview>().RecordId);
        }

        /// <summary>A history entry opens that revision's attributes</summary>
        [Fact]
        public void OpensHistoryRevision()
        {
            var form = OpenProperty("R000001");
            var tab = Get<TabControl>(form, "Tab_Property");
            tab.SelectedTab = tab.TabPages["Page_Rireki"];
            Ui.Pump();
            var grid = Get<FpSpread>(form, "Spd_Rireki").Controls.OfType<DataGridView>().First();
            Sheet(form, "Spd_Rireki").SetActiveCell(1, 0);
            Raise(grid, "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(0, 1, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0)));
            var dialog = Open<G0004P_Dialog>();
            Assert.Equal("1", dialog.KaiteiNo);
            Assert.Equal(new[] { "A-001", "配置図", "2024/04/01" }, Col(Sheet(dialog, "Spd_Property"), 1));
            Assert.NotNull(Get<PictureBox>(dialog, "Pic_Thumbnail").Image);
        }

        /// <summary>The first record shown counts its PDF's pages and steps on with ▶</summary>
        [Fact]
        public void PagesFirstRecord()
        {
            var form = OpenProperty("R000201");
            Assert.Equal("1 / 3", Get<Label>(form, "Lbl_Page").Text);
            Assert.True(Get<Button>(form, "Btn_NextPage").Enabled);
        }

        /// <summary>A TIFF drawing's thumbnail steps to its next frame</summary>
        [Fact]
        public void PagesTiffThumbnail()
        {
            var form = OpenProperty("R000202");
            Get<Button>(form, "Btn_NextPage").PerformClick();
            Assert.Equal("2 / 2", Get<Label>(form, "Lbl_Page").Text);
        }

        /// <summary>A PDF drawing in one preview window: pages, zoom, rotation, fit, and printing (no printer here: its message)</summary>
        [Fact]
        public void PreviewsPdfPages()
        {
            DmsCommand.GetInstance().OpenRefFile(main, new[] { "R000201" });
            var preview = Open<GP0004_TifPreview>();
            Assert.Equal("/ 3", Get<Label>(preview, "Lbl_MaxPage").Text);
            var pic = Get<PictureBox>(preview, "Pic_Thumbnail");
            Assert.True(pic.Image.Height > pic.Image.Width);
            Raise(Get<Button>(preview, "Btn_NextPrevPage"), "OnClick", EventArgs.Empty);
            Assert.Equal("2", Get<Control>(preview, "Txt_JumpPage").Text);
            Raise(Get<Button>(preview, "Btn_RightRotate"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Assert.True(pic.Image.Width > pic.Image.Height);
            Raise(Get<PictureBox>(preview, "Img_ZoomIn"), "OnClick", EventArgs.Empty);
            Ui.Until(() => Get<Label>(preview, "Lbl_ZoomLevelDisp").Text != "100%");
            Raise(Get<PictureBox>(preview, "Img_ZoomDefault"), "OnClick", EventArgs.Empty);
            Ui.Until(() => Get<Label>(preview, "Lbl_ZoomLevelDisp").Text == "100%");
            var print = Get<Button>(preview, "Btn_Print");
            Assert.True(print.Enabled);
            print.PerformClick();
            Assert.Contains("E0003", ui.Shown);
        }

        /// <summary>A TIFF drawing opened as its reference file shows its frames as pages</summary>
        [Fact]
        public void PreviewsTiffPages()
        {
            DmsCommand.GetInstance().OpenRefFile(main, new[] { "R000202" });
            Assert.Equal("/ 2", Get<Label>(Open<GP0004_TifPreview>(), "Lbl_MaxPage").Text);
        }

        /// <summary>Printing a TIFF drawing from the main window goes as far as a PDF's (no printer here: its message)</summary>
        [Fact]
        public void PrintsTiffDrawing()
        {
            DmsCommand.GetInstance().PrintRefFile(main, new[] { "R000202" });
            Assert.Contains("E0003", ui.Shown);
        }

        /// <summary>Several drawings (a TIFF and a PDF) in the multi-window preview, as the drawing viewer menu opens them</summary>
        [Fact]
        public void PreviewsSeveralDrawings()
        {
            Assert.True(DmsCommand.GetInstance().DownloadOnlyRefFile(main, new[] { "R000202", "R000201" }, out var files, out _));
            CommonAction.OpenG8001P(main, files.ToArray());
            var multi = Open<G8001P_MultiZumenPreview>();
            Ui.Until(() => multi.MdiChildren.Length == 2);
            var tif = (GP0004_TifPreview)multi.MdiChildren.First(f => ((GP0004_TifPreview)f).RecordId == "R000202");
            Assert.Equal("/ 2", Get<Label>(tif, "Lbl_MaxPage").Text);
            Raise(Get<Button>(tif, "Btn_NextPrevPage"), "OnClick", EventArgs.Empty);
            Assert.Equal("2", Get<Control>(tif, "Txt_JumpPage").Text);
            Raise(Get<Button>(tif, "Btn_RightRotate"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Assert.True(Get<PictureBox>(tif, "Pic_Thumbnail").Image.Height > Get<PictureBox>(tif, "Pic_Thumbnail").Image.Width);
            Assert.Equal("/ 3", Get<Label>((Form)multi.MdiChildren.First(f => f != tif), "Lbl_MaxPage").Text);
        }

        /// <summary>Checks R000001 out with 版数アップ; answers its working copy</summary>
        private string CheckOutCountedUp()
        {
            ui.WhenOpen<G0017P_CheckCountUp>(f =>
            {
                ((System.Data.DataTable)typeof(G0017P_CheckCountUp).BaseType.GetField("countUpList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Rows[0]["UP_FLG"] = "1";   // 版数アップ
                Get<Button>(f, "Btn_CheckOut").PerformClick();
                if (!f.IsDisposed) f.Close();
            });
            Assert.True(DmsCommand.GetInstance().ProcCheckout(main, new[] { "R000001" }));
            return DmsCheckInUpload.GetEditFiles("R000001").Single();
        }

        /// <summary>The bytes kept for R000001's main file at its current revision</summary>
        private string MainFileText()
        {
            JObject mainFile = server.Store.Where("TBW_FILE", "RECORD_ID", "R000001").Single(f => (int)f["KAITEI_NO"] == (int)Record("R000001")["KAITEI_NO"] && (string)f["MAIN_FILE_FLG"] == "1");
            return System.Text.Encoding.UTF8.GetString(server.Store.ReadFile((string)mainFile["FILE_ID"] + (string)mainFile["DOC_KIND_KBN"]));
        }

        /// <summary>A save that adds a related file to a checked-out record keeps its working copy; the check-in then sends it as the main file</summary>
        [Fact]
        public void SaveKeepsTheWorkingCopyForTheCheckIn()
        {
            string edit = CheckOutCountedUp(), added = Path.Combine(Path.GetTempPath(), "z04-note.txt");
            File.WriteAllText(edit, "edited");
            File.WriteAllText(added, "memo");
            var form = OpenProperty("R000001");
            Raise(Get<FpSpread>(form, "Spd_FileRelated"), "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { added }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Get<Button>(form, "Btn_Save").PerformClick();
            Ui.Until(() => ui.Shown.Contains("I0001"));
            Assert.True(File.Exists(edit));
            ui.Shown.Clear();
            Get<Button>(form, "Btn_CheckIn").PerformClick();
            Ui.Until(() => ui.Shown.Contains("I0001"));
            Assert.False(File.Exists(edit));
            Assert.Equal("edited", MainFileText());
        }

        /// <summary>A checked-out record's main file replaced by one of another name: the save sends it and drops the working copy, so the check-in keeps it</summary>
        [Fact]
        public void CheckInKeepsAMainFileReplacedUnderAnotherName()
        {
            string edit = CheckOutCountedUp(), other = Path.Combine(Path.GetTempPath(), "u03-B.pdf");
            File.WriteAllText(other, "replaced");
            var form = OpenProperty("R000001");
            ui.WhenFileDialog(other);
            Get<FpSpread>(form, "Spd_FileMain").ContextMenuStrip.Items[1].PerformClick();   // 編集
            Get<Button>(form, "Btn_Save").PerformClick();
            Ui.Until(() => ui.Shown.Contains("I0001"));
            Assert.False(File.Exists(edit));
            ui.Shown.Clear();
            Get<Button>(form, "Btn_CheckIn").PerformClick();
            Ui.Until(() => ui.Shown.Contains("I0001"));
            Assert.Equal("replaced", MainFileText());
        }
    }
}
