/*
 * Copies selected staff rows from a DataGridView into a two-column table of running number and
 * name, then previews it through a fixed report layout. DataTableColumnsAdd must run before
 * PrintRowsDataAdd. Exec prints the table as it stands, so stale rows stay unless RowsClear is
 * called.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using jp.co.systembase.report;
using jp.co.systembase.report.data;
using jp.co.systembase.report.renderer.gdi;
using jp.co.systembase.json;

namespace PrjStaff.Print
{
    public class ClsStaffPrint : ClsReportBase<DataGridView>
    {
        #region private･･･		プライベート用変数  
        private DataTable Dt = new DataTable();

        #endregion

        #region プロパティ

        public string ReportName { get; } = "職員名票（職員番号順）.rrpt";

        #endregion

        #region プライベート
        #endregion

        #region public･･･		プロパティ・メソッド

        public void DataTableColumnsAdd()
        {
            Dt.Columns.Clear();
            Dt.Columns.Add("No", System.Type.GetType("System.String"));
            Dt.Columns.Add("SyokuinName", System.Type.GetType("System.String"));
        }

        /// <summary>
        /// Selection needs a non-null column 1 and a column 53 value whose text is not "False", and
        /// the name comes from column 4. Numbers are plain text with no padding, for example "1",
        /// "2", "10".
        /// </summary>
        public int PrintRowsDataAdd(DataGridView dgv)
        {
            int al = 0;
            int ct = 1;

            for (int i = 0; i < dgv.RowCount; i++)
            {
                // A new row is made for every grid row but joins the table only when the row is
                // selected; rows that are not added are simply dropped.
                DataRow dr = Dt.NewRow();
                if (dgv.Rows[i].Cells[1].Value != null)	// 印刷にチェックされている
                {
                    if (dgv.Rows[i].Cells[53].Value.ToString() != "False")
                    {
                        dr["No"] = ct.ToString();
                        dr["SyokuinName"] = dgv.Rows[i].Cells[4].Value.ToString();
                        Dt.Rows.Add(dr);
                        ct++;
                        al++;
                    }
                }
            }

            return al;
        }

        public DataTable getPrintData()
        {
            return this.Dt;
        }

        public void RowsClear()
        {
            Dt.Rows.Clear();
        }

        /// <summary>
        /// 印刷プレビュー
        /// </summary>
        public void Exec(string strPath)
        {
            string jsonFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report report = new Report(Json.Read(jsonFileName));
                // レポートデータをフィルする
                report.Fill(new ReportDataSource(getPrintData()));

                // プレビュー画面に表示する
                FmPrintPreview frmPrintPreview = new FmPrintPreview(new Printer(report.GetPages()));
                frmPrintPreview.ShowDialog();
                frmPrintPreview.Dispose();
            }
            catch (Exception ex)
            {
                // Errors from reading the layout, filling or previewing are shown to the user and
                // not rethrown.
                MessageBox.Show(" 印刷中にエラーが発生しました。 " + ex.Message, "印刷エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion
    }
}
