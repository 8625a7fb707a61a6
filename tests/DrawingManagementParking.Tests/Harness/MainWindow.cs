using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DrawingManagementCommon.Data;
using DrawingManagementParking.Window;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>
    /// Screens opened from the main window, as after sign-in: the main window on an STA thread of its own.
    /// </summary>
    public static class MainWindow
    {
        /// <summary>Runs the body with the main window open (messages shown while it loaded are cleared); rethrows what it threw, with the program's log</summary>
        public static void Run(Action<G0002P_Main, Ui> body)
        {
            Exception error = null;
            var err = new StringWriter();
            var old = Console.Error;
            Console.SetError(err);
            var thread = new Thread(() =>
            {
                using (var ui = new Ui())
                {
                    try { var main = new G0002P_Main(); main.Show(); Ui.Pump(); ui.Shown.Clear(); body(main, ui); }
                    catch (Exception ex) { error = ex; }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(120000));
            Console.SetError(old);
            if (error != null) throw new Exception("in UI thread; log: " + Log() + err, error);
        }

        private static string Log()
        {
            string f = Path.Combine(SystemVariable.PrivateDataFileFolder, "dms.log");
            return File.Exists(f) ? File.ReadAllText(f) : "";
        }

        /// <summary>The window of type T that the action opens, once it shows</summary>
        public static T Open<T>(Action open) where T : Form
        {
            open();
            Ui.Until(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            Ui.Pump();
            var form = Application.OpenForms.OfType<T>().Last(f => f.Visible);
            Assert.True(Viewable(form), form.Name + " is not seen on the X display");
            return form;
        }

        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern int XGetWindowAttributes(IntPtr display, IntPtr w, byte[] attributes);
        private static readonly IntPtr display = XOpenDisplay(IntPtr.Zero);

        /// <summary>Whether the window and all its X parents are mapped (XWindowAttributes.map_state == IsViewable, 64-bit layout)</summary>
        private static bool Viewable(Form form)
        {
            var attributes = new byte[256];
            XGetWindowAttributes(display, form.Handle, attributes);
            return BitConverter.ToInt32(attributes, 92) == 2;
        }

        /// <summary>The window of type T that a menu handler of the main window opens</summary>
        public static T Menu<T>(G0002P_Main main, string handler) where T : Form => Open<T>(() =>
            typeof(G0002P_Main).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty }));
    }
}
