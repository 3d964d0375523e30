using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using PrjStaff.Ini;
using PrjStaff.Lib;
using RenvaRel.YMD;

namespace PrjStaff.Input
{
    /// <summary>
    /// 職員台帳の１行の追加登録（SwMod 1：DgvDat を参照して新しい行）・修正（SwMod 2）。
    /// 登録するとデータベースに書き、OK で閉じる。RetMod 1:次の行へ -1:前の行へ 0:終了
    /// </summary>
    public partial class FormSyokuinDaichyo : Form
    {
        public ClsIniSettings appSettings;
        public DataView DtView;
        public int CellIndex;
        public int SwMod;
        public DataGridViewRow DgvDat;
        public ClsYMD cYmd;
        public string strCon = "";
        public DataGridViewColumn _sortColumn;
        public SortOrder _sortOrder;
        public int RetMod = 0;

        private ClsStaffC cStaff = new ClsStaffC();
        private string strTable = "SyokuinDaichoC";

        public FormSyokuinDaichyo()
        {
            InitializeComponent();
        }

        private void FormSyokuinDaichyo_Load(object sender, EventArgs e)
        {
            Text = (SwMod == 1) ? "職員台帳　追加登録" : "職員台帳　修正";
            cStaff.Set(DgvDat);
            for (int i = 0; i < 53; i++)
            {
                dataGridView1.Rows.Add(DgvDat.DataGridView.Columns[i].HeaderText, cStaff.strDat[i]);
            }
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            SaveExe(0);
        }

        private void CmdNext_Click(object sender, EventArgs e)
        {
            SaveExe(1);
        }

        private void CmdPrev_Click(object sender, EventArgs e)
        {
            SaveExe(-1);
        }

        private void SaveExe(int iMod)
        {
            dataGridView1.EndEdit();
            for (int i = 0; i < 53; i++)
            {
                cStaff.Set(i, Convert.ToString(dataGridView1.Rows[i].Cells[1].Value));
            }

            ClsDbSql cDbSql = new ClsDbSql();
            using (SQLiteConnection Conn = new SQLiteConnection())
            {
                Conn.ConnectionString = "Data Source=" + appSettings.GetDataSource();
                cDbSql.pConn = Conn;
                if (SwMod == 1)
                {
                    cDbSql.intDbStaffUpdate(cStaff.GetDataList(), strTable);
                }
                else
                {
                    cDbSql.intStaffCDbEdit(cStaff.GetDataList(), strTable);
                }
            }
            if (cDbSql.ErrList.Count > 0)
            {
                MessageBox.Show(cDbSql.ErrList[0].ToString(), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            RetMod = iMod;
            DialogResult = DialogResult.OK;
        }
    }
}
