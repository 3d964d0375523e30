/*
 * Loads rows of the FuyouDaichoC table from the SQLite file named by the settings and turns them
 * into ClsFuyouC records. GetDbData builds a select that maps each NULL to 0 or '' and runs it
 * through a ClsDbSql held in a field. SetDataToProperty then reads that object's pTable, so it
 * gives meaningful results only right after GetDbData's read. A second list, grown by
 * CovListViewToCls and returned by GetDatas, lives as long as the object.
 */
using PrjStaff.Ini;
using PrjStaff.Lib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace PrjStaff.Fuyo
{
    public class ClsFuyouCData
    {
        /// <summary>
        /// Replaced on each GetDbData call and read by SetDataToProperty, so it only ever holds the
        /// latest query's result.
        /// </summary>
        ClsDbSql cDbSql;
        /// <summary>
        /// Created empty in the constructor and never cleared; GetDatas hands out this same
        /// instance, so a caller's reference also sees records added later.
        /// </summary>
        List<ClsFuyouC> ReturnDataList;

        public ClsIniSettings _appSettings { get; private set; }

        string strTable = "FuyouDaichoC";

        public ClsFuyouCData(ClsIniSettings appSettings)
        {
            _appSettings = appSettings;
            ReturnDataList = new List<ClsFuyouC>();
        }

        /// <summary>
        /// データベースからデータを取得します。
        /// </summary>
        /// <param name="sWhere"></param>
        /// <returns></returns>
        public List<ClsFuyouC> GetDbData(string sWhere = "")
        {
            // A new connection is made and disposed on every call, so no connection outlives a
            // query.
            using (var conn = new SQLiteConnection())
            {
                // The path is read from the settings on each call, so a changed data source takes
                // effect on the next query.
                conn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();

                string s = "";
                s += "Select";
                s += " ifnull(No,0) as No";                  //連番（Autonumber）
                s += " ,ifnull(SyokuinName,'') as SyokuinName";
                s += " ,ifnull(SyokuinNo,'') as SyokuinNo";     //職員No
                s += " ,ifnull(SyokunenKubun,'') as SyokunenKubun";//職年区分
                s += " ,ifnull(HifuyousyaName,'') as HifuyousyaName";
                s += " ,ifnull(BirthdayWago,'') as BirthdayWago";
                s += " ,ifnull(BirthdayYMD,'') as BirthdayYMD";
                s += " ,ifnull(ZokugaraCD,0) as ZokugaraCD";
                s += " ,ifnull(Zokugara,'') as Zokugara";
                s += " ,ifnull(Nenrei,0) as Nenrei";
                s += " ,ifnull(YoSyoCyuKo,'') as YoSyoCyuKo";
                s += " ,ifnull(Gakunenn,'') as Gakunenn";
                s += " ,ifnull(FuyouTeateUM,'') as FuyouTeateUM";
                s += " ,ifnull(TokureiKyufuUM,'') as TokureiKyufuUM";
                s += " ,ifnull(Nenrei1,'') as Nenrei1";
                s += " ,ifnull(NobeTukiSu,'') as NobeTukiSu";
                s += " ,ifnull(SikyuTukiSu,'') as SikyuTukiSu";
                s += " ,ifnull(SikyuGaku,'') as SikyuGaku";
                s += " ,ifnull(SyometuWaYM,'') as SyometuWaYM";
                s += " ,ifnull(SyometuYM,'') as SyometuYM";
                s += " ,ifnull(SyometuMoney,'') as SyometuMoney";
                s += " ,ifnull(Flg,'') as Flg";
                s += " ,ifnull(SyokuCD,0) as SyokuCD";

                s += " From " + strTable;
                // sWhere is appended exactly as given, so a non-empty value must begin with a
                // space, e.g. " Where SyokuCD = 1"; the default empty string selects the whole
                // table.
                s += sWhere;

                try
                {
                    // Any exception while querying or mapping shows an error box and returns null,
                    // the same value an empty result gives, so callers must handle null before
                    // using the list.
                    cDbSql = new ClsDbSql(s);
                    cDbSql.pConn = conn;
                    cDbSql.read();
                    return SetDataToProperty();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("データ取得に失敗しました。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
        }

        List<ClsFuyouC> SetDataToProperty()
        {
            List<ClsFuyouC> tmpList = null;
            int DataCount = cDbSql.pTable.Rows.Count;

            // Zero rows yields null rather than an empty list.
            if (DataCount == 0) return tmpList;

            // Each row becomes one record whose strDat index matches the column's position in the
            // select, except where gaps are left.
            tmpList = new List<ClsFuyouC>();

            for (int i = 0; i < DataCount; i++)
            {
                ClsFuyouC tmp = new ClsFuyouC();

                // No, ZokugaraCD, Nenrei and SyokuCD are read as long, so these columns must hold
                // integers; ifnull gives 0 for a NULL there, as a '' would make Field<long> throw.
                tmp.strDat[0] = cDbSql.pTable.Rows[i].Field<long>("No").ToString();
                tmp.strDat[1] = cDbSql.pTable.Rows[i].Field<string>("SyokuinName");
                tmp.strDat[2] = cDbSql.pTable.Rows[i].Field<string>("SyokuinNo");
                tmp.strDat[3] = cDbSql.pTable.Rows[i].Field<string>("SyokunenKubun");

                tmp.strDat[4] = cDbSql.pTable.Rows[i].Field<string>("HifuyousyaName");
                tmp.strDat[5] = cDbSql.pTable.Rows[i].Field<string>("BirthdayWago");
                tmp.strDat[6] = cDbSql.pTable.Rows[i].Field<string>("BirthdayYMD");
                tmp.strDat[7] = cDbSql.pTable.Rows[i].Field<long>("ZokugaraCD").ToString();
                tmp.strDat[8] = cDbSql.pTable.Rows[i].Field<string>("Zokugara");
                tmp.strDat[9] = cDbSql.pTable.Rows[i].Field<long>("Nenrei").ToString();
                tmp.strDat[10] = cDbSql.pTable.Rows[i].Field<string>("YoSyoCyuKo");
                tmp.strDat[11] = cDbSql.pTable.Rows[i].Field<string>("Gakunenn");
                tmp.strDat[12] = cDbSql.pTable.Rows[i].Field<string>("FuyouTeateUM");
                tmp.strDat[13] = cDbSql.pTable.Rows[i].Field<string>("TokureiKyufuUM");

                // Index 14 is never assigned here, so it stays null in every loaded record.
                tmp.strDat[15] = cDbSql.pTable.Rows[i].Field<string>("Nenrei1");
                tmp.strDat[16] = cDbSql.pTable.Rows[i].Field<string>("NobeTukiSu");
                tmp.strDat[17] = cDbSql.pTable.Rows[i].Field<string>("SikyuTukiSu");
                tmp.strDat[18] = cDbSql.pTable.Rows[i].Field<string>("SikyuGaku");
                tmp.strDat[19] = cDbSql.pTable.Rows[i].Field<string>("SyometuWaYM");
                tmp.strDat[20] = cDbSql.pTable.Rows[i].Field<string>("SyometuYM");
                tmp.strDat[21] = cDbSql.pTable.Rows[i].Field<string>("SyometuMoney");

                tmp.strDat[22] = cDbSql.pTable.Rows[i].Field<string>("Flg");
                tmp.strDat[23] = cDbSql.pTable.Rows[i].Field<long>("SyokuCD").ToString();
                tmpList.Add(tmp);
            }
            return tmpList;
        }

        /// <summary>
        /// データリストに追加する。（ClsFuyouC）
        /// </summary>
        /// <param name="dat"></param>
        public void CovListViewToCls(ListViewItem dat)
        {
            // The appended record has all 24 entries null, and it lands in the list that GetDatas
            // returns.
            ClsFuyouC tmp = new ClsFuyouC();

            ReturnDataList.Add(tmp);
        }

        /// <summary>
        /// データリストを返却する。
        /// </summary>
        /// <returns></returns>
        public List<ClsFuyouC> GetDatas()
        {
            return ReturnDataList;
        }
    }
}
