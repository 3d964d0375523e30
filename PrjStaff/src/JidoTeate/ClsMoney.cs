/*
 * Keeps a running amount and total for one staff number, and Same lets a list find the entry by
 * number. Every setter adds to the fields rather than replacing them.
 */
using System;

using RenvaRel.SYS;

namespace PrjStaff.JidoTeate
{
	public class ClsMoney
	{
		public string SyokuinNo { get; set; }
		public int Money;
		public int Total;

		/// <summary>
		/// Adds the updated Money onto Total, so repeated calls grow Total by the running sum:
		/// "100" then SetMoney("100") gives Money 200 and Total 300.
		/// </summary>
		public void Set(string strNo, string strMoney)
		{
			SyokuinNo = strNo;
			Money += ClsValue.StrToInt(strMoney);
			Total += Money;
		}

		public void Set(string strNo, string strMoney, string strTotal)
		{
			SyokuinNo = strNo;
			Money += ClsValue.StrToInt(strMoney);
			Total += ClsValue.StrToInt(strTotal);
		}

		public void SetMoney(string strMoney)
		{
			Money += ClsValue.StrToInt(strMoney);
			Total += Money;
		}

		public void SetMoneyTotal(string strMoney, string strTotal)
		{
			Money += ClsValue.StrToInt(strMoney);
			Total += ClsValue.StrToInt(strTotal);
		}

		public void SetTotal(string strMoney)
		{
			Total += ClsValue.StrToInt(strMoney);
		}

		public bool Same(string strNo)
		{
			return SyokuinNo.Equals(strNo);
		}

		public int GetMoney()
		{
			return Money;
		}

		public string GetMoneyStr()
		{
			return Money.ToString();
		}

		public int GetTotal()
		{
			return Total;
		}

		public string GetTotalStr()
		{
			return Total.ToString();
		}

	}
}
