/*
 * Loads rows of the KurikosiDay table from the SQLite file named by the settings into ClsKurikosi
 * objects, one per row. GetDbData builds the select, runs it through ClsDbSql on a connection
 * object made for that call, and passes the result to SetDataToProperty, which fills strDat
 * indexes 0 to 20 in column order. A failed query is reported in a message box and returns null.
 * Values are copied as stored, without the date and day recalculation in
 * ClsKurikosi.Set(string[]). The instance also keeps a list that CovListViewToCls adds to and
 * GetDatas returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using PrjStaff.Ini;

namespace PrjStaff.Lib {
  /// <summary>
  /// Reads the KurikosiDay table into ClsKurikosi objects, selecting SaiyouGengo for index 4.
  /// </summary>
  public class ClsKurikosiData {

    /// <summary>
    /// GetDbData sets this field and SetDataToProperty reads pTable from it, so SetDataToProperty
    /// depends on a GetDbData call having just run on the same instance.
    /// </summary>
    private ClsDbSql cDbSql; 
    public ClsIniSettings _appSettings { get; private set; }
    private string strTable = "KurikosiDay";
    /// <summary>
    /// CovListViewToCls is the only method that adds to this list and nothing removes entries, so
    /// it grows with each call for as long as the instance lives.
    /// </summary>
    private List<ClsKurikosi> ReturnDataList;

    //コンストラクタ
    public ClsKurikosiData(ClsIniSettings appSettings)
    {
        _appSettings = appSettings;
        ReturnDataList = new List<ClsKurikosi>();
    }

     #region DBデータの取得
     /// <summary>
     /// 指定したデータベースから各項目を取得し値のLIST返す
     /// </summary>
     /// <returns></returns>
     public List<ClsKurikosi> GetDbData(string sWhere="")
     {
         // The connection is disposed when the using block ends, which happens on both the normal
         // and the catch return, after the rows are already copied out.
         using (SQLiteConnection conn = new SQLiteConnection())
         {
             conn.ConnectionString = "Data Source=" + this._appSettings.GetDataSource();

             string strSql = "";

             strSql += "Select";
             // ifnull gives empty strings for NULL text columns so Field<string> never sees
             // DBNull.
             strSql += " ifnull(SyokunenKubun,'') as SyokunenKubun";
             strSql += " ,ifnull(SyokuinNo,'') as SyokuinNo";
             strSql += " ,ifnull(SyokuCD,0) as SyokuCD";
             strSql += " ,ifnull(SyokuMei,'') as SyokuMei";
             strSql += " ,ifnull(SaiyouGengo,'') as SaiyouGengo";
             strSql += " ,ifnull(SaiyouYMD,'') as SaiyouYMD";
             strSql += " ,ifnull(SyokuinName,'') as SyokuinName";
             strSql += " ,ifnull(KoyomiYear,'') as KoyomiYear";
             strSql += " ,ifnull(KinmuYear,'') as KinmuYear";
             strSql += " ,ifnull(SaiyouMonth,'') as SaiyouMonth";
             strSql += " ,ifnull(PreYearDay,'') as PreYearDay";
             strSql += " ,ifnull(PreUsedDay,'') as PreUsedDay";
             strSql += " ,ifnull(KurikosiDay,'') as KurikosiDay";
             strSql += " ,ifnull(HonnenUsedDay,'') as HonnenUsedDay";
             strSql += " ,ifnull(A,'') as A";
             strSql += " ,ifnull(Flg,'') as Flg";
             strSql += " ,ifnull(PreKoyomiYear,'') as PreKoyomiYear";
             strSql += " ,ifnull(PrePreYearDay,'') as PrePreYearDay";
             strSql += " ,ifnull(PrePreUsedDay,'') as PrePreUsedDay";
             strSql += " ,ifnull(PreKurikosiDay,'') as PreKurikosiDay";
             strSql += " ,ifnull(PreHonnenUsedDay,'') as PreHonnenUsedDay";
             strSql += " From " + strTable;
             // No space is added before sWhere, so any condition passed in must start with one; an
             // empty sWhere reads the whole table.
             strSql += sWhere;

             try
             {
                 cDbSql = new ClsDbSql(strSql);
                 cDbSql.pConn = conn;
                 cDbSql.read();

                 return SetDataToProperty();
             }
             catch (Exception ex)
             {
                 MessageBox.Show(
                     "データ取得に失敗しました。\n" + ex.Message
                     , "エラー"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Error
                 );
                 // A null return covers both a failed query and an empty result, since
                 // SetDataToProperty returns null for zero rows.
                 return null;
             }
         }
     }

     private List<ClsKurikosi> SetDataToProperty()
     {
        List<ClsKurikosi> rDat = null;

        int count = cDbSql.pTable.Rows.Count;
        // An empty result gives null, not an empty list.
        if (count == 0)
        {
            return rDat;
        }

        //項目LISTのオブジェクトの値のセット
        rDat = new List<ClsKurikosi>();
        for (int i = 0; i < count; i++)
        {
            // Field order below must match the indexes ClsKurikosi.Set uses: 5 hire date, 7 year,
            // 8 service years, 10 to 13 day counts.
            ClsKurikosi cls = new ClsKurikosi();
            cls.strDat[0] = cDbSql.pTable.Rows[i].Field<string>("SyokunenKubun");
            cls.strDat[1] = cDbSql.pTable.Rows[i].Field<string>("SyokuinNo");
            // SyokuCD is read as Int64, so a non-integer stored value makes the cast throw and the
            // whole read returns null; ifnull gives 0 for a NULL there.
            cls.strDat[2] = cDbSql.pTable.Rows[i].Field<Int64>("SyokuCD").ToString();
            cls.strDat[3] = cDbSql.pTable.Rows[i].Field<string>("SyokuMei");
            // This class selects SaiyouGengo into index 4, where ClsKurikosiCData selects
            // SaiyouWaYMD; ClsKurikosi.Set(string[]) copies index 4 from its input and does not
            // convert it.
            cls.strDat[4] = cDbSql.pTable.Rows[i].Field<string>("SaiyouGengo");
            cls.strDat[5] = cDbSql.pTable.Rows[i].Field<string>("SaiyouYMD");
            cls.strDat[6] = cDbSql.pTable.Rows[i].Field<string>("SyokuinName");
            cls.strDat[7] = cDbSql.pTable.Rows[i].Field<string>("KoyomiYear");
            cls.strDat[8] = cDbSql.pTable.Rows[i].Field<string>("KinmuYear");
            cls.strDat[9] = cDbSql.pTable.Rows[i].Field<string>("SaiyouMonth");
            cls.strDat[10] = cDbSql.pTable.Rows[i].Field<string>("PreYearDay");
            cls.strDat[11] = cDbSql.pTable.Rows[i].Field<string>("PreUsedDay");
            cls.strDat[12] = cDbSql.pTable.Rows[i].Field<string>("KurikosiDay");
            cls.strDat[13] = cDbSql.pTable.Rows[i].Field<string>("HonnenUsedDay");
            cls.strDat[14] = cDbSql.pTable.Rows[i].Field<string>("A");
            cls.strDat[15] = cDbSql.pTable.Rows[i].Field<string>("Flg");
            cls.strDat[16] = cDbSql.pTable.Rows[i].Field<string>("PreKoyomiYear");
            cls.strDat[17] = cDbSql.pTable.Rows[i].Field<string>("PrePreYearDay");
            cls.strDat[18] = cDbSql.pTable.Rows[i].Field<string>("PrePreUsedDay");
            cls.strDat[19] = cDbSql.pTable.Rows[i].Field<string>("PreKurikosiDay");
            cls.strDat[20] = cDbSql.pTable.Rows[i].Field<string>("PreHonnenUsedDay");
            rDat.Add(cls);
        }
        // Each ClsKurikosi has 30 slots, but only 0 to 20 are set here; 21 to 29 remain null
        // because Init is not called.
        return rDat;
     }
     #endregion

     #region 指定したListViewの子行を返す
     /// <summary>
     /// The ListViewItem is not read; a blank ClsKurikosi is appended to the list returned by
     /// GetDatas.
     /// </summary>
     public void CovListViewToCls(ListViewItem dat )
     {
         ClsKurikosi cls = new ClsKurikosi();

         ReturnDataList.Add(cls);
     }
     #endregion

     #region List返す
     /// <summary>
     /// The caller receives this instance's own list, not a copy, so items it adds or removes are
     /// seen by later GetDatas calls.
     /// </summary>
     public List<ClsKurikosi> GetDatas()
     {
         return ReturnDataList;
     }
     #endregion
   }
}
