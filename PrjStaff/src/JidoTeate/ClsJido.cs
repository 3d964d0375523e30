/*
 * Keeps one child's record as a fixed array of 35 strings and fills in its allowance amounts,
 * totals and payment dates. Each Set overload loads all 35 fields from another instance, a
 * comma-separated line, an array, a grid row or a data row, then rewrites the age field from the
 * year fields. Calc picks a category label and a monthly amount from a ClsJidoTeateSikyuSet for
 * columns 15 to 26, based on how many years lie between the birth year and the target year.
 * CalcM06, CalcM10 and CalcM02 must run before CalcYear and before SetSikyuDay, because both read
 * the period totals in columns 27 to 29. SetDataGridRow writes the results back into a grid row.
 */
using System;
using RenvaRel.YMD;
using RenvaRel.SYS;

using PrjStaff.Lib;
using System.Windows.Forms;

namespace PrjStaff.JidoTeate
{
    /// <summary>
    /// One child row kept as 35 strings. Index 1 is the current year, 2 the staff number, 6 the
    /// name and 7 the birth date. Index 10 is the age, 12 the category, 15 to 26 the monthly
    /// amounts, 27 to 30 the period and year totals, and 32 to 34 the payment dates.
    /// </summary>
    public class ClsJido
    {
        /// <summary>
        ///  DB用データセット
        /// </summary>
        public string[] strDat = new string[35];
        /// <summary>
        /// Index 0 is empty so that the category indexes match the amount columns 1 to 4 of
        /// cJidoSet.strDat.
        /// </summary>
        private string[] strEtc = { "", "3歳未満", "3歳以上小学校修了前", "同上第3子以降", "中学生", "所得制限以上" };
        /// <summary>
        /// Every Set overload copies exactly this many fields, which matches the length of strDat.
        /// A string array, CSV line, grid row or data row with fewer than 35 fields throws partway
        /// through the loop, leaving the fields before that point already overwritten.
        /// </summary>
        private static int DataMax = 35;

        /// <summary>
        /// 　セットメソッド
        /// </summary>
        /// <param name="obj"> ClsJido </param>
        public void Set(ClsJido obj)
        {
            for (int i = 0; i < DataMax; i++)
            {
                // Only the values are copied into this instance's own array, so later writes to
                // one record's strDat do not change the other.
                this.strDat[i] = obj.strDat[i];
            }
            // Index 10 has just been copied from obj but is computed again here from indexes 1 and
            // 7, so the source's age value is never kept as such.
            GetNenrei();
        }

        /// <summary>
        /// 　セットメソッド
        /// </summary>
        /// <param name="str"> 一行データ（CSV) </param>
        public void Set(string str)
        {
            // Split keeps empty fields, so two commas in a row store an empty string at that
            // index. Fields after index 34 are read past and ignored.
            string[] aStr = str.Split(',');
            for (int i = 0; i < DataMax; i++)
            {
                this.strDat[i] = aStr[i];
            }
            GetNenrei();
        }

        /// <summary>
        /// 　セットメソッド
        /// </summary>
        /// <param name="strA"> 一行データ（配列） </param>
        public void Set(string[] strA)
        {
            for (int i = 0; i < DataMax; i++)
            {
                // Entries after index 34 are ignored. A null at index 7 makes the age step below
                // throw, because it reads the Length of that entry.
                this.strDat[i] = strA[i];
            }
            GetNenrei();
        }

        /// <summary>
        /// 　セットメソッド
        /// </summary>
        /// <param name="obj"> 一行データ（配列） </param>
        public void Set(DataGridViewRow obj)
        {
            for (int i = 0; i < DataMax; i++)
            {
                // Every one of the first 35 cells needs a non-null Value for ToString to succeed.
                // Cells that SetDataGridRow filled with integers come back as their decimal text.
                this.strDat[i] = obj.Cells[i].Value.ToString();
            }
            GetNenrei();
        }

