/*
 * Builds a numbered table of No, SyokuinName, PostCD, Address and Tel from selected DataGridView
 * rows. It previews that table with a year date and a school name passed to the layout as
 * report-wide values. DataTableColumnsAdd must be called before PrintRowsDataAdd. Exec reads the
 * layout, fills it from the shared table and shows the pages.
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
    public class ClsStaffPrintAddress : ClsReportBase<DataGridView>
    {
        #region private･･･		プライベート用変数  
        private DataTable Dt = new DataTable();

        #endregion

        #region プロパティ

        public string ReportName { get; } = "職員住所録.rrpt";

        #endregion

        #region プライベート
        #endregion

        #region public･･･		プロパティ・メソッド

        public void DataTableColumnsAdd()
         {
            Dt.Columns.Clear();
            Dt.Columns.Add("No", System.Type.GetType("System.String"));
            Dt.Columns.Add("SyokuinName", System.Type.GetType("System.String"));
            Dt.Columns.Add("PostCD", System.Type.GetType("System.String"));
            Dt.Columns.Add("Address", System.Type.GetType("System.String"));
            Dt.Columns.Add("Tel", System.Type.GetType("System.String"));
        }

        /// <summary>
        /// Selected rows, meaning a non-null column 1 and a column 53 that does not read "False",
        /// take the name, PostCD, Address and Tel from columns 4, 22, 23 and 24. ct is both the
        /// next number and one past the count.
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
                        // Uses three-digit zero padding: the first row gets "001" and the twelfth
                        // gets "012". From 1000 on, the text simply grows to four digits.
                        dr["No"] = ct.ToString("000");
                        dr["SyokuinName"] = dgv.Rows[i].Cells[4].Value.ToString();
                        dr["PostCD"] = dgv.Rows[i].Cells[22].Value.ToString();
                        dr["Address"] = dgv.Rows[i].Cells[23].Value.ToString();
                        dr["Tel"] = dgv.Rows[i].Cells[24].Value.ToString();                        
                        Dt.Rows.Add(dr);
                        ct++;
                    }
                }
            }

            // ct started at 1 and rose once per added row, so three added rows leave ct at 4 and
            // the method returns 3.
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
        public void Exec(string strPath, string strY, string strSchool)
        {
            string jsonFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report report = new Report(Json.Read(jsonFileName));
                // strY must be a string that DateTime.Parse accepts; otherwise the FormatException
                // is caught below and no preview opens.
                report.GlobalScope["Nen"] = DateTime.Parse(strY);
                report.GlobalScope["G_name"] = strSchool;
                // レポートデータをフィルする
                report.Fill(new ReportDataSource(getPrintData()));

                // プレビュー画面に表示する
                FmPrintPreview frmPrintPreview = new FmPrintPreview(new Printer(report.GetPages()));
                frmPrintPreview.ShowDialog();
                frmPrintPreview.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(" 印刷中にエラーが発生しました。 " + ex.Message, "印刷エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion


    }

}
