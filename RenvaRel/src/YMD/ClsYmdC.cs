/*
 * Adds school-year helpers, with the year running April to March. A date belongs to the school
 * year of the preceding April. For era numbering, the code takes April 2 of that year and uses the
 * era in force on that day.
 */
using System;
using System.Globalization;

namespace RenvaRel.YMD
{
    /// <summary>
    /// ClsYMD に年度（4月始まり）の扱いを加えたもの
    /// </summary>
    public class ClsYmdC : ClsYMD
    {
        // 元号表（読み直す）
        public ClsWagoBList GetGengoList(int intMode)
        {
            // Init clears and refills the same table that the conversion methods use, and that
            // table is returned.
            cWagoList.Init();
            return cWagoList;
        }

        // "令和5/04/02" → "2023/04/02"、不正なら ""
        public string WarekiToSeirekiSlash(string strWareki)
        {
            return WarekiToSeirekiStrB(strWareki);
        }

        // 西暦の年度
        public int GetNendo(DateTime dt)
        {
            // January to March belong to the previous year, so 2024/03/31 gives 2023.
            return dt.Month < 4 ? dt.Year - 1 : dt.Year;
        }

        // 西暦の日付の年度を和暦の年の数で（年度の4月2日の元号で数える）
        public int GetWarekiNendo(string strYmd)
        {
            // For 2019/06/01: school year 2019, so April 2 2019, which falls in 平成 (令和 starts May
            // 1). 2019−1989+1 = 31.
            DateTime dt = NendoDay(strYmd);
            return dt.Year - cWagoList.GetGengo(dt).dtStart.Year + 1;
        }

        // 西暦の日付の年度を "令和5" の形で（呼ぶ側が "年度" を付ける）
        public string GetWarekiNendoStr(string strYmd)
        {
            // For 2023/10/01 the result is "令和5".
            return cWagoList.GetGengo(NendoDay(strYmd)).strGengo + GetWarekiNendo(strYmd).ToString();
        }

        // 西暦の年 "2023" → 和暦の年度の数 "5"
        public string GetWarekiNendYYStr(string strYear)
        {
            // For "2023": "2023/04/02" falls in 令和, so 2023−2019+1 = 5.
            return GetWarekiNendo(strYear + "/04/02").ToString();
        }

        private DateTime NendoDay(string strYmd)
        {
            // Precondition: a readable Western date from 明治 on. Otherwise dt stays
            // DateTime.MinValue, the year becomes 0 and the DateTime constructor throws.
            ClsWagoBList.TrySeireki(strYmd, out DateTime dt);
            return new DateTime(GetNendo(dt), 4, 2);
        }
    }
}
