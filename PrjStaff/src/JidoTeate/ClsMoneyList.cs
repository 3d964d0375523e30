/*
 * Accumulates ClsMoney entries by staff number. Each Set finds the entry with that number and adds
 * to it, or creates and appends one. A number therefore appears at most once while entries are
 * added only through Set. The getters return 0 or an empty string for an unknown number.
 */
using System.Collections;

namespace PrjStaff.JidoTeate
{
	public class ClsMoneyList : ArrayList
	{
		public void Init()
		{
			Clear();
		}

		/// <summary>
		/// On a first call the new entry's Total gets the amount once. Later calls go through
		/// SetMoney, which again adds the running Money to Total.
		/// </summary>
		public void Set(string strNo, string strMoney)
		{
			ClsMoney cMoney = GetData(strNo);
			if (cMoney == null) {
				cMoney = new ClsMoney();
				cMoney.Set(strNo, strMoney);
				Add(cMoney);
			} else {
				cMoney.SetMoney(strMoney);
			}
		}

		public void Set(string strNo, string strMoney, string strTotal)
		{
			ClsMoney cMoney = GetData(strNo);
			if (cMoney == null) {
				cMoney = new ClsMoney();
				cMoney.Set(strNo, strMoney, strTotal);
				Add(cMoney);
			} else {
				cMoney.SetMoneyTotal(strMoney, strTotal);
			}
		}

		public ClsMoney GetData(string strNo)
		{
			foreach (ClsMoney cData in this) {
				if (cData.Same(strNo)) {
					return cData;
				}
			}
			return null;
		}

		public int GetMoney(string strNo)
		{
			foreach (ClsMoney cData in this) {
				if (cData.Same(strNo)) {
					return cData.GetMoney();
				}
			}
			return 0;
		}

		public string GetMoneyStr(string strNo)
		{
			foreach (ClsMoney cData in this) {
				if (cData.Same(strNo)) {
					return cData.GetMoneyStr();
				}
			}
			return "";
		}

		public int GetTotal(string strNo)
		{
			foreach (ClsMoney cData in this) {
				if (cData.Same(strNo)) {
					return cData.GetTotal();
				}
			}
			return 0;
		}

		public string GetTotalStr(string strNo)
		{
			foreach (ClsMoney cData in this) {
				if (cData.Same(strNo)) {
					return cData.GetTotalStr();
				}
			}
			return "";
		}

	}
}
