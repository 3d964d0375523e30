/*
 * Builds one ClsStaffFuyo per row of a staff grid, then attaches to each the rows of a second grid
 * that carry its staff number. Set must run before SetFuyoDaichoDB, since the matching uses the
 * numbers that Set stores.
 */
using RenvaRel.Ctl;
using System.Collections;
using System.Windows.Forms;

namespace PrjStaff.Fuyo
{
    class ClsStaffFuyoList : ArrayList
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            this.Clear();
        }

        /// <summary>
        /// 所属リスト情報をセットする
        /// </summary>
        public void Set(DataGridViewEx dgv)
        {
            if (dgv.Rows.Count > 0)
            {
                // Rows are appended without clearing, so calling Set twice without Init adds each
                // staff member again.
                foreach (DataGridViewRow rw in dgv.Rows)
                {
                    ClsStaffFuyo obj = new ClsStaffFuyo();
                    obj.Init();
                    obj.Set(rw);
                    Add(obj);
                }
            }
        }

        /// <summary>
        /// 指定位置の職員クラスを返す
        /// </summary>
        /// <param name="nn">位置</param>
        /// <returns>職員クラス</returns>
        public ClsStaffFuyo GetData(int nn)
        {
            // An empty list gives null, while an out-of-range nn on a non-empty list throws from
            // the ArrayList indexer.
            if (Count == 0)
            {
                return null;
            }
            return (ClsStaffFuyo)this[nn];
        }

        /// <summary>
        /// 扶養台帳画面のデータグリットビュー情報をセットする
        /// </summary>
        /// <param name="DgvEx"></param>
        public void SetFuyoDaichoDB(DataGridViewEx DgvEx)
        {
            foreach(ClsStaffFuyo cFuyo in this)
            {
                ArrayList datList = GetDataGridViewRow(DgvEx, cFuyo.GetNo());
                cFuyo.SetFuyoDgvr(datList);
            }
        }

        /// <summary>
        /// 扶養台帳画面のデータグリットビューのデータを抽出する
        /// </summary>
        /// <param name="DgvEx">データグリットビュー</param>
        /// <param name="SyokuinNo">職員No</param>
        /// <returns>データグリットビュー配列</returns>
        private ArrayList GetDataGridViewRow(DataGridViewEx DgvEx, string SyokuinNo)
        {
            ArrayList outDat = new ArrayList();
            foreach (DataGridViewRow rw in DgvEx.Rows)
            {
                // This is an exact, case-sensitive match on cell 2, so a staff member with no
                // matching row gets an empty list and nothing is added.
                if (rw.Cells[2].Value.ToString().Equals(SyokuinNo))
                {
                    outDat.Add(rw);
                }
            }
            return outDat;
        }
    }
}
