/*
 * Reads the KinmuSeirisya table, whose rows hold No, CD and Name, into a list with one instance
 * per row. GetDbData builds the query and runs it through a ClsDbSql kept in a field.
 * SetDataToProperty then copies each row from that object's table into a new instance's three-slot
 * strDat. Set and GetDataList fill the same array from a comma-separated line and read it out as
 * an ArrayList.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using PrjStaff.Ini;

namespace PrjStaff.Lib {
  public class ClsKinmuSeiri {

    private ClsDbSql cDbSql; 
    public ClsIniSettings _appSettings { get; private set; }
    public string strTable = "KinmuSeirisya";
    private List<ClsJikanDayKansan> ReturnDataList;

    /// <summary>
    /// Slots 0 to 2 hold No, CD and Name, in the order SetDataToProperty writes them.
    /// </summary>
    public string[] strDat = new string[3];

    public void Set(string str)
    {
        // Replaces the array with the split result, so its length follows the number of
        // comma-separated fields.
        strDat = str.Split(',');
    }

    //コンストラクタ
    public ClsKinmuSeiri(ClsIniSettings appSettings)
    {
        _appSettings = appSettings;
        ReturnDataList = new List<ClsJikanDayKansan>();
    }
    /// <summary>
    /// Without settings, GetDbData throws when it builds the connection string.
    /// </summary>
    public ClsKinmuSeiri()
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
    public List<ClsKinmuSeiri> GetDbData(string sWhere="")
    {
        using (SQLiteConnection conn = new SQLiteConnection())
        {
            conn.ConnectionString = "Data Source=" + this._appSettings.GetDataSource();

            string strSql = "";

            strSql += "Select";
            strSql += " ifnull(No,'') as No";
            strSql += " ,ifnull(CD,'') as CD";
            strSql += " ,ifnull(Name,'') as Name";
            strSql += " From " + strTable;
            // The filter is appended directly after the table name and must start with a space.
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
                // Failure shows an error box and returns null, the same value that an empty result
                // gives.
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

    private List<ClsKinmuSeiri> SetDataToProperty()
    {
        // Stays null when the query returns no rows, so callers must check for null.
        List<ClsKinmuSeiri> rDat = null;

        int count = cDbSql.pTable.Rows.Count;
        if (count == 0)
        {
            return rDat;
        }

        //項目LISTのオブジェクトの値のセット
        rDat = new List<ClsKinmuSeiri>();
        for (int i = 0; i < count; i++)
        {
            // Each row becomes an instance without settings that only carries the three values.
            ClsKinmuSeiri cls = new ClsKinmuSeiri();
            cls.strDat[0] = cDbSql.pTable.Rows[i].Field<string>("No");
            cls.strDat[1] = cDbSql.pTable.Rows[i].Field<string>("CD");
            cls.strDat[2] = cDbSql.pTable.Rows[i].Field<string>("Name");
            rDat.Add(cls);
        }
        return rDat;
    }
    #endregion

   }
}
