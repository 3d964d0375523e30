/*
 * Holds one monthly work record as 31 text slots. The slots are filled from a comma string, a
 * string array, a grid row, a single slot, or year, month and staff data, and written back to a
 * grid row or a list. ChkChanged compares two records slot by slot. Set(string) replaces the array
 * itself, so its length then follows the input's field count.
 */
using System;
using System.Data.SQLite;
using System.Collections;
using System.Windows.Forms;
using RenvaRel.YMD;
using PrjStaff.Ini;


namespace PrjStaff.Lib
{
	/// <summary>
	/// ClsKinmuC の概要の説明です。
	/// </summary>
	public class ClsKinmuC
	{
		static int ctMax = 31;
		public string[] strDat = new string[ctMax];

		public ClsKinmuC()
		{
		}
		public void Init(){
			for(int i = 0;i<strDat.Length;i++){
				strDat[i]="";	
			}
		}
		public void Set(string str){
			strDat = str.Split(',');
		}
		public void Set( string[] str ){
			int iMax = str.Length;
			// Input beyond 31 entries is ignored, and slots past a shorter input keep their old
			// values.
			if(iMax>ctMax)iMax = ctMax;
			for(int i = 0;i<iMax;i++){
				strDat[i] = str[i];
			}
			cWagoList.Init();
		}
		public void Set(System.Windows.Forms.DataGridViewRow DgvDat){
			int iCellCount = DgvDat.Cells.Count;
			int iMax = strDat.Length;
			if( iCellCount>iMax ) iCellCount = iMax;
			for(int i=0;i<iCellCount;i++){
				strDat[i] = DgvDat.Cells[i].Value.ToString();
			}
		}
		public DataGridViewRow SetDgvDat( int Sw, DataGridViewRow DgvDat ){
			int iMax = DgvDat.Cells.Count;
			// With Sw 1 the last cell is left untouched; for example, 30 cells get slots 0 to 28.
			if ( Sw==1 ) iMax--;
			for(int i=0;i<iMax;i++){
				DgvDat.Cells[i].Value = strDat[i];
			}
			return DgvDat;
		}
		public void Set(int no,string str){
			strDat[no]=str;
		}
		public void Set(string strY,string strM,ClsStaffC obj ){
			// Slot 0 gets the era year of strY, as the caller of the other overload makes it;
			// slot 3 is left as it was.
			strDat[0] = new ClsYMD().SeirekiToWareki(strY + "/" + strM + "/01").Split('年')[0];
			strDat[1] = strY;
			strDat[2] = strM;
			
			// Staff slots 1, 5, 3, 2 and 4 go to record slots 4 to 8, in that order.
			strDat[4] = obj.strDat[1];
			strDat[5] = obj.strDat[5];
			strDat[6] = obj.strDat[3];
			strDat[7] = obj.strDat[2];
			strDat[8] = obj.strDat[4];			
		}
		/// <summary>
		/// CDataSede 用 新設
		/// </summary>
		/// <param name="strW"></param>
		/// <param name="strY"></param>
		/// <param name="strM"></param>
		/// <param name="obj"></param>
		public void Set(string strW,string strY,string strM,ClsStaffC obj ){
			strDat[0] = strW;
			strDat[1] = strY;
			strDat[2] = strM;
			
			strDat[4] = obj.strDat[1];
			strDat[5] = obj.strDat[5];
			strDat[6] = obj.strDat[3];
			strDat[7] = obj.strDat[2];
			strDat[8] = obj.strDat[4];			
		}
			
		public ArrayList GetDataList()
		{
			ArrayList arrData = new ArrayList();
			// Only slots 0 to 28 are returned, the same 29 slots that ClsKinmuCData fills.
			for ( int i =0; i<29; i++ )
			{
				arrData.Add(this.strDat[i]);

			}
			return arrData;
		}


		public bool ChkChanged(ClsKinmuC obj){
			// Both objects need at least 31 slots, or this throws.
			for(int i = 0;i<ctMax;i++){
				if(string.Equals(strDat[i], obj.strDat[i])==false){
					return true;
				}
			}
			return false;
		}
		private RenvaRel.YMD.ClsWagoBList cWagoList = new RenvaRel.YMD.ClsWagoBList();
	}
}
