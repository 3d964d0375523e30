/*
 * Builds a table with SyokuinNo, SyokuMei, SyokuinName, PrintDate and 31 day columns from checked
 * DataGridView rows. It previews that table with a school name, a base date and a code passed as
 * report-wide values. DataTableColumnsAdd must run first to create those columns. The second
 * PrintRowsDataAdd overload writes six table rows per selected staff row and takes the other
 * column values from prepared data lists. ReportName is settable, so the caller can choose the
 * layout file.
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
    public class ClsStaffSyukkinbo : ClsReportBase<DataGridView>
    {
        #region private･･･		プライベート用変数  
        private DataTable Dt = new DataTable();
        #endregion

        #region パブリック
        public string ReportName { get; set; } = "出勤簿（職員）.rrpt";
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

            // 日
            for (int d = 1; d < 32; d++)
            {
                string strDate = "Date" + d.ToString("00");
                Dt.Columns.Add(strDate, System.Type.GetType("System.String"));
            }
            
        }

        /// <summary>
        /// A row is taken when its ChkBox cell does not read as "False" and column 1 is non-null.
        /// The number, SyokuMei and name come from columns 3, 2 and 4, and the date and day columns
        /// stay empty.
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
        /// Makes one table row from each of DatList[0] to DatList[5] for every selected staff row,
        /// so 3 selected staff add 18 table rows while the method returns 3. DatList needs at least
        /// six ClsSyukkinboDataList entries, and the same ones are reused for every staff row.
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
                            // Each entry's strData goes into the column named by its strName, and
                            // that column must already exist. The entry at iCol 3 is parsed with
                            // DateTime.Parse, so it must be a valid date string.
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

                            // Staff fields are written after the list values, so they override any
                            // same-named list entries; this overload reads columns 4, 3 and 5.
                            dr["SyokuinNo"] = dgv.Rows[i].Cells[4].Value.ToString();
                            dr["SyokuMei"] = dgv.Rows[i].Cells[3].Value.ToString();
                            dr["SyokuinName"] = dgv.Rows[i].Cells[5].Value.ToString();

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
        public void Exec(string strPath, string strSchhol, string strBaseday, int SyokuCD)
        {
            string jsonFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report report = new Report(Json.Read(jsonFileName));
                report.GlobalScope["G_Name"] = strSchhol;
                // A base date that DateTime.Parse cannot read throws inside the try, so the error
                // box appears instead of the preview.
                report.GlobalScope["KijyunYMD"] = DateTime.Parse(strBaseday);
                report.GlobalScope["SyokuCDKBN"] = SyokuCD;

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
