/*
 * Main menu form that checks a licence value in the current user's registry, reads database and
 * folder settings from Sp.config, and then starts one of four external subsystem programs or opens
 * a modal settings form. Load fixes the session identity (UserName, AdminFlag) first. Next,
 * SpConfigChk writes a default Sp.config if none exists, LicenseCheck sets LicenseFlg and the
 * menu's visibility, IniLoad fills the Tb* path fields, and UserAuthoritySet adjusts the buttons
 * for the user's role. Every launch and settings action calls IniLoad again, so changes saved by
 * the settings forms take effect without a restart. Menus are chosen either by button or by typing
 * a number into TbFunc and pressing Enter, and the two routes apply different checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using PrjSP2018Main.Ini;

namespace PrjSP2018Main
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Registry subkey under the current user hive. LicenseCheck opens it read-only, and
        /// FormLicense receives it together with FileName.
        /// </summary>
        private string FolderName = @"Software\Landarix\SP2018Main";
        /// <summary>
        /// Name of the registry value inside FolderName that holds the licence text. Whether this
        /// value exists is what decides LicenseFlg.
        /// </summary>
        private string FileName = "InstallKey";
        /// <summary>
        /// Licence text last read from the registry, shown after "ライセンスNo." in LblVersion. It is
        /// only overwritten when the subkey exists, so a missing subkey leaves the earlier text
        /// here.
        /// </summary>
        private string lictext = "";
        /// <summary>
        /// Set only by LicenseCheck: 1 when the licence value is present, 0 otherwise. It gates
        /// menus 1–5, 7 and 8 when they are chosen from the keyboard, and it decides the first
        /// branch of UserAuthoritySet.
        /// </summary>
        private int LicenseFlg;
        /// <summary>
        /// Authority1 column of the first user row. A value of exactly 1 makes the session an
        /// administrator.
        /// </summary>
        private long Authority1;
        /// <summary>
        /// True for the built-in "admin" session (no user table) or when Authority1 is 1. Keyboard
        /// menus 7 and 8 require it, and UserAuthoritySet chooses its layout from it.
        /// </summary>
        private bool AdminFlag;

        /// <summary>
        /// These fields start empty and are filled only by IniLoad. If Load returns early because
        /// there is no licence, they stay empty until a later action calls IniLoad.
        /// </summary>
        private string TbFlName1 = "";   //授業料システム　フォルダ名
        private string TbDBName1 = "";   //授業料システム　データベース名
        private string TbFlName2 = "";   //生徒システム　　フォルダ名
        private string TbDBName2 = "";   //生徒システム　　データベース名
        private string TbFlName3 = "";   //文書システム　　フォルダ名
        private string TbDBName3 = "";   //文書システム　　データベース名
        private string TbFlName4 = "";   //職員システム　　フォルダ名
        private string TbDBName4 = "";   //職員システム　　データベース名
        private string TbKihonDBName = "";   //基本設定データベース名
        private string TbUserDBName = "";   //ユーザー名データベース
        private string TbDBPath = "";   //データベースパス
        private string TbSystemPath = "";   //システム格納フォルダ
        private string TbDBNameStSotu = "";  //卒業生用データベース名
        private string TbDBPathStSotu = "";  //卒業生データベースパス

        /// <summary>
        /// Load adds one bullet line here for each menu whose database file is missing.
        /// FormMain_Shown displays the whole list once if it is not empty.
        /// </summary>
        private string pathErrMsg = "";  //パス読み込みエラーメッセージ
        /// <summary>
        /// Either "admin" (no user table was passed) or the UserName from the login row. The
        /// literal "admin" disables the four subsystem buttons and blocks keyboard menus 1–4.
        /// </summary>
        private string UserName = "";
        /// <summary>
        /// Folder containing the running executable. Sp.config is expected to sit directly inside
        /// it.
        /// </summary>
        private string AppPath = Application.StartupPath;
        /// <summary>
        /// Full path of Sp.config. Load sets it, and BasicStart, InitialStart and UserStart set it
        /// again before calling IniLoad, because ClsIni is built from this path.
        /// </summary>
        private string ConfigPath;
        /// <summary>
        /// Parent of the startup folder, used for the default settings. For example, if the program
        /// starts in ...\Apps\Main, CurrentPath is ...\Apps, the default database folder is
        /// ...\Apps\DB and the default system path is ...\Apps.
        /// </summary>
        private string CurrentPath = Path.GetFullPath(Path.Combine(
                   Application.StartupPath, ".."));
        /// <summary>
        /// Settings object from the last IniLoad. KihonLoad passes it to ClsKihon, so IniLoad must
        /// have run before KihonLoad.
        /// </summary>
        private ClsIniSettingMain appSettingMain;
        private ClsIni objIni;
        /// <summary>
        /// Login result. A null value means the form was built without a user and is treated as the
        /// "admin" session.
        /// </summary>
        private DataTable _userTable;

        private ClsKihon _kihon;

        /// <summary>
        /// Leaves _userTable null, so FormMain_Load runs the session as "admin" with AdminFlag set.
        /// </summary>
        public FormMain()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Keeps the login table. Load reads only its first row.
        /// </summary>
        public FormMain(DataTable userTable)
        {
            this.InitializeComponent();
            _userTable = userTable;
        }

        /// <summary>
        /// Runs once before the form is first shown. It fixes the identity, makes sure Sp.config
        /// exists, checks the licence, and then (only if licensed) loads the paths, applies the
        /// role layout and checks the basic-settings and user databases.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // ユーザー名取得
            AdminFlag = false;
            // マスクラベル消去
            LblMask.Text = "";
            LblMask.Visible = false;
            // ユーザー表示
            LblUserName.Text = "";

            if (_userTable == null)
            {
                UserName = "admin";
                AdminFlag = true;
            }
            else
            {
                // Reads only row 0. The table must therefore hold at least one row, with a string
                // UserName column and an Int64 Authority1 column.
                UserName = _userTable.Rows[0].Field<string>("UserName");
                Authority1 = _userTable.Rows[0].Field<Int64>("Authority1");
                // Only the value 1 grants administrator status. Any other value, for example 2,
                // gives a general user.
                if (Authority1 == 1)
                {
                    AdminFlag = true;
                }
                else
                {
                    AdminFlag = false;
                }
            }

            //iniファイルのパス
            ConfigPath = Path.Combine(AppPath, @"Sp.config");

            // iniファイルの有無
            SpConfigChk();


            // ライセンスチェック
            LicenseCheck();
            // Without a licence, Load stops here. IniLoad, UserAuthoritySet and the database
            // checks are skipped, so the Tb* fields stay empty, LblUserName stays blank and
            // pathErrMsg stays empty, which means Shown displays no message.
            if (LicenseFlg != 1)
            {
                return;
            }

            // パスファイル読み込み
            IniLoad();

            // ユーザー権限設定
            UserAuthoritySet();

            //5：基本設定データベースの存在チェック
            string strKihonDBFile = Path.Combine(TbDBPath, TbKihonDBName);
            // DBFileChk returns true when the file is absent. A missing basic-settings database
            // therefore disables menu 5 and records it in pathErrMsg; otherwise the school name is
            // loaded.
            if (DBFileChk(strKihonDBFile) == true)
            {
                CmdBasic.Enabled = false;
                pathErrMsg = pathErrMsg + "・ 5：基本情報設定" + "\n";
            }
            else
            {
                KihonLoad();
            }

            //8：ユーザーデータベースの存在チェック
            string strUserDBFile = Path.Combine(TbDBPath, TbUserDBName);
            // Same check for the user database. A missing file disables menu 8; an existing one
            // needs no loading here.
            if (DBFileChk(strUserDBFile) == true)
            {
                CmdUser.Enabled = false;
                pathErrMsg = pathErrMsg + "・ 8：ユーザー登録" + "\n";
            }

        }

        /// <summary>
        /// Shown fires after the form is first displayed, so the error list appears on top of the
        /// visible menu rather than before it.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            if (pathErrMsg != "")
            {
                MessageBox.Show("データベース設定エラー\n\n"
                                + pathErrMsg
                                + "\n上記メニューは使用できません。"
                                + "\nデータベース設定を確認して下さい。\n\n",
                                "情報",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        private void CmdEND_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Buttons 1–4 call the launch routines directly, without the licence and "admin" test that
        /// TbFunc_KeyPress applies. They rely on the Visible and Enabled states set by LicenseCheck
        /// and UserAuthoritySet.
        /// </summary>
        private void CmdStudent_Click(object sender, EventArgs e)
        {
            StudentStart();
        }

        private void CmdDoc_Click(object sender, EventArgs e)
        {
            DocStart();
        }

        private void CmdStaff_Click(object sender, EventArgs e)
        {
            StaffStart();
        }

        private void CmdFee_Click(object sender, EventArgs e)
        {
            FeeStart();
        }

        private void CmdBasic_Click(object sender, EventArgs e)
        {
            BasicStart();
        }

        private void CmdLicense_Click(object sender, EventArgs e)
        {
            LicenseStart();
        }

        private void CmdIni_Click(object sender, EventArgs e)
        {
            InitialStart();
        }
        private void CmdUser_Click(object sender, EventArgs e)
        {
            UserStart();
        }
        /// <summary>
        /// Returns focus to the number box and clears it, so the next typed menu number starts from
        /// empty text.
        /// </summary>
        private void SetFocus()
        {
            TbFunc.Focus();
            TbFunc.ResetText();
        }

        /// <summary>
        /// Launches the student program. It reloads the settings, then checks in order the database
        /// file, the system folder and the executable. The first missing item shows a message and
        /// stops. On success the menu hides while the program runs and reappears when it exits.
        /// </summary>
        private void StudentStart()
        {

            // Reads Sp.config again, so paths changed in the database settings form since startup
            // are used.
            IniLoad();

            //生徒システムのデータベース存在チェック
            string strFlName = System.IO.Path.Combine(TbDBPath, TbDBName2);
            if (DBFileChk(strFlName) == true)
            {
                MessageBox.Show("データベース設定エラー\n\n"
                            + "1:生徒システムは使用できません。"
                            + "\nデータベース設定を確認して下さい。\n\n",
                            "情報",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                SetFocus();
                return;
            }
            //生徒システムのフォルダ存在チェック
            string strSystemFolder = Path.Combine(TbSystemPath, TbFlName2);
            // FlChk returns true when the folder is missing.
            if (FlChk(strSystemFolder) == true)
            {
                MessageBox.Show("システムフォルダ設定エラー\n\n"
                              + "1:生徒システムは使用できません。"
                              + "\nデータベース設定を確認して下さい。\n\n",
                              "情報",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                SetFocus();
                return;
            }
            string SchoolAppPath;
            // With the defaults written by Save_SettingMain(0), this is
            // ...\Apps\生徒\PrjStudent.exe, and the database checked above is
            // ...\Apps\DB\DbStudent.db.
            SchoolAppPath = Path.Combine(TbSystemPath, Path.Combine(TbFlName2, @"PrjStudent.exe"));


            if (FileChk(SchoolAppPath) == true)
            {
                MessageBox.Show("システムファイルエラー"
                              + "\n PrjStudent.exeがみつかりません"
                              + "\n\n1:生徒システムは使用できません。"
                              + "\nデータベース設定を確認して下さい。\n\n",
                              "情報",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                SetFocus();
                return;
            }

            // Hidden rather than closed, so the same form instance and its state return after the
            // child program ends.
            this.Hide();

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = SchoolAppPath;


            p.Start();
            // Blocks the UI thread until the child exits. The hidden menu handles no input or
            // repaint until then.
            p.WaitForExit();
            p.Dispose();

            this.Show();
            SetFocus();

        }
        /// <summary>
        /// Same three checks and hide/wait/show sequence as StudentStart, using the third
        /// folder/database pair and PrjDoc.exe.
        /// </summary>
        private void DocStart()
        {
            IniLoad();

            //文書システムのデータベース存在チェック
            string strFlName = System.IO.Path.Combine(TbDBPath, TbDBName3);
            if (DBFileChk(strFlName) == true)
            {
                MessageBox.Show("データベース設定エラー\n\n"
                            + "2:文書システムは使用できません。"
                            + "\nデータベース設定を確認して下さい。\n\n",
                            "情報",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                SetFocus();
                return;
            }
            //文書システムのフォルダ存在チェック
            string strSystemFolder = Path.Combine(TbSystemPath, TbFlName3);
            if (FlChk(strSystemFolder) == true)
            {
                MessageBox.Show("システムフォルダ設定エラー\n\n"
                              + "2:文書システムは使用できません。"
                              + "\nデータベース設定を確認して下さい。\n\n",
                              "情報",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                SetFocus();
                return;
            }

            string SchoolAppPath;
            // With the defaults this is ...\Apps\文書\PrjDoc.exe, checked against the database
            // ...\Apps\DB\02bunsho.db.
            SchoolAppPath = Path.Combine(TbSystemPath, Path.Combine(TbFlName3, @"PrjDoc.exe"));

            if (FileChk(SchoolAppPath) == true)
            {
                MessageBox.Show("システムファイルエラー"
                              + "\n PrjDoc.exeがみつかりません"
                              + "\n\n2:文書システムは使用できません。"
                              + "\nデータベース設定を確認して下さい。\n\n",
                              "情報",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                SetFocus();
                return;
            }

            this.Hide();

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = SchoolAppPath;

            p.Start();
            p.WaitForExit();
            p.Dispose();

            this.Show();
            SetFocus();

        }

        /// <summary>
        /// Same sequence as StudentStart for the staff program, using the fourth folder/database
        /// pair and PrjStaff.exe.
        /// </summary>
        private void StaffStart()
        {
            IniLoad();

            //職員システムのデータベース存在チェック
            string strFlName = System.IO.Path.Combine(TbDBPath, TbDBName4);
            if (DBFileChk(strFlName) == true)
            {
                MessageBox.Show("データベース設定エラー\n\n"
                            + "3:職員システムは使用できません。"
                            + "\nデータベース設定を確認して下さい。\n\n",
                            "情報",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                SetFocus();
                return;
            }
            //職員システムのフォルダ存在チェック
            string strSystemFolder = Path.Combine(TbSystemPath, TbFlName4);
            if (FlChk(strSystemFolder) == true)
            {
                MessageBox.Show("システムフォルダ設定エラー\n\n"
                              + "3:職員システムは使用できません。"
                              + "\nデータベース設定を確認して下さい。\n\n",
                              "情報",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                SetFocus();
                return;
            }

            string SchoolAppPath;
            SchoolAppPath = Path.Combine(TbSystemPath, Path.Combine(TbFlName4, @"PrjStaff.exe"));

            if (FileChk(SchoolAppPath) == true)
            {
                MessageBox.Show("システムファイルエラー"
                              + "\n PrjStaff.exeがみつかりません"
                              + "\n\n3:職員システムは使用できません。"
                              + "\nデータベース設定を確認して下さい。\n\n",
                              "情報",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                SetFocus();
                return;
            }

            this.Hide();

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = SchoolAppPath;

            p.Start();
            p.WaitForExit();
            p.Dispose();

            this.Show();
            SetFocus();

        }

        /// <summary>
        /// Menu 4 uses the first folder/database pair (TbFlName1/TbDBName1) and PrjFee.exe, with
        /// the same checks and sequence as StudentStart.
        /// </summary>
        private void FeeStart()
        {
            IniLoad();

            //授業料システムのデータベース存在チェック
            string strFlName = System.IO.Path.Combine(TbDBPath, TbDBName1);
            if (DBFileChk(strFlName) == true)
            {
                MessageBox.Show("データベース設定エラー\n\n"
                            + "4:授業料システムは使用できません。"
                            + "\nデータベース設定を確認して下さい。\n\n",
                            "情報",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                SetFocus();
                return;
            }
            //授業料システムのフォルダ存在チェック
            string strSystemFolder = Path.Combine(TbSystemPath, TbFlName1);
            if (FlChk(strSystemFolder) == true)
            {
                MessageBox.Show("システムフォルダ設定エラー\n\n"
                              + "4:授業料システムは使用できません。"
                              + "\nデータベース設定を確認して下さい。\n\n",
                              "情報",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                SetFocus();
                return;
            }

            string SchoolAppPath;
            SchoolAppPath = Path.Combine(TbSystemPath, Path.Combine(TbFlName1, @"PrjFee.exe"));

            if (FileChk(SchoolAppPath) == true)
            {
                MessageBox.Show("システムファイルエラー"
                              + "\n PrjFee.exeがみつかりません"
                              + "\n\n4:授業料システムは使用できません。"
                              + "\nデータベース設定を確認して下さい。\n\n",
                              "情報",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                SetFocus();
                return;
            }

            this.Hide();

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = SchoolAppPath;

            p.Start();
            p.WaitForExit();
            p.Dispose();

            this.Show();
            SetFocus();

        }

        /// <summary>
        /// Opens the basic-settings form only if its database exists, then refreshes the school
        /// name. On both paths it reruns LicenseCheck and UserAuthoritySet before returning focus.
        /// </summary>
        private void BasicStart()
        {
            ConfigPath = Path.Combine(AppPath, @"Sp.config");
            IniLoad();

            //基本設定データベースの存在チェック
            string strFlName = Path.Combine(TbDBPath, TbKihonDBName);
            // A false result means the file exists.
            if (DBFileChk(strFlName) == false)
            {
                this.Hide();
                FormKihon frmKihon = new FormKihon();
                frmKihon.ShowDialog();
                // Close only hides a modal form: disposing it here also frees the message boxes it owns.
                frmKihon.Dispose();

                // Reloads the school name after the dialog closes, so edits made there appear in
                // LblSchoolName at once.
                KihonLoad();
                this.Show();
            }
            else
            {
                MessageBox.Show("データベースがみつからないため、"
                              + "\n5:基本情報設定は使用できません。"
                              + "\nデータベース設定を確認して下さい。\n\n",
                              "情報",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information);

            }
            // ライセンスチェック
            LicenseCheck();
            // ユーザー権限設定
            UserAuthoritySet();

            SetFocus();
        }

        /// <summary>
        /// Covers the menu with LblMask while the licence dialog is open, then rechecks the licence
        /// and re-applies the role layout before removing the cover.
        /// </summary>
        private void LicenseStart()
        {

            LblMask.Visible = true;
            // LblMask sits at y 74. A height of 575 takes it to y 649, past the 613-pixel client
            // area, so it covers everything below the title band.
            LblMask.Height = 575;

            // The dialog gets the same registry key and value name, so the LicenseCheck that
            // follows sees whatever it stored.
            FormLicense licenseForm =
                new FormLicense(FolderName, FileName);
            licenseForm.ShowDialog();
            licenseForm.Dispose();
            // LicenseCheck sets blanket visibility first, and UserAuthoritySet then overrides it
            // per role. Running them in the other order would lose the role rules.
            LicenseCheck();
            // ユーザー権限設定
            UserAuthoritySet();

            LblMask.Height = 10;
            LblMask.Visible = false;
            SetFocus();
        }

        /// <summary>
        /// Opens the database settings dialog under the mask, then reloads Sp.config, rechecks the
        /// licence and role, and re-enables menus 5 and 8 if their databases now exist.
        /// </summary>
        private void InitialStart()
        {
            LblMask.Visible = true;
            LblMask.Height = 575;

            FormDbSet IniForm = new FormDbSet();
            IniForm.ShowDialog();
            IniForm.Dispose();

            // The dialog may have rewritten Sp.config, so the path and fields are refreshed before
            // any check.
            ConfigPath = Path.Combine(AppPath, @"Sp.config");
            IniLoad();

            LicenseCheck();
            // ユーザー権限設定
            UserAuthoritySet();

            //基本設定データベースの存在チェック
            string strKihonDBFile = Path.Combine(TbDBPath, TbKihonDBName);
            // These checks only enable buttons. A menu disabled during Load becomes usable once
            // its database appears at the new path, while pathErrMsg keeps its original text.
            if (DBFileChk(strKihonDBFile) == false)
            {
                CmdBasic.Enabled = true;
            }
            //ユーザーデータベースの存在チェック
            string strUserDBFile = Path.Combine(TbDBPath, TbUserDBName);
            if (DBFileChk(strUserDBFile) == false)
            {
                CmdUser.Enabled = true;
            }

            LblMask.Height = 10;
            LblMask.Visible = false;
            SetFocus();

        }

        /// <summary>
        /// Opens the user master form only if the user database exists, then reruns LicenseCheck
        /// and UserAuthoritySet on both paths.
        /// </summary>
        private void UserStart()
        {
            ConfigPath = Path.Combine(AppPath, @"Sp.config");
            IniLoad();

            //ユーザーデータベースの存在チェック
            string strFlName = Path.Combine(TbDBPath, TbUserDBName);
            if (DBFileChk(strFlName) == false)
            {
                this.Hide();
                FormUserMaster frmUserMaster = new FormUserMaster();
                frmUserMaster.ShowDialog();
                frmUserMaster.Dispose();
                this.Show();
            }
            else
            {
                MessageBox.Show("データベースがみつからないため、"
                              + "\n8:ユーザー登録は使用できません。"
                              + "\nデータベース設定を確認して下さい。\n\n",
                              "情報",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information);

            }
            // ライセンスチェック
            LicenseCheck();
            // ユーザー権限設定
            UserAuthoritySet();
            SetFocus();
        }
        /// <summary>
        /// Keyboard route to the menus: the number typed into TbFunc is acted on when Enter is
        /// pressed.
        /// </summary>
        private void TbFunc_KeyPress(object sender,
                                     KeyPressEventArgs e)
        {

            // Only Enter (character 13) triggers a menu. Other keys are typed into the box
            // normally.
            if (e.KeyChar == (char)13)
            {

                // Trimmed, so input such as " 3 " still selects menu 3.
                switch (TbFunc.Text.Trim())
                {
                    // 生徒システム
                    case "1":
                        // Menus 1–4 need a licence and a user other than "admin". For example, the
                        // "admin" session with a licence only gets the box cleared. The single &
                        // evaluates both sides, which has no side effect here.
                        if (LicenseFlg == 1 & UserName != "admin")
                        {
                            StudentStart();
                            e.Handled = true;
                        }
                        else
                        {
                            SetFocus();
                        }
                        break;
                    // 文書システム
                    case "2":
                        if (LicenseFlg == 1 & UserName != "admin")
                        {
                            DocStart();
                            e.Handled = true;
                        }
                        else
                        {
                            SetFocus();
                        }
                        break;
                    // 職員システム
                    case "3":
                        if (LicenseFlg == 1 & UserName != "admin")
                        {
                            StaffStart();
                            e.Handled = true;
                        }
                        else
                        {
                            SetFocus();
                        }
                        break;
                    // 授業料システム
                    case "4":
                        if (LicenseFlg == 1 & UserName != "admin")
                        {
                            FeeStart();
                            e.Handled = true;
                        }
                        else
                        {
                            SetFocus();
                        }
                        break;
                    // 基本情報設定
                    case "5":
                        // Menu 5 needs only the licence, so general users can open it from the
                        // keyboard.
                        if (LicenseFlg == 1)
                        {
                            BasicStart();
                            e.Handled = true;
                        }
                        else
                        {
                            SetFocus();
                        }
                        break;
                    // ライセンス設定
                    case "6":
                        // Menu 6 has no condition, so a licence can be entered even when
                        // LicenseFlg is 0.
                        LicenseStart();
                        e.Handled = true;
                        SetFocus();

                        break;
                    // データベース設定
                    case "7":
                        // Menus 7 and 8 need both a licence and AdminFlag.
                        if (LicenseFlg == 1 & AdminFlag == true)
                        {
                            InitialStart();
                            e.Handled = true;
                        }
                        else
                        {
                            SetFocus();
                        }

                        break;
                    // ユーザー登録
                    case "8":
                        if (LicenseFlg == 1 & AdminFlag == true)
                        {
                            UserStart();
                            e.Handled = true;
                        }
                        else
                        {
                            SetFocus();
                        }

                        break;
                    // 終了
                    case "99":
                        //終了
                        this.Dispose();
                        break;
                    // Any other text, including an empty box, just clears the input.
                    default:
                        SetFocus();
                        break;
                }
            }
        }
        /// <summary>
        /// Derives LicenseFlg from the registry and sets the menu's Visible and Enabled states to
        /// match. CmdLicense is never changed here, so it keeps whatever visibility it had before.
        /// </summary>
        private void LicenseCheck()
        {
            RegistryKey objRegistryKey;

            // The second argument false opens the key read-only. A null result means the subkey
            // does not exist.
            objRegistryKey =
                Registry.CurrentUser.OpenSubKey(
                                       (FolderName),
                                       false);

            if (objRegistryKey == null)
            {
                LicenseFlg = 0;
            }
            else
            {
                // The cast requires the value to be stored as a string. A missing value name
                // yields null.
                lictext = (string)objRegistryKey.GetValue(FileName);
                objRegistryKey.Close();
                // Only the presence of the value is tested. Any stored text counts as licensed and
                // is used just for display.
                if (lictext == null)
                {
                    LicenseFlg = 0;
                }
                else
                {
                    LicenseFlg = 1;
                }

            }

            // ライセンスによるメニュー権限設定
            if (LicenseFlg == 0)
            {
                CmdStudent.Visible = false;
                CmdDoc.Visible = false;
                CmdFee.Visible = false;
                CmdStaff.Visible = false;
                CmdBasic.Visible = false;
                CmdIni.Visible = false;
                CmdUser.Visible = false;
                // A space, not "": Mono unmaps an empty AutoSize label, and later labels then cover 6, 99 and TbFunc.
                LblVersion.Text = " ";
            }
            else
            {
                CmdStudent.Visible = true;
                CmdDoc.Visible = true;
                CmdFee.Visible = true;
                CmdStaff.Visible = true;
                CmdBasic.Visible = true;
                CmdIni.Visible = true;
                CmdUser.Visible = true;
                LblVersion.Text = "ライセンスNo." + lictext;

                // Even with a licence, the "admin" session (or an empty name) cannot start the
                // four subsystem programs from the buttons.
                if (string.IsNullOrEmpty(UserName) || UserName == "admin")
                {
                    CmdStudent.Enabled = false;
                    CmdDoc.Enabled = false;
                    CmdFee.Enabled = false;
                    CmdStaff.Enabled = false;

                }

            }
        }

        /// <summary>
        /// Copies every setting from Sp.config into the Tb* fields and publishes the user database
        /// path for use outside this form.
        /// </summary>
        private void IniLoad()
        {
            string FlNameUser = "";

            //Iniファイル読取り
            objIni = new ClsIni(ConfigPath);
            // ClsIni is built from ConfigPath, so ConfigPath must be set before this call.
            appSettingMain = objIni.IniSetLoad();

            TbFlName1 = appSettingMain.xmlFolderNameJu;   //授業料システム　フォルダ名
            TbDBName1 = appSettingMain.xmlDBNameJu;   //授業料システム　データベース名
            TbFlName2 = appSettingMain.xmlFolderNameSt;   //生徒システム　　フォルダ名
            TbDBName2 = appSettingMain.xmlDBNameSt;   //生徒システム　　データベース名
            TbFlName3 = appSettingMain.xmlFolderNameBu;   //文書システム　　フォルダ名
            TbDBName3 = appSettingMain.xmlDBNameBu;   //文書システム　　データベース名
            TbFlName4 = appSettingMain.xmlFolderNameSf;   //職員システム　　フォルダ名
            TbDBName4 = appSettingMain.xmlDBNameSf;   //職員システム　　データベース名
            TbKihonDBName = appSettingMain.xmlDBNameKihon;   //基本設定データベース名
            TbUserDBName = appSettingMain.xmlDBNameUser;   //ユーザー名データベース
            TbDBPath = appSettingMain.xmlDBPath;   //データベースパス
            TbSystemPath = appSettingMain.xmlSystemPath;  //システム格納フォルダ
            TbDBNameStSotu = appSettingMain.xmlDBNameStSotugyo;  //卒業生用データベース名
            TbDBPathStSotu = appSettingMain.xmlDBPathStSotugyo;  //卒業生データベースパス

            string FlPathUser = appSettingMain.xmlDBPath;
            FlNameUser = appSettingMain.xmlDBNameUser;

            // StaticDB is static, so this combined path (for example ...\Apps\DB\User.db) stays in
            // effect for the whole process until the next IniLoad or save.
            StaticDB.UserDBPathName = Path.Combine(FlPathUser,
                                                   FlNameUser);

        }
        /// <summary>
        /// Writes the default settings only when Sp.config does not exist, so an existing file is
        /// never overwritten here.
        /// </summary>
        private void SpConfigChk()
        {
            // DBファイルの有無
            if (File.Exists(ConfigPath) == false)
            {

                // Iniファイル保存
                Save_SettingMain(0);
            }

        }
        private void Save_SettingMain(int I)
        {
            Dictionary<string, string> dic =
                new Dictionary<string, string>();
            string FlPathUser = "";
            string FlNameUser = "";


            // Defaults place every database under CurrentPath\DB and each subsystem folder
            // directly under CurrentPath.
            if (I == 0)
            {
                dic.Add("xmlFolderNameJu", "授業料");
                dic.Add("xmlDBNameJu", "DbFee.db");
                dic.Add("xmlFolderNameSt", "生徒");
                dic.Add("xmlDBNameSt", "DbStudent.db");
                dic.Add("xmlFolderNameBu", "文書");
                dic.Add("xmlDBNameBu", "02bunsho.db");
                dic.Add("xmlFolderNameSf", "職員");
                dic.Add("xmlDBNameSf", "DbStaff.db");
                dic.Add("xmlDBNameKihon", "Kihon.db");
                dic.Add("xmlDBNameUser", "User.db");
                dic.Add("xmlDBPath", Path.Combine(CurrentPath, "DB"));
                dic.Add("xmlSystemPath", CurrentPath);

                FlPathUser = Path.Combine(CurrentPath, "DB");
                FlNameUser = "User.db";
            }
            else
            {
                // The graduate database name and path are not among the keys written.
                dic.Add("xmlFolderNameJu", TbFlName1.Trim());
                dic.Add("xmlDBNameJu", TbDBName1.Trim());
                dic.Add("xmlFolderNameSt", TbFlName2.Trim());
                dic.Add("xmlDBNameSt", TbDBName2.Trim());
                dic.Add("xmlFolderNameBu", TbFlName3.Trim());
                dic.Add("xmlDBNameBu", TbDBName3.Trim());
                dic.Add("xmlFolderNameSf", TbFlName4.Trim());
                dic.Add("xmlDBNameSf", TbDBName4.Trim());
                dic.Add("xmlDBNameKihon", TbKihonDBName.Trim());
                dic.Add("xmlDBNameUser", TbUserDBName.Trim());
                dic.Add("xmlDBPath", TbDBPath.Trim());
                dic.Add("xmlSystemPath", TbSystemPath.Trim());

                FlPathUser = TbDBPath.Trim();
                FlNameUser = TbUserDBName.Trim();
            }

            objIni = new ClsIni(ConfigPath);
            //Iniファイル保存
            objIni.IniSetSave(dic);

            //static変数に保存
            StaticDB.UserDBPathName = Path.Combine(FlPathUser,
                                                   FlNameUser);


        }
        //************************************************
        //フォルダの存在チェック
        //************************************************
        private bool FlChk(string FlName)
        {

            // Returns the opposite of Directory.Exists: true means the folder is missing, and
            // every caller treats true as the error case.
            if (Directory.Exists(FlName))
            {
                //存在した場合
                return false;
            }
            else
            {
                //存在しなかった場合
                return true;

            }
        }

        //************************************************
        //ファイルの存在チェック
        //************************************************
        private bool FileChk(string FlName)
        {

            // Returns true when the file is missing, matching the error-on-true convention of the
            // other checks.
            if (File.Exists(FlName))
            {
                //存在した場合
                return false;
            }
            else
            {
                //存在しなかった場合
                return true;

            }
        }

        //************************************************
        //データベースの存在チェック
        //************************************************
        private bool DBFileChk(string FlName)
        {

            // Same test as FileChk, used for database files. A true result means the file is
            // absent.
            if (File.Exists(FlName))
            {
                //存在した場合
                return false;
            }
            else
            {
                //存在しなかった場合
                return true;

            }
        }


        //************************************************
        // 基本設定ロード
        //************************************************
        private void KihonLoad()
        {
            // 基本情報クラスインスタンス        
            _kihon = new ClsKihon(appSettingMain);

            // Both a null and an empty school name leave the label blank.
            ClsKihonData kihonData = _kihon.GetData();
            if (string.IsNullOrEmpty(kihonData.Schoolname))
            {
                //School情報表示
                LblSchoolName.Text = "";
            }
            else
            {
                LblSchoolName.Text = kihonData.Schoolname;
            }

        }
        //************************************************
        // ユーザー権限設定
        //************************************************
        private void UserAuthoritySet()
        {
            //ライセンス未設定の場合
            if (LicenseFlg == 0)
            {
                // With no licence, only the licence button stays visible, so the licence can still
                // be set up.
                CmdStudent.Visible = false;
                CmdDoc.Visible = false;
                CmdFee.Visible = false;
                CmdStaff.Visible = false;
                CmdBasic.Visible = false;
                CmdLicense.Visible = true;
                CmdIni.Visible = false;
                CmdUser.Visible = false;

                //administratorでログインしている場合
            }
            else if (AdminFlag == true)
            {
                // The built-in "admin" session can use every settings menu but none of the
                // subsystem programs.
                if (UserName == "admin")
                {
                    CmdStudent.Enabled = false;
                    CmdDoc.Enabled = false;
                    CmdFee.Enabled = false;
                    CmdStaff.Enabled = false;
                    CmdBasic.Visible = true;
                    CmdLicense.Visible = true;
                    CmdIni.Visible = true;
                    CmdUser.Visible = true;
                    //管理ユーザーでログインしている場合
                }
                else
                {
                    // A named user with Authority1 of 1 sees every menu.
                    CmdStudent.Visible = true;
                    CmdDoc.Visible = true;
                    CmdFee.Visible = true;
                    CmdStaff.Visible = true;
                    CmdBasic.Visible = true;
                    CmdLicense.Visible = true;
                    CmdIni.Visible = true;
                    CmdUser.Visible = true;
                }

                //一般ユーザーでログインしている場合
            }
            else
            {
                // A general user keeps menus 1–5 but loses the licence, database and user menus
                // and their labels.
                CmdStudent.Visible = true;
                CmdDoc.Visible = true;
                CmdFee.Visible = true;
                CmdStaff.Visible = true;
                CmdBasic.Visible = true;
                CmdLicense.Visible = false;
                LblLicense.Visible = false;
                CmdIni.Visible = false;
                LblIni.Visible = false;
                CmdUser.Visible = false;
                LblUser.Visible = false;
                // LblSetting starts at y 93. With a height of 96 it ends at y 189, which frames
                // only CmdBasic (y 119–163) instead of all four settings buttons.
                LblSetting.Height = 96;
            }
            // LblUserName is hidden by the designer, so the name is stored on the form but not
            // displayed.
            LblUserName.Text = UserName;
        }
    }
}
