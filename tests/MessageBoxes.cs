using System;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    static class MessageBoxes
    {
        /// Runs action, closing every modal message box it shows; returns how many it showed.
        public static int Close(Action action)
        {
            int shown = 0;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        shown++;
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
