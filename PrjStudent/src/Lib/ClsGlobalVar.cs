namespace PrjStudent.Lib
{
    public static class ClsGlobalVar
    {
        /// <summary>生徒一覧の並び順（SQL の order by 句）</summary>
        public static string _sortSqlKey;
    }
}
