/*
 * Adds, edits and deletes JidoTeateCalcHozonC rows through shared ClsDbSql helpers, all matched on
 * one key.
 */
using System.Collections;
using System.Linq;

namespace PrjStaff.Lib
{
    // 児童手当計算保存（JidoTeateCalcHozonC）: arrData は表の列順の値、キーは Nendo(1), SyokuinNo(2), HifuyousyaName(6)
    public partial class ClsDbSql
    {
        private static readonly int[] iJidoKey = { 1, 2, 6 };

        // 1 行登録する（登録 1、キーの行が既にあれば -1、失敗 0）
        public int intDbUpdateJidoTeate(ArrayList arrData, string strTable)
        {
            string[] strCol = GetColumns(strTable);
            int nErr = ErrList.Count;
            // Parameters are named @p0 upward in column order to line up with arrData, so three
            // columns give @p0,@p1,@p2; Where Not Exists makes a duplicate-key insert affect no
            // rows.
            int nRet = DbExec("Insert Into " + strTable + " (" + string.Join(",", strCol) + ") Select @p" + string.Join(",@p", Enumerable.Range(0, strCol.Length))
                + " Where Not Exists (Select * From " + strTable + GetWhere(strCol, iJidoKey) + ")", arrData, "登録");
            // Zero rows with no new ErrList entry means the key already existed, which tells a
            // duplicate apart from a failure.
            return (nRet == 0 && ErrList.Count == nErr) ? -1 : nRet;
        }
        public int intJidoTeateCalcHozonCDbEdit(ArrayList arrData, string strTable) { return DbEdit(arrData, strTable, iJidoKey); }
        public int intJidoTeateCalcHozonCDbDelete(ArrayList arrData, string strTable) { return DbDelete(arrData, strTable, iJidoKey); }
    }
}
