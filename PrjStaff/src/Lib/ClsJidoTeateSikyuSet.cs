/*
 * Reads rows of the JidoTeateSikyuGakuSet table from the SQLite database named by the settings and
 * turns each row into an instance that holds its six columns as strings. GetDbData builds the
 * query and runs it through a ClsDbSql kept in a field. SetDataToProperty then copies each row of
 * that object's table into a new instance. Instances can also be filled from one comma-separated
 * line with Set and read back in order through GetDataList.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using PrjStaff.Ini;

namespace PrjStaff.Lib {
  public class ClsJidoTeateSikyuSet {

    private ClsDbSql cDbSql; 
    public ClsIniSettings _appSettings { get; private set; }
    /// <summary>
    /// The table name is inserted into the query text exactly as it is.
    /// </summary>
    public string strTable = "JidoTeateSikyuGakuSet";
    private List<ClsJidoTeateSikyuSet> ReturnDataList;

    /// <summary>
    /// Slots 0 to 5 hold No and then columns A to E, in the order SetDataToProperty writes them.
    /// </summary>
    public string[] strDat = new string[6];

    public void Set(string str)
    {
        // Replaces the six-slot array with the split result, so its length becomes the number of
        // comma-separated fields: "1,2" gives two slots.
        strDat = str.Split(',');
    }

    //コンストラクタ
    public ClsJidoTeateSikyuSet(ClsIniSettings appSettings)
    {
        _appSettings = appSettings;
        ReturnDataList = new List<ClsJidoTeateSikyuSet>();
    }
    /// <summary>
    /// Instances made here have no settings and no ReturnDataList. GetDbData on them throws when it
    /// reads the data source, and GetDatas returns null.
    /// </summary>
    public ClsJidoTeateSikyuSet()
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
    public List<ClsJidoTeateSikyuSet> GetDbData(string sWhere="")
    {
        using (SQLiteConnection conn = new SQLiteConnection())
        {
            conn.ConnectionString = "Data Source=" + this._appSettings.GetDataSource();

            string strSql = "";

            strSql += "Select";
            // ifnull turns a NULL cell into an empty string before the row is copied.
            strSql += " ifnull(No,'') as No";
            strSql += " ,ifnull(A,'') as A";
            strSql += " ,ifnull(B,'') as B";
            strSql += " ,ifnull(C,'') as C";
            strSql += " ,ifnull(D,'') as D";
            strSql += " ,ifnull(E,'') as E";
            strSql += " From " + strTable;
            // sWhere is appended right after the table name with no separator, so a non-empty
            // filter must start with a space, as in " WHERE No = 1 ".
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
                // A failure while reading or copying shows an error box and returns null. Zero
                // rows also give null, so callers cannot tell the two apart.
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

    private List<ClsJidoTeateSikyuSet> SetDataToProperty()
    {
        // Stays null when the query found no rows, so callers must check for null rather than for
        // an empty list.
        List<ClsJidoTeateSikyuSet> rDat = null;

        int count = cDbSql.pTable.Rows.Count;
        if (count == 0)
        {
            return rDat;
        }

        //項目LISTのオブジェクトの値のセット
        rDat = new List<ClsJidoTeateSikyuSet>();
        for (int i = 0; i < count; i++)
        {
            // Each row becomes a parameterless instance, so the returned items carry data only and
            // have no settings of their own.
            ClsJidoTeateSikyuSet cls = new ClsJidoTeateSikyuSet();
            cls.strDat[0] = cDbSql.pTable.Rows[i].Field<string>("No");
            cls.strDat[1] = cDbSql.pTable.Rows[i].Field<string>("A");
            cls.strDat[2] = cDbSql.pTable.Rows[i].Field<string>("B");
            cls.strDat[3] = cDbSql.pTable.Rows[i].Field<string>("C");
            cls.strDat[4] = cDbSql.pTable.Rows[i].Field<string>("D");
            cls.strDat[5] = cDbSql.pTable.Rows[i].Field<string>("E");
            rDat.Add(cls);
        }
        return rDat;
    }
    #endregion
     
     
     
     #region List返す
     public List<ClsJidoTeateSikyuSet> GetDatas()
     {
         // Returns the list created by the settings constructor; GetDbData hands its results back
         // directly and does not store them here.
         return ReturnDataList;
     }
     #endregion
   }
}
