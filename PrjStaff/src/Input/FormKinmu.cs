/*
 * Plugs the work status ledger into FormRecordEdit: cKinmu converts between a ledger row and its
 * 29 items and holds the values SaveExe sets, and Write sends them to table KinmuJyokyoC through
 * intDbKinmuUpdate when SwMod is 1 and intKinmuCDbEdit otherwise.
 */
using System.Windows.Forms;
using PrjStaff.Lib;

namespace PrjStaff.Input
{
    /// <summary>
    /// 勤務状況の１行の追加登録・修正（FormSrchStaff TableNo 2）。
    /// </summary>
    public class FormKinmu : FormRecordEdit
    {
        private ClsKinmuC cKinmu = new ClsKinmuC();
        private string strTable = "KinmuJyokyoC";

        protected override string Title => "勤務状況";
        protected override int ItemCount => 29;

        protected override string[] Read(DataGridViewRow row)
        {
            cKinmu.Set(row);
            return cKinmu.strDat;
        }

        protected override void Set(int no, string str)
        {
            cKinmu.Set(no, str);
        }

        protected override void Write(ClsDbSql cDbSql)
        {
            if (SwMod == 1)
            {
                cDbSql.intDbKinmuUpdate(cKinmu.GetDataList(), strTable);
            }
            else
            {
                cDbSql.intKinmuCDbEdit(cKinmu.GetDataList(), strTable);
            }
        }
    }
}
