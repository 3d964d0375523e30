namespace PrjStaff.SyokiSettei
{
    /// <summary>
    /// FormMaster の MasterColumns の型（FormMaster は作るだけで使わない）
    /// </summary>
    public class ClsMasterColums
    {
    }
}
