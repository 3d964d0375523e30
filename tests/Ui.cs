using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Forms share one display and one message loop: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Answers the message boxes and dialogs that a call opens, from a timer that ticks in their modal loop.
    public static class Ui
    {
        public static T Answer<T>(Func<T> call, Action<Form> answer, Action<string> seen = null)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (box == null) return;
                seen?.Invoke(string.Join(" ", box.Text, string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text))));
                answer(box);
            };
            timer.Start();
            try { return call(); } finally { timer.Stop(); timer.Dispose(); }
        }
    }
}
