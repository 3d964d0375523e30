/*
 * Menu form that opens FormDelete in one of its three modes, either by button or by typing a code
 * into TbFunc and pressing Enter. Each start method passes appSettings on, hides this form while
 * the modal dialog runs, disposes the dialog and shows this form again, then clears and refocuses
 * TbFunc.
 */
using PrjStaff.Ini;
using System;
using System.Windows.Forms;
using RenvaRel.SYS;

namespace PrjStaff.Maintenanse
{
    public partial class FormMaintenaseMain : Form
    {
        /// <summary>
        /// Passed on to every FormDelete opened here, which reads it while loading; whoever creates
        /// this form must set it first.
        /// </summary>
        public ClsIniSettings appSettings;

        public FormMaintenaseMain()
        {
            InitializeComponent();

        }

        // ********************************************************
        // ボタンＡ「手当データ」
        // ********************************************************
        private void CmdDA_Click(object sender, EventArgs e)
        {
            JidoTeateDelStart();
        }

        // ********************************************************
        // ボタンＢ「勤務状況」
        // ********************************************************
        private void CmdDB_Click(object sender, EventArgs e)
        {
            KinmuJyokyoDelStart();
        }

        // ********************************************************
        // ボタンＣ「年次休暇繰越」
        // ********************************************************
        private void CmdDC_Click(object sender, EventArgs e)
        {
            NenjiKurokosiDelStart();
        }

        // ********************************************************
        // ボタン「終了」
        // ********************************************************
        private void CmdEND_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The SwMode values 0 to 2 must follow the order of strDb and strTitle in FormDelete.
        /// ShowDialog blocks while this form is hidden, until FormDelete closes itself.
        /// </summary>
        private void JidoTeateDelStart(){
            FormDelete f = new FormDelete();
            f.SwMode = 0;
            // Both values must be set before ShowDialog, since FormDelete_Load reads SwMode and
            // appSettings.
            f.appSettings = this.appSettings;
            this.Hide();
            f.ShowDialog();
            // A form shown with ShowDialog is only hidden when it closes, so it is disposed here
            // explicitly.
            f.Dispose();
            this.Show();
            // ボタンクリック時のｔｂ初期化
            SetFocus();
        }
        private void KinmuJyokyoDelStart(){
            FormDelete f = new FormDelete();
            f.SwMode = 1;
            f.appSettings = this.appSettings;
            this.Hide();
            f.ShowDialog();
            f.Dispose();
            this.Show();
            // ボタンクリック時のｔｂ初期化
            SetFocus();
        }
        private void NenjiKurokosiDelStart()
        {
            FormDelete f = new FormDelete();
            f.SwMode = 2;
            f.appSettings = this.appSettings;
            this.Hide();
            f.ShowDialog();
            f.Dispose();
            this.Show();
            // ボタンクリック時のｔｂ初期化
            SetFocus();
        }



        // ********************************************************
        // ファンクション処理
        // ********************************************************
        private void TbFunc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) runs the code typed in TbFunc, with surrounding spaces trimmed.
            // Codes 10, 11, 12 and 99 match the numbers on the buttons; any other text just clears
            // the box.
            if (e.KeyChar == (char)13)
            {
                switch (TbFunc.Text.Trim())
                {
                    case "10":
                        JidoTeateDelStart();
                        // Handled stops further processing of the Enter key; the start method has
                        // already cleared and refocused TbFunc.
                        e.Handled = true;
                        return;
                    case "11":
                        KinmuJyokyoDelStart();
                        e.Handled = true;
                        return;
                    case "12":
                        NenjiKurokosiDelStart();
                        e.Handled = true;
                        return;
                    case "99":
                        this.Close();
                        return;
                }
                // ボタンクリック時のｔｂ初期化
                SetFocus();
            }
        }


        // ********************************************************
        // テキストボックスフォーカスセット
        // ********************************************************
        private void SetFocus()
        {
            // Focus returns to the code box and its text is cleared, ready for the next code.
            TbFunc.Focus();
            TbFunc.ResetText();
        }
    }
}
