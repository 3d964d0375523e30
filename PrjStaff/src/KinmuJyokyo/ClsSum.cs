/*
 * Keeps a running total of the day count and leave amounts from the months passed to SetPlus;
 * working-day figures are not summed here.
 */
namespace PrjStaff.KinmuJyokyo
{
    public class ClsSum
    {
        public int Day;
        public ClsKyuuka KyukaDay = new ClsKyuuka();

        public void SetPlus(ClsMonth obj)
        {
            this.Day += obj.Day;
            this.KyukaDay.SetPlus(obj.KyukaDay);
        }
    }
}
