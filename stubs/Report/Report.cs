// Stand-in for jp.co.systembase.report.Report of the third-party report renderer: holds the layout's title,
// the global values and the filled table; GetPages hands them on as they are.
using System.Collections.Generic;
using System.Data;
using jp.co.systembase.report.data;

namespace jp.co.systembase.report
{
    public class Report
    {
        public string Title;
        public Dictionary<string, object> GlobalScope = new Dictionary<string, object>();
        public DataTable Table;

        public Report(object desc)
        {
            ((IDictionary<string, object>)desc).TryGetValue("title", out object title);
            Title = (string)title;
        }

        public void Fill(ReportDataSource source)
        {
            Table = source.Table;
        }

        public Report GetPages()
        {
            return this;
        }
    }
}
