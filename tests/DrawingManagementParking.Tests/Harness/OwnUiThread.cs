using System;
using System.Reflection;
using System.Windows.Forms;

namespace DrawingManagementParking.Tests
{
    /// <summary>
    /// For a test that drives windows on its own thread: Mono posts continuations (await) to the thread that first made a UI
    /// sync context, which is another test's thread when tests run together; this points them at the current thread until disposed.
    /// It first lets go of messages still queued for windows an earlier test disposed.
    /// </summary>
    public sealed class OwnUiThread : IDisposable
    {
        private static readonly FieldInfo InvokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly object before = InvokeControl?.GetValue(null);
        private readonly Control control = new Control();

        public OwnUiThread()
        {
            for (int i = 0; i < 10; i++) try { Application.DoEvents(); break; } catch (ObjectDisposedException) { }
            control.CreateControl();
            InvokeControl?.SetValue(null, control);
        }

        public void Dispose() => InvokeControl?.SetValue(null, before);
    }
}
