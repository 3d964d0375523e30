/*
 * Builds a table of SyokuinNo, SyokuMei, SyokuinName and PrintDate from DataGridView rows and
 * previews it with a school name and a base date as report-wide values. PrintRowsDataAdd takes
 * only checked rows, while PrintRowsDataAddB takes the first ct rows with no check. Both append to
 * the same table, which DataTableColumnsAdd must set up first.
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
using PrjStaff.KyukaSyukkin;

namespace PrjStaff.Print
{
    public class ClsStaffSyukkinboHyousi : ClsReportBase<DataGridView>
    {
        #region private･･･		プライベート用変数  
        private DataTable Dt = new DataTable();
        #endregion

        #region パブリック
        public string ReportName { get; set; } = "休暇処理簿表紙.rrpt";
        #endregion

        #region プライベート
        #endregion

        #region public･･･		プロパティ・メソッド

        public void DataTableColumnsAdd()
        {
            Dt.Columns.Clear();

            Dt.Columns.Add("SyokuinNo", typeof(string));
            Dt.Columns.Add("SyokuMei", typeof(string));
            Dt.Columns.Add("SyokuinName", typeof(string));
            Dt.Columns.Add("PrintDate", typeof(DateTime));
        }

        /// <summary>
        /// A row counts as checked when its ChkBox cell does not read as "False" and column 1 is
        /// non-null. Values come from columns 3, 2 and 4, and PrintDate stays empty.
        /// </summary>
        public int PrintRowsDataAdd(DataGridView dgv)
        {
            int ct = 0;

            for (int i = 0; i < dgv.RowCount; i++)
            {
                DataRow dr = Dt.NewRow();
                if (dgv.Rows[i].Cells["ChkBox"].Value.ToString() != "False")
                {
                    if (dgv.Rows[i].Cells[1].Value != null)	// 印刷にチェックされている
                    {
                        dr["SyokuinNo"] = dgv.Rows[i].Cells[3].Value.ToString();
                        dr["SyokuMei"] = dgv.Rows[i].Cells[2].Value.ToString();
                        dr["SyokuinName"] = dgv.Rows[i].Cells[4].Value.ToString();

                        Dt.Rows.Add(dr);
                        ct++;
                    }
                }
            }

            return ct;
        }

        /// <summary>
        /// Copies grid rows 0 to ct - 1 in order, so ct must not exceed dgv.RowCount. A ct of 0 or
        /// less adds nothing and returns 0; otherwise the result equals ct.
        /// </summary>
        public int PrintRowsDataAddB(DataGridView dgv, int ct)
        {
            int al = 0;

            for (int i = 0; i < ct; i++)
            {
                DataRow dr = Dt.NewRow();
                // Every cell read here must be non-null, since no selection test guards these
                // ToString calls.
                dr["SyokuinNo"] = dgv.Rows[i].Cells[3].Value.ToString();
                dr["SyokuMei"] = dgv.Rows[i].Cells[2].Value.ToString();
                dr["SyokuinName"] = dgv.Rows[i].Cells[4].Value.ToString();

                Dt.Rows.Add(dr);
                al++;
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
        public void Exec(string strPath, string strSchhol, string strBaseday)
        {
            string jsonFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report report = new Report(Json.Read(jsonFileName));
                report.GlobalScope["G_Name"] = strSchhol;
                // Only two report-wide values are set here, and an unparseable base date is caught
                // below like any other failure.
                report.GlobalScope["KijyunYMD"] = DateTime.Parse(strBaseday);
                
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
