/*
 * Starts the label-printing application. It reads the database path from Sp.config beside the
 * executable into StaticDB and sets the default student sort order, both before the main form is
 * created and run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PrjStaff.Ini;
using PrjStudent.Lib;
using PrjStudent.Print;

namespace PrjStudent
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //設定ファイル読込
            ClsIni cIni = new ClsIni(Path.Combine(Application.StartupPath, "Sp.config"));
            StaticDB.DBPathName = cIni.IniLoad().GetDataSource();
            //学科・学年・組・出席番号順
            ClsGlobalVar._sortSqlKey = " order by Gakka,Gakunen,Class,SyssekiNo";

            Application.Run(new FormA020AtenaPrint());
        }
    }
}
