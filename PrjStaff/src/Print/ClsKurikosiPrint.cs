/*
 * Builds a print table from the ticked rows of a grid and previews it as a report. The caller
 * clears the rows, adds the string columns and copies rows with PrintRowsDataAdd, then calls Exec.
 * Exec loads the layout named by ReportName from the report folder and sets the year, the school
 * and the joined approver names. It then fills the report from the same DataTable and shows a
 * modal preview.
 */
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using jp.co.systembase.report;
using jp.co.systembase.report.data;
using jp.co.systembase.report.renderer.gdi;
using jp.co.systembase.json;

namespace PrjStaff.Print
{
    /// <summary>
    /// 年次休暇繰越整理簿: the ticked KurikosiDayC rows of the grid, with the previous year's
    /// Pre* columns that the transfer register (_異動用) prints.
    /// </summary>
    public class ClsKurikosiPrint : ClsReportBase<DataGridView>
    {
        #region private･･･		プライベート用変数  
        private DataTable Dt = new DataTable();
        /// <summary>
        /// Each name must exist both as a grid column and as a report field, because
        /// PrintRowsDataAdd reads the grid cells by these names.
        /// </summary>
        private string[] strColumns = new string[] { "SyokuinNo", "SyokuMei", "SyokuinName", "SaiyouWaYMD", "KoyomiYear", "KinmuYear", "SaiyouMonth",
            "PreYearDay", "PreUsedDay", "KurikosiDay", "HonnenUsedDay",
            "PreKoyomiYear", "PrePreYearDay", "PrePreUsedDay", "PreKurikosiDay", "PreHonnenUsedDay" };
        #endregion

        #region パブリック
        /// <summary>
        /// Callers can switch the layout before Exec, as the 繰越一覧 print does with "年次休暇繰越一覧.rrpt".
        /// </summary>
        public string ReportName { get; set; } = "年次休暇繰越整理簿.rrpt";
        #endregion

        #region public･･･		プロパティ・メソッド

        public void DataTableColumnsAdd()
        {
            // Clearing first lets the column setup be repeated without duplicate-name errors.
            Dt.Columns.Clear();
            foreach (string col in strColumns)
            {
                Dt.Columns.Add(col, typeof(string));
            }
        }

        public int PrintRowsDataAdd(DataGridView dgv)
        {
            int ct = 0;

            for (int i = 0; i < dgv.RowCount; i++)
            {
                // The cell is compared as text, so only a bool true ("True") counts; a null or
                // false cell is skipped.
                if (Convert.ToString(dgv.Rows[i].Cells["CheckBox"].Value) == "True")	// 印刷にチェックされている
                {
                    DataRow dr = Dt.NewRow();
                    foreach (string col in strColumns)
                    {
                        dr[col] = Convert.ToString(dgv.Rows[i].Cells[col].Value);
                    }
                    Dt.Rows.Add(dr);
                    ct++;
                }
            }

            // The count lets the caller show "no data" instead of opening an empty preview.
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
        /// 印刷プレビュー: strYear is the year of the register, KessaisyaList the 決裁者 names.
        /// </summary>
        public void Exec(string strPath, string strYear, string strSchool, ArrayList KessaisyaList)
        {
            string jsonFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report report = new Report(Json.Read(jsonFileName));
                report.GlobalScope["Nen"] = strYear;
                report.GlobalScope["G_Name"] = strSchool;
                // Approver names are joined with 「・」, so two names give "A・B" and an empty list
                // gives an empty string.
                report.GlobalScope["G_Kessaisya"] = string.Join("・", KessaisyaList.ToArray());

                // レポートデータをフィルする
                report.Fill(new ReportDataSource(getPrintData()));

                // プレビュー画面に表示する
                FmPrintPreview frmPrintPreview = new FmPrintPreview(new Printer(report.GetPages()));
                frmPrintPreview.ShowDialog();
                frmPrintPreview.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure while reading the layout, filling the report or previewing is shown
                // in a message box and not rethrown.
                MessageBox.Show(" 印刷中にエラーが発生しました。 " + ex.Message, "印刷エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion
    }
}
