/*
 * Drives the numbering, check-in, check-out with count-up, prohibit and revision-number screens
 * against an in-process API server that is already signed in, then checks the rows that server
 * stores and the message IDs that the Ui helper captured. xUnit builds a new instance for every
 * fact, so each test gets its own server, Ui and temp folder. Dispose stops them and puts back the
 * current directory. Reflection helpers read private grid fields of the forms. A button is clicked
 * by name, and Ui.Pump runs queued window messages so that Show and Click effects land before the
 * asserts. Dialog handlers are registered with ui.WhenOpen before the call that opens the dialog.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagement.Window;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lock;
using DrawingManagementParking.Common;
using DrawingManagementParking.Window;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>Numbering and check-in (CAD to PDF), check-out with count-up, prohibit, revision number.</summary>
    public class CheckInOutTests : IDisposable
    {
        /// <summary>
        /// Each test instance starts its own server, so the records and files one fact changes are
        /// never seen by another.
        /// </summary>
        private readonly ApiServer server = TestServer.SignedIn();
        /// <summary>
        /// Ui collects every message ID a screen shows in Shown, in order, and runs WhenOpen
        /// handlers on the dialogs it is told to expect.
        /// </summary>
        private readonly Ui ui = new Ui();
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no hyphens) gives each instance its own folder,
        /// so dropped files and the converter link never meet those of another test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "p10p13-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept because UseStandInAutoCad moves the current directory into the temp folder; without
        /// the restore, later tests would resolve relative paths from there.
        /// </summary>
        private readonly string cwd = Environment.CurrentDirectory;

        public CheckInOutTests() => Directory.CreateDirectory(dir);

        /// <summary>
        /// The form-hosting Ui is disposed first, then the server is stopped, so no open screen is
        /// still talking to a stopped server.
        /// </summary>
        public void Dispose() { ui.Dispose(); server.Stop(); Environment.CurrentDirectory = cwd; }

        /// <summary>
        /// Tests write into the returned object (for example CHECKOUT_USER or K01) to set server
        /// state before the code under test runs, and read it again afterwards.
        /// </summary>
        private JObject Record(string id) => server.Store.Find("TBW_RECORD", "RECORD_ID", id);
        /// <summary>
        /// GetFields with NonPublic returns only the private fields that the type itself declares,
        /// so the direct base type's fields are added as well. A field two levels up, or a name in
        /// neither type, makes First throw.
        /// </summary>
        private static T Get<T>(object form, string name) => (T)form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Concat(form.GetType().BaseType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)).First(f => f.Name == name).GetValue(form);
        /// <summary>
        /// Find searches nested containers; an absent name throws on [0], and a control that isn't
        /// a Button throws on the cast.
        /// </summary>
        private static void Click(Form form, string name) => ((Button)form.Controls.Find(name, true)[0]).PerformClick();

        /// <summary>The numbering screen as the main window opens it for dropped files</summary>
        private G0005P_SaibanToroku OpenSaiban(params string[] files)
        {
            // prmFileList gets exactly the paths passed. With none (as in
            // NumbersARowAddedAfterANumbering) the grid still has an editable row 0.
            var frm = new G0005P_SaibanToroku { prmZokuseiGroupId = "G01", prmFolderId = "2", prmFileList = files };
            frm.Show();
            // Lets the form's load handlers finish before callers read the grid's DataSource.
            Ui.Pump();
            return frm;
        }

        /// <summary>The stand-in AutoCAD sits where App.config points, relative to the program's folder (the repo root)</summary>
        private void UseStandInAutoCad()
        {
            // With the current directory set to the temp folder, the converter path read from
            // config resolves under dir/stubs/CadConverter.
            Environment.CurrentDirectory = dir;
            Directory.CreateDirectory(Path.Combine(dir, "stubs", "CadConverter"));
            // Runs `ln -s` to link the repository's converter bin folder into the temp tree, so
            // this needs a host with ln. WaitForExit makes sure the link exists before CadToPdf
            // looks for its script.
            System.Diagnostics.Process.Start("ln", $"-s \"{Path.Combine(Repo(), "stubs", "CadConverter", "bin")}\" \"{Path.Combine(dir, "stubs", "CadConverter", "bin")}\"").WaitForExit();
            var cad = new CadToPdf();
            // The script must be found, or the later check-in could not produce the PDF that the
            // first test expects.
            Assert.True(cad.GetPdfConvertScript());
            cad.GetInitFile();
        }

        [Fact]
        public void NumbersDroppedDrawingAndChecksItInAsPdf()
        {
            UseStandInAutoCad();
            string drawing = Path.Combine(dir, "plan.dwg");
            File.WriteAllText(drawing, "drawing");

            var frm = OpenSaiban(drawing);
            // The screen reads the rows of this DataTable when Btn_Saiban is pressed, so writing
            // cells here stands for typing into the grid.
            var table = (DataTable)Get<DmsSpread>(frm, "Spd_SaibanList").DataSource;
            Assert.Equal("plan.dwg", table.Rows[0]["FILE_NAME"]);
            // K01 is the attribute numbering requires (see the second test), and FILE_COMMENT is
            // the comment check-in requires.
            table.Rows[0]["K01"] = "Z-9"; table.Rows[0]["FILE_COMMENT"] = "first";
            Click(frm, "Btn_Saiban");
            // The first number for group G01 comes out as "G01-000001", which is how the record is
            // found without knowing its RECORD_ID.
            JObject rec = server.Store.Find("TBW_RECORD", "KANRI_NO", "G01-000001");
            Assert.Equal("Z-9", (string)rec["K01"]);
            // Numbering leaves the new record checked out to the signed-in user, which is what
            // Btn_CheckinAll then checks back in.
            Assert.Equal("admin", (string)rec["CHECKOUT_USER"]);
            Assert.Equal("1", table.Rows[0]["IS_WARNING"]);

            // A successful check-in of all rows closes the screen, so IsDisposed is the sign that
            // nothing was refused.
            Click(frm, "Btn_CheckinAll");
            Assert.True(frm.IsDisposed);
            Assert.Equal(JTokenType.Null, rec["CHECKOUT_USER"].Type);
            var files = server.Store.Where("TBW_FILE", "RECORD_ID", (string)rec["RECORD_ID"]).ToList();
            // Check-in stores the dropped .dwg plus a converted .pdf for the record. The kinds are
            // sorted because the store's order isn't relied on.
            Assert.Equal(new[] { ".dwg", ".pdf" }, files.Select(f => (string)f["DOC_KIND_KBN"]).OrderBy(k => k));
            // CONVERT_OUTPUT_STATUS "1" on the drawing row goes with the PDF row existing.
            Assert.Equal("1", (string)files.First(f => (string)f["DOC_KIND_KBN"] == ".dwg")["CONVERT_OUTPUT_STATUS"]);
            // Stored files are named FILE_ID plus extension in FileDir, and the content must start
            // with the PDF header "%PDF".
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(server.Store.FileDir, files.First(f => (string)f["DOC_KIND_KBN"] == ".pdf")["FILE_ID"] + ".pdf")));
        }

        /// <summary>
        /// CallerFilePath fills p with this source file's compile-time path. The loop climbs parent
        /// folders until one has stubs/CadConverter. If none has it, GetDirectoryName eventually
        /// yields null and Path.Combine throws.
        /// </summary>
        private static string Repo([System.Runtime.CompilerServices.CallerFilePath] string p = "")
        {
            while (!Directory.Exists(Path.Combine(p, "stubs", "CadConverter"))) p = Path.GetDirectoryName(p);
            return p;
        }

        [Fact]
        public void NumberingNeedsRequiredAttributesAndCheckInAComment()
        {
            string file = Path.Combine(dir, "memo.txt");
            File.WriteAllText(file, "memo");
            var frm = OpenSaiban(file);
            var table = (DataTable)Get<DmsSpread>(frm, "Spd_SaibanList").DataSource;
            // Counted before the first click, so the assert below shows the refused numbering
            // added no record.
            int records = server.Store.Table("TBW_RECORD").Count;
            Click(frm, "Btn_Saiban");
            // With K01 empty, numbering shows E0002 and nothing else.
            Assert.Equal(new[] { "E0002" }, ui.Shown);
            Assert.Equal(records, server.Store.Table("TBW_RECORD").Count);
            table.Rows[0]["K01"] = "Z-1";
            Click(frm, "Btn_Saiban");
            // The second Btn_Saiban numbers the row without a message. Btn_CheckinAll then refuses
            // because FILE_COMMENT is empty, showing E0002 again, hence Distinct.
            Click(frm, "Btn_CheckinAll");
            Assert.Equal(new[] { "E0002" }, ui.Shown.Distinct());
            // A refused check-in leaves the screen open, so it is closed by hand.
            Assert.False(frm.IsDisposed);
            frm.Close();
        }

        /// <summary>A row added after a numbering is numbered too</summary>
        [Fact]
        public void NumbersARowAddedAfterANumbering()
        {
            var frm = OpenSaiban();
            var table = (DataTable)Get<DmsSpread>(frm, "Spd_SaibanList").DataSource;
            table.Rows[0]["K01"] = "Z-1";
            Click(frm, "Btn_Saiban");
            // Btn_AddRow appends row 1 to the same DataTable read at 115.
            Click(frm, "Btn_AddRow");
            table.Rows[1]["K01"] = "Z-2";
            Click(frm, "Btn_Saiban");
            // `?.` turns a missing record into null, so the assert fails with a mismatch instead
            // of a NullReferenceException.
            Assert.Equal("Z-2", (string)server.Store.Find("TBW_RECORD", "KANRI_NO", "G01-000002")?["K01"]);
            frm.Close();
        }

        [Fact]
        public void ExternalUsersNewNumbersGoToThePublishFolder()
        {
            // IsExternalUser is static, so the finally block resets it; otherwise every later test
            // in the run would be treated as an external user.
            DrawingManagementParking.Data.SystemVariable.IsExternalUser = true;
            try
            {
                // With no PublishFolderId, an external user's numbering screen shows E0101 and
                // doesn't stay visible.
                var none = new G0005P_SaibanToroku { prmZokuseiGroupId = "G01" };
                none.Show();
                Ui.Pump();
                Assert.Equal(new[] { "E0101" }, ui.Shown);
                Assert.False(none.Visible);
                var frm = new G0005P_SaibanToroku { prmZokuseiGroupId = "G01", PublishFolderId = "PF000001" };
                frm.Show();
                Ui.Pump();
                ((DataTable)Get<DmsSpread>(frm, "Spd_SaibanList").DataSource).Rows[0]["K01"] = "Z-1";
                Click(frm, "Btn_Saiban");
                string id = (string)server.Store.Find("TBW_RECORD", "KANRI_NO", "G01-000001")["RECORD_ID"];
                // The new record is linked under the given publish folder by a TBW_PUBLISH_RECORD
                // row carrying its RECORD_ID.
                Assert.Contains(server.Store.Where("TBW_PUBLISH_RECORD", "FOLDER_ID", "PF000001"), r => (string)r["RECORD_ID"] == id);
                frm.Close();
            }
            finally { DrawingManagementParking.Data.SystemVariable.IsExternalUser = false; }
        }

        [Fact]
        public void ChecksOutWithCountUpAndCancels()
        {
            using (var owner = new DmsBaseForm())
            {
                // Registered before ProcCheckout, which opens the count-up screen; the handler's
                // choices are what the screen then acts on.
                ui.WhenOpen<G0017P_CheckCountUp>(f =>
                {
                    var list = Get<DataTable>(f, "countUpList");
                    // UP_FLG "1" asks for a count-up and OPEN_FLG "0" asks that the file not be
                    // opened.
                    list.Rows[0]["UP_FLG"] = "1"; list.Rows[0]["OPEN_FLG"] = "0";
                    Click(f, "Btn_CheckOut");
                    // A counted-up record's file then opens in its application (none here)
                    if (!f.IsDisposed) f.Close();
                });
                Assert.True(DmsCommand.GetInstance().ProcCheckout(owner, new[] { "R000001" }));
                Assert.Equal("admin", (string)Record("R000001")["CHECKOUT_USER"]);
                // Traced: R000001 is at KAITEI_NO 2, checking out with count-up makes it 3 and
                // adds one TBW_FILE row at revision 3, and cancelling puts it back to 2 and
                // removes that row.
                Assert.Equal(3, (int)Record("R000001")["KAITEI_NO"]);
                Assert.Single(server.Store.Where("TBW_FILE", "RECORD_ID", "R000001"), f => (int)f["KAITEI_NO"] == 3);

                Assert.True(DmsCommand.GetInstance().ProcCheckoutCancel(owner, new[] { "R000001" }));
                Assert.Equal(JTokenType.Null, Record("R000001")["CHECKOUT_USER"].Type);
                Assert.Equal(2, (int)Record("R000001")["KAITEI_NO"]);
                Assert.DoesNotContain(server.Store.Where("TBW_FILE", "RECORD_ID", "R000001"), f => (int)f["KAITEI_NO"] == 3);
                ui.Shown.Clear();
                // An empty id list is refused with E0002. Shown is cleared first so only this
                // call's messages are compared.
                Assert.False(DmsCommand.GetInstance().ProcCheckout(owner, new string[0]));
                Assert.Equal(new[] { "E0002" }, ui.Shown);
            }
        }

        /// <summary>A parts list, an R sheet and a copy request, each open read-only in its screen, checked out with count-up from
        /// the main window: each screen is closed and opened again once, the parts list and the sheet editable</summary>
        [Fact]
        public void CountUpReopensTheOpenScreensOfTheRecords()
        {
            // Cleared so that SR000001 is held by nobody and opens read-only before the check-out.
            Record("SR000001")["CHECKOUT_USER"] = null;
            MainWindow.Run((main, ui) =>
            {
                // Wait(0) doesn't wait for the open task. MainWindow.Open returns the form of type
                // T that the action brings up. The kind strings "1" to "3" choose the screen for
                // each record.
                Form Open<T>(string id, string kind) where T : Form => MainWindow.Open<T>(() => CommonAction.OpenCustomUpdateGamen(main, id, kind).Wait(0));
                // Assert.Single also proves that each screen is open exactly once, which is how
                // "reopened once" is checked after the check-out.
                bool Editable<T>(string button) where T : Form => ((Button)Assert.Single(Application.OpenForms.OfType<T>()).Controls.Find(button, true)[0]).Enabled;
                var old = new[] { Open<GP0001A_Buhinhyo>("R000301", "1"), Open<GP0002R_Shijisho>("SR000001", "2"), Open<G8002PA_CopyRequest_N>("R000312", "3") };
                Assert.False(Editable<GP0001A_Buhinhyo>("Btn_SaveTemp") || Editable<GP0002R_Shijisho>("Btn_TempSave"));
                ui.WhenOpen<G0017P_CheckCountUp>(f => { foreach (DataRow r in Get<DataTable>(f, "countUpList").Rows) r["UP_FLG"] = "1"; Click(f, "Btn_CheckOut"); });
                Assert.True(DmsCommand.GetInstance().ProcCheckout(main, new[] { "R000301", "SR000001", "R000312" }));
                // Lets the closing and reopening of screens queued by the check-out run before the
                // asserts.
                Ui.Pump();
                Assert.All(old, f => Assert.True(f.IsDisposed));
                Assert.True(Editable<GP0001A_Buhinhyo>("Btn_SaveTemp") && Editable<GP0002R_Shijisho>("Btn_TempSave"));
                // The copy request is only checked to be open once; its editability isn't
                // asserted.
                Assert.Single(Application.OpenForms.OfType<G8002PA_CopyRequest_N>());
            });
        }

        /// <summary>Checks the records out on the count-up screen, counting up and opening their files</summary>
        private void CheckOutOpening(DmsBaseForm owner, params string[] ids)
        {
            ui.WhenOpen<G0017P_CheckCountUp>(f =>
            {
                // OPEN_FLG "1" downloads each record's file into its edit folder, which
                // DmsCheckInUpload.GetEditFiles lists.
                foreach (DataRow row in Get<DataTable>(f, "countUpList").Rows) { row["UP_FLG"] = "1"; row["OPEN_FLG"] = "1"; }
                Click(f, "Btn_CheckOut");
                if (!f.IsDisposed) f.Close();
            });
            Assert.True(DmsCommand.GetInstance().ProcCheckout(owner, ids));
        }

        [Fact]
        public void NextCheckOutHandsBackTheCheckedInDrawingAndItsPdf()
        {
            UseStandInAutoCad();
            JObject drawing = server.Store.Find("TBW_FILE", "FILE_ID", "F000003");
            // Turns F000003 into a drawing whose PDF was already made, so check-in produces a
            // .dwg/.pdf pair.
            drawing["DOC_KIND_KBN"] = ".dwg"; drawing["CONVERT_OUTPUT_STATUS"] = "1";
            server.Store.SaveFile("F000003.dwg", new byte[] { 1 });
            using (var owner = new DmsBaseForm())
            {
                CheckOutOpening(owner, "R000002");
                // Single means the edit folder holds just the drawing; the PDF isn't downloaded
                // with it. The edit is what the next check-out must hand back.
                File.WriteAllText(DmsCheckInUpload.GetEditFiles("R000002").Single(), "edited");
                Assert.True(DmsCommand.GetInstance().ProcCheckIn(owner, new[] { "R000002" }));
                var files = server.Store.Where("TBW_FILE", "RECORD_ID", "R000002").Where(f => (int)f["KAITEI_NO"] == 2).OrderBy(f => (string)f["DOC_KIND_KBN"]).ToList();
                Assert.Equal(new[] { ".dwg", ".pdf" }, files.Select(f => (string)f["DOC_KIND_KBN"]));
                // Sorting puts ".dwg" before ".pdf", so files[0] is the drawing and the PDF row
                // points at it through SOURCE_FILE_ID.
                Assert.Equal((string)files[0]["FILE_ID"], (string)files[1]["SOURCE_FILE_ID"]);
                CheckOutOpening(owner, "R000002");
                // The second check-out downloads the drawing checked in at 220, so the edit folder
                // holds "edited" again.
                Assert.Equal("edited", File.ReadAllText(DmsCheckInUpload.GetEditFiles("R000002").Single()));
            }
        }

        [Fact]
        public void FileThatCantBeOpenedLeavesTheOtherDownloadsGoing()
        {
            // One edit file for each record shows that both downloads finished.
            using (var owner = new DmsBaseForm()) CheckOutOpening(owner, "R000001", "R000002");
            Assert.Single(DmsCheckInUpload.GetEditFiles("R000001"));
            Assert.Single(DmsCheckInUpload.GetEditFiles("R000002"));
        }

        /// <summary>A record whose required attribute (図番, as the attribute master sets it) is empty isn't checked in</summary>
        [Fact]
        public void CheckInNeedsRequiredAttributes()
        {
            // Held by admin but with K01 empty, so the required-attribute rule alone decides the
            // outcome.
            Record("R000002")["CHECKOUT_USER"] = "admin";
            Record("R000002")["K01"] = "";
            using (var owner = new DmsBaseForm())
                Assert.False(DmsCommand.GetInstance().ProcCheckInOnly(owner, new[] { "R000002" }));
            // A refused check-in leaves the record held by admin.
            Assert.Equal("admin", (string)Record("R000002")["CHECKOUT_USER"]);
        }

        [Fact]
        public void RecordOutByAnotherUserIsNotCheckedOut()
        {
            // Held by another user, so the check-out below must leave it alone whatever the
            // count-up screen does.
            Record("R000002")["CHECKOUT_USER"] = "user1";
            using (var owner = new DmsBaseForm())
            {
                // The handler clicks and then closes without checking IsDisposed, which would
                // throw if the click had already disposed the form.
                ui.WhenOpen<G0017P_CheckCountUp>(f => { Click(f, "Btn_CheckOut"); f.Close(); });
                DmsCommand.GetInstance().ProcCheckout(owner, new[] { "R000002" });
            }
            Assert.Equal("user1", (string)Record("R000002")["CHECKOUT_USER"]);
        }

        [Fact]
        public void ProhibitsDistributionWithAReason()
        {
            // Takes the lock that the prohibit screen works under. The empty TBW_HAITA at the end
            // shows registering releases it.
            Assert.NotNull(DmsHaita.Lock("G8007", HAITA.ProhibitWindow, new[] { "R000001" }, true));
            var frm = new G8007P_Prohibit("R000001");
            // PreCheck runs before Show, and an empty PreMessageId means the screen raised no
            // objection to opening.
            frm.PreCheck();
            Assert.Equal("", frm.PreMessageId);
            frm.Show();
            Ui.Pump();
            Assert.Equal("A-001", frm.Controls.Find("Txt_zuban", true)[0].Text);
            Click(frm, "Btn_regist");
            // Registering without a reason shows E0001, once or more, hence Distinct.
            Assert.Equal(new[] { "E0001" }, ui.Shown.Distinct());
            frm.Controls.Find("Txt_reason", true)[0].Text = "obsolete";
            Click(frm, "Btn_regist");
            Ui.Pump();
            Assert.Equal("1", (string)Record("R000001")["HAIZU_FLG"]);
            Assert.Equal("obsolete", (string)Record("R000001")["HAIZU_RIYU"]);
            Assert.Empty(server.Store.Table("TBW_HAITA"));
        }

        [Fact]
        public void ProhibitionIsLiftedFromTheMainWindowMenu()
        {
            Record("R000003")["HAIZU_FLG"] = "1";
            using (var main = new G0002P_Main())
            {
                var rows = new DataTable();
                rows.Columns.Add("RECORD_ID"); rows.Columns.Add("RECORD_VER_ID");
                const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic;
                // selectedIds and selectedRows are private fields of the base G0002_Main, so they
                // are set through that type. The row table has just the two columns the handler is
                // given.
                typeof(G0002_Main).GetField("selectedIds", any).SetValue(main, new[] { "R000003" });
                typeof(G0002_Main).GetField("selectedRows", any).SetValue(main, new[] { rows.Rows.Add("R000003", "") });
                // The private menu handler is invoked directly with a null sender, as the menu
                // click would.
                typeof(G0002P_Main).GetMethod("menuProhibitCancel_Click", any).Invoke(main, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal("0", (string)Record("R000003")["HAIZU_FLG"]);
            Assert.Contains("I0001", ui.Shown);
        }

        /// <summary>A record another user holds opens read-only in the revision number screen from the main window menu, its drawing still to be viewed</summary>
        [Fact]
        public void RevisionNumberScreenOfARecordHeldElsewhereStillShowsTheDrawing()
        {
            // user1 signs in only to take the lock on R000002, then admin signs back in, so the
            // record is held by someone other than the current user.
            Assert.True(DrawingManagementCommon.Data.UserInfo.GetInstance().Authenticate("user1", "user123", "JPN", "Test"));
            Assert.NotNull(DmsHaita.Lock("G8012P", HAITA.DMS_COMMON_HINBAN, new[] { "R000002" }, false));
            Assert.True(DrawingManagementCommon.Data.UserInfo.GetInstance().Authenticate("admin", "admin123", "JPN", "Test"));
            // Both start opposite to the expected results, so a screen that never opens fails both
            // asserts.
            bool regist = true, view = false;
            ui.WhenOpen<G8012P_EditKaiteiNo>(f =>
            {
                regist = f.Controls.Find("Btn_Regist", true)[0].Enabled;
                view = f.Controls.Find("Btn_ZumenView", true)[0].Enabled;
                f.Close();
            });
            using (var main = new G0002P_Main())
            {
                const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic;
                typeof(G0002_Main).GetField("selectedIds", any).SetValue(main, new[] { "R000002" });
                typeof(G0002P_Main).GetMethod("menuEditKaiteiNo_Click", any).Invoke(main, new object[] { null, EventArgs.Empty });
            }
            Assert.False(regist);
            Assert.True(view);
        }

        [Fact]
        public void ChangesTheRevisionNumberUnlessChangedMeanwhile()
        {
            var frm = new G8012P_EditKaiteiNo("R000002");
            frm.Show();
            Ui.Pump();
            Assert.Equal("A-002", frm.Controls.Find("Lbl_KanriNo", true)[0].Text);
            Click(frm, "Btn_Regist");
            frm.Controls.Find("Txt_RegKaiteiNo", true)[0].Text = "B";
            Click(frm, "Btn_Regist");
            // Register runs asynchronously, so the test waits for the second message before
            // comparing.
            Ui.Until(() => ui.Shown.Count == 2);
            // With no new number, register shows E0001; with "B" it shows I0001 and saves
            // DISP_KAITEI_NO.
            Assert.Equal(new[] { "E0001", "I0001" }, ui.Shown);
            Assert.Equal("B", (string)Record("R000002")["DISP_KAITEI_NO"]);

            var again = new G8012P_EditKaiteiNo("R000002");
            again.Show();
            Ui.Pump();
            // KAITEI_NO is written after the second screen has loaded. The screen answers register
            // with E0014 and leaves DISP_KAITEI_NO at "B".
            Record("R000002")["KAITEI_NO"] = 2;
            again.Controls.Find("Txt_RegKaiteiNo", true)[0].Text = "C";
            Click(again, "Btn_Regist");
            Ui.Until(() => ui.Shown.Count == 3);
            Assert.Equal("E0014", ui.Shown[2]);
            Assert.Equal("B", (string)Record("R000002")["DISP_KAITEI_NO"]);
            again.Close();
        }
    }
}
