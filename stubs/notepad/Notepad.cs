// Stand-in for Windows Notepad (notepad.exe). The staff program opens its logs and error lists
// (ConvertLog.txt, Error.Tmp, ErrList.csv, ...) with Notepad, spelled five ways; the script
// "notepad" beside this file, copied under those names into bin/notepad/ (on PATH), starts this
// program, which shows the file it is given, read-only.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

static class Notepad
{
    [STAThread]
    static void Main(string[] args)
    {
        string file = args.Length > 0 ? args[0] : "";
        TextBox box = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        box.Text = File.Exists(file) ? File.ReadAllText(file, Encoding.UTF8) : "";
        Form form = new Form { Text = Path.GetFileName(file) + " - メモ帳", Width = 640, Height = 480 };
        form.Controls.Add(box);
        form.Shown += delegate { box.Select(0, 0); };
        Application.Run(form);
    }
}
