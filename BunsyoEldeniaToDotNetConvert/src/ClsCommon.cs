/*
 * Static helpers that turn text into an integer, count the decimal digits of a number, and work
 * out from today's date a fiscal year starting in April.
 */
using System;

namespace BunsyoEldeniaToDotNetConvert
{
    class ClsCommon
    {
        public static int StrToInt(string val)
        {
            int ret;
            // TryParse leaves ret at 0 on null, empty or non-numeric text, so a failed parse
            // returns 0.
            Int32.TryParse(val, out ret);

            return ret;
        }

        public static int GetDigit(int num)
        {
            // Log10 of zero is negative infinity, so zero is handled apart; 345 gives Log10 about
            // 2.54, cut to 2, plus 1 is 3.
            if (num == 0)
            {
                return 1;
            }

            return (int)Math.Log10(num) + 1;
        }

        public static int GetTodaySeirekiNendo(bool isKonNendo = true)
        {
            DateTime today = DateTime.Today;
            int thisYear = Int32.Parse(today.ToString("yyyy"));
            int thisMonth = Int32.Parse(today.ToString("MM"));

            // April to December belong to this calendar year's fiscal year and January to March to
            // the previous one, so February 2025 gives 2024; false returns one year earlier.
            if (isKonNendo)
            {
                if (4 <= thisMonth && thisMonth <= 12)
                {
                    return thisYear;
                }
                return thisYear - 1;
            }

            if (4 <= thisMonth && thisMonth <= 12)
            {
                return thisYear - 1;
            }

            return thisYear - 2;
        }
    }
}
