/*
 * Era table and converter between Japanese-era and Western dates. Init loads the five eras in
 * ascending start order, which GetGengo depends on. Era text is split by regex into era, year,
 * month and day. Find resolves the era by kanji name or letter, and Nen turns 元 into 1. The
 * Western year is the era's start year plus the era year minus 1. TryWareki then requires the date
 * to fall inside that era, and GetWago converts in the other direction.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;

namespace RenvaRel.YMD
{
    /// <summary>
    /// 元号表。Init で読み込む。
    /// 和暦は「令和5年4月2日」「令和05年04月02日」「令和元年5月1日」「R5.4.2」「H31/04/30」「令和5/04/02」のように書ける。
    /// </summary>
    public class ClsWagoBList : ArrayList
    {
        /// <summary>
        /// Shared prefix: an era name or letter, then 元 or a one- or two-digit year, with spaces
        /// allowed between.
        /// </summary>
        private const string strEra = @"^\s*(明治|大正|昭和|平成|令和|[MTSHR])\s*(元|\d{1,2})\s*";
        /// <summary>
        /// Full date, anchored at both ends. The year and month may be followed by 年/月 or by ".",
        /// "/" or "-", and 日 is optional. For example, "R5.4.2" gives groups R, 5, 4, 2.
        /// </summary>
        private static readonly Regex rxYmd = new Regex(strEra + @"[年./\-]\s*(\d{1,2})\s*[月./\-]\s*(\d{1,2})\s*日?\s*$");
        /// <summary>
        /// Not anchored at the end, so "R5年度" matches on its "R5" prefix.
        /// </summary>
        private static readonly Regex rxYear = new Regex(strEra);

        public void Init()
        {
            // Clearing first lets Init be called again without duplicating entries.
            Clear();
            Add(new ClsWagoB("明治", "M", new DateTime(1868, 9, 8)));
            Add(new ClsWagoB("大正", "T", new DateTime(1912, 7, 30)));
            Add(new ClsWagoB("昭和", "S", new DateTime(1926, 12, 25)));
            Add(new ClsWagoB("平成", "H", new DateTime(1989, 1, 8)));
            Add(new ClsWagoB("令和", "R", new DateTime(2019, 5, 1)));
        }

        // 和暦または西暦の日付 → "yyyy/MM/dd"（日付でなければそのまま）
        public string GetSeireki(string str)
        {
            // Era text is tried first, then Western text. If neither reads, the input is returned
            // unchanged, including null.
            if (TryWareki(str, out DateTime dt) || TrySeireki(str, out dt))
            {
                return dt.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
            return str;
        }

        // 和暦の年（"令和5"、"R5年度" など）→ 西暦の年 "2023"（西暦の年などはそのまま）
        public string GetSeirekiB(string str)
        {
            Match m = rxYear.Match(str ?? "");
            ClsWagoB wago = m.Success ? Find(m.Groups[1].Value) : null;
            if (wago == null)
            {
                return str;
            }
            // For "令和5": 2019+5−1 = 2023. The year is not checked against the era's end, so "平成40"
            // gives 2028.
            return (wago.dtStart.Year + Nen(m.Groups[2].Value) - 1).ToString();
        }

        // 西暦の日付 → 和暦 "令和05年06月01日"（日付でなければ ""）
        public string GetWago(string str)
        {
            if (!TrySeireki(str, out DateTime dt))
            {
                return "";
            }
            ClsWagoB wago = GetGengo(dt);
            if (wago == null)
            {
                return "";
            }
            // For 2023/06/01: 2023−2019+1 = 5, giving "令和05年06月01日". For 2019/05/01 the year is 1,
            // giving "令和元年05月01日".
            int nen = dt.Year - wago.dtStart.Year + 1;
            return wago.strGengo + (nen == 1 ? "元" : nen.ToString("00")) + dt.ToString("年MM月dd日");
        }

        // 日付の元号（明治より前は null）
        public ClsWagoB GetGengo(DateTime dt)
        {
            ClsWagoB ret = null;
            // Later entries overwrite ret, so the last era starting on or before dt wins. This is
            // only correct because Init adds eras in ascending order.
            foreach (ClsWagoB wago in this)
            {
                if (wago.dtStart <= dt) ret = wago;
            }
            return ret;
        }

        // 和暦の日付を読む。その元号の期間外の日付は不可
        public bool TryWareki(string str, out DateTime dt)
        {
            dt = DateTime.MinValue;
            Match m = rxYmd.Match(str ?? "");
            ClsWagoB wago = m.Success ? Find(m.Groups[1].Value) : null;
            if (wago == null)
            {
                return false;
            }
            // For "H31/04/30": 1989+31−1 = 2019, so s becomes "2019/04/30".
            string s = string.Format("{0}/{1}/{2}", wago.dtStart.Year + Nen(m.Groups[2].Value) - 1, m.Groups[3].Value, m.Groups[4].Value);
            // Rejects impossible dates such as 2/30, and dates past the era's end. "H31/5/1" reads
            // as 2019/05/01, whose era is 令和, not 平成, so the result is false.
            return DateTime.TryParseExact(s, "yyyy/M/d", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)
                && GetGengo(dt) == wago;
        }

        // 西暦の日付を読む（"2000/1/2"、"2000.1.2"、"2000-1-2"、"20000102"）
        public static bool TrySeireki(string str, out DateTime dt)
        {
            // Exact formats only, with no time part. yyyyMMdd needs all eight digits. Null is read
            // as empty text and fails.
            return DateTime.TryParseExact((str ?? "").Trim(), new[] { "yyyy/M/d", "yyyy.M.d", "yyyy-M-d", "yyyyMMdd" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
        }

        private ClsWagoB Find(string strGengo)
        {
            foreach (ClsWagoB wago in this)
            {
                // Matches the kanji name or the one-letter code, compared exactly.
                if (wago.strGengo == strGengo || wago.strAlpha == strGengo) return wago;
            }
            return null;
        }

        private static int Nen(string str)
        {
            // The regex guarantees one or two digits here. 元 stands for year 1.
            return str == "元" ? 1 : int.Parse(str);
        }
    }
}
