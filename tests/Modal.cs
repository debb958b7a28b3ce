using System;
using System.Reflection;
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
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                    if (Application.OpenForms[i].Modal && Application.OpenForms[i].Visible)
                    {
                        timer.Stop();
                        action(Application.OpenForms[i]);
                        return;
                    }
            };
            timer.Start();
        }

        public static void Answer(DialogResult result)
        {
            Do(form => form.DialogResult = result);
        }

        /// <summary>Clicks the dialog's button whose text starts with the given one.</summary>
        public static void Click(string text)
        {
            Do(form => ((Button)Find(form, c => c is Button && c.Text.StartsWith(text))).PerformClick());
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

        /// <summary>Runs the message loop until the condition holds, for at most five seconds.</summary>
        public static bool Pump(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
                Application.DoEvents();
            return condition();
        }
    }
}
