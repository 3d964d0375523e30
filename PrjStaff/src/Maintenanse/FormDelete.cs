/*
 * Shows one of three tables, picked by SwMode, keeps only rows whose year is at or before a cutoff
 * six or seven years back, and lets the user mark those rows deleted. The caller sets SwMode and
 * appSettings before showing the form. On load, SwMode picks the title, the column list and the
 * table name. The table is opened into dgvEx1, newer rows are pruned from memory, and the grid is
 * rebound to a fresh DataView. CmdDEL marks the remaining rows deleted, MenuUpdate passes the
 * table to DataUpdateB, and MenuEND saves the grid's column layout to a file named after the title
 * before closing.
 */
using RenvaRel.SYS;
using RenvaRel.DgvLib;
using PrjStaff.Ini;
using System.IO;
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;

namespace PrjStaff.Maintenanse
{
    public partial class FormDelete : Form
    {
        /// <summary>
        /// Must be assigned before the form is shown, because FormDelete_Load calls GetDataSource
        /// on it to find where the table is opened from.
        /// </summary>
        public ClsIniSettings appSettings;
        private ClsDataList cDbColumns = new ClsDataList();
        /// <summary>
        /// Folder of the running executable; MenuEND_Click writes the column layout file here.
        /// </summary>
        public string AppPath = Application.StartupPath;
        /// <summary>
        /// Table names indexed by SwMode; the order must match strTitle, the column-list branch and
        /// the year-column branch in FormDelete_Load.
        /// </summary>
        private string[] strDb = new string[] {"JidoTeateCalcHozonC","KinmuJyokyoC", "KurikosiDayC"};
        /// <summary>
        /// Titles indexed by SwMode; each title also becomes the stem of the column layout file
        /// name written on exit.
        /// </summary>
        private string[] strTitle = new string[]{"児童手当計算保存データ","勤務状況データ","年次休暇繰越データ"};
        /// <summary>
        /// Valid values are 0, 1 or 2, read in FormDelete_Load, so it must be set before showing;
        /// any other value throws when strTitle is indexed.
        /// </summary>
        public int SwMode;

        public FormDelete()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Works out the cutoff year, opens the selected table and keeps only the rows whose year
        /// column is at or before that cutoff.
        /// </summary>
        private void FormDelete_Load(object sender, EventArgs e)
        {
            // タイトル設定
            this.Text = strTitle[SwMode];
            // 日付初期化
            SetDateTime();

            string strSavePath = appSettings.GetDataSource();
            string strKeySet  = "";
            if (!File.Exists(strKeySet)){
                strKeySet = "";
                // The column definitions chosen by SwMode are loaded into dgvEx1.cDbColumns ahead
                // of dgvEx1.Show, which gets the table name indexed by the same SwMode.
                if (SwMode == 0)
                {
                    dgvEx1.cDbColumns.SetList(GetListJidoTeateDB());
                }
                else if (SwMode == 1)
                {
                    dgvEx1.cDbColumns.SetList(GetListKinmuJyokyoDB());
                }
                else
                {
                    dgvEx1.cDbColumns.SetList(GetListKurikosiDayDB());
                }
            }

            // データベースを開く
            dgvEx1.Show(0, strSavePath, strDb[SwMode], strKeySet);
            // Cutoff as a four-digit year, read from tbSeireki after SetDateTime filled it. With a
            // cutoff of 2017, a row of 2018 is deleted below and a row of 2017 is kept.
            int iYear = ClsValue.StrToInt(tbSeireki.Text);
            // Each mode compares a different year column (Nendo, Year or KoyomiYear), and only
            // rows strictly newer than the cutoff are removed.
            if(SwMode == 0){
                foreach (DataRow dRow in dgvEx1.dtDtTable.Rows)
                {
                    int iRowYear = ClsValue.StrToInt(dRow["Nendo"].ToString());
                    if (iYear < iRowYear)
                    {
                        dRow.Delete();
                    }
                }
            } else if (SwMode == 1) {
                foreach (DataRow dRow in dgvEx1.dtDtTable.Rows)
                {
                    int iRowYear = ClsValue.StrToInt(dRow["Year"].ToString());
                    if (iYear < iRowYear)
                    {
                        dRow.Delete();
                    }
                }
            } else if (SwMode == 2) {
                foreach (DataRow dRow in dgvEx1.dtDtTable.Rows)
                {
                    int iRowYear = ClsValue.StrToInt(dRow["KoyomiYear"].ToString());
                    if (iYear < iRowYear)
                    {
                        dRow.Delete();
                    }
                }
            }
            // AcceptChanges drops the rows marked Deleted from the table and marks the rest
            // Unchanged, so the pruned rows do not count as pending deletions for a later update.
            dgvEx1.dtDtTable.AcceptChanges();
            // A new view over the pruned table is bound, so the grid shows only the kept rows.
            dgvEx1.dvDtView = new DataView(dgvEx1.dtDtTable);
            dgvEx1.DataSource = dgvEx1.dvDtView;
        }

