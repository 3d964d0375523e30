/*
 * Builds a print preview of address labels. AtenaPrinter is static because it must run before the
 * FmPrintPreview base constructor, which receives its printer. It loads the report definition from
 * the report folder beside the executable and fills it with a copy of the table holding only the
 * listed columns. ToTable throws if any of those columns is missing.
 */
using System.IO;
using System.Data;
using System.Windows.Forms;
using jp.co.systembase.report;
using jp.co.systembase.report.data;
using jp.co.systembase.report.renderer.gdi;
using jp.co.systembase.json;

namespace PrjStudent.Print
{
    /// <summary>
    /// 宛名ラベル（選択された生徒の保護者あて）の印刷プレビュー
    /// </summary>
    public class FormA021AtenaF01 : FmPrintPreview
    {
        public FormA021AtenaF01(DataTable dt) : base(AtenaPrinter(dt))
        {
        }

        private static Printer AtenaPrinter(DataTable dt)
        {
            string jsonFileName = Path.Combine(Application.StartupPath, "report", "生徒宛名ラベル.rrpt");

            Report report = new Report(Json.Read(jsonFileName));
            // レポートデータをフィルする（郵便番号・住所・保護者名、生徒氏名・学科・学年・組）
            report.Fill(new ReportDataSource(dt.DefaultView.ToTable(false,
                "PostNo", "ParentAddress", "ParentName", "Name", "Gakka", "Gakunen", "Class")));

            return new Printer(report.GetPages());
        }
    }
}
