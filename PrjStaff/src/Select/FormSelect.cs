/*
 * Lets the user pick one master entry. Load fills the list from the table chosen by TableNo, using
 * appSettings, and both must be set by the caller before showing. OK then returns the pick in
 * strAnswer.
 */
using System;
using System.Windows.Forms;
using PrjStaff.Ini;
using PrjStaff.Lib;

namespace PrjStaff.Select
{
    /// <summary>
    /// TableNo のマスターの一覧から選び、strAnswer に "コード:名称" で返す
    /// </summary>
    public partial class FormSelect : Form
    {
        public ClsIniSettings appSettings;
        public int TableNo;
        // 開くときは今の値（コードか名称）、OK のときは選んだ "コード:名称"
        public string strAnswer = "";

        public FormSelect()
        {
            InitializeComponent();
        }

        private void FormSelect_Load(object sender, EventArgs e)
        {
            ClsCodeList cList = new ClsCodeList();
            cList.Load(appSettings, TableNo);
            // 職名は列 1 がコード、列 2 が名称
            int iCd = (TableNo == 0) ? 1 : 0;
            foreach (ClsCode cls in cList)
            {
                lstData.Items.Add(cls.GetData(iCd) + ":" + cls.GetData(iCd + 1));
                // A match on either the code or the name selects the row; if several rows match,
                // the last one stays selected.
                if (strAnswer.Equals(cls.GetData(iCd)) || strAnswer.Equals(cls.GetData(iCd + 1)))
                {
                    lstData.SelectedIndex = lstData.Items.Count - 1;
                }
            }
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, the dialog stays open and strAnswer keeps its incoming value;
            // otherwise setting DialogResult closes it.
            if (lstData.SelectedIndex < 0)
            {
                return;
            }
            strAnswer = lstData.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
