/*
 * Loads one of four tables into an editable grid, narrows it with search conditions, and builds
 * derived rows and prints from it. TableNo picks the table and its sort from strTable and strSort,
 * so the caller must set TableNo and appSettings before the form loads. The Load handler shows the
 * menus for that table, loads the master lists and reads the table through SubDisp. SubDisp adds
 * an unchecked CheckBox column and binds a filtered DataView. Later handlers work on dtDtTable in
 * memory: filtering, recalculating ages, adding 勤務状況 and 繰越 rows, and printing the checked rows.
 * Writing happens only through MenuUpdateB's UpdateExe.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using PrjStaff.Ini;
using PrjStaff.KinmuJyokyo;
using PrjStaff.Lib;
using RenvaRel.Log;
using RenvaRel.SYS;
using RenvaRel.YMD;

namespace PrjStaff.Search
{
    public partial class FormSrchStaff : Form
    {
        // 呼び出し側が設定する（TableNo 0:職員台帳 1:扶養台帳 2:勤務状況 3:年次休暇繰越）
        public int TableNo;
        /// <summary>
        /// Every master load and every table read opens the database named by its data source.
        /// </summary>
        public ClsIniSettings appSettings;
        public ClsLog cLog = new ClsLog();

        /// <summary>
        /// Indexed by TableNo, so TableNo must be 0-3. The matching strSort entry is appended to
        /// the select as its order by clause.
        /// </summary>
        private string[] strTable = { "SyokuinDaichoC", "FuyouDaichoC", "KinmuJyokyoC", "KurikosiDayC" };
        private string[] strSort = { " order by SyokuCD, Syokunenkubun, SyokuinNo",
                                     " order by SyokuCD, SyokunenKubun, SyokuinNo",
                                     " order by Year, Month, SyokuCD, SyokunenKubun, SyokuNo",
                                     " order by KoyomiYear, SyokuCD, SyokunenKubun, SyokuinNo" };
        /// <summary>
        /// Created once in Load with the select for TableNo; SubDisp reuses it on every read.
        /// </summary>
        private ClsDbSql cDbSql;
        /// <summary>
        /// The grid's backing rows, edited in place; rows added here stay only in memory until
        /// 保存登録.
        /// </summary>
        private DataTable dtDtTable = new DataTable();
        /// <summary>
        /// A copy of the 繰越 table, taken by each SubDisp when TableNo is 3.
        /// </summary>
        private DataTable dtDtTableAll = new DataTable();
        /// <summary>
        /// The view bound to the grid; its RowFilter holds the search conditions.
        /// </summary>
        private DataView dvDtView = new DataView();
        /// <summary>
        /// Row of the selected cell, -1 when none; SetMenuText and ChangeCurrentCellIndex read it.
        /// </summary>
        private int SelNo = -1;
        private int SelCol = -1;
        /// <summary>
        /// Set to 1 when 年月追加登録 adds rows and reset to 0 after 保存登録.
        /// </summary>
        private int SwKinmuJyokyoAdd = 0;
        /// <summary>
        /// RowFilter text built by cSrcCon; an empty string shows all rows.
        /// </summary>
        private string conditons = "";
        private ClsSrchConditionS cSrcCon = new ClsSrchConditionS();
        private ClsYMD cYmd = new ClsYMD();
        private ClsYmdC cYmdC = new ClsYmdC();
        private string strAppPath = Application.StartupPath;
        private ClsKihonDb cKihonDb = new ClsKihonDb();
        // 時間休の日換算（１日の時間）
        private double dKansan;
        // 管理職順の印刷で事務長に使う職CD（教頭の職CD）
        private long dJimucyo;
        private string strNenreiBaseDay = "";
        // 年齢などの計算の基準日
        private string strBaseYmd = DateTime.Today.ToString("yyyy/MM/dd");
        // 表示している年度（西暦）
        private int iNendo = DateTime.Today.AddMonths(-3).Year;

        // マスターの一覧
        private ClsCodeList SyokuMeiList = new ClsCodeList();
        /// <summary>
        /// Master lists filled in Load by master number: 0 for SyokuMeiList, 2, 3 and 4 for the
        /// others, and the fixed lists 15 and 16.
        /// </summary>
        private ClsCodeList KyokaMeiList = new ClsCodeList();
        private ClsCodeList KoumuList = new ClsCodeList();
        private ClsCodeList ZokugaraList = new ClsCodeList();
        private ClsCodeList YsckoList = new ClsCodeList();
        private ClsCodeList UmudtList = new ClsCodeList();
        /// <summary>
        /// Read from the KinmuSeirisya table ordered by No, not through a master number.
        /// </summary>
        private ClsCodeList KinmSeirisya = new ClsCodeList();
        // 決裁者の名称
        private ArrayList KessaisyaList = new ArrayList();

        public FormSrchStaff()
        {
            InitializeComponent();
        }

        private void FormSrchStaff_Load(object sender, EventArgs e)
        {
            cLog.LogOut("FormSrchStaff Start " + strTable[TableNo]);

            // 表ごとのメニュー
            MenuEditAdd.Visible = (TableNo < 3);
            // Only tables 0-2 get the add menus; the 繰越 table (3) gets its own get, calc and print
            // menus below.
            MenuRefAdd.Visible = (TableNo < 3);
            MenuPrintA.Visible = (TableNo == 0);
            MenuPrintE.Visible = (TableNo == 0);
            MenuEldeniaCsvLoad.Visible = (TableNo == 0);
            MenuPrintB.Visible = (TableNo == 1);
            MenuChkSyokuinNo.Visible = (TableNo == 1);
            MenuKinmu.Visible = (TableNo == 2);
            MenuSrchYM.Visible = (TableNo == 2);
            MenuSrchNenrei.Visible = (TableNo <= 1);
            MenuSrchKinmuYear.Visible = (TableNo == 0 || TableNo == 3);
            MenuSrchGenzaikoYear.Visible = (TableNo == 0);
            MenuDayInput.Visible = (TableNo == 2);
            MenuPrintDKinmuReportB.Visible = (TableNo == 2);
            MenuPrintDKinmuReport.Visible = (TableNo == 2);
            MenuPrintC.Visible = (TableNo >= 2);
            MenuPrintCA.Visible = (TableNo == 3);
            MenuPrintCB.Visible = (TableNo == 3);
            MenuPrintCC.Visible = (TableNo == 3);
            MenuGetKurikosi.Visible = (TableNo == 3);
            MenuCalcKurikosiA.Visible = (TableNo == 3);
            MenuCalcKurikosiB.Visible = (TableNo == 3);
            MenuCsv.Visible = true;

            // Master numbers below 15 read tables; 15 and 16 are built from fixed text.
            SyokuMeiList.Load(appSettings, 0);
            KyokaMeiList.Load(appSettings, 2);
            ZokugaraList.Load(appSettings, 3);
            KoumuList.Load(appSettings, 4);
            YsckoList.Load(appSettings, 15);
            UmudtList.Load(appSettings, 16);
            KinmSeirisya.Load(appSettings, "KinmuSeirisya order by No");
            ClsCodeList cKessaisya = new ClsCodeList();
            cKessaisya.Load(appSettings, "Kessaisya order by CD");
            // Only column 1 of each Kessaisya row is kept; the names are later joined for the 繰越
            // report.
            foreach (ClsCode cls in cKessaisya)
            {
                KessaisyaList.Add(cls.GetData(1));
            }
            // ChkData12 finds the row whose column 2 is 教頭 and returns "code:name", and the code
            // part is turned into a number. With no such row, the code part is an empty string.
            dJimucyo = ClsValue.StrToInt(SyokuMeiList.ChkData12("教頭").Split(':')[0]);

            // 課程のメニューに課程の名称
            ClsCodeList KateiList = new ClsCodeList();
            KateiList.Load(appSettings, 13);
            // Menu items past the number of 課程 rows are hidden. With 3 rows, items 0-2 show the
            // names from column 1 and the rest are hidden.
            for (int i = 0; i < cMenuKatei.Items.Count; i++)
            {
                cMenuKatei.Items[i].Visible = (i < KateiList.Count);
                if (i < KateiList.Count)
                {
                    cMenuKatei.Items[i].Text = ((ClsCode)KateiList[i]).GetData(1);
                }
            }

            // The base data and the hour-to-day rate are loaded before the grid. SetNendoData
            // fills the Nendo label, which the year-based menus later parse.
            cKihonDb.GetDBKihonData(appSettings, "kihon");
            dKansan = new ClsJikanDayKansan().GetData(appSettings);
            SetNendoData();

            // The select is built once here; SubDisp reruns it when the data is reloaded.
            cDbSql = new ClsDbSql("Select * From " + strTable[TableNo] + strSort[TableNo]);
            SubDisp("");
            if (TableNo == 0)
            {
                // The context menus are attached after SubDisp because the named grid columns
                // exist only once the data is bound.
                dataGridViewEx1.Columns["Katei"].ContextMenuStrip = cMenuKatei;
            }
            else if (TableNo == 1)
            {
                dataGridViewEx1.Columns["FuyouTeateUM"].ContextMenuStrip = cMenuUmu;
                dataGridViewEx1.Columns["TokureiKyufuUM"].ContextMenuStrip = cMenuUmu;
            }
            SortNormal();
        }

        /// <summary>
        /// cDbSql の SQL で表を読み、最後の列に CheckBox（false）を加えて、strFilter で表示する
        /// </summary>
        private void SubDisp(string strFilter)
        {
            // The connection lives only for the read; pTable holds the result afterwards.
            using (SQLiteConnection Conn = new SQLiteConnection())
            {
                Conn.ConnectionString = "Data Source=" + appSettings.GetDataSource();
                cDbSql.pConn = Conn;
                cDbSql.read();
            }
            dtDtTable = cDbSql.pTable;
            // The CheckBox column exists only in memory. AcceptChanges puts every row back into
            // the Unchanged state after it is set to false.
            dtDtTable.Columns.Add("CheckBox", typeof(bool));
            foreach (DataRow dr in dtDtTable.Rows)
            {
                dr["CheckBox"] = false;
            }
            dtDtTable.AcceptChanges();

            // For table 3, a copy of the freshly loaded rows is kept before any editing.
            if (TableNo == 3)
            {
                dtDtTableAll = dtDtTable.Copy();
            }

            // A new view is built on each reload, so the filter passed in replaces any earlier
            // one.
            dvDtView = new DataView(dtDtTable);
            dvDtView.RowFilter = strFilter;
            dataGridViewEx1.DataSource = dvDtView;
        }

        // 再表示の後に選ぶ行（選んでいた行、表示している行数まで）
        private int ChangeCurrentCellIndex
        {
            // SelNo 10 with 8 rows gives 7, and SelNo -1 stays -1. An empty grid always gives -1.
            get { return Math.Min(SelNo, dataGridViewEx1.Rows.Count - 1); }
        }

        /// <summary>
        /// 年度を和暦で表示する
        /// </summary>
        private void SetNendoData()
        {
            // iNendo is padded to four digits with month 04 and day 02 added, and cYmdC turns that
            // date into the 和暦 年度 text. iNendo starts at the year of today minus three months, so
            // January to March belong to the previous 年度.
            Nendo.Text = cYmdC.GetWarekiNendoStr(iNendo.ToString("0000") + "/04/02") + "年度";
        }

        /// <summary>
        /// 今の行の列 2 に移り、編集中のチェックボックスを確定する
        /// </summary>
        private void ChkCheckBox()
        {
            // With no current row, nothing happens. Otherwise moving to column 2 ends the check
            // cell's edit, so its value reaches the bound row.
            if (dataGridViewEx1.CurrentRow == null)
            {
                return;
            }
            int Row = dataGridViewEx1.CurrentRow.Index;
            dataGridViewEx1.CurrentCell = dataGridViewEx1[2, Row];
        }

        /// <summary>
        /// 削除する行 row から離れた行の列 2 に移る
        /// </summary>
        private void ChkCheckBox(int row)
        {
            // CurrentRow must not be null here. Deleting current row 5 moves to row 4, deleting
            // row 0 stays at 0, and any other current row stays where it is.
            int Row = dataGridViewEx1.CurrentRow.Index;
            if (Row == row)
            {
                Row--;
            }
            if (Row < 0)
            {
                Row = 0;
            }
            dataGridViewEx1.CurrentCell = dataGridViewEx1[2, Row];
        }

        // 年齢などの基準日（yyyy/MM/dd）
        private string GetBaseYmd()
        {
            return strBaseYmd;
        }

        /// <summary>
        /// 年齢・勤続年数・現在校勤務年数を基準日 strYmd で計算しなおす（西暦の日付の列 → 年数の列）
        /// </summary>
        private void CalcNensu(string strYmd)
        {
            // Stored so GetBaseYmd returns the new base date even for tables with no year columns.
            strBaseYmd = strYmd;
            int[] iCol = new int[0];
            if (TableNo == 0)
            {
                // Column indexes come in pairs: each even entry is a date column and the next one
                // receives the years, so 8→9, 17→18 and 20→21 for 職員台帳. Tables 2 and 3 get no
                // pairs.
                iCol = new int[] { 8, 9, 17, 18, 20, 21 };
            }
            else if (TableNo == 1)
            {
                iCol = new int[] { 6, 9 };
            }

            // Ends the grid edit first so a date still being typed is in the row.
            dataGridViewEx1.EndEdit();
            foreach (DataRow dr in dtDtTable.Rows)
            {
                // Reading a deleted row throws, so deleted rows are skipped.
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                for (int i = 0; i < iCol.Length; i += 2)
                {
                    string strDay = dr[iCol[i]].ToString();
                    if (strDay.Length == 0)
                    {
                        continue;
                    }
                    string strNen = cYmd.GetElapsedYears(strDay, strYmd).ToString();
                    // Writes only when the value differs, so rows whose years did not change keep
                    // their Unchanged state.
                    if (!dr[iCol[i + 1]].ToString().Equals(strNen))
                    {
                        dr[iCol[i + 1]] = strNen;
                    }
                }
            }
        }

        #region メニュー・ステータスバー

        private void MenuEND_Click(object sender, EventArgs e)
        {
            cLog.LogOut("FormSrchStaff MenuEND");
            // Ends, refreshes and commits the edit and validates, so a pending cell change is in
            // the table before ChkRowB(true) is checked. A positive result asks before closing
            // without saving.
            dataGridViewEx1.EndEdit();
            dataGridViewEx1.RefreshEdit();
            dataGridViewEx1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            this.Validate();
            if (ChkRowB(true) > 0)
            {
                if (MessageBox.Show("データの更新をせずに終了しますか?", "確認", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
            }
            this.Close();
        }

        private void MenuUpdateB_Click(object sender, EventArgs e)
        {
            UpdateExe();
            // After saving, the added 勤務状況 rows no longer count as unsaved.
            SwKinmuJyokyoAdd = 0;
        }

        private void CmdAllON_Click(object sender, EventArgs e)
        {
            SetRow(1);
            // ChkCheckBox then moves off the check cell so the bulk change is committed.
            ChkCheckBox();
        }

        private void CmdAllOFF_Click(object sender, EventArgs e)
        {
            SetRow(-1);
            ChkCheckBox();
        }

        private void NendoUp_Click(object sender, EventArgs e)
        {
            // Only the label changes; the grid is not reloaded, and later year-based menus read
            // the new label.
            iNendo++;
            SetNendoData();
        }

        private void NendoDown_Click(object sender, EventArgs e)
        {
            iNendo--;
            SetNendoData();
        }

        private void CalcNen_Click(object sender, EventArgs e)
        {
            MenuCalcDayB_Click(sender, e);
        }

        #endregion
        #region 検索

        private void MenuSrchNenrei_Click(object sender, EventArgs e)
        {
            SrchExe("年齢", "年齢の下限（0は指定なし）", "年齢の上限（0は指定なし）", cSrcCon.SetNenrei);
        }

        private void MenuSrchYM_Click(object sender, EventArgs e)
        {
            SrchExe("年月", "年", "月", (strA, strB) =>
            {
                // Both values must be integers. Otherwise the FormatException goes to SrchExe's
                // message before any condition is set.
                if (!int.TryParse(strA, out _) || !int.TryParse(strB, out _))
                {
                    throw new FormatException();
                }
                cSrcCon.SetYear(strA);
                cSrcCon.SetMonth(strB);
            });
        }

        private void MenuSrchKinmuYear_Click(object sender, EventArgs e)
        {
            if (TableNo == 3)
            {
                SrchExe("勤務年数", "勤務年数の下限（0は指定なし）", "勤務年数の上限（0は指定なし）", cSrcCon.SetKinmuYearB);
            }
            else
            {
                SrchExe("勤務年数", "勤務年数の下限（0は指定なし）", "勤務年数の上限（0は指定なし）", cSrcCon.SetKinmuYear);
            }
        }

        private void MenuSrchGenzaikoYear_Click(object sender, EventArgs e)
        {
            SrchExe("現在校勤務年数", "現在校勤務年数の下限（0は指定なし）", "現在校勤務年数の上限（0は指定なし）", cSrcCon.SetGenzaiKoYearB);
        }

        private void MenuSrchClear_Click(object sender, EventArgs e)
        {
            // The stored conditions are cleared too, so the next search starts fresh instead of
            // adding to the old ones.
            cSrcCon.Clear();
            conditons = "";
            dvDtView.RowFilter = conditons;
        }

        /// <summary>
        /// ２つの値を聞いて検索条件に加え、全ての条件で表示を絞る
        /// </summary>
        private void SrchExe(string strTitle, string strA, string strB, Action<string, string> SetCondition)
        {
            string strIn1 = Microsoft.VisualBasic.Interaction.InputBox(strA, strTitle, "");
            // An empty reply, which is also what Cancel returns, stops without changing the
            // filter.
            if (strIn1.Length == 0)
            {
                return;
            }
            string strIn2 = Microsoft.VisualBasic.Interaction.InputBox(strB, strTitle, "");
            if (strIn2.Length == 0)
            {
                return;
            }
            try
            {
                // The setter signals bad input with FormatException; other exceptions are not
                // caught here.
                SetCondition(strIn1, strIn2);
            }
            catch (FormatException)
            {
                MessageBox.Show("不正なデータです");
                return;
            }
            // The filter is rebuilt from every condition kept in cSrcCon, so each search narrows
            // the earlier ones.
            conditons = cSrcCon.GetCondition();
            dvDtView.RowFilter = conditons;
        }

        #endregion
        #region 印刷 職員年齢など

        private void MenuStaffKinzoku_Click(object sender, EventArgs e)
        {
            // The sort clause orders by the year count descending, then by Syokunenkubun and
            // SyokuinNo.
            PrintStaffSyokuinNoB(0, "KinzokuNensu DESC, Syokunenkubun ASC, SyokuinNo ASC", "勤続年数順");
        }

        private void MenuStaffNenrei_Click(object sender, EventArgs e)
        {
            PrintStaffSyokuinNoB(0, "Nenrei DESC, Syokunenkubun ASC, SyokuinNo ASC", "年齢順");
        }

        private void MenuStaffZaikou_Click(object sender, EventArgs e)
        {
            PrintStaffSyokuinNoB(0, "GenzaiKonensu DESC, Syokunenkubun ASC, SyokuinNo ASC", "現在校年数順");
        }

        #endregion
        #region 無・有、課程のメニュー

        private void cMenuUmuA_Click(object sender, EventArgs e) { SetMenuText(cMenuUmuA); }
        private void cMenuUmuB_Click(object sender, EventArgs e) { SetMenuText(cMenuUmuB); }
        private void cMenuKateiA_Click(object sender, EventArgs e) { SetMenuText(cMenuKateiA); }
        private void cMenuKateiB_Click(object sender, EventArgs e) { SetMenuText(cMenuKateiB); }
        private void cMenuKateiC_Click(object sender, EventArgs e) { SetMenuText(cMenuKateiC); }
        private void cMenuKateiD_Click(object sender, EventArgs e) { SetMenuText(cMenuKateiD); }
        private void cMenuKateiE_Click(object sender, EventArgs e) { SetMenuText(cMenuKateiE); }
        private void cMenuKateiF_Click(object sender, EventArgs e) { SetMenuText(cMenuKateiF); }
        private void cMenuKateiG_Click(object sender, EventArgs e) { SetMenuText(cMenuKateiG); }
        private void cMenuKateiH_Click(object sender, EventArgs e) { SetMenuText(cMenuKateiH); }
        private void cMenuKateiI_Click(object sender, EventArgs e) { SetMenuText(cMenuKateiI); }
        private void cMenuKateiJ_Click(object sender, EventArgs e) { SetMenuText(cMenuKateiJ); }
        private void cMenuKateiK_Click(object sender, EventArgs e) { SetMenuText(cMenuKateiK); }

        // メニューの文字を選んだセルに書く
        private void SetMenuText(ToolStripMenuItem cMenu)
        {
            // Acts only when a cell has been recorded in SelNo and SelCol; the menu item's text,
            // such as a 課程 name set in Load, becomes the cell value.
            if (SelNo < 0 || SelCol < 0)
            {
                return;
            }
            dataGridViewEx1.Rows[SelNo].Cells[SelCol].Value = cMenu.Text;
        }

        #endregion
        #region 扶養台帳・勤務状況・年次休暇繰越（TableNo 1-3）

        private void MenuPrintFuyoA_Click(object sender, EventArgs e)
        {
            PrjStaff.Print.ClsStaffFuyoPrint cPrint = new PrjStaff.Print.ClsStaffFuyoPrint();
            cPrint.RowsClear();
            cPrint.DataTableColumnsAdd();
            // Zero copied rows, for example when nothing is ticked, shows a message and prints
            // nothing.
            if (cPrint.PrintRowsDataAdd(MakePrintDgvFuyo("Syokunenkubun ASC, SyokuinNo ASC")) == 0)
            {
                MessageBox.Show("印刷データがありません");
                return;
            }
            // The form stays hidden during the modal preview and shows again afterwards.
            this.Hide();
            cPrint.Exec(strAppPath);
            this.Show();
        }

        private void MenuPrintFuyoAge_Click(object sender, EventArgs e)
        {
            PrjStaff.Print.ClsStaffFuyoPrintAge cPrint = new PrjStaff.Print.ClsStaffFuyoPrintAge();
            cPrint.RowsClear();
            cPrint.DataTableColumnsAdd();
            if (cPrint.PrintRowsDataAdd(MakePrintDgvFuyo("Nenrei DESC, BirthdayYMD ASC")) == 0)
            {
                MessageBox.Show("印刷データがありません");
                return;
            }
            this.Hide();
            cPrint.Exec(strAppPath);
            this.Show();
        }

        // 扶養台帳の全行を strSort の順に dataGridViewEx2 に並べる（印刷はチェックした行）
        private DataGridView MakePrintDgvFuyo(string strSort)
        {
            // Commits the check cell and the edit first so the view sees the current ticks.
            ChkCheckBox();
            dataGridViewEx1.EndEdit();
            this.Validate();
            // A separate view keeps this sort off the main grid. CurrentRows leaves deleted rows
            // out.
            dataGridViewEx2.DataSource = new DataView(dtDtTable, "", strSort, DataViewRowState.CurrentRows);
            return dataGridViewEx2;
        }

        /// <summary>
        /// 年月追加登録：選んだ年月の勤務状況の行を職員台帳の職員ごとに加える（その年月の行がある職員は除く）。保存登録で書く
        /// </summary>
        private void MenuKinmuAdd_Click(object sender, EventArgs e)
        {
            dataGridViewEx1.EndEdit();
            FormKinmuAdd frm = new FormKinmuAdd();
            // The dialog starts at January of this year; SwMode 1 keeps its 年月追加登録 title.
            frm.strYear = DateTime.Today.ToString("yyyy/01/01");
            frm.appSettings = appSettings;
            frm.SwMode = 1;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Staff come from the database in 職員台帳 order; a null list ends without changes.
            List<ClsStaffC> lStaff = new ClsStaffCData(appSettings).GetDbData(strSort[0]);
            if (lStaff == null)
            {
                return;
            }
            // The 和暦 year text is the part before 年 of the converted first day of the chosen
            // month.
            string strW = cYmd.SeirekiToWareki(frm.strYear + "/" + frm.strMonth + "/01").Split('年')[0];
            foreach (ClsStaffC cStaff in lStaff)
            {
                // A quote in the staff value is doubled for the filter expression; Year and Month
                // are compared as numbers.
                string strCon = string.Format("Year = {0} And Month = {1} And SyokuNo = '{2}'", frm.strYear, frm.strMonth, cStaff.strDat[3].Replace("'", "''"));
                if (dtDtTable.Select(strCon).Length > 0)
                {
                    continue;
                }
                ClsKinmuC cKinmu = new ClsKinmuC();
                cKinmu.Init();
                cKinmu.Set(strW, frm.strYear, frm.strMonth, cStaff);
                cKinmu.Set(3, cStaff.strDat[0]);
                DataRow dr = dtDtTable.NewRow();
                // Copies the first 29 columns. Long columns get StrToInt of the text, and all
                // others get the text as is.
                for (int i = 0; i < 29; i++)
                {
                    dr[i] = (dtDtTable.Columns[i].DataType == typeof(long)) ? (object)ClsValue.StrToInt(cKinmu.strDat[i]) : cKinmu.strDat[i];
                }
                dr["CheckBox"] = false;
                dtDtTable.Rows.Add(dr);
                // Set for each added row; if every staff member already had a row, the flag stays
                // as it was and no save prompt shows.
                SwKinmuJyokyoAdd = 1;
            }
            SortNormal();
            if (SwKinmuJyokyoAdd == 1)
            {
                MessageBox.Show("データの更新が必要です。保存登録を実行してください");
            }
        }

        private void MenuCalcKurikosiA_Click(object sender, EventArgs e)
        {
            CalcKurikosi(false);
        }

        private void MenuCalcKurikosiB_Click(object sender, EventArgs e)
        {
            CalcKurikosi(true);
        }

        private void MenuPrintCA_Click(object sender, EventArgs e)
        {
            dataGridViewEx1.EndEdit();
            PrjStaff.Print.ClsKurikosiPrint cKurikosiPrint = new PrjStaff.Print.ClsKurikosiPrint();
            // Switches to the 一覧 layout before Exec.
            cKurikosiPrint.ReportName = "年次休暇繰越一覧.rrpt";
            cKurikosiPrint.RowsClear();
            cKurikosiPrint.DataTableColumnsAdd();
            if (cKurikosiPrint.PrintRowsDataAdd(dataGridViewEx1) == 0)
            {
                MessageBox.Show("印刷データがありません");
                return;
            }
            this.Hide();
            // The year passed to the report is the Nendo label with 年度 turned into 年.
            cKurikosiPrint.Exec(strAppPath, Nendo.Text.Replace("年度", "年"), cKihonDb.SchoolName, KessaisyaList);
            this.Show();
        }

        /// <summary>
        /// データ取得：表示している年の行を職員台帳の職員ごとに加える（その年の行がある職員は除く）。
        /// 前年日数は前年の行の本年使用日。保存登録で書く
        /// </summary>
        private void MenuGetKurikosi_Click(object sender, EventArgs e)
        {
            dataGridViewEx1.EndEdit();
            // The label's 和暦 year, without 年度, is turned back into a 西暦 year string.
            string strY = cYmd.GetWarekiToSeirekiYear(Nendo.Text.Replace("年度", ""));
            // Unlike 年月追加登録, no sort clause is passed here.
            var lStaff = new ClsStaffCData(appSettings).GetDbData("");
            if (lStaff == null)
            {
                return;
            }
            foreach (ClsStaffC cStaff in lStaff)
            {
                // Staff who already have a row for that year are skipped, so running this again
                // adds no duplicates.
                if (GetKurikosiRow(cStaff.strDat[3], strY) != null)
                {
                    continue;
                }
                // Looks up the row for strY minus one; its HonnenUsedDay becomes the new row's
                // previous-year value, or an empty string when there is no such row.
                DataRow drPre = GetKurikosiRow(cStaff.strDat[3], (ClsValue.StrToInt(strY) - 1).ToString());
                ClsKurikosiC cKurikosi = new ClsKurikosiC();
                cKurikosi.Init();
                cKurikosi.Set(new string[] { cStaff.strDat[5], cStaff.strDat[3], cStaff.strDat[1], cStaff.strDat[2], "", cStaff.strDat[17],
                    cStaff.strDat[4], strY, "", "", (drPre == null) ? "" : drPre["HonnenUsedDay"].ToString() });
                DataRow dr = dtDtTable.NewRow();
                // Fills the first 21 columns the same way as 年月追加登録: long columns through
                // StrToInt, all others as text.
                for (int i = 0; i < 21; i++)
                {
                    dr[i] = (dtDtTable.Columns[i].DataType == typeof(long)) ? (object)ClsValue.StrToInt(cKurikosi.strDat[i]) : cKurikosi.strDat[i];
                }
                dr["CheckBox"] = false;
                dtDtTable.Rows.Add(dr);
            }
            SortNormal();
            // Rows are added only in memory; 保存登録 writes them.
            MessageBox.Show("データの取得を終了しました");
        }

        // 職員番号・暦年の行（削除した行は除く）、なければ null
        private DataRow GetKurikosiRow(string strNo, string strY)
        {
            // Select leaves out deleted rows. The number has its quotes doubled, and KoyomiYear is
            // compared with the year as quoted text.
            DataRow[] dr = dtDtTable.Select(string.Format("SyokuinNo = '{0}' And KoyomiYear = '{1}'", strNo.Replace("'", "''"), strY));
            // When there are duplicates, the first match is used.
            return (dr.Length > 0) ? dr[0] : null;
        }

        /// <summary>
        /// 繰越日数：表示している年の行（blnSel ならチェックした行だけ）の前年使用日を前年の勤務状況の年休（日に切り上げ）にし、
        /// 繰越日数・本年使用日を計算する
        /// </summary>
        private void CalcKurikosi(bool blnSel)
        {
            dataGridViewEx1.EndEdit();
            string strY = cYmd.GetWarekiToSeirekiYear(Nendo.Text.Replace("年度", ""));
            // cList comes from CalcKinmuJyokyo and is looked up by 職員番号.
            var cList = CalcKinmuJyokyo();
            foreach (DataGridViewRow row in dataGridViewEx1.Rows)
            {
                var cPerson = cList.GetData(row.Cells["SyokuinNo"].Value.ToString());
                // Skips staff not found in cList, rows of other years and, when blnSel is set,
                // unticked rows.
                if (cPerson == null || !strY.Equals(row.Cells["KoyomiYear"].Value.ToString())
                    || (blnSel && row.Cells["CheckBox"].Value.ToString() != "True"))
                {
                    continue;
                }
                // GetSumDayB totals the year's 年休, turning hours into days at the dKansan rate,
                // and the result goes into PreUsedDay. ChkKurikosiDay then recalculates the row
                // starting from column 11.
                row.Cells["PreUsedDay"].Value = cPerson.SumDay.KyukaDay.YearKyuka.GetSumDayB(dKansan).ToString();
                ChkKurikosiDay(row, 11);
            }
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel CmdAllON;
        private System.Windows.Forms.ToolStripStatusLabel CmdAllOFF;
        /// <summary>
        /// Shows the 和暦 年度; MenuGetKurikosi, CalcKurikosi and MenuPrintCA parse this text back into
        /// a year.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel Nendo;
        private System.Windows.Forms.ToolStripStatusLabel NendoUp;
        private System.Windows.Forms.ToolStripStatusLabel NendoDown;
        private System.Windows.Forms.ToolStripStatusLabel CalcNen;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel CmdFocusMove;
        private System.Windows.Forms.ToolStripStatusLabel CalcNenrei;
        private System.Windows.Forms.ToolStripStatusLabel UpDate;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuEND;
        private System.Windows.Forms.ToolStripMenuItem MenuUpdateB;
        private System.Windows.Forms.ToolStripMenuItem MenuEdit;
        private System.Windows.Forms.ToolStripMenuItem MenuEditAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuDayInput;
        private System.Windows.Forms.ToolStripMenuItem MenuEditEdit;
        private System.Windows.Forms.ToolStripMenuItem MenuEditDel;
        private System.Windows.Forms.ToolStripMenuItem MenuReNo;
        private System.Windows.Forms.ToolStripMenuItem MenuSerch;
        private System.Windows.Forms.ToolStripMenuItem MenuSrchNenrei;
        private System.Windows.Forms.ToolStripMenuItem MenuSrchYM;
        private System.Windows.Forms.ToolStripMenuItem MenuSrchKinmuYear;
        private System.Windows.Forms.ToolStripMenuItem MenuSrchGenzaikoYear;
        private System.Windows.Forms.ToolStripMenuItem MenuSrchClear;
        private System.Windows.Forms.ToolStripMenuItem MenuChkSyokuinNo;
        private System.Windows.Forms.ToolStripMenuItem MenuSrchSyokuinNo;
        private System.Windows.Forms.ToolStripMenuItem MenuCalc;
        private System.Windows.Forms.ToolStripMenuItem MenuCalcDay;
        private System.Windows.Forms.ToolStripMenuItem MenuCalcDayB;
        private System.Windows.Forms.ToolStripMenuItem MenuCalcKurikosiA;
        private System.Windows.Forms.ToolStripMenuItem MenuCalcKurikosiB;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintC;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintCA;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintCB;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintCC;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintDKinmuReportB;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintDKinmuReport;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintA;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaff;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffKyouka;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffClass;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffYoran;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffYoranGakka;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffAddress;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffGenko;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffAgeEtc;
        private System.Windows.Forms.ToolStripMenuItem MenuStaffSyokuinNo;
        private System.Windows.Forms.ToolStripMenuItem MenuStaffKinzoku;
        private System.Windows.Forms.ToolStripMenuItem MenuStaffNenrei;
        private System.Windows.Forms.ToolStripMenuItem MenuStaffZaikou;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintE;
        private System.Windows.Forms.ToolStripMenuItem MenuStaffPrintE;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffKyoukaE;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffClassE;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffYoranE;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffYoranGakkaE;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffAddressE;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffGenkoE;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintStaffAgeEtcE;
        private System.Windows.Forms.ToolStripMenuItem MenuStaffSyokuinNoE;
        private System.Windows.Forms.ToolStripMenuItem MenuKinmu;
        private System.Windows.Forms.ToolStripMenuItem MenuKinmuAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintB;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintFuyoA;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintFuyoAge;
        private System.Windows.Forms.ToolStripMenuItem MenuGetKurikosi;
        private System.Windows.Forms.ToolStripMenuItem MenuPrintD;
        private System.Windows.Forms.ToolStripMenuItem MenuSort;
        private System.Windows.Forms.ToolStripMenuItem MenuSortSyokuCdNo;
        private System.Windows.Forms.ToolStripMenuItem MenuCsv;
        private System.Windows.Forms.ToolStripMenuItem MenuCsvSave;
        private System.Windows.Forms.ToolStripMenuItem MenuCsvLoad;
        private System.Windows.Forms.ToolStripMenuItem MenuEldeniaCsvLoad;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ContextMenuStrip cMenuA;
        private System.Windows.Forms.ToolStripMenuItem MenuCellCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuCellPaste;
        private System.Windows.Forms.ToolStripMenuItem MenuRefAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuEditB;
        /// <summary>
        /// Attached in Load to the FuyouTeateUM and TokureiKyufuUM columns of the 扶養台帳.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cMenuUmu;
        private System.Windows.Forms.ToolStripMenuItem cMenuUmuA;
        private System.Windows.Forms.ToolStripMenuItem cMenuUmuB;
        /// <summary>
        /// Its items are renamed from the 課程 master, or hidden, in Load.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cMenuKatei;
        private System.Windows.Forms.ToolStripMenuItem cMenuKateiA;
        private System.Windows.Forms.ToolStripMenuItem cMenuKateiB;
        private System.Windows.Forms.ToolStripMenuItem cMenuKateiC;
        private System.Windows.Forms.ToolStripMenuItem cMenuKateiD;
        private System.Windows.Forms.ToolStripMenuItem cMenuKateiE;
        private System.Windows.Forms.ToolStripMenuItem cMenuKateiF;
        private System.Windows.Forms.ToolStripMenuItem cMenuKateiG;
        private System.Windows.Forms.ToolStripMenuItem cMenuKateiH;
        private System.Windows.Forms.ToolStripMenuItem cMenuKateiI;
        private System.Windows.Forms.ToolStripMenuItem cMenuKateiJ;
        private System.Windows.Forms.ToolStripMenuItem cMenuKateiK;
        /// <summary>
        /// dataGridViewEx1 is the main grid bound to dvDtView; dataGridViewEx2 only serves as the
        /// sorted source for the 扶養 prints.
        /// </summary>
        private RenvaRel.Ctl.DataGridViewEx dataGridViewEx1;
        private RenvaRel.Ctl.DataGridViewEx dataGridViewEx2;
        private RenvaRel.DgvLib.DgvEx dgvEx1;
    }
}
