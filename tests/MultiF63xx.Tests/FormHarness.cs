// Test helper: runs the window's own handlers behind the licence check. A form timer answers every
// modal window (message boxes and dialogs) that opens while a step runs; by default it closes it.

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MultiF63xxController;
using Xunit;

namespace MultiF63xx.Tests
{
    [CollectionDefinition(FormHarness.CollectionName, DisableParallelization = true)]
    public class FormCollection
    {
    }

    public static class FormHarness
    {
        public const string CollectionName = "Forms";

        /// <summary>
        /// The test thread's synchronization context: what the window's BackgroundWorkers post
        /// (progress and completion) runs when the test pumps, as it would in the window's message
        /// loop. (Mono's own WinForms context posts to the first thread that made a window, which
        /// need not be the test's thread.)
        /// </summary>
        private sealed class PumpContext : System.Threading.SynchronizationContext
        {
            private readonly ConcurrentQueue<Action> m_oPosted = new ConcurrentQueue<Action>();

            public override void Post(System.Threading.SendOrPostCallback d, object state)
            {
                m_oPosted.Enqueue(() => d(state));
            }

            public override System.Threading.SynchronizationContext CreateCopy()
            {
                return this;
            }

            public void Drain()
            {
                Action posted;
                while (m_oPosted.TryDequeue(out posted))
                    posted();
            }
        }

        private static readonly PumpContext s_oContext = new PumpContext();

        /// <summary>Makes the pump context current on this thread and runs what was posted to it.</summary>
        private static void RunPosted()
        {
            System.Threading.SynchronizationContext.SetSynchronizationContext(s_oContext);
            s_oContext.Drain();
        }

        /// <summary>Runs a step with the pump context current, then gives the thread its own context back.</summary>
        private static T WithPumpContext<T>(Func<T> step)
        {
            System.Threading.SynchronizationContext previous = System.Threading.SynchronizationContext.Current;
            try
            {
                RunPosted();
                return step();
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        /// <summary>
        /// Runs a step while each modal window that opens is handed to onModal (when it returns
        /// false, or there is none, the window is closed). Returns the texts of every modal window seen.
        /// </summary>
        public static List<string> WithModals(Action step, Func<Form, bool> onModal = null)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            // A second timer runs what the window's workers posted, so a message box that this
            // opens is still closed by the first.
            var posted = new Timer { Interval = 50 };
            posted.Tick += (s, e) => RunPosted();
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || handled.Contains(f) || !f.Visible)
                        continue;
                    handled.Add(f);
                    seen.Add(Describe(f));
                    if (onModal == null || !onModal(f))
                        f.Close();
                }
            };
            timer.Start();
            posted.Start();
            try
            {
                WithPumpContext(() => { step(); return true; });
            }
            finally
            {
                posted.Stop();
                posted.Dispose();
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>The caption and every text a window holds (a message box keeps its text in a field).</summary>
        public static string Describe(Form f)
        {
            var texts = new List<string> { f.Text };
            foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (fi.FieldType == typeof(string))
                    texts.Add((string)fi.GetValue(f));
            foreach (Control c in f.Controls)
                texts.Add(c.Text);
            return string.Join(" | ", texts.Where(t => !string.IsNullOrEmpty(t)));
        }

        /// <summary>
        /// Answers a file dialog (Mono draws it as a form): types path as the file name and clicks
        /// the dialog's Open or Save button. Returns false for any other window.
        /// </summary>
        public static bool AnswerFileDialog(Form f, string path)
        {
            ComboBox fileName = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            Button accept = f.AcceptButton as Button;
            if (fileName == null || accept == null)
                return false;
            fileName.Text = path;
            accept.PerformClick();
            return true;
        }

        /// <summary>Constructs MainForm (the licence check refuses and its message is closed), then shows it.</summary>
        public static MainForm OpenMainForm(out List<string> startMessages)
        {
            MainForm form = null;
            startMessages = WithModals(() => form = new MainForm());
            WithModals(() => { form.Show(); Application.DoEvents(); });
            return form;
        }

        public static MainForm OpenMainForm()
        {
            List<string> ignored;
            return OpenMainForm(out ignored);
        }

        /// <summary>Calls a private handler or method of the form, as its control would.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo mi = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            return mi.Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Pumps the message loop until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int milliseconds = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            return WithPumpContext(() =>
            {
                while (!until())
                {
                    if (DateTime.Now > end)
                        return false;
                    Application.DoEvents();
                    RunPosted();
                    System.Threading.Thread.Sleep(20);
                }
                return true;
            });
        }
    }
}
