/*
 * Inserts, updates or deletes one row of a given table using SQL built from that table's own
 * column list. GetColumns reads the column names in database order; DbInsert, DbEdit and DbDelete
 * turn them into statements whose parameters @p0, @p1, … follow that order, and GetWhere picks the
 * key columns by position. DbExec binds arrData[i] to @pi, so the list must be in column order. It
 * then runs the statement and turns any failure into an ErrList entry and a result of 0. Each
 * helper opens pConn only if it is closed and closes only what it opened.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;

namespace PrjStaff.Lib
{
    /// <summary>
    /// 職員台帳・扶養台帳・勤務状況・年次休暇繰越の１行の登録・修正・削除。
    /// arrData は表の列の順の値、キーは列の番号。戻り値は変更した行数（エラーは ErrList に入れて 0）
    /// </summary>
    public partial class ClsDbSql
    {
        /// <summary>
        /// Each of these four calls DbInsert, so each adds a new row rather than changing an
        /// existing one.
        /// </summary>
        public int intDbStaffUpdate(ArrayList arrData, string strTable) { return DbInsert(arrData, strTable); }
        public int intDbFuyoUpdate(ArrayList arrData, string strTable) { return DbInsert(arrData, strTable); }
        public int intDbKinmuUpdate(ArrayList arrData, string strTable) { return DbInsert(arrData, strTable); }
        public int intDbKurikoshiUpdate(ArrayList arrData, string strTable) { return DbInsert(arrData, strTable); }

        public int intStaffCDbEdit(ArrayList arrData, string strTable) { return DbEdit(arrData, strTable, 3); }
        public int intFuyoCDbEdit(ArrayList arrData, string strTable) { return DbEdit(arrData, strTable, 2, 4); }
        public int intKinmuCDbEdit(ArrayList arrData, string strTable) { return DbEdit(arrData, strTable, 1, 2, 6); }
        public int intKurikosiCDbEdit(ArrayList arrData, string strTable) { return DbEdit(arrData, strTable, 1, 6, 7); }

        /// <summary>
        /// Deletes use the same key positions as the matching edit method, so a row can be removed
        /// with the same arrData used to edit it.
        /// </summary>
        public int intStaffDbDelete(ArrayList arrData, string strTable) { return DbDelete(arrData, strTable, 3); }
        public int intFuyoDbDelete(ArrayList arrData, string strTable) { return DbDelete(arrData, strTable, 2, 4); }
        public int intKinmuCDbDelete(ArrayList arrData, string strTable) { return DbDelete(arrData, strTable, 1, 2, 6); }
        public int intKurikosiDbDelete(ArrayList arrData, string strTable) { return DbDelete(arrData, strTable, 1, 6, 7); }

        private int DbInsert(ArrayList arrData, string strTable)
        {
            string[] strCol = GetColumns(strTable);
            string strVal = "";
            for (int i = 0; i < strCol.Length; i++)
            {
                // For three columns this builds @p0,@p1,@p2, giving Insert Into T (c0,c1,c2)
                // Values (@p0,@p1,@p2).
                strVal += (i > 0 ? "," : "") + "@p" + i;
            }
            return DbExec("Insert Into " + strTable + " (" + string.Join(",", strCol) + ") Values (" + strVal + ")", arrData, "登録");
        }

        private int DbEdit(ArrayList arrData, string strTable, params int[] iKey)
        {
            // Every column, keys included, is set from arrData, so a key column is set to the same
            // value it is matched on.
            string[] strCol = GetColumns(strTable);
            string strSet = "";
            for (int i = 0; i < strCol.Length; i++)
            {
                strSet += (i > 0 ? "," : "") + strCol[i] + " = @p" + i;
            }
            return DbExec("Update " + strTable + " Set " + strSet + GetWhere(strCol, iKey), arrData, "更新");
        }

        private int DbDelete(ArrayList arrData, string strTable, params int[] iKey)
        {
            return DbExec("Delete From " + strTable + GetWhere(GetColumns(strTable), iKey), arrData, "削除");
        }

        private string GetWhere(string[] strCol, int[] iKey)
        {
            string strWhere = "";
            foreach (int i in iKey)
            {
                // The first key adds " Where " and later ones add " And ". The parameter name
                // reuses the column position, so it refers to the same @p value that DbExec binds.
                strWhere += (strWhere.Length > 0 ? " And " : " Where ") + strCol[i] + " = @p" + i;
            }
            return strWhere;
        }

        // 表の列名（データベースの列の順）
        private string[] GetColumns(string strTable)
        {
            bool blnOpen = Open();
            try
            {
                DataTable dt = new DataTable();
                // Limit 0 returns no rows, so Fill only builds the schema and the names come
                // without reading data. An error here, such as an unknown table, reaches the
                // caller rather than ErrList, because GetColumns runs before DbExec's try block.
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("Select * From " + strTable + " Limit 0", pConn))
                {
                    adapter.Fill(dt);
                }
                string[] strCol = new string[dt.Columns.Count];
                for (int i = 0; i < strCol.Length; i++)
                {
                    strCol[i] = dt.Columns[i].ColumnName;
                }
                return strCol;
            }
            finally
            {
                // Closing only when Open returned true leaves a connection the caller opened still
                // open for its later calls.
                if (blnOpen) pConn.Close();
            }
        }

        private int DbExec(string strSql, ArrayList arrData, string strMsg)
        {
            bool blnOpen = Open();
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand(strSql, pConn))
                {
                    for (int i = 0; i < arrData.Count; i++)
                    {
                        // Null elements are sent as DBNull, so the column gets SQL NULL.
                        cmd.Parameters.AddWithValue("@p" + i, arrData[i] ?? DBNull.Value);
                    }
                    // This is the number of rows changed, so an edit or delete whose keys match
                    // nothing returns 0, the same result as a failure.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // The entry holds the operation label, all of the row's values joined with commas,
                // and the exception message.
                ErrList.Add(strMsg + "エラー " + string.Join(",", arrData.ToArray()) + " " + ex.Message);
                return 0;
            }
            finally
            {
                if (blnOpen) pConn.Close();
            }
        }
    }
}
