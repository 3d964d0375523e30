/*
 * Shows and edits one record of basic school information. On load it reads settings from
 * Sp.config, gets the record through ClsKihon and fills the controls. Every TextChanged handler
 * sets _isChanged, and closing asks whether to save while that flag is set. Saving copies the
 * trimmed control values into a one-row DataTable and wraps it in ClsKihonData. It is inserted
 * when the hidden key number is 0 and updated otherwise. Validating handlers keep focus in a field
 * whose text fails its format check, and Enter moves focus like Tab.
 */
using PrjSP2018Main.Ini;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PrjSP2018Main
{
    public partial class FormKihon : Form
    {
        /// <summary>
        /// Taken from Application.StartupPath, so Sp.config is looked up in the executable's folder
        /// rather than the working directory.
        /// </summary>
        private String AppPath = Application.StartupPath;
        ClsKihon _kihon;
        ClsIniSettingMain appSettingMain;
        private string ConfigPath;
        /// <summary>
        /// Dirty flag. Any control's TextChanged sets it; loading, saving and an allowed close
        /// clear it. It decides whether closing prompts to save.
        /// </summary>
        bool _isChanged;

        public FormKihon()
        {
            InitializeComponent();
        }

        private void FormKihon_Load(object sender, EventArgs e)
        {
            ConfigPath = Path.Combine(AppPath, "Sp.config");

            //iniファイルの読み込み
            ClsIni ini = new ClsIni(ConfigPath);
            appSettingMain = ini.IniSetLoad();



            // 基本データの取得
            _kihon = new ClsKihon(appSettingMain);
            ClsKihonData kihon = _kihon.GetData();

            // データの表示
            SetDataOnForm(kihon);
            // SetDataOnForm fires every TextChanged handler and so sets the flag. It is reset
            // here, or closing a form the user never touched would still ask to save.
            _isChanged = false;

        }

        private void CmdSave_Click(object sender, EventArgs e)
        {

            // The untrimmed text is compared, and both required fields are checked before anything
            // is written.
            if(TxtSchoolName.Text =="" || TxtSchoolno.Text == "")
            {
                MessageBox.Show("学校名と学校番号は必須項目です。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TxtSchoolName.Focus();
                return;

            }


            // データの更新
            DataUpdate();

            _isChanged = false;

            // The handler is detached so that Close does not run the save check a second time
            // after a successful save.
            FormClosing -= FormKihon_FormClosing;
            Close();
            
        }

        private void CmdEnd_Click(object sender, EventArgs e)
        {

            // False only when the user chose Yes but a required field is empty; the form then
            // stays open for correction.
            if (!SaveChkAndCloseBool()) { return; }

            // The FormClosing handler is taken off before Close so that it does not ask a second
            // time: after No the flag is still set.
            FormClosing -= FormKihon_FormClosing;
            Close();
        }

        private void FormKihon_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form open when a Yes answer met empty required
            // fields.
            if (!SaveChkAndCloseBool()) { e.Cancel = true; return; }

            _isChanged = false;
        }

        /// <summary>
        /// Returns true when closing may go on: there were no changes, the user answered No and the
        /// changes are dropped, or the user answered Yes and DataUpdate ran.
        /// </summary>
        private bool SaveChkAndCloseBool()
        {
            if (_isChanged)
            {
                var result = MessageBox.Show("変更されたデータが保存されていません。\n保存して終了しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (TxtSchoolName.Text == "" || TxtSchoolno.Text == "")
                    {
                        MessageBox.Show("学校名と学校番号は必須項目です。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return false;
                    }
                    DataUpdate();
                }
            }

            return true;
        }

        private void SetDataOnForm(ClsKihonData kihonData)
        {
            // The key goes into the hidden TxtKeyNo so that DataUpdate can later choose between
            // insert and update.
            TxtKeyNo.Text = kihonData.Keyno.ToString();
            this.TxtSchoolName.Text = kihonData.Schoolname;
            this.TxtAbbreviation.Text = kihonData.Abbreviation;
            this.TxtHeadmastername.Text = kihonData.Headmastername;
            this.TxtPursername.Text = kihonData.Pursername;
            this.TxtSchoolno.Text = kihonData.Schoolno;
            this.CmbCourse.Text = kihonData.Course;
            this.MtxtPostno.Text = kihonData.Postno;
            this.TxtAddress.Text = kihonData.Address;
            this.TxtTel.Text = kihonData.Tel;
            this.TxtFax.Text = kihonData.Fax;
            this.TxtEmail.Text = kihonData.Email;
        }

        private void DataUpdate()
        {
            // 郵便番号が空欄のときは、空欄登録
            double keyno;
            // A failed parse leaves keyno at 0, so an empty key leads to an insert. For example,
            // "" gives 0 and InsertDB, while "3" gives 3 and UpdateDB.
            Double.TryParse(TxtKeyNo.Text.Trim(), out keyno);
            string postno = "";
            // "   -" is what the "000-0000" mask shows with no digits typed, and it is stored as
            // an empty string. Any other text, even partly filled, is trimmed and stored as it is.
            if (MtxtPostno.Text != "   -")
            {
                postno = MtxtPostno.Text.Trim();
            }

            DataTable dt = new DataTable();
            // The column order must match the argument order of Rows.Add below. The double keyno
            // is put into a long column.
            dt.Columns.Add("keyno", typeof(long));
            dt.Columns.Add("schoolname", typeof(string));
            dt.Columns.Add("abbreviation", typeof(string));
            dt.Columns.Add("headmastername", typeof(string));
            dt.Columns.Add("pursername", typeof(string));
            dt.Columns.Add("schoolno", typeof(string));
            dt.Columns.Add("course", typeof(string));
            dt.Columns.Add("postno", typeof(string));
            dt.Columns.Add("address", typeof(string));
            dt.Columns.Add("tel", typeof(string));
            dt.Columns.Add("fax", typeof(string));
            dt.Columns.Add("email", typeof(string));

            dt.Rows.Add(keyno, TxtSchoolName.Text.Trim(), TxtAbbreviation.Text.Trim(), TxtHeadmastername.Text.Trim(), TxtPursername.Text.Trim(), TxtSchoolno.Text.Trim(), CmbCourse.Text.Trim(),postno,TxtAddress.Text.Trim(), TxtTel.Text.Trim(), TxtFax.Text.Trim(), TxtEmail.Text.Trim());
            
            ClsKihonData kihonData = new ClsKihonData(dt);

            bool isSaved = false;
            string strMessage = "";
            // A key of 0 means no record was loaded, so a new one is inserted.
            if (keyno == 0)
            {
                isSaved = _kihon.InsertDB(kihonData);
                strMessage = "基本情報を登録しました。";
            }
            else
            {
                isSaved = _kihon.UpdateDB(kihonData);
                strMessage = "基本情報を更新しました。";
            }
            // The confirmation appears only when the insert or update reports success.
            if (isSaved)
            {
                MessageBox.Show(strMessage, "登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The flag is cleared whatever isSaved returned, so a later close does not prompt
            // again.
            _isChanged = false;
        }

        /// <summary>
        /// Each TextChanged handler below only marks the form dirty. They also fire while
        /// SetDataOnForm fills the controls.
        /// </summary>
        private void TxtSchoolName_TextChanged(object sender, EventArgs e)
        {

            _isChanged = true;
        }

        private void TxtAbbreviation_TextChanged(object sender, EventArgs e)
        {

            _isChanged = true;
        }

        private void TxtHeadmastername_TextChanged(object sender, EventArgs e)
        {

            _isChanged = true;
        }

        private void TxtPursername_TextChanged(object sender, EventArgs e)
        {

            _isChanged = true;
        }

        private void TxtSchoolno_TextChanged(object sender, EventArgs e)
        {

            _isChanged = true;
        }

        private void CmbCourse_TextChanged(object sender, EventArgs e)
        {
            _isChanged = true;
        }

        private void MtxtPostno_TextChanged(object sender, EventArgs e)
        {

            _isChanged = true;
        }

        private void TxtAddress_TextChanged(object sender, EventArgs e)
        {

            _isChanged = true;
        }

        private void TxtTel_TextChanged(object sender, EventArgs e)
        {

            _isChanged = true;
        }

        private void TxtFax_TextChanged(object sender, EventArgs e)
        {

            _isChanged = true;
        }

        private void TxtEmail_TextChanged(object sender, EventArgs e)
        {

            _isChanged = true;
        }

        // 入力チェック
        private void TxtSchoolno_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double schoolNo;
            // An empty box passes here; the required-field check happens on save.
            if (TxtSchoolno.Text.Trim() == "") { return; }
            // Any text double.TryParse accepts passes, such as "12" or "12.5". Setting Cancel
            // keeps focus in the box until the text parses.
            if (!double.TryParse(TxtSchoolno.Text, out schoolNo))
            {
                MessageBox.Show("学校番号は数字のみ入力可能です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        private void MtxtPostno_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The empty mask is allowed. The pattern is not anchored, but under the mask it
            // matches only when all seven digits are filled: "123-4567" passes, "12 -4567" fails.
            if (MtxtPostno.Text == "   -") { return; }
            if (!Regex.IsMatch(MtxtPostno.Text, @"\d\d\d-\d\d\d\d"))
            {
                MessageBox.Show("郵便番号の入力が正しくありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        private void TxtTel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Hyphens are removed before the digit check, but the length check counts them.
            // "03-1234-5678" has 12 characters and passes; any text of 14 or more characters is
            // rejected, so 13 is the maximum.
            String telresult = TxtTel.Text.Replace("-", "");
            if (telresult == "") { return; }
            if (!Regex.IsMatch(telresult, @"^\d+$"))
            {
                MessageBox.Show("電話番号の入力が正しくありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            if (TxtTel.Text.Length >= 14)
            {
                MessageBox.Show("電話番号の入力桁数がオーバーしています。ハイフン込みの場合最大13文字までです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
        }

        private void TxtFax_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same rules as the telephone field: digits with optional hyphens, and at most 13
            // characters with hyphens included.
            String faxresult = TxtFax.Text.Replace("-", "");
            if (faxresult == "") { return; }
            if (!Regex.IsMatch(faxresult, @"^\d+$"))
            {
                MessageBox.Show("FAX番号の入力が正しくありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            if (TxtFax.Text.Length >= 14)
            {
                MessageBox.Show("FAX番号の入力桁数がオーバーしています。ハイフン込みの場合最大13文字までです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
        }

        private void TxtEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // An empty address is allowed; only non-empty text is checked for format.
            if (TxtEmail.Text.Trim() == "") { return; }
            if (!IsValidMailAddress(TxtEmail.Text.Trim()))
            {
                MessageBox.Show("E-mailの形式が正しくありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        // メールアドレスの形式チェック
        static bool IsValidMailAddress(string address)
        {
            if (String.IsNullOrEmpty(address))
                return false;

            try
            {
                // The MailAddress constructor throws FormatException for malformed text, so
                // reaching the return means it parsed. The object itself is not used.
                var m = new System.Net.Mail.MailAddress(address);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        // Enterキーでタブ移動
        [UIPermission(SecurityAction.Demand, Window = UIPermissionWindow.AllWindows)]
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only a plain or Shift-held Enter is handled; Alt or Ctrl combinations go to the base
            // class. With Shift held, false is passed, so focus moves backward.
            if ((keyData & Keys.KeyCode) == Keys.Enter && (keyData & (Keys.Alt | Keys.Control)) == 0)
            {
                this.ProcessTabKey((keyData & Keys.Shift) != Keys.Shift);
                return true;    // キー入力をここで終了
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