        /// <summary>
        /// 　セットメソッド
        /// </summary>
        /// <param name="dat"> 一行データ（配列） </param>
        public void Set(System.Data.DataRow dat)
        {
            for (int i = 0; i < DataMax; i++)
            {
                // A DBNull field becomes an empty string through ToString. An empty birth date at
                // index 7 then takes the no-birth-date path in GetNenrei.
                this.strDat[i] = dat[i].ToString();
            }
            GetNenrei();
        }
        /// <summary>
        /// 年齢計算
        /// </summary>
        /// <returns></returns>
        private string GetNenrei()
        {
            // The age here is only the difference between years and ignores month and day. If
            // index 1 holds Y and the birth date starts with Y minus 9, the result is 9 whether or
            // not the birthday has passed. Calc later replaces it with its own age value.
            int iNow = ClsValue.StrToInt(strDat[1]);
            int iInputNenrei = iNow;
            // With an empty birth date nothing is subtracted, so the stored age equals the number
            // read from index 1 itself.
            if (strDat[7].Length > 0)
            {
                // Only the text before the first slash is used, so the birth date must begin with
                // the year and use slashes as separators.
                string[] sa = strDat[7].Split('/');
                iInputNenrei = iNow - ClsValue.StrToInt(sa[0]);
            }
            strDat[10] = iInputNenrei.ToString();
            // GetNenrei is private and every caller in this class ignores the returned string. The
            // write to index 10 is what matters.
            return strDat[10];
        }
        /// <summary>
        /// 年令チエック
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ChkNenrei(ClsJido obj)
        {
            int iThis = ClsValue.StrToInt(this.strDat[10]);
            int iObj = ClsValue.StrToInt(obj.strDat[10]);
            // A positive result means this record's stored age is greater, and zero means the ages
            // are equal, so the value can order records by age. It compares whatever GetNenrei or
            // Calc last wrote to index 10.
            return iThis - iObj;
        }
        /// <summary>
        /// 19歳以下
        /// </summary>
        /// <param name="strBaseYMD"></param>
        /// <returns></returns>
        public bool ChkNenreiUnder19(string strBaseYMD)
        {
            bool b = false;
            // The stored age is a quick first filter. Only records that pass have their dates
            // parsed, so a record with a stored age of 19 or more never reaches DateTime.Parse.
            if (ClsValue.StrToInt(strDat[10]) < 19)// strDat[10] => 年齢
            {
                // DateTime.Parse throws a FormatException when strBaseYMD or the birth date cannot
                // be read as a date.
                DateTime ymdBase = DateTime.Parse(strBaseYMD);
                DateTime ymdData = DateTime.Parse(strDat[7]);
                ClsYmdC obYmd = new ClsYmdC();
                // True only when both the stored age and the years elapsed from birth to the base
                // date, as counted by ClsYmdC.GetElapsedYears, are below 19.
                if (obYmd.GetElapsedYears(ymdData, ymdBase) < 19)// this.strDat[7] => 19歳未満
                {
                    b = true;
                }
            }
            return b;
        }

        /// <summary>
        /// Copies only the amount, total and payment-date columns 15 to 34. Identity and age are
        /// kept.
        /// </summary>
        public void SetData(ClsJido obj)
        {
            // Columns 0 to 14 stay as they are, including the label in 12 and the age in 10. The
            // copied totals in 27 to 30 are not recomputed from the copied months.
            for (int i = 15; i < 35; i++)
            {
                this.strDat[i] = obj.strDat[i];
            }
        }

