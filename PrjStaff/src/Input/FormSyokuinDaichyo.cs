/*
 * Edits one row of the SyokuinDaichoC table through the FormRecordEdit hooks. Read loads a grid
 * row into cStaff and returns its string fields. Set changes one field by number. Write passes
 * cStaff's data list to cDbSql, using intDbStaffUpdate when SwMod is 1 and intStaffCDbEdit in
 * every other case.
 */
using System.Windows.Forms;
using PrjStaff.Lib;
using RenvaRel.YMD;

namespace PrjStaff.Input
{
    /// <summary>
    /// 職員台帳の１行の追加登録・修正。
    /// </summary>
    public class FormSyokuinDaichyo : FormRecordEdit
    {
        public ClsYMD cYmd;

        private ClsStaffC cStaff = new ClsStaffC();
        private string strTable = "SyokuinDaichoC";

        protected override string Title => "職員台帳";
        protected override int ItemCount => 53;

        protected override string[] Read(DataGridViewRow row)
        {
            cStaff.Set(row);
            return cStaff.strDat;
        }

        protected override void Set(int no, string str)
        {
            cStaff.Set(no, str);
        }

        protected override void Write(ClsDbSql cDbSql)
        {
            if (SwMod == 1)
            {
                cDbSql.intDbStaffUpdate(cStaff.GetDataList(), strTable);
            }
            else
            {
                cDbSql.intStaffCDbEdit(cStaff.GetDataList(), strTable);
            }
        }
    }
}
