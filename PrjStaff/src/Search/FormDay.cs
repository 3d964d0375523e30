/*
 * Dialog for a base date. OK formats the picker's date as yyyy/MM/dd into strYmd, logs it through
 * cLog and closes with OK; Cancel leaves strYmd unchanged.
 */
using System;
using System.Windows.Forms;
using RenvaRel.Log;

namespace PrjStaff.Search
{
    /// <summary>
    /// 基準日の指定（strYmd に yyyy/MM/dd で返す）
    /// </summary>
    public partial class FormDay : Form
    {
        public ClsLog cLog = new ClsLog();
        public string strYmd = "";

        public FormDay()
        {
            InitializeComponent();
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            strYmd = dateTimePicker1.Value.ToString("yyyy/MM/dd");
            cLog.LogOut("FormDay " + strYmd);
            DialogResult = DialogResult.OK;
        }
    }
}
