/*
 * Keeps staff entries as comma-joined strings in an ArrayList. Set adds "no,name" or
 * "no,name,fuyoName", Exist matches only the exact two-part form, and GetDataList returns the list
 * itself rather than a copy.
 */
using System;
using System.Collections;

namespace PrjStaff.Lib
{
    /// <summary>
    /// 職員番号,職員名(,被扶養者名) の行の一覧
    /// </summary>
    public class ClsSyokuinList : ArrayList
    {
        public void Set(string no, string name)
        {
            Add(no + "," + name);
        }

        public void Set(string no, string name, string fuyoName)
        {
            Add(no + "," + name + "," + fuyoName);
        }

        public bool Exist(string no, string name)
        {
            return Contains(no + "," + name);
        }

        // ファイルに書き出す行
        public ArrayList GetDataList()
        {
            return this;
        }
    }
}
