using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// State is static and shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RotationConveter.Tests
{
    static class MessageBoxes
    {
        /// <summary>
        /// Runs the action, closing each message box it shows, and returns how many it showed.
        /// </summary>
        public static int CountWhile(Action action)
        {
            int shown = 0;
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Modal && form.Visible).ToArray())
                    {
                        box.Close();
                        shown++;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