        /// <summary>
        /// Sets the picker to today minus six years, or minus seven in January to March, and copies
        /// that date's year into tbSeireki. Today in March of year Y gives Y−7; in April it gives
        /// Y−6.
        /// </summary>
        private void SetDateTime()
        {
            // Culture using the Japanese era calendar, used only to build the picker's era text.
            Calendar jpCalendar = new JapaneseCalendar();
            var ci = new CultureInfo("ja-JP");
            ci.DateTimeFormat.Calendar = jpCalendar;

            var t = DateTime.Today;
            int iAdd = -6;
            if (t.Month < 4)
            {
                iAdd--;
            }
            // 現在年から６年前の日付
            dtPick01.Value = t.AddYears(iAdd);
            //年号「年」を表示する
            dtPick01.Format = DateTimePickerFormat.Custom;
            // The chosen date's era name and two-digit era year are formatted with the era
            // culture, and that text becomes the picker's custom format.
            dtPick01.CustomFormat = dtPick01.Value.ToString("gg yy", ci);
            // 削除年は年号を省いた年
            tbSeireki.Text = dtPick01.Value.ToString("yyyy");
        }
        // ********************************************************
        // 終了
        // ********************************************************
        private void MenuEND_Click(object sender, EventArgs e)
        {
            // Pushes any open cell edit into the bound table before ChkRowB looks at the rows.
            dgvEx1.EndEdit();
            dgvEx1.RefreshEdit();
            dgvEx1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            this.Validate();
            Boolean bEND = true;
            // A positive ChkRowB(true) result brings up the prompt; Cancel keeps the form open and
            // skips the layout save.
            if (dgvEx1.ChkRowB(true) > 0)
            {
                if (MessageBox.Show("データの更新をせずに終了しますか?", "確認", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    bEND = false;
                }
            }
            if (bEND)
            {
                // 列の移動状況等情報を保存しておく（データベースには影響しない）
                string strSaveFileName = AppPath + "\\" + strTitle[SwMode] + "Columuns.DAT";
                // Example: SwMode 1 writes 勤務状況データColumuns.DAT into the startup folder.
                dgvEx1.cDbColumns.SaveData(strSaveFileName);
                // Closing the form ends the ShowDialog call in FormMaintenaseMain.
                this.Close();
            }
        }

        // ********************************************************
        // データ更新登録
        // ********************************************************
        private void MenuUpdate_Click(object sender, EventArgs e)
        {
            // The status strip is handed to DataUpdateB; the completion message follows
            // unconditionally once the call returns.
            dgvEx1.DataUpdateB(statusStrip1, 0);
            System.Windows.Forms.MessageBox.Show("データ更新を終了しました");
        }

        /// <summary>
        /// Marks every row still in the table, which after Load means those at or before the
        /// cutoff, as Deleted. Nothing is accepted here, so they stay as pending deletions until
        /// MenuUpdate_Click passes the table to DataUpdateB.
        /// </summary>
        private void CmdDEL_Click(object sender, EventArgs e)
        {
            foreach (DataRow dRow in dgvEx1.dtDtTable.Rows)
            {
                dRow.Delete();
            }

        }

        /// <summary>
        /// Column list for mode 1. Each entry holds comma-separated fields padded with tabs and
        /// spaces: a two-digit order, the column name, a Japanese header, a number, an alignment, a
        /// type and an optional Key marker. Year is the column mode 1 filters on.
        /// </summary>
        private ArrayList GetListKinmuJyokyoDB(){
            return new ArrayList { 
                "01,YearWa,\t\t    年(和暦),\t5,Right,\tText,",
                "02,Year,\t\t        年,\t\t    61,Right,\tInteger,\tKey",
                "03,Month,\t\t    月,\t\t    29,Right,\tInteger,\tKey",
                "04,No,\t\t\t    番号,\t\t49,Right,\tInteger,\t",
                "05,SyokuCD,\t\t    職CD,\t\t58,Left,\tInteger,",
                "06,SyokunenKubun,\t職年区分,\t5,Left,\t\tText,",
                "07,SyokuNo,\t\t    職員番号,\t60,Left,\tText,\t\tKey",
                "08,SyokuMei,\t\t    職名,\t\t100,Left,\tText,",
                "09,SyokuinName,\t    職員名,\t\t127,Left,\tText,",
                "10,SyutuNitisu,\t    出日数,\t\t40,Right,\tText,",
                "11,Syukkinsu,\t    出勤,\t\t39,Right,\tText,",
                "12,Syucyosu,\t\t    出張,\t\t43,Right,\tText,",
                "13,KensyuDay,\t\t研修日,\t\t40,Right,\tText,",
                "14,KensyuHour,\t\t研修時,\t\t40,Right,\tText,",
                "15,NenkyuDay,\t\t年休日,\t\t40,Right,\tText,",
                "16,NenkyuHour,\t\t年休時,\t\t40,Right,\tText,",
                "17,NenkyuMin,\t\t年休分,\t\t40,Right,\tText,",
                "18,KosaiDay,\t\t    公災日,\t\t40,Right,\tText,",
                "19,KosaiHour,\t\t公災時,\t\t40,Right,\tText,",
                "20,SyobyoDay,\t\t傷病日,\t\t40,Right,\tText,",
                "21,SyobyoHour,\t\t傷病時,\t\t40,Right,\tText,",
                "22,EtcHolidayDay,\t他休日,\t\t40,Right,\tText,",
                "23,EtcHolidayHour,\t他休時,\t\t40,Right,\tText,",
                "24,KekkinDay,\t\t欠勤日,\t\t40,Right,\tText,",
                "25,KekkinHour,\t\t欠勤時,\t\t40,Right,\tText,",
                "26,JosanDay,\t\t    除算日,\t\t40,Right,\tText,",
                "27,Flg,\t\t\t    ＦＬＧ,\t\t5,Left,\t\tText,",
                "28,KyusyokuKubun,\t休職区分,\t44,Left,\tText,",
                "29,TennyuFlg,\t\t転入Flg,\t5,Left,\t\tText,"
                };
        }
        /// <summary>
        /// Column list for mode 2, same entry layout; KoyomiYear is the column this mode filters on
        /// in FormDelete_Load.
        /// </summary>
        private ArrayList GetListKurikosiDayDB()
        {
            return new ArrayList{
                "01,SyokunenKubun,\t職年区分,\t    5,Right,\tText,",
                "02,SyokuinNo,\t\t職員番号,\t    65,Right,\tText,\t\tKey",
                "03,SyokuCD,\t\t    職CD,\t\t    50,Right,\tInteger,",
                "04,SyokuMei,\t\t    職名,\t\t    94,Right,\tText,",
                "05,SaiyouWaYMD,\t\t採用年月日和暦,\t156,Right,\tText,",
                "06,SaiyouYMD,\t\t採用年月日,\t    126,Right,\tText,",
                "07,SyokuinName,\t\t職員名,\t\t    132,Left,\tText,",
                "08,KoyomiYear,\t\t暦年,\t\t    50,Right,\tInteger,\tKey",
                "09,KinmuYear,\t\t勤年,\t\t    50,Right,\tText,",
                "10,SaiyouMonth,\t\t採月,\t\t    50,Right,\tText,",
                "11,PreYearDay,\t\t前年日数,\t    50,Right,\tText,",
                "12,PreUsedDay,\t\t前年使用日,\t    50,Right,\tText,",
                "13,KurikosiDay,\t\t繰越日数,\t    50,Right,\tText,",
                "14,HonnenUsedDay,\t本年使用日,\t    50,Right,\tText,",
                "15,A,\t\t\t    A,\t\t        5,Right,\tText,",
                "16,Flg,\t\t\t    flag,\t\t    5,Right,\tText,",
                "17,PreKoyomiYear,\t前_暦年,\t    5,Right,\tText,",
                "18,PrePreYearDay,\t前_前年日数,\t5,Right,\tText,",
                "19,PrePreUsedDay,\t前_前使用日,\t5,Right,\tText,",
                "20,PreKurikosiDay,\t前_繰越日数,\t5,Right,\tText,",
                "21,PreHonnenUsedDay,\t前_本年使用日,\t5,Right,\tText,"
                };
        }
        /// <summary>
        /// Column list for mode 0, same entry layout; Nendo is the column this mode filters on.
        /// </summary>
        private ArrayList GetListJidoTeateDB()
        {
            return new ArrayList  {
                "01,NendoWa,\t\t    手当年度,\t    5,Right,\tInteger,",
                "02,Nendo,\t\t    手当年度西暦,\t55,Right,\tInteger,\tKey",
                "03,SyokuinNo,\t\t職員番号,\t    45,Left,\tText,\t\tKey",
                "04,SyokuinName,\t\t職員名,\t\t    100,Left,\tText,",
                "05,SyokunenKubun,\t職年区分,\t    5,Left,\t\tText,",
                "06,No,\t\t\t    番号,\t\t    5,Right,\tText,",
                "07,HifuyousyaName,\t被扶養者名,\t    100,Left,\tText,\t\tKey",
                "08,Birthday,\t\t    生年月日,\t    80,Left,\tText,",
                "09,ZokugaraCD,\t\t続柄CD,\t\t    5,Left,\t\tInteger,",
                "10,Zokugara,\t\t    続柄,\t\t    45,Left,\tText,",
                "11,Nenrei,\t\t    年齢,\t\t    35,Right,\tInteger,",
                "12,NenreiInfo,\t\t年齢情報,\t    5,Left,\t\tInteger,",
                "13,Etc,\t\t\t    備考,\t\t    51,Left,\tText,",
                "14,FuyouTeateUM,\t    扶養手当有無,\t48,Left,\tText,",
                "15,TokureiKyufuUM,\t特例給付有無,\t41,Left,\tText,",
                "16,Month02,\t\t    ２月,\t\t    40,Right,\tInteger,",
                "17,Month03,\t\t    ３月,\t\t    40,Right,\tInteger,",
                "18,Month04,\t\t    ４月,\t\t    40,Right,\tInteger,",
                "19,Month05,\t\t    ５月,\t\t    40,Right,\tInteger,",
                "20,Month06,\t\t    ６月,\t\t    40,Right,\tInteger,",
                "21,Month07,\t\t    ７月,\t\t    40,Right,\tInteger,",
                "22,Month08,\t\t    ８月,\t\t    40,Right,\tInteger,",
                "23,Month09,\t\t    ９月,\t\t    40,Right,\tInteger,",
                "24,Month10,\t\t    １０月,\t\t    40,Right,\tInteger,",
                "25,Month11,\t\t    １１月,\t\t    40,Right,\tInteger,",
                "26,Month12,\t\t    １２月,\t\t    40,Right,\tInteger,",
                "27,Month01,\t\t    １月,\t\t    40,Right,\tInteger,",
                "28,SikyuM06,\t\t    ６月支給額,\t    55,Right,\tInteger,",
                "29,SikyuM10,\t\t    １０月支給額,\t55,Right,\tInteger,",
                "30,SikyuM02,\t\t    ２月支給額,\t    55,Right,\tInteger,",
                "31,SikyuYear,\t\t年間支給額,\t    71,Right,\tInteger,",
                "32,Ninsu,\t\t    人数,\t\t    32,Right,\tInteger,",
                "33,M06Ymd,\t\t    ６月期年月日,\t80,Left,\tText,",
                "34,M10Ymd,\t\t    １０月期年月日,\t80,Left,\tText,",
                "35,M02Ymd,\t\t    ２月期年月日,\t80,Left,\tText,"
                };
        }
    }
}
