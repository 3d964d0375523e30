/*
 * Builds a list of search conditions, each pairing a filter expression fragment with readable
 * Japanese text, and joins the fragments into one expression. The ClsSrchConditionS helpers turn
 * input into a fragment: text values have single quotes doubled by Quote, numeric bounds are
 * reparsed by Number, and a bound of "0" leaves that side of a range open. Each helper wraps the
 * pair in a ClsSrchCondition and appends it. GetCondition or GetConditionOR then concatenates the
 * stored fragments in insertion order.
 */
using System;
using System.Collections;			// ArrayList
using System.Globalization;
using System.Windows.Forms;

namespace PrjStaff.Search
{
	/// <summary>
	/// 検索条件のクラスです。
	/// </summary>
	public class ClsSrchCondition
	{
		/// <summary> 検索条件 </summary>
		public string	strCondition = "";
		/// <summary> 指定内容 </summary>
		public string	strContents = "";

		/// <summary>
		/// 検索条件を設定する
		/// </summary>
		/// <param name="strA">検索条件</param>
		/// <param name="strB">指定内容</param>
		public void Set(string strA, string strB)
		{
			// strA goes into the joined expression; strB is used only for the display row, so
			// callers must pass a ready fragment as strA.
			strCondition = strA;
			strContents = strB;
		}
		/// <summary>
		/// 検索条件を取得する
		/// </summary>
		public string GetStrCondition()
		{
			return (strCondition);
		}

		public ListViewItem GetListViewItem(int nn)
		{
			// Columns are number, expression and display text; the index is padded to two digits,
			// so 3 becomes "03".
			return(new ListViewItem(new string[]{nn.ToString("00"), strCondition, strContents}));
		}
	}
	public class ClsSrchConditionS : ArrayList
	{
		private static string Quote(string str)
		{
			// Doubling each single quote keeps the value inside its quoted literal, so a'b becomes
			// a''b; null is returned unchanged.
			return (str == null ? null : str.Replace("'", "''"));
		}

