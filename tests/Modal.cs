using System.Windows.Forms;

// The tests share the phone book and settings files and the one Mono display, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace contatto.Tests
{
    /// <summary>
    /// Test helper: answers the next modal dialog (ShowDialog or MessageBox) with the given result.
    /// </summary>
    static class Modal
    {
        public static void Answer(DialogResult result)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                    if (Application.OpenForms[i].Modal)
                    {
                        timer.Stop();
                        Application.OpenForms[i].DialogResult = result;
                        return;
                    }
            };
            timer.Start();
        }
    }
}
