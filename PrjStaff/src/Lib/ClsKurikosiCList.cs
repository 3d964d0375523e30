/*
 * Collects ClsKurikosiC records read from a file, one per string returned by
 * ClsSystem.GetStringData. Set(string) splits each string on commas, with no date conversion or
 * recalculation.
 */
using System.Collections;
using RenvaRel.SYS;

namespace PrjStaff.Lib {
    public class ClsKurikosiCList : ArrayList {
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            this.Clear();
        }

        /// <summary>
        /// 指定したファイルからデータを読み込む
        /// </summary>
        /// <param name="strFlnm"></param>
        public void Load(string strFlnm)
        {
            // Load appends to the list, so calling Init first keeps records from an earlier load
            // from being kept.
            string[] strDat = ClsSystem.GetStringData(0, strFlnm);
            foreach (string strItem in strDat)
            {
                ClsKurikosiC cls = new ClsKurikosiC();
                cls.Set(strItem);
                this.Add(cls);//一時保存リストに追加
            }
        }
    }
}
