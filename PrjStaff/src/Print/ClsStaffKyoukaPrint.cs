/*
 * Copies selected staff rows from a DataGridView into a table of running number, TantoKyouka and
 * SyokuinName, then previews that table through a fixed report layout. DataTableColumnsAdd must
 * run before PrintRowsDataAdd, because rows are filled by column name. Exec prints whatever the
 * shared table holds at that moment, so earlier rows stay unless RowsClear is called.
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
    public class ClsStaffKyoukaPrint : ClsReportBase<DataGridView>
    {
        #region private･･･		プライベート用変数  
        private DataTable Dt = new DataTable();
        #endregion

        #region パブリック
        public string ReportName { get; } = "職員名票（教科順）.rrpt";
        #endregion

        #region プライベート
        #endregion

        #region public･･･		プロパティ・メソッド

        public void DataTableColumnsAdd()
        {
            Dt.Columns.Clear();
            Dt.Columns.Add("No", System.Type.GetType("System.String"));
            Dt.Columns.Add("TantoKyouka", System.Type.GetType("System.String"));
            Dt.Columns.Add("SyokuinName", System.Type.GetType("System.String"));
        }

        /// <summary>
        /// A row is taken only when column 1 is non-null and column 53 does not read as the text
        /// "False"; column 53 is read only after the first test passes. Numbers start at "1" on
        /// every call, so two calls without RowsClear give two runs that both start at 1.
        /// </summary>
        public int PrintRowsDataAdd(DataGridView dgv)
        {
            int al = 0;
            int ct = 1;

            for (int i = 0; i < dgv.RowCount; i++)
            {
                DataRow dr = Dt.NewRow();
                if (dgv.Rows[i].Cells[1].Value != null)	// 印刷にチェックされている
                {
                    if (dgv.Rows[i].Cells[53].Value.ToString() != "False")
                    {
                        dr["No"] = ct.ToString();
                        dr["TantoKyouka"] = dgv.Rows[i].Cells["TantoKyouka"].Value.ToString();
                        dr["SyokuinName"] = dgv.Rows[i].Cells["SyokuinName"].Value.ToString();

                        Dt.Rows.Add(dr);
                        ct++;
                        al++;
                    }
                }
            }

            // Equals the rows added by this call; al always stays one behind ct.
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
                // Any exception from reading the layout, filling or showing the preview ends here
                // and is only shown to the user; nothing is rethrown.
                MessageBox.Show(" 印刷中にエラーが発生しました。 " + ex.Message, "印刷エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion


    }

}
