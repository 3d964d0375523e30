// Stand-in for jp.co.systembase.report.data.ReportDataSource of the third-party report renderer.
using System.Data;

namespace jp.co.systembase.report.data
{
    public class ReportDataSource
    {
        public DataTable Table;

        public ReportDataSource(DataTable table)
        {
            Table = table;
        }
    }
}
