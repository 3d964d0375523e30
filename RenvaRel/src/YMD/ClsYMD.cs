/*
 * Wraps ClsWagoBList with string conversions between Western and era dates, normalises Western
 * text to yyyy/MM/dd, and counts whole years between dates. The constructor loads the era table,
 * so every method can use it at once. Unreadable input gives "", 0 or the input unchanged, as each
 * method states, rather than an exception.
 */
using System;
using System.Globalization;

namespace RenvaRel.YMD
{
    /// <summary>
    /// 西暦・和暦の変換と経過年数。西暦は "yyyy/MM/dd"、和暦は "令和05年06月01日" の形で返す。
    /// </summary>
    public class ClsYMD
    {
        /// <summary>
        /// Protected so ClsYmdC can reload the table and use it directly.
        /// </summary>
        protected ClsWagoBList cWagoList = new ClsWagoBList();

        public ClsYMD()
        {
            cWagoList.Init();
        }

        // 満年数（誕生日当日に1つ増える）
        public int GetElapsedYears(DateTime dtFrom, DateTime dtTo)
        {
            int nen = dtTo.Year - dtFrom.Year;
            // From 2000/05/10 to 2023/05/09: 23, then the day is earlier in the same month, so 22.
            // On 2023/05/10 the result is 23.
            if (dtTo.Month < dtFrom.Month || (dtTo.Month == dtFrom.Month && dtTo.Day < dtFrom.Day))
            {
                nen--;
            }
            return nen;
        }

        // 日付でなければ 0
        public int GetElapsedYears(string strFrom, string strTo)
        {
            // Accepts only Western formats. Era text gives 0.
            if (ClsWagoBList.TrySeireki(strFrom, out DateTime dtFrom) && ClsWagoBList.TrySeireki(strTo, out DateTime dtTo))
            {
                return GetElapsedYears(dtFrom, dtTo);
            }
            return 0;
        }

        // 西暦（ピリオド・ハイフン・8桁も可）→ 和暦、不正なら ""
        public string SeirekiToWareki(string strYmd)
        {
            return cWagoList.GetWago(strYmd);
        }

        // "yyyy/M/d" の西暦だけを和暦にする、不正なら ""
        public string SeirekiToWarekiB(string strYmd)
        {
            // Stricter than GetWago: "2000.1.2" and "20000102" give "" here.
            if (!DateTime.TryParseExact((strYmd ?? "").Trim(), "yyyy/M/d", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
            {
                return "";
            }
            return cWagoList.GetWago(strYmd);
        }

        // 和暦 → 西暦 "yyyy/MM/dd"、不正なら ""
        public string WarekiToSeirekiStrB(string strWareki)
        {
            if (!cWagoList.TryWareki(strWareki, out DateTime dt))
            {
                return "";
            }
            return dt.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }

        // 和暦、または西暦 → 西暦 "yyyy/MM/dd"、不正なら ""
        public string WarekiToSeirekiStr(string strWareki)
        {
            // Era text is tried first. For Western text, ChkYMD normalises it, so "2000.1.2" gives
            // "2000/01/02".
            string str = WarekiToSeirekiStrB(strWareki);
            if (str.Length == 0)
            {
                str = ChkYMD(strWareki);
                // ChkYMD returns unreadable text unchanged, and this check turns that case into
                // "".
                if (!ClsWagoBList.TrySeireki(str, out _))
                {
                    str = "";
                }
            }
            return str;
        }

        // 西暦の書き方を "yyyy/MM/dd" にそろえる（"2000.1.2" → "2000/01/02"）。読めなければそのまま
        public string ChkYMD(string strYmd)
        {
            if (ClsWagoBList.TrySeireki(strYmd, out DateTime dt))
            {
                return dt.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
            return strYmd;
        }

        // 和暦の年（"令和5" など、後ろに何が付いていてもよい）→ 西暦の年 "2023"
        public string GetWarekiToSeirekiYear(string strWareki)
        {
            // Text without an era prefix comes back unchanged; for example, "2023" stays "2023".
            return cWagoList.GetSeirekiB(strWareki);
        }
    }
}
