using PrjStaff.Ini;

namespace BunsyoEldeniaToDotNetConvert.Cls
{
    /// <summary>
    /// パラメータクラス
    /// </summary>
    public class ClsParameter
    {
        /// <summary>
        /// Plain holder: every property starts as null or false until it is set.
        /// </summary>
        public ClsIniSettings AppSettings { get; set; }
        public bool DoConvert { get; set; }
        public string CsvPathAndFileName { get; set; }
        public FormMain ParentForm { get; set; }
        public string TableName { get; set; }
    }
}
