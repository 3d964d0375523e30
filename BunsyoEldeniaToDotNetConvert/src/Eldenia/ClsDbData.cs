using System.Collections;
using System.Collections.Generic;

namespace BunsyoEldeniaToDotNetConvert.Eldenia
{
    /// <summary>
    /// 文書1件（strD は DbunshoD の登録列順）
    /// </summary>
    public class ClsDbData
    {
        public string[] strD;
        /// <summary>
        /// Index i of strD lines up with Columns[i], so the CSV column order must follow this list.
        /// </summary>
        public string[] Columns = { "年度", "受信番号", "受信年月日", "処理年月日", "番号", "発信年月日", "発信者", "受信者", "件名",
                                    "大分類", "中分類", "小分類", "保存年限", "原稿作成年月日",
                                    "会議年月日1", "会議記号1", "会議年月日2", "会議記号2", "会議年月日3", "会議記号3", "会議年月日4",
                                    "場所", "場所１", "出会", "出会１", "配布先", "備考", "文書備考", "配布年月日", "発送方法", "閲覧物",
                                    "一時保存文書", "伺い文書" };
    }

    /// <summary>
    /// 文書のリスト
    /// </summary>
    public class ClsDbDataList : List<ClsDbData>
    {
        /// <summary>
        /// 文書件名簿CSVの見出し行を除いた各行をセットする
        /// </summary>
        public void BunsyoCsvDataSet(ArrayList dataList)
        {
            // Row 0 is the header. Rows are appended and never cleared, so calling this twice
            // doubles the list. Each row must be a string array, or the cast throws.
            for (int i = 1; i < dataList.Count; i++)
            {
                Add(new ClsDbData { strD = (string[])dataList[i] });
            }
        }

        /// <summary>
        /// 保存文書CSVをセットする（文書件名簿と同じ列順）
        /// </summary>
        public void HozonBunsyoCsvDataSet(ArrayList dataList)
        {
            // Same column layout, so this reuses the same loader and appends to the same list.
            BunsyoCsvDataSet(dataList);
        }
    }
}
