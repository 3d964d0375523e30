/*
 * Holds one record of 30 string fields like ClsKurikosi, but takes at most 22 input values and
 * also fills field 4 from the converted date. Set(string[]) copies the values and converts field 5
 * with GetSeireki, writing its GetWago form back into field 4. It converts field 7 with
 * GetSeirekiB, stores the years from field 5 to April 1 of the field-7 year in field 8, and
 * recomputes fields 12 and 13 from fields 10 and 11. SetCsvData copies the same 22 values with no
 * conversion, and the remaining members copy data in or out unchanged.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using RenvaRel.SYS;
using RenvaRel.YMD;

namespace PrjStaff.Lib {
    /// <summary>
    /// 人事予算管理 - 繰越日数取込p07 保存クラス
    /// </summary>
    public class ClsKurikosiC {
        private RenvaRel.YMD.ClsWagoBList cWagoList = new RenvaRel.YMD.ClsWagoBList();
        private RenvaRel.YMD.ClsYMD cYmd = new RenvaRel.YMD.ClsYMD();

        /// <summary>
        /// 項目配列
        /// </summary>
        public string[] strDat = new string[30];

        /// <summary>
        /// 最初に初期化
        /// </summary>
        public void Init()
        {
            // Clears every slot to an empty string, so fields 22 to 29, which no array input
            // reaches, are not left null.
            for (int i = 0; i < strDat.Length; i++)
            {
                strDat[i] = "";
            }
        }
        public void Set(string str)
        {
            // Replaces the 30-slot array with the split result, so its length follows the number
            // of comma-separated fields.
            strDat = str.Split(',');
        }
        public void Set(string[] str)
        {
            int DatCnt = str.Length;
            // Only the first 22 values are copied; fields 22 to 29 keep whatever they held, which
            // is empty after Init.
            if (DatCnt > 22)
            {
                DatCnt = 22;
            }
            String strSaiyouYMD;
            int iKinmuYear;
            int iHonnenUsedDay;
            int iPreUsedDay;
            int iKurikosiDay;
            for (int i = 0; i < DatCnt; i++)
            {
                strDat[i] = str[i];
            }

            cWagoList.Init();

            /////和暦入力して西暦表示
            strDat[5] = cWagoList.GetSeireki(strDat[5]);

            /////西暦入力して和暦表示
            strDat[4] = cWagoList.GetWago(strDat[5]);///4C
            strDat[7] = cWagoList.GetSeirekiB(strDat[7]);//5J

            //勤続年数計算
            strSaiyouYMD = strDat[5];
            String strKijunYMD;
            // April 1 of the field-7 year is the reference date for the years stored in field 8.
            strKijunYMD = strDat[7] + "/04/01";
            iKinmuYear = cYmd.GetElapsedYears(strSaiyouYMD, strKijunYMD);
            strDat[8] = iKinmuYear.ToString();

            //前回繰越日数計算
            int iPreYearDay = ClsValue.StrToInt( strDat[10] );
            iPreUsedDay = ClsValue.StrToInt(strDat[11]);
            iKurikosiDay = ClsValue.StrToInt(strDat[12]);
            iHonnenUsedDay = ClsValue.StrToInt(strDat[13]);
            // The inputs in fields 12 and 13 are discarded. For example, 15 and 10 give 5 carried
            // days and 25 in field 13, a difference above 20 is capped at 20, and a negative
            // difference is kept as it is.
            iKurikosiDay = iPreYearDay - iPreUsedDay;
            if (iKurikosiDay > 20) iKurikosiDay = 20;
            strDat[12] = iKurikosiDay.ToString();///前回使用日数を上回る場合は２０日とする
            iHonnenUsedDay = 20 + iKurikosiDay;
            strDat[13] = iHonnenUsedDay.ToString();
        }
        public void SetCsvData(string[] str)
        {
            // Uses the same 22-value limit as Set(string[]) but keeps the dates exactly as read,
            // with no conversion or recalculation.
            int DatCnt = str.Length;
            if (DatCnt > 22)
            {
                DatCnt = 22;
            }
            for (int i = 0; i < DatCnt; i++)
            {
                strDat[i] = str[i];
            }
        }
        #region データ(子)をセット
        /// <summary>
        /// データGridViewの内容をセットする
        /// </summary>
        /// <param name="DgvDat"></param>
        public void Set(System.Windows.Forms.DataGridViewRow DgvDat)
        {
            int N;
            N = DgvDat.Cells.Count;
            for (int i = 0; i < N; i++)
            {
                // Throws if the grid has more than 30 cells; a null cell value gives "".
                strDat[i] = Convert.ToString(DgvDat.Cells[i].Value);
            }
        }
        /// <summary>
        /// 任意のデータをセットする
        /// </summary>
        public void Set(int no, string str)
        {
            // no is not range-checked, and it is bounded by the current array length.
            strDat[no] = str;
        }
        #endregion

        //オブジェクトを配列に返す
        public ArrayList GetDataList()
        {
            ArrayList rDat = new ArrayList();
            foreach (string dat in strDat)
            {
                rDat.Add(dat);
            }
            return rDat;
        }
    }
}
