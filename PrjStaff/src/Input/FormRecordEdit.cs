/*
 * Edits one ledger row as a two-column grid of item name and value, and subclasses decide how the
 * items are read, stored and written. On Load the subclass's Read turns DgvDat into ItemCount
 * values, shown one per grid row. Each edited value is checked through ChkItem against a scratch
 * row, and accepted results are copied back into the grid. Saving pushes every value through Set
 * and lets the subclass Write over a connection built from appSettings. The form then closes with
 * OK and RetMod only when ClsDbSql reports no error.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using PrjStaff.Ini;
using PrjStaff.Lib;

namespace PrjStaff.Input
{
    /// <summary>
    /// 台帳の１行の追加登録（SwMod 1：DgvDat を参照して新しい行）・修正（SwMod 2）。FormFuyo・FormKinmu・FormSyokuinDaichyo の共通部分。
    /// 登録するとデータベースに書き、OK で閉じる。RetMod 1:次の行へ -1:前の行へ 0:終了
    /// </summary>
    public abstract partial class FormRecordEdit : Form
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
        // 台帳の画面と同じ値の確認（行、列、値）。列から決まる項目も行に入れる
        public Func<DataGridViewRow, int, string, bool> ChkItem;

        // 確認に使う、台帳と同じ列の１行
        private DataGridView dgvChk = new DataGridView();

        // 台帳名（タイトル）、項目数
        protected abstract string Title { get; }
        protected abstract int ItemCount { get; }

        // DgvDat の行を読んで項目の配列を返す／項目 no に値を入れる
        protected abstract string[] Read(DataGridViewRow row);
        protected abstract void Set(int no, string str);

        // 追加（SwMod 1）または修正をデータベースに書く
        protected abstract void Write(ClsDbSql cDbSql);

        public FormRecordEdit()
        {
            InitializeComponent();
        }

        private void FormRecordEdit_Load(object sender, EventArgs e)
        {
            Text = (SwMod == 1) ? Title + "　追加登録" : Title + "　修正";
            string[] strDat = Read(DgvDat);
            for (int i = 0; i < ItemCount; i++)
            {
                // Grid row i takes its name from column i of DgvDat's grid, so that grid needs at
                // least ItemCount columns and Read must return at least ItemCount values.
                dataGridView1.Rows.Add(DgvDat.DataGridView.Columns[i].HeaderText, strDat[i]);
            }
            // The scratch row matches the ledger's column count, so ChkItem can address cells by
            // the same indexes.
            dgvChk.ColumnCount = DgvDat.DataGridView.ColumnCount;
            dgvChk.Rows.Add();
        }

        // 入力した値を台帳の画面と同じに確認し、決まる項目も入れる
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (ChkItem == null || e.ColumnIndex != 1)
            {
                return;
            }
            DataGridViewRow row = dgvChk.Rows[0];
            for (int i = 0; i < ItemCount; i++)
            {
                row.Cells[i].Value = Convert.ToString(dataGridView1.Rows[i].Cells[1].Value);
            }
            // The edited cell's Value is not yet committed during validation, so the pending text
            // replaces it in the copy.
            row.Cells[e.RowIndex].Value = e.FormattedValue.ToString();
            if (!ChkItem(row, e.RowIndex, e.FormattedValue.ToString()))
            {
                e.Cancel = true;
                return;
            }
            // Copies back every item, because ChkItem may fill derived items in the scratch row.
            for (int i = 0; i < ItemCount; i++)
            {
                dataGridView1.Rows[i].Cells[1].Value = Convert.ToString(row.Cells[i].Value);
            }
        }

        protected void CmdSave_Click(object sender, EventArgs e)
        {
            SaveExe(0);
        }

        protected void CmdNext_Click(object sender, EventArgs e)
        {
            SaveExe(1);
        }

        protected void CmdPrev_Click(object sender, EventArgs e)
        {
            SaveExe(-1);
        }

        private void SaveExe(int iMod)
        {
            // EndEdit fails when validation cancels the current cell, and in that case nothing is
            // saved.
            if (!dataGridView1.EndEdit())
            {
                return;
            }
            for (int i = 0; i < ItemCount; i++)
            {
                Set(i, Convert.ToString(dataGridView1.Rows[i].Cells[1].Value));
            }

            ClsDbSql cDbSql = new ClsDbSql();
            using (SQLiteConnection Conn = new SQLiteConnection())
            {
                Conn.ConnectionString = "Data Source=" + appSettings.GetDataSource();
                cDbSql.pConn = Conn;
                Write(cDbSql);
            }
            // Errors come back in ErrList, and on an error the form stays open with RetMod
            // unchanged.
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
