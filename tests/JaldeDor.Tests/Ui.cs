using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace JaldeDor.Tests
{
    /// <summary>
    /// Runs the programs' forms on one UI thread with a message loop, as Application.Run does (under
    /// Xvfb), and reaches their private members the way the designer wires them. One thread for all
    /// forms, since Mono's X11 driver is not safe with several UI threads; forms stay open, since
    /// closing one calls Application.Exit, which Mono cannot do off the main thread.
    /// </summary>
    public static class Ui
    {
        private static readonly Control loop = StartLoop();

        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern void _exit(int status);

        private static Control StartLoop()
        {
            // Once the run is over, the test host ends at once: Mono's finalizers of the forms'
            // GDI+ objects can crash after the X display is gone, which would count as a crash.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => _exit(0);
            // Mono's file dialogs open on the desktop folder and stop with a message box without it.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                control = new Control();
                _ = control.Handle;
                var answerer = new System.Windows.Forms.Timer { Interval = 200 };
                answerer.Tick += (s, e) => AnswerMessageBoxes();
                answerer.Start();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return control;
        }

        /// <summary>Creates and shows the form on the UI thread; returns once it has loaded.</summary>
        public static T Start<T>(Func<T> create) where T : Form =>
            Run(loop, () => { T form = create(); form.Show(); return form; });

        /// <summary>The answer given to the next message boxes (the user's click).</summary>
        public static DialogResult Answer = DialogResult.Yes;

        /// <summary>The texts of the message boxes answered so far.</summary>
        public static readonly System.Collections.Concurrent.ConcurrentQueue<string> Messages = new System.Collections.Concurrent.ConcurrentQueue<string>();

        /// <summary>The file name typed into the next open or save dialog, then its OK button clicked.</summary>
        public static string FileName;

        private static void AnswerMessageBoxes()
        {
            var forms = Application.OpenForms.Cast<Form>().ToList();
            foreach (Form box in forms.Where(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None))
            {
                Messages.Enqueue(Get<string>(box, "msgbox_text"));
                box.DialogResult = Answer;
                return;
            }
            foreach (Form dialog in forms.Where(f => FileName != null && f.AcceptButton is Button))
            {
                if (!(FindFileNameBox(dialog) is ComboBox name)) continue;
                name.Text = FileName;
                FileName = null;
                ((Button)dialog.AcceptButton).PerformClick();
                return;
            }
        }


        private static ComboBox FindFileNameBox(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is ComboBox box && box.DropDownStyle == ComboBoxStyle.DropDown && box.GetType() == typeof(ComboBox)) return box;
                if (FindFileNameBox(c) is ComboBox inner) return inner;
            }
            return null;
        }

        public static T Run<T>(Control owner, Func<T> action) => (T)owner.Invoke(action);

        public static void Run(Control owner, Action action) => owner.Invoke(action);

        /// <summary>Calls a private method of the form on its UI thread.</summary>
        public static object Call(Control form, string method, params object[] args) =>
            Run(form, () => form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args));

        /// <summary>Clicks a handler: calls form.handler(form, EventArgs.Empty) on its UI thread.</summary>
        public static void Click(Control form, string handler) => Call(form, handler, form, EventArgs.Empty);

        public static T Get<T>(object obj, string field) => (T)Field(obj.GetType(), field).GetValue(obj);

        public static void Set(object obj, string field, object value) => Field(obj.GetType(), field).SetValue(obj, value);

        private static FieldInfo Field(Type type, string name) =>
            type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) ?? Field(type.BaseType, name);

        /// <summary>Waits up to timeoutMs for condition, checked on the form's UI thread.</summary>
        public static bool WaitUntil(Control form, Func<bool> condition, int timeoutMs = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                if (Run(form, condition)) return true;
                Thread.Sleep(100);
            }
            return false;
        }
    }
}
