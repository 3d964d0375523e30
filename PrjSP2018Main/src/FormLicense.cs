/*
 * Shows the licence number stored in the current user's registry and registers a new key. Load
 * reads the value named FileName under the subkey FolderName. Save passes the same two names, with
 * the trimmed key, to ClsLicenseKey.Register.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using PrjSP2018Main.Lic;

namespace PrjSP2018Main
{
    /// <summary>
    /// ライセンス設定画面
    /// </summary>
    public partial class FormLicense : Form
    {
        private string FolderName;
        private string FileName;

        public FormLicense(string FolderName, string FileName)
        {
            InitializeComponent();
            this.FolderName = FolderName;
            this.FileName = FileName;
        }

        private void FormLicense_Load(object sender, EventArgs e)
        {
            // 登録済みのライセンスNo.（読み取りのみ）
            using (RegistryKey objRegistryKey = Registry.CurrentUser.OpenSubKey(FolderName, false))
            {
                // A missing subkey or a value that is not a string both leave lictext null, so the
                // label falls back to the unregistered text.
                string lictext = objRegistryKey == null ? null : objRegistryKey.GetValue(FileName) as string;
                LblLicenseNo.Text = lictext == null ? "ライセンス未登録" : "ライセンスNo." + lictext;
            }
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // When Register returns false, the form stays open with focus on the key box so the
            // user can retype it; only success closes the form.
            if (!ClsLicenseKey.Register(FolderName, FileName, TbKey.Text.Trim()))
            {
                MessageBox.Show("ライセンスキーが正しくありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TbKey.Focus();
                return;
            }
            MessageBox.Show("ライセンスを登録しました。", "登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void CmdEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
