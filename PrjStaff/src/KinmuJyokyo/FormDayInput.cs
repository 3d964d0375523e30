/*
 * Dialog that asks for a month (1-12, starting at the current month) and a day count (0-31). On OK
 * it copies both as number strings into strMonth and strDay and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace PrjStaff.KinmuJyokyo
{
    /// <summary>
    /// 出勤すべき日数一括入力（strMonth の月に strDay の日数）
    /// </summary>
    public partial class FormDayInput : Form
    {
        public string strDay = "";
        public string strMonth = "";

        public FormDayInput()
        {
            InitializeComponent();
            NumMonth.Value = DateTime.Today.Month;
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            strMonth = NumMonth.Value.ToString();
            strDay = NumDay.Value.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
