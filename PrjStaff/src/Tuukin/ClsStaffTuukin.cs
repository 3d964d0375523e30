/*
 * Holds one staff member's identity fields and five attendance entries for the 《量》 screen. The
 * identity fields come from cells 1 to 6 of a grid row. Each entry is a ClsTuukin filled from five
 * column blocks of a row, indexed by entry number. Init must run first, because the entry array
 * starts as five nulls and the row-based SetTuukin writes into the existing entries. GetTotalLen
 * and GetTotalMoney sum the distance and fare slots across the five entries, skipping any slot
 * that is null.
 */
using RenvaRel.SYS;
using System.Windows.Forms;

namespace PrjStaff.Tuukin
{
    /// <summary>
    /// 出勤状況入力《量》画面用クラス
    /// </summary>
    class ClsStaffTuukin
    {
        string strSykNo = "";             // 職員番号
        string strSykMi = "";             // 職員名
        string strName = "";             // 氏名
        string strAdrs = "";             // 住所
        string strSykCD = "";             // 職員コード
        string strSykKn = "";             // 職員区分
        /// <summary>
        /// Holds exactly five entries, so entry numbers 0 to 4 are the only valid ones for
        /// SetTuukin and GetTuukin.
        /// </summary>
        ClsTuukin[] tList = new ClsTuukin[5];   // 出勤状況配列
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            strSykNo = "";
            strSykMi = "";
            strName = "";
            strAdrs = "";
            strSykCD = "";
            strSykKn = "";

            // Replaces every entry with a fresh object, which discards any entry attached earlier
            // through SetTuukin(int, ClsTuukin).
            for (int ii = 0; ii < 5; ii++)
            {
                tList[ii] = new ClsTuukin();
            }
        }

        /// <summary>
        /// テーブル情報割付
        /// </summary>
        /// <param name="obj"></param>
        public void Set(DataGridViewRow obj)
        {
            strSykNo = obj.Cells[1].Value.ToString();
            strSykMi = obj.Cells[2].Value.ToString();
            strName = obj.Cells[3].Value.ToString();
            strAdrs = obj.Cells[4].Value.ToString();

            strSykCD = obj.Cells[5].Value.ToString();
            strSykKn = obj.Cells[6].Value.ToString();
        }

        /// <summary>
        /// Each field occupies a block of five consecutive cells, one per entry. For no = 2 the
        /// code reads status from cell 8, time from 13, distance from 18, reason from 21 + 2 = 23
        /// and fare from 28. Slot 0 of the entry is never written. Distance goes to slot 2 and time
        /// to slot 3, which are the slots GetTotalLen and GetTotalMoney read.
        /// </summary>
        public void SetTuukin(int no, DataGridViewRow objA)
        {
            ClsTuukin objT = tList[no];
            // 状況
            objT.Set(1, objA.Cells[6 + no].Value.ToString());
            // 時間
            objT.Set(3, objA.Cells[11 + no].Value.ToString());
            // 距離
            objT.Set(2, objA.Cells[16 + no].Value.ToString());
            // 理由
            objT.Set(4, objA.Cells[21 + no].Value.ToString());
            // 交通費
            objT.Set(5, objA.Cells[26 + no].Value.ToString());
        }
        /// <summary>
        /// Stores the caller's object itself, so later changes to it show through here. Passing
        /// null leaves a slot that the totals skip.
        /// </summary>
        public void SetTuukin(int no, ClsTuukin obj)
        {
            tList[no] = obj;
        }

        /// <summary>
        /// 職員情報レコードアウト
        /// </summary>
        /// <returns></returns>
        public string GetDataStaff()
        {
            // レコード形成
            string strWk = "";

            // 職員番号
            strWk = strWk + strSykNo + ",";
            // 職員名
            strWk = strWk + strSykMi + ",";
            // 氏名
            strWk = strWk + strName + ",";
            // 住所
            strWk = strWk + strAdrs + ",";
            // 職員コード
            strWk = strWk + strSykCD + ",";
            // 職員区分
            strWk = strWk + strSykKn + ",";
            // Every field, including the last, is followed by a comma. For example
            // "001,A,B,C,D,E," leaves a trailing comma for the caller to append further data to.
            return strWk;
        }

        /// <summary>
        /// 職員番号
        /// </summary>
        /// <returns></returns>
        public string GetNo()
        {
            return strSykNo;
        }

        /// <summary>
        /// 氏名
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            return strName;
        }

        /// <summary>
        /// 住所
        /// </summary>
        /// <returns></returns>
        public string GetAddress()
        {
            return strAdrs;
        }
        /// <summary>
        /// 職員コード
        /// </summary>
        /// <returns></returns>
        public string GetCD()
        {
            return strSykCD;
        }

        /// <summary>
        /// 職員名
        /// </summary>
        /// <returns></returns>
        public string GetSyokMei()
        {
            return strSykMi;
        }
        /// <summary>
        /// 職員区分
        /// </summary>
        /// <returns></returns>
        public string GetSyokKubun()
        {
            return strSykKn;
        }
        /// <summary>
        /// 出勤状況レコードアウト
        /// </summary>
        /// <param name="nn"></param>
        /// <returns></returns>
        public ClsTuukin GetTuukin(int nn)
        {
            // Returns the stored entry itself, not a copy, so edits made by the caller change this
            // record.
            return tList[nn];
        }

        public double GetTotalLen()
        {
            double calcTotal = 0;

            for (int ii = 0; ii < 5; ii++)
            {
                ClsTuukin objT = tList[ii];
                if (objT != null)
                {
                    // Slot 2 is the distance written by SetTuukin. An entry with a 1.5 and another
                    // with a 2 give 3.5.
                    string strWk = objT.GetData(2);
                    calcTotal += ClsValue.StrToDouble(strWk);
                }
            }

            return calcTotal;
        }

        public int GetTotalMoney()
        {
            int calcTotal = 0;
            for (int ii = 0; ii < 5; ii++)
            {
                ClsTuukin objT = tList[ii];
                if (objT != null)
                {
                    // Slot 5 is the fare. Entries with 300 and 450 give 750.
                    string strWk = objT.GetData(5);
                    calcTotal += ClsValue.StrToInt(strWk);
                }
            }

            return calcTotal;
        }
    }



}
