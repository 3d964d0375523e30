/*
 * Shared helpers for UTF-8 text files, read and written line by line, and for reading a DataRow
 * column with DBNull turned into the type's default.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Text;

namespace RenvaRel.SYS
{
    public static class ClsSystem
    {
        // ファイルの全行を返す（見出し行・空行も含む）
        public static string[] GetStringData(int intMode, string strFileName)
        {
            // Reads the whole file at once. A UTF-8 byte order mark is not part of the first line.
            return File.ReadAllLines(strFileName, Encoding.UTF8);
        }

        // 1要素を1行として書き出す（上書き）
        public static void PutStringData(string strFileName, ArrayList dList)
        {
            // The false argument replaces an existing file; a missing file is created.
            using (StreamWriter sw = new StreamWriter(strFileName, false, Encoding.UTF8))
            {
                foreach (object objLine in dList)
                {
                    // Every item ends with CRLF, including the last. Items are written through
                    // their string form, and a null item gives an empty line.
                    sw.Write(objLine + "\r\n");
                }
            }
        }

        // 1行をファイルの末尾に追加する（ファイルがなければ作る）
        public static void AppendData(string strFileName, string strData)
        {
            File.AppendAllText(strFileName, strData + "\r\n", Encoding.UTF8);
        }

        // DBNull なら既定値（bool なら false）
        public static T ConvertDataRow<T>(DataRow row, string strColumn)
        {
            if (row.IsNull(strColumn))
            {
                return default(T);
            }
            // An unboxing cast, so T must be the stored type exactly. For example, a long column
            // read as int throws InvalidCastException.
            return (T)row[strColumn];
        }
    }
}
