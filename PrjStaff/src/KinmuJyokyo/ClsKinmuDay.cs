/*
 * Holds two integer counts of working days and one ClsDay amount. Set copies all three and SetPlus
 * adds them, writing into the existing KensyuDay object rather than replacing it.
 */
namespace PrjStaff.KinmuJyokyo
{
    public class ClsKinmuDay
    {

        public int SykkinDay;
        public int SyucyoDay;
        public ClsDay KensyuDay = new ClsDay();

        public void Set(ClsKinmuDay obj)
        {
            this.SykkinDay = obj.SykkinDay;
            this.SyucyoDay = obj.SyucyoDay;
            this.KensyuDay.Set(obj.KensyuDay);
        }
        public void SetPlus(ClsKinmuDay obj)
        {
            this.SykkinDay += obj.SykkinDay;
            this.SyucyoDay += obj.SyucyoDay;
            this.KensyuDay.SetPlus(obj.KensyuDay);
        }
    }
}
