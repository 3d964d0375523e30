/*
 * Tallies how often each staff number is passed to Set, keeping one ClsNinzu per number. For
 * example, a number passed three times yields one entry with Ninzu 3.
 */
using System.Collections;

namespace PrjStaff.JidoTeate
{
	public class ClsNinzuList : ArrayList
	{
		public void Init()
		{
			Clear();
		}
		
		public void Set(string strNo)
		{
			ClsNinzu cNin = GetData(strNo);
			if (cNin == null) {
				cNin = new ClsNinzu();
				cNin.Set(strNo);
				Add(cNin);
			} else {
				cNin.CountUp();
			}
		}
		
		public ClsNinzu GetData(string strNo)
		{
			foreach (ClsNinzu cData in this) {
				if (cData.Same(strNo)) {
					return cData;
				}
			}
			return null;
		}
	}
}