		private static string Number(string str)
		{
			// Accepts a sign, thousands separators and a decimal point, then writes the value back
			// without separators, so "1,234" becomes "1234"; non-numeric text throws
			// FormatException before any condition is added.
			return decimal.Parse(str, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}

		public void Set(string strA, string strB)
		{
			ClsSrchCondition cls = new ClsSrchCondition();
			cls.Set(strA, strB);
			Add(cls);
		}
		public void SetYear(string strY)
		{
			// Year is compared as quoted text, not as a number.
			Set("Year = '" + Quote(strY) + "'", "年" + strY);
		}
		public void SetMonth(string strM)
		{
			Set("Month = '" + Quote(strM) + "'", "月" + strM);
		}
		public void SetNenrei(string strA, string strB)
		{
			string	strCondition = "";
			string	strContents = "";

			// "0" marks an open bound by exact string match, so "00" counts as a real bound; if
			// both are "0" this branch wins, giving Nenrei >= 0.
			if (strB == "0") {
				strCondition = string.Format("Nenrei >= {0} ", Number(strA));
				strContents = string.Format("{0} <= 年齢 ", strA);
			} else if (strA == "0") {
				strCondition = string.Format("{0} >= Nenrei ", Number(strB));
				strContents = string.Format("{0} >= 年齢   ", strB);
			} else {
				// Both bounds closed: "20" and "30" give "20 <= Nenrei AND Nenrei <= 30".
				strCondition = string.Format("{0} <= Nenrei AND Nenrei <= {1}", Number(strA), Number(strB));
				strContents = string.Format("{0} <= 年齢 AND 年齢 <= {1}", strA, strB);
			}
			Set(strCondition, strContents);
		}

		public void SetKinmuYear(string strA, string strB)
		{
			string	strCondition = "";
			string	strContents = "";

			// Same open-bound rule as SetNenrei, on KinzokuNensu.
			if (strB == "0") {
				strCondition = string.Format("KinzokuNensu >= {0} ", Number(strA));
				strContents = string.Format("勤務年数 >= {0} ", strA);
			} else if (strA == "0") {
				strCondition = string.Format("KinzokuNensu <= {0} ", Number(strB));
				strContents = string.Format("勤務年数 <= {0} ", strB);
			} else {
				strCondition = string.Format("KinzokuNensu >= {0} AND KinzokuNensu <= {1}", Number(strA), Number(strB));
				strContents = string.Format("勤務年数 >= {0} AND 勤務年数 <= {1}", strA, strB);
			}
			Set(strCondition, strContents);
		}

		public void SetKinmuYearB(string strA, string strB)
		{
			string	strCondition = "";
			string	strContents = "";

			// Same as SetKinmuYear but on KinmuYear; the display text is identical.
			if (strB == "0") {
				strCondition = string.Format("KinmuYear >= {0} ", Number(strA));
				strContents = string.Format("勤務年数 >= {0} ", strA);
			} else if (strA == "0") {
				strCondition = string.Format("KinmuYear <= {0} ", Number(strB));
				strContents = string.Format("勤務年数 <= {0} ", strB);
			} else {
				strCondition = string.Format("KinmuYear >= {0} AND KinmuYear <= {1}", Number(strA), Number(strB));
				strContents = string.Format("勤務年数 >= {0} AND 勤務年数 <= {1}", strA, strB);
			}
			Set(strCondition, strContents);
		}

		public void SetGenzaiKoYearB(string strA, string strB)
		{
			string	strCondition = "";
			string	strContents = "";

			// Same open-bound rule, on GenzaiKonensu.
			if (strB == "0") {
				strCondition = string.Format("GenzaiKonensu >= {0} ", Number(strA));
				strContents = string.Format("現在校勤務年数 >= {0} ", strA);
			} else if (strA == "0") {
				strCondition = string.Format("GenzaiKonensu <= {0} ", Number(strB));
				strContents = string.Format("現在校勤務年数 <= {0} ", strB);
			} else {
				strCondition = string.Format("GenzaiKonensu >= {0} AND GenzaiKonensu <= {1}", Number(strA), Number(strB));
				strContents = string.Format("現在校勤務年数 >= {0} AND 現在校勤務年数 <= {1}", strA, strB);
			}
			Set(strCondition, strContents);
		}


		public void SetSyokuinNo(string strA)
		{
			string	strCondition = "";
			string	strContents = "";

			// The display text shows the input without quote doubling.
			strCondition = string.Format("SyokuinNo = '{0}' ", Quote(strA));
			strContents = string.Format("職員番号 = '{0}' ", strA);
			
			Set(strCondition, strContents);
		}

		public void SetSyokuinNoB(string strA)
		{
			string	strCondition = "";
			string	strContents = "";

			// Same as SetSyokuinNo but targets SyokuNo.
			strCondition = string.Format("SyokuNo = '{0}' ", Quote(strA));
			strContents = string.Format("職員番号 = '{0}' ", strA);
			
			Set(strCondition, strContents);
		}

		public ClsSrchCondition GetData(int nn)
		{
			// The cast expects every element to be a ClsSrchCondition.
			return ((ClsSrchCondition)this[nn]);
		}
		/// <summary>
		/// Conditionクラスを検索条件文を返す
		/// </summary>
		public string GetCondition()
		{
			string	str = "";

			// An empty list returns ""; fragments are joined without parentheses, so "A" and "B"
			// give "A AND B".
			if (this.Count > 0) {
				foreach (ClsSrchCondition cls in this) {
					if (str != "") {
						str = str + " AND " + cls.GetStrCondition();
					} else {
						str = cls.GetStrCondition();
					}
				}
			}
			return(str);
		}

		/// <summary>
		/// Conditionクラスを検索条件文を返す
		/// </summary>
		public string GetConditionOR()
		{
			string	str = "";

			// Range fragments already contain AND and are not wrapped, so a range plus condition C
			// gives "x <= N AND N <= y OR C".
			if (this.Count > 0) {
				foreach (ClsSrchCondition cls in this) {
					if (str != "") {
						str = str + " OR " + cls.GetStrCondition();
					} else {
						str = cls.GetStrCondition();
					}
				}
			}
			return(str);
		}
	}
}
