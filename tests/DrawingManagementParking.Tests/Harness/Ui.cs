using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Data;

namespace DrawingManagementParking.Tests
{
    /// <summary>
    /// Drives the program's windows from a test: answers its message boxes, acts on the dialogs it
    /// opens, pumps the message loop, and closes what is left open.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        /// <summary>Ids of the messages shown, in order</summary>
        public List<string> Shown { get; } = new List<string>();

        /// <summary>The answer to the next question (Q/C) message boxes; others are answered OK</summary>
        public DialogResult Answer { get; set; } = DialogResult.Yes;

        /// <summary>await continuations come back to this test's thread (see OwnUiThread)</summary>
        private readonly OwnUiThread ownThread = new OwnUiThread();

        public Ui() => DMSMessageBox.Generic += OnMessage;

        private void OnMessage(object sender, DmsGenericEventArgs e)
        {
            Shown.Add(e.Id);
            e.Result = e.Buttons == MessageBoxButtons.YesNo ? Answer
                     : e.Buttons == MessageBoxButtons.OKCancel ? (Answer == DialogResult.Yes ? DialogResult.OK : DialogResult.Cancel)
                     : DialogResult.OK;
        }

        /// <summary>Acts on the first visible window of type T once it is open (also inside a modal loop)</summary>
        public void WhenOpen<T>(Action<T> act) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                Application.Idle -= idle;
                act(form);
            };
            Application.Idle += idle;
            waiting.Add(idle);
        }

        private readonly List<EventHandler> waiting = new List<EventHandler>();

        /// <summary>Answers the next open or save file dialog with the path (Mono's dialog: its file name box and Open/Save button)</summary>
        public void WhenFileDialog(string path)
        {
            const BindingFlags inside = BindingFlags.NonPublic | BindingFlags.Instance;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.GetType().DeclaringType == typeof(CommonDialog));
                if (form == null) return;
                Application.Idle -= idle;
                var dialog = form.GetType().GetField("owner", inside).GetValue(form);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", inside).GetValue(dialog)).Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", inside).Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            Application.Idle += idle;
            waiting.Add(idle);
        }

        /// <summary>Pumps the message loop until the condition holds (fails after the timeout)</summary>
        public static void Until(Func<bool> condition, int timeoutMs = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs) throw new TimeoutException("condition not met");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Pumps the message loop for a while</summary>
        public static void Pump(int ms = 200) { var w = Stopwatch.StartNew(); while (w.ElapsedMilliseconds < ms) { Application.DoEvents(); System.Threading.Thread.Sleep(5); } }

        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, long[] xevent);
        [DllImport("libX11")] private static extern int XFlush(IntPtr display);
        private static readonly IntPtr display = XOpenDisplay(IntPtr.Zero);

        /// <summary>Pre-processes the key messages pumped by Press as the program's message loop does (ProcessCmdKey, then dialog keys); Mono's DoEvents skips it</summary>
        private sealed class KeyLoop : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m) =>
                m.Msg >= 0x100 && m.Msg <= 0x106 && Control.FromHandle(m.HWnd) is Control c && c.PreProcessControlMessage(ref m) == PreProcessControlState.MessageProcessed;
        }

        private static readonly KeyLoop keyLoop = new KeyLoop();

        /// <summary>Types a key (a letter, an arrow or Return, with Ctrl, Shift or Alt held) on the control as the keyboard does: X key events to its
        /// window (the held keys pressed first, let go last), which Mono turns into WM_KEYDOWN, WM_CHAR and WM_KEYUP for the focused control</summary>
        public static void Press(Control control, Keys keys)
        {
            Application.AddMessageFilter(keyLoop);
            try { Send(control, keys); } finally { Application.RemoveMessageFilter(keyLoop); }
        }

        private static void Send(Control control, Keys keys)
        {
            control.Focus();
            var held = new[] { (Keys.Control, 0xffe3L, 4L), (Keys.Shift, 0xffe1L, 1L), (Keys.Alt, 0xffe9L, 8L) }.Where(h => (keys & h.Item1) != 0).ToArray();
            long state = 0, key = (long)(keys & Keys.KeyCode), sym = key >= (long)Keys.A && key <= (long)Keys.Z ? key + 0x20 : key == (long)Keys.Return ? 0xff0d : 0xff51 + key - (long)Keys.Left;
            void Send(int type, long keysym)
            {
                var e = new long[24];   // XKeyEvent: type, display, window, state and keycode, same_screen
                e[0] = type; e[3] = (long)display; e[4] = (long)control.Handle; e[10] = state | (long)XKeysymToKeycode(display, (IntPtr)keysym) << 32; e[11] = 1;
                XSendEvent(display, control.Handle, false, (IntPtr)3, e);   // KeyPressMask | KeyReleaseMask
            }
            foreach (var h in held) { Send(2, h.Item2); state |= h.Item3; }
            Send(2, sym);
            Send(3, sym);
            foreach (var h in Enumerable.Reverse(held)) { Send(3, h.Item2); state &= ~h.Item3; }
            XFlush(display);
            Pump(100);
        }

        public void Dispose()
        {
            DMSMessageBox.Generic -= OnMessage;
            waiting.ForEach(h => Application.Idle -= h);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Dispose(); }
            ownThread.Dispose();
        }
    }
}
