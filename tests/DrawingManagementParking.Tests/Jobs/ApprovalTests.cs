/*
 * Runs the approval flow end to end. admin applies for R000004 through the apply dialog, then
 * approvers sign in and act on the first waiting application in their list. The tests check STATUS
 * in TBW_RECORD and the rows of TBW_SHONIN. UserInfo holds one shared sign-in, so each ActOnFirst
 * leaves its user signed in until the next Authenticate. Handlers for modal dialogs are queued
 * with ui.WhenOpen before the call that shows them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DrawingManagement.Window;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Window;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>Apply for approval, list, approve, send back, cancel, self-approve</summary>
    public class ApprovalTests : IDisposable
    {
        private readonly ApiServer server = TestServer.SignedIn("admin", "admin123");
        private readonly Ui ui = new Ui();

        public void Dispose() { ui.Dispose(); server.Stop(); }

        private string Status(string recordId) => (string)server.Store.Find("TBW_RECORD", "RECORD_ID", recordId)["STATUS"];
        private static void Click(Form f, string name) => ((Button)f.Controls.Find(name, true)[0]).PerformClick();

        /// <summary>The apply dialog as the main window's menu opens it; act runs once it shows</summary>
        private bool OpenShinsei(G0007P_Shinsei frm, Action<G0007P_Shinsei> act)
        {
            // The main window is made only to run openG0007's checks. When it refuses the records,
            // the dialog is disposed unshown, and false lets the test assert the refusal.
            using (var main = new G0002P_Main())
            {
                if (!main.openG0007(frm)) { frm.Dispose(); return false; }
            }
            ui.WhenOpen(act);
            frm.ShowDialog();
            frm.Dispose();
            return true;
        }

        /// <summary>admin applies for R000004 with approvers given per level (kubun, user)</summary>
        private void Apply(params string[] approvers)
        {
            Assert.True(OpenShinsei(new G0007P_Shinsei(new[] { "R000004" }), f =>
            {
                var sheet = ((DmsSpread)f.Controls.Find("Spr_ShoninList", true)[0]).ActiveSheet;
                // Arguments come in pairs, one level per pair, written from sheet row 1 down, with
                // the kubun in column 2 and the user in column 3. Apply("1", "user1", "2",
                // "admin") fills rows 1 and 2. An odd last argument is ignored, and no arguments
                // fill no row.
                for (int i = 0; i < approvers.Length / 2; i++)
                {
                    sheet.Cells[i + 1, 2].Value = approvers[2 * i];
                    sheet.Cells[i + 1, 3].Value = approvers[2 * i + 1];
                }
                f.Controls.Find("Txt_ShoninComment", true)[0].Text = "please";
                Click(f, "Btn_Shinsei");
                if (f.Visible) f.Close();
            }));
        }

        /// <summary>Signs in as user, opens the approval list, opens its first application and clicks button</summary>
        private int ActOnFirst(string user, string button)
        {
            // admin signs in with admin123, and every other user with user123.
            Assert.True(UserInfo.GetInstance().Authenticate(user, user == "admin" ? "admin123" : "user123", "JPN", "Test"));
            using (var list = new G0006P_Shonin())
            {
                list.Show();
                var sheet = ((DmsSpread)list.Controls.Find("Spr_Result", true)[0]).ActiveSheet;
                // Pumps messages so the list has loaded before its rows are counted. With no rows,
                // nothing is opened and 0 is returned.
                Ui.Pump();
                int count = sheet.RowCount;
                if (count == 0) return 0;
                sheet.AddSelection(0, 0, 1, 1);
                ui.WhenOpen<G0007P_Shinsei>(f => { Click(f, button); if (f.Visible) f.Close(); });
                // Selecting in code runs no click, so G0006_Shonin's private loadShinseiGamen is
                // called with the list as sender. It opens the first application, where the queued
                // handler clicks the button.
                typeof(G0006_Shonin).GetMethod("loadShinseiGamen", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(list, new object[] { list, EventArgs.Empty });
                Ui.Pump();
                return count;
            }
        }

        [Fact]
        public void ApplyThenTwoApproversApprove()
        {
            Apply("1", "user1", "2", "admin");
            Assert.Equal("SHINSEI", Status("R000004"));
            Assert.Contains("I0001", ui.Shown);
            // user1 approves level 1, but the record stays SHINSEI until admin approves level 2.
            // After that, user1's list is empty.
            Assert.Equal(1, ActOnFirst("user1", "Btn_Approval"));
            Assert.Equal("SHINSEI", Status("R000004"));
            Assert.Equal(0, ActOnFirst("user1", "Btn_Approval"));   // no longer waiting for user1
            Assert.Equal(1, ActOnFirst("admin", "Btn_Approval"));
            Assert.Equal("APPROVED", Status("R000004"));
            Assert.Equal("DONE", (string)server.Store.Table("TBW_SHONIN").Single()["STATE"]);
        }

        [Fact]
        public void SendBackAndCancelReturnTheRecordToWork()
        {
            Apply("1", "user1");
            ActOnFirst("user1", "Btn_Remand");
            Assert.Equal("WORK", Status("R000004"));
            Assert.Equal("3", (string)server.Store.Table("TBW_SHONIN").Single()["STATUS_LV1"]);
            // ActOnFirst left user1 signed in, so admin signs in again before applying.
            UserInfo.GetInstance().Authenticate("admin", "admin123", "JPN", "Test");
            Apply("1", "user1");
            // app is kept as the store's row and read again after the cancel, so the asserted
            // state is what the cancel wrote into that same row.
            var app = server.Store.Table("TBW_SHONIN").Last();
            Assert.True(OpenShinsei(new G0007P_Shinsei((string)app["REQUEST_ID"]), f => { Click(f, "Btn_CancelShinsei"); if (f.Visible) f.Close(); }));
            Assert.Equal("CANCELED", (string)app["STATE"]);
            Assert.Equal("WORK", Status("R000004"));
        }

        [Fact]
        public void LastRouteIsPreselectedWithItsApprovers()
        {
            // The first application also registers a route named route with user1 at level 1.
            // There is no Close, so Btn_Shinsei must close the dialog itself.
            Assert.True(OpenShinsei(new G0007P_Shinsei(new[] { "R000004" }), f =>
            {
                var sheet = ((DmsSpread)f.Controls.Find("Spr_ShoninList", true)[0]).ActiveSheet;
                sheet.Cells[1, 2].Value = "1";
                sheet.Cells[1, 3].Value = "user1";
                ((CheckBox)f.Controls.Find("Chk_RegisterShoninRoute", true)[0]).Checked = true;
                f.Controls.Find("Txt_ShoninRouteName", true)[0].Text = "route";
                Click(f, "Btn_Shinsei");
            }));
            var app = server.Store.Table("TBW_SHONIN").Last();
            Assert.True(OpenShinsei(new G0007P_Shinsei((string)app["REQUEST_ID"]), f => Click(f, "Btn_CancelShinsei")));
            // This application fills in no approvers, so it succeeds only because the route and
            // its approvers are preselected.
            Assert.True(OpenShinsei(new G0007P_Shinsei(new[] { "R000004" }), f => { Click(f, "Btn_Shinsei"); if (f.Visible) f.Close(); }));
            Assert.Equal("SHINSEI", Status("R000004"));
            Assert.Equal("user1", (string)server.Store.Table("TBW_SHONIN").Last()["SHONIN_USER_ID_LV1"]);
        }

        /// <summary>A letter typed on LV1's 区分 begins its edit; Down ends it with the value shown and goes to LV2 (the list's next item does not land), and that value is applied</summary>
        [Fact]
        public void DownAfterALetterTypedOnAKindKeepsItsValue()
        {
            int row = -1;
            Assert.True(OpenShinsei(new G0007P_Shinsei(new[] { "R000004" }), f =>
            {
                var spread = (DmsSpread)f.Controls.Find("Spr_ShoninList", true)[0];
                var sheet = spread.ActiveSheet;
                sheet.Cells[1, 2].Value = "1";
                sheet.Cells[1, 3].Value = "user1";
                sheet.SetActiveCell(1, 2);
                foreach (var key in new[] { Keys.A, Keys.Down }) Ui.Press(spread.Controls.OfType<DataGridView>().Single(), key);
                row = sheet.ActiveRowIndex;
                Click(f, "Btn_Shinsei");
                if (f.Visible) f.Close();
            }));
            Assert.Equal(2, row);
            Assert.Equal("1", (string)server.Store.Table("TBW_SHONIN").Last()["SHONIN_KBN_LV1"]);
        }

        [Fact]
        public void NoApproverOrNoRecordOrApprovedRecordIsRefused()
        {
            // Apply with no arguments leaves every level empty and is refused with E0002. The
            // empty record list is refused with E0010 and R000001 is refused too, both before the
            // dialog shows, so no application row is ever made.
            Apply();
            Assert.Equal("WORK", Status("R000004"));
            Assert.Contains("E0002", ui.Shown);
            Assert.False(OpenShinsei(new G0007P_Shinsei(new string[0]), f => f.Close()));
            Assert.Contains("E0010", ui.Shown);
            Assert.False(OpenShinsei(new G0007P_Shinsei(new[] { "R000001" }), f => f.Close()));
            Assert.Empty(server.Store.Table("TBW_SHONIN"));
        }

        [Fact]
        public void SelfApprovalApprovesTheWorkRecordsOnly()
        {
            var dlg = new G0002_DialogSelfApproval(new[] { "R000004", "R000001" });
            // PreCheck runs before the dialog shows and sorts out R000001, so OK approves only
            // R000004.
            dlg.PreCheck();
            Assert.Equal(new[] { "R000001" }, dlg.PreErrorList.Select(r => r.RECORD_ID));
            ui.WhenOpen<G0002_DialogSelfApproval>(f => Click(f, "Btn_Ok"));
            Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            dlg.Dispose();
            Assert.Equal("APPROVED", Status("R000004"));
        }

        [Fact]
        public void ExplanationPopupOpensFromTheApplyDialog()
        {
            bool shown = false;
            ui.WhenOpen<DrawingManagementParking.Popup.G0007P_ExpForRichu>(p => { shown = true; p.Close(); });
            OpenShinsei(new G0007P_Shinsei(new[] { "R000004" }), f =>
            {
                var label = f.Controls.Find("Lbl_ExpForRichu", true)[0];
                // Labels have no PerformClick, so the protected Control.OnClick is invoked to
                // raise the label's Click event.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(label, new object[] { EventArgs.Empty });
                f.Close();
            });
            Assert.True(shown);
        }
    }
}
