/*
 * Holds one record as an array of 24 strings and fills it from a comma-separated line, another
 * record, a grid row, staff data or "code:name" text. It can write the array back out to a grid
 * row or an ArrayList. ClsFuyouCList reads a file and makes one record per string through
 * Set(string). The index positions are the ones the database loader uses, e.g. 7 and 8 for the
 * Zokugara code and name.
 */
using System;
using System.Collections;
using RenvaRel.YMD;
using RenvaRel.SYS;
using PrjStaff.Lib;

namespace PrjStaff.Fuyo
{
    /// <summary>
    /// 【扶】file object
    /// </summary>
    public class ClsFuyouC
    {
        //内部データ管理 2012/12/13
        public string[] strDat = new String[DataMax];   //データ配列 index=0～23：24項目
        /// <summary>
        /// Carried over by Set(ClsFuyouC) but not by SetChk.
        /// </summary>
        ClsWagoBList cWagoList = new ClsWagoBList();    //和暦リスト: なし

        /// <summary>
        /// Static fields are set before any instance initializer runs, so strDat gets 24 entries
        /// even though this line comes after it.
        /// </summary>
        static int DataMax = 24;      //データ配列数：24項目

        /// <summary>
        /// 配列に代入 2012/12/13
        /// </summary>
        /// <param name="str"></param>
        public void Set(string str)
        {
            // The array is replaced by the split result, so its length follows the comma count:
            // "a,b" gives two entries, and later reads past index 1 fail.
            strDat = str.Split(',');
        }
        public void Set(string[] str)
        {
            int iMax = str.Length;
            // Input past 24 items is dropped; a shorter array leaves the remaining entries
            // unchanged.
            if (iMax > DataMax) iMax = DataMax;
            for (int i=0; i<iMax; i++) {
                strDat[i] = str[i];
            }
        }
        public void Set(ClsFuyouC obj) { //2012/12/13
            for (int i=0; i<DataMax; i++) {
                strDat[i] = obj.strDat[i];
            }
            foreach (ClsWagoB objWago in obj.cWagoList)
            {
                cWagoList.Add(objWago);
            }
        }
        //Setと違ってこちらはnullチェックしてnullでないときだけ設定する。
        public void SetChk(ClsFuyouC obj) { //2012/12/13
            for (int i=0; i<DataMax; i++) {
                // Null or empty source entries keep the current value, so this merge can fill
                // fields but never blank them.
                if (obj.strDat[i] != null && obj.strDat[i].Length > 0) {
                    strDat[i] = obj.strDat[i];
                }
            }
        }
        //配列の初期化
        public void Init() {    //2012/12/13
            for (int i=0; i<strDat.Length; i++) {
                strDat[i] = "";
            }
        }
        /// <summary>
        /// 配列に代入（DataGrid連携版）2012/12/24
        /// </summary>
        /// <param name="DgvDat"></param>
        public void Set(System.Windows.Forms.DataGridViewRow DgvDat)
        {
            // Clearing first means entries beyond the grid's cell count end up "" rather than
            // keeping old values.
            Init();
            int ColCount = DgvDat.Cells.Count;
            for (int i = 0; i < ColCount; i++)
            {
                strDat[i] = DgvDat.Cells[i].Value.ToString();
            }
        }
        //The Dat is DataGridViewRow
        public System.Windows.Forms.DataGridViewRow SetDgvDat(System.Windows.Forms.DataGridViewRow DgvDat)
        {
            int ColCount = DgvDat.Cells.Count;
            for (int i = 0; i < ColCount; i++)
            {
                // Cells typed bool keep their own value; every other cell i receives strDat[i], so
                // the row must not have more than 24 cells.
                if (DgvDat.Cells[i].ValueType.ToString() == "System.Boolean") continue;
                DgvDat.Cells[i].Value = strDat[i];
            }
            return DgvDat;
        }

        public void Set(int no, string str)
        {
            strDat[no] = str;
        }
        public void Set(int no, bool cf)
        {
            string str = "無";
            if (cf) str = "有";
            strDat[no] = str;
        }
        /// <summary>
        /// 職員情報をセットする。2015/06/16
        /// </summary>
        public void Set(ClsStaffC obj)
        {
            // Staff entries 4, 3 and 5 go to positions 1–3, which the loader fills from
            // SyokuinName, SyokuinNo and SyokunenKubun.
            strDat[1] = obj.strDat[4];
            strDat[2] = obj.strDat[3];
            strDat[3] = obj.strDat[5];
        }

        public void SetCmb(int no, string str)
        {
            strDat[no] = "";
            strDat[no + 1] = "";
            // Empty text leaves both positions "" instead of splitting.
            if (str.Length <= 0)
                return;

            // "12:ABC" gives strDat[no]="12" and strDat[no+1]="ABC"; the text must contain a colon
            // for splStr[1] to exist.
            string[] splStr = str.Split(':');
            strDat[no] = splStr[0];
            strDat[no + 1] = splStr[1];
        }
        public void SetCmb(int noA, int noB, string str)
        {
            // Unlike SetCmb(no, str), there is no empty check, and the two targets need not be
            // adjacent.
            string[] splStr = str.Split(':');
            strDat[noA] = splStr[0];
            strDat[noB] = splStr[1];
        }

        //年月日:ファイルから取得した値
        public void SetYMD(int no, string str) {
            strDat[no] = str;
        }

        /// <summary>
        /// 配列をArrayListに詰め替えて返却する。2014/09/19
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList GetDataList()
        {
            System.Collections.ArrayList aList = new System.Collections.ArrayList();
            // The bound DataMax-1 adds entries 0–22 only, so index 23 is not in the returned list.
            for(int i = 0; i < ClsFuyouC.DataMax-1; i++)
            {
                aList.Add(strDat[i]);
            }
            return aList;
        }

        /// <summary>
        /// 続柄コード:続柄名を返却する
        /// </summary>
        /// <returns></returns>
        public string GetZokugara()
        {
            return string.Format("{0}:{1}", strDat[7], strDat[8]);
        }

        /// <summary>
        /// クラスのデータに変更があったかのチェックを行う
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool ChkChanged(ClsFuyouC obj)
        {
            // Starting at 1 skips index 0, so records that differ only there count as unchanged;
            // string.Equals treats two nulls as equal.
            for (int i = 1, len = strDat.Length; i < len; i++)
            {
                if (!string.Equals(strDat[i], obj.strDat[i]))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 【扶】fileリスト
    /// </summary>
    public class ClsFuyouCList : ArrayList
    {
        /// <summary>
        /// データ初期化
        /// </summary>
        public void Init()
        {
            Clear();
        }

        /// <summary>
        /// ファイルデータの読込
        /// </summary>
        /// <param name="strFlnm"></param>
        public void Load(string strFlnm)
        {
            // Each returned string becomes one record, split on commas by Set(string).
            string[] arr = ClsSystem.GetStringData(0, strFlnm);
            foreach (string buff in arr)
            {
                ClsFuyouC obj = new ClsFuyouC();
                obj.Set(buff);
                Add(obj);
            }
        }
    }
}
