/*
 * Groups five leave amounts, each a ClsDay, so that a month or a total can copy or accumulate them
 * together.
 */
namespace PrjStaff.KinmuJyokyo
{
    public class ClsKyuuka
    {
        /// <summary>
        /// All five are created with the object and never replaced. Set copies into them and
        /// SetPlus adds to them part by part, so each target keeps its own ClsDay instances.
        /// </summary>
        public ClsDay YearKyuka = new ClsDay();
        public ClsDay KoSaKyuka = new ClsDay();
        public ClsDay SyobKyuka = new ClsDay();
        public ClsDay EtccKyuka = new ClsDay();
        public ClsDay KeknKyuka = new ClsDay();

        public void Set(ClsKyuuka obj)
        {
            this.YearKyuka.Set(obj.YearKyuka);
            this.KoSaKyuka.Set(obj.KoSaKyuka);
            this.SyobKyuka.Set(obj.SyobKyuka);
            this.EtccKyuka.Set(obj.EtccKyuka);
            this.KeknKyuka.Set(obj.KeknKyuka);
        }
        public void SetPlus(ClsKyuuka obj)
        {
            this.YearKyuka.SetPlus(obj.YearKyuka);
            this.KoSaKyuka.SetPlus(obj.KoSaKyuka);
            this.SyobKyuka.SetPlus(obj.SyobKyuka);
            this.EtccKyuka.SetPlus(obj.EtccKyuka);
            this.KeknKyuka.SetPlus(obj.KeknKyuka);
        }
    }
}
