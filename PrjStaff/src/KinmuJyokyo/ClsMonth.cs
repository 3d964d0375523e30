/*
 * Holds one month's figures for a person: a day count, working-day figures and leave amounts. A
 * grid row fills it by fixed column positions, and Set and SetPlus copy or add another month.
 * ClsPersonList and ClsSum use these methods to build totals.
 */
using RenvaRel.SYS;

namespace PrjStaff.KinmuJyokyo
{
    public class ClsMonth
    {
        public int Day;                     // 2 data
        public ClsKinmuDay KinmuDay = new ClsKinmuDay();    // 4 data
        public ClsKyuuka KyukaDay = new ClsKyuuka();    // 10 data

        public void Set(System.Windows.Forms.DataGridViewRow dRow)
        {
            // The row must have no more than 35 cells and no null cell values, or the copy throws.
            // Positions past the last cell stay null and are still passed to ClsValue.
            string[] aStr = new string[35];
            int iMax = dRow.Cells.Count;
            for (int i = 0; i < iMax; i++)
            {
                aStr[i] = dRow.Cells[i].Value.ToString();
            }
            Day = ClsValue.StrToInt(aStr[9]);   // 出勤日数
            KinmuDay.SykkinDay = ClsValue.StrToInt(aStr[10]);
            KinmuDay.SyucyoDay = ClsValue.StrToInt(aStr[11]);   // 出張日数
            // On a new object the Plus calls act as setters, since every field starts at zero.
            KinmuDay.KensyuDay.PlusDay(aStr[12]);   // 研修日数
            KinmuDay.KensyuDay.PlusHour(aStr[13]);   // 研修時間
            KyukaDay.YearKyuka.PlusDay(aStr[14]);   // 年休日数
            KyukaDay.YearKyuka.PlusHour(aStr[15]);  // 年休時間
            // Only annual leave reads a minutes column; the other kinds of leave get days and
            // hours only.
            KyukaDay.YearKyuka.PlusMin(aStr[16]);  // 年休時間
            KyukaDay.KoSaKyuka.PlusDay(aStr[17]);   // 病休日数
            KyukaDay.KoSaKyuka.PlusHour(aStr[18]);  // 病休時間
            KyukaDay.SyobKyuka.PlusDay(aStr[19]);   // 傷休日数
            KyukaDay.SyobKyuka.PlusHour(aStr[20]);  // 傷休時間
            KyukaDay.EtccKyuka.PlusDay(aStr[21]);   // その他日数
            KyukaDay.EtccKyuka.PlusHour(aStr[22]);  // その他時間
            KyukaDay.KeknKyuka.PlusDay(aStr[23]);   // 欠勤日数
            KyukaDay.KeknKyuka.PlusHour(aStr[24]);  // 欠勤時間
        }
        public void Set(ClsMonth obj)
        {
            this.Day = obj.Day;
            this.KinmuDay.Set(obj.KinmuDay);
            this.KyukaDay.Set(obj.KyukaDay);
        }

        public void SetPlus(ClsMonth obj)
        {
            this.Day = this.Day + obj.Day;
            this.KinmuDay.SetPlus(obj.KinmuDay);
            this.KyukaDay.SetPlus(obj.KyukaDay);
        }

    }
}
