// Stand-in for PrjDoc.exe (文書システム) and PrjFee.exe (授業料システム), programs of the suite that
// are not in this code; launcher menus 2 and 4 start them. It shows its own name until it is closed.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PrjStandIn
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            string name = Path.GetFileName(Application.ExecutablePath);
            Form form = new Form { Text = name, ClientSize = new Size(400, 120), StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(new Label { Text = name, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 16F) });
            Application.Run(form);
        }
    }
}
