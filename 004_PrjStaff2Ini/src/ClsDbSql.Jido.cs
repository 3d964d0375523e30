using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;

namespace PrjStaff.Lib
{
    // 児童手当計算保存（JidoTeateCalcHozonC）: values はテーブルの列順の値、キーは Nendo(1), SyokuinNo(2), HifuyousyaName(6)
    public partial class ClsDbSql
    {
        private const string strJidoKey = " where Nendo = @p1 and SyokuinNo = @p2 and HifuyousyaName = @p6";

        // 1 行登録する（登録 1、キーが既にあれば -1、失敗 0）
        public int intDbUpdateJidoTeate(ArrayList values, string strTable)
        {
            return JidoExec(values, strTable, (cols, ps) =>
            {
                if (JidoRun("select count(*) from " + strTable + strJidoKey, values, ps, true) > 0) return -1;
                return (int)JidoRun("insert into " + strTable + " (" + string.Join(",", cols) + ") values (" + string.Join(",", ps) + ")", values, ps);
            });
        }

        // キーの行を values で更新し、更新した行数を返す
        public int intJidoTeateCalcHozonCDbEdit(ArrayList values, string strTable)
        {
            return JidoExec(values, strTable, (cols, ps) =>
            {
                string[] sets = new string[cols.Length];
                for (int i = 0; i < cols.Length; i++) sets[i] = cols[i] + " = " + ps[i];
                return (int)JidoRun("update " + strTable + " set " + string.Join(",", sets) + strJidoKey, values, ps);
            });
        }

        // キーの行を削除し、削除した行数を返す
        public int intJidoTeateCalcHozonCDbDelete(ArrayList values, string strTable)
        {
            return JidoExec(values, strTable, (cols, ps) => (int)JidoRun("delete from " + strTable + strJidoKey, values, ps));
        }

        // テーブルの列名を読み、exec を実行する。失敗は ErrList に入れて 0 を返す
        private int JidoExec(ArrayList values, string strTable, Func<string[], string[], int> exec)
        {
            bool blnOpen = Open();
            try
            {
                DataTable dt = new DataTable();
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("select * from " + strTable + " limit 0", pConn))
                {
                    adapter.Fill(dt);
                }
                string[] cols = new string[dt.Columns.Count], ps = new string[cols.Length];
                for (int i = 0; i < cols.Length; i++)
                {
                    cols[i] = dt.Columns[i].ColumnName;
                    ps[i] = "@p" + i;
                }
                return exec(cols, ps);
            }
            catch (Exception ex)
            {
                ErrList.Add(ex.Message + " : " + string.Join(",", (string[])values.ToArray(typeof(string))));
                return 0;
            }
            finally
            {
                if (blnOpen) pConn.Close();
            }
        }

        // 列 i の値を @pi として渡して実行する
        private long JidoRun(string sql, ArrayList values, string[] ps, bool blnScalar = false)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, pConn))
            {
                for (int i = 0; i < ps.Length && i < values.Count; i++)
                {
                    cmd.Parameters.Add(new SQLiteParameter(ps[i], values[i]));
                }
                return blnScalar ? Convert.ToInt64(cmd.ExecuteScalar()) : cmd.ExecuteNonQuery();
            }
        }
    }
}
