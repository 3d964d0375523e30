/*
 * One era entry. ClsWagoBList compares dtStart values to find the era of a date.
 */
using System;

namespace RenvaRel.YMD
{
    /// <summary>
    /// 元号1件（漢字名、英字1文字、開始日）
    /// </summary>
    public class ClsWagoB
    {
        public string strGengo;
        public string strAlpha;
        /// <summary>
        /// First day of the era. That day's calendar year is year 1 (元年) of the era.
        /// </summary>
        public DateTime dtStart;

        public ClsWagoB(string strGengo, string strAlpha, DateTime dtStart)
        {
            this.strGengo = strGengo;
            this.strAlpha = strAlpha;
            this.dtStart = dtStart;
        }
    }
}
