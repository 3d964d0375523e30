/*
 * Copies SyokuinName, Nenrei, KinzokuNensu and GenzaiKonensu from selected DataGridView rows into
 * a table and previews it. A year date, a school name and a sort text are passed to the layout as
 * report-wide values. DataTableColumnsAdd must come first. ReportName is settable, so the caller
 * picks the layout file before Exec.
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
    public class ClsStaffPrintAge : ClsReportBase<DataGridView>
    {
        #region private･･･		プライベート用変数  
        private DataTable Dt = new DataTable();
        #endregion

        #region パブリック
        public string ReportName { get; set; } = "職員年齢等一覧（職員番号順）.rrpt";
        #endregion

        #region プライベート
        #endregion

        #region public･･･		プロパティ・メソッド

        public void DataTableColumnsAdd()
        {
            Dt.Columns.Clear();
            Dt.Columns.Add("SyokuinName", System.Type.GetType("System.String"));
            Dt.Columns.Add("Nenrei", System.Type.GetType("System.String"));
            Dt.Columns.Add("KinzokuNensu", System.Type.GetType("System.String"));
            Dt.Columns.Add("GenzaiKonensu", System.Type.GetType("System.String"));
        }

        /// <summary>
        /// No running number is stored, and rows are added in grid order. Values come from columns
        /// 4, 9, 18 and 21 of each row that has a non-null column 1 and a column 53 not reading
        /// "False".
        /// </summary>
        public int PrintRowsDataAdd(DataGridView dgv)
        {
            int al = 0;

            for (int i = 0; i < dgv.RowCount; i++)
            {
                DataRow dr = Dt.NewRow();
                if (dgv.Rows[i].Cells[1].Value != null)	// 印刷にチェックされている
                {
                    if (dgv.Rows[i].Cells[53].Value.ToString() != "False")
                    {
                        // Every value is stored through ToString, so the columns hold text and any
                        // formatting is whatever the cell value's ToString yields.
                        dr["SyokuinName"] = dgv.Rows[i].Cells[4].Value.ToString();
                        dr["Nenrei"] = dgv.Rows[i].Cells[9].Value.ToString();
                        dr["KinzokuNensu"] = dgv.Rows[i].Cells[18].Value.ToString();
                        dr["GenzaiKonensu"] = dgv.Rows[i].Cells[21].Value.ToString();                       

                        Dt.Rows.Add(dr);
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
        public void Exec(string strPath, string strY, string strSchool, string strSort)
        {
            string jsonFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report report = new Report(Json.Read(jsonFileName));
                // An unparseable strY throws inside the try and ends in the error box.
                report.GlobalScope["Nen"] = DateTime.Parse(strY);
                report.GlobalScope["G_name"] = strSchool;
                // strSort is passed through unchanged; this class does not reorder the rows
                // itself.
                report.GlobalScope["Jyunjyo"] = strSort;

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
