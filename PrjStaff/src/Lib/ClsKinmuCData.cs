/*
 * Loads rows of the KinmuJyokyoC table, optionally filtered, from the SQLite database named by the
 * settings, and turns each row into a ClsKinmuC. GetDbData builds the query and runs it through
 * ClsDbSql, keeping that object in a field so SetDataToProperty can read its table afterwards. A
 * separate list, filled by CovListViewToCls and returned by GetDatas, lasts as long as the object.
 */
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

		string strTable = "KinmuJyokyoC";

		/// <summary>
		/// Created in the constructor and only added to, so GetDatas returns everything added so
		/// far.
		/// </summary>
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
				// The connection is disposed when the using block ends, including after the return
				// inside the try.
				Conn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();
				
				string strSql = "";
				strSql += "Select";
				// Each column goes through ifnull, so a NULL comes back as '' (or 0 for SyokuCD)
				// and the string reads below get text, not null.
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
				// sWhere is appended as is, so it must start with a space and carry its own Where
				// keyword, for example " Where No='5'"; the default "" reads the whole table.
				strSql += sWhere;
				try
				{
				cDbSql = new ClsDbSql(strSql);
				cDbSql.pConn = Conn;
				// read must run before SetDataToProperty, which reads cDbSql.pTable.
				cDbSql.read();
				return SetDataToProperty();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show("データ取得に失敗しました。\n"+ex.Message,"エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Callers get null both here and when no row matches, so they must check the
					// result before use.
					return null;
				}
			}
		}
		private List<ClsKinmuC> SetDataToProperty()
		{
			List<ClsKinmuC> retDataList = null;
			int count = cDbSql.pTable.Rows.Count;
			// An empty result gives null, not an empty list.
			if(count==0)return retDataList;
			retDataList = new List<ClsKinmuC>();
			for ( int i =0; i<count; i++ )
			{
			
			ClsKinmuC cls = new ClsKinmuC();
			// Slot i follows the i-th selected column, slots 0 to 28, which is why GetDataList
			// returns 29 slots.
			cls.strDat[0]= cDbSql.pTable.Rows[i].Field<string>("YearWa");
			// Year, Month and No hold numbers, so they are turned into text rather than read as string.
			cls.strDat[1]= cDbSql.pTable.Rows[i]["Year"].ToString();
			cls.strDat[2]= cDbSql.pTable.Rows[i]["Month"].ToString();
			cls.strDat[3]= cDbSql.pTable.Rows[i]["No"].ToString();
			// SyokuCD is read as a 64-bit integer, so a text value would throw here; ifnull gives
			// 0 for a NULL.
			cls.strDat[4]= cDbSql.pTable.Rows[i].Field<Int64>("SyokuCD").ToString();
			cls.strDat[5]= cDbSql.pTable.Rows[i].Field<string>("SyokunenKubun");
			cls.strDat[6]= cDbSql.pTable.Rows[i].Field<string>("SyokuNo");
			cls.strDat[7]= cDbSql.pTable.Rows[i].Field<string>("SyokuMei");
			cls.strDat[8]= cDbSql.pTable.Rows[i].Field<string>("SyokuinName");
			cls.strDat[9]= cDbSql.pTable.Rows[i].Field<string>("SyutuNitisu");
			cls.strDat[10]= cDbSql.pTable.Rows[i].Field<string>("Syukkinsu");
			cls.strDat[11]= cDbSql.pTable.Rows[i].Field<string>("Syucyosu");
			cls.strDat[12]= cDbSql.pTable.Rows[i].Field<string>("KensyuDay");
			cls.strDat[13]= cDbSql.pTable.Rows[i].Field<string>("KensyuHour");
			cls.strDat[14]= cDbSql.pTable.Rows[i].Field<string>("NenkyuDay");
			cls.strDat[15]= cDbSql.pTable.Rows[i].Field<string>("NenkyuHour");
			cls.strDat[16]= cDbSql.pTable.Rows[i].Field<string>("NenkyuMin");
			cls.strDat[17]= cDbSql.pTable.Rows[i].Field<string>("KosaiDay");
			cls.strDat[18]= cDbSql.pTable.Rows[i].Field<string>("KosaiHour");
			cls.strDat[19]= cDbSql.pTable.Rows[i].Field<string>("SyobyoDay");
			cls.strDat[20]= cDbSql.pTable.Rows[i].Field<string>("SyobyoHour");
			cls.strDat[21]= cDbSql.pTable.Rows[i].Field<string>("EtcHolidayDay");
			cls.strDat[22]= cDbSql.pTable.Rows[i].Field<string>("EtcHolidayHour");
			cls.strDat[23]= cDbSql.pTable.Rows[i].Field<string>("KekkinDay");
			cls.strDat[24]= cDbSql.pTable.Rows[i].Field<string>("KekkinHour");
			cls.strDat[25]= cDbSql.pTable.Rows[i].Field<string>("JosanDay");
			cls.strDat[26]= cDbSql.pTable.Rows[i].Field<string>("Flg");
			cls.strDat[27]= cDbSql.pTable.Rows[i].Field<string>("KyusyokuKubun");
			cls.strDat[28]= cDbSql.pTable.Rows[i].Field<string>("TennyuFlg");

			retDataList.Add(cls);
			}
			return retDataList;

		}

		public void CovListViewToCls(ListViewItem dat)
		{
			// Adds a fresh record, whose 31 slots are still null, to the list that GetDatas
			// returns.
			ClsKinmuC cData = new ClsKinmuC();
			ReturnDataList.Add(cData);
		}
		public List<ClsKinmuC> GetDatas()
		{
				return ReturnDataList;
		}

	}
}
