/*
 * Wraps a combo box grid column and appends each string of a list to its items; calling Set again
 * appends the same items a second time.
 */
using System.Windows.Forms;
using System.Collections;

namespace PrjStaff.Lib
{
	/// <summary>
	/// ClsDataGridViewComboBoxColumn の概要の説明です。
	/// </summary>
	public class ClsDataGridViewComboBoxColumn
	{
		public DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
		public void Set(ArrayList dList){
			foreach(string o in dList){
				column.Items.Add(o);
			}
		}
	}
}
