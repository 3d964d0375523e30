/*
 * Builds a numbered table of SyokuMei, SyokuinName, SyokuinKana and TantoKyouka from selected
 * DataGridView rows. It previews that table with one date passed to the layout as the report-wide
 * value Nen. DataTableColumnsAdd must run before PrintRowsDataAdd. Exec prints the shared table as
 * it stands when called.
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
    public class ClsStaffPrintRokuGenko : ClsReportBase<DataGridView>
    {
        #region private･･･		プライベート用変数  
        private DataTable Dt = new DataTable();
        #endregion

        #region パブリック
        public string ReportName { get; } = "職員録原稿（教育会館）.rrpt";
        #endregion

        #region プライベート
        #endregion

        #region public･･･		プロパティ・メソッド

        public void DataTableColumnsAdd()
        {
            Dt.Columns.Clear();
            Dt.Columns.Add("No", System.Type.GetType("System.String"));
            Dt.Columns.Add("SyokuMei", System.Type.GetType("System.String"));
            Dt.Columns.Add("SyokuinName", System.Type.GetType("System.String"));
            Dt.Columns.Add("SyokuinKana", System.Type.GetType("System.String"));
            Dt.Columns.Add("TantoKyouka", System.Type.GetType("System.String"));
        }

        /// <summary>
        /// A row is selected when column 1 is non-null and column 53 does not read as "False"; its
        /// values come from columns 2, 4, 6 and 11.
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
                        // Numbers are padded to three digits and restart at "001" on each call, so
                        // the fifth added row gets "005".
                        dr["No"] = ct.ToString("000");
                        dr["SyokuMei"] = dgv.Rows[i].Cells[2].Value.ToString();
                        dr["SyokuinName"] = dgv.Rows[i].Cells[4].Value.ToString();
                        dr["SyokuinKana"] = dgv.Rows[i].Cells[6].Value.ToString();
                        dr["TantoKyouka"] = dgv.Rows[i].Cells[11].Value.ToString();
                        Dt.Rows.Add(dr);
                        ct++;
                    }
                }
            }

            // ct begins at 1 and advances once per added row, so the result is the count of rows
            // added by this call: five rows leave ct at 6 and return 5.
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
        public void Exec(string strPath, string strYmd)
        {
            string jsonFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report report = new Report(Json.Read(jsonFileName));
                // strYmd must parse as a date; a FormatException here is caught below and no
                // preview is shown.
                report.GlobalScope["Nen"] = DateTime.Parse(strYmd);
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
