/*
 * Reads the JikankyuDayKansan table, whose rows hold a number, an hour and a minute, and converts
 * the row numbered 1 into a count of hours. GetDbData builds the query and runs it through a
 * ClsDbSql kept in a field. SetDataToProperty then copies each row into a new instance with its
 * three values in strDat. GetData sits on top of these and builds its own instance from the
 * settings passed in, so it works even when called on an instance made without settings.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using PrjStaff.Ini;
using RenvaRel.SYS;

namespace PrjStaff.Lib {
  public class ClsJikanDayKansan {

    private ClsDbSql cDbSql; 
    public ClsIniSettings _appSettings { get; private set; }
    public string strTable = "JikankyuDayKansan";
    private List<ClsJikanDayKansan> ReturnDataList;

    /// <summary>
    /// Slots 0, 1 and 2 hold No, TimeHour and TimeMinute.
    /// </summary>
    public string[] strDat = new string[3];

    public void Set(string str)
    {
        // Replaces the array with the split result, so its length follows the input rather than
        // staying at three.
        strDat = str.Split(',');
    }

    //コンストラクタ
    public ClsJikanDayKansan(ClsIniSettings appSettings)
    {
        _appSettings = appSettings;
        ReturnDataList = new List<ClsJikanDayKansan>();
    }
    public ClsJikanDayKansan()
    { }


    //オブジェクトを配列に返す
    public ArrayList GetDataList()
    {
      ArrayList rDat = new ArrayList();
      foreach (string dat in strDat)
      {
        rDat.Add(dat);
      }
      return rDat;
    }
     
     #region DBデータの取得
    /// <summary>
    /// 指定したデータベースから各項目を取得し値のLIST返す
    /// </summary>
    /// <returns>各項目の用紙情報のLIST</returns>
    public List<ClsJikanDayKansan> GetDbData(string sWhere="")
    {
        using (SQLiteConnection conn = new SQLiteConnection())
        {
            conn.ConnectionString = "Data Source=" + this._appSettings.GetDataSource();

            string strSql = "";

            strSql += "Select";
            strSql += " ifnull(No,'') as No";
            strSql += " ,ifnull(TimeHour,'') as TimeHour";
            strSql += " ,ifnull(TimeMinute,'') as TimeMinute";
            strSql += " From " + strTable;
            // sWhere is appended right after the table name, so it must begin with a space.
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
                // A failure shows an error box and returns null, which is also what zero matching
                // rows give.
                MessageBox.Show(
                    "データ取得に失敗しました。\n" + ex.Message
                    , "エラー"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error
                );
                return null;
            }
        }
    }

    private List<ClsJikanDayKansan> SetDataToProperty()
    {
        // Stays null, not an empty list, when no rows match.
        List<ClsJikanDayKansan> rDat = null;

        int count = cDbSql.pTable.Rows.Count;
        if (count == 0)
        {
            return rDat;
        }

        //項目LISTのオブジェクトの値のセット
        rDat = new List<ClsJikanDayKansan>();
        for (int i = 0; i < count; i++)
        {
            ClsJikanDayKansan cls = new ClsJikanDayKansan();
            cls.strDat[0] = cDbSql.pTable.Rows[i].Field<string>("No");
            cls.strDat[1] = cDbSql.pTable.Rows[i].Field<string>("TimeHour");
            cls.strDat[2] = cDbSql.pTable.Rows[i].Field<string>("TimeMinute");
            rDat.Add(cls);
        }
        return rDat;
    }
    #endregion

    #region データを時間で取得する
    public double GetData(ClsIniSettings appSettings)
    {
        try
        {
            ClsJikanDayKansan clsJikanDayKansan = new ClsJikanDayKansan(appSettings);

            // Only rows with No = 1 are asked for; if several match, the first one returned is
            // used.
            List<ClsJikanDayKansan> LstItems = clsJikanDayKansan.GetDbData( " WHERE No = 1 " );
            if (LstItems != null && LstItems.Count > 0)
            {
                ClsJikanDayKansan cls = LstItems[0];//リストの1行目
                // Slot 1 is the hour and slot 2 the minute, both converted through
                // ClsValue.StrToDouble.
                double dHour = ClsValue.StrToDouble(cls.strDat[1]);
                double dMinute = ClsValue.StrToDouble(cls.strDat[2]);

                // Minutes become a fraction of an hour: 7 hours and 45 minutes give 7 + 45/60 =
                // 7.75.
                return dHour + (dMinute / 60);//時間を返す
            }
        }
        catch (Exception)
        {
            // Reached for errors outside GetDbData's own handler, such as null settings when the
            // connection string is built.
            MessageBox.Show("データベース検索中にエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 0;
        }
        // Reached when GetDbData returned null or no rows. After a query failure, GetDbData has
        // already shown its own error box, so 0 comes back without a second one.
        return 0;
    }
    #endregion

   }
}
