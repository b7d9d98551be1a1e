/*
 * Runs screen scripts on one shared UI thread. Run posts each script there with a fresh Screens,
 * and a 50 ms WinForms timer calls Tick while the script waits in modal loops. Tick records and
 * clicks through message boxes, and passes other newly visible forms to the first matching
 * registered handler, using each handler once. Afterwards every open form is closed, and the
 * caller gets the script's failure or a timeout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace OBSPlugins.Tests
{
    /// <summary>
    /// Runs a screen script on a UI thread of its own under Xvfb, answering the dialogs it opens
    /// as a user would: each expected dialog by its handler, message boxes with Yes/OK (their text
    /// is kept in Messages).
    /// </summary>
    public sealed class Screens
    {
        /// <summary>
        /// Predicate and action pairs kept in registration order; Tick uses the first match and
        /// removes it, so each registration answers one form.
        /// </summary>
        private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> _handlers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        /// <summary>
        /// Forms already answered, so a form still open on the next tick is not handled twice.
        /// </summary>
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();

        public static T Field<T>(object owner, string name)
        {
            // Walks the base types one by one because DeclaredOnly finds a private field only on
            // the type that declares it.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static T Find<T>(Control owner, string name) where T : Control
        {
            // Searches all nested controls; First throws when no control has the name.
            return (T)owner.Controls.Find(name, true).First();
        }

        /// <summary>
        /// The next dialog of type T that opens is handed to the action.
        /// </summary>
        public void When<T>(Action<T> action) where T : Form
        {
            _handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => action((T)f)));
        }

        public void When(Func<Form, bool> match, Action<Form> action)
        {
            _handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, action));
        }

        /// <summary>
        /// One UI thread for every script: Mono's WindowsFormsSynchronizationContext hands the
        /// background workers' completions to the thread that made the first control.
        /// </summary>
        private static readonly Control Invoker = StartUiThread();

        private static Control StartUiThread()
        {
            Control invoker = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                try
                {
                    invoker = new Control();
                    invoker.CreateControl();
                }
                finally
                {
                    // A thread that cannot open the display ends the run instead of leaving it waiting.
                    ready.Set();
                }
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return invoker;
        }

        public static void Run(Action<Screens> script)
        {
            Exception failure = null;
            var done = new ManualResetEvent(false);
            // The script runs on the UI thread; the calling thread only waits, up to 120 s, for
            // done.
            Invoker.BeginInvoke((Action)(() =>
            {
                var screens = new Screens();
                // A WinForms timer ticks on the UI thread, so Tick can touch forms, and it keeps
                // firing while the script waits inside a modal ShowDialog loop.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (sender, e) => screens.Tick();
                timer.Start();
                try
                {
                    script(screens);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                timer.Stop();
                // Closing whatever is left keeps one script's forms out of the next, since all
                // scripts share the UI thread.
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                }
                done.Set();
            }));
            if (!done.WaitOne(120000))
            {
                throw new TimeoutException("The screen script did not end; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "' visible=" + f.Visible)));
            }
            if (failure != null)
            {
                throw new Exception("Screen script failed", failure);
            }
        }

        private void Tick()
        {
            // A copy, since clicking a button or closing a form changes OpenForms while it is
            // being read.
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || _seen.Contains(form))
                {
                    continue;
                }
                // Mono's message box keeps its text and buttons in private fields, read through
                // Field; Yes is preferred, then OK, then the first non-null button.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    _seen.Add(form);
                    Messages.Add(form.Text + ": " + Field<string>(form, "msgbox_text"));
                    var buttons = Field<Button[]>(form, "buttons").Where(b => b != null).ToList();
                    (buttons.FirstOrDefault(b => b.DialogResult == DialogResult.Yes) ?? buttons.FirstOrDefault(b => b.DialogResult == DialogResult.OK) ?? buttons.First()).PerformClick();
                    continue;
                }
                var handler = _handlers.FirstOrDefault(h => h.Key(form));
                if (handler.Value != null)
                {
                    _seen.Add(form);
                    _handlers.Remove(handler);
                    // Posted instead of called, so the handler runs after this tick returns and
                    // may open its own dialogs, which later ticks then answer.
                    form.BeginInvoke(handler.Value, form);
                }
            }
        }
    }
}
