/*
 * Reads the school name, school number and head master name from the first row of a caller-named
 * table in the basic-data SQLite database into three properties. GetDBKihonData builds the query
 * and runs it through ClsDbSql, and DataSetKihonProerty then copies the first row. On an exception
 * an error box is shown and the properties keep their earlier values, which start as "".
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using PrjStaff.Ini;

namespace PrjStaff.Lib
{
	/// <summary>
	/// ClsKihonDb の概要の説明です。
	/// </summary>
	public class ClsKihonDb
	{
		private ClsDbSql cDbKihon;
		public string SchoolCode { get; set; } = "";
		public string SchoolName { get; set; } = "";
		public string HeadMasterName { get; set; } = "";

		public void GetDBKihonData(ClsIniSettings appSettings,string KihonTable){
			using (SQLiteConnection Conn = new SQLiteConnection())
			{
				Conn.ConnectionString = "Data Source=" + appSettings.GetKihonDataSource();
				string strSql = "";
				strSql += "Select ";
				// ifnull turns a NULL column into '', so the string properties get text rather
				// than null.
				strSql += " ifnull(schoolname,'') as schoolname";
				strSql += ",ifnull(schoolno,'') as schoolno";
				strSql += ",ifnull(headmastername,'') as headmastername";
				strSql += " From "+KihonTable;
				try
				{
					cDbKihon = new ClsDbSql(strSql);
					cDbKihon.pConn = Conn;
					cDbKihon.read();
					DataSetKihonProerty();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show("基本情報データ取得に失敗しました。\n"+ex.Message,"エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void DataSetKihonProerty(){
			if(cDbKihon.pTable.Rows.Count==0)return;
			SchoolCode = cDbKihon.pTable.Rows[0].Field<string>("schoolno");
			SchoolName = cDbKihon.pTable.Rows[0].Field<string>("schoolname");
			HeadMasterName = cDbKihon.pTable.Rows[0].Field<string>("headmastername");	
		}
	}
}
