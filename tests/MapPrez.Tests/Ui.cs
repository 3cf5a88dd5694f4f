using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MapPrez.Tests
{
    /// <summary>
    /// Runs test bodies on one long-lived UI thread, as PowerPoint runs the add-in, and hands every
    /// form that opens meanwhile (dialogs and message boxes) to the test, which answers it.
    /// </summary>
    public static class Ui
    {
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> Queue = new System.Collections.Concurrent.BlockingCollection<Action>();
        private static readonly Thread Thread = StartThread();

        /// <summary>Texts of the message boxes shown during the last Run, in order.</summary>
        public static readonly List<string> Messages = new List<string>();

        private static Thread StartThread()
        {
            Thread t = new Thread(() => { foreach (Action a in Queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return t;
        }

        /// <summary>
        /// Runs the action on the UI thread. Each form that becomes visible is passed once to
        /// onForm; a message box that onForm leaves open is answered with its first button.
        /// </summary>
        public static void Run(Action action, Action<Form> onForm = null)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            Queue.Add(() =>
            {
                Messages.Clear();
                HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Visible || !seen.Add(f)) continue;
                        string text = MessageBoxText(f);
                        if (text != null) Messages.Add(text);
                        // Answered from the message queue, so forms that the answer opens are seen too.
                        f.BeginInvoke(new Action(() =>
                        {
                            try { if (onForm != null) onForm(f); }
                            catch (Exception ex) { error = error ?? ex; f.Close(); }
                            if (text != null && !f.IsDisposed && f.Visible) Click(f, f.Controls.OfType<Button>().OrderBy(b => b.Left).First().Text);
                        }));
                    }
                };
                timer.Start();
                try { action(); }
                catch (Exception ex) { error = error ?? ex; }
                finally { timer.Dispose(); done.Set(); }
            });
            if (!done.WaitOne(120000)) throw new TimeoutException("The UI did not finish.");
            if (error != null) throw new Exception("UI failure", error);
        }

        /// <summary>The message of a message box, or null when the form is not one.</summary>
        public static string MessageBoxText(Form f)
        {
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : (string)field.GetValue(f);
        }

        /// <summary>Finds a control by its Name anywhere on the form.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        /// <summary>Clicks the button with this text, as the user would.</summary>
        public static void Click(Control parent, string text)
        {
            All(parent).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }
    }
}
