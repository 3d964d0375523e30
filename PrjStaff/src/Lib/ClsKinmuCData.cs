using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Collections.Generic;
using PrjStaff.Ini;
using RenvaRel.YMD;

namespace PrjStaff.Lib
{
	/// <summary>
	/// ClsKinmuCData の概要の説明です。
	/// </summary>
	public class ClsKinmuCData
	{
		public ClsIniSettings _appSettings { get; private set; }
		ClsDbSql cDbSql;

		/// <summary>
		/// Fixed table that GetDbData always reads.
		/// </summary>
		string strTable = "KinmuJyokyoC";

		List<ClsKinmuC> ReturnDataList;
		// constructor
		public ClsKinmuCData(ClsIniSettings appSettings )
		{
			this._appSettings = appSettings;
			ReturnDataList = new List<ClsKinmuC>();
		}
		public List<ClsKinmuC> GetDbData(string sWhere="")
		{
			using (SQLiteConnection Conn = new SQLiteConnection())
			{
				// This uses the main data source; the school details in ClsKihonDb come from a
				// separate one.
				Conn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();;
				
				string strSql = "";
				strSql += "Select";
				strSql += " ifnull(YearWa,'') as YearWa";
				strSql += " ,ifnull(Year,'') as Year";
				strSql += " ,ifnull(Month,'') as Month";
				strSql += " ,ifnull(No,'') as No";
				strSql += " ,ifnull(SyokuCD,0) as SyokuCD";
				strSql += " ,ifnull(SyokunenKubun,'') as SyokunenKubun";
				strSql += " ,ifnull(SyokuNo,'') as SyokuNo";
				strSql += " ,ifnull(SyokuMei,'') as SyokuMei";
				strSql += " ,ifnull(SyokuinName,'') as SyokuinName";
				strSql += " ,ifnull(SyutuNitisu,'') as SyutuNitisu";
				strSql += " ,ifnull(Syukkinsu,'') as Syukkinsu";
				strSql += " ,ifnull(Syucyosu,'') as Syucyosu";
				strSql += " ,ifnull(KensyuDay,'') as KensyuDay";
				strSql += " ,ifnull(KensyuHour,'') as KensyuHour";
				strSql += " ,ifnull(NenkyuDay,'') as NenkyuDay";
				strSql += " ,ifnull(NenkyuHour,'') as NenkyuHour";
				strSql += " ,ifnull(NenkyuMin,'') as NenkyuMin";
				strSql += " ,ifnull(KosaiDay,'') as KosaiDay";
				strSql += " ,ifnull(KosaiHour,'') as KosaiHour";
				strSql += " ,ifnull(SyobyoDay,'') as SyobyoDay";
				strSql += " ,ifnull(SyobyoHour,'') as SyobyoHour";
				strSql += " ,ifnull(EtcHolidayDay,'') as EtcHolidayDay";
				strSql += " ,ifnull(EtcHolidayHour,'') as EtcHolidayHour";
				strSql += " ,ifnull(KekkinDay,'') as KekkinDay";
				strSql += " ,ifnull(KekkinHour,'') as KekkinHour";
				strSql += " ,ifnull(JosanDay,'') as JosanDay";
				strSql += " ,ifnull(Flg,'') as Flg";
				strSql += " ,ifnull(KyusyokuKubun,'') as KyusyokuKubun";
				strSql += " ,ifnull(TennyuFlg,'') as TennyuFlg";
				strSql += " From "+strTable;
				// sWhere is appended straight after the table name, so it must begin with a space
				// and its own WHERE keyword; an empty value reads every row.
				strSql += sWhere;
				try
				{
				cDbSql = new ClsDbSql(strSql);
				cDbSql.pConn = Conn;
				cDbSql.read();
				// The rows are copied into objects before the using block disposes the connection.
				return SetDataToProperty();
				}
				catch (System.Exception ex)
				{
					// On failure the error is shown and null is returned, the same as for no rows,
					// so callers must check for null.
					MessageBox.Show("データ取得に失敗しました。\n"+ex.Message,"エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
				}
			}
		}
		private List<ClsKinmuC> SetDataToProperty()
		{
			List<ClsKinmuC> retDataList = null;
			int i = cDbSql.pTable.Rows.Count;
			// No rows gives null, not an empty list.
			if(i==0)return retDataList;
			retDataList = new List<ClsKinmuC>();
			for ( int j =0; j<i; j++ )
			{
			
			ClsKinmuC KinmuCData = new ClsKinmuC();
			// Slots 0 to 28 follow the SELECT column order; slots 29 and 30 stay null.
			KinmuCData.strDat[0]= cDbSql.pTable.Rows[j].Field<string>("YearWa");
			// Year, Month and No hold numbers, so they are turned into text rather than read as string.
			KinmuCData.strDat[1]= cDbSql.pTable.Rows[j]["Year"].ToString();
			KinmuCData.strDat[2]= cDbSql.pTable.Rows[j]["Month"].ToString();
			KinmuCData.strDat[3]= cDbSql.pTable.Rows[j]["No"].ToString();
			// SyokuCD is read as a 64-bit integer, so a text value would throw here; ifnull gives
			// 0 for a NULL.
			KinmuCData.strDat[4]= cDbSql.pTable.Rows[j].Field<Int64>("SyokuCD").ToString();
			KinmuCData.strDat[5]= cDbSql.pTable.Rows[j].Field<string>("SyokunenKubun");
			KinmuCData.strDat[6]= cDbSql.pTable.Rows[j].Field<string>("SyokuNo");
			KinmuCData.strDat[7]= cDbSql.pTable.Rows[j].Field<string>("SyokuMei");
			KinmuCData.strDat[8]= cDbSql.pTable.Rows[j].Field<string>("SyokuinName");
			KinmuCData.strDat[9]= cDbSql.pTable.Rows[j].Field<string>("SyutuNitisu");
			KinmuCData.strDat[10]= cDbSql.pTable.Rows[j].Field<string>("Syukkinsu");
			KinmuCData.strDat[11]= cDbSql.pTable.Rows[j].Field<string>("Syucyosu");
			KinmuCData.strDat[12]= cDbSql.pTable.Rows[j].Field<string>("KensyuDay");
			KinmuCData.strDat[13]= cDbSql.pTable.Rows[j].Field<string>("KensyuHour");
			KinmuCData.strDat[14]= cDbSql.pTable.Rows[j].Field<string>("NenkyuDay");
			KinmuCData.strDat[15]= cDbSql.pTable.Rows[j].Field<string>("NenkyuHour");
			KinmuCData.strDat[16]= cDbSql.pTable.Rows[j].Field<string>("NenkyuMin");
			KinmuCData.strDat[17]= cDbSql.pTable.Rows[j].Field<string>("KosaiDay");
			KinmuCData.strDat[18]= cDbSql.pTable.Rows[j].Field<string>("KosaiHour");
			KinmuCData.strDat[19]= cDbSql.pTable.Rows[j].Field<string>("SyobyoDay");
			KinmuCData.strDat[20]= cDbSql.pTable.Rows[j].Field<string>("SyobyoHour");
			KinmuCData.strDat[21]= cDbSql.pTable.Rows[j].Field<string>("EtcHolidayDay");
			KinmuCData.strDat[22]= cDbSql.pTable.Rows[j].Field<string>("EtcHolidayHour");
			KinmuCData.strDat[23]= cDbSql.pTable.Rows[j].Field<string>("KekkinDay");
			KinmuCData.strDat[24]= cDbSql.pTable.Rows[j].Field<string>("KekkinHour");
			KinmuCData.strDat[25]= cDbSql.pTable.Rows[j].Field<string>("JosanDay");
			KinmuCData.strDat[26]= cDbSql.pTable.Rows[j].Field<string>("Flg");
			KinmuCData.strDat[27]= cDbSql.pTable.Rows[j].Field<string>("KyusyokuKubun");
			KinmuCData.strDat[28]= cDbSql.pTable.Rows[j].Field<string>("TennyuFlg");

			retDataList.Add(KinmuCData);
			}
			return retDataList;

		}

		public void CovListViewToCls(ListViewItem dat)
		{
			// The list item is not read; an empty record is added.
			ClsKinmuC cData = new ClsKinmuC();
			ReturnDataList.Add(cData);
		}
		public List<ClsKinmuC> GetDatas()
		{
				// Returns the same list instance, not a copy.
				return ReturnDataList;
		}

	}
}
