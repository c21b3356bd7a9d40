using System;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    static class MessageBoxes
    {
        /// Runs action, closing every modal message box it shows; while none is open, a tick calls step (a user's
        /// answer to a modal form). Returns how many message boxes were shown.
        public static int Close(Action action, Action step = null)
        {
            int shown = 0;
            // A Forms timer ticks through the message loop that a modal box runs, so it fires
            // while action is blocked showing one.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    var boxes = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList();
                    foreach (var box in boxes)
                        box.Close();
                    shown += boxes.Count;
                    // Step only runs when no box is open, so an answer is never given to a form
                    // hidden behind a box.
                    if (boxes.Count == 0)
                        step?.Invoke();
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
