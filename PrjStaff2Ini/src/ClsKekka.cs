namespace PrjStaff.SyokuMeiConvert
{
    /// <summary>
    /// コンバート処理の結果を格納するクラス
    /// </summary>
    public class ClsKekka
    {
        /// <summary>
        /// DataGridViewExの対象数
        /// </summary>
        public int TaisyoCnt { get; set; }

        /// <summary>   
        ///コンバート件数
        /// </summary>
        public int KekkaCnt { get; set; }
        /// <summary>
        /// コンバート結果
        /// </summary>
        public string StrKekka { get; set; }
        /// <summary>
        /// DataGridViewExのインデックス
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// リターンする件数
        /// </summary>
        public string Total { get; set; }
        /// <summary>
        /// ログメッセージの文字列
        /// </summary>
        public string LogMsg { get; set; }
        /// <summary>
        /// コンバート実行判定
        /// </summary>
        public bool DoConvert { get; set; }
        /// <summary>
        /// 対象データ名
        /// </summary>
        public string TableNameAlias { get; set; }
        /// <summary>
        /// エラーログファイルのパス
        /// </summary>
        public string LogExists { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsKekka()
        {
            TaisyoCnt = 0;
            KekkaCnt = 0;
            StrKekka = "成功";
            Total = "";
            LogMsg = "";
        }
    }
}
