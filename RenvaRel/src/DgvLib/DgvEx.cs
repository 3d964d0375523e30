/*
 * A DataGridView that loads a whole SQLite table into a DataTable, shows it through a DataView and
 * writes pending row changes back. Show stores the database path and table name, and DataUpdateB
 * reuses them, so Show must run first. Each completed binding reapplies cDbColumns, so headings
 * and widths follow the column list. ChkRowB counts pending changes. DataUpdateB turns every
 * added, modified or deleted row into an insert, update or delete inside one transaction, then
 * accepts the changes so the DataTable matches the file.
 */
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace RenvaRel.DgvLib
{
    /// <summary>
    /// SQLite の表を表示し、変更を書き戻す DataGridView
    /// </summary>
    public class DgvEx : DataGridView
    {
        /// <summary>
        /// Public so callers can read rows or filter through dvDtView.
        /// </summary>
        public DataTable dtDtTable;
        public DataView dvDtView;
        public ClsDbColumns cDbColumns = new ClsDbColumns();
        private string strDbPath = "";
        private string strTable = "";

        public DgvEx()
        {
            // Lets the column list read this grid's columns and live widths in Apply and SaveData.
            cDbColumns.dgv = this;
        }

        // 表を読んで表示する。strKeyFile があればその列の一覧を使う
        public void Show(int intMode, string strDataSource, string strTableName, string strKeyFile)
        {
            // If the path is empty or the file is absent, the list already loaded (possibly empty)
            // stays in use.
            if (strKeyFile.Length > 0 && File.Exists(strKeyFile))
            {
                cDbColumns.LoadData(strKeyFile);
            }
            strDbPath = strDataSource;
            strTable = strTableName;
            // A new DataTable each time, so any unsaved changes in the previous one are dropped.
            dtDtTable = new DataTable(strTableName);
            using (SQLiteConnection pConn = new SQLiteConnection("Data Source=" + strDbPath))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("select * from " + strTable, pConn))
            {
                // The data adapter opens and closes the connection itself, so no Open call is
                // needed here.
                adapter.Fill(dtDtTable);
            }
            dvDtView = new DataView(dtDtTable);
            // Binding raises DataBindingComplete, which reapplies the column list below.
            DataSource = dvDtView;
        }

        // 結び付けるたびに列の一覧（見出し・幅・位置）を当てる。呼び出し側が DataSource を替えても残る
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            // Called after the base handler so the bound columns already exist when headings and
            // widths are set.
            cDbColumns.Apply();
        }

        // 未登録の変更（追加・修正・削除）の行数。blnFirst なら最初の1行で止める
        public int ChkRowB(bool blnFirst)
        {
            int cnt = 0;
            foreach (DataRow dr in dtDtTable.Rows)
            {
                // Deleted rows stay in Rows with state Deleted until AcceptChanges, so they are
                // counted.
                if (dr.RowState == DataRowState.Unchanged) continue;
                cnt++;
                // With blnFirst the result is only 0 or 1, which answers "is anything unsaved?"
                // without scanning every row.
                if (blnFirst) break;
            }
            return cnt;
        }

        // 変更を表に書き戻す。行は Key の列で探す（Key がなければ全列）。進み具合は statusStrip の intItem 番目に出す
        public void DataUpdateB(StatusStrip statusStrip, int intItem)
        {
            ArrayList keys = cDbColumns.GetKeys();
            // With no Key columns, a row is matched on every column's original value.
            if (keys.Count == 0)
            {
                foreach (DataColumn dc in dtDtTable.Columns) keys.Add(dc.ColumnName);
            }
            string strWhere = "";
            foreach (string k in keys)
            {
                // For keys id and nendo this builds " where id = @K_id and nendo = @K_nendo". The
                // K_ prefix keeps key parameters apart from the new-value parameters of an update.
                strWhere += (strWhere.Length == 0 ? " where " : " and ") + k + " = @K_" + k;
            }
            string strCols = "", strVals = "", strSets = "";
            foreach (DataColumn dc in dtDtTable.Columns)
            {
                strCols += (strCols.Length == 0 ? "" : ",") + dc.ColumnName;
                strVals += (strVals.Length == 0 ? "@" : ",@") + dc.ColumnName;
                strSets += (strSets.Length == 0 ? "" : ",") + dc.ColumnName + " = @" + dc.ColumnName;
            }

            // Takes a fixed array of rows in the three changed states, so rows.Length is the total
            // shown in the progress text.
            DataRow[] rows = dtDtTable.Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted);
            using (SQLiteConnection pConn = new SQLiteConnection("Data Source=" + strDbPath))
            {
                pConn.Open();
                // If any command throws, Commit and AcceptChanges are skipped. Disposing the open
                // transaction rolls it back, and the rows keep their states for another try.
                using (SQLiteTransaction tran = pConn.BeginTransaction())
                {
                    int cnt = 0;
                    foreach (DataRow dr in rows)
                    {
                        SQLiteCommand cmd = new SQLiteCommand(pConn);
                        if (dr.RowState == DataRowState.Added)
                        {
                            cmd.CommandText = "insert into " + strTable + " (" + strCols + ") values (" + strVals + ")";
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            cmd.CommandText = "update " + strTable + " set " + strSets + strWhere;
                        }
                        else
                        {
                            cmd.CommandText = "delete from " + strTable + strWhere;
                        }
                        // Deleted rows have no current version, so reading dr[dc] would throw.
                        // They only get key parameters.
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            foreach (DataColumn dc in dtDtTable.Columns) cmd.Parameters.AddWithValue("@" + dc.ColumnName, dr[dc]);
                        }
                        if (dr.RowState != DataRowState.Added)
                        {
                            // The original values find the row as stored, even when a key column
                            // was edited.
                            foreach (string k in keys) cmd.Parameters.AddWithValue("@K_" + k, dr[k, DataRowVersion.Original]);
                        }
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        cnt++;
                        // For example, after the third of eight rows this shows "3/8". Refresh
                        // repaints the status strip while the loop holds the UI thread.
                        statusStrip.Items[intItem].Text = cnt.ToString() + "/" + rows.Length.ToString();
                        statusStrip.Refresh();
                    }
                    tran.Commit();
                }
            }
            // Marks every row Unchanged and removes deleted rows, so ChkRowB returns 0 afterwards.
            dtDtTable.AcceptChanges();
        }
    }
}
