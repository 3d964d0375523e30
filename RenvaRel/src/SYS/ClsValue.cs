/*
 * String-to-number conversions that give zero instead of throwing, plus Visual Basic Val-based
 * truncations returned as invariant text.
 */
using System;
using System.Globalization;
using Microsoft.VisualBasic;

namespace RenvaRel.SYS
{
    public static class ClsValue
    {
        // 整数にならない文字列は 0
        public static int StrToInt(string str)
        {
            // Uses the current culture. Null, non-numeric or out-of-range text all give 0.
            int.TryParse(str, out int ret);
            return ret;
        }

        // 数値にならない文字列は 0.0
        public static double StrToDouble(string str)
        {
            // Invariant culture, so "1.5" reads as 1.5 on any machine. "1,5" is rejected and gives
            // 0.0.
            double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out double ret);
            return ret;
        }

        // Val() の整数部を文字列で返す（"05" → "5"、"1.5" → "1"、数値でなければ "0"）
        public static string strVal(string str)
        {
            // Val reads the leading number and ignores the rest. "12abc" gives "12". Truncation
            // goes toward zero, so "-1.5" gives "-1".
            return decimal.Truncate((decimal)Conversion.Val(str ?? "")).ToString(CultureInfo.InvariantCulture);
        }

        // Val() を小数1桁までで切り捨てて文字列で返す（"1.25" → "1.2"）
        public static string strValC(string str)
        {
            // For "1.25": Val gives 1.25, times 10 is 12.5, truncated to 12, divided by 10 gives
            // "1.2". For "3" the result is "3".
            return (decimal.Truncate((decimal)Conversion.Val(str ?? "") * 10) / 10).ToString(CultureInfo.InvariantCulture);
        }
    }
}