        /// <summary>
        /// Fills monthly amounts for the fiscal year that starts in April of strYear. Each later
        /// SetMoney overwrites from its starting month to the end, so the order of the calls sets
        /// when a new band begins.
        /// </summary>
        public void Calc(bool No3More, bool cf, 
            string strYear, 
            ClsJidoTeateSikyuSet cJidoSet)
        {
            ClsYmdC obYmd = new ClsYmdC();
            // Clearing columns 15 to 34 first means amounts, totals and payment dates from an
            // earlier run never survive. The branches below then only need to write the months
            // that get money.
            MonthMoneyClear();
            
            string tmpstr = obYmd.ChkYMD(this.strDat[7]);
            // ChkYMD may correct the birth date. The corrected value is shown to the user and then
            // stored.
            if (!tmpstr.Equals(this.strDat[7]))
            {
                MessageBox.Show(string.Format(" {0} を　{1} に変更修正しました", 
                                        this.strDat[7], tmpstr));
                this.strDat[7] = tmpstr;
            }
            // Parsing happens after the ChkYMD step, so it reads the value that was possibly
            // corrected. It throws if that value is still not a valid date.
            DateTime ymd = DateTime.Parse(this.strDat[7]);
            // strYear is the target year, and every band decision compares against it rather than
            // against today's year.
            Int32 iTargetYear = ClsValue.StrToInt(strYear);
            DateTime dtNow = DateTime.Today;
            Int32 iTargetMonth = dtNow.Month;
            // Today's month and day carried into the target year; February 29 becomes February 28
            // in a non-leap year.
            Int32 iTargetDay = Math.Min(dtNow.Day, DateTime.DaysInMonth(iTargetYear, iTargetMonth));
            DateTime ymdOld = DateTime.Parse(iTargetYear.ToString() + "/"
                                            + iTargetMonth + "/" + iTargetDay);
            // The month and day come from today, so running Calc on a different day can change the
            // age written to index 10. No branch below reads iNenrei. The bands use only the year
            // difference, the birth month and day, and the age on the next April 1.
            int iNenrei = obYmd.GetElapsedYears(ymd, ymdOld);
            // Years between birth year and target year pick the age band. A birth year after the
            // target year leaves all amounts empty.
            int iYearDiff = iTargetYear - ymd.Year;
            if (iYearDiff < 0)
            {
                // The return comes after the clear, so a child born after the target year ends
                // with empty amounts, totals and dates. Index 10 keeps its earlier value, because
                // the age write further down is skipped.
                return ;
            }
            // After this step iTargetYear is used only to build the next April 1 date.
            iTargetYear++;
            // The age on the next April 1 finds the child who leaves the allowance during this
            // fiscal year.
            DateTime targetYMD = DateTime.Parse(string.Format("{0}/04/01",
                    iTargetYear));
            // This value is only compared with 16. Any other value leaves the result to the band
            // chain alone.
            int iNextAprilNenrei = obYmd.GetElapsedYears(ymd, targetYMD);
            strDat[10] = iNenrei.ToString();

            // The birth month sets the start column for a change partway through the year. The
            // birth month and day together drive the January 1 to April 1 test.
            int mm = ymd.Month;
            int dd = ymd.Day;
            // The chain runs one branch chosen by iYearDiff. Inside a branch, each later SetMoney
            // call overwrites from its start column to 26, and the last label written to index 12
            // is the one that remains.
            if (iYearDiff == 0)
            {
                // Whenever cf is true, every branch uses amount 5 and the same fixed label
                // whatever the band, so only the start columns differ with age.
                if (cf)
                {
                    this.strDat[12] = "特例給付";
                    // mm is the birth month and is used as the start column. Column 14 + mm is
                    // taken as that month's amount.
                    SetMoney(mm, cJidoSet.strDat[5]);
                }
                else
                {
                    this.strDat[12] = strEtc[1];
                    SetMoney(mm, cJidoSet.strDat[1]);
                }
            }
            else if (iYearDiff < 3)
            {
                // iYearDiff 1 or 2 gives the whole year the first category's amount, or amount 5
                // when cf is true.
                if (cf)
                {
                    this.strDat[12] = "特例給付";
                    SetMoney(1, cJidoSet.strDat[5]);
                }
                else
                {
                    this.strDat[12] = strEtc[1];
                    SetMoney(1, cJidoSet.strDat[1]);
                }
            }
            else if (iYearDiff == 3)
            {
                // Example with cf false, No3More false and birth month 7: columns 15 to 20 keep
                // amount 1, columns 21 to 26 get amount 2, and the label ends as strEtc[2].
                if (cf)
                {
                    this.strDat[12] = "特例給付";
                    SetMoney(1, cJidoSet.strDat[5]);
                }
                else
                {
                    this.strDat[12] = strEtc[1];
                    SetMoney(1, cJidoSet.strDat[1]);
                }
                // No3More swaps amount 2 and strEtc[2] for amount 3 and strEtc[3] in the months
                // from the birth month on.
                if (No3More)
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(mm, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[3];
                        SetMoney(mm, cJidoSet.strDat[3]);
                    }
                }
                else
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(mm, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[2];
                        SetMoney(mm, cJidoSet.strDat[2]);
                    }
                }
            }
            else if (iYearDiff < 12)
            {
                // iYearDiff 4 to 11 gives one amount for all twelve columns, chosen only by
                // No3More and cf.
                if (No3More)
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[3];
                        SetMoney(1, cJidoSet.strDat[3]);
                    }
                }
                else
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[2];
                        SetMoney(1, cJidoSet.strDat[2]);
                    }
                }
            }
            else if (iYearDiff == 12)
            {
                // iYearDiff 12 first fills the whole year with amount 3 or 2. Only a birth from
                // January 1 to April 1 then switches the later columns.
                if (No3More)
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[3];
                        SetMoney(1, cJidoSet.strDat[3]);
                    }
                }
                else
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[2];
                        SetMoney(1, cJidoSet.strDat[2]);
                    }
                }
                // Birth on January 1 to April 1 moves to the middle-school band from column 17
                // onward.
                if (ChkMonthDay123401(mm, dd))
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(3, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[4];
                        SetMoney(3, cJidoSet.strDat[4]);
                    }
                }
            }
            else if (iYearDiff == 13)
            {
                // A birth from January 1 to April 1 gives the middle-school amount in all twelve
                // columns. Any other birth keeps amount 3 or 2 in columns 15 and 16 and switches
                // at column 17.
                if (ChkMonthDay123401(mm, dd))
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[4];
                        SetMoney(1, cJidoSet.strDat[4]);
                    }
                }
                else
                {
                    if (No3More)
                    {
                        if (cf)
                        {
                            this.strDat[12] = "特例給付";
                            SetMoney(1, cJidoSet.strDat[5]);
                        }
                        else
                        {
                            this.strDat[12] = strEtc[3];
                            SetMoney(1, cJidoSet.strDat[3]);
                        }
                    }
                    else
                    {
                        if (cf)
                        {
                            this.strDat[12] = "特例給付";
                            SetMoney(1, cJidoSet.strDat[5]);
                        }
                        else
                        {
                            this.strDat[12] = strEtc[2];
                            SetMoney(1, cJidoSet.strDat[2]);
                        }
                    }
                    // Runs after the No3More choice, so only columns 15 and 16 keep that amount.
                    // With cf false and No3More true, columns 15 and 16 hold amount 3, columns 17
                    // to 26 hold amount 4, and the label is strEtc[4].
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(3, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[4];
                        SetMoney(3, cJidoSet.strDat[4]);
                    }
                }
            }
            else if (iYearDiff < 16)
            {
                // Covers iYearDiff 14 and 15. When the next April 1 age is not 16, the whole year
                // gets amount 4. When it is 16, only an April 1 birth is handled here, and any
                // other birth is left to the block after the chain.
                if (iNextAprilNenrei == 16)
                {
                    if ((mm == 4) && (dd == 1))
                    {
                        if (cf)
                        {
                            this.strDat[12] = "特例給付";
                            SetMoney(1, cJidoSet.strDat[5]);
                        }
                        else
                        {
                            this.strDat[12] = strEtc[4];
                            SetMoney(1, cJidoSet.strDat[4]);
                        }
                        // Clears the months from column 17 onward, ending payment partway through
                        // the year.
                        SetMoney(3, "");
                    }
                }
                else
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[4];
                        SetMoney(1, cJidoSet.strDat[4]);
                    }
                }
            }
            // This runs after the band chain, so it overrides any amounts set above.
            if (iNextAprilNenrei == 16)
            {
                // For iYearDiff 14 or 15 this writes the same columns as the April 1 case inside
                // the chain: amount 4 or 5 in columns 15 and 16, and columns 17 to 26 empty. For
                // iYearDiff 16 or more, where the chain writes nothing, this is the only place
                // that sets amounts.
                if ((mm != 4) || (dd != 1))
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[4];
                        SetMoney(1, cJidoSet.strDat[4]);
                    }
                    SetMoney(3, "");
                }
            }
        }
        /// <summary>
        /// Works like the other Calc but writes only within one payment period. Mod is 0 for all,
        /// or 6, 10 or 2 for a single period. Amounts are cleared only when Mod is 0, so periods
        /// can be built up by repeated calls.
        /// </summary>
        public void Calc(int Mod, bool No3More, bool cf, 
            string strYear,
            ClsJidoTeateSikyuSet cJidoSet)
        {
            // With any other Mod, the other periods keep their amounts and columns 27 to 34 keep
            // their old totals and dates, so the totals must be computed again after the last
            // call. For example, calls with 6, then 10, then 2 fill the three periods one at a
            // time.
            if (Mod == 0 ) MonthMoneyClear();
            // Unlike the first Calc, this one does not check the birth date with ChkYMD, does not
            // rewrite index 10 and does not use the next April 1 age. A birth date that cannot be
            // parsed throws here.
            DateTime ymd = DateTime.Parse(this.strDat[7]);
            Int32 iTargetYear = ClsValue.StrToInt(strYear);
            // The bands match the first Calc up to iYearDiff 13. After that the split is by
            // iYearDiff 14 and 15, and 16 or more writes nothing.
            int iYearDiff = iTargetYear - ymd.Year;
            if (iYearDiff < 0)
            {
                return;
            }
            int mm = ymd.Month;
            int dd = ymd.Day;
            // Every write passes Mod through, so a branch that would fill from its start column to
            // 26 changes only the columns inside the chosen period.
            if (iYearDiff == 0)
            {
                if (cf)
                {
                    this.strDat[12] = "特例給付";
                    SetMoney(Mod,mm, cJidoSet.strDat[5]);
                }
                else
                {
                    this.strDat[12] = strEtc[1];
                    SetMoney(Mod,mm, cJidoSet.strDat[1]);
                }
            }
            else if (iYearDiff < 3)
            {
                if (cf)
                {
                    this.strDat[12] = "特例給付";
                    SetMoney(Mod,1, cJidoSet.strDat[5]);
                }
                else
                {
                    this.strDat[12] = strEtc[1];
                    SetMoney(Mod,1, cJidoSet.strDat[1]);
                }
            }
            else if (iYearDiff == 3)
            {
                if (cf)
                {
                    this.strDat[12] = "特例給付";
                    SetMoney(Mod, 1, cJidoSet.strDat[5]);
                }
                else
                {
                    this.strDat[12] = strEtc[1];
                    SetMoney(Mod, 1, cJidoSet.strDat[1]);
                }
                if (No3More)
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(Mod, mm, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[3];
                        SetMoney(Mod, mm, cJidoSet.strDat[3]);
                    }
                }
                else
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(Mod, mm, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[2];
                        SetMoney(Mod, mm, cJidoSet.strDat[2]);
                    }
                }
            }
            else if (iYearDiff < 12)
            {
                if (No3More)
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(Mod, 1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[3];
                        SetMoney(Mod, 1, cJidoSet.strDat[3]);
                    }
                }
                else
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(Mod, 1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[2];
                        SetMoney(Mod, 1, cJidoSet.strDat[2]);
                    }
                }
            }
            else if (iYearDiff == 12)
            {
                if (No3More)
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(Mod, 1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[3];
                        SetMoney(Mod, 1, cJidoSet.strDat[3]);
                    }
                }
                else
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(Mod, 1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[2];
                        SetMoney(Mod, 1, cJidoSet.strDat[2]);
                    }
                }
                if (ChkMonthDay123401(mm, dd))
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(Mod, 3, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[4];
                        SetMoney(Mod, 3, cJidoSet.strDat[4]);
                    }
                }
            }
            else if (iYearDiff == 13)
            {
                if (ChkMonthDay123401(mm, dd))
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(Mod, 1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[4];
                        SetMoney(Mod, 1, cJidoSet.strDat[4]);
                    }
                }
                else
                {
                    if (No3More)
                    {
                        if (cf)
                        {
                            this.strDat[12] = "特例給付";
                            SetMoney(Mod, 1, cJidoSet.strDat[5]);
                        }
                        else
                        {
                            this.strDat[12] = strEtc[3];
                            SetMoney(Mod, 1, cJidoSet.strDat[3]);
                        }
                    }
                    else
                    {
                        if (cf)
                        {
                            this.strDat[12] = "特例給付";
                            SetMoney(Mod, 1, cJidoSet.strDat[5]);
                        }
                        else
                        {
                            this.strDat[12] = strEtc[2];
                            SetMoney(Mod, 1, cJidoSet.strDat[2]);
                        }
                    }
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(Mod, 3, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[4];
                        SetMoney(Mod, 3, cJidoSet.strDat[4]);
                    }
                }
            }
            else if (iYearDiff < 15)
            {
                if (cf)
                {
                    this.strDat[12] = "特例給付";
                    SetMoney(Mod, 1, cJidoSet.strDat[5]);
                }
                else
                {
                    this.strDat[12] = strEtc[4];
                    SetMoney(Mod, 1, cJidoSet.strDat[4]);
                }
            }
            else if (iYearDiff == 15)
            {
                // Example: with Mod 10 and a birth from January 1 to April 1, columns 19 to 22 are
                // written and then cleared at once, so that period ends empty. With Mod 6, columns
                // 15 and 16 keep the amount.
                if (ChkMonthDay123401(mm, dd))
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(Mod, 1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[4];
                        SetMoney(Mod, 1, cJidoSet.strDat[4]);
                    }
                    // Always clears all columns from 17 onward, whatever Mod is.
                    SetMoney(3, "");
                }
                else
                {
                    if (cf)
                    {
                        this.strDat[12] = "特例給付";
                        SetMoney(Mod, 1, cJidoSet.strDat[5]);
                    }
                    else
                    {
                        this.strDat[12] = strEtc[4];
                        SetMoney(Mod, 1, cJidoSet.strDat[4]);
                    }
                }
            }
        }

        /// <summary>
        /// Each period covers four monthly columns: 15 to 18, 19 to 22 and 23 to 26. CalcYear sums
        /// the three period totals.
        /// </summary>
        public void CalcM06()
        {
            int ii = 0;
            for (int i = 0; i < 4; i++)
            {
                // Example: monthly amounts 10000, 10000, 15000 and 15000 give 50000 in column 27.
                ii += ClsValue.StrToInt(this.strDat[15 + i]);
            }
            this.strDat[27] = ii.ToString();
        }
        /// <summary>
        /// Sums columns 19 to 22 into 28. SetSikyuDay checks this total before it stores the date
        /// for Month 10.
        /// </summary>
        public void CalcM10()
        {
            int ii = 0;
            for (int i = 0; i < 4; i++)
            {
                ii += ClsValue.StrToInt(this.strDat[19 + i]);
            }
            this.strDat[28] = ii.ToString();
        }
        /// <summary>
        /// Sums columns 23 to 26 into 29. This total decides whether SetSikyuDay stores the date
        /// for any month other than 6 or 10.
        /// </summary>
        public void CalcM02()
        {
            int ii = 0;
            for (int i = 0; i < 4; i++)
            {
                ii += ClsValue.StrToInt(this.strDat[23 + i]);
            }
            this.strDat[29] = ii.ToString();
        }
        /// <summary>
        /// Reads only columns 27 to 29, so after amounts change, the three period sums must be
        /// computed first. Otherwise column 30 adds up the older totals.
        /// </summary>
        public void CalcYear()
        {
            int ii = 0;
            for (int i = 0; i < 3; i++)
            {
                ii += ClsValue.StrToInt(this.strDat[27 + i]);
            }
            this.strDat[30] = ii.ToString();
        }

        /// <summary>
        /// True for a birth date from January 1 to April 1.
        /// </summary>
        private bool ChkMonthDay123401(int mm, int dd)
        {
            bool b = false;
            // Any month from January to March qualifies whatever the day. April counts only on day
            // 1, and later months never do. For example, mm 3 with dd 31 gives true, and mm 4 with
            // dd 2 gives false.
            if (mm < 4)
            {
                b = true;
            }
            if ((mm == 4) && (dd == 1))
            {
                b = true;
            }
            return b;
        }
        /// <summary>
        /// Fills from column 14 + mm to 26. mm 1 fills the whole year, and mm 3 starts at column
        /// 17.
        /// </summary>
        public void SetMoney(int mm, string strMoney)
        {
            // Example: mm 10 writes columns 24 to 26. An mm of 13 or more writes nothing, and mm 0
            // would also write column 14.
            for (int i = 14 + mm; i < (27); i++)
            {
                this.strDat[i] = strMoney;
            }
        }
        /// <summary>
        /// Any Mod other than 0, 6, 10 or 2 writes nothing.
        /// </summary>
        public void SetMoney(int Mod, int mm, string strMoney)
        {
            switch (Mod)
            {
                // Mod 0 writes the whole range, the same as the two-argument SetMoney.
                case 0:
                    SetMoney(mm,strMoney);
                    break;
                case 6:
                    SetMoney06(mm, strMoney);
                    break;
                case 10:
                    SetMoney10(mm, strMoney);
                    break;
                case 2:
                    SetMoney02(mm, strMoney);
                    break;
            }
        }
        public void SetMoney06(int mm, string strMoney)
        {
            // The start column still comes from mm, so a start past column 18 writes nothing in
            // this period. For example, mm 3 writes only columns 17 and 18, and mm 5 writes none.
            for (int i = 14 + mm; i < (27); i++)
            {
                if ((14<i) && (i < 19))
                this.strDat[i] = strMoney;
            }
        }
        public void SetMoney10(int mm, string strMoney)
        {
            // mm 1 or 3 writes all four columns 19 to 22, and mm 7 writes only 21 and 22.
            for (int i = 14 + mm; i < (27); i++)
            {
                if ((18 < i) && (i < 23))
                this.strDat[i] = strMoney;
            }
        }
        public void SetMoney02(int mm, string strMoney)
        {
            // mm 1 writes all of columns 23 to 26, and mm 11 writes only 25 and 26.
            for (int i = 14 + mm; i < (27); i++)
            {
                if ((22 < i) && (i < 27))
                this.strDat[i] = strMoney;
            }
        }
        /// <summary>
        /// Also clears totals and payment dates in columns 27 to 34.
        /// </summary>
        private void MonthMoneyClear()
        {
            // The first Calc always calls this; the second calls it only when Mod is 0.
            for (int i = 15; i < (35); i++)
            {
                this.strDat[i] = "";
            }
        }
        /// <summary>
        /// Writes the age and columns 15 to 30 as integers and the label and dates as strings.
        /// Column 31 and columns 0 to 9, 11, 13 and 14 are left unchanged. The row needs at least
        /// 35 cells, and the same row object is returned.
        /// </summary>
        public DataGridViewRow SetDataGridRow(DataGridViewRow dRow)
        {
            dRow.Cells[12].Value = this.strDat[12];
            dRow.Cells[10].Value = ClsValue.StrToInt(this.strDat[10]);
            for (int i = 15; i < 31; i++)
            {
                dRow.Cells[i].Value = ClsValue.StrToInt(this.strDat[i]);
            }
            dRow.Cells[32].Value = this.strDat[32];
            dRow.Cells[33].Value = this.strDat[33];
            dRow.Cells[34].Value = this.strDat[34];
            return dRow;
        }
        /// <summary>
        /// strY goes through int.Parse, so text that is not a number throws. A Month and Day pair
        /// that does not exist, such as day 31 in June, makes DateTime.Parse throw. For example,
        /// strY Y with Month 2 builds a date in February of Y plus 1.
        /// </summary>
        public string SetSikyuDay(string strY, int Month, int Day)
        {
            // The February payment belongs to the next calendar year.
            int iY = int.Parse(strY);
            if (Month == 2)
            {
                iY++;
            }
            DateTime dt 
                = DateTime.Parse(string.Format("{0}/{1}/{2}",
                    iY.ToString("0000"), Month.ToString("00"), Day.ToString("00")));
            // A weekend date moves back to the Friday before it. Sunday goes to Saturday, then
            // Saturday goes to Friday.
            if (dt.DayOfWeek.ToString() == "Sunday")
            {
                dt = dt.AddDays(-1);
            }
            if (dt.DayOfWeek.ToString() == "Saturday")
            {
                dt = dt.AddDays(-1);
            }
            // The shifted date is returned even when the period total is zero and nothing is
            // stored.
            string ymd = dt.ToString("yyyy/MM/dd");
            // Any month other than 6 or 10 is stored as the February date. The date is kept only
            // when that period's total is greater than zero.
            if (Month == 06)
            {
                // Each branch clears its column before the total check, so a period whose total
                // has fallen to zero loses a date stored earlier.
                strDat[32] = "";
                if (ClsValue.StrToInt(strDat[27])>0)
                {
                    strDat[32] = ymd;
                }
            }
            else if (Month == 10)
            {
                strDat[33] = "";
                if (ClsValue.StrToInt(strDat[28]) > 0)
                {
                    strDat[33] = ymd;
                }
            }
            else
            {
                strDat[34] = "";
                if (ClsValue.StrToInt(strDat[29]) > 0)
                {
                    strDat[34] = ymd;
                }
            }
            return ymd;
        }
    }
}
