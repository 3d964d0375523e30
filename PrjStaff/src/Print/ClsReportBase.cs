namespace PrjStaff.Print
{
    /// <summary>
    /// 印刷クラスの基底
    /// </summary>
    public class ClsReportBase<T>
    {
    }
}
