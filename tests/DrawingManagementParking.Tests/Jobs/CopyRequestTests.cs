using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagementParking.Common;
using DrawingManagementParking.Data;
using DrawingManagementParking.Window;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>Copy requests of kinds R (G8002PR_CopyRequest_N) and K (G8002PA_CopyRequest_N)</summary>
    public class CopyRequestTests : IDisposable
    {
        private readonly ApiServer server = TestServer.SignedIn();
        private readonly Ui ui = new Ui();
        private readonly G0002P_Main main = new G0002P_Main();

        public CopyRequestTests() { main.Show(); Ui.Pump(500); ui.Shown.Clear(); }

        public void Dispose() { ui.Dispose(); server.Stop(); }

        internal static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        internal static Control Find(Form f, string name) => f.Controls.Find(name, true)[0];

        /// <summary>Opens a screen from a main window menu item (a field of G0002P_Main)</summary>
        internal static T FromMenu<T>(G0002P_Main main, string menu) where T : Form
        {
            Field<ToolStripMenuItem>(main, menu).PerformClick();
            Ui.Until(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>The column of a sheet that shows that data field</summary>
        private static int ColumnOf(SheetView sheet, string field) => Enumerable.Range(0, sheet.ColumnCount).First(c => sheet.Columns[c].DataField == field);

        /// <summary>Types a drawing number into a line of the request as the user does (edit mode on, text, edit mode off)</summary>
        internal static void EnterZuban(Form form, int row, string zuban, string column = "ZUBAN")
        {
            var spr = (FpSpread)Find(form, "Spr_Detail");
            int col = ColumnOf(spr.ActiveSheet, column);
            spr.ActiveSheet.SetActiveCell(row, col);
            spr.StartCellEditing(null, false);
            spr.EditingControl.Text = zuban;
            spr.StopCellEditing();
            Ui.Pump(200);
        }

        /// <summary>Raises a control event as the user's action does (OnClick, OnLeave ...)</summary>
        internal static void Raise(Control c, string onEvent) =>
            c.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null).Invoke(c, new object[] { EventArgs.Empty });

        internal static BindingList<CopyRequestMeisaiInfo> Lines(Form form) => Field<BindingList<CopyRequestMeisaiInfo>>(form, "meisai");

        private static void FillHeader(Form form)
        {
            Find(form, "Txt_Sakuban").Text = "AB123";
            Find(form, "Txt_Tel").Text = "03-1234-5678";
            foreach (Control c in form.Controls.Find("Txt_Haitatsusaki", true)) c.Text = "本社";
            ((ComboBox)Find(form, "Cmb_ProductKbn")).SelectedIndex = 1;
        }

        [Fact]
        public void RunwayRequestIsRegisteredAndReopens()
        {
            var form = FromMenu<G8002PR_CopyRequest_N>(main, "menuCopyRequestRichu");
            EnterZuban(form, 0, "B-001");
            FillHeader(form);
            ((Button)Find(form, "Btn_Regist")).PerformClick();
            Assert.Contains("I0001", ui.Shown);
            var record = server.Store.Table("TBW_RECORD").Last(r => (string)r["DOC_TYPE"] == "3");
            Assert.Equal("R", (string)record["DATA_KBN"]);

            _ = CommonAction.OpenCustomUpdateGamen(main, (string)record["RECORD_ID"], "3");
            Ui.Until(() => Application.OpenForms.OfType<G8002PR_CopyRequest_N>().Any(f => f.Visible && f.PARAM_ID == (string)record["RECORD_ID"]));
            var reopened = Application.OpenForms.OfType<G8002PR_CopyRequest_N>().Last();
            Assert.Equal("R000003", Lines(reopened)[0].RECORD_ID);
            Assert.Equal("本社", Find(reopened, "Txt_Haitatsusaki").Text);

            // Reuse: a new request with the lines of this one
            ((Button)Find(reopened, "Btn_Ryuyou")).PerformClick();
            Ui.Until(() => Application.OpenForms.OfType<G8002PR_CopyRequest_N>().Any(f => f.Visible && f.PARAM_ID == null));
            var reuse = Application.OpenForms.OfType<G8002PR_CopyRequest_N>().Single(f => f.Visible && f.PARAM_ID == null);
            Assert.Equal("R000003", Lines(reuse)[0].RECORD_ID);
        }

        [Fact]
        public void AirportRequestIsRegisteredAndReopens()
        {
            var form = FromMenu<G8002PA_CopyRequest_N>(main, "menuCopyRequestAirport");
            EnterZuban(form, 0, "A-001");
            FillHeader(form);
            ((Button)Find(form, "Btn_Regist")).PerformClick();
            Assert.Contains("I0001", ui.Shown);
            var record = server.Store.Table("TBW_RECORD").Last(r => (string)r["DOC_TYPE"] == "3");
            Assert.Equal("K", (string)record["DATA_KBN"]);

            _ = CommonAction.OpenCustomUpdateGamen(main, (string)record["RECORD_ID"], "3");
            Ui.Until(() => Application.OpenForms.OfType<G8002PA_CopyRequest_N>().Any(f => f.Visible && f.PARAM_ID == (string)record["RECORD_ID"]));
            Assert.Equal("R000001", Lines(Application.OpenForms.OfType<G8002PA_CopyRequest_N>().Last())[0].RECORD_ID);
        }

        /// <summary>Chooses an item of the line's expansion menu (context menu, 展開) as the user does</summary>
        internal static void Expand(Form form, int item)
        {
            var context = Field<ContextMenuStrip>(form, "context");
            context.Show(Find(form, "Spr_Detail"), System.Drawing.Point.Empty);
            var tenkai = Field<ToolStripMenuItem>(form, "itemTenkai");
            tenkai.ShowDropDown();
            Assert.True(tenkai.DropDownItems[item].Enabled);
            tenkai.DropDownItems[item].PerformClick();
            context.Close();
        }

        [Fact]
        public void PartsListExpandsIntoItsPartsOnAllLevels()
        {
            var form = FromMenu<G8002PA_CopyRequest_N>(main, "menuCopyRequestAirport");
            EnterZuban(form, 0, "PL-100");
            Expand(form, 2);  // parts list, all levels: needs the work symbol
            Assert.Equal("E0001", ui.Shown.Distinct().Single());
            EnterZuban(form, 0, "A", "SAGYO");
            Expand(form, 2);
            Assert.Equal(new[] { "R000301", "R000102", "R000103", "R000104" }, Lines(form).Where(l => !string.IsNullOrEmpty(l.RECORD_ID)).Select(l => l.RECORD_ID));
            Assert.Equal(new[] { 1, 2, 2, 3 }, Lines(form).Where(l => !string.IsNullOrEmpty(l.RECORD_ID)).Select(l => l.LV));
        }

        [Fact]
        public void CoverSheetTakesThePropertyOfItsOrderNumber()
        {
            var form = FromMenu<G8002PR_CopyRequest_N>(main, "menuCopyRequestRichu");
            ui.WhenOpen<G8002P_Hyoshi>(dlg =>
            {
                var sakuban = Find(dlg, "Txt_Sakuban");
                Find(dlg, "Cmb_Title").Text = "完成図書";
                foreach (string no in new[] { "ZZ999", "AB123" })
                {
                    sakuban.Text = no;
                    Raise(sakuban, "OnLeave");
                }
                ((Button)Find(dlg, "Btn_Regist")).PerformClick();
            });
            Raise(Find(form, "Chk_Seihon"), "OnClick");  // binding: the cover sheet button opens
            ((Button)Find(form, "Btn_Sakusei")).PerformClick();
            var header = Field<CopyRequestHeaderInfo>(form, "header");
            Assert.Equal(new[] { "完成図書", "AB123", "第一駐車場 増設", "PK-200" }, new[] { header.HYOSHI_TITLE, header.HYOSHI_SAKUBAN, header.HYOSHI_BUKKEN_NAME, header.HYOSHI_KATASHIKI });
            Assert.Equal("E0062", ui.Shown.Single());
        }

        [Fact]
        public void RequestWithoutOrderOrCostCodeIsRefused()
        {
            var form = FromMenu<G8002PR_CopyRequest_N>(main, "menuCopyRequestRichu");
            EnterZuban(form, 0, "B-001");
            FillHeader(form);
            Find(form, "Txt_Sakuban").Text = "";
            ((Button)Find(form, "Btn_Regist")).PerformClick();
            Assert.Equal(new[] { "EP0044" }, ui.Shown.Distinct());
            Assert.Single(server.Store.Table("TBW_RECORD"), r => (string)r["DATA_KBN"] == "R" && (string)r["DOC_TYPE"] == "3");  // the seed's
        }

        /// <summary>
        /// A drawing number typed into the grid is looked up and shown each time: first after the grid's current cell moved while
        /// the spread redrew its rows (as Mono does on a click), then typed again into the same cell
        /// </summary>
        [Fact]
        public void DrawingNumberTypedIntoTheGridIsLookedUpEachTime()
        {
            var form = FromMenu<G8002PA_CopyRequest_N>(main, "menuCopyRequestAirport");
            var spr = (FpSpread)Find(form, "Spr_Detail");
            var grid = (DataGridView)typeof(FpSpread).GetField("grid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(spr);
            var syncing = typeof(FpSpread).GetField("syncing", BindingFlags.Instance | BindingFlags.NonPublic);
            int Column(string field) => ColumnOf(spr.ActiveSheet, field);
            syncing.SetValue(spr, true);
            grid.CurrentCell = grid[Column("ZUBAN"), 0];
            syncing.SetValue(spr, false);
            foreach (string zuban in new[] { "A-001", "A-002" })
            {
                grid.BeginEdit(true);
                grid.EditingControl.Text = zuban;
                grid.EndEdit();
                Ui.Pump(200);
            }
            Assert.Equal("R000002", Lines(form)[0].RECORD_ID);
            Assert.Equal("空港 詳細図", spr.ActiveSheet.Cells[0, Column("HINMEI")].Text);
        }

        /// <summary>Two lines pasted with Ctrl+V on the first line's 図番 (the grid's clipboard keys are off): each line keeps its own 作業, the next stays empty</summary>
        [Fact]
        public void PastedLinesKeepTheirOwnWork()
        {
            var form = FromMenu<G8002PA_CopyRequest_N>(main, "menuCopyRequestAirport");
            var spr = (FpSpread)Find(form, "Spr_Detail");
            Clipboard.SetText("A-002\tB\r\nS-100\tA\r\n");
            spr.ActiveSheet.SetActiveCell(0, ColumnOf(spr.ActiveSheet, "ZUBAN"));
            Ui.Press(spr.Controls.OfType<DataGridView>().Single(), Keys.Control | Keys.V);
            Ui.Pump(300);
            Assert.Equal(new[] { "A-002", "S-100" }, Lines(form).Take(2).Select(l => l.ZUBAN));
            Assert.Equal(new[] { "B", "A", "" }, Enumerable.Range(0, 3).Select(r => spr.ActiveSheet.Cells[r, ColumnOf(spr.ActiveSheet, "SAGYO")].Text));
        }

        [Fact]
        public void UnknownDrawingNumberShowsNoData()
        {
            var form = FromMenu<G8002PR_CopyRequest_N>(main, "menuCopyRequestRichu");
            EnterZuban(form, 0, "A-001");  // a drawing of kind K
            Assert.Equal(new[] { "E0062" }, ui.Shown);
            Assert.True(string.IsNullOrEmpty(Lines(form)[0].RECORD_ID));
        }

        /// <summary>
        /// A delivered seed request (status 3) is output to print machine 1 on the output PC (the machine the server runs on):
        /// its PDF and TIFF drawings (kind R: between its cover sheets) and the print sheet listing them in the machine's
        /// folder under the server's store; its request sheet goes to the printer
        /// </summary>
        [Theory]
        [InlineData("R000312", "CK000001", new[] { "0001A-001_-1.pdf", "0002A-002_-1.tif", "CK000001-1.lst" })]
        [InlineData("R000313", "CR000001", new[] { "0001Hyoshi_CR000001-1.pdf", "0001UraByoshi_CR000001-1.pdf", "0002B-001_-1.pdf", "0003D-001_-1.tif", "CR000001-1.lst" })]
        public void DeliveredRequestIsOutputToThePrintMachineFolder(string recordId, string no, string[] files)
        {
            var s = server.Store;
            string dir = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(s.FileDir), "BrainTech", "1");
            _ = CommonAction.OpenCustomUpdateGamen(main, recordId, "3");
            Ui.Until(() => Application.OpenForms.OfType<Form>().Any(f => f.Visible && f.Name.StartsWith("G8002P")));
            var form = Application.OpenForms.OfType<Form>().Last(f => f.Name.StartsWith("G8002P"));
            var panel = Find(form, "Pnl_SimpleInfo");   // the print and output buttons lie inside their panel, where they are seen and clicked
            Assert.All(new[] { "Btn_Print", "Btn_Output1", "Btn_Output2" }, b => Assert.True(panel.RectangleToScreen(panel.ClientRectangle).Contains(Find(form, b).RectangleToScreen(Find(form, b).ClientRectangle)), b));
            Find(form, "Txt_PrintBusu").Text = "1";
            ((Button)Find(form, "Btn_Output1")).PerformClick();
            Assert.Empty(ui.Shown);
            Assert.Equal(files, System.IO.Directory.GetFiles(dir).Select(System.IO.Path.GetFileName).OrderBy(n => n));
            Assert.Contains("=" + files[files.Length - 2] + ",TIFF", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, no + "-1.lst")));
            Assert.Equal(1, (int)s.Find("TBW_COPY_REQUEST_HEADER_N", "RECORD_ID", recordId)["INFO"]["BUSU_ZUMI"]);
            ((Button)Find(form, "Btn_Print")).PerformClick();  // the request sheet goes to the printer: none here
            Assert.Equal("E0003", ui.Shown.Single());
            System.IO.Directory.Delete(dir, true);
        }
    
        private Form OpenOldKind()
        {
            _ = CommonAction.OpenCustomUpdateGamen(main, "R000311", "3");
            Ui.Until(() => Application.OpenForms.OfType<GP0003_CopyRequest>().Any(f => f.Visible));
            return Application.OpenForms.OfType<GP0003_CopyRequest>().Single();
        }

        /// <summary>An old-kind request (data kind OLD) opens from its record, is edited and saved</summary>
        [Fact]
        public void OldKindRequestIsEditedAndSaved()
        {
            var form = OpenOldKind();
            var lines = Field<System.Collections.IList>(form, "meisai");
            Assert.Equal("R000001", lines[0].GetType().GetProperty("RECORD_ID").GetValue(lines[0]));
            ((ComboBox)Find(form, "Cmb_ProductKbn")).SelectedIndex = 2;
            Find(form, "Txt_Sakuban").Text = "CD456";
            var regist = (Button)Find(form, "Btn_Regist");
            Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(regist.RectangleToScreen(regist.ClientRectangle))));  // within the screen
            regist.PerformClick();
            Assert.Equal("I0001", ui.Shown.Single());
            var header = server.Store.Find("TBW_COPY_REQUEST_HEADER_N", "RECORD_ID", "R000311")["INFO"];
            Assert.Equal(new[] { "改訂", "2", "CD456" }, new[] { (string)header["PRODUCT_KBN_VALUE"], (string)header["PRODUCT_KBN_ID"], (string)header["SAKUBAN"] });
            // the request was not yet requested (status 0): it reopens requested under its number, with its issue date and print button
            var reopened = OpenOldKind();
            Assert.Equal(new[] { "1", "CO000001" }, new[] { (string)header["IRAI_STATUS"], (string)header["COPY_REQUEST_NO"] });
            Assert.Equal(DateTime.Today.ToString("yyyy/MM/dd"), Find(reopened, "Txt_HakkoDate").Text);
            Assert.True(Find(reopened, "Btn_Print").Visible);
        }

        [Fact]
        public void OldKindLineIsSavedOnlyAfterThePartsCheck()
        {
            var form = OpenOldKind();
            ((Button)Find(form, "Btn_AddRow")).PerformClick();
            EnterZuban(form, 1, "B-001");
            ((ComboBox)Find(form, "Cmb_ProductKbn")).SelectedIndex = 1;
            ((Button)Find(form, "Btn_Regist")).PerformClick();
            Assert.Equal("ES0018", ui.Shown.Distinct().Single());
            Assert.Single(server.Store.Where("TBW_COPY_REQUEST_MEISAI_N", "REQUEST_RECORD_ID", "R000311"));

            ((Button)Find(form, "Btn_Check")).PerformClick();  // parts check: sets what each line does
            ((Button)Find(form, "Btn_Regist")).PerformClick();
            Assert.Equal(new[] { "ES0018", "Q0002", "I0001" }, ui.Shown.Distinct());
            Assert.Equal(new[] { "R000001", "R000003" }, server.Store.Where("TBW_COPY_REQUEST_MEISAI_N", "REQUEST_RECORD_ID", "R000311").Select(m => (string)m["INFO"]["RECORD_ID"]));
        }

        /// <summary>A stored request reopens with its own product kind, not the one the user saved last on another request</summary>
        [Fact]
        public void StoredRequestReopensWithItsOwnProductKind()
        {
            var form = FromMenu<G8002PA_CopyRequest_N>(main, "menuCopyRequestAirport");
            EnterZuban(form, 0, "A-001");
            FillHeader(form);
            Find(form, "Cmb_ProductKbn").Text = "改訂";
            ((Button)Find(form, "Btn_Regist")).PerformClick();
            Assert.Equal("改訂", (string)server.Store.Table("TBW_COPY_REQUEST_HEADER_N").Last()["INFO"]["PRODUCT_KBN_VALUE"]);
            Assert.Equal("新規", Find(OpenOldKind(), "Cmb_ProductKbn").Text);
        }

        /// <summary>A returned copy scanned into the folder the server names is registered to the request's drawing</summary>
        [Fact]
        public void ScannedReturnIsRegisteredToTheDrawingOfTheRequest()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(server.Store.FileDir), "Nyuko");  // the seed's folders
            System.IO.Directory.CreateDirectory(dir + "/scan");
            System.IO.File.WriteAllBytes(dir + "/scan/page1.tif", server.Store.ReadFile("F000003.tif"));
            server.Store.Find("TBW_COPY_REQUEST_HEADER_N", "RECORD_ID", "R000311")["INFO"]["IRAI_STATUS"] = "2";  // returns awaited
            var form = OpenOldKind();
            ui.WhenOpen<GP0003_DialogScan>(scan =>
            {
                Assert.Equal("page1.tif", ((FpSpread)Find(scan, "Spd_FileList")).ActiveSheet.Cells[0, 0].Text);
                ((Button)Find(scan, "Btn_Next")).PerformClick();  // nothing chosen
                var files = (FpSpread)Find(scan, "Spd_FileList");  // the user ticks the file
                typeof(FpSpread).GetMethod("Grid_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(files, new object[] { null,
                    new DataGridViewCellEventArgs(ColumnOf(files.ActiveSheet, "SELECT_FLG"), 0) });
                ((Button)Find(scan, "Btn_Next")).PerformClick();
            });
            ui.WhenOpen<GP0003_DialogRegist>(regist =>
            {
                var sheet = ((FpSpread)Find(regist, "Spr_FileList")).ActiveSheet;
                var cols = Field<System.Collections.Generic.Dictionary<string, int>>(regist, "colIdxList");
                sheet.Cells[0, cols["ZUBAN"]].Text = "A-001";
                sheet.Cells[0, cols["HINMEI"]].Text = "空港 配置図 返却";
                sheet.Cells[0, cols["SAIBAN_DATE"]].Text = "2026/02/01";
                ((Button)Find(regist, "Btn_Regist")).PerformClick();
            });
            ((Button)Find(form, "Btn_NyukoRegist")).PerformClick();
            Assert.Equal(new[] { "E0054", "I0001" }, ui.Shown.Distinct());
            var record = server.Store.Find("TBW_RECORD", "RECORD_ID", "R000001");
            Assert.Equal(3, (int)record["KAITEI_NO"]);
            Assert.Equal("1", (string)server.Store.Find("TBW_COPY_REQUEST_MEISAI_N", "REQUEST_RECORD_ID", "R000311")["INFO"]["NYUKO_FLG"]);
            System.IO.Directory.Delete(dir, true);
        }

        /// <summary>Clicks a line's button or check box (the column of that data field) as the user does</summary>
        private static void ClickCell(Form form, int row, string column)
        {
            var spr = (FpSpread)Find(form, "Spr_Detail");
            int col = ColumnOf(spr.ActiveSheet, column);
            typeof(FpSpread).GetMethod("Grid_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(spr, new object[] { null, new DataGridViewCellEventArgs(col, row) });
            Ui.Pump(200);
        }

        /// <summary>The texts the grid shows in the column of that data field, line by line</summary>
        private static string[] Shown(Form form, string column)
        {
            var sheet = ((FpSpread)Find(form, "Spr_Detail")).ActiveSheet;
            int col = ColumnOf(sheet, column);
            return Enumerable.Range(0, sheet.RowCount).Select(r => sheet.Cells[r, col].Text).ToArray();
        }

        /// <summary>上 on the second line moves it above the first, 下 moves it back (K and R)</summary>
        [Theory]
        [InlineData("menuCopyRequestAirport", "A-001", "A-002")]
        [InlineData("menuCopyRequestRichu", "B-001", "D-001")]
        public void LineMovesUpAndDown(string menu, string first, string second)
        {
            Field<ToolStripMenuItem>(main, menu).PerformClick();
            Ui.Until(() => Application.OpenForms.OfType<Form>().Any(f => f.Visible && f.Name.StartsWith("G8002P")));
            var form = Application.OpenForms.OfType<Form>().Last(f => f.Name.StartsWith("G8002P"));
            EnterZuban(form, 0, first);
            EnterZuban(form, 1, second);
            ClickCell(form, 1, "CHANGESORTUP");
            Assert.Equal(new[] { second, first, "" }, Shown(form, "ZUBAN"));
            ClickCell(form, 0, "CHANGESORTDOWN");
            Assert.Equal(new[] { first, second, "" }, Shown(form, "ZUBAN"));
        }

        /// <summary>対象 ticked on a parts list ticks its parts (the lines below it), and 削除 removes them all</summary>
        [Fact]
        public void TickedPartsListTakesItsPartsWhenDeleted()
        {
            var form = FromMenu<G8002PA_CopyRequest_N>(main, "menuCopyRequestAirport");
            EnterZuban(form, 0, "PL-100");
            EnterZuban(form, 0, "A", "SAGYO");
            Expand(form, 2);
            ClickCell(form, 0, "TARGET");
            Assert.Equal(new[] { "True", "True", "True", "True", "" }, Shown(form, "TARGET"));
            Field<ContextMenuStrip>(form, "context").Items[1].PerformClick();
            Assert.Equal(new[] { "" }, Shown(form, "ZUBAN"));
        }

        /// <summary>印刷 of a requested old-kind request downloads its request sheet and sends it to the printer (none here)</summary>
        [Fact]
        public void OldKindRequestSheetGoesToThePrinter()
        {
            _ = CommonAction.OpenCustomUpdateGamen(main, "R000315", "3");
            Ui.Until(() => Application.OpenForms.OfType<GP0003_CopyRequest>().Any(f => f.Visible));
            ((Button)Find(Application.OpenForms.OfType<GP0003_CopyRequest>().Single(), "Btn_Print")).PerformClick();
            Assert.Equal("E0003", ui.Shown.Single());
        }
    }
}
