using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using PrjStaff.Fuyo;
using PrjStaff.Ini;
using PrjStaff.Lib;

namespace PrjStaff.Input
{
    /// <summary>
    /// 扶養台帳の１行の追加登録（SwMod 1：DgvDat を参照して新しい行）・修正（SwMod 2）（FormSrchStaff TableNo 1）。
    /// 登録するとデータベースに書き、OK で閉じる。RetMod 1:次の行へ -1:前の行へ 0:終了
    /// </summary>
    public partial class FormFuyo : Form
    {
        public ClsIniSettings appSettings;
        public DataView DtView;
        public int CellIndex;
        public int SwMod;
        public DataGridViewRow DgvDat;
        public string strCon = "";
        public DataGridViewColumn _sortColumn;
        public SortOrder _sortOrder;
        public int RetMod = 0;

        private ClsFuyouC cFuyo = new ClsFuyouC();
        private string strTable = "FuyouDaichoC";

        public FormFuyo()
        {
            InitializeComponent();
        }

        private void FormFuyo_Load(object sender, EventArgs e)
        {
            Text = (SwMod == 1) ? "扶養台帳　追加登録" : "扶養台帳　修正";
            cFuyo.Set(DgvDat);
            for (int i = 0; i < 23; i++)
            {
                dataGridView1.Rows.Add(DgvDat.DataGridView.Columns[i].HeaderText, cFuyo.strDat[i]);
            }
            // 修正は職員番号・被扶養者名で行を探すので、この２つは変えられない
            dataGridView1.Rows[2].ReadOnly = (SwMod == 2);
            dataGridView1.Rows[4].ReadOnly = (SwMod == 2);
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
            for (int i = 0; i < 23; i++)
            {
                cFuyo.Set(i, Convert.ToString(dataGridView1.Rows[i].Cells[1].Value));
            }

            ClsDbSql cDbSql = new ClsDbSql();
            using (SQLiteConnection Conn = new SQLiteConnection())
            {
                Conn.ConnectionString = "Data Source=" + appSettings.GetDataSource();
                cDbSql.pConn = Conn;
                if (SwMod == 1)
                {
                    cDbSql.intDbFuyoUpdate(cFuyo.GetDataList(), strTable);
                }
                else
                {
                    cDbSql.intFuyoCDbEdit(cFuyo.GetDataList(), strTable);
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
