using System;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Window;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>Users, roles and rights, password policy, own account, attribute master</summary>
    public class AdminTests : IDisposable
    {
        /// <summary>
        /// Fields initialise in declaration order, so the server is up and admin is signed in
        /// before the Ui hooks message boxes and takes over the UI sync context for this test's
        /// thread.
        /// </summary>
        private readonly ApiServer server = TestServer.SignedIn("admin", "admin123");
        private readonly Ui ui = new Ui();

        /// <summary>
        /// The Ui is disposed first, which unhooks its message-box handler and its pending idle
        /// handlers and disposes any forms still open; only then is the server stopped.
        /// </summary>
        public void Dispose() { ui.Dispose(); server.Stop(); }

        /// <summary>
        /// Searches the whole control tree and takes the first match. A missing name throws at [0],
        /// and a control of another type throws at the cast, so a renamed control fails the test
        /// here.
        /// </summary>
        private static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];
        private static void Type(Form f, string name, string text) => Find<Control>(f, name).Text = text;
        private static void Click(Form f, string name) => Find<Button>(f, name).PerformClick();

        /// <summary>Shows a screen modally as the main window's menu does; act runs once it is open</summary>
        private static void Show<T>(T form, Ui ui, Action<T> act) where T : Form
        {
            // The action is queued before ShowDialog because ShowDialog blocks until the form
            // closes. The action then runs from an Application.Idle event inside the modal loop,
            // once the form is visible.
            ui.WhenOpen(act);
            form.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            form.Dispose();
        }

        /// <summary>
        /// Only queues the action; the dialog opens later, when something clicks Btn_AddUser.
        /// printControl is the combo index: with 1, PrintControlChosenForAnAddedUserIsSaved expects
        /// "1" to be stored.
        /// </summary>
        private static void AddUser(Ui ui, string id, string password, int printControl = 0) => ui.WhenOpen<M0004P_Dialog>(d =>
        {
            Type(d, "Txt_UserId", id); Type(d, "Txt_UserName", "New " + id); Type(d, "Txt_Password", password);
            Find<ComboBox>(d, "Cmb_PrintControl").SelectedIndex = printControl;
            Click(d, "Btn_Regist");
            // A refused registration leaves the dialog open, and closing it lets the user list's
            // modal loop continue.
            if (d.Visible) d.Close();
        });

        [Fact]
        public void AddedUserIsSavedAndCanSignIn()
        {
            AddUser(ui, "user9", "Abcdefgh12");
            // The dialog fills and registers the new user in the list, and the list's Btn_Regist
            // then sends it to the server. Checking that Authenticate succeeds shows the password
            // was stored in a usable form.
            Show(new M0004P_User(), ui, f => { Click(f, "Btn_AddUser"); Click(f, "Btn_Regist"); if (f.Visible) f.Close(); });
            var user = server.Store.Find("TBM_USER", "USER_ID", "user9");
            Assert.Equal("New user9", (string)user["USER_NAME"]);
            Assert.True(DrawingManagementCommon.Data.UserInfo.GetInstance().Authenticate("user9", "Abcdefgh12", "JPN", "Test"));
        }

        [Fact]
        public void PrintControlChosenForAnAddedUserIsSaved()
        {
            AddUser(ui, "user7", "Abcdefgh12", 1);
            Show(new M0004P_User(), ui, f => { Click(f, "Btn_AddUser"); Click(f, "Btn_Regist"); if (f.Visible) f.Close(); });
            Assert.Equal("1", (string)server.Store.Find("TBM_USER", "USER_ID", "user7")["PRINT_CONTROL"]);
        }

        [Fact]
        public void PasswordBreakingThePolicyOrTakenIdIsRefused()
        {
            AddUser(ui, "user8", "short1");
            // The first dialog (user8, short password) is refused. A second AddUser is then queued
            // for user1, whose id is already taken, and a second click opens it. Neither save may
            // change the store: user8 stays absent and user1 keeps its seed name.
            Show(new M0004P_User(), ui, f => { Click(f, "Btn_AddUser"); AddUser(ui, "user1", "Abcdefgh12"); Click(f, "Btn_AddUser"); Click(f, "Btn_Regist"); if (f.Visible) f.Close(); });
            Assert.Null(server.Store.Find("TBM_USER", "USER_ID", "user8"));
            Assert.Equal("一般 太郎", (string)server.Store.Find("TBM_USER", "USER_ID", "user1")["USER_NAME"]);
            Assert.Contains("E0009", ui.Shown);
        }

        /// <summary>Selects the user's row in the list, as a click on the row does</summary>
        private static void SelectUser(Form f, string userId)
        {
            var spread = Find<DmsSpread>(f, "Spr_User");
            var rows = ((System.Data.DataTable)spread.DataSource).Rows.Cast<System.Data.DataRow>().ToList();
            spread.ActiveSheet.ClearSelection();
            // The row index comes from the DataSource order, which assumes the sheet rows follow
            // the data rows. An unknown id gives FindIndex -1.
            spread.ActiveSheet.AddSelection(rows.FindIndex(r => (string)r["USER_ID"] == userId), 0, 1, 1);
            // A selection made in code does not go through the row click, so the method that sets
            // the button states is called directly; without it Btn_EditUser may not act on the
            // row.
            typeof(DrawingManagement.Window.M0004_User).GetMethod("setButtonControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, null);
        }

        /// <summary>Edits the user in the list with the dialog: ticks its delete flag</summary>
        private void Disable(Form f, string userId)
        {
            SelectUser(f, userId);
            // The dialog action must be queued before the click that opens the dialog, because the
            // click does not return until the modal dialog closes.
            ui.WhenOpen<M0004P_Dialog>(d => { Find<CheckBox>(d, "Chk_DelFlg").Checked = true; Click(d, "Btn_Regist"); if (d.Visible) d.Close(); });
            Click(f, "Btn_EditUser");
        }

        [Fact]
        public void DisabledUserIsSavedButNotOneself()
        {
            // Disabling admin, the signed-in user, must show CANT_DELETE_SELF as the only message
            // and leave admin's DEL_FLG null. user1's DEL_FLG becomes "1".
            Show(new M0004P_User(), ui, f => { Disable(f, "admin"); Disable(f, "user1"); Click(f, "Btn_Regist"); if (f.Visible) f.Close(); });
            Assert.Equal("1", (string)server.Store.Find("TBM_USER", "USER_ID", "user1")["DEL_FLG"]);
            Assert.Null((string)server.Store.Find("TBM_USER", "USER_ID", "admin")["DEL_FLG"]);
            Assert.Equal(new[] { AdminHandlers.CANT_DELETE_SELF }, ui.Shown);
        }

        [Fact]
        public void TwoFactorAndLockTickedInTheDialogAreSaved()
        {
            Show(new M0004P_User(), ui, f =>
            {
                SelectUser(f, "user1");
                ui.WhenOpen<M0004P_Dialog>(d => { Find<CheckBox>(d, "Chk_Nidankai").Checked = Find<CheckBox>(d, "Chk_AccountLock").Checked = true; Click(d, "Btn_Regist"); });
                Click(f, "Btn_EditUser");
                Click(f, "Btn_Regist");
            });
            var user1 = server.Store.Find("TBM_USER", "USER_ID", "user1");
            Assert.Equal(new[] { "1", "1" }, new[] { (string)user1["TWO_FACTOR_FLG"], (string)user1["KOZA_LOCK_KBN"] });
        }

        [Fact]
        public void PrintControlSavedForTheUserDecidesThePrintMenusAtLoad()
        {
            // The store is changed before the main window loads, so the value is read at load.
            // With "0", IsUserPrintOk must be false. MainWindow.Run uses its own thread and Ui, so
            // this test's ui plays no part there.
            server.Store.Find("TBM_USER", "USER_ID", "admin")["PRINT_CONTROL"] = "0";
            MainWindow.Run((main, _) => Assert.False(((DrawingManagementParking.Common.DmsCommandParking)DrawingManagement.Common.DmsCommand.GetInstance()).IsUserPrintOk()));
        }

        /// <summary>An existing user opened from the list comes with its data and its ID can't be changed</summary>
        [Fact]
        public void EditedUserKeepsItsId()
        {
            // The starting values fail both asserts if the dialog never opens.
            bool idEnabled = true;
            string id = null;
            Show(new M0004P_User(), ui, f =>
            {
                SelectUser(f, "user1");
                ui.WhenOpen<M0004P_Dialog>(d => { id = Find<Control>(d, "Txt_UserId").Text; idEnabled = Find<Control>(d, "Txt_UserId").Enabled; d.Close(); });
                Click(f, "Btn_EditUser");
                f.Close();
            });
            Assert.Equal("user1", id);
            Assert.False(idEnabled);
        }

        [Fact]
        public void TickingDeleteOnOneselfShowsTheRefusal()
        {
            Show(new M0004P_User(), ui, f =>
            {
                var spread = Find<DmsSpread>(f, "Spr_User");
                var rows = ((System.Data.DataTable)spread.DataSource).Rows.Cast<System.Data.DataRow>().ToList();
                int row = rows.FindIndex(r => (string)r["USER_ID"] == "admin");
                // The column is looked up by DataField, so the test does not depend on column
                // order.
                int column = Enumerable.Range(0, spread.ActiveSheet.ColumnCount).First(c => spread.ActiveSheet.Columns[c].DataField == "DEL_FLG_DISP");
                spread.ActiveSheet.SetActiveCell(row, column);   // as the click on the box does
                // Calls the grid's private cell-content-click handler, as a click on the box does.
                // The refusal must leave the cell unticked.
                typeof(FarPoint.Win.Spread.FpSpread).GetMethod("Grid_CellContentClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(spread, new object[] { null, new DataGridViewCellEventArgs(column, row) });
                Assert.False((bool)spread.ActiveSheet.Cells[row, column].Value);
                f.Close();
            });
            Assert.Equal(new[] { AdminHandlers.CANT_DELETE_SELF }, ui.Shown);
        }

        [Fact]
        public void RoleAddedWithItsRightsIsSaved()
        {
            Show(new M0004P_User(), ui, f =>
            {
                ui.WhenOpen<M0004P_Roll>(r =>
                {
                    Click(r, "Btn_AddRoll");
                    var sheet = Find<DmsSpread>(r, "Spr_Roll").ActiveSheet;
                    // Btn_AddRoll appends the new role as the last row. The right is set in the
                    // column named by the PG_ID "1071"; "2" must come back stored as PG_AUTH_ID 2,
                    // an int.
                    var row = sheet.GetDataRow(sheet.RowCount - 1);
                    row["ROLL_NAME"] = "Reviewer";
                    row["1071"] = "2";
                    Click(r, "Btn_Regist");
                    if (r.Visible) r.Close();
                });
                Click(f, "btn_RollConfig");
                Click(f, "Btn_Regist");
                if (f.Visible) f.Close();
            });
            var roll = server.Store.Find("TBM_ROLL", "ROLL_NAME", "Reviewer");
            var right = server.Store.Table("TBM_ROLL_PG").Single(r => (string)r["ROLL_ID"] == (string)roll["ROLL_ID"] && (string)r["PG_ID"] == "1071");
            Assert.Equal(2, (int)right["PG_AUTH_ID"]);
        }

        /// <summary>In ロール設定, copies with Ctrl+C from R02's cell (at its (all), after the keys before) and pastes with Ctrl+V on R01's cell (at the column), then OK and 登録</summary>
        private void CopyRoleCells(string column, params Keys[] before) => Show(new M0004P_User(), ui, f =>
        {
            ui.WhenOpen<M0004P_Roll>(r =>
            {
                var spread = Find<DmsSpread>(r, "Spr_Roll");
                var sheet = spread.ActiveSheet;
                // Press sends X events to a control's own window, so keys go to the grid inside
                // the spread.
                var grid = spread.Controls.OfType<DataGridView>().Single();
                // Single throws on a missing or duplicated id or field, which fails the test.
                int Row(string id) => Enumerable.Range(0, sheet.RowCount).Single(i => (string)sheet.GetDataRow(i)["ROLL_ID"] == id);
                int Column(string field) => Enumerable.Range(0, sheet.ColumnCount).Single(c => sheet.Columns[c].DataField == field);
                // Starts at R02's (all) cell. With Shift+Left as the extra key, the selection also
                // covers the cell to its left, the role name, before Ctrl+C.
                sheet.SetActiveCell(Row("R02"), Column("*"));
                foreach (var key in before) Ui.Press(grid, key);
                Ui.Press(grid, Keys.Control | Keys.C);
                sheet.SetActiveCell(Row("R01"), Column(column));
                Ui.Press(grid, Keys.Control | Keys.V);
                Click(r, "Btn_Regist");
                if (r.Visible) r.Close();
            });
            Click(f, "btn_RollConfig");
            Click(f, "Btn_Regist");
            if (f.Visible) f.Close();
        });

        /// <summary>
        /// R01 must have exactly one "*" right row, or Single throws.
        /// </summary>
        private int RightOfR01() => (int)server.Store.Table("TBM_ROLL_PG").Single(p => (string)p["ROLL_ID"] == "R01" && (string)p["PG_ID"] == "*")["PG_AUTH_ID"];

        /// <summary>R02's name and (all) copied with the keys and pasted onto R01, nothing typed: R01 takes and stores them, R02 keeps its own</summary>
        [Fact]
        public void RoleCellsPastedOntoAnotherRoleStayWithIt()
        {
            CopyRoleCells("ROLL_NAME", Keys.Shift | Keys.Left);
            // Both names read "R02": R01 took the pasted name and R02 kept its own. R01's (all)
            // right is 2, the value copied from R02.
            Assert.Equal(new[] { "R02", "R02" }, new[] { "R01", "R02" }.Select(id => (string)server.Store.Find("TBM_ROLL", "ROLL_ID", id)["ROLL_NAME"]));
            Assert.Equal(2, RightOfR01());
        }

        /// <summary>A right (a combo cell) copied and pasted with Ctrl+C and Ctrl+V: no list opens, the copy lands on R01 and is stored</summary>
        [Fact]
        public void RightCopiedAndPastedWithTheKeysIsStored()
        {
            CopyRoleCells("*");
            Assert.Equal(2, RightOfR01());
        }

        /// <summary>user1's print value (1) picked anew with the keys on the user grid (Alt+Down, Up, Return): the user is marked changed and 0 is stored</summary>
        [Fact]
        public void PrintValuePickedWithTheKeysOnTheUserGridIsStored()
        {
            Show(new M0004P_User(), ui, f =>
            {
                var spread = Find<DmsSpread>(f, "Spr_User");
                var sheet = spread.ActiveSheet;
                var rows = ((System.Data.DataTable)spread.DataSource).Rows.Cast<System.Data.DataRow>().ToList();
                sheet.SetActiveCell(rows.FindIndex(r => (string)r["USER_ID"] == "user1"), Enumerable.Range(0, sheet.ColumnCount).Single(c => sheet.Columns[c].DataField == "PRINT_CONTROL"));
                // On user1's print cell, currently 1, Alt+Down opens the list, Up moves to 0, and
                // Return picks it. The row must then count as changed so that Btn_Regist sends
                // "0".
                foreach (var key in new[] { Keys.Alt | Keys.Down, Keys.Up, Keys.Return }) Ui.Press(spread.Controls.OfType<DataGridView>().Single(), key);
                Click(f, "Btn_Regist");
                if (f.Visible) f.Close();
            });
            Assert.Equal("0", (string)server.Store.Find("TBM_USER", "USER_ID", "user1")["PRINT_CONTROL"]);
        }

        [Fact]
        public void PolicyIsSavedAndAMailIntervalNotBelowTheSendDayIsNot()
        {
            // 9 is refused with E0052 and is not stored. 3 is then accepted, leaving "3" in the
            // first policy row and exactly one message.
            Show(new M0004P_Policy(), ui, f => { Type(f, "Txt_MailInterval", "9"); Click(f, "Btn_Update"); Type(f, "Txt_MailInterval", "3"); Click(f, "Btn_Update"); });
            Assert.Equal("3", (string)server.Store.Table("TBM_PASSWORD_POLICY")[0]["MAIL_SEND_INTERVAL"]);
            Assert.Equal(new[] { "E0052" }, ui.Shown);
        }

        [Fact]
        public void OwnAccountChangeIsSavedAndTheSamePasswordAgainIsRefused()
        {
            // The same dialog is saved twice with the same password. The first save succeeds, and
            // the second is refused with EP0025, the only message, which is why both the name and
            // the password hash still match the first save.
            for (int i = 0; i < 2; i++)
                Show(new M0004P_Dialog { LoginUserEdit = true }, ui, f => { Type(f, "Txt_UserName", "Chief"); Type(f, "Txt_Password", "Abcdefgh12"); Click(f, "Btn_Regist"); if (f.Visible) f.Close(); });
            var admin = server.Store.Find("TBM_USER", "USER_ID", "admin");
            Assert.Equal("Chief", (string)admin["USER_NAME"]);
            Assert.True(UserHandlers.PasswordMatches(admin, "Abcdefgh12"));
            Assert.Equal(new[] { "EP0025" }, ui.Shown);
        }

        [Fact]
        public void OwnAccountSaveKeepsThePrintControl()
        {
            // Preset to "1" so the test can show that an own-account save leaves the print control
            // as it was.
            server.Store.Find("TBM_USER", "USER_ID", "admin")["PRINT_CONTROL"] = "1";
            Show(new M0004P_Dialog { LoginUserEdit = true }, ui, f => { Type(f, "Txt_UserName", "Chief"); Click(f, "Btn_Regist"); if (f.Visible) f.Close(); });
            Assert.Equal("1", (string)server.Store.Find("TBM_USER", "USER_ID", "admin")["PRINT_CONTROL"]);
        }

        [Fact]
        public void AttributeGroupIsAddedAndATakenNameIsRefused()
        {
            Show(new M0003P_Zokusei(), ui, f =>
            {
                // "図面" is already in the seed groups and is refused with EP0006. "部品" is then
                // appended after the existing "文書", as the asserted order shows.
                Type(f, "Txt_GroupName", "図面");
                Click(f, "Btn_AddGroup");
                Type(f, "Txt_GroupName", "部品");
                Click(f, "Btn_AddGroup");
                f.Close();
            });
            Assert.Equal(new[] { "図面", "文書", "部品" }, server.Store.Table("TBM_ZOKUSEI_GROUP").Select(g => (string)g["ZOKUSEI_GROUP_NAME"]));
            Assert.Equal(new[] { "EP0006" }, ui.Shown);
        }

        [Fact]
        public void AttributeGroupKeepsItsDataKindAfterAddAndRename()
        {
            Show(new M0003P_Zokusei(), ui, f =>
            {
                // The data-kind combo is a private field, so it is reached through reflection.
                // After the add it must still show "R", and the rename must keep DATA_KBN "R" in
                // the store with no message.
                var kind = (ComboBox)typeof(M0003P_Zokusei).GetField("Cmb_DataKbn", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                Type(f, "Txt_GroupName", "部品");
                kind.SelectedValue = "R";
                Click(f, "Btn_AddGroup");
                Assert.Equal("R", kind.SelectedValue);
                Type(f, "Txt_GroupName", "部品2");
                Click(f, "Btn_UpdateGroup");
                f.Close();
            });
            Assert.Equal("R", (string)server.Store.Find("TBM_ZOKUSEI_GROUP", "ZOKUSEI_GROUP_NAME", "部品2")["DATA_KBN"]);
            Assert.Empty(ui.Shown);
        }

        /// <summary>The role-only box ticked and unticked: a deleted user stays hidden, as 削除ユーザーを表示 is off</summary>
        [Fact]
        public void DeletedUserStaysHiddenAfterTheRoleOnlyBoxIsUnticked()
        {
            server.Store.Find("TBM_USER", "USER_ID", "user1")["DEL_FLG"] = "1";
            Show(new M0004P_User(), ui, f =>
            {
                var spread = Find<DmsSpread>(f, "Spr_User");
                // OnClick is called twice, ticking and then unticking the role-only box as two
                // clicks would. The list is refiltered, and the deleted user1 must stay hidden
                // because deleted users are not shown.
                var click = typeof(CheckBox).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                for (int i = 0; i < 2; i++) click.Invoke(Find<CheckBox>(f, "Chk_roleConfiguredOnly"), new object[] { EventArgs.Empty });
                int row = ((System.Data.DataTable)spread.DataSource).Rows.Cast<System.Data.DataRow>().ToList().FindIndex(r => (string)r["USER_ID"] == "user1");
                Assert.False(spread.ActiveSheet.Rows[row].Visible);
                f.Close();
            });
        }
    }
}
