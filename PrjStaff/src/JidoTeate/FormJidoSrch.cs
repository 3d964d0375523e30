/*
 * Loads one year's rows of JidoTeateCalcHozonC from SQLite into a DataTable, drops rows whose age
 * is over 18, and shows the rest in the grid through a DataView for editing and calculation. Rows
 * are checked against the ledger read through ClsFuyouCData: on load, rows missing from it are
 * listed, and from the data menu, rows are added or refreshed. ChkDataGridView normalises dates,
 * year labels and counts. Calculations run row by row through ClsJido, with a flag taken from
 * No3List, which is rebuilt from the grid after each load, sync or year change. The status-strip
 * year label is the shared state that GetYear reads. Saving turns each DataRow's state into
 * insert, update or delete SQL and then accepts the changes. appSettings must be set before the
 * form loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PrjStaff.Lib;
using System.Data.SQLite;
using PrjStaff.Ini;
using RenvaRel.CSV;
using RenvaRel.Ctl;
using RenvaRel.SYS;
using PrjStaff.Fuyo;
using RenvaRel.YMD;
using RenvaRel.Log;
using PrjStaff.Print;

namespace PrjStaff.JidoTeate
{
    public partial class FormJidoSrch : Form
    {
        /// <summary>
        /// Records menu actions, save activity and every SQL error collected during a save.
        /// </summary>
        public ClsLog cLog = new ClsLog();
        /// <summary>
        /// Must be assigned by the caller before the form is shown, because Load builds
        /// ClsJidoTeateSikyuSet from it and SetJido and UpdateExe take the database path from it.
        /// </summary>
        public ClsIniSettings appSettings;
        /// <summary>
        /// Index into strTable and strTitle, which each hold one entry, so 0 is the only usable
        /// value; UpdateExe builds column values only when it is 0.
        /// </summary>
        public int TableNo = 0;
        public string strDataSource = "";
        /// <summary>
        /// The view the grid is bound to; SetJido replaces it with a new view over each year's
        /// table.
        /// </summary>
        private DataView dvDtViewJido = new DataView();
        /// <summary>
        /// Holds the loaded year's rows, including rows deleted in the grid until AcceptChanges;
        /// ChkRow and UpdateExe read their RowState to find unsaved work.
        /// </summary>
        private DataTable dtDtTableJido = new DataTable();
        /// <summary>
        /// Header text, width and alignment for each grid column by position, loaded from the .DAT
        /// file named after strTitle and written back with the current widths on 終了.
        /// </summary>
        private ClsDataList cDbColumns = new ClsDataList();
        /// <summary>
        /// Built in SetJido with that year's SELECT and reused by UpdateExe, which gives it a fresh
        /// connection and collects failures in its ErrList.
        /// </summary>
        private ClsDbSql cDbSqlJido;
        private string strAppPath = Application.StartupPath;
        /// <summary>
        /// cJidoList is filled from the grid rows, cGroupList is derived from it by grouping and
        /// filtering, and No3List is the set that Calc and CalcB query for each row's flag.
        /// </summary>
        private ClsJidoList cJidoList = new ClsJidoList();
        private ClsStaffJidoList cGroupList = new ClsStaffJidoList();
        private ClsJidoList No3List = new ClsJidoList();
        /// <summary>
        /// Converts dates between Western and era-based years for the status label, GetYear, the
        /// NendoWa column and birthday checks.
        /// </summary>
        private ClsYmdC cYmdC = new ClsYmdC();
        /// <summary>
        /// Row and column of the last cell click, -1 until a body cell is clicked; copy, paste,
        /// 有/無, single-row calculation and single-row delete all depend on it.
        /// </summary>
        private int SelNo = -1;
        private int SelCol = -1;
        /// <summary>
        /// Starts from the default instance and is replaced by the stored record with No = 1 when
        /// one exists; every calculation receives it.
        /// </summary>
        private ClsJidoTeateSikyuSet cJidoSet;
        /// <summary>
        /// Paired by index with strTitle; the title also forms the column-settings file name, e.g.
        /// "児童手当支給額CColumuns.DAT" in the startup folder.
        /// </summary>
        string[] strTable = { "JidoTeateCalcHozonC" };
        string[] strTitle = { "児童手当支給額C" };

        public FormJidoSrch()
        {
            InitializeComponent();
        }

        private void FormJidoSrch_Load(object sender, EventArgs e)
        {
            // Prepares cYmdC before any calendar conversion in SetNendo and SetJido runs.
            cYmdC.GetGengoList(0);
            // The label must hold the current year before GetYear is called below, because the
            // year to load is read back from that text.
            SetNendo();
            cJidoSet = new ClsJidoTeateSikyuSet(appSettings);
            string strWhere = " WHERE No = 1 ";
            // A query with no rows leaves the default instance from the line above in place.
            List<ClsJidoTeateSikyuSet> DataList = cJidoSet.GetDbData(strWhere);
            if (DataList.Count > 0)
            {
                cJidoSet = DataList[0];
            }

            // モジュール起動年月日
            string strDay = DateTime.Today.ToString("yyyy/MM/dd");
            // The converted result is not kept, so this call has no effect on what follows.
            cYmdC.SeirekiToWareki(strDay);

            // Column settings must be loaded before SetJido, which applies them to the grid
            // columns by index.
            cDbColumns.LoadData(strAppPath + "\\" + strTitle[TableNo] + "Columuns.DAT");
            // SetJido binds the data and creates the columns, the table's CheckBox column (選択)
            // last, so the column indexing below must come after it.
            SetJido(GetYear());
            // Keeps columns 0 to 12, the same range SetJido makes read-only, in view during
            // horizontal scrolling.
            dataGridViewEx2.Columns[12].Frozen = true;
            // Runs before the AcceptChanges below, so the values it corrects are treated as the
            // loaded state and are not counted as unsaved edits.
            ChkDataGridView();
            // Columns 13 and 14 are FuyouTeateUM and TokureiKyufuUM, so the 有/無 menu is offered on
            // the two flag columns only.
            dataGridViewEx2.Columns[13].ContextMenuStrip = this.cMenuUmu;
            dataGridViewEx2.Columns[14].ContextMenuStrip = this.cMenuUmu;
            dataGridViewEx2.Columns["NendoWa"].Visible = false;
            dataGridViewEx2.Columns["Nendo"].Visible = false;
            dataGridViewEx2.Columns["SyokunenKubun"].Visible = false;
            dataGridViewEx2.Columns["No"].Visible = false;
            dataGridViewEx2.Columns["SyokuinName"].Visible = false;
            dataGridViewEx2.Columns["ZokugaraCD"].Visible = false;
            dataGridViewEx2.Columns["Zokugara"].Visible = false;
            dataGridViewEx2.Columns["NenreiInfo"].Visible = false;
            dataGridViewEx2.Columns["Etc"].Visible = false;
            // Happens after ChkDataGridView but before ChkData, so only the ledger corrections
            // made by ChkData leave rows Modified and are written on the next save.
            dtDtTableJido.AcceptChanges();
            ChkData();
            // The groups must be built after the grid is loaded and corrected, because they read
            // the grid rows and the calculation menus use No3List.
            cJidoList.Set(dataGridViewEx2);
            cGroupList = cJidoList.GetGroup();
            cGroupList = cGroupList.Get3MoreJido();
            No3List = cGroupList.GetNo3More();
        }

        /// <summary>
        /// 扶養者リストのチェック
        /// 扶養台帳にないものは、リストアップする
        /// </summary>
        private void ChkData()
        {
            // 扶養者リストを取得
            ClsFuyouCData cFC = new ClsFuyouCData(appSettings);
            // A null result from the ledger becomes an empty list, so every row is then reported
            // as missing.
            List<ClsFuyouC> DataList = cFC.GetDbData("") ?? new List<ClsFuyouC>();
            ArrayList errList = new ArrayList();
            // Each row is matched to the ledger by staff number and dependant name; a matched row
            // has its name, birthday, relationship, age and flag columns overwritten wherever they
            // differ from the ledger text.
            foreach (DataRow dr in dtDtTableJido.Rows)
            {
                string Syokuinno = dr.Field<string>("SyokuinNo");
                string Syokuin = dr.Field<string>("SyokuinName");
                string Fuyo = dr.Field<string>("HifuyousyaName");
                string BirthDay = dr.Field<string>("Birthday");
                long ZokugaraCD = dr.Field<long>("ZokugaraCD");
                string Zokugara = dr.Field<string>("Zokugara");
                long Nenrei = dr.Field<long>("Nenrei");
                string FuyouO = dr.Field<string>("FuyouTeateUM");
                string TokusyuO = dr.Field<string>("TokureiKyufuUM");
                // 扶養者リストから検索
                ClsFuyouC cFD = GetFuyoData(DataList, Syokuinno, Fuyo);
                // Unmatched rows are only reported; they stay in the table unchanged.
                if (cFD == null)
                {
                    //   存在しないので エラーリストに追加
                    string strBuff = string.Format("No= {0},職員名={1}, 扶養者={2}", Syokuinno, Syokuin, Fuyo);
                    errList.Add(strBuff);
                    continue;
                }
                //   あったなら
                //      内容のチェック
                if (!Syokuin.Equals(cFD.strDat[1]))
                {
                    // Each assignment runs only on a difference, so a row already in step with the
                    // ledger stays Unchanged and is not written on the next save.
                    dr["SyokuinName"] = cFD.strDat[1];
                }
                if (!BirthDay.Equals(cFD.strDat[6]))
                {
                    dr["Birthday"] = cFD.strDat[6];
                }
                // The stored numbers are compared with the ledger as text, e.g. 3 against "3" is
                // equal, while "03" would differ and be rewritten as 3 by StrToInt.
                if (!ZokugaraCD.ToString().Equals(cFD.strDat[7]))
                {
                    dr["ZokugaraCD"] = ClsValue.StrToInt(cFD.strDat[7]);
                }
                if (!Zokugara.Equals(cFD.strDat[8]))
                {
                    dr["Zokugara"] = cFD.strDat[8];
                }
                if (!Nenrei.ToString().Equals(cFD.strDat[9]))
                {
                    dr["Nenrei"] = ClsValue.StrToInt(cFD.strDat[9]);
                }
                if (!FuyouO.Equals(cFD.strDat[12]))
                {
                    dr["FuyouTeateUM"] = cFD.strDat[12];
                }
                if (!TokusyuO.Equals(cFD.strDat[13]))
                {
                    dr["TokureiKyufuUM"] = cFD.strDat[13];
                }
            }

            // エラーがあったかどうか？
            // あったなら
            //     リストOUT
            if (errList.Count > 0)
            {
                // The heading line goes first so that it opens the file written below.
                errList.Insert(0, "扶養者リストにないデータが見つかりました");
                // The file name has no folder, so the file is written relative to the current
                // working directory and opened in Notepad from there.
                ClsSystem.PutStringData("ErrList.csv", errList);
                System.Diagnostics.Process.Start("NotePad.exe", "ErrList.csv");
            }
        }

        /// <summary>
        /// 目的のデータを1つ返す
        /// </summary>
        /// <param name="ReturnDataList"></param>
        /// <param name="strNo"></param>
        /// <returns></returns>
        private ClsFuyouC GetFuyoData(List<ClsFuyouC> ReturnDataList, string strNo, string strFuyo)
        {
            // Linear scan; the first record whose strDat[2] equals the staff number and strDat[4]
            // equals the dependant name wins, so later duplicates are never returned.
            foreach (ClsFuyouC cl in ReturnDataList)
            {
                if (cl.strDat[2].Equals(strNo)
                    && cl.strDat[4].Equals(strFuyo))
                {
                    return cl;
                }
            }
            // A null return is the "not in the ledger" signal tested by ChkData.
            return null;
        }

        /// <summary>
        /// DataGridView に必要情報をセットする
        /// </summary>
        private void SetJido(string strYear)
        {
            // The text year goes through StrToInt before it is put into the query, so only an
            // integer reaches the SQL string.
            int nYear = ClsValue.StrToInt(strYear);
            // The ORDER BY matches the view sort set below, so rows come out grouped by
            // SyokunenKubun and staff number, with birthdays ascending within a staff number.
            cDbSqlJido = new ClsDbSql("Select * from JidoTeateCalcHozonC where Nendo = " + nYear.ToString() + " order by SyokunenKubun asc, SyokuinNo asc, Birthday asc ");
            using (SQLiteConnection pConn = new SQLiteConnection())
            {
                pConn.ConnectionString = "Data Source=" + appSettings.GetDataSource();
                cDbSqlJido.pConn = pConn;
                // read fills pTable with the query result, which becomes the form's working table
                // below.
                cDbSqlJido.read();
                dtDtTableJido = cDbSqlJido.pTable;
                // Added after the database columns, so the selection box is always the table's
                // last column; UpdateExe and CsvLoad rely on this by skipping the final column.
                dtDtTableJido.Columns.Add("CheckBox", typeof(bool));
                for (int Row = 0; Row < dtDtTableJido.Rows.Count; Row++)
                {
                    // Each box starts as false rather than DBNull, so ChkBoxTrueList reads "False"
                    // and SetRow has a value to replace.
                    dtDtTableJido.Rows[Row]["CheckBox"] = false;
                }

                int ctr = 0;
                foreach (DataRow dr in dtDtTableJido.Rows)
                {
                    ClsJido cJ = new ClsJido();
                    cJ.Set(dr);
                    // The age text from ClsJido is stored back as an integer; a row aged 19 or
                    // more is then marked Deleted rather than removed, so the enumeration of Rows
                    // is not disturbed.
                    int Nenrei = ClsValue.StrToInt(cJ.strDat[10]);
                    dr["Nenrei"] = Nenrei;
                    if (Nenrei > 18)
                    {
                        dr.Delete();
                        ctr++;
                    }
                }

                dvDtViewJido = new DataView(dtDtTableJido);
                // Binding to the new view makes the grid show this year's rows, while rows marked
                // Deleted above stay out of sight.
                dataGridViewEx2.DataSource = dvDtViewJido;
                dataGridViewEx2.ChkSyokunenKubun();
                dvDtViewJido.Sort = "SyokunenKubun ASC, SyokuinNo ASC, Birthday ASC";
                // Accepting here removes the over-age rows for good and clears the Modified state
                // left by the age and CheckBox writes; without it, the next save would delete
                // those rows from the database and rewrite every other row.
                dtDtTableJido.AcceptChanges();
            }

            // Settings are applied by position: setting i goes to grid column i, so the .DAT file
            // must list columns in the table's order and no more of them than the grid has.
            int iSu = cDbColumns.Count;
            for (int intCol = 0; intCol < iSu; intCol++)
            {
                ClsData cData = (ClsData)cDbColumns.GetData(intCol);
                dataGridViewEx2.Columns[intCol].HeaderText = cData.GetName();
                dataGridViewEx2.Columns[intCol].Width = cData.GetWidth();
                if (cData.GetTextAlign() == "Left")
                {
                    dataGridViewEx2.Columns[intCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    dataGridViewEx2.Columns[intCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            // CheckBox is the column added by code, so its width and header are set here.
            dataGridViewEx2.Columns["CheckBox"].Width = 40;
            dataGridViewEx2.Columns["CheckBox"].HeaderText = "選択";
            // ここからは 編集禁止データ
            for (int i = 0; i < 13; i++)
            {
                dataGridViewEx2.Columns[i].ReadOnly = true;
                dataGridViewEx2.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.Aqua;
            }
        }

        /// <summary>
        /// The pending cell edit is committed first, so a value still being typed counts as a
        /// change in ChkRow.
        /// </summary>
        private void MenuEND_Click(object sender, EventArgs e)
        {
            // 現在編集しているセルを編集終了に変更し、
            // DataGridView の DataSource であるデータベースに変更された値を書き込む
            dataGridViewEx2.EndEdit();
            dataGridViewEx2.RefreshEdit();
            dataGridViewEx2.CommitEdit(DataGridViewDataErrorContexts.Commit);
            this.Validate();
            bool cf = true;
            // ChkRow(true) stops at the first changed row, so rCtr only tells whether anything is
            // unsaved, not how much.
            int rCtr = ChkRow(true);
            if (rCtr > 0)
            {
                // Any answer other than OK keeps the form open with its edits, so unsaved rows can
                // still be saved.
                if (MessageBox.Show("データの更新をせずに終了しますか?", "確認", MessageBoxButtons.OKCancel)
              != DialogResult.OK)
                {
                    cf = false;
                }
            }

            if (cf)
            {
                // Widths are recorded for every grid column, the CheckBox column included, before
                // the settings file is rewritten.
                int j = dataGridViewEx2.Columns.Count;
                for (int i = 0; i < j; i++)
                {
                    cDbColumns.SetWidth(i, dataGridViewEx2.Columns[i].Width);
                }
                cDbColumns.SaveData(strAppPath + "\\" + strTitle[TableNo] + "Columuns.DAT");
                // Close ends the form. Answering Cancel instead keeps it open with the edits
                // intact.
                this.Close();
            }
        }

        /// <summary>
        /// 変更のあったレコードがあるか調べる
        /// </summary>
        /// <param name="cf">何かあったら処理を抜けるかどうか（ fales なら最後までチェック行う）</param>
        /// <returns></returns>
        private int ChkRow(bool cf)
        {
            // A Deleted row adds one count per column plus one more, e.g. 37 for a 36-column
            // table, while an Added or Modified row adds 1; callers only test whether the result
            // is above zero.
            int rCtr = 0;
            for (int i = 0; i <= (dtDtTableJido.Rows.Count - 1); i++)
            {
                DataRow dr = dtDtTableJido.Rows[i];
                for (int j = 0; j <= (dtDtTableJido.Columns.Count - 1); j++)
                {
                    if (j == 0)
                    {
                        // RowState can be read on a Deleted row, so counting it here needs no
                        // original-version access.
                        if (dr.RowState == DataRowState.Deleted)
                        {
                            rCtr++;
                        }
                        continue;
                    }
                    if (dr.RowState == DataRowState.Deleted)
                    {
                        rCtr++;
                    }
                }
                if (dr.RowState == DataRowState.Added)
                {
                    rCtr++;
                }
                if (dr.RowState == DataRowState.Modified)
                {
                    rCtr++;
                }
                if (dr.RowState == DataRowState.Deleted)
                {
                    rCtr++;
                }
                // With cf true the scan ends after the first row that raised the count; with cf
                // false every row is scanned and the total is returned.
                if (rCtr > 0)
                {
                    if (cf)
                    {
                        break;
                    }
                }
            }
            return rCtr;
        }

        private void MenuUpdateB_Click(object sender, EventArgs e)
        {
            UpdateExe();
        }

        private void UpdateExe()
        {
            // The log line marks the start of each save, and errors collected during it are
            // appended at the end.
            cLog.LogOut("FormJidoSrch MenuUpdate");
            using (SQLiteConnection pConn = new SQLiteConnection())
            {
                // A new connection is opened per save and handed to cDbSqlJido, which must already
                // exist from SetJido.
                pConn.ConnectionString = "Data Source=" + appSettings.GetDataSource();
                // 現在編集しているセルを編集終了に変更し、
                // DataGridView の DataSource であるデータベースに変更された値を書き込む
                dataGridViewEx2.EndEdit();
                dataGridViewEx2.RefreshEdit();
                dataGridViewEx2.CommitEdit(DataGridViewDataErrorContexts.Commit);
                this.Validate();
                cDbSqlJido.pConn = pConn;
                ArrayList al = new ArrayList();
                decimal DelCnt = 0, InsCtr = 0, SetCnt = 0;
                string strMsg = "";
                int su = dtDtTableJido.Rows.Count;
                // Clearing here limits the error report shown afterwards to this save.
                cDbSqlJido.ErrList.Clear();
                decimal nRet;
                // Every row is visited, including Deleted ones, which the table keeps until
                // AcceptChanges; Unchanged rows have their values built but no SQL is issued for
                // them.
                for (int r = 0; r < su; r++)
                {
                    string strBuff = "";
                    al.Clear();
                    int cols = dtDtTableJido.Columns.Count;
                    // The bound stops before the last column, so the CheckBox column is never sent
                    // to the database.
                    for (int c = 0; c < (cols - 1); c++)
                    {
                        if (TableNo == 0)
                        {
                            int Sw = 0;
                            // Columns 0, 8, 10 and 11 and columns 15 to 31 are sent as integer
                            // text and must hold Int64 values on rows that are not Deleted.
                            if (c == 0 || c == 8 || c == 10 || c == 11)
                            {
                                Sw = 1;
                            }
                            if (c > 14 && c < 32)
                            {
                                Sw = 1;
                            }
                            if (Sw == 1)
                            {
                                if (dtDtTableJido.Rows[r].RowState == DataRowState.Deleted)
                                {
                                    // A Deleted row's current values cannot be read, so these
                                    // columns go out empty.
                                    strBuff = "";
                                }
                                else
                                {
                                    strBuff = ((Int64)dtDtTableJido.Rows[r][c]).ToString();
                                }
                            }
                            else
                            {
                                switch (c)
                                {
                                    // Columns 1, 2 and 6 (year, staff number and dependant name)
                                    // are read from the Original version on a Deleted row, so the
                                    // delete call still receives the key that identifies the
                                    // record.
                                    case 1:
                                        if (dtDtTableJido.Rows[r].RowState == DataRowState.Deleted)
                                        {
                                            strBuff = dtDtTableJido.Rows[r][c, DataRowVersion.Original].ToString();
                                        }
                                        else
                                        {
                                            strBuff = dtDtTableJido.Rows[r].Field<long>(c).ToString();
                                        }
                                        break;
                                    case 2:
                                    case 6:
                                        if (dtDtTableJido.Rows[r].RowState == DataRowState.Deleted)
                                        {
                                            strBuff = dtDtTableJido.Rows[r][c, DataRowVersion.Original].ToString();
                                        }
                                        else
                                        {
                                            strBuff = dtDtTableJido.Rows[r].Field<string>(c);
                                        }
                                        break;
                                    default:
                                        // Other text columns are empty for a Deleted row, as only
                                        // the key columns above are needed to remove it.
                                        if (dtDtTableJido.Rows[r].RowState == DataRowState.Deleted)
                                        {
                                            strBuff = "";
                                        }
                                        else
                                        {
                                            strBuff = dtDtTableJido.Rows[r].Field<string>(c);
                                        }
                                        break;

                                }
                            }
                        }
                        if (c < cols)
                        {
                            al.Add(strBuff);
                        }
                    }
                    // ここで行の状態でSQL発行を変える
                    if (dtDtTableJido.Rows[r].RowState == DataRowState.Added)
                    {
                        // A new row is first sent through intDbUpdateJidoTeate; a result of 1
                        // counts as registered, while -1 is retried as an edit of an existing
                        // record and counted as an update.
                        nRet = cDbSqlJido.intDbUpdateJidoTeate(al, strTable[TableNo]);
                        if (nRet == 1)
                        {
                            SetCnt++;
                        }
                        else if (nRet == -1)
                        {
                            nRet = cDbSqlJido.intJidoTeateCalcHozonCDbEdit(al, strTable[TableNo]);
                            InsCtr += nRet;
                        }
                    }
                    // A row changed in the grid, by ChkData or by a ledger sync is written through
                    // the edit call; its return value is added to the update count.
                    if (dtDtTableJido.Rows[r].RowState == DataRowState.Modified)
                    {
                        nRet = cDbSqlJido.intJidoTeateCalcHozonCDbEdit(al, strTable[TableNo]);
                        InsCtr += nRet;
                    }
                    // Rows removed in the grid or by the delete menu reach the database here,
                    // keyed by the original year, staff number and dependant name.
                    if (dtDtTableJido.Rows[r].RowState == DataRowState.Deleted)
                    {
                        nRet = cDbSqlJido.intJidoTeateCalcHozonCDbDelete(al, strTable[TableNo]);
                        DelCnt += nRet;
                    }
                }
                // Each count shows only when above zero, e.g. 2 inserts and 0 updates give just
                // "2件登録しました。"; with no counts the message is 更新なし.
                if (SetCnt > 0)
                {
                    strMsg += SetCnt.ToString("0") + "件登録しました。 \n";
                }
                if (InsCtr > 0)
                {
                    strMsg += InsCtr.ToString("0") + "件更新しました。 \n";
                }
                if (DelCnt > 0)
                {
                    strMsg += DelCnt.ToString("0") + "件削除 しました。 \n";
                }
                if (strMsg.Length == 0)
                {
                    strMsg = "更新なし";
                }
                MessageBox.Show(strMsg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Accepting runs whatever the individual results were, so afterwards ChkRow
                // reports nothing unsaved, and any failures are visible only through ErrList
                // below.
                dtDtTableJido.AcceptChanges();
                if (cDbSqlJido.ErrList.Count > 0)
                {
                    ClsSystem.PutStringData("Error.Tmp", cDbSqlJido.ErrList);
                    System.Diagnostics.Process.Start("NotePad.Exe", "Error.Tmp");
                    foreach (string strBuff in cDbSqlJido.ErrList)
                    {
                        cLog.LogOut(strBuff);
                    }
                }
            }
        }

        /// <summary>
        /// 人数のチェックと年度の再設定
        /// </summary>
        private void ChkDataGridView()
        {
            // First pass: every row's staff number is registered, so each ClsNinzu holds its full
            // total before any row is compared in the second pass.
            ClsNinzuList cNLst = new ClsNinzuList();
            foreach (DataGridViewRow Line in dataGridViewEx2.Rows)
            {
                string SyokuinNo = Line.Cells[2].Value.ToString();
                cNLst.Set(SyokuinNo);
            }

            foreach (DataGridViewRow Line in dataGridViewEx2.Rows)
            {
                string strSyokuinNo = Line.Cells[2].Value.ToString();
                // Column 31 is rewritten with the staff member's count only when ChkNinzu rejects
                // the text in it.
                string strNinzu = Line.Cells[31].Value.ToString();
                ClsNinzu cNinzu = cNLst.GetData(strSyokuinNo);
                if (!cNinzu.ChkNinzu(strNinzu))
                {
                    Line.Cells[31].Value = cNinzu.Ninzu.ToString();
                }
            }

            // Column 0 is recomputed from the Western year in column 1, using 2 April of that
            // year, e.g. 2020 becomes "2020/04/02" before conversion, and is replaced only when
            // different.
            foreach (DataGridViewRow Line in dataGridViewEx2.Rows)
            {
                string strYear = Line.Cells[0].Value.ToString();
                string strNendo = Line.Cells[1].Value.ToString();
                int nWaYear = cYmdC.GetWarekiNendo(strNendo + "/04/02");
                string strWaYear = nWaYear.ToString();
                if (!strYear.Equals(strWaYear))
                {
                    Line.Cells[0].Value = nWaYear.ToString();
                }
            }

            foreach (DataGridViewRow Line in dataGridViewEx2.Rows)
            {
                // An empty FuyouTeateUM defaults to 有, the same default that the ledger sync uses.
                if (Line.Cells["FuyouTeateUM"].Value.ToString() == "")
                {
                    Line.Cells["FuyouTeateUM"].Value = "有";
                }
                string strBirthday = Line.Cells["Birthday"].Value.ToString();
                // A birthday that ChkYMD changes is announced in a message box, one per row, and
                // written back in its corrected form.
                string strYmd = cYmdC.ChkYMD(strBirthday);
                if (!strYmd.Equals(strBirthday))
                {
                    MessageBox.Show(string.Format(" {0} を　{1} に変更修正しました", strBirthday, strYmd));
                    strBirthday = strYmd;
                    Line.Cells["Birthday"].Value = strYmd;
                }

                // The three payment-date columns go through the local ChkYmd, which only reformats
                // them and never reports anything.
                strBirthday = Line.Cells["M06Ymd"].Value.ToString();
                Line.Cells["M06Ymd"].Value = ChkYmd(strBirthday);
                strBirthday = Line.Cells["M10Ymd"].Value.ToString();
                Line.Cells["M10Ymd"].Value = ChkYmd(strBirthday);
                strBirthday = Line.Cells["M02Ymd"].Value.ToString();
                Line.Cells["M02Ymd"].Value = ChkYmd(strBirthday);
            }
        }

        private string ChkYmd(string strYmd)
        {
            string rtYmd = strYmd;
            // "0" means no date and becomes empty; an eight-character value is split as yyyyMMdd,
            // e.g. "20200615" becomes "2020/06/15"; anything else is returned as is.
            if (strYmd == "0")
            {
                rtYmd = "";
            }
            else if (strYmd.Length == 8)
            {
                string strYear = strYmd.Substring(0, 4);
                string strMonth = strYmd.Substring(4, 2);
                string strDay = strYmd.Substring(6, 2);
                rtYmd = string.Format("{0}/{1}/{2}", strYear, strMonth, strDay);
            }
            return rtYmd;
        }

        /// <summary>
        /// ステータスバーの表示を和暦年度にして表示
        /// </summary>
        private void SetNendo()
        {
            // Today's date gives the fiscal-year text shown at start-up; the label is Items[2]
            // because WagoYear is the third status-strip item.
            string strDay = DateTime.Today.ToString("yyyy/MM/dd");
            string strBuff = cYmdC.GetWarekiNendoStr(strDay);
            string strWYear = strBuff + "年度";
            statusStrip1.Items[2].Text = strWYear;
        }

        private string GetYear()
        {
            // Reverses the label: the 年度 suffix is dropped and 04/02 appended so the conversion
            // gives a date inside that year, and the Western year part is returned as text, e.g.
            // "2020".
            string strWYear = statusStrip1.Items[2].Text.Replace("年度", "");
            strWYear = strWYear + "/04/02";
            string[] strBuff = cYmdC.WarekiToSeirekiSlash(strWYear).Split('/');
            strWYear = strBuff[0];
            return strWYear;
        }

        /// <summary>
        /// The two copy items and the two paste items, one pair on each context menu, share
        /// ClipCopy and ClipPaste.
        /// </summary>
        private void MenuCellCopy_Click(object sender, EventArgs e)
        {
            ClipCopy();
        }

        private void MenuCellPaste_Click(object sender, EventArgs e)
        {
            ClipPaste();
        }

        private void MenuCellCopyA_Click(object sender, EventArgs e)
        {
            ClipCopy();
        }

        private void MenuCellPasteA_Click(object sender, EventArgs e)
        {
            ClipPaste();
        }

        private void cMenuUmuA_Click(object sender, EventArgs e)
        {
            // Without a recorded click there is no target cell, so nothing is written.
            if (SelNo < 0 || SelCol < 0)
            {
                return;
            }
            // The menu item's caption is the value stored, so 無 is written by this item and 有 by
            // the next.
            string strBuff = cMenuUmuA.Text;
            dataGridViewEx2.Rows[SelNo].Cells[SelCol].Value = strBuff;
        }

        private void cMenuUmuB_Click(object sender, EventArgs e)
        {
            if (SelNo < 0 || SelCol < 0)
            {
                return;
            }
            string strBuff = cMenuUmuB.Text;
            dataGridViewEx2.Rows[SelNo].Cells[SelCol].Value = strBuff;
        }

        private void ClipCopy()
        {
            cLog.LogOut("FormJIdoSrch ClipCopy");
            // SelNo only shows that a body cell was clicked; the value copied comes from the first
            // selected cell, not from SelNo and SelCol.
            if (SelNo < 0)
            {
                return;
            }
            // The clipboard is cleared and then given the text with copy set to true, so the value
            // remains after the form closes.
            Clipboard.Clear();
            Clipboard.SetDataObject(dataGridViewEx2.SelectedCells[0].Value.ToString(), true);
        }

        private void ClipPaste()
        {
            cLog.LogOut("FormJIdoSrch ClipPaste");
            if (SelNo < 0)
            {
                return;
            }
            // The clipboard text replaces the first selected cell's value as is; it is not parsed
            // or checked.
            string strBuff = Clipboard.GetText();
            dataGridViewEx2.SelectedCells[0].Value = strBuff;
        }

        private void dataGridViewEx2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a column header gives row index -1, which resets SelNo and disables the
            // guarded actions until a body cell is clicked.
            SelNo = e.RowIndex;
            SelCol = e.ColumnIndex;
        }

        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuPrintA_Click(object sender, EventArgs e)
        {
            // The grid is rebound to the table itself, which shows its DefaultView in this order;
            // from here until the next SetJido the grid no longer uses dvDtViewJido.
            dtDtTableJido.DefaultView.Sort = "Syokunenkubun ASC, SyokuinNo ASC, Birthday ASC";
            dataGridViewEx2.DataSource = dtDtTableJido;
            ArrayList RetArray = new ArrayList();
            foreach (DataGridViewRow Line in dataGridViewEx2.Rows)
            {
                string strNinsu = Line.Cells["Ninsu"].Value.ToString();
                string strMonth = "";
                // Each line is the row's cells followed by its birthday, its Ninsu value and an
                // empty month field.
                string strBuff = GetRowData(Line, Line.Cells["Birthday"].Value.ToString(), strNinsu, strMonth);
                RetArray.Add(strBuff);
            }
            ClsJidoPrint cJCP = new ClsJidoPrint();
            cJCP.RowsClear();
            cJCP.ReportName = "児童手当計算表.rrpt";
            // The column header list comes from the grid so that it lines up with the cell order
            // used in the lines above.
            string strHead = dataGridViewEx2.GetDataPropertyName();
            cJCP.DataTableColumnsAdd(strHead);
            cJCP.PrintRowsDataAdd(RetArray);
            Cursor = Cursors.WaitCursor;
            // The form is hidden while Exec runs and shown again afterwards, with the wait cursor
            // reset to the arrow.
            Hide();
            // The date passed is 2 April of the current fiscal year, the same anchor date GetYear
            // and ChkDataGridView use.
            string Day = cYmdC.GetNendo(DateTime.Today) + "/04/02";
            cJCP.Exec(strAppPath, Day, "06", Day);
            Show();
            Cursor = Cursors.Arrow;
        }

        private string GetRowData(DataGridViewRow obj)
        {
            int iSu = obj.Cells.Count;
            string strBuff = "";
            // Every cell value is followed by a comma, so the string ends with a trailing comma.
            for (int i = 0; i < iSu; i++)
            {
                strBuff = strBuff + obj.Cells[i].Value.ToString() + ",";
            }
            return strBuff;
        }

        private DataGridViewRow SetSikyuDay(DataGridViewRow dRow, string strMonth, string strYmd)
        {
            // Only months 6, 10 and 2 are handled; for each, the date is stored only when that
            // month's payment column converts to more than zero, e.g. "06" with SikyuM06 of 0
            // leaves M06Ymd as it was.
            int Month = ClsValue.StrToInt(strMonth);
            if (Month == 6)
            {
                if (ClsValue.StrToInt(dRow.Cells["SikyuM06"].Value.ToString()) > 0)
                {
                    dRow.Cells["M06Ymd"].Value = strYmd;
                }
            }
            else if (Month == 10)
            {
                if (ClsValue.StrToInt(dRow.Cells["SikyuM10"].Value.ToString()) > 0)
                {
                    dRow.Cells["M10Ymd"].Value = strYmd;
                }
            }
            else if (Month == 2)
            {
                if (ClsValue.StrToInt(dRow.Cells["SikyuM02"].Value.ToString()) > 0)
                {
                    dRow.Cells["M02Ymd"].Value = strYmd;
                }
            }
            // The row is returned for chaining; any other month leaves it untouched.
            return dRow;
        }

        private string GetRowData(DataGridViewRow obj, string strYmd, string strNinsu, string Month)
        {
            int iSu = obj.Cells.Count;
            string strBuff = "";
            for (int i = 0; i < iSu; i++)
            {
                strBuff = strBuff + obj.Cells[i].Value.ToString() + ",";
            }
            // Three fields are appended after the cells, e.g. cells "a","b" with "2010/01/01", "2"
            // and "" give "a,b,2010/01/01,2,".
            strBuff = strBuff + strYmd + ",";
            strBuff = strBuff + strNinsu + ",";
            strBuff = strBuff + Month;
            return strBuff;
        }

        private void MenuPrint_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 職員の扶養者リストから データの取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuDataGetA_Click(object sender, EventArgs e)
        {
            // The sync is limited to the year shown in the label; GetGvdRow matches it against the
            // Nendo cell, which holds the Western year.
            string strWYear = GetYear();
            ClsFuyouCData cFC = new ClsFuyouCData(appSettings);
            List<ClsFuyouC> cFCL = cFC.GetDbData("");
            ArrayList retArray = new ArrayList();
            // When the ledger returns null, no row is touched and no message appears, but the
            // groups below are still rebuilt.
            if (cFCL != null)
            {
                foreach (ClsFuyouC cFCFor in cFCL)
                {
                    string SyokuinNo = cFCFor.strDat[2];
                    string FuyouName = cFCFor.strDat[4];
                    DataGridViewRow rRow = GetGvdRow(strWYear, SyokuinNo, FuyouName);
                    // DataGridViewRow に存在するかどうか
                    if (rRow == null)
                    {
                        // 存在しないので DataTable に 列を追加
                        DataRow dr = dtDtTableJido.NewRow();
                        // Defaults by position: columns 0 to 2, 8, 10, 11 and 15 to 32 get 0,
                        // column 35 is treated as the CheckBox column and set to false, and all
                        // others get an empty string.
                        for (int Col = 0; Col < dr.ItemArray.Length; Col++)
                        {
                            int Sw = 0;
                            if (Col == 0 || Col == 1 || Col == 2)
                            {
                                Sw = 1;
                            }
                            if (Col == 8 || Col == 10 || Col == 11)
                            {
                                Sw = 1;
                            }
                            if (Col > 14 && Col < 33)
                            {
                                Sw = 1;
                            }
                            if (Sw == 1)
                            {
                                // 数値の設定
                                dr[Col] = 0;
                            }
                            else if (Col == 35)
                            {
                                // チェックボタン
                                dr[Col] = false;
                            }
                            else
                            {
                                dr[Col] = "";
                            }
                        }
                        // 年度和
                        dr[0] = cYmdC.GetWarekiNendYYStr(strWYear);
                        // 年度
                        dr[1] = strWYear;
                        // 職員番号
                        dr[2] = SyokuinNo;
                        // 職員名
                        dr[3] = cFCFor.strDat[1];
                        // Copies ledger field 3 into column 4 as is.
                        dr[4] = cFCFor.strDat[3];
                        // 扶養者
                        dr[6] = cFCFor.strDat[4];
                        // 生年月日
                        dr[7] = cFCFor.strDat[6];
                        // 続柄ＣＤ
                        dr[8] = cFCFor.strDat[7];
                        // 続柄
                        dr[9] = cFCFor.strDat[8];
                        // 年齢
                        dr[10] = cFCFor.strDat[9];
                        // 扶養手当有無
                        dr[13] = cFCFor.strDat[12];
                        // An empty ledger flag defaults to 有 for FuyouTeateUM, and below to 無 for
                        // TokureiKyufuUM.
                        if (cFCFor.strDat[12].Length == 0)
                        {
                            dr[13] = "有";
                        }
                        // 特別給付有無
                        dr[14] = cFCFor.strDat[13];
                        if (cFCFor.strDat[13].Length == 0)
                        {
                            dr[14] = "無";
                        }
                        // 対象年齢以外は 追加しない
                        if (ClsValue.StrToInt(cFCFor.strDat[9]) < 19)
                        {
                            // The row is added only for ages under 19, the same limit SetJido
                            // keeps; it enters the table as Added, so 保存登録 inserts it.
                            dtDtTableJido.Rows.Add(dr);
                            string L = string.Format("職員番号={0}, 職員名={1}, 扶養者名={2}", cFCFor.strDat[2], cFCFor.strDat[1], cFCFor.strDat[4]);
                            retArray.Add(L);
                        }
                    }
                    else
                    {
                        // 存在しているので
                        // 情報は更新する

                        string strNendoWa = cYmdC.GetWarekiNendYYStr(strWYear);
                        // 年度和
                        if (!rRow.Cells["NendoWa"].Value.ToString().Equals(strNendoWa))
                        {
                            // Cells are written only where they differ, so rows already in step
                            // stay Unchanged.
                            rRow.Cells["NendoWa"].Value = strNendoWa;
                        }

                        // 生年月日
                        // 月日が「1月1日」に修正される可能性があるので
                        // 変えていたら、修正する
                        if (!rRow.Cells["Birthday"].Value.ToString().Equals(cFCFor.strDat[6]))
                        {
                            rRow.Cells["Birthday"].Value = cFCFor.strDat[6];
                        }

                        // 続柄ＣＤ
                        if (!rRow.Cells["ZokugaraCD"].Value.ToString().Equals(cFCFor.strDat[7]))
                        {
                            rRow.Cells["ZokugaraCD"].Value = cFCFor.strDat[7];
                        }

                        // 続柄
                        if (!rRow.Cells["Zokugara"].Value.ToString().Equals(cFCFor.strDat[8]))
                        {
                            rRow.Cells["Zokugara"].Value = cFCFor.strDat[8];
                        }

                        // 年齢
                        if (!rRow.Cells["Nenrei"].Value.ToString().Equals(cFCFor.strDat[9]))
                        {
                            rRow.Cells["Nenrei"].Value = cFCFor.strDat[9];
                        }

                        // 扶養手当有無
                        if (!rRow.Cells["FuyouTeateUM"].Value.ToString().Equals(cFCFor.strDat[12]))
                        {
                            rRow.Cells["FuyouTeateUM"].Value = cFCFor.strDat[12];
                        }
                        // Runs after the copy above, so an empty ledger flag ends up as 有 in the
                        // cell.
                        if (cFCFor.strDat[12].Length == 0)
                        {
                            rRow.Cells["FuyouTeateUM"].Value = "有";
                        }

                        // 特別給付有無
                        if (!rRow.Cells["TokureiKyufuUM"].Value.ToString().Equals(cFCFor.strDat[13]))
                        {
                            rRow.Cells["TokureiKyufuUM"].Value = cFCFor.strDat[13];
                        }

                        if (cFCFor.strDat[13].Length == 0)
                        {
                            rRow.Cells["TokureiKyufuUM"].Value = "無";
                        }
                    }
                }
                MessageBox.Show("データの取得を終了しました");
                // Re-running the checks gives new and updated rows the same normalisation as
                // loaded ones, including their counts and NendoWa.
                ChkDataGridView();
            }
            // The groups are rebuilt from the grid after every sync so that ChkNo3More in Calc
            // sees the rows added or changed here. Load and the year buttons build them the same
            // way.
            cJidoList.Clear();
            cJidoList.Set(dataGridViewEx2);
            cGroupList = cJidoList.GetGroup();
            cGroupList = cGroupList.Get3MoreJido();
            No3List = cGroupList.GetNo3More();
        }

        private void MenuData_Click(object sender, EventArgs e)
        {
        }

        private DataGridViewRow GetGvdRow(string strY, string strSyokuNo, string strFuyoName)
        {
            // Linear scan over the grid; the first row matching year, staff number and dependant
            // name is returned, or null if none matches.
            foreach (DataGridViewRow Line in dataGridViewEx2.Rows)
            {
                string nen = Line.Cells["Nendo"].Value.ToString();
                if (strY.Equals(nen))
                {
                    string SyokuinNo = Line.Cells["SyokuinNo"].Value.ToString();
                    if (SyokuinNo.Equals(strSyokuNo))
                    {
                        string FuyoName = Line.Cells["HifuyousyaName"].Value.ToString();
                        if (FuyoName.Equals(strFuyoName))
                        {
                            return Line;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// １年さかのぼる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuNedoDown_Click(object sender, EventArgs e)
        {
            // Changes not yet saved are lost with the year's table, so the user is asked first,
            // as on 終了.
            dataGridViewEx2.EndEdit();
            if (ChkRow(true) > 0 && MessageBox.Show("データの更新をせずに年度を変更しますか?", "確認", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // The label is turned into a full era-based date, 2 April of that year, so the Western
            // conversion returns a "yyyy/MM/dd" string whose year part can be changed.
            string strWYear = statusStrip1.Items[2].Text.Replace("年度", "年") + "04月02日";
            string Day = cYmdC.WarekiToSeirekiStr(strWYear);
            string[] strBuff = Day.Split('/');
            // Example: a Western date of "2021/04/02" becomes 2020 and then "2020/04/02", which is
            // converted back into the new label.
            int Year = ClsValue.StrToInt(strBuff[0]);
            Year--;
            Day = string.Format("{0}/{1}/{2}", Year.ToString("0000"), strBuff[1], strBuff[2]);
            // 表示を変更する
            string strDay = cYmdC.GetWarekiNendoStr(Day) + "年度";
            statusStrip1.Items[2].Text = strDay;
            string strSeireki = Year.ToString("0000");
            // Reloading replaces the table, so unsaved edits are dropped here; that is why the
            // question above comes first.
            SetJido(strSeireki);
            // Unlike Load, ChkData does not run here and there is no AcceptChanges afterwards, so
            // any value this corrects leaves its row Modified and counted by ChkRow.
            ChkDataGridView();
            // The third-child groups are rebuilt from the new year's rows, as Load builds them.
            cJidoList.Clear();
            cJidoList.Set(dataGridViewEx2);
            cGroupList = cJidoList.GetGroup();
            cGroupList = cGroupList.Get3MoreJido();
            No3List = cGroupList.GetNo3More();
        }

        /// <summary>
        /// １年進める
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuNendoUp_Click(object sender, EventArgs e)
        {
            dataGridViewEx2.EndEdit();
            if (ChkRow(true) > 0 && MessageBox.Show("データの更新をせずに年度を変更しますか?", "確認", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // Mirror of the year-down handler with the year increased, e.g. "2020/04/02" becomes
            // "2021/04/02".
            string strWYear = statusStrip1.Items[2].Text.Replace("年度", "年") + "04月02日";
            string Day = cYmdC.WarekiToSeirekiStr(strWYear);
            string[] strBuff = Day.Split('/');
            int Year = ClsValue.StrToInt(strBuff[0]);
            Year++;
            Day = string.Format("{0}/{1}/{2}", Year.ToString("0000"), strBuff[1], strBuff[2]);
            // 表示を変更する
            string strDay = cYmdC.GetWarekiNendoStr(Day) + "年度";
            statusStrip1.Items[2].Text = strDay;
            string strSeireki = Year.ToString("0000");
            // The new year's rows replace the table, so the groups are rebuilt from them below.
            SetJido(strSeireki);
            ChkDataGridView();
            cJidoList.Clear();
            cJidoList.Set(dataGridViewEx2);
            cGroupList = cJidoList.GetGroup();
            cGroupList = cGroupList.Get3MoreJido();
            No3List = cGroupList.GetNo3More();
        }

        private DataGridViewRow Calc(DataGridViewRow dRow)
        {
            string SyokuinNo = dRow.Cells["SyokuinNo"].Value.ToString();
            string Fuyo = dRow.Cells["HifuyousyaName"].Value.ToString();
            // The flag is looked up by staff number and dependant name in the groups built from
            // the grid, so it follows the most recent load or sync.
            bool chkNo3More = No3List.ChkNo3More(SyokuinNo, Fuyo);
            // Column 14 is TokureiKyufuUM; only the exact text 有 sets the flag.
            string strTok = dRow.Cells[14].Value.ToString();
            bool Yuu = strTok.Equals("有");
            string strWYear = GetYear();
            ClsJido cJido = new ClsJido();
            cJido.Set(dRow);
            // The whole-year variant of Calc; the three monthly steps run next, and CalcYear runs
            // last.
            cJido.Calc(chkNo3More, Yuu, strWYear,cJidoSet);
            cJido.CalcM06();
            cJido.CalcM10();
            cJido.CalcM02();
            cJido.CalcYear();
            // The callers discard the returned row, so results reach the grid only through what
            // SetDataGridRow does to the row passed in.
            dRow = cJido.SetDataGridRow(dRow);
            return dRow;
        }

        private DataGridViewRow CalcB(int Mod, DataGridViewRow dRow)
        {
            string SyokuinNo = dRow.Cells["SyokuinNo"].Value.ToString();
            string Fuyo = dRow.Cells["HifuyousyaName"].Value.ToString();
            bool chkNo3More = No3List.ChkNo3More(SyokuinNo, Fuyo);
            string strTok = dRow.Cells[14].Value.ToString();
            bool Yuu = strTok.Equals("有");
            string strWYear = GetYear();
            ClsJido cJido = new ClsJido();
            cJido.Set(dRow);
            // Same sequence as Calc, but Mod passes the month being calculated, 6, 10 or 2, to the
            // calculation.
            cJido.Calc(Mod, chkNo3More, Yuu, strWYear, cJidoSet);
            cJido.CalcM06();
            cJido.CalcM10();
            cJido.CalcM02();
            cJido.CalcYear();
            dRow = cJido.SetDataGridRow(dRow);
            return dRow;
        }

        /// <summary>
        /// 全対象を計算する
        /// </summary>
        private void MenuCalcAll_Click(object sender, EventArgs e)
        {
            // Every grid row is calculated; the designer turns off the new-row line, so Rows.Count
            // holds only data rows.
            int RowCouunt = dataGridViewEx2.Rows.Count;
            for (int i = 0; i < RowCouunt; i++)
            {
                DataGridViewRow dRow = dataGridViewEx2.Rows[i];
                dRow = Calc(dRow);
            }
        }

        /// <summary>
        /// 選択したものだけ年間の計算をする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuCalcA_Click(object sender, EventArgs e)
        {
            // Moving the current cell ends any edit in progress, so a box ticked just before the
            // menu click is seen by ChkBoxTrueList.
            ChkCheckBox();
            int NoFalse = -1;
            ArrayList AL = ChkBoxTrueList(out NoFalse);
            if (AL.Count > 0)
            {
                // Ticked rows take priority over the clicked row, and all boxes are cleared once
                // they have been calculated.
                foreach (int index in AL)
                {
                    DataGridViewRow dRow = dataGridViewEx2.Rows[index];
                    dRow = Calc(dRow);
                }
                SetRow(-1);
            }
            else
            {
                // With no box ticked, only the last clicked row is calculated.
                if (SelNo >= 0)
                {
                    DataGridViewRow dRow = dataGridViewEx2.Rows[SelNo];
                    dRow = Calc(dRow);
                }
                else
                {
                    MessageBox.Show("データが選択されていません", "確認");
                }
            }
        }

        private void MenuCalcA06_Click(object sender, EventArgs e)
        {
            // Same selection rules as the whole-year item, with only the June step requested.
            ChkCheckBox();
            int NoFalse = -1;
            ArrayList AL = ChkBoxTrueList(out NoFalse);
            if (AL.Count > 0)
            {
                foreach (int index in AL)
                {
                    DataGridViewRow dRow = dataGridViewEx2.Rows[index];
                    dRow = CalcB(6, dRow);
                }
                SetRow(-1);
            }
            else
            {
                if (SelNo >= 0)
                {
                    DataGridViewRow dRow = dataGridViewEx2.Rows[SelNo];
                    dRow = CalcB(6, dRow);
                }
                else
                {
                    MessageBox.Show("データが選択されていません", "確認");
                }
            }
        }

        private void MenuCalcA10_Click(object sender, EventArgs e)
        {
            // Same selection rules, with only the October step requested.
            ChkCheckBox();
            int NoFalse = -1;
            ArrayList AL = ChkBoxTrueList(out NoFalse);
            if (AL.Count > 0)
            {
                foreach (int index in AL)
                {
                    DataGridViewRow dRow = dataGridViewEx2.Rows[index];
                    dRow = CalcB(10, dRow);
                }
                SetRow(-1);
            }
            else
            {
                if (SelNo >= 0)
                {
                    DataGridViewRow dRow = dataGridViewEx2.Rows[SelNo];
                    dRow = CalcB(10, dRow);
                }
                else
                {
                    MessageBox.Show("データが選択されていません", "確認");
                }
            }
        }

        private void MenuCalcA02_Click(object sender, EventArgs e)
        {
            // Same selection rules, with only the February step requested.
            ChkCheckBox();
            int NoFalse = -1;
            ArrayList AL = ChkBoxTrueList(out NoFalse);
            if (AL.Count > 0)
            {
                foreach (int index in AL)
                {
                    DataGridViewRow dRow = dataGridViewEx2.Rows[index];
                    dRow = CalcB(2, dRow);
                }
                SetRow(-1);
            }
            else
            {
                if (SelNo >= 0)
                {
                    DataGridViewRow dRow = dataGridViewEx2.Rows[SelNo];
                    dRow = CalcB(2, dRow);
                }
                else
                {
                    MessageBox.Show("データが選択されていません", "確認");
                }
            }
        }

        private void MenuCalcAll06_Click(object sender, EventArgs e)
        {
            // Every row gets the June calculation, regardless of ticks or clicks.
            int RowCouunt = dataGridViewEx2.Rows.Count;
            for (int i = 0; i < RowCouunt; i++)
            {
                DataGridViewRow dRow = dataGridViewEx2.Rows[i];
                dRow = CalcB(6, dRow);
            }
        }

        private void MenuCalcAll10_Click(object sender, EventArgs e)
        {
            // Every row gets the October calculation.
            int RowCouunt = dataGridViewEx2.Rows.Count;
            for (int i = 0; i < RowCouunt; i++)
            {
                DataGridViewRow dRow = dataGridViewEx2.Rows[i];
                dRow = CalcB(10, dRow);
            }
        }

        private void MenuCalcAll02_Click(object sender, EventArgs e)
        {
            // Every row gets the February calculation.
            int RowCouunt = dataGridViewEx2.Rows.Count;
            for (int i = 0; i < RowCouunt; i++)
            {
                DataGridViewRow dRow = dataGridViewEx2.Rows[i];
                dRow = CalcB(2, dRow);
            }
        }

        private void CmdAllOn_Click(object sender, EventArgs e)
        {
            // Ticks every box, then moves the current cell so that the grid shows the new values.
            SetRow(1);
            ChkCheckBox();
        }

        private void CmdAllOff_Click(object sender, EventArgs e)
        {
            SetRow(-1);
            ChkCheckBox();
        }

        private void ChkCheckBox()
        {
            // With no current row there is nothing to move, so the current cell is left as is.
            if (dataGridViewEx2.CurrentRow == null)
            {
                return;
            }
            int Row = dataGridViewEx2.CurrentRow.Index;
            // Moving to column 2 of the same row takes the current cell off the CheckBox column
            // and commits its pending value.
            dataGridViewEx2.CurrentCell = dataGridViewEx2[2, Row];
        }

        private void ChkCheckBox(int row)
        {
            // Keeps the current row off the row about to be removed: current row 3 while removing
            // row 3 moves to row 2, and row 0 stays at row 0 because the index is clamped.
            int Row = dataGridViewEx2.CurrentRow.Index;
            if (Row == row)
            {
                Row--;
            }
            if (Row < 0)
            {
                Row = 0;
            }
            dataGridViewEx2.CurrentCell = dataGridViewEx2[2, Row];
        }

        /// <summary>
        /// 全 チェックボックスのＯＮ
        /// </summary>
        /// <param name="Sw"></param>
        /// <returns></returns>
        private int SetRow(int Sw)
        {
            // The new-row line is left out when it exists, so only data rows are changed and
            // counted.
            int ctr = dataGridViewEx2.RowCount;
            if (dataGridViewEx2.AllowUserToAddRows)
            {
                ctr = ctr - 1;
            }
            for (int i = 0; i < ctr; i++)
            {
                // 1 ticks, -1 clears, and any other value leaves boxes as they are while still
                // returning the row count.
                if (Sw == 1)
                {
                    dataGridViewEx2.Rows[i].Cells["CheckBox"].Value = true;
                }
                else if (Sw == -1)
                {
                    dataGridViewEx2.Rows[i].Cells["CheckBox"].Value = false;
                }
            }
            return ctr;
        }

        private void MenuEditDel_Click(object sender, EventArgs e)
        {
            // 現在の場所を待避しておく
            ChkCheckBox();
            int NoFalse = -1;
            ArrayList AL = ChkBoxTrueList(out NoFalse);
            int ctr = AL.Count;
            if (ctr > 0)
            {
                DialogResult result;
                result = MessageBox.Show(string.Format(" {0} 個のデータを削除しますか?", ctr), "確認", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // Rows are removed from the highest index down, so the indexes still to come
                    // stay valid, e.g. for ticked rows 1 and 4, row 4 goes before row 1.
                    for (int i = (ctr - 1); i > -1; i--)
                    {
                        int Index = ((int)AL[i]);
                        ChkCheckBox(Index);
                        // Removing a grid row deletes its DataRow through the bound view, so an
                        // Unchanged row becomes Deleted and is removed from the database on the
                        // next save.
                        dataGridViewEx2.Rows.RemoveAt(Index);
                    }
                }
                // The stored click is cleared after a delete, whatever the answer, so a stale
                // index is not reused.
                SelNo = -1;
                return;
            }
            if (SelNo < 0)
            {
                return;
            }
            else
            {
                DialogResult result;
                result = MessageBox.Show("削除しますか?", "確認", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // With no ticked rows, only the last clicked row is offered for removal.
                    dataGridViewEx2.Rows.RemoveAt(SelNo);
                }
            }
            SelNo = -1;
        }

        /// <summary>
        /// チェックボックスがONの行番号リストを返す
        /// </summary>
        /// <returns></returns>
        private ArrayList ChkBoxTrueList(out int NoFalse)
        {
            ArrayList AL = new ArrayList();
            NoFalse = -1;
            int Ctr = dataGridViewEx2.RowCount;
            if (dataGridViewEx2.AllowUserToAddRows)
            {
                Ctr = Ctr - 1;
            }
            int iChkCtr = 0;
            for (int i = 0; i < Ctr; i++)
            {
                // The value is compared as text, so only a true box matches; false gives "False"
                // and DBNull gives "".
                if (dataGridViewEx2.Rows[i].Cells["CheckBox"].Value.ToString() == "True")
                {
                    AL.Add(i);
                    iChkCtr++;
                }
                else if (iChkCtr == 0)
                {
                    // NoFalse ends as the last unticked row before the first ticked one, or, if
                    // row 0 is ticked, the first unticked row after it; e.g. F,F,T,F,T gives 1,
                    // T,T,F gives 2, all ticked gives -1.
                    NoFalse = i;
                }
                else if (NoFalse == -1)
                {
                    NoFalse = i;
                }
            }
            return AL;
        }

        /// <summary>
        /// エンター発動方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmdFocusMove_Click(object sender, EventArgs e)
        {
            // The arrow text is the state: → means Enter moves right, ↓ means Enter moves down,
            // and each click swaps both.
            if (CmdFocusMove.Text == "→")
            {
                CmdFocusMove.Text = "↓";
                dataGridViewEx2.blnEnterRightMove = false;
            }
            else
            {
                CmdFocusMove.Text = "→";
                dataGridViewEx2.blnEnterRightMove = true;
            }
            // Focus goes back to the grid so typing continues right after the toggle.
            dataGridViewEx2.Focus();
        }

        private void MenuCsvSave_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "CSV(*.csv)|*.csv";
            saveFileDialog1.FileName = "*.csv";
            DialogResult result = saveFileDialog1.ShowDialog();
            // Only an OK result writes the grid data; the closing message appears either way.
            if (result == DialogResult.OK)
            {
                ArrayList dList = dataGridViewEx2.GetData();
                ClsSystem.PutStringData(saveFileDialog1.FileName, dList);
            }
            MessageBox.Show("データ書出　終了");
        }

        private void MenuCsvLoad_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "CSV(*.csv)|*.csv";
            openFileDialog1.FileName = "*.csv";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Every line of the chosen file is read into a list, and CsvLoad then skips the
                // first line.
                ArrayList dList = new ArrayList(ClsSystem.GetStringData(0, openFileDialog1.FileName));
                CsvLoad(dList);
            }
        }

        private void CsvLoad(ArrayList dList)
        {
            int su = 0;
            ClsCSV cCsv = new ClsCSV();
            foreach (string strData in dList)
            {
                // su counts every line, so the first line, a header, is never turned into a row.
                if (su > 0)
                {
                    DataRow dr = dtDtTableJido.NewRow();
                    string[] strDat = cCsv.GetCsvNonQuaut(strData);
                    // A line whose first field is empty is skipped without a message.
                    if (strDat[0].Length > 0)
                    {
                        // Every column but the last is filled, leaving the CheckBox column DBNull,
                        // so ClsJido.strDat must hold at least that many entries. The rows are in
                        // the Added state, so 保存登録 sends them as new records.
                        // An empty field goes into a number column as DBNull.
                        int iSu = dr.ItemArray.Length - 1;
                        ClsJido cJido = new ClsJido();
                        cJido.Set(strDat);
                        for (int i = 0; i < iSu; i++)
                        {
                            dr[i] = cJido.strDat[i] == "" && dtDtTableJido.Columns[i].DataType != typeof(string) ? DBNull.Value : (object)cJido.strDat[i];
                        }
                        dtDtTableJido.Rows.Add(dr);
                    }
                }
                su++;
            }
        }
    }
}
