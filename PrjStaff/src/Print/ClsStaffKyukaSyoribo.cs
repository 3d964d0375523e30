/*
 * Builds a table of SyokuinNo, SyokuMei, SyokuinName and PrintDate from checked DataGridView rows
 * and previews it through a report layout. A school name, a base date and a switch value are
 * passed to the layout as report-wide values. DataTableColumnsAdd must run first, and either
 * PrintRowsDataAdd overload appends to the same table; the second overload writes six table rows
 * per selected staff row. ReportName is settable, so a caller can choose the layout file before
 * Exec.
 */
using System;
using System.IO;
using System.Collections;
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
    public class ClsStaffKyukaSyoribo : ClsReportBase<DataGridView>
    {
        #region private･･･		プライベート用変数  
        private DataTable Dt = new DataTable();
        /// <summary>
        /// Two layout file names; element 0 matches the default ReportName.
        /// </summary>
        private string[] strReport = new string[2] { "休暇処理簿（表）.rrpt", "休暇処理簿（裏）.rrpt" };
        #endregion

        #region パブリック
        public string ReportName { get; set; } = "休暇処理簿（表）.rrpt"; 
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
        /// A row is taken only when its ChkBox cell does not read as "False" and column 1 is
        /// non-null. ChkBox is read for every row, so every row needs a value there. This overload
        /// reads the number, SyokuMei and name from columns 4, 3 and 5, and it leaves PrintDate
        /// empty.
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
                        dr["SyokuinNo"] = dgv.Rows[i].Cells[4].Value.ToString();
                        dr["SyokuMei"] = dgv.Rows[i].Cells[3].Value.ToString();
                        dr["SyokuinName"] = dgv.Rows[i].Cells[5].Value.ToString();

                        Dt.Rows.Add(dr);
                        ct++;
                    }
                }
            }

            return ct;
        }

        /// <summary>
        /// Builds one table row from each of DatList[0] to DatList[5] for every selected staff row,
        /// so 2 selected staff give 12 table rows while the method returns 2. DatList needs at
        /// least six ClsSyukkinboDataList entries.
        /// </summary>
        public int PrintRowsDataAdd(DataGridView dgv, ArrayList DatList)
        {
            int ct = 0;

            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (dgv.Rows[i].Cells["ChkBox"].Value.ToString() != "False")
                {
                    if (dgv.Rows[i].Cells[1].Value != null)	// 印刷にチェックされている
                    {
                        for (int n = 0; n < 6; n++)
                        {
                            ClsSyukkinboDataList cList = (ClsSyukkinboDataList)DatList[n];
                            DataRow dr = Dt.NewRow();

                            int iCol = 0;
                            // Each entry writes its strData into the column named by its strName,
                            // so every strName must be a column that DataTableColumnsAdd created.
                            // The fourth entry (iCol 3) goes through DateTime.Parse and must hold
                            // a date string.
                            foreach (ClsSyukkinboData d in cList)
                            {
                                if (iCol == 3)
                                {
                                    dr[d.strName] = DateTime.Parse(d.strData);
                                }
                                else
                                {
                                    dr[d.strName] = d.strData;
                                }
                                iCol++;
                            }

                            // The staff fields are written after the list values, so they override
                            // any same-named list entries; this overload reads columns 3, 2 and 4.
                            dr["SyokuinNo"] = dgv.Rows[i].Cells[3].Value.ToString();
                            dr["SyokuMei"] = dgv.Rows[i].Cells[2].Value.ToString();
                            dr["SyokuinName"] = dgv.Rows[i].Cells[4].Value.ToString();

                            Dt.Rows.Add(dr);
                        }
                        ct++;
                    }
                }
            }

            return ct;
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
        public void Exec(string strPath, string strSchhol, string strBaseday, int sw)
        {
            string jsonFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report report = new Report(Json.Read(jsonFileName));
                report.GlobalScope["G_Name"] = strSchhol;
                // A base date that DateTime.Parse cannot read throws here, inside the try, so the
                // user sees the error box instead of a preview.
                report.GlobalScope["KijyunYMD"] = DateTime.Parse(strBaseday);
                report.GlobalScope["SyokuCDKbn"] = sw;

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
