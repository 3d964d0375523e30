using System.Drawing;
using System.Windows.Forms;

namespace BunsyoEldeniaToDotNetConvert.Cls
{
    /// <summary>
    /// コンバート中の進捗を表示するモードレスのフォーム
    /// </summary>
    public class ProgressBarControl : Form
    {
        private Label _lblMessage = new Label { Dock = DockStyle.Top, Height = 30 };
        private ProgressBar _prgBar = new ProgressBar { Dock = DockStyle.Bottom, Height = 25 };

        public ProgressBarControl()
        {
            Text = "コンバート";
            ClientSize = new Size(360, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            // The bar is added before the label, and docking follows the add order, so swapping
            // these changes the layout.
            Controls.Add(_prgBar);
            Controls.Add(_lblMessage);
        }

        public int Maximum
        {
            get { return _prgBar.Maximum; }
            // Set this before Value. The bar throws when Value falls outside its minimum and
            // maximum.
            set { _prgBar.Maximum = value; }
        }

        public int Value
        {
            get { return _prgBar.Value; }
            // Refresh repaints at once instead of waiting for the message loop.
            set { _prgBar.Value = value; Refresh(); }
        }

        public string Message
        {
            get { return _lblMessage.Text; }
            set { _lblMessage.Text = value; Refresh(); }
        }
    }
}
