/*
 * Holds one ClsData per list column, read from a UTF-8 text file whose first line is kept verbatim
 * as the header. Each later line goes into a ClsData through Set and comes back out through
 * GetData on save. GetDataArray lines up the header's first field with each column's name.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PrjStaff.Lib;

namespace PrjStaff
{
    /// <summary>
    /// 一覧の列の見出し・幅・位置（&lt;タイトル&gt;Columuns.DAT）。
    /// 1 行目は見出し行、2 行目から 1 列 1 行で "見出し,幅,位置,"（ClsData）。
    /// </summary>
    public class ClsDataList : ArrayList
    {
        /// <summary>
        /// This default header is written by SaveData whenever no file has been loaded.
        /// </summary>
        private string strHead = "見出し,幅,位置,";

        // ファイルがなければ空のまま
        public void LoadData(string strFileName)
        {
            // Clearing first keeps a reload from appending. A missing file leaves the list empty
            // but keeps the previous header.
            Clear();
            if (!File.Exists(strFileName)) return;
            string[] lines = File.ReadAllLines(strFileName, Encoding.UTF8);
            for (int i = 0; i < lines.Length; i++)
            {
                if (i == 0)
                {
                    strHead = lines[i];
                    continue;
                }
                ClsData cData = new ClsData();
                cData.Set(lines[i]);
                Add(cData);
            }
        }

        // 各行の先頭の項目（見出し行を含む）
        public string[] GetDataArray()
        {
            // Example: with the default header and three columns, the array has 4 entries, and
            // entry 0 is "見出し".
            string[] data = new string[Count + 1];
            data[0] = strHead.Split(',')[0];
            for (int i = 0; i < Count; i++)
            {
                data[i + 1] = ((ClsData)this[i]).GetName();
            }
            return data;
        }

        // 列 n の ClsData
        public object GetData(int n)
        {
            return this[n];
        }

        // ファイルにない列は記録しない
        public void SetWidth(int col, int width)
        {
            // A col at or past Count is ignored, but a negative col still reaches the indexer and
            // throws ArgumentOutOfRangeException.
            if (col < Count) ((ClsData)this[col]).SetWidth(width);
        }

        public void SaveData(string strFileName)
        {
            List<string> lines = new List<string> { strHead };
            foreach (ClsData cData in this)
            {
                lines.Add(cData.GetData());
            }
            File.WriteAllLines(strFileName, lines, Encoding.UTF8);
        }
    }
}
