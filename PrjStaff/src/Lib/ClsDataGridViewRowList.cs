/*
 * Collects grid rows, keeping only one row per text value of a named cell, by scanning every
 * stored row before each add.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using RenvaRel.SYS;


namespace PrjStaff.Lib
{
	/// <summary>
	/// ClsDataGridViewRowList の概要の説明です。
	/// </summary>
	public class ClsDataGridViewRowList:ArrayList
	{
		/// <param name="dRow">Dgv行</param>
		/// <param name="strCellName">セル名</param>
		public void Set( DataGridViewRow dRow, string strCellName ){
			string s = dRow.Cells[strCellName].Value.ToString();
			// For example, rows whose cell values are 3, 3 and 5 leave two rows stored.
			if( this.Exist(strCellName, s )==false ){
				Add(dRow); 
			}
		}
		public bool Exist( string strCellName, string strNo ){
			foreach(DataGridViewRow d in this){
				if(d.Cells[strCellName].Value.ToString().Equals(strNo)){
					return true;
				}
			}
			return false;
		}
	}
}
