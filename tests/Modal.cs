using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

// The tests share the phone book and settings files and the one Mono display, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace contatto.Tests
{
    /// <summary>
    /// Test helper: acts on the next modal dialog (ShowDialog or MessageBox) once it is open.
    /// </summary>
    static class Modal
    {
        public static void Do(Action<Form> action)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            DateTime end = DateTime.Now.AddSeconds(10);
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now > end)
                {
                    timer.Stop();
                    return;
                }
                Form dialog = Dialog();
                if (dialog != null)
                {
                    timer.Stop();
                    action(dialog);
                }
            };
            timer.Start();
        }

        /// <summary>The newest open modal dialog, on whichever thread it runs, or null.</summary>
        public static Form Dialog()
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                if (Application.OpenForms[i].Modal && Application.OpenForms[i].Visible)
                    return Application.OpenForms[i];
            return null;
        }

        /// <summary>Clicks the dialog's button whose text starts with the given one.</summary>
        public static void Click(string text)
        {
            Do(form => ((Button)Find(form, c => c is Button && c.Text.StartsWith(text))).PerformClick());
        }

        /// <summary>A click on the form's button field of that name.</summary>
        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        public static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                Control found = match(c) ? c : Find(c, match);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>A private field of the program's own objects, as the program joins them.</summary>
        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static BlockingCollection<Action> work;

        /// <summary>
        /// The UI thread's context: what the program posts to it runs when Pump runs the message
        /// loop (Mono's own context sends it to the thread that first made a control).
        /// </summary>
        class UiContext : SynchronizationContext
        {
            public readonly ConcurrentQueue<Action> Posted = new ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback callback, object state)
            {
                Posted.Enqueue(() => callback(state));
            }
        }

        /// <summary>
        /// Runs the action on the one thread that owns the program's windows, as the program's own
        /// UI thread does, and rethrows what it threw.
        /// </summary>
        public static void OnUi(Action action)
        {
            if (work == null)
            {
                work = new BlockingCollection<Action>();
                Thread ui = new Thread(() =>
                {
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(new UiContext());
                    foreach (Action next in work.GetConsumingEnumerable())
                        next();
                }) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
            }
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                done.Set();
            });
            done.Wait();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        static FormMain main;

        /// <summary>
        /// The one bar of the test run, made on the UI thread as Program.Main makes it; its engine
        /// holds the control port, so all job tests share it.
        /// </summary>
        public static FormMain Main()
        {
            if (main == null)
            {
                // The forms read their pictures below the startup folder, here the test host's.
                string graphics = Path.GetDirectoryName(new Uri(typeof(FormMain).Assembly.CodeBase).LocalPath) + "/graphics";
                foreach (string file in Directory.GetFiles(graphics, "*", SearchOption.AllDirectories))
                {
                    string copy = Application.StartupPath + file.Substring(graphics.Length - "/graphics".Length);
                    Directory.CreateDirectory(Path.GetDirectoryName(copy));
                    File.Copy(file, copy, true);
                }
                main = new FormMain();
            }
            return main;
        }

        /// <summary>Runs the bar's click handler with the button that it is wired to.</summary>
        public static void Bar(string handler, Button button)
        {
            typeof(FormMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { button, null });
        }

        /// <summary>A click on one of the bar's menu buttons.</summary>
        public static void Bar(string button)
        {
            Bar("menuButton_Click", Get<Button>(main, button));
        }

        /// <summary>Hangs up every line and closes the bar's open view, as a test leaves the bar.</summary>
        public static void Reset()
        {
            Contatto contatto = Get<Contatto>(main, "contatto");
            for (int i = 0; i < contatto.LineStates.Length; i++)
            {
                contatto.setActiveLine(i);
                contatto.hangUp();
            }
            contatto.setActiveLine(0);
            int shown = Get<int>(main, "currentShownIndex");
            if (shown >= 0)
                Bar("menuButton_Click", Get<Button[]>(main, "myMenuButtons")[shown]);
        }

        /// <summary>The far end sends a control command, as the engine's listener does with a received line.</summary>
        public static void Far(Contatto contatto, string command)
        {
            Get<SipEngine.Engine>(contatto, "engine").Command(command);
        }

        /// <summary>Runs the message loop until the condition holds, for at most five seconds.</summary>
        public static bool Pump(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            UiContext context = SynchronizationContext.Current as UiContext;
            Action posted;
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                while (context != null && context.Posted.TryDequeue(out posted))
                    posted();
            }
            return condition();
        }
    }
}
