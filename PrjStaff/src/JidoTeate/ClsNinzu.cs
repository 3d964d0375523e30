/*
 * Counts occurrences of one staff number, starting at one on Set. ChkNinzu compares the count with
 * a numeric string, which int.Parse must accept or it throws.
 */
using System;

namespace PrjStaff.JidoTeate
{
	public class ClsNinzu
	{
		public string SyokuinNo { get; set; }
		public int Ninzu;
		
		public void Set(string strNo)
		{
			SyokuinNo = strNo;
			Ninzu++;
		}
		
		public void CountUp()
		{
			Ninzu++;
		}
		
		public bool Same(string strNo)
		{
			return SyokuinNo.Equals(strNo);
		}
		
		public bool ChkNinzu(string strN)
		{
			if (Ninzu == int.Parse(strN)) {
				return true;
			} else {
				return false;
			}
		}
	}
}
