/*
 * Dialog that picks a year and a month. On load, the title changes only when SwMode is 2, the year
 * comes from strYear and the month from today. OK overwrites strYear and strMonth with the chosen
 * numbers as plain strings.
 */
using System;
using System.Windows.Forms;
using PrjStaff.Ini;

namespace PrjStaff.KinmuJyokyo
{
    /// <summary>
    /// 年月の指定（SwMode 2：勤務状況報告書の年月、それ以外：年月追加登録）。strYear は開くとき "yyyy/01/01"、OK のとき年
    /// </summary>
    public partial class FormKinmuAdd : Form
    {
        public ClsIniSettings appSettings;
        public int SwMode;
        public string strYear = "";
        public string strMonth = "";

        public FormKinmuAdd()
        {
            InitializeComponent();
        }

        private void FormKinmuAdd_Load(object sender, EventArgs e)
        {
            if (SwMode == 2)
            {
                Text = "勤務状況報告書";
            }
            DateTime dt;
            // A caller value such as yyyy/01/01 parses to its year; an empty or unparsable strYear
            // falls back to the current year.
            NumYear.Value = DateTime.TryParse(strYear, out dt) ? dt.Year : DateTime.Today.Year;
            NumMonth.Value = DateTime.Today.Month;
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            strYear = NumYear.Value.ToString();
            strMonth = NumMonth.Value.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
