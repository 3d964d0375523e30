using System.Collections;
using System.Data;
using System.Windows.Forms;
using RenvaRel.CSV;

namespace RenvaRel.Ctl
{
    public class DataGridViewEx : DataGridView
    {
        // true: Enter で右へ、false: Enter で下へ
        public bool blnEnterRightMove = true;

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Enter && blnEnterRightMove)
            {
                return ProcessTabKey(Keys.Tab);
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && blnEnterRightMove)
            {
                return ProcessTabKey(Keys.Tab);
            }
            return base.ProcessDataGridViewKey(e);
        }

        // 検証中の EndEdit で検証をもう一度しない（.NET と同じ。Mono では CellValidating の中の EndEdit が検証を繰り返す）
        private bool blnValidating = false;

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (blnValidating)
            {
                return;
            }
            blnValidating = true;
            try
            {
                base.OnCellValidating(e);
            }
            finally
            {
                blnValidating = false;
            }
        }

        // 編集中のセルを確定し、今の行の編集も表に入れる（Mono では行を離れるまで表の行が変更にならない）
        public new bool EndEdit()
        {
            bool blnRet = base.EndEdit();
            if (blnRet && DataSource != null && CurrentRow != null && !CurrentRow.IsNewRow)
            {
                BindingContext[DataSource, DataMember].EndCurrentEdit();
            }
            return blnRet;
        }

        // 編集中のセルのダブルクリックもセルのダブルクリックにする（Mono では編集用のテキストボックスが受ける）
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            e.Control.MouseDoubleClick -= EditingControl_DoubleClick;
            e.Control.MouseDoubleClick += EditingControl_DoubleClick;
        }

        private void EditingControl_DoubleClick(object sender, MouseEventArgs e)
        {
            OnCellDoubleClick(new DataGridViewCellEventArgs(CurrentCell.ColumnIndex, CurrentCell.RowIndex));
        }

        // 表に結び付いた行を消すと表の行も削除にする（.NET と同じ。Mono は画面の行だけ消す）
        protected override DataGridViewRowCollection CreateRowsInstance()
        {
            return new RowCollection(this);
        }

        private class RowCollection : DataGridViewRowCollection
        {
            public RowCollection(DataGridView dgv) : base(dgv)
            {
            }

            public override void RemoveAt(int index)
            {
                if (this[index].DataBoundItem is DataRowView drv)
                {
                    drv.Delete();
                    return;
                }
                base.RemoveAt(index);
            }

            public override void Remove(DataGridViewRow dataGridViewRow)
            {
                RemoveAt(dataGridViewRow.Index);
            }
        }

        // 職年区分が空の行に、同じ職員番号の行の職年区分を入れる（並べ替えで職員の行が離れないように）
        public void ChkSyokunenKubun()
        {
            SetSyokunenKubun("SyokuinNo");
        }

        // 勤務状況用（職員番号の列が SyokuNo）
        public void ChkSyokunenKubunB()
        {
            SetSyokunenKubun("SyokuNo");
        }

        private void SetSyokunenKubun(string strNoColumn)
        {
            DataTable dt = GetTable();
            if (dt == null || !dt.Columns.Contains("SyokunenKubun") || !dt.Columns.Contains(strNoColumn))
            {
                return;
            }
            Hashtable hKubun = new Hashtable();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && dr["SyokunenKubun"].ToString().Length > 0)
                {
                    hKubun[dr[strNoColumn].ToString()] = dr["SyokunenKubun"];
                }
            }
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && dr["SyokunenKubun"].ToString().Length == 0
                    && hKubun.ContainsKey(dr[strNoColumn].ToString()))
                {
                    dr["SyokunenKubun"] = hKubun[dr[strNoColumn].ToString()];
                }
            }
        }

        private DataTable GetTable()
        {
            if (DataSource is DataView dv) return dv.Table;
            return DataSource as DataTable;
        }

        // CSV の行（1行目は見出し）。表に結び付いていれば表の列順で書く（読込側が表の列順で読むため）
        public ArrayList GetData()
        {
            ArrayList dList = new ArrayList();
            ClsCSV cCsv = new ClsCSV();
            DataTable dt = GetTable();
            ArrayList head = new ArrayList();
            if (dt != null)
            {
                foreach (DataColumn dc in dt.Columns) head.Add(dc.ColumnName);
            }
            else
            {
                foreach (DataGridViewColumn col in Columns) head.Add(col.HeaderText);
            }
            dList.Add(string.Join(",", (string[])head.ToArray(typeof(string))));
            foreach (DataGridViewRow row in Rows)
            {
                if (row.IsNewRow) continue;
                ArrayList vals = new ArrayList();
                if (row.DataBoundItem is DataRowView drv)
                {
                    vals.AddRange(drv.Row.ItemArray);
                }
                else
                {
                    foreach (DataGridViewCell cell in row.Cells) vals.Add(cell.Value);
                }
                string[] strDat = new string[vals.Count];
                for (int i = 0; i < vals.Count; i++)
                {
                    strDat[i] = cCsv.GetStr(vals[i] == null ? "" : vals[i].ToString());
                }
                dList.Add(string.Join(",", strDat));
            }
            return dList;
        }

        // 列の DataPropertyName を列順にカンマでつなぐ
        public string GetDataPropertyName()
        {
            string[] strNames = new string[ColumnCount];
            for (int i = 0; i < ColumnCount; i++)
            {
                strNames[i] = Columns[i].DataPropertyName;
            }
            return string.Join(",", strNames);
        }
    }
}
