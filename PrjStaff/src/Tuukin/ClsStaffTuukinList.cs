/*
 * Builds the per-staff records for the 出勤状況 screen. ClsStaffTuukinList turns each grid row into an
 * initialised ClsStaffTuukin. ClsTuukin keeps one entry as an array of string slots, filled from
 * comma-separated text, from an array, or one slot at a time. ClsTuukinList adds only a clearing
 * Init to ArrayList.
 */
using System;
using RenvaRel.Ctl;
using System.Windows.Forms;


// 出勤情報一括処理用
// 出勤状況入力「量」画面用クラス群
namespace PrjStaff.Tuukin
{
    /// <summary>
    /// 出勤状況入力《量》画面用クラス群
    /// </summary>
    /// 
    class ClsStaffTuukinList : System.Collections.ArrayList
    {
        public void Init()
        {
            Clear();
        }

        /// <summary>
        /// 出勤状況画面表示部格納
        /// </summary>
        /// <param name="dgv"></param>
        public void Set(DataGridViewEx dgv)
        {
            if (dgv.Rows.Count > 0)
            {
                // Unlike ClsNoCdNameList, every row is added with no filtering. Init runs before
                // Set so the record's five entries exist. The list is not cleared here.
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // 格納エリア
                    ClsStaffTuukin obj = new ClsStaffTuukin();
                    obj.Init();
                    // 格納
                    obj.Set(row);
                    Add(obj);
                }
            }
        }

        /// <summary>
        /// An empty list yields null; otherwise an index outside the list makes ArrayList throw.
        /// </summary>
        public ClsStaffTuukin GetData(int nn)
        {
            if (this.Count == 0)
            {
                return null;
            }
            return (ClsStaffTuukin)this[nn];
        }
    }

    /// <summary>
    /// 出勤状況クラス
    /// </summary>
    public class ClsTuukin
    {
        string[] strDat = new string[6];
        /// <summary>
        /// パラメータセット
        /// </summary>
        /// <param name="str"></param>
        public void Set(string str)
        {
            // Replaces the whole array, so its length becomes the number of comma-separated parts.
            // "a,b,c" leaves three slots, and later indices of 3 or more fall outside it.
            strDat = str.Split(',');
        }

        /// <summary>
        /// Copies the first six values into the existing array, so the source needs at least six
        /// elements.
        /// </summary>
        public void Set(string[] strA)
        {
            for (int ii = 0; ii < 6; ii++)
            {
                strDat[ii] = strA[ii];
            }
        }

        public void Set(int no, string strA)
        {
            strDat[no] = strA;
        }

        /// <summary>
        /// パラメータ
        /// </summary>
        /// <returns></returns>
        public string GetData(int nn)
        {
            return strDat[nn];
        }
    }

    /// <summary>
    /// 出勤情報リストクラス
    /// </summary>
    public class ClsTuukinList : System.Collections.ArrayList
    {
        public void Init()
        {
            Clear();
        }
    }

}
