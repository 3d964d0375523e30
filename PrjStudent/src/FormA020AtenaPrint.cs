/*
 * Lists enrolled students from the SQLite table SeitoDaicyo in a grid with a tick column, then
 * passes the ticked rows to FormA021AtenaF01 for printing. The load handler fills wTable and binds
 * it to the grid, and the print handler later filters that same table, so ticks made in the grid
 * reach the print step through it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using PrjStaff.Ini;
using PrjStaff.Lib;
using PrjStudent.Lib;

namespace PrjStudent.Print
{
    public partial class FormA020AtenaPrint : Form
    {
        private ClsDbSql cDbW = new ClsDbSql();
        private DataTable wTable = new DataTable();
        private string strSql;
        public FormA020AtenaPrint()
        {
            InitializeComponent();
        }

        private void FormAtenaS02Print_Load(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = new SQLiteConnection())
            {
                conn.ConnectionString = "Data Source = " + StaticDB.DBPathName;
                conn.Open();

                // The constant 0 gives every row an unticked ckk column for the grid's check box
                // to bind to; the grid's copy holds it as true/false, the only values Mono draws and toggles.
                strSql = "select 0 as ckk, Gakka,Gakunen,Class,SyssekiNo,SeitoCode,Name,NameKana,Sex";
                strSql += ",SeirekiBirthDay,ParentName,PostNo,ParentAddress";
                strSql += " from SeitoDaicyo";
                strSql += " where ZaigakuCD = '在学'";
                strSql += ClsGlobalVar._sortSqlKey;

                cDbW = new ClsDbSql(strSql);
                cDbW.pConn = conn;
                cDbW.read();

                // Clone copies only the schema, so ckk can be retyped to bool before any rows
                // exist; once rows are loaded, its type can no longer be changed.
                wTable = cDbW.pTable.Clone();
                wTable.Columns["ckk"].DataType = typeof(bool);
                wTable.Load(cDbW.pTable.CreateDataReader());
                dataGridView1.DataSource = wTable;

                // Columns 11 and 12 are PostNo and ParentAddress, which have no designer column
                // and are auto-added after the 11 designer columns; they stay in wTable, so the
                // print form still receives them.
                dataGridView1.Columns[11].Visible = false;  //郵便番号非表示
                dataGridView1.Columns[12].Visible = false;  //保護者住所非表示
            }
        }

        private void btnKensaku_Click(object sender, EventArgs e)
        {
            // Field<bool> relies on ckk having been retyped in the load handler.
            var wList = from x in wTable.AsEnumerable()
                        where x.Field<bool>("ckk")
                        select x;

            // CopyToDataTable throws on an empty sequence, so this check must stay first.
            if (wList.Count() == 0)
            {
                //印刷データチェック
                MessageBox.Show("データが選択されていません", "選択エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                var dt = wList.CopyToDataTable();

                var frm = new FormA021AtenaF01(dt);
                frm.ShowDialog();
            }
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
