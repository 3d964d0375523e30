/*
 * Tests the launcher program: sign-in, the FormMain menu, and the FormKihon, FormDbSet,
 * FormUserMaster and FormLicense screens. The constructor creates User.db and Kihon.db in a DB
 * folder under a new directory, then writes Sp.config next to the program so the launcher finds
 * those databases and a 職員 folder name. Because Sp.config sits in the program directory, Dispose
 * deletes it and disposes every open form. Tests set private controls through reflection, call
 * click handlers by name with a null sender, and collect each message box's text with Answer,
 * which also gives it a chosen DialogResult. FormUserMaster needs StaticDB.UserDBPathName set
 * before it is created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using PrjSP2018Main;
using PrjSP2018Main.Ini;
using Xunit;

namespace Tests
{
    // The launcher 002: sign-in, menus 3, 5, 6, 7 and 8. Menus behind the licence are started directly.
    public class LauncherTests : IDisposable
    {
        private readonly string dir = StaffDb.NewDir();
        /// <summary>
        /// A single path in the program directory, rewritten by each test's constructor.
        /// </summary>
        private readonly string config = Path.Combine(Application.StartupPath, "Sp.config");

        public LauncherTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "DB"));
            Sql("User.db", StaffDb.Schema("User"));
            Sql("Kihon.db", StaffDb.Schema("Kihon"));
            // xmlDBPath points at the DB subfolder, and xmlSystemPath at the test directory, where
            // StaffStart looks for the 職員 folder.
            new ClsIni(config).IniSetSave(new Dictionary<string, string> {
                { "xmlFolderNameSf", "職員" }, { "xmlDBNameSf", "DbStaff.db" }, { "xmlDBNameKihon", "Kihon.db" },
                { "xmlDBNameUser", "User.db" }, { "xmlDBPath", Path.Combine(dir, "DB") }, { "xmlSystemPath", dir } });
        }

        public void Dispose()
        {
            // OpenForms changes as forms are disposed, so it is copied to a list first.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            File.Delete(config);
        }

        private DataTable Sql(string db, string sql) => StaffDb.Table(Path.Combine(dir, "DB", db), sql);

        private static object Field(object form, string name) => Ui.Field<object>(form, name);

        private static void Call(object form, string method, params object[] args) => Ui.Call(form, method, args);

        private static void Click(Form form, string handler) => Call(form, handler, null, EventArgs.Empty);

        // Runs the call, answering each box it opens; gives the boxes' messages.
        private static List<string> Answer(Action call, DialogResult result = DialogResult.OK)
        {
            var seen = new List<string>();
            // Ui.Answer expects a call that returns a value, so the action is wrapped to return 0.
            Ui.Answer(() => { call(); return 0; }, box =>
            {
                // For a form that is not a message box, its title is recorded instead.
                seen.Add(Ui.MsgText(box) ?? box.Text);
                // Setting DialogResult on a modal box closes it with that result.
                box.DialogResult = result;
            });
            return seen;
        }

        /// <summary>
        /// Kept so a test can check that the sign-in form goes away with the menu.
        /// </summary>
        private FormLogIn login;

        private List<string> LogIn(string user, string password)
        {
            login = new FormLogIn();
            ((TextBox)Field(login, "TbUserName")).Text = user;
            ((TextBox)Field(login, "TbPassword")).Text = password;
            return Answer(() => Click(login, "CmdLogIn_Click"));
        }

        [Fact]
        public void RegisteredUserSignsInToTheMenuWithTheirRights()
        {
            // User columns are UserName, Password and Authority1; Authority1 1 gives admin rights,
            // and taro has 0.
            Sql("User.db", "insert into User values ('taro', 'pw1', 0); insert into User values ('boss', 'pw2', 1)");
            LogIn("taro", "pw1");
            var menu = Application.OpenForms.OfType<FormMain>().Single();
            Assert.True(menu.Visible);
            Assert.Equal("taro", Field(menu, "UserName"));
            Assert.False((bool)Field(menu, "AdminFlag"));
            menu.Close();
            // Closing the menu also disposes the sign-in form.
            Assert.True(login.IsDisposed);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Sql("User.db", "insert into User values ('taro', 'pw1', 0)");
            Assert.Equal(new[] { "ユーザー名またはパスワードが正しくありません。" }, LogIn("taro", "pw2"));
            Assert.Empty(Application.OpenForms.OfType<FormMain>());
        }

        [Fact]
        public void AdminEntersAsBuiltInAdminOnlyWhileNoUserIsRegistered()
        {
            // With an empty User table, admin with an empty password signs in and gets admin
            // rights.
            LogIn("admin", "");
            var menu = Application.OpenForms.OfType<FormMain>().Single();
            Assert.Equal("admin", Field(menu, "UserName"));
            Assert.True((bool)Field(menu, "AdminFlag"));
            menu.Dispose();

            Sql("User.db", "insert into User values ('taro', 'pw1', 1)");
            // Once any user exists, the built-in admin is refused with the same message as a wrong
            // password.
            Assert.Equal(new[] { "ユーザー名またはパスワードが正しくありません。" }, LogIn("admin", ""));
        }

        [Fact]
        public void KihonSavesNewRowThenUpdatesIt()
        {
            var seen = new List<string>();
            foreach (string name in new[] { "第一高校", "第二高校" })
            {
                var form = new FormKihon();
                form.Show();
                ((TextBox)Field(form, "TxtSchoolName")).Text = name;
                ((TextBox)Field(form, "TxtSchoolno")).Text = "12";
                seen.AddRange(Answer(() => Click(form, "CmdSave_Click")));
            }
            // The first save inserts the kihon row and the second updates the same row, so only
            // one row remains, holding the second name.
            Assert.Equal(new[] { "基本情報を登録しました。", "基本情報を更新しました。" }, seen);
            DataTable rows = Sql("Kihon.db", "select schoolname, postno from kihon");
            Assert.Single(rows.Rows);
            Assert.Equal("第二高校", rows.Rows[0]["schoolname"]);
            // A postno left empty is saved as "" rather than NULL.
            Assert.Equal("", rows.Rows[0]["postno"]);
        }

        [Fact]
        public void DbSetSavesChangedKeyThatIniSetLoadReadsBack()
        {
            var form = new FormDbSet();
            form.Show();
            // TbFlName4 shows xmlFolderNameSf from the Sp.config the constructor wrote.
            Assert.Equal("職員", ((TextBox)Field(form, "TbFlName4")).Text);
            ((TextBox)Field(form, "TbDBPath")).Text = "/srv/DB";
            Answer(() => Click(form, "CmdSave_Click"));
            ClsIniSettingMain settings = new ClsIni(config).IniSetLoad();
            // The changed path is read back, and the key left untouched keeps its value.
            Assert.Equal("/srv/DB", settings.xmlDBPath);
            Assert.Equal("職員", settings.xmlFolderNameSf);
        }

        [Fact]
        public void UserMasterShowsSavesAndDeletesTypedUsers()
        {
            Sql("User.db", "insert into User values ('hana', 'pw2', 1)");
            StaticDB.UserDBPathName = Path.Combine(dir, "DB", "User.db");
            var form = new FormUserMaster();
            form.Show();
            var grid = (DataGridView)Field(form, "dataGridViewEx1");
            Assert.Equal(true, grid.Rows[0].Cells["Authority1ChkBox"].Value);
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["UserName"];
            // hana already exists, so typing it into the new row shows the duplicate message.
            Assert.Equal("データが重複しています。", Ui.TypeInto(grid, "hana"));
            // Consecutive TypeInto calls fill UserName and then Password, as the saved rows show.
            Ui.TypeInto(grid, "taro");
            Ui.TypeInto(grid, "pw1");
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["UserName"];
            Ui.TypeInto(grid, "jiro");
            Ui.TypeInto(grid, "pw3");
            grid.CurrentCell = grid.Rows[0].Cells["Password"];
            Ui.TypeInto(grid, "pw9");
            Assert.Equal(new[] { "データを登録しました。" }, Answer(() => Click(form, "CmdSave_Click")));
            // hana keeps Authority1 1 with the new password, and the two typed users are saved
            // with 0.
            Assert.Equal("hana pw9 1,jiro pw3 0,taro pw1 0", string.Join(",", Sql("User.db", "select UserName || ' ' || Password || ' ' || Authority1 from User order by UserName").Rows.Cast<DataRow>().Select(r => r[0])));

            form = new FormUserMaster();
            form.Show();
            ((DataTable)Field(form, "_tableData")).Select("UserName = 'taro'")[0]["selectChkbox"] = true;
            Assert.Equal(new[] { "選択したデータを削除しますか?", "データを削除しました。" }, Answer(() => Click(form, "CmdDelete_Click"), DialogResult.Yes));
            Assert.Equal(2, Sql("User.db", "select * from User").Rows.Count);
        }

        // The first users, typed into the only row of an empty list (the new row); a cell left untouched on the way.
        [Fact]
        public void UserMasterOnAnEmptyUserDbSavesTheFirstUsersTypedIntoTheNewRow()
        {
            StaticDB.UserDBPathName = Path.Combine(dir, "DB", "User.db");
            var form = new FormUserMaster();
            form.Show();
            var grid = (DataGridView)Field(form, "dataGridViewEx1");
            // On an empty list the only row is the new row; column 1 is UserName and column 2
            // Password, and these clicks pass over cells without typing.
            Ui.ClickCell(grid, 0, 1);
            Ui.ClickCell(grid, 0, 2);
            Ui.ClickCell(grid, 0, 1);
            Assert.Equal("UserName", grid.CurrentCell.OwningColumn.Name);
            Ui.TypeInto(grid, "hana");
            Ui.TypeInto(grid, "pw1");
            // Column 3 is clicked and left as it is, the untouched cell.
            Ui.ClickCell(grid, 0, 3);
            Ui.ClickCell(grid, grid.NewRowIndex, 1);
            Ui.TypeInto(grid, "jiro");
            Ui.TypeInto(grid, "pw2");
            Ui.ClickCell(grid, 0, 1);
            Assert.Equal(new[] { "データを登録しました。" }, Answer(() => Click(form, "CmdSave_Click")));
            // On an empty user table the first user is saved with Authority1 1, and the second
            // with 0.
            Assert.Equal("hana pw1 1,jiro pw2 0", string.Join(",", Sql("User.db", "select UserName || ' ' || Password || ' ' || Authority1 from User order by UserName").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        private FormUserMaster UserMaster(string sql, out DataGridView grid)
        {
            Sql("User.db", sql);
            StaticDB.UserDBPathName = Path.Combine(dir, "DB", "User.db");
            var form = new FormUserMaster();
            form.Show();
            grid = (DataGridView)Field(form, "dataGridViewEx1");
            return form;
        }

        private string Users() => string.Join(",", Sql("User.db", "select UserName || ' ' || Password from User order by UserName").Rows.Cast<DataRow>().Select(r => r[0]));

        // A reinsert refused by the database, as a full disk or a locked file would refuse it.
        private const string RefuseTaro = "create trigger refuse before insert on User when new.UserName = 'taro' begin select raise(abort, 'refused'); end;";

        // The row that the RowValidated handler marks deleted when an empty new row is left (.NET raises it with
        // every cell DBNull; Mono's grid drops the untouched row first), then jiro typed in below it.
        private static void AbandonedNewRowThenJiro(Form form, DataGridView grid)
        {
            var table = (DataTable)Field(form, "_tableData");
            // An all-empty row is added to _tableData, and RowValidated is raised for it at column
            // 1 of its row index.
            table.Rows.Add(table.NewRow());
            Call(form, "dataGridViewEx1_RowValidated", grid, new DataGridViewCellEventArgs(1, table.Rows.Count - 1));
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["UserName"];
            Ui.TypeInto(grid, "jiro");
            Ui.TypeInto(grid, "pw4");
            Ui.ClickCell(grid, 0, 1);
        }

        [Fact]
        public void UserMasterSavesEveryUserWhenAnAbandonedNewRowIsInTheTable()
        {
            var form = UserMaster("insert into User values ('hana', 'pw2', 1); insert into User values ('taro', 'pw3', 0)", out DataGridView grid);
            AbandonedNewRowThenJiro(form, grid);
            Assert.Equal(new[] { "データを登録しました。" }, Answer(() => Click(form, "CmdSave_Click")));
            Assert.Equal("hana pw2,jiro pw4,taro pw3", Users());
        }

        [Fact]
        public void UserMasterDeletesOnlyTheTickedUserWhenAnAbandonedNewRowIsInTheTable()
        {
            var form = UserMaster("insert into User values ('hana', 'pw2', 1); insert into User values ('taro', 'pw3', 0)", out DataGridView grid);
            AbandonedNewRowThenJiro(form, grid);
            ((DataTable)Field(form, "_tableData")).Select("UserName = 'hana'")[0]["selectChkbox"] = true;
            Assert.Equal(new[] { "選択したデータを削除しますか?", "データを削除しました。" }, Answer(() => Click(form, "CmdDelete_Click"), DialogResult.Yes));
            Assert.Equal("jiro pw4,taro pw3", Users());
        }

        [Fact]
        public void UserMasterSaveThatFailsKeepsTheUsersAsTheyWere()
        {
            var form = UserMaster("insert into User values ('hana', 'pw2', 1); insert into User values ('taro', 'pw3', 0);" + RefuseTaro, out DataGridView grid);
            grid.CurrentCell = grid.Rows[0].Cells["Password"];
            Ui.TypeInto(grid, "pw9");
            // The last message is the failure, and the table still holds both users with their old
            // passwords.
            Assert.Equal("データを登録に失敗しました。", Answer(() => Click(form, "CmdSave_Click")).Last());
            Assert.Equal("hana pw2,taro pw3", Users());
        }

        [Fact]
        public void UserMasterDeleteThatFailsIsNotReportedAsDone()
        {
            var form = UserMaster("insert into User values ('hana', 'pw2', 1); insert into User values ('taro', 'pw3', 0);" + RefuseTaro, out DataGridView grid);
            ((DataTable)Field(form, "_tableData")).Select("UserName = 'hana'")[0]["selectChkbox"] = true;
            // Only hana is ticked and only taro's insert is refused, yet the delete is reported as
            // failed.
            Assert.Equal("データの削除に失敗しました。", Answer(() => Click(form, "CmdDelete_Click"), DialogResult.Yes).Last());
        }

        [Fact]
        public void KihonClosedWithYesAndNoSchoolNameStaysOpen()
        {
            Sql("Kihon.db", "insert into kihon (keyno, schoolname, schoolno) values (1, '第一高校', '12')");
            var form = new FormKihon();
            form.Show();
            ((TextBox)Field(form, "TxtSchoolName")).Text = "";
            // Closing with unsaved changes asks to save; Yes starts a save, which refuses an empty
            // school name, so the form stays open and the table keeps 第一高校.
            Assert.Equal(new[] { "変更されたデータが保存されていません。\n保存して終了しますか？", "学校名と学校番号は必須項目です。" }, Answer(() => form.Close(), DialogResult.Yes));
            Assert.True(form.Visible);
            Assert.Equal("第一高校", Sql("Kihon.db", "select schoolname from kihon").Rows[0][0]);
        }

        private FormMain GeneralUserMenu()
        {
            var user = new DataTable();
            user.Columns.Add("UserName", typeof(string));
            // FormMain takes a user table with UserName and Authority1, which must be typed long;
            // taro with 0 is a general user.
            user.Columns.Add("Authority1", typeof(long));
            user.Rows.Add("taro", 0L);
            var menu = new FormMain(user);
            menu.Show();
            return menu;
        }

        [Fact]
        public void StaffStartRunsTheProgramInTheStaffFolderAndShowsTheMenuAgain()
        {
            // An empty DbStaff.db file is created at the configured database name.
            File.WriteAllText(Path.Combine(dir, "DB", "DbStaff.db"), "");
            string exe = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "職員")).FullName, "PrjStaff.exe");
            string ran = Path.Combine(dir, "ran");
            // A shell script named PrjStaff.exe in the 職員 folder; running it creates the ran file.
            // chmod makes it executable.
            File.WriteAllText(exe, "#!/bin/sh\ntouch '" + ran + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
            FormMain menu = GeneralUserMenu();

            Call(menu, "StaffStart");
            Assert.True(File.Exists(ran));
            // The menu is visible again after the program is started.
            Assert.True(menu.Visible);

            File.Delete(exe);
            // With the program gone, StaffStart shows one message saying PrjStaff.exe cannot be
            // found.
            Assert.Contains("PrjStaff.exeがみつかりません", Answer(() => Call(menu, "StaffStart")).Single());
        }

        // Without the licence only 6, 99 and TbFunc are for use; Mono draws later labels over them if LblVersion is empty.
        [Fact]
        public void UnlicensedMenuShowsLicenceEndAndNumberBox()
        {
            FormMain menu = GeneralUserMenu();
            // LblVersion must have a width; an empty label would let Mono draw later labels over
            // the controls in use.
            Assert.True(((Label)Field(menu, "LblVersion")).Width > 0);
            Assert.All(new[] { "CmdLicense", "CmdEND", "TbFunc" }, name => Assert.True(((Control)Field(menu, name)).Visible));
            // CmdBasic stays hidden without the licence.
            Assert.False(((Control)Field(menu, "CmdBasic")).Visible);
        }

        [Fact]
        public void LicenseRefusesKeyAndWritesNothing()
        {
            // FormMain is built only to read the registry folder and file names it passes to
            // FormLicense.
            var menu = new FormMain();
            string folder = (string)Field(menu, "FolderName");
            var form = new FormLicense(folder, (string)Field(menu, "FileName"));
            form.Show();
            ((TextBox)Field(form, "TbKey")).Text = "1234-5678";
            Assert.Equal(new[] { "ライセンスキーが正しくありません。" }, Answer(() => Click(form, "CmdSave_Click")));
            // A refused key leaves no subkey under HKEY_CURRENT_USER for the folder.
            Assert.Null(Registry.CurrentUser.OpenSubKey(folder));
        }
    }
}
