/*
 * Tests the drawing catalogue screen and the Excel add-in held by the main window. It uses helpers
 * imported from CopyRequestTests to find controls, open screens from the menu and work with
 * copy-request lines. One main window is shown per test and its startup messages are cleared, so
 * ui.Shown holds only what each test causes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementParking.Common;
using DrawingManagementParking.Window;
using WebApiServer;
using Xunit;
using static DrawingManagementParking.Tests.CopyRequestTests;

namespace DrawingManagementParking.Tests
{
    /// <summary>The drawing catalogue (G8008P_Mokuroku) and the Excel add-in (G8010P_ExcelAddin)</summary>
    public class CatalogueTests : IDisposable
    {
        private readonly ApiServer server = TestServer.SignedIn();
        private readonly Ui ui = new Ui();
        private readonly G0002P_Main main = new G0002P_Main();

        public CatalogueTests() { main.Show(); Ui.Pump(500); ui.Shown.Clear(); }

        public void Dispose() { ui.Dispose(); server.Stop(); }

        /// <summary>
        /// Types a drawing number and clicks Btn_Add, which checks the number before adding a line.
        /// </summary>
        private static void Add(Form f, string zuban) { Find(f, "Txt_Zuban").Text = zuban; ((Button)Find(f, "Btn_Add")).PerformClick(); }

        /// <summary>Registers catalogue "M-1" of drawings B-001 and B-002 from the menu; its record id</summary>
        private string Register()
        {
            var form = FromMenu<G8008P_Mokuroku>(main, "menuZumenMokuroku");
            Find(form, "Txt_MokurokuNo").Text = "M-1";
            Find(form, "Txt_TokkiJiko").Text = "note";
            Add(form, "B-001");
            Add(form, "B-002");
            ((Button)Find(form, "Btn_Save")).PerformClick();
            form.Close();
            // Once Btn_Save has stored the catalogue, PARAM_ID holds its record id.
            return form.PARAM_ID;
        }

        [Fact]
        public void CatalogueIsRegisteredFromTheMenuAndReopensFromItsRecord()
        {
            string id = Register();
            Assert.Equal("I0002", ui.Shown.Single());
            var record = server.Store.Find("TBW_RECORD", "RECORD_ID", id);
            Assert.Equal(new[] { "4", "R" }, new[] { (string)record["DOC_TYPE"], (string)record["DATA_KBN"] });

            // Opens the record as type 4, the DOC_TYPE just asserted. The returned value is
            // discarded, and the test waits instead for the form with this PARAM_ID to become
            // visible.
            _ = CommonAction.OpenCustomUpdateGamen(main, id, "4");
            Ui.Until(() => Application.OpenForms.OfType<G8008P_Mokuroku>().Any(f => f.Visible && f.PARAM_ID == id));
            var form = Application.OpenForms.OfType<G8008P_Mokuroku>().Single(f => f.Visible);
            Assert.Equal("M-1", Find(form, "Txt_MokurokuNo").Text);
            var sheet = ((FarPoint.Win.Spread.FpSpread)Find(form, "Spr_Meisai")).ActiveSheet;
            Assert.Equal(new[] { "B-001", "B-002" }, Enumerable.Range(0, sheet.RowCount).Select(r => sheet.Cells[r, 1].Text));
        }

        [Fact]
        public void EmptyUnknownOrRepeatedDrawingNumberIsNotAdded()
        {
            var form = FromMenu<G8008P_Mokuroku>(main, "menuZumenMokuroku");
            Add(form, "");
            Add(form, "X-999");
            Add(form, "B-001");
            Add(form, "B-001");
            // Distinct keeps first-seen order, so the codes follow the entries: empty, unknown,
            // then the repeated B-001. Only the first B-001 adds a line.
            Assert.Equal(new[] { "E0001", "E0010", "E0014" }, ui.Shown.Distinct());
            Assert.Equal(1, ((FarPoint.Win.Spread.FpSpread)Find(form, "Spr_Meisai")).ActiveSheet.RowCount);
        }

        [Fact]
        public void CatalogueExpandsIntoTheLinesOfACopyRequest()
        {
            Register();
            var form = FromMenu<G8002PR_CopyRequest_N>(main, "menuCopyRequestRichu");
            EnterZuban(form, 0, "M-1");
            Assert.Equal("図面目録", Lines(form)[0].DOCUMENT_TYPE);
            Expand(form, 3);  // catalogue
            // The catalogue's drawings appear one level below its line, as records R000003 and
            // R000004.
            Assert.Equal(new[] { "R000003", "R000004" }, Lines(form).Where(l => l.LV == Lines(form)[0].LV + 1).Select(l => l.RECORD_ID));
        }
    
        [Fact]
        public void ExcelAddinRequestOpensTheDrawing()
        {
            var addin = Field<DrawingManagement.Window.G8010P_ExcelAddin>(main, "frm_G8010P_ExcelAddin");
            Assert.False(addin.Visible);
            Find(addin, "Txt_zuban").Text = "X-999";
            // Setting the text alone triggers the lookup. X-999 is refused with E0062, the only
            // message, and A-001 opens the preview window.
            Find(addin, "Txt_zuban").Text = "A-001";
            Ui.Until(() => Application.OpenForms.OfType<G8001P_MultiZumenPreview>().Any(f => f.Visible));
            Assert.Equal("E0062", ui.Shown.Single());
        }

        [Fact]
        public void ExcelAddinDownloadsFromTheHelpMenu()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "addin-" + Guid.NewGuid().ToString("N") + ".zip");
            EventHandler idle = null;
            // Runs on each idle until a visible form whose type name contains Dialog appears. It
            // then unhooks itself first so it acts once, types the temp path into the file-name
            // box and clicks Save.
            idle = (s, e) =>
            {
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.Contains("Dialog"));
                if (dlg == null) return;
                Application.Idle -= idle;
                All(dlg).OfType<ComboBox>().Single(c => c.Text == "ParkingExcelAddin.zip").Text = path;
                All(dlg).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            };
            Application.Idle += idle;
            Field<ToolStripMenuItem>(main, "menuExcelAddinDownload").PerformClick();
            byte[] addin = server.Store.ReadFile("F900001.zip");
            // Waits for the full length too, since the file can exist before it is completely
            // written.
            Ui.Until(() => System.IO.File.Exists(path) && new System.IO.FileInfo(path).Length == addin.Length);
            // Unhooks again in case the dialog never appeared.
            Application.Idle -= idle;
            Assert.Equal(addin, System.IO.File.ReadAllBytes(path));
            System.IO.File.Delete(path);
        }

        /// <summary>
        /// Walks the whole control tree depth first, with each control listed before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
