/*
 * Builds a numbered table of Gakka, Gakunen, Class, SyokuinName and Etc from selected DataGridView
 * rows and previews it through a fixed report layout. Because of the Class filter, the count
 * returned can be smaller than the number of selected rows. DataTableColumnsAdd must run before
 * PrintRowsDataAdd. Calling RowsClear between runs keeps earlier rows from being printed again.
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
    public class ClsStaffPrintClass : ClsReportBase<DataGridView>
    {
        #region private･･･		プライベート用変数  
        private DataTable Dt = new DataTable();

        #endregion

        #region プロパティ

        public string ReportName { get; } = "クラス担任票.rrpt";

        #endregion

        #region プライベート
        #endregion

        #region public･･･		プロパティ・メソッド

        public void DataTableColumnsAdd()
        {
            Dt.Columns.Clear();
            Dt.Columns.Add("No", System.Type.GetType("System.String"));
            Dt.Columns.Add("Gakka", System.Type.GetType("System.String"));
            Dt.Columns.Add("Gakunen", System.Type.GetType("System.String"));
            Dt.Columns.Add("Class", System.Type.GetType("System.String"));
            Dt.Columns.Add("SyokuinName", System.Type.GetType("System.String"));
            Dt.Columns.Add("Etc", System.Type.GetType("System.String"));
        }

        /// <summary>
        /// Values come from columns 33, 34, 35, 4 and 38 of rows that have a non-null column 1 and
        /// a column 53 not reading "False".
        /// </summary>
        public int PrintRowsDataAdd(DataGridView dgv)
        {
            int ct = 1;

            for (int i = 0; i < dgv.RowCount; i++)
            {
                DataRow dr = Dt.NewRow();
                if (dgv.Rows[i].Cells[1].Value != null)	// 印刷にチェックされている
                {
                    if (dgv.Rows[i].Cells[53].Value.ToString() != "False")
                    {
                        // The number is assigned before the Class test, but ct only advances on
                        // add, so a dropped row's number is reused. For example, rows A, B (empty
                        // Class) and C print as 001 and 002.
                        dr["No"] = ct.ToString("000");
                        dr["Gakka"] = dgv.Rows[i].Cells[33].Value.ToString();
                        dr["Gakunen"] = dgv.Rows[i].Cells[34].Value.ToString();
                        dr["Class"] = dgv.Rows[i].Cells[35].Value.ToString();
                        dr["SyokuinName"] = dgv.Rows[i].Cells[4].Value.ToString();
                        dr["Etc"] = dgv.Rows[i].Cells[38].Value.ToString();
                        // Rows with an empty class are dropped and take no number.
                        if (dr["Class"].ToString() != "")
                        {
                            Dt.Rows.Add(dr);
                            ct++;
                        }
                    }
                }
            }

            // With the example above, ct ends at 3 and the method returns 2.
            return ct - 1;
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
            // The layout file is looked up under a report subfolder of strPath.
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
                // Failures are only reported to the user; nothing is rethrown.
                MessageBox.Show(" 印刷中にエラーが発生しました。 " + ex.Message, "印刷エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion


    }

}
