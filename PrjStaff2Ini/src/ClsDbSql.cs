/*
 * Holds one SQL string and runs it on pConn. read fills a fresh pTable from it, mUpdate writes
 * pTable's changes back using commands generated from the same select, and UPDATE runs a
 * non-query. pConn must be assigned before any call, because Open reads its State. Each method
 * opens the connection only if it is closed and afterwards closes it only in that case, so a
 * caller that opens pConn itself can run several calls on one open connection.
 */
using System.Collections;
using System.Data;
using System.Data.SQLite;

namespace PrjStaff.Lib
{
    /// <summary>
    /// SQL を保持し、pConn のデータベースで実行する。
    /// 接続が閉じていれば、呼び出しの間だけ開く。
    /// </summary>
    public partial class ClsDbSql
    {
        private string strSql = "";
        public SQLiteConnection pConn { get; set; }
        public DataTable pTable = new DataTable();
        // 更新に失敗した行の内容
        public ArrayList ErrList = new ArrayList();

        public ClsDbSql()
        {
        }
        public ClsDbSql(string sql)
        {
            strSql = sql;
        }

        public void Set(string sql)
        {
            strSql = sql;
        }

        // 保持している SQL で pTable を読む
        public void read()
        {
            bool blnOpen = Open();
            try
            {
                // A new table is made on each read, so rows and columns from an earlier read are
                // dropped, and views taken from the old pTable no longer follow it.
                pTable = new DataTable();
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(strSql, pConn))
                {
                    adapter.Fill(pTable);
                }
            }
            finally
            {
                if (blnOpen) pConn.Close();
            }
        }

        // SQL を実行し、変更した行数を返す（"" なら保持している SQL）
        public int UPDATE(string sql)
        {
            bool blnOpen = Open();
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql == "" ? strSql : sql, pConn))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                if (blnOpen) pConn.Close();
            }
        }

        // pTable の追加・変更・削除をデータベースに書き込む
        public void mUpdate()
        {
            bool blnOpen = Open();
            try
            {
                // SQLiteCommandBuilder derives Insert, Update and Delete commands from strSql, so
                // the held SQL should be the select that filled pTable. Each row is written
                // according to its RowState.
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(strSql, pConn))
                using (SQLiteCommandBuilder builder = new SQLiteCommandBuilder(adapter))
                {
                    adapter.Update(pTable);
                }
            }
            finally
            {
                if (blnOpen) pConn.Close();
            }
        }

        public void Close()
        {
            pConn.Close();
        }

        // 文字列を ' で囲んだ SQL の値にする
        public static string SqlEescape(string str)
        {
            // For example, O'Hara becomes 'O''Hara'; null is treated like an empty string.
            return "'" + (str ?? "").Replace("'", "''") + "'";
        }

        private bool Open()
        {
            // The result tells the caller whether this call opened the connection and so whether
            // it must close it.
            if (pConn.State == ConnectionState.Open) return false;
            pConn.Open();
            return true;
        }
    }
}
