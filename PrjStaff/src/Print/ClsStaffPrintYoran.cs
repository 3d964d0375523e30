/*
 * Copies ten fields per selected staff row from a DataGridView into a table and previews it
 * through a fixed report layout, with one date passed as the report-wide value Nen. There is no
 * running number, and rows keep the grid's order. DataTableColumnsAdd must run before
 * PrintRowsDataAdd. The table keeps its rows across calls until RowsClear.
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
    public class ClsStaffPrintYoran : ClsReportBase<DataGridView>
    {
        #region private･･･		プライベート用変数  
        private DataTable Dt = new DataTable();

        #endregion

        #region プロパティ

        public string ReportName { get; } = "学校要覧職員原稿（A4横）.rrpt";

        #endregion

        #region プライベート
        #endregion

        #region public･･･		プロパティ・メソッド

        /// <summary>
        /// PrintRowsDataAdd fills each column by name, so only the names, not their order, tie the
        /// two methods together.
        /// </summary>
        public void DataTableColumnsAdd()
        {
           Dt.Columns.Clear();
            Dt.Columns.Add("SyokuMei", System.Type.GetType("System.String"));
            Dt.Columns.Add("SyokuinName", System.Type.GetType("System.String"));
            Dt.Columns.Add("TantoKyouka", System.Type.GetType("System.String"));
            Dt.Columns.Add("Gakka", System.Type.GetType("System.String"));
            Dt.Columns.Add("Gakunen", System.Type.GetType("System.String"));
            Dt.Columns.Add("Class", System.Type.GetType("System.String"));
            Dt.Columns.Add("Bunsyou", System.Type.GetType("System.String"));
            Dt.Columns.Add("License", System.Type.GetType("System.String"));
            Dt.Columns.Add("KinzokuNenW", System.Type.GetType("System.String"));
            Dt.Columns.Add("GenzaikonenW", System.Type.GetType("System.String"));
        }

        /// <summary>
        /// Selection needs a non-null column 1 and a column 53 value not reading "False". Column 1
        /// is tested first, so column 53 is read only for rows that pass it.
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
                        // Grid columns map to table columns as follows: 2 to SyokuMei, 4 to
                        // SyokuinName, 11 to TantoKyouka, 33 to 35 to Gakka, Gakunen and Class, 13
                        // to Bunsyou, 26 to License, 18 to KinzokuNenW and 21 to GenzaikonenW.
                        // Each cell must hold a non-null value, since ToString is called on it.
                        dr["SyokuMei"] = dgv.Rows[i].Cells[2].Value.ToString();
                        dr["SyokuinName"] = dgv.Rows[i].Cells[4].Value.ToString();
                        dr["TantoKyouka"] = dgv.Rows[i].Cells[11].Value.ToString();
                        dr["Gakka"] = dgv.Rows[i].Cells[33].Value.ToString();
                        dr["Gakunen"] = dgv.Rows[i].Cells[34].Value.ToString();
                        dr["Class"] = dgv.Rows[i].Cells[35].Value.ToString();
                        dr["Bunsyou"] = dgv.Rows[i].Cells[13].Value.ToString();
                        dr["License"] = dgv.Rows[i].Cells[26].Value.ToString();
                        dr["KinzokuNenW"] = dgv.Rows[i].Cells[18].Value.ToString();
                        dr["GenzaikonenW"] = dgv.Rows[i].Cells[21].Value.ToString();
                        Dt.Rows.Add(dr);
                        al++;
                    }
                }
            }

            // al counts only the rows added in this call, not the table total, which also includes
            // rows left from earlier calls.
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
        public void Exec(string strPath, string strYmd)
        {
            string jsonFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report report = new Report(Json.Read(jsonFileName));
                // strYmd goes through DateTime.Parse inside the try, so a bad date ends in the
                // error box.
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
