/*
 * Checks the typed user name and password against the User table of a SQLite database. On a match,
 * it opens FormMain with the matching rows. The database path comes from Sp.config through ClsIni,
 * or else defaults to DB\User.db one folder above the startup folder. While the table holds no
 * rows, the name "admin" opens FormMain without user data. This form hides itself and closes once
 * FormMain is disposed.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using PrjSP2018Main.Ini;

namespace PrjSP2018Main
{
    /// <summary>
    /// ログイン画面
    /// </summary>
    public partial class FormLogIn : Form
    {
        public FormLogIn()
        {
            InitializeComponent();
        }

        private void CmdLogIn_Click(object sender, EventArgs e)
        {
            // ユーザーデータベースは FormMain と同じく Sp.config から（無ければ既定の場所）
            string ConfigPath = Path.Combine(Application.StartupPath, "Sp.config");
            // Example: with StartupPath C:\App\bin, GetFullPath resolves ".." to C:\App, giving
            // C:\App\DB\User.db.
            string UserDBPathName = Path.Combine(Path.GetFullPath(Path.Combine(Application.StartupPath, "..")), "DB", "User.db");
            if (File.Exists(ConfigPath))
            {
                // IniSetLoad returns all-empty settings when it cannot read the file. Combining
                // two empty strings gives "", File.Exists("") is false, and no query runs.
                ClsIniSettingMain appSettingMain = new ClsIni(ConfigPath).IniSetLoad();
                UserDBPathName = Path.Combine(appSettingMain.xmlDBPath, appSettingMain.xmlDBNameUser);
            }

            DataTable userTable = new DataTable();
            // userCount stays 0 when the database file is absent, so the admin branch below can
            // still be taken.
            long userCount = 0;
            if (File.Exists(UserDBPathName))
            {
                using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + UserDBPathName))
                {
                    try
                    {
                        connection.Open();
                        using (SQLiteCommand cmd = new SQLiteCommand("select count(*) from User", connection))
                        {
                            // SQLite returns count(*) as Int64, which the long cast matches.
                            userCount = (long)cmd.ExecuteScalar();
                        }
                        using (SQLiteCommand cmd = new SQLiteCommand("select * from User where UserName=@UserName and Password=@Password", connection))
                        using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                        {
                            // The user name is trimmed, but the password is compared exactly as
                            // typed, including any spaces.
                            cmd.Parameters.Add(new SQLiteParameter("@UserName", TbUserName.Text.Trim()));
                            cmd.Parameters.Add(new SQLiteParameter("@Password", TbPassword.Text));
                            adapter.Fill(userTable);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while opening or querying ends the click here, and no menu
                        // opens.
                        MessageBox.Show("ユーザー情報の取得に失敗しました。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            FormMain frmMain;
            if (userTable.Rows.Count > 0)
            {
                frmMain = new FormMain(userTable);
            }
            else if (userCount == 0 && TbUserName.Text.Trim() == "admin")
            {
                // ユーザー未登録の間は組込みの admin（設定のみ）
                frmMain = new FormMain();
            }
            else
            {
                // The password is cleared and focus returns to the user name, so the next attempt
                // starts fresh.
                MessageBox.Show("ユーザー名またはパスワードが正しくありません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TbPassword.Text = "";
                TbUserName.Focus();
                return;
            }

            // メニューが閉じたらプログラムを終了する
            frmMain.Disposed += (s, ev) => this.Close();
            // Hiding rather than closing keeps this form alive. The Disposed handler above closes
            // it once FormMain is gone.
            this.Hide();
            frmMain.Show();
        }

        private void CmdEND_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
