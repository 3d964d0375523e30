/*
 * Collects per-person totals from grid rows, keyed by the value in the SyokuNo column. Each row
 * becomes a ClsMonth, which is added to the matching ClsPerson; a new person is appended when the
 * number is not yet in the list. SumCalc is then called to turn summed annual leave hours and
 * minutes into days.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PrjStaff.KinmuJyokyo
{
    /// <summary>
    /// MonthDay also collects the working-day figures, while SumDay keeps only the day count and
    /// the leave amounts.
    /// </summary>
    public class ClsPerson
    {
        public string strSyokuinNo = "";
        public string strSyokuMei = "";
        public string strSyokuinName = "";
        public ClsMonth MonthDay = new ClsMonth();
        public ClsSum SumDay = new ClsSum();
    }

    public class ClsPersonList : ArrayList
    {
        public void Init()
        {
            this.Clear();
        }

        public void SetSum(DataGridViewRow dRow)
        {
            string strNo = dRow.Cells["SyokuNo"].Value.ToString();
            string strSyokuMei = dRow.Cells["SyokuMei"].Value.ToString();
            string strSyokuinName = dRow.Cells["SyokuinName"].Value.ToString();
            ClsMonth obMonth = new ClsMonth();
            obMonth.Set(dRow);
            int iFlag = 0;
            ClsPerson obPerson = GetData(strNo);
            if (obPerson == null)
            {
                obPerson = new ClsPerson();
                obPerson.strSyokuinNo = strNo;
                obPerson.strSyokuMei = strSyokuMei;
                obPerson.strSyokuinName = strSyokuinName;
                iFlag++;
            }
            obPerson.SumDay.SetPlus(obMonth);
            // A new person is appended only after its figures are added, so the list never holds a
            // person with nothing added.
            if (iFlag > 0) { this.Add(obPerson); }
        }

        public void Set(DataGridViewRow dRow)
        {
            string strNo = dRow.Cells["SyokuNo"].Value.ToString();
            string strSyokuMei = dRow.Cells["SyokuMei"].Value.ToString();
            string strSyokuinName = dRow.Cells["SyokuinName"].Value.ToString();
            ClsMonth obMonth = new ClsMonth();
            obMonth.Set(dRow);
            int iFlag = 0;
            ClsPerson obPerson = GetData(strNo);
            if (obPerson == null)
            {
                obPerson = new ClsPerson();
                obPerson.strSyokuinNo = strNo;
                obPerson.strSyokuMei = strSyokuMei;
                obPerson.strSyokuinName = strSyokuinName;
                iFlag++;
            }
            obPerson.MonthDay.SetPlus(obMonth);
            obPerson.SumDay.SetPlus(obMonth);
            if (iFlag > 0) { this.Add(obPerson); }
        }

        public ClsPerson GetData(string strNo)
        {
            // Searches the list in order and returns the first person whose number matches
            // exactly, or null when none does.
            foreach (ClsPerson obPerson in this)
            {
                if (obPerson.strSyokuinNo.Equals(strNo))
                {
                    return obPerson;
                }
            }
            return null;
        }

        public void SumCalc(double dayKansanTime)
        {
            foreach (ClsPerson ob in this)
            {
                // Only annual leave is turned into days. After one call its hours and minutes stay
                // below one day, so a second call with the same positive length changes nothing.
                ob.SumDay.KyukaDay.YearKyuka.Calc(dayKansanTime);
            }
        }
    }
}
