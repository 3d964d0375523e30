/*
 * Reads a Shift_JIS file whole and passes each line to ClsCSV.GetCsvNonQuaut, collecting the
 * results in an ArrayList, one entry per line in file order.
 */
using System.Collections;
using System.IO;
using System.Text;
using RenvaRel.CSV;

namespace JbaFileLib.CSV
{
    public class ClsCsv
    {
        /// <summary>
        /// CSVファイル(Shift_JIS)を読み、1行ごとに項目の配列にして返す（見出し行を含む）
        /// </summary>
        public static ArrayList FileReadEx(string path)
        {
            ArrayList list = new ArrayList();
            ClsCSV csv = new ClsCSV();
            // An empty file gives an empty list.
            foreach (string line in File.ReadAllLines(path, Encoding.GetEncoding("shift_jis")))
            {
                list.Add(csv.GetCsvNonQuaut(line));
            }
            return list;
        }
    }
}
