/*
 * Copies each staff member's current job code, job title, name, address and hire dates from the
 * staff ledger into several dependent tables of one SQLite database. On load the form builds a
 * fixed grid of target tables, binds the whole source table to a hidden grid and hands that grid
 * to a ClsNoCdNameList. Running the job first writes a timestamped backup, then calls one Convert
 * method per ticked table. Each method reads the rows for each staff number, compares them with
 * the list entry and sends one UPDATE per staff number that differs. Counts and results go back
 * into the grid, and change or failure messages go to a text file opened in Notepad.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using PrjStaff.Lib;
using PrjStaff.Ini;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using RenvaRel.SYS;
using System.IO;

namespace PrjStaff.SyokuMeiConvert
{
    public partial class FormSyokuMeiConvert : Form
    {
        private List<ConvertTable> _ConvertTables = new List<ConvertTable>();
        public ClsIniSettings appSettings;
        /// <summary>
        /// Backing table of the target-selection grid, built by CreateList: one row per dependent
        /// table, with the tick, display name, table name, processed count, row index and result
        /// that CmdExe_Click reads and writes.
        /// </summary>
        private System.Data.DataTable dt = new System.Data.DataTable();
        private string _AppPath = System.Windows.Forms.Application.StartupPath;
        public RenvaRel.Log.ClsLog cLog = new RenvaRel.Log.ClsLog();
        private string _strFlnm;
        private string _backupFolder;
        private string _backupFileName;
        /// <summary>
        /// View over dtDtTable bound to the hidden dataGridViewEx1, so the source ledger rows stay
        /// reachable through that grid after SubDisp's connection is disposed.
        /// </summary>
        private System.Data.DataView dvDtView = new System.Data.DataView();
        private System.Data.DataTable dtDtTable = new System.Data.DataTable();
        /// <summary>
        /// Scratch table reused by every Convert method; each staff number's query replaces it, so
        /// it only ever holds the rows of the latest SELECT.
        /// </summary>
        private System.Data.DataTable dtDtTableTmp = new System.Data.DataTable();
        /// <summary>
        /// Replaced with a new instance for every SELECT and UPDATE, so it only holds the statement
        /// most recently run.
        /// </summary>
        private ClsDbSql cDbSql;
        /// <summary>
        /// Source list walked by every Convert method; each entry carries the ledger values for one
        /// staff number. It is filled from dataGridViewEx1 at the end of the Load handler, so it is
        /// only usable once that handler has run.
        /// </summary>
        private ClsNoCdNameList cNoCdNameList = new ClsNoCdNameList();
        public FormSyokuMeiConvert()
        {
            this.InitializeComponent();
        }
        private void FormSyokuMeiConvert_Load(object sender, EventArgs e)
        {
            ClsIni ini = new ClsIni(System.IO.Path.Combine(_AppPath, "Sp.config"));
            // appSettings is a public field that is never assigned in this class, so the caller
            // must set it before the form loads or this line throws. Both paths are static, and
            // every later query and the backup read DBPathName.
            StaticDB.DBPathName = appSettings.GetDataSource();
            StaticDB.KihonDBPathName = appSettings.GetKihonDataSource();
            // The order matters: CreateList binds dt, which makes the grid generate its columns;
            // DG_Style then addresses those columns by index; SubDisp must fill dataGridViewEx1
            // before the list is built from it.
            CreateList();
            DG_Style();
            // tbDb is read-only and set in the designer, so the source table is fixed to the staff
            // ledger named in that box.
            SubDisp(tbDb.Text);
            cNoCdNameList.Set(dataGridViewEx1);
        }
        private void CmdEnd_Click(object sender, EventArgs e)
        {
            // Close ends the form and gives the menu back.
            this.Close();
        }
        private void CmdExe_Click(object sender, EventArgs e)
        {
            // The wait cursor is reset to Default on every return path below, including the
            // failed-backup and nothing-selected exits.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            _backupFolder = System.IO.Path.Combine(_AppPath, "Backup");
            if (!System.IO.Directory.Exists(_backupFolder))
            {
                System.IO.Directory.CreateDirectory(_backupFolder);
            }

            // The timestamp has 14 digits (year, month, day, hour, minute, second), so runs
            // started in different seconds get different backup files.
            this._backupFileName = "コンバート前DBBackup" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
            this._strFlnm = System.IO.Path.Combine(_backupFolder, this._backupFileName);

            DBBackup cDBBackup = new DBBackup(StaticDB.DBPathName);
            // The backup is taken before anything is changed. If it fails, the handler stops
            // without touching the database; any message to the user has to come from DBBackup
            // itself.
            if (!cDBBackup.BackUp(this._strFlnm))
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this._strFlnm = "";
                return;
            }
            // Only the count column is cleared here. The 結果 column keeps the previous run's text
            // until this run overwrites it for each table it processes.
            DisplayCountClear();
            // The backup above is written before this check, so a run with nothing ticked still
            // leaves a backup file. The nullable cast treats a DBNull tick as not selected.
            var q = from dr in dt.AsEnumerable() where (dr["選択"] as bool?) == true select dr;

            if (q.Count() == 0)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("変換対象が選択されていません。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            List<ClsParameter> cList = new List<ClsParameter>();
            foreach (System.Data.DataRow dr in q)
            {
                ClsParameter p = new ClsParameter();
                // テーブル名 picks the Convert method below, and index carries the grid row position so
                // the result can be written back after the loop.
                p.TableName = dr["テーブル名"].ToString();
                p.TableNameAlias = dr["対象データ"].ToString();
                p.ParentForm = this;
                p.Index = dr.Field<int>("index");
                cList.Add(p);
            }
            List<ClsKekka> cKekkaList = new List<ClsKekka>();
            ClsKekka cKekka;
            ArrayList aLog = new ArrayList();
            foreach (ClsParameter cp in cList)
            {
                cKekka = new ClsKekka();
                string strTable = "";
                // Dispatch is by exact table name. Each method gets the same shared list and
                // returns a fresh ClsKekka, so the one created just above is always replaced.
                if (cp.TableName == "FuyouDaichoC")
                {
                    strTable = "扶養台帳";
                    cKekka = ConvertFuyo(cp.TableName, cNoCdNameList);
                }
                else if (cp.TableName == "KinmuJyokyoC")
                {
                    strTable = "勤務状況";
                    cKekka = ConvertKinmuJyokyo(cp.TableName, cNoCdNameList);
                }
                else if (cp.TableName == "TuukinDaicyo")
                {
                    strTable = "通勤台帳";
                    cKekka = ConvertTuukinDaicyo(cp.TableName, cNoCdNameList);
                }
                else if (cp.TableName == "KurikosiDayC")
                {
                    strTable = "繰越日数";
                    cKekka = ConvertKurikosiDayC(cp.TableName, cNoCdNameList);
                }
                else if (cp.TableName == "JidoTeateCalcHozonC")
                {
                    strTable = "児童手当計算保存用";
                    cKekka = ConvertJidoTeateCalc(cp.TableName, cNoCdNameList);
                }
                else
                {
                    // Reached only for a table name that none of the five branches match; every
                    // row that CreateList adds matches one of them, so this path only runs if rows
                    // are added there.
                    cKekka = Convert(cp.TableName, cNoCdNameList);
                }
                // This header line is added for every table processed. Because at least one row is
                // ticked by this point, aLog is never empty on the success path, so the Notepad
                // step there always runs.
                aLog.Add(cp.TableName + " DB = " + strTable);
                if (cKekka.LogMsg.Length > 0)
                {
                    // Each change message ends with a comma, so splitting "a,b," gives "a", "b"
                    // and an empty string, which adds a blank line after each table's messages.
                    foreach (string LogMsg in cKekka.LogMsg.Split(','))
                    {
                        aLog.Add(LogMsg);
                    }
                }
                cKekka.Index = cp.Index;
                cKekkaList.Add(cKekka);
                // The loop stops at the first cancelled result. Later selected tables are neither
                // converted nor given a result row, so their grid cells keep the values cleared or
                // left earlier.
                if (cKekka.StrKekka == "キャンセル")
                {
                    break;
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            foreach (ClsKekka kekka in cKekkaList)
            {
                // Index equals the DataRow position because CreateList numbers rows 0 to 4 in the
                // order it adds them. Reordering or inserting rows there without renumbering would
                // write results to the wrong row.
                dt.Rows[kekka.Index]["処理件数"] = kekka.Total;
                dt.Rows[kekka.Index]["結果"] = kekka.StrKekka;
            }

            int iErrCount = cKekkaList.Where(x => x.StrKekka == "失敗").Count();
            int iCancelCount = cKekkaList.Where(x => x.StrKekka == "キャンセル").Count();

            if (iErrCount == 0 && iCancelCount == 0)
            {
                System.Windows.Forms.MessageBox.Show("正常に終了しました。", "コンバート処理", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                if (aLog.Count > 0)
                {
                    // The file names are relative, so both the log file and the file Notepad opens
                    // are resolved against the process's current directory, not against _AppPath.
                    ClsSystem.PutStringData("ConvertLog.txt", aLog);
                    Process.Start("Notepad.EXE", "ConvertLog.txt");
                }

                return;
            }
            if (iCancelCount > 0)
            {
                System.Windows.Forms.MessageBox.Show("処理がキャンセルされました。", "コンバート処理", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }


            // Only failed results contribute lines here, so a cancellation with no failures shows
            // its message and writes no result file.
            List<string> cErrMsgList = cKekkaList.Where(x => x.StrKekka == "失敗").Select(x => x.LogMsg).ToList();
            ArrayList aResultLog = new ArrayList();
            foreach (string LogMsg in cErrMsgList)
            {
                foreach (string LogLine in LogMsg.Split(','))
                {
                    aResultLog.Add(LogLine);
                }
            }
            if (aResultLog.Count > 0)
            {
                ClsSystem.PutStringData("ResultLog.txt", aResultLog);
                Process.Start("Notepad.EXE", "ResultLog.txt");
            }
        }
        #region 選択チェックボックスイベント
        private void chkboxSelect_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts this box checked and CreateList ticks every row, so the box and
            // the rows agree when the form opens.
            if (chkboxSelect.Checked == true)
            {
                AllOnOff(true);
            }
            else
            {
                AllOnOff(false);
            }
        }
        /// <summary>
        /// Column 0 is read-only after DG_Style, so this is the only way the ticks change: every
        /// row is set to the same value at once.
        /// </summary>
        private void AllOnOff(bool cf)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["選択"] = cf;
            }
            // Update only repaints the grid; the ticks live in dt, which CmdExe_Click queries.
            dataGridView1.Update();
        }
        #endregion
        private void CreateList()
        {
            dt.Columns.Add("選択", typeof(bool));
            dt.Columns.Add("対象データ", typeof(string));
            dt.Columns.Add("カラムデータ名", typeof(string));
            dt.Columns.Add("テーブル名", typeof(string));
            dt.Columns.Add("処理件数", typeof(string));
            dt.Columns.Add("index", typeof(int));
            dt.Columns.Add("結果", typeof(string));
            // Each row array has six values for seven columns, so 結果 starts as DBNull. ++i from -1
            // numbers the rows 0, 1, 2, 3, 4, matching their positions in dt.
            int i = -1;
            dt.Rows.Add(new object[] { true, "扶養台帳", " ", "FuyouDaichoC", "", ++i });
            dt.Rows.Add(new object[] { true, "通勤台帳", " ", "TuukinDaicyo", "", ++i });
            dt.Rows.Add(new object[] { true, "勤務状況データ入力表", " ", "KinmuJyokyoC", "", ++i });
            dt.Rows.Add(new object[] { true, "繰越日数保存用", " ", "KurikosiDayC", "", ++i });
            dt.Rows.Add(new object[] { true, "児童手当計算保存用", " ", "JidoTeateCalcHozonC", "", ++i });

            // Binding auto-generates one grid column per DataTable column, which DG_Style then
            // styles.
            this.dataGridView1.DataSource = dt;
        }
        private void DG_Style()
        {
            // Columns are matched by name to hide カラムデータ名 and index; the fixed widths below then
            // go by position, so hidden columns 2 and 5 still get widths.
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[i].DefaultCellStyle.Font = new System.Drawing.Font("MSゴシック", 11F, System.Drawing.FontStyle.Regular);
                if (dataGridView1.Columns[i].Name == "カラムデータ名")
                {
                    dataGridView1.Columns[i].Visible = false;
                }
                if (dataGridView1.Columns[i].Name == "index")
                {
                    dataGridView1.Columns[i].Visible = false;
                }
            }
            this.dataGridView1.Columns[0].Width = 30;
            // With the tick column read-only, a user cannot untick a single row in the grid;
            // selection is all-or-none through chkboxSelect.
            this.dataGridView1.Columns[0].ReadOnly = true;
            this.dataGridView1.Columns[1].Width = 150;
            this.dataGridView1.Columns[1].ReadOnly = true;
            this.dataGridView1.Columns[2].Width = 150;
            this.dataGridView1.Columns[2].ReadOnly = true;
            this.dataGridView1.Columns[3].Width = 150;
            this.dataGridView1.Columns[3].ReadOnly = true;
            this.dataGridView1.Columns[4].Width = 140;
            this.dataGridView1.Columns[4].ReadOnly = true;
            this.dataGridView1.Columns[5].Width = 140;
            this.dataGridView1.Columns[5].ReadOnly = true;
            this.dataGridView1.Columns[6].Width = 55;
            this.dataGridView1.Columns[6].ReadOnly = true;

            this.dataGridView1.Columns[4].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1.Columns[6].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.RowHeadersWidth = 30;

            this.dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("MSゴシック", 11F, System.Drawing.FontStyle.Regular);
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        }
        private void DisplayCountClear()
        {
            // Empty strings, not DBNull, so a row skipped this run shows a blank count.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["処理件数"] = "";
            }

        }
        private void SubDisp(string strTable)
        {
            // The table name is put straight into the SQL text; here it comes from the read-only
            // tbDb box.
            cDbSql = new ClsDbSql("Select * from " + strTable);

            using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection())
            {
                // The connection string is only the file path from StaticDB; ClsDbSql is given the
                // connection and runs the query on it.
                conn.ConnectionString = "Data Source=" + StaticDB.DBPathName;
                cDbSql.pConn = conn;
                cDbSql.read();
                // The DataTable outlives the using block, so the hidden grid keeps its rows after
                // the connection is disposed.
                dtDtTable = cDbSql.pTable;
                dvDtView = new System.Data.DataView(dtDtTable);
                this.dataGridViewEx1.DataSource = dvDtView;
            }

            // Without turning off header visual styles, WinForms ignores the header BackColor
            // settings on the next two lines.
            this.dataGridViewEx1.EnableHeadersVisualStyles = false;
            this.dataGridViewEx1.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            this.dataGridViewEx1.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
        }
        private static string SqlStr(object value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL string literal, for
            // example a'b becomes a''b. Null becomes an empty string. Table names are passed to
            // string.Format unescaped and do not go through this.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
        private ClsKekka ConvertFuyo(string strTable, ClsNoCdNameList dList)
        {
            ClsKekka ckekka = new ClsKekka();

            string strSQL;
            // Each list entry gets its own query, connection and at most one UPDATE, so the
            // statement count grows with the list size, not with the number of changed rows.
            foreach (ClsNoCdName cnocdname in dList)
            {
                strSQL = string.Format("select SyokuCD, SyokuinNo, SyokuinName from {0} where SyokuinNo = '{1}' ", strTable, SqlStr(cnocdname.SyokuinNo));
                cDbSql = new ClsDbSql(strSQL);
                using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection())
                {
                    conn.ConnectionString = "Data Source=" + StaticDB.DBPathName;
                    cDbSql.pConn = conn;
                    cDbSql.read();
                    dtDtTableTmp = cDbSql.pTable;
                    // The flag is declared per staff number but outside the row loop. Once one row
                    // differs, every later row for the same staff number also adds to KekkaCnt:
                    // with two rows where only the first differs, KekkaCnt goes up by 2.
                    bool flgChangeData = false;
                    if (dtDtTableTmp.Rows.Count > 0)
                    {
                        foreach (DataRow dRow in dtDtTableTmp.Rows)
                        {
                            // ToString turns a DBNull column into an empty string, so a NULL in
                            // the table compares as "". Equals is ordinal and case-sensitive, and
                            // a null list value never counts as equal.
                            string strSyokuCD = dRow["SyokuCD"].ToString();
                            string strSyokuinName = dRow["SyokuinName"].ToString();

                            if (!strSyokuCD.Equals(cnocdname.SyokuCD))
                            {
                                // Changing the DataRow only affects the in-memory copy; the UPDATE
                                // below is what reaches the database.
                                dRow["SyokuCD"] = cnocdname.SyokuCD;
                                flgChangeData = true;
                                // Each message ends with a comma because CmdExe_Click splits
                                // LogMsg on commas to get one log line per change.
                                ckekka.LogMsg += string.Format("職員番号={0} の職CD={1}を{2}に変更,", cnocdname.SyokuinNo, strSyokuCD, cnocdname.SyokuCD);
                            }

                            if (!strSyokuinName.Equals(cnocdname.SyokuinName))
                            {
                                dRow["SyokuinName"] = cnocdname.SyokuinName;
                                flgChangeData = true;
                                ckekka.LogMsg += string.Format("職員番号={0} の職員名={1}を{2}に変更,", cnocdname.SyokuinNo, strSyokuinName, cnocdname.SyokuinName);
                            }

                            if (flgChangeData)
                            {
                                ckekka.KekkaCnt++;
                            }
                        }
                    }

                    if (flgChangeData)
                    {
                        // One UPDATE covers every row with this staff number and writes both
                        // fields from the list entry, even if only one of them differed.
                        string strSQLUpdate = string.Format("update {0} set SyokuCD='{1}', SyokuinName = '{2}' where SyokuinNo = '{3}' ", strTable, SqlStr(cnocdname.SyokuCD), SqlStr(cnocdname.SyokuinName), SqlStr(cnocdname.SyokuinNo));
                        cDbSql = new ClsDbSql(strSQLUpdate);
                        cDbSql.pConn = conn;
                        cDbSql.UPDATE("");
                    }
                    // TaisyoCnt counts list entries checked, including staff numbers with no rows
                    // in this table; only KekkaCnt becomes the displayed count.
                    ckekka.TaisyoCnt++;
                }
            }

            // Total is the string CmdExe_Click writes to the 処理件数 column.
            ckekka.Total = ckekka.KekkaCnt.ToString();
            return ckekka;
        }
        private ClsKekka ConvertKinmuJyokyo(string strTable, ClsNoCdNameList dList)
        {
            ClsKekka ckekka = new ClsKekka();

            string strSQL;
            foreach (ClsNoCdName cnocdname in dList)
            {
                // This table is keyed by SyokuNo, not SyokuinNo, and it is matched against the
                // list entry's SyokuinNo both here and in the UPDATE.
                strSQL = string.Format("Select SyokuCD, SyokuMei, SyokuNo, SyokuinName from {0} where SyokuNo = '{1}' ", strTable, SqlStr(cnocdname.SyokuinNo));
                cDbSql = new ClsDbSql(strSQL);
                using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection())
                {
                    conn.ConnectionString = "Data Source=" + StaticDB.DBPathName;
                    cDbSql.pConn = conn;
                    cDbSql.read();
                    dtDtTableTmp = cDbSql.pTable;
                    bool flgChangeData = false;
                    if (dtDtTableTmp.Rows.Count > 0)
                    {
                        foreach (DataRow dRow in dtDtTableTmp.Rows)
                        {
                            string strSyokuCD = dRow["SyokuCD"].ToString();
                            string strSyokuinName = dRow["SyokuinName"].ToString();

                            if (!strSyokuCD.Equals(cnocdname.SyokuCD))
                            {
                                dRow["SyokuCD"] = cnocdname.SyokuCD;
                                // SyokuMei is not compared by itself; it is only rewritten
                                // together with a changed SyokuCD. A title change alone, with the
                                // same code, leaves this table untouched.
                                dRow["SyokuMei"] = cnocdname.SyokuMei;
                                flgChangeData = true;
                                ckekka.LogMsg += string.Format("職員番号={0} の職CD={1}を{2}に変更,", cnocdname.SyokuinNo, strSyokuCD, cnocdname.SyokuCD);
                            }

                            if (!strSyokuinName.Equals(cnocdname.SyokuinName))
                            {
                                dRow["SyokuinName"] = cnocdname.SyokuinName;
                                flgChangeData = true;
                                ckekka.LogMsg += string.Format("職員番号={0} の職員名={1}を{2}に変更,", cnocdname.SyokuinNo, strSyokuinName, cnocdname.SyokuinName);
                            }

                            if (flgChangeData)
                            {
                                ckekka.KekkaCnt++;
                            }
                        }
                    }

                    if (flgChangeData)
                    {
                        // The UPDATE writes code, title and name together, keyed by SyokuNo as in
                        // the SELECT above.
                        string strSQLUpdate = string.Format("update {0} set SyokuCD='{1}', SyokuMei='{2}', SyokuinName = '{3}'  where SyokuNo = '{4}' ", strTable, SqlStr(cnocdname.SyokuCD), SqlStr(cnocdname.SyokuMei), SqlStr(cnocdname.SyokuinName), SqlStr(cnocdname.SyokuinNo));
                        cDbSql = new ClsDbSql(strSQLUpdate);
                        cDbSql.pConn = conn;
                        cDbSql.UPDATE("");
                    }
                    ckekka.TaisyoCnt++;
                }
            }

            ckekka.Total = ckekka.KekkaCnt.ToString();
            return ckekka;
        }
        private ClsKekka ConvertKurikosiDayC(string strTable, ClsNoCdNameList dList)
        {
            ClsKekka ckekka = new ClsKekka();

            string strSQL;
            foreach (ClsNoCdName cnocdname in dList)
            {
                // Besides job code and name, this table also takes the hire date in two forms:
                // SaiyouWaYMD and SaiyouYMD.
                strSQL = string.Format("Select SyokuCD, SyokuMei, SyokuinNo, SaiyouWaYMD, SaiyouYMD, SyokuinName from {0} where SyokuinNo = '{1}' ", strTable, SqlStr(cnocdname.SyokuinNo));
                cDbSql = new ClsDbSql(strSQL);
                using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection())
                {
                    conn.ConnectionString = "Data Source=" + StaticDB.DBPathName;
                    cDbSql.pConn = conn;
                    cDbSql.read();
                    dtDtTableTmp = cDbSql.pTable;
                    bool flgChangeData = false;
                    if (dtDtTableTmp.Rows.Count > 0)
                    {
                        foreach (DataRow dRow in dtDtTableTmp.Rows)
                        {
                            string strSyokuCD = dRow["SyokuCD"].ToString();
                            string strEraYmd = dRow["SaiyouWaYMD"].ToString();
                            string strSeireki = dRow["SaiyouYMD"].ToString();
                            string strSyokuinName = dRow["SyokuinName"].ToString();


                            if (!strSyokuCD.Equals(cnocdname.SyokuCD))
                            {
                                dRow["SyokuCD"] = cnocdname.SyokuCD;
                                dRow["SyokuMei"] = cnocdname.SyokuMei;
                                flgChangeData = true;
                                ckekka.LogMsg += string.Format("職員番号={0} の職CD={1}を{2}に変更,", cnocdname.SyokuinNo, strSyokuCD, cnocdname.SyokuCD);
                            }

                            // A mismatch in either date column rewrites both from the list entry,
                            // so the two forms stay paired. The log message shows only the
                            // SaiyouYMD old and new values.
                            if (!strEraYmd.Equals(cnocdname.SainenWago) || !strSeireki.Equals(cnocdname.SainenYMD))
                            {
                                dRow["SaiyouWaYMD"] = cnocdname.SainenWago;
                                dRow["SaiyouYMD"] = cnocdname.SainenYMD;
                                flgChangeData = true;
                                ckekka.LogMsg += string.Format("職員番号={0} の採用年月日={1}を{2}に変更,", cnocdname.SyokuinNo, strSeireki, cnocdname.SainenYMD);
                            }

                            if (!strSyokuinName.Equals(cnocdname.SyokuinName))
                            {
                                dRow["SyokuinName"] = cnocdname.SyokuinName;
                                flgChangeData = true;
                                ckekka.LogMsg += string.Format("職員番号={0} の職員名={1}を{2}に変更,", cnocdname.SyokuinNo, strSyokuinName, cnocdname.SyokuinName);
                            }

                            if (flgChangeData)
                            {
                                ckekka.KekkaCnt++;
                            }
                        }
                    }

                    if (flgChangeData)
                    {
                        // All five columns are written from the list entry in one statement
                        // whenever any one of them differed.
                        string strSQLUpdate = string.Format("update {0} set SyokuCD='{1}', SyokuMei='{2}' , SaiyouWaYMD='{3}', SaiyouYMD='{4}', SyokuinName='{5}' where SyokuinNo = '{6}' ", strTable, SqlStr(cnocdname.SyokuCD), SqlStr(cnocdname.SyokuMei), SqlStr(cnocdname.SainenWago), SqlStr(cnocdname.SainenYMD), SqlStr(cnocdname.SyokuinName), SqlStr(cnocdname.SyokuinNo));
                        cDbSql = new ClsDbSql(strSQLUpdate);
                        cDbSql.pConn = conn;
                        cDbSql.UPDATE("");
                    }
                    ckekka.TaisyoCnt++;
                }
            }

            ckekka.Total = ckekka.KekkaCnt.ToString();
            return ckekka;
        }
        private ClsKekka ConvertTuukinDaicyo(string strTable, ClsNoCdNameList dList)
        {
            ClsKekka ckekka = new ClsKekka();

            string strSQL;
            foreach (ClsNoCdName cnocdname in dList)
            {
                // The commuting ledger also tracks Address, which is compared and rewritten along
                // with job code and name.
                strSQL = string.Format("Select SyokuCD, SyokuMei, SyokuinNo, SyokuinName, Address from {0} where SyokuinNo = '{1}' ", strTable, SqlStr(cnocdname.SyokuinNo));
                cDbSql = new ClsDbSql(strSQL);
                using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection())
                {
                    conn.ConnectionString = "Data Source=" + StaticDB.DBPathName;
                    cDbSql.pConn = conn;
                    cDbSql.read();
                    dtDtTableTmp = cDbSql.pTable;
                    bool flgChangeData = false;
                    if (dtDtTableTmp.Rows.Count > 0)
                    {
                        foreach (DataRow dRow in dtDtTableTmp.Rows)
                        {
                            string strSyokuCD = dRow["SyokuCD"].ToString();
                            string strSyokuinName = dRow["SyokuinName"].ToString();
                            string strAddress = dRow["Address"].ToString();

                            if (!strSyokuCD.Equals(cnocdname.SyokuCD))
                            {
                                dRow["SyokuCD"] = cnocdname.SyokuCD;
                                dRow["SyokuMei"] = cnocdname.SyokuMei;
                                flgChangeData = true;
                                ckekka.LogMsg += string.Format("職員番号={0} の職CD={1}を{2}に変更,", cnocdname.SyokuinNo, strSyokuCD, cnocdname.SyokuCD);
                            }

                            if (!strSyokuinName.Equals(cnocdname.SyokuinName))
                            {
                                dRow["SyokuinName"] = cnocdname.SyokuinName;
                                flgChangeData = true;
                                ckekka.LogMsg += string.Format("職員番号={0} の職員名={1}を{2}に変更,", cnocdname.SyokuinNo, strSyokuinName, cnocdname.SyokuinName);
                            }

                            // Address is compared as text like the other fields, so any difference
                            // in spacing or characters counts as a change.
                            if (!strAddress.Equals(cnocdname.Address))
                            {
                                dRow["Address"] = cnocdname.Address;
                                flgChangeData = true;
                                ckekka.LogMsg += string.Format("職員番号={0} の住所={1}を{2}に変更,", cnocdname.SyokuinNo, strAddress, cnocdname.Address);
                            }

                            if (flgChangeData)
                            {
                                ckekka.KekkaCnt++;
                            }
                        }
                    }

                    if (flgChangeData)
                    {
                        // Address goes through SqlStr like the other values, so a quote inside an
                        // address is doubled, not ending the literal.
                        string strSQLUpdate = string.Format("update {0} set SyokuCD='{1}', SyokuMei='{2}', SyokuinName='{3}', Address='{4}' where SyokuinNo = '{5}' ", strTable, SqlStr(cnocdname.SyokuCD), SqlStr(cnocdname.SyokuMei), SqlStr(cnocdname.SyokuinName), SqlStr(cnocdname.Address), SqlStr(cnocdname.SyokuinNo));
                        cDbSql = new ClsDbSql(strSQLUpdate);
                        cDbSql.pConn = conn;
                        cDbSql.UPDATE("");
                    }
                    ckekka.TaisyoCnt++;
                }
            }

            ckekka.Total = ckekka.KekkaCnt.ToString();
            return ckekka;
        }
        private ClsKekka ConvertJidoTeateCalc(string strTable, ClsNoCdNameList dList)
        {
            ClsKekka ckekka = new ClsKekka();

            string strSQL;
            foreach (ClsNoCdName cnocdname in dList)
            {
                // Only the staff name is carried into this table; job code and title are not read
                // here.
                strSQL = string.Format("Select SyokuinNo, SyokuinName from {0} where SyokuinNo = '{1}' ", strTable, SqlStr(cnocdname.SyokuinNo));
                cDbSql = new ClsDbSql(strSQL);
                using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection())
                {
                    conn.ConnectionString = "Data Source=" + StaticDB.DBPathName;
                    cDbSql.pConn = conn;
                    cDbSql.read();
                    dtDtTableTmp = cDbSql.pTable;
                    bool flgChangeData = false;
                    if (dtDtTableTmp.Rows.Count > 0)
                    {
                        foreach (DataRow dRow in dtDtTableTmp.Rows)
                        {
                            string strSyokuinName = dRow["SyokuinName"].ToString();

                            if (!strSyokuinName.Equals(cnocdname.SyokuinName))
                            {
                                dRow["SyokuinName"] = cnocdname.SyokuinName;
                                flgChangeData = true;
                                ckekka.LogMsg += string.Format("職員番号={0} の職員名={1}を{2}に変更,", cnocdname.SyokuinNo, strSyokuinName, cnocdname.SyokuinName);
                                // Unlike ConvertFuyo and the other multi-field methods, the count
                                // goes up only for rows whose name actually differed, because the
                                // increment is inside the comparison.
                                ckekka.KekkaCnt++;
                            }
                        }
                    }

                    if (flgChangeData)
                    {
                        // One UPDATE per staff number rewrites the name on every row with that
                        // SyokuinNo.
                        string strSQLUpdate = string.Format("update {0} set SyokuinName='{1}'  where SyokuinNo = '{2}' ", strTable, SqlStr(cnocdname.SyokuinName), SqlStr(cnocdname.SyokuinNo));
                        cDbSql = new ClsDbSql(strSQLUpdate);
                        cDbSql.pConn = conn;
                        cDbSql.UPDATE("");
                    }
                    ckekka.TaisyoCnt++;
                }
            }

            ckekka.Total = ckekka.KekkaCnt.ToString();
            return ckekka;
        }

        private ClsKekka Convert(string strTable, ClsNoCdNameList dList)
        {
            ClsKekka ckekka = new ClsKekka();

            string strSQL;
            foreach (ClsNoCdName cnocdname in dList)
            {
                // Fallback for any other table: only SyokuCD is compared, and SyokuMei is
                // rewritten with it.
                strSQL = string.Format("Select SyokuCD, SyokuMei, SyokuinNo from {0} where SyokuinNo = '{1}' ", strTable, SqlStr(cnocdname.SyokuinNo));
                cDbSql = new ClsDbSql(strSQL);
                using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection())
                {
                    conn.ConnectionString = "Data Source=" + StaticDB.DBPathName;
                    cDbSql.pConn = conn;
                    cDbSql.read();
                    dtDtTableTmp = cDbSql.pTable;
                    bool flgChangeData = false;
                    if (dtDtTableTmp.Rows.Count > 0)
                    {
                        foreach (DataRow dRow in dtDtTableTmp.Rows)
                        {
                            string strSyokuCD = dRow["SyokuCD"].ToString();

                            if (!strSyokuCD.Equals(cnocdname.SyokuCD))
                            {
                                dRow["SyokuCD"] = cnocdname.SyokuCD;
                                dRow["SyokuMei"] = cnocdname.SyokuMei;
                                flgChangeData = true;
                                ckekka.LogMsg += string.Format("職員番号={0} の職CD={1}を{2}に変更,", cnocdname.SyokuinNo, strSyokuCD, cnocdname.SyokuCD);
                                // The count goes up per differing row, as in ConvertJidoTeateCalc,
                                // not per row after the first difference.
                                ckekka.KekkaCnt++;
                            }
                        }
                    }

                    if (flgChangeData)
                    {
                        string strSQLUpdate = string.Format("update {0} set SyokuCD='{1}', SyokuMei='{2}'  where SyokuinNo = '{3}' ", strTable, SqlStr(cnocdname.SyokuCD), SqlStr(cnocdname.SyokuMei), SqlStr(cnocdname.SyokuinNo));
                        cDbSql = new ClsDbSql(strSQLUpdate);
                        cDbSql.pConn = conn;
                        cDbSql.UPDATE("");
                    }
                    ckekka.TaisyoCnt++;
                }
            }

            ckekka.Total = ckekka.KekkaCnt.ToString();
            return ckekka;
        }
        private void FormSyokuMeiConvert_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's KeyPreview is set in the designer, so these keys reach the form before
            // the focused control.
            switch (e.KeyCode)
            {
                case Keys.F5:
                    //F5 実行 処理
                    CmdExe_Click(null, null);

                    break;
                case Keys.F10:
                    //F10 終了 処理
                    this.Close();

                    break;
                case Keys.Return:
                    //Enter キー
                    //次のコントロールのアクティブ化
                    this.SelectNextControl(this.ActiveControl, (e.KeyData & Keys.Shift) != Keys.Shift, true, true, true);
                    break;
                // These function keys do nothing. Neither this branch nor default sets Handled, so
                // both leave the key to the focused control.
                case Keys.F1:
                case Keys.F2:
                case Keys.F3:
                case Keys.F4:
                case Keys.F6:
                case Keys.F7:
                case Keys.F8:
                case Keys.F9:
                case Keys.F11:
                case Keys.F12:
                    break;
                default:
                    return;
            }
        }
    }
}
