/*
 * Holds the column list of a DgvEx as raw comma-separated lines and turns them into trimmed field
 * arrays each time GetItems is called. Apply uses those arrays to set heading, width and alignment
 * on grid columns whose names match. GetKeys collects the names of columns marked Key. SaveData
 * writes the lines back with the grid's current widths. The lines come from SetList or from a file
 * through LoadData, and dgv must be set before Apply runs; the DgvEx constructor sets it.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using RenvaRel.SYS;

namespace RenvaRel.DgvLib
{
    /// <summary>
    /// DgvEx の列の一覧。1件は "番号,列名,見出し,幅,Left/Right,Text/Integer[,Key]"（前後の空白・タブは無視）
    /// </summary>
    public class ClsDbColumns
    {
        /// <summary>
        /// Raw, untrimmed lines. Every reader parses them again, so changing an array returned by
        /// GetItems never alters dList.
        /// </summary>
        private ArrayList dList = new ArrayList();
        internal DataGridView dgv;

        public void SetList(ArrayList list)
        {
            // Copies the caller's list, so later changes to that list do not reach this one.
            dList = new ArrayList(list);
        }

        internal void LoadData(string strFileName)
        {
            dList = new ArrayList(ClsSystem.GetStringData(0, strFileName));
        }

        // 今の列幅で書き出す（データベースには書かない）
        public void SaveData(string strFileName)
        {
            ArrayList dSave = new ArrayList();
            foreach (string[] strDat in GetItems())
            {
                // strDat is a fresh array, so changing its width does not alter dList. Lines with
                // fewer than four fields, or naming no grid column, are written with their old
                // width. GetItems drops lines with one field or none, so SaveData never writes
                // those back.
                if (dgv != null && strDat.Length > 3 && dgv.Columns.Contains(strDat[1]))
                {
                    strDat[3] = dgv.Columns[strDat[1]].Width.ToString();
                }
                dSave.Add(string.Join(",", strDat));
            }
            ClsSystem.PutStringData(strFileName, dSave);
        }

        internal ArrayList GetItems()
        {
            ArrayList items = new ArrayList();
            foreach (string strLine in dList)
            {
                // Splits on every comma, with no quoting. For example, " 1 , Name , 名前 , 80 , Left
                // , Text" becomes ["1","Name","名前","80","Left","Text"].
                string[] strDat = strLine.Split(',');
                for (int i = 0; i < strDat.Length; i++) strDat[i] = strDat[i].Trim();
                if (strDat.Length > 1) items.Add(strDat);
            }
            return items;
        }

        // 見出し・幅・寄せを列に当てる
        internal void Apply()
        {
            foreach (string[] strDat in GetItems())
            {
                // A line needs at least five fields, and field 1 must name an existing column.
                if (strDat.Length < 5 || !dgv.Columns.Contains(strDat[1])) continue;
                DataGridViewColumn col = dgv.Columns[strDat[1]];
                col.HeaderText = strDat[2];
                // A width that is not a number, or is zero or less, leaves the column's current
                // width.
                int.TryParse(strDat[3], out int iWidth);
                if (iWidth > 0) col.Width = iWidth;
                // Any value other than exactly "Right", in any other case or spelling, gives left
                // alignment.
                col.DefaultCellStyle.Alignment = strDat[4] == "Right" ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            }
        }

        // Key の付いた列名
        internal ArrayList GetKeys()
        {
            ArrayList keys = new ArrayList();
            foreach (string[] strDat in GetItems())
            {
                // The marker must be the seventh field (index 6) and match "Key" exactly.
                if (strDat.Length > 6 && strDat[6] == "Key") keys.Add(strDat[1]);
            }
            return keys;
        }
    }
}
