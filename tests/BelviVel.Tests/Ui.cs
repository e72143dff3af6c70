using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelviVel.Tests
{
    /// <summary>
    /// Runs test code on one UI thread and answers the modal dialogs that it opens.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs action; each modal dialog that opens meanwhile is closed with the next answer
        /// (OK once they run out). Returns the dialogs seen: a message box's text, else the form's type name.
        /// </summary>
        public static List<string> Run(Action action, params DialogResult[] answers) => Run(action, form => false, answers);

        /// <summary>As Run, but each modal form is first offered to handle, which returns true when it has dealt with it.</summary>
        public static List<string> Run(Action action, Func<Form, bool> handle, params DialogResult[] answers)
        {
            var handled = new HashSet<Form>();
            var seen = new List<string>();
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (sender, e) =>
                    {
                        foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !handled.Contains(f)).ToList())
                        {
                            handled.Add(form);
                            if (handle(form)) continue;
                            var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            seen.Add(text != null ? (string)text.GetValue(form) : form.GetType().Name);
                            form.DialogResult = seen.Count <= answers.Length ? answers[seen.Count - 1] : DialogResult.OK;
                        }
                    };
                    timer.Start();
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { timer.Dispose(); done.Set(); }
                });
                done.Wait();
            }
            if (error != null) throw new Exception("UI action failed", error);
            return seen;
        }

        /// <summary>Lets the UI thread handle what is queued: loads, repaints, timers.</summary>
        public static void Pump(int milliseconds = 100)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
    }
}
