using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// The screens share one message loop state (Application.OpenForms): the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace OBSCapture.Tests
{
    /// <summary>
    /// Drives modal screens as a user would: each step waits until its window is there, then acts
    /// on it, from a timer of the screens' own message loop. A step that opens a modal window
    /// returns at once to the next step, which works in that window.
    /// </summary>
    public static class Ui
    {
        public class Step
        {
            public Func<bool> Ready;
            public Action Act;
        }

        public static Step When(Func<bool> ready, Action act)
        {
            return new Step { Ready = ready, Act = act };
        }

        public static void Run(Action start, params Step[] steps)
        {
            int next = 0;
            Exception error = null;
            DateTime deadline = DateTime.Now.AddSeconds(60);
            var timers = new List<Timer>();
            Action<int> schedule = null;
            // Each step polls from a timer of its own: Mono does not tick a timer again while its
            // Tick handler is still running, as it is when an action opens a modal window.
            schedule = k =>
            {
                if (k >= steps.Length)
                {
                    return;
                }
                var timer = new Timer { Interval = 100 };
                timers.Add(timer);
                timer.Tick += (sender, e) =>
                {
                    if (error != null)
                    {
                        timer.Stop();
                        return;
                    }
                    try
                    {
                        if (DateTime.Now > deadline)
                        {
                            throw new TimeoutException("step " + k + " never got ready");
                        }
                        if (!steps[k].Ready())
                        {
                            return;
                        }
                        timer.Stop();
                        next = k + 1;
                        schedule(k + 1);
                        steps[k].Act();
                    }
                    catch (Exception ex)
                    {
                        error = error ?? ex;
                        CloseAll(timers);
                    }
                };
                timer.Start();
            };
            schedule(0);
            try
            {
                start();
            }
            finally
            {
                timers.ForEach(t => t.Stop());
            }
            if (error != null)
            {
                throw new Exception("screen step failed", error);
            }
            if (next < steps.Length)
            {
                throw new Exception("the screens closed before step " + next);
            }
        }

        /// <summary>
        /// Closes the windows from the top, each from a timer of its own, since closing one may
        /// open a message box.
        /// </summary>
        private static void CloseAll(List<Timer> timers)
        {
            var timer = new Timer { Interval = 100 };
            timers.Add(timer);
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (top != null)
                {
                    CloseAll(timers);
                    top.Close();
                }
            };
            timer.Start();
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        /// <summary>
        /// The message box on top, if one is open.
        /// </summary>
        public static Form MessageBox()
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name.Contains("MessageBox"));
        }

        public static string MessageText(Form box)
        {
            return box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)).FirstOrDefault(t => !string.IsNullOrEmpty(t) && t != box.Text);
        }

        /// <summary>
        /// Clicks the message box's button whose text is given ("OK", "Yes", "No").
        /// </summary>
        public static void Answer(Form box, string button)
        {
            box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        }
    }
}
