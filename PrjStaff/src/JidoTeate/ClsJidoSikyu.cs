/*
 * Holds one staff member's payment amounts for three months, read from a grid row. Set takes the
 * year, staff number and name from cells 1 to 3 and the amounts from cells 27 to 29. PlusSikyu
 * then adds later rows' amounts onto the same totals.
 */
using System.Windows.Forms;
using RenvaRel.SYS;

namespace PrjStaff.JidoTeate
{
	public class ClsJidoSikyu
	{
		public string Nendo { get; set; }
		public string SyokuinNo { get; set; }
		public string SyokuinName { get; set; }
		public int SikyuM06;
		public int SikyuM10;
		public int SikyuM02;
		
		/// <summary>
		/// Every cell read here must hold a non-null value, or ToString throws.
		/// </summary>
		public void Set(DataGridViewRow dRow)
		{
			Nendo = dRow.Cells[1].Value.ToString();
			SyokuinNo = dRow.Cells[2].Value.ToString();
			SyokuinName = dRow.Cells[3].Value.ToString();
			string strSikyuM06 = dRow.Cells[27].Value.ToString();
			string strSikyuM10 = dRow.Cells[28].Value.ToString();
			string strSikyuM02 = dRow.Cells[29].Value.ToString();
			
			SikyuM06 = ClsValue.StrToInt(strSikyuM06);
			SikyuM10 = ClsValue.StrToInt(strSikyuM10);
			SikyuM02 = ClsValue.StrToInt(strSikyuM02);
		}
		
		public void PlusSikyu(DataGridViewRow dRow)
		{
			string strSikyuM06 = dRow.Cells[27].Value.ToString();
			string strSikyuM10 = dRow.Cells[28].Value.ToString();
			string strSikyuM02 = dRow.Cells[29].Value.ToString();
			
			SikyuM06 += ClsValue.StrToInt(strSikyuM06);
			SikyuM10 += ClsValue.StrToInt(strSikyuM10);
			SikyuM02 += ClsValue.StrToInt(strSikyuM02);
		}
		
	}
}
