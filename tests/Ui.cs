using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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

        // A form's own (private) methods and fields.
        public const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        // The text of a message box (Mono keeps it in msgbox_text); null for other forms.
        public static string MsgText(Form box) => box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string;

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        // A key pressed in a grid (its edit box hands Tab, Enter and arrows to the grid); the messages it shows are closed and returned.
        public static string Key(DataGridView grid, Keys key)
        {
            string seen = "";
            Answer(() => Call(grid, "ProcessDialogKey", key), box => { seen += MsgText(box); box.Close(); });
            return seen;
        }

        // Text typed into the grid's current cell, then Tab, as the user does; the messages shown on the way.
        public static string TypeInto(DataGridView grid, string text)
        {
            grid.EditingControl.Text = text;
            return Key(grid, Keys.Tab);
        }

        // A mouse click on a grid cell, as the user gives it.
        public static void ClickCell(DataGridView grid, int row, int col)
        {
            var r = grid.GetCellDisplayRectangle(col, row, false);
            var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            Call(grid, "OnMouseDown", e);
            Call(grid, "OnMouseUp", e);
            Call(grid, "OnMouseClick", e);
        }

        public static void Press(Form box, string text)
        {
            All(box).OfType<Button>().First(b => b.Text == text).PerformClick();
        }
    }
}
