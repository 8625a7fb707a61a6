/*
 * Drives the private Program.Main through reflection on an STA thread of its own, with handlers
 * registered on ui answering each window as it opens. Each test then checks which window was
 * reached and which ids ui.Shown collected on the way. xUnit builds a new instance for each fact,
 * so every test gets its own server and Ui, and both are released in Dispose. Tests that change
 * rows in server.Store do so before Main starts. One test calls UserInfo directly to count failed
 * sign-ins, and one repeatedly calls Program.getPrevInstance while other processes start and end.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Window;
using DrawingManagementParking.Window;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>
    /// The start as Program.Main joins it (SystemInit, login window, two-factor, forced password
    /// change, rights, main window) against the stand-in server in this process.
    /// </summary>
    public class SignInTests : IDisposable
    {
        private readonly ApiServer server = TestServer.Start();
        private readonly Ui ui = new Ui();

        /// <summary>
        /// Runs after every fact, passed or failed, because xUnit disposes each test instance.
        /// </summary>
        public void Dispose() { ui.Dispose(); server.Stop(); }

        /// <summary>Program.Main on a thread of its own (its message queue ends with Application.Exit)</summary>
        private void RunMain(Action whileRunning)
        {
            var thread = new Thread(() =>
            {
                // The handlers are registered inside the OwnUiThread scope and before Main is
                // invoked, so they are already in place when the first window opens.
                using (new OwnUiThread())
                {
                    whileRunning();
                    // Main is not public, so it is looked up with Static and NonPublic and invoked
                    // with no arguments; the call returns only when Main does.
                    typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                }
            });
            // Windows Forms windows need a single-threaded apartment, and a new thread would
            // otherwise start as MTA.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits at most 60 seconds, so a window that is never closed makes Join return false
            // and fails the test instead of hanging it.
            Assert.True(thread.Join(60000));
        }

        /// <summary>
        /// Searches all child controls by name; indexing [0] throws when no control matches, which
        /// fails the test at the step that used the wrong name.
        /// </summary>
        private static void Type(Form form, string name, string text) => ((TextBox)form.Controls.Find(name, true)[0]).Text = text;
        private static void Click(Form form, string name) => ((Button)form.Controls.Find(name, true)[0]).PerformClick();

        [Fact]
        public void RightPasswordReachesTheMainWindow()
        {
            bool reached = false;
            RunMain(() =>
            {
                ui.WhenOpen<G0001_Login>(f => { Type(f, "Txt_UserId", "admin"); Type(f, "Txt_Password", "admin123"); Click(f, "Btn_Ok"); });
                // Closing the main window is what lets Main return, so that RunMain's Join
                // succeeds.
                ui.WhenOpen<G0002P_Main>(f => { reached = true; f.Close(); });
            });
            // When the test fails, the message lists the ids ui.Shown collected, which shows where
            // the start stopped.
            Assert.True(reached, string.Join(",", ui.Shown));
        }

        [Fact]
        public void WrongOrEmptyPasswordKeepsTheLoginWindow()
        {
            bool stayed = false;
            RunMain(() => ui.WhenOpen<G0001_Login>(f =>
            {
                Type(f, "Txt_UserId", "admin");
                // The first OK is pressed with the password still empty and the second with a
                // wrong one, so exactly one id is expected per press: E0001, then E0129.
                Click(f, "Btn_Ok");
                Type(f, "Txt_Password", "wrong");
                Click(f, "Btn_Ok");
                // Read right after the second refusal, while the login window must still be
                // showing.
                stayed = f.Visible;
                // Ends the login window as cancelled, so that Main stops without reaching the main
                // window.
                f.DialogResult = DialogResult.Cancel;
            }));
            Assert.True(stayed, string.Join(",", ui.Shown));
            Assert.Equal(new[] { "E0001", "E0129" }, ui.Shown);
        }

        [Fact]
        public void DeletedOrLockedUserIsRefused()
        {
            // One user is flagged deleted and another locked before Main starts, so the sign-in
            // attempts below see these values.
            server.Store.Find("TBM_USER", "USER_ID", "user1")["DEL_FLG"] = "1";
            server.Store.Find("TBM_USER", "USER_ID", "userreset")["KOZA_LOCK_KBN"] = "1";
            bool stayed = false;
            RunMain(() => ui.WhenOpen<G0001_Login>(f =>
            {
                Type(f, "Txt_UserId", "user1"); Type(f, "Txt_Password", "user123"); Click(f, "Btn_Ok");
                Type(f, "Txt_UserId", "userreset"); Type(f, "Txt_Password", "reset123"); Click(f, "Btn_Ok");
                stayed = f.Visible;
                f.DialogResult = DialogResult.Cancel;
            }));
            Assert.True(stayed);
            // Both refusals show the same E0129 as a wrong password does.
            Assert.Equal(new[] { "E0129", "E0129" }, ui.Shown);
        }

        [Fact]
        public void MissesInARowLockTheUserAndARightPasswordBetweenStartsThemAnew()
        {
            // Allows three misses in a row for this test's server.
            server.Store.Table("TBM_PASSWORD_POLICY")[0]["MISS_LOGIN_COUNT"] = "3";
            var tries = new[] { "x", "x", "user123", "x", "x", "user123", "x", "x", "x", "user123" };
            // Trace with a limit of 3: two misses and then user123 succeed, and the count starts
            // anew; the next two misses and user123 succeed again; then three misses in a row lock
            // user1, so even the final right password is refused.
            Assert.Equal(new[] { false, false, true, false, false, true, false, false, false, false },
                tries.Select(p => DrawingManagementCommon.Data.UserInfo.GetInstance().Authenticate("user1", p, "JPN", "Program")).ToArray());
        }

        /// <summary>Signs in through the login window as the user</summary>
        private void LogIn(string userId, string password) =>
            ui.WhenOpen<G0001_Login>(f => { Type(f, "Txt_UserId", userId); Type(f, "Txt_Password", password); Click(f, "Btn_Ok"); });

        [Fact]
        public void TwoFactorUserSignsInWithTheMailedCode()
        {
            bool reached = false;
            RunMain(() =>
            {
                LogIn("user2fa", "user123");
                ui.WhenOpen<G8003P_Authenticate>(f =>
                {
                    // Takes the last mail stored for user2fa and uses the final six characters of
                    // its body as the code.
                    string body = (string)server.Store.Table("TBW_MAIL").Last(m => (string)m["USER_ID"] == "user2fa")["BODY"];
                    Type(f, "Txt_2FACode", body.Substring(body.Length - 6));
                    Click(f, "Btn_OK");
                });
                ui.WhenOpen<G0002P_Main>(f => { reached = true; f.Close(); });
            });
            Assert.True(reached, string.Join(",", ui.Shown));
        }

        [Fact]
        public void ResetUserMustChangeThePasswordAndOneBreakingThePolicyIsRefused()
        {
            bool reached = false;
            RunMain(() =>
            {
                LogIn("userreset", "reset123");
                ui.WhenOpen<M0004P_Dialog>(f =>
                {
                    Type(f, "Txt_Password", "short");
                    Click(f, "Btn_Regist");
                    // After the too-short password, RESET_PASSWORD_FLG is still 1, so the refused
                    // change stored nothing.
                    Assert.Equal("1", (string)server.Store.Find("TBM_USER", "USER_ID", "userreset")["RESET_PASSWORD_FLG"]);
                    Type(f, "Txt_Password", "Abcdefgh12");
                    Click(f, "Btn_Regist");
                });
                ui.WhenOpen<G0002P_Main>(f => { reached = true; f.Close(); });
            });
            Assert.True(reached, string.Join(",", ui.Shown));
            // The accepted password clears the flag to 0. For the whole start, EP0026 is the only
            // id shown.
            Assert.Equal("0", (string)server.Store.Find("TBM_USER", "USER_ID", "userreset")["RESET_PASSWORD_FLG"]);
            Assert.Equal(new[] { "EP0026" }, ui.Shown);
        }

        [Fact]
        public void StartIsNotStoppedByProcessesEndingMeanwhile()
        {
            // Starts 300 short processes one after another on a pool thread. Meanwhile this thread
            // keeps calling getPrevInstance, and none of those calls may report another instance.
            var churn = Task.Run(() => { for (int i = 0; i < 300; i++) Process.Start("true").WaitForExit(); });
            while (!churn.IsCompleted) Assert.False(Program.getPrevInstance());
        }

        [Fact]
        public void MaintenanceStopsTheStart()
        {
            // Sets every TBM_SYSTEM row keyed Maintenance to 1; WebRequestTests expects this value
            // to be 0 on an untouched server.
            foreach (var row in server.Store.Table("TBM_SYSTEM").Where(r => (string)r["KEY"] == "Maintenance")) row["VALUE"] = "1";
            bool login = false;
            RunMain(() => ui.WhenOpen<G0001_Login>(f => { login = true; f.Close(); }));
            Assert.False(login);
            // The login window must never open, and C0016 must be the only id shown.
            Assert.Equal(new[] { "C0016" }, ui.Shown);
        }
    }
}
