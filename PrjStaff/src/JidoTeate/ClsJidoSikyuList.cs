/*
 * Builds per-staff payment totals from a grid and can narrow them to staff paid in a given month.
 * The grid scan keeps only rows with the given year and staff number. Each such row either creates
 * a ClsJidoSikyu or is added onto the existing one for that number.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PrjStaff.JidoTeate
{
	public class ClsJidoSikyuList : ArrayList
	{
		public void Init()
		{
			Clear();
		}
		
		public void Set(DataGridView dgv, string strNendo, string strSyokuiNo)
		{
			foreach (DataGridViewRow dRow in dgv.Rows) {
				string strWkNendo = dRow.Cells[1].Value.ToString();
				string strWkSyokuiNo = dRow.Cells[2].Value.ToString();
				if (strWkNendo.Equals(strNendo) &&
				    strWkSyokuiNo.Equals(strSyokuiNo))
				{
					Set(dRow);
				}
			}
		}
		
		/// <summary>
		/// Entries are matched on staff number alone, so the year and name from the first row for
		/// that number are the ones kept.
		/// </summary>
		public void Set(DataGridViewRow dRow)
		{
			string strSyokuinNo = dRow.Cells[2].Value.ToString();
			ClsJidoSikyu cData = GetData(strSyokuinNo);
			
			if (cData == null) {
				cData = new ClsJidoSikyu();
				cData.Set(dRow);
				Add(cData);
			} else {
				cData.PlusSikyu(dRow);
			}
		}
		
		public ClsJidoSikyu GetData(string strSyokuinNo)
		{
			foreach (ClsJidoSikyu cData in this) {
				if (cData.SyokuinNo.Equals(strSyokuinNo)) {
					return cData;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Returns a new list sharing the same objects, holding those with an amount above zero for
		/// "06", "10" or "02". Any other month string gives an empty list.
		/// </summary>
		public ClsJidoSikyuList DeleteSikyuZero(string strMonth)
		{
			ClsJidoSikyuList cDataList = new ClsJidoSikyuList();
			foreach (ClsJidoSikyu cData in this) {
				if (strMonth == "06") {
					if (cData.SikyuM06 > 0) {
						cDataList.Add(cData);
					}
				} else if (strMonth == "10") {
					if (cData.SikyuM10 > 0) {
						cDataList.Add(cData);
					}
				} else if (strMonth == "02") {
					if (cData.SikyuM02 > 0) {
						cDataList.Add(cData);
					}
				}
			}
			return cDataList;
		}
	}
}
