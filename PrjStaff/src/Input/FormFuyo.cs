/*
 * Plugs the dependent ledger into FormRecordEdit: cFuyo converts between a ledger row and its 23
 * items, and Write sends cFuyo's list to table FuyouDaichoC through intDbFuyoUpdate when SwMod is
 * 1 and intFuyoCDbEdit otherwise.
 */
using System;
using System.Windows.Forms;
using PrjStaff.Fuyo;
using PrjStaff.Lib;

namespace PrjStaff.Input
{
    /// <summary>
    /// 扶養台帳の１行の追加登録・修正（FormSrchStaff TableNo 1）。
    /// </summary>
    public class FormFuyo : FormRecordEdit
    {
        private ClsFuyouC cFuyo = new ClsFuyouC();
        private string strTable = "FuyouDaichoC";

        protected override string Title => "扶養台帳";
        protected override int ItemCount => 23;

        public FormFuyo()
        {
            Load += FormFuyo_Load;
        }

        private void FormFuyo_Load(object sender, EventArgs e)
        {
            // 修正は職員番号・被扶養者名で行を探すので、この２つは変えられない
            dataGridView1.Rows[2].ReadOnly = (SwMod == 2);
            dataGridView1.Rows[4].ReadOnly = (SwMod == 2);
        }

        protected override string[] Read(DataGridViewRow row)
        {
            cFuyo.Set(row);
            return cFuyo.strDat;
        }

        protected override void Set(int no, string str)
        {
            cFuyo.Set(no, str);
        }

        protected override void Write(ClsDbSql cDbSql)
        {
            if (SwMod == 1)
            {
                cDbSql.intDbFuyoUpdate(cFuyo.GetDataList(), strTable);
            }
            else
            {
                cDbSql.intFuyoCDbEdit(cFuyo.GetDataList(), strTable);
            }
        }
    }
}
