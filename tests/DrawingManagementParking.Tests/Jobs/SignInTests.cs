using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DrawingManagement.Window;
using DrawingManagementParking.Window;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>
    /// P08: the start as Program.Main joins it (SystemInit, login window, two-factor, forced password
    /// change, rights, main window) against the stand-in server in this process.
    /// </summary>
    public class SignInTests : IDisposable
    {
        private readonly ApiServer server = TestServer.Start();
        private readonly Ui ui = new Ui();

        public SignInTests()
        {
            // The single-instance check compares the process name with BaseProcessName: the test host's name here
            var config = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);
            config.AppSettings.Settings["BaseProcessName"].Value = Process.GetCurrentProcess().ProcessName;
            config.Save();
            ConfigurationManager.RefreshSection("appSettings");
        }

        public void Dispose() { ui.Dispose(); server.Stop(); }

        /// <summary>Program.Main on a thread of its own (its message queue ends with Application.Exit)</summary>
        private void RunMain(Action whileRunning)
        {
            var thread = new Thread(() =>
            {
                whileRunning();
                typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000));
        }

        private static void Type(Form form, string name, string text) => ((TextBox)form.Controls.Find(name, true)[0]).Text = text;
        private static void Click(Form form, string name) => ((Button)form.Controls.Find(name, true)[0]).PerformClick();

        [Fact]
        public void RightPasswordReachesTheMainWindow()
        {
            bool reached = false;
            RunMain(() =>
            {
                ui.WhenOpen<G0001_Login>(f => { Type(f, "Txt_UserId", "admin"); Type(f, "Txt_Password", "admin123"); Click(f, "Btn_Ok"); });
                ui.WhenOpen<G0002P_Main>(f => { reached = true; f.Close(); });
            });
            Assert.True(reached);
        }

        [Fact]
        public void WrongOrEmptyPasswordKeepsTheLoginWindow()
        {
            bool stayed = false;
            RunMain(() => ui.WhenOpen<G0001_Login>(f =>
            {
                Type(f, "Txt_UserId", "admin");
                Click(f, "Btn_Ok");
                Type(f, "Txt_Password", "wrong");
                Click(f, "Btn_Ok");
                stayed = f.Visible;
                f.DialogResult = DialogResult.Cancel;
            }));
            Assert.True(stayed);
            Assert.Equal(new[] { "E0001", "E0129" }, ui.Shown);
        }
    }
}
