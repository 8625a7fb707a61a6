using System;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementParking.Common;
using DrawingManagementParking.Window;
using FarPoint.Win.Spread;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>Forward (G0009P_SeiTenkai) and reverse (G0010P_GyakuTenkai) structure expansion, opened as the main window opens them</summary>
    public class ExpansionTests : IDisposable
    {
        private readonly ApiServer server = TestServer.SignedIn();
        private readonly Ui ui = new Ui();
        private readonly G0002P_Main main = new G0002P_Main();

        public ExpansionTests() { main.Show(); Ui.Pump(300); }

        public void Dispose() { ui.Dispose(); server.Stop(); }

        private static SheetView Sheet<T>() where T : Form
        {
            T form = null;
            Ui.Until(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            Ui.Pump();
            return ((FpSpread)form.Controls.Find("Spr_Result", true)[0]).ActiveSheet;
        }

        /// <summary>Whether the screen has added all rows of the row's expansion (it marks the row as acquired last)</summary>
        private static bool Expanded<T>(SheetView sheet, int row) where T : DrawingManagement.Window.TenkaiForm =>
            sheet.Cells[row, (int)typeof(DrawingManagement.Window.TenkaiForm).GetField("intAcquiredColumn", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(Application.OpenForms.OfType<T>().First(f => f.Visible))].Text == "1";

        private static string[] Col(SheetView sheet, int col) => Enumerable.Range(0, sheet.RowCount).Select(r => sheet.Cells[r, col].Text).ToArray();

        /// <summary>Forward: the assembly's parts, level by level (ticking the expand column of a row)</summary>
        [Fact]
        public void ForwardExpandsChildren()
        {
            CommonAction.OpenG0009("R000101", false).Wait();
            SheetView sheet = Sheet<G0009P_SeiTenkai>();
            Assert.Equal(new[] { "S-100" }, Col(sheet, 0));
            Click(sheet, 0);
            Ui.Until(() => Expanded<G0009P_SeiTenkai>(sheet, 0));
            Assert.Equal(new[] { "S-100", "S-110", "S-120", "S-121" }, Col(sheet, 0));
            Assert.Equal(new[] { "0", "1", "1", "2" }, Col(sheet, 7));
            Assert.True(BoxLeft(sheet, 3) > BoxLeft(sheet, 2), "S-121 drawn indented under S-120");
        }

        /// <summary>The revision shows as 改訂No変更 set it (as the list shows it), not the internal number</summary>
        [Fact]
        public void ShowsTheRevisionAsSet()
        {
            server.Store.Find("TBW_RECORD", "RECORD_ID", "R000103")["DISP_KAITEI_NO"] = "2A";
            CommonAction.OpenG0009("R000101", false).Wait();
            SheetView sheet = Sheet<G0009P_SeiTenkai>();
            Click(sheet, 0);
            Ui.Until(() => Expanded<G0009P_SeiTenkai>(sheet, 0));
            Assert.Equal("S-120/2A", sheet.Cells[2, 0].Text + "/" + sheet.Cells[2, 3].Text);
        }

        /// <summary>Reverse: the drawings that use a part, up to the top assemblies</summary>
        [Fact]
        public void ReverseExpandsParents()
        {
            CommonAction.OpenG0010("R000104", false).Wait();
            SheetView sheet = Sheet<G0010P_GyakuTenkai>();
            Assert.Equal(new[] { "S-121" }, Col(sheet, 0));
            Click(sheet, 0);
            Ui.Until(() => Expanded<G0010P_GyakuTenkai>(sheet, 0));
            // S-121 is used by S-120 (itself used by S-100, and by whatever else other seed files hang on it) and by S-200
            var rows = Col(sheet, 0).Zip(Col(sheet, 6), (z, id) => z + "/" + id).Zip(Col(sheet, 7), (a, lv) => a + "/" + lv).ToList();
            Assert.Equal(new[] { "S-121/R000104/0", "S-120/R000103/1", "S-100/R000101/2" }, rows.Take(3));
            Assert.Equal("S-200/R000105/1", rows.Last());
            Assert.All(rows.Skip(3).Take(rows.Count - 4), r => Assert.EndsWith("/2", r));
        }

        /// <summary>The menus on a row open the record's properties, the approval status and the work links; check-out without a row chosen says so, with one opens the count-up</summary>
        [Fact]
        public void MenusOpenPropertiesAndCheckOut()
        {
            CommonAction.OpenG0009("R000101", false).Wait();
            SheetView sheet = Sheet<G0009P_SeiTenkai>();
            sheet.AddSelection(0, 0, 1, 1);
            Menu<G0009P_SeiTenkai>(4).PerformClick();                       // プロパティ
            Ui.Until(() => Application.OpenForms.OfType<G0004P_Property>().Any(f => f.Visible));
            Assert.Equal("昇降装置 組立図", ((ComboBox)Application.OpenForms.OfType<G0004P_Property>().First().Controls.Find("Cmb_Record", true)[0]).Text);
            Menu<G0009P_SeiTenkai>(11).PerformClick();                      // 承認状況
            Ui.Until(() => Application.OpenForms.OfType<DrawingManagement.Window.G0006_Shonin>().Any(f => f.Visible));
            var open = (ToolStripMenuItem)Menu<G0009P_SeiTenkai>(0);             // 開く > 作業リンク
            open.DropDownItems[open.DropDownItems.Count - 1].PerformClick();
            Ui.Until(() => Application.OpenForms.OfType<GP0008_SagyoLink>().Any(f => f.Visible));

            CommonAction.OpenG0010("R000104", false).Wait();
            SheetView reverse = Sheet<G0010P_GyakuTenkai>();
            Menu<G0010P_GyakuTenkai>(14).PerformClick();                    // チェックアウト
            Assert.Contains("E0002", ui.Shown);
            bool counted = false;
            ui.WhenOpen<G0017P_CheckCountUp>(f => { counted = true; f.Close(); });
            reverse.AddSelection(0, 0, 1, 1);
            Menu<G0010P_GyakuTenkai>(14).PerformClick();
            Assert.True(counted);
        }

        /// <summary>The assembly's drawings, S-120 (approved at revision 1, revision 2 in work) with them, each download as its own drawing</summary>
        [Fact]
        public void EachDrawingOfTheAssemblyIsItsOwn()
        {
            string[] ids = { "R000101", "R000102", "R000103", "R000104", "R000105" };
            Assert.True(DrawingManagement.Common.DmsCommand.GetInstance().DownloadOnlyRefFile(main, ids, out var files, out _));
            var drawn = files.Select(f => System.IO.File.ReadAllText(System.IO.Path.Combine(f.Hidden_PdfPath, f.Hidden_PdfFileName)).Split('(', ')')[1].Split(' ')[1]);
            Assert.Equal(new[] { "S-100", "S-110", "S-120", "S-121", "S-200" }, drawn);
        }

        /// <summary>The row menu item at index, after the menu's Opening has set which items apply</summary>
        private static ToolStripItem Menu<T>(int index) where T : Form
        {
            var menu = Application.OpenForms.OfType<T>().First(f => f.Visible).Controls.Find("Spr_Result", true)[0].ContextMenuStrip;
            typeof(ToolStrip).Assembly.GetType("System.Windows.Forms.ToolStripDropDown").GetMethod("OnOpening", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(menu, new object[] { new System.ComponentModel.CancelEventArgs() });
            return menu.Items[index];
        }

        private static DataGridView Grid(SheetView sheet) =>
            Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Find("Spr_Result", true)).OfType<FpSpread>().First(s => s.ActiveSheet == sheet).Controls.OfType<DataGridView>().First();

        /// <summary>Where the expand column's check box is drawn in a row (its level's indent): the first dark pixel across the cell's middle</summary>
        private static int BoxLeft(SheetView sheet, int row)
        {
            var grid = Grid(sheet);
            var cell = grid.GetCellDisplayRectangle(1, row, false);
            using (var bmp = new System.Drawing.Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                return Enumerable.Range(cell.Left + 1, cell.Width - 2).First(x => bmp.GetPixel(x, cell.Top + cell.Height / 2).GetBrightness() < 0.5f);
            }
        }

        /// <summary>Clicks the expand column of a row</summary>
        private static void Click(SheetView sheet, int row)
        {
            var grid = Grid(sheet);
            typeof(DataGridView).GetMethod("OnCellMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(1, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
        }
    }
}
