using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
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

        public void Dispose()
        {
            DMSMessageBox.Generic -= OnMessage;
            waiting.ForEach(h => Application.Idle -= h);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Dispose(); }
            ownThread.Dispose();
        }
    }
}
