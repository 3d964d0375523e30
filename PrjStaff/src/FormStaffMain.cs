/*
 * Runs the staff system menu: a numbered button, or a number typed into TbFunc and confirmed with
 * Enter, opens one of the search, child allowance, master, job title or fiscal year forms. Load
 * reads Sp.config into appSettings and takes strDataSource from it before any form can be opened,
 * and the Start methods copy these and cLog into the new form. Each Start method ends in ShowForm,
 * which hides the menu while the modal form stays open, then disposes the form and returns focus
 * to a cleared TbFunc. Typed numbers call the same Start methods as the buttons, so both paths
 * open the same forms.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PrjStaff.Ini;
using PrjStaff.JidoTeate;
using PrjStaff.Maintenanse;
using PrjStaff.Search;
using PrjStaff.SyokiSettei;
using PrjStaff.SyokuMeiConvert;
using RenvaRel.Log;

namespace PrjStaff
{
    /// <summary>
    /// 職員システムのメニュー。番号のボタンか、TbFunc に番号を入れて Enter で画面を開く。
    /// 開く画面には、持っているものだけ appSettings, cLog, strDataSource, TableNo を渡す。
    /// </summary>
    public partial class FormStaffMain : Form
    {
        /// <summary>
        /// Null until FormStaffMain_Load runs; it is handed to the child forms that take settings.
        /// </summary>
        public ClsIniSettings appSettings;
        public ClsLog cLog = new ClsLog();
        /// <summary>
        /// Empty until Load fills it from appSettings; it is passed to the forms that take a data
        /// source string instead of appSettings.
        /// </summary>
        public string strDataSource = "";

        public FormStaffMain()
        {
            InitializeComponent();
        }

        private void FormStaffMain_Load(object sender, EventArgs e)
        {
            // 設定は実行ファイルと同じフォルダの Sp.config
            appSettings = new ClsIni(Path.Combine(Application.StartupPath, "Sp.config")).IniLoad();
            // Must follow the IniLoad call above, because the data source is read from the loaded
            // settings.
            strDataSource = appSettings.GetDataSource();
            // Logging is set up in the executable's folder before the first LogOut call.
            cLog.Init(Application.StartupPath);
            cLog.LogOut("FormStaffMain Start");
        }

        // ********************************************************
        // ボタン
        // ********************************************************
        private void CmdStaff_Click(object sender, EventArgs e)
        {
            SrchStaffStart(0);
        }
        private void CmdFuyo_Click(object sender, EventArgs e)
        {
            SrchStaffStart(1);
        }
        private void CmdKinmu_Click(object sender, EventArgs e)
        {
            SrchStaffStart(2);
        }
        private void CmdKurikosi_Click(object sender, EventArgs e)
        {
            SrchStaffStart(3);
        }
        private void CmdJido_Click(object sender, EventArgs e)
        {
            JidoStart();
        }
        // 初期設定：Tag が FormMaster の TableNo
        private void CmdMaster_Click(object sender, EventArgs e)
        {
            // The button's Tag must be a string holding an integer, and it becomes FormMaster's
            // TableNo as is, while typed numbers are first lowered by 20; a Tag of "7" opens the
            // same table as typing 27.
            MasterStart(int.Parse((string)((Button)sender).Tag));
        }
        private void CmdSyokuMei_Click(object sender, EventArgs e)
        {
            SyokuMeiConvertStart();
        }
        private void CmdNendo_Click(object sender, EventArgs e)
        {
            NendoStart();
        }
        private void CmdEND_Click(object sender, EventArgs e)
        {
            cLog.LogOut("FormStaffMain End");
            this.Close();
        }

        // ********************************************************
        // 各画面の起動
        // ********************************************************
        // 1～4：職員台帳・扶養台帳・勤務状況・年次休暇繰越（FormSrchStaff、TableNo 0～3）
        private void SrchStaffStart(int tableNo)
        {
            FormSrchStaff f = new FormSrchStaff();
            f.TableNo = tableNo;
            f.appSettings = appSettings;
            f.cLog = cLog;
            ShowForm(f);
        }
        // 5：児童手当（FormJidoSrch）
        private void JidoStart()
        {
            FormJidoSrch f = new FormJidoSrch();
            f.appSettings = appSettings;
            f.TableNo = 0;
            f.cLog = cLog;
            f.strDataSource = strDataSource;
            ShowForm(f);
        }
        // 20～35：初期設定（FormMaster、TableNo 0～15）
        private void MasterStart(int tableNo)
        {
            FormMaster f = new FormMaster();
            f.TableNo = tableNo;
            f.strDataSource = strDataSource;
            f.cLog = cLog;
            ShowForm(f);
        }
        // 6：職名変更
        private void SyokuMeiConvertStart()
        {
            FormSyokuMeiConvert f = new FormSyokuMeiConvert();
            f.appSettings = appSettings;
            f.cLog = cLog;
            ShowForm(f);
        }
        // 7：年度更新
        private void NendoStart()
        {
            FormMaintenaseMain f = new FormMaintenaseMain();
            f.appSettings = appSettings;
            ShowForm(f);
        }
        // メニューを隠して画面を開き、閉じたら戻る
        private void ShowForm(Form f)
        {
            // The menu stays hidden while ShowDialog blocks, so only the opened form is visible.
            this.Hide();
            f.ShowDialog();
            // Close only hides a modal form: disposing it here also frees the message boxes it owns.
            f.Dispose();
            this.Show();
            // Clears the number just used, so the next entry starts empty.
            SetFocus();
        }

        // ********************************************************
        // ファンクション処理
        // ********************************************************
        private void TbFunc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter (character 13) acts here; every other key returns unhandled, so the text
            // box accepts it as usual.
            if (e.KeyChar != (char)13)
            {
                return;
            }
            string strNo = TbFunc.Text.Trim();
            // Marks Enter as handled, so the text box does not process it further.
            e.Handled = true;
            switch (strNo)
            {
                case "1":
                    SrchStaffStart(0);
                    return;
                case "2":
                    SrchStaffStart(1);
                    return;
                case "3":
                    SrchStaffStart(2);
                    return;
                case "4":
                    SrchStaffStart(3);
                    return;
                case "5":
                    JidoStart();
                    return;
                case "6":
                    SyokuMeiConvertStart();
                    return;
                case "7":
                    NendoStart();
                    return;
                case "99":
                    // 99 reuses the End button's handler, so the log line is written before the
                    // menu closes.
                    CmdEND_Click(sender, e);
                    return;
            }
            int iNo;
            // Numbers not matched by the switch are tried as master tables: 20 to 35 map to
            // TableNo 0 to 15, so 27 opens TableNo 7.
            if (int.TryParse(strNo, out iNo) && iNo >= 20 && iNo <= 35)
            {
                MasterStart(iNo - 20);
                return;
            }
            // Any other input, including empty or non-numeric text, opens nothing and only clears
            // and refocuses the box.
            SetFocus();
        }

        // ********************************************************
        // テキストボックスフォーカスセット
        // ********************************************************
        private void SetFocus()
        {
            TbFunc.Focus();
            TbFunc.ResetText();
        }
    }
}
