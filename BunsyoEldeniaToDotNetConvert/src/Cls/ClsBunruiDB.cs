using System.Collections;
using System.Collections.Generic;

namespace BunsyoEldeniaToDotNetConvert.Cls
{
    /// <summary>
    /// 分類1件（strD は MbnruiA の列順）
    /// </summary>
    public class ClsBunruiDB
    {
        /// <summary>
        /// Index i of strD lines up with Columns[i]. Convert does not check that the row length
        /// matches.
        /// </summary>
        public string[] strD;
        public string[] Columns = { "大分類CD", "大分類名", "中分類CD", "中分類名", "小分類CD", "小分類名", "簿番", "簿冊名", "保存年限", "保管庫", "備考", "係" };
    }

    /// <summary>
    /// 分類のリスト
    /// </summary>
    public class ClsBunruiDBList : List<ClsBunruiDB>
    {
        private ArrayList _dataList;

        /// <summary>
        /// 読み込んだCSVの行をセットする
        /// </summary>
        public void Load(ArrayList dataList)
        {
            _dataList = dataList;
        }

        /// <summary>
        /// 見出し行を除いた各行を分類データにする
        /// </summary>
        public ClsBunruiDBList Convert()
        {
            ClsBunruiDBList list = new ClsBunruiDBList();
            // Starts at 1 to skip the header row, so a list holding only the header gives an empty
            // result. Load must run first, or _dataList is null.
            for (int i = 1; i < _dataList.Count; i++)
            {
                list.Add(new ClsBunruiDB { strD = (string[])_dataList[i] });
            }
            return list;
        }
    }
}
