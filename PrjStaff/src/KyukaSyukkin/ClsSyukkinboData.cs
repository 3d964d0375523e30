/*
 * Holds attendance-register fields as name/value pairs in a fixed order and fills the daily slots
 * from comma-separated date lines. ClsSyukkinboDataList.Init must run first to create the 35 named
 * entries, because Set(int, string) and SetDate write by position into them. SetDate keeps only
 * lines whose date starts with the requested year and month, and stores each one's value in the
 * slot for its day.
 */
using System;

namespace PrjStaff.KyukaSyukkin
{
    /// <summary>
    /// 一単位のデータ
    /// </summary>
    public class ClsSyukkinboData
    {
        public string strName = "";
        public string strData = "";

        /// <summary>
        /// Replaces only the value; strName is set once when the entry is created.
        /// </summary>
        public void SetData(string str)
        {
            strData = str;
        }
    }
    /// <summary>
    /// データをリストで管理
    /// </summary>
    public class ClsSyukkinboDataList : System.Collections.ArrayList
    {
        /// <summary>
        /// 項目データを作成
        /// </summary>
        public void Init()
        {
            Set("SyokuinNo");
            Set("SyokuMei");
            Set("SyokuinName");

            Set("PrintDate");
            // Date01 to Date31 land at indexes 4 to 34, after the four header entries at 0 to 3.
            for (int i = 1; i < 32; i++)
            {
                string str = "Date" + i.ToString("00");
                Set(str);
            }
        }

        public void Set(string str)
        {
            ClsSyukkinboData dat = new ClsSyukkinboData();
            dat.strName = str;
            this.Add(dat);
        }
        /// <summary>
        /// Throws if no is outside the entries created so far, so Init must have run before
        /// positional writes.
        /// </summary>
        public void Set(int no, string str)
        {
            ClsSyukkinboData dat = (ClsSyukkinboData)this[no];
            dat.SetData(str);
        }

        /// <summary>
        /// 日付データをセットする
        /// </summary>
        /// <param name="Year"></param>
        /// <param name="Month"></param>
        /// <param name="dayList"></param>
        public void SetDate(int Year, int Month, System.Collections.ArrayList dayList)
        {
            string strYM = string.Format("{0}/{1}", Year.ToString("0000"), Month.ToString("00"));
            //dayListを順次処理
            foreach (string str in dayList)
            {

                // The prefix is year/month with zero padding, so each line must start with a date
                // in year/month/day form for the match to work.
                if (str.StartsWith(strYM))
                {
                    //出力
                    string[] dat = str.Split(new char[] { ',' });
                    // Field 2 is preferred; when it is empty, field 1 is stored instead.
                    if (dat[2].Length == 0) dat[2] = dat[1];
                    int tDay = int.Parse(dat[0].Split(new char[] { '/' })[2]);
                    // Day 7 goes to index 3 + 7 = 10, which is Date07, because Date01 sits at
                    // index 4.
                    Set(3 + tDay, dat[2]);
                }
            }
        }
    }
}
