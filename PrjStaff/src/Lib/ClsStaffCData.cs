/*
 * Reads staff-register rows from the SQLite table SyokuinDaichoC and turns each row into a
 * ClsStaffC record. A ClsStaffC record stores every field as a string at a fixed index. GetDbData
 * and GetDbDataB both run the query through ClsDbSql and keep it in the cDbSql field.
 * SetDataToProperty then maps the resulting table into records, so it depends on a query having
 * just been read. A ClsStaffC record can also be filled from a comma-separated line, a string
 * array or a grid row, and written back to a grid row. It also calculates years of service and
 * packs or unpacks "code:name" pairs for combo boxes. The list classes load one record per line
 * from a file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using RenvaRel.SYS;

using PrjStaff.Ini;
using PrjStaff.Lib;

namespace PrjStaff.Lib
{
    public class ClsStaffCData
    {
        /// <summary>
        /// Shared between the query methods and SetDataToProperty; each query replaces it with a
        /// new ClsDbSql, so its table always holds the rows from the latest call.
        /// </summary>
        private ClsDbSql cDbSql;
        public ClsIniSettings _appSettings { get; private set; }

        /// <summary>
        /// Built up by CovListViewToCls and handed out as the same instance by GetDatas, so callers
        /// see and can change its contents.
        /// </summary>
        private List<ClsStaffC> ReturnDataList;
                                      
        private string strTable = "SyokuinDaichoC";
                                      
        #region コンストラクタ
        public ClsStaffCData(ClsIniSettings appSettings)
        {
            _appSettings = appSettings;
            ReturnDataList = new List<ClsStaffC>();
        }
        #endregion

        #region DBからのデータ取得
        /// <summary>
        /// SQLiteからのデータ取得
        /// </summary>
        /// <param name="sWhere"></param>
        /// <returns></returns>
        public List<ClsStaffC> GetDbData(string sWhere = "")
        {
            using (SQLiteConnection conn = new SQLiteConnection())
            {
                // The connection is only configured here and handed to ClsDbSql through pConn; it
                // is disposed when the using block ends.
                conn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();

                string strSQL = "";
                // ifnull turns NULL into '' (or '0' for Nenrei, 0 for the other number columns), so
                // the reads in SetDataToProperty get text or numbers rather than DBNull.
                strSQL += "Select";
                strSQL += " ifnull(No,0) as No";
                strSQL += " ,ifnull(SyokuCD,0) as SyokuCD";
                strSQL += " ,ifnull(SyokuMei,'') as SyokuMei";
                strSQL += " ,ifnull(SyokuinNo,'') as SyokuinNo";
                strSQL += " ,ifnull(SyokuinName,'') as SyokuinName";
                strSQL += " ,ifnull(Syokunenkubun,'') as Syokunenkubun";
                strSQL += " ,ifnull(SyokuinKana,'') as SyokuinKana";
                strSQL += " ,ifnull(BirthdayWago,'') as BirthdayWago";
                strSQL += " ,ifnull(BirthdayYMD,'') as BirthdayYMD";
                strSQL += " ,ifnull(Nenrei, '0' ) as Nenrei";
                strSQL += " ,ifnull(KyoukaCD,0) as KyoukaCD";
                strSQL += " ,ifnull(TantoKyouka,'') as TantoKyouka";
                strSQL += " ,ifnull(BunsyouCD,0) as BunsyouCD";
                strSQL += " ,ifnull(Bunsyou,'') as Bunsyou";
                strSQL += " ,ifnull(KumiJun,'') as KumiJun";
                strSQL += " ,ifnull(ClassTannin,'') as ClassTannin";
                strSQL += " ,ifnull(SainenWago,'') as SainenWago";
                strSQL += " ,ifnull(SainenYMD,'') as SainenYMD";
                strSQL += " ,ifnull(KinzokuNensu,0) as KinzokuNensu";
                strSQL += " ,ifnull(KonenWago,'') as KonenWago";
                strSQL += " ,ifnull(KonenYMD,'') as KonenYMD";
                strSQL += " ,ifnull(GenzaiKonensu,0) as GenzaiKonensu";
                strSQL += " ,ifnull(PostCD,'') as PostCD";
                strSQL += " ,ifnull(Address,'') as Address";
                strSQL += " ,ifnull(Tel,'') as Tel";
                strSQL += " ,ifnull(Money,'') as Money";
                strSQL += " ,ifnull(License,'') as License";
                strSQL += " ,ifnull(A,'') as A";
                strSQL += " ,ifnull(B,'') as B";
                strSQL += " ,ifnull(Flg,'') as Flg";
                strSQL += " ,ifnull(Groupe,'') as Groupe";
                strSQL += " ,ifnull(Katei,'') as Katei";
                strSQL += " ,ifnull(GakkaCD,0) as GakkaCD";
                strSQL += " ,ifnull(Gakka,'') as Gakka";
                strSQL += " ,ifnull(Gakunen,'') as Gakunen";
                strSQL += " ,ifnull(Class,'') as Class";
                strSQL += " ,ifnull(YukoKigenGengo,'') as YukoKigenGengo";
                strSQL += " ,ifnull(YukoKigen,'') as YukoKigen";
                strSQL += " ,ifnull(Etc,'') as Etc";
                strSQL += " ,ifnull(NenreiW,'') as NenreiW";
                strSQL += " ,ifnull(KinzokuNenW,'') as KinzokuNenW";
                strSQL += " ,ifnull(GenzaikonenW,'') as GenzaikonenW";
                strSQL += " ,ifnull(FlgA,'') as FlgA";
                strSQL += " ,ifnull(FlgB,'') as FlgB";
                strSQL += " ,ifnull(KyusyokuFlg,'') as KyusyokuFlg";
                strSQL += " ,ifnull(TennyuFlg,'') as TennyuFlg";
                strSQL += " ,ifnull(PrintFlg1,'') as PrintFlg1";
                strSQL += " ,ifnull(PrintFlg2,'') as PrintFlg2";
                strSQL += " ,ifnull(PrintFlg3,'') as PrintFlg3";
                strSQL += " ,ifnull(PrintFlg4,'') as PrintFlg4";
                strSQL += " ,ifnull(PrintFlg5,'') as PrintFlg5";
                strSQL += " ,ifnull(KinmuJyokyoFlg,'') as KinmuJyokyoFlg";
                strSQL += " ,ifnull(KateiCD,0) as KateiCD";
                strSQL += " From " + strTable;
                // sWhere is appended straight after the table name, so it must begin with a space,
                // such as " Where No = 1"; the default "" reads every row.
                strSQL += sWhere;

                try
                {
                    //SQL実行
                    cDbSql = new ClsDbSql(strSQL);
                    cDbSql.pConn = conn;
                    cDbSql.read();

                    //変数に取得
                    return SetDataToProperty();
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("データ取得に失敗しました。\n" + Ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // null comes back both on failure here and when no row matches, so callers
                    // cannot tell the two apart by the result alone.
                    return null;
                }
            }
        }
        /// <summary>
        /// Same as GetDbData but selects every column without the ifnull defaults; a NULL column
        /// is read as "".
        /// </summary>
        public List<ClsStaffC> GetDbDataB(string sWhere = "")
        {
            using (SQLiteConnection conn = new SQLiteConnection())
            {
                conn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();

                string strSQL = "";
                strSQL += "Select";
                strSQL += " *";
                strSQL += " From " + strTable;
                strSQL += sWhere;

                try
                {
                    //SQL実行
                    cDbSql = new ClsDbSql(strSQL);
                    cDbSql.pConn = conn;
                    cDbSql.read();
                    foreach (DataRow dr in cDbSql.pTable.Rows)
                    {
                        foreach (DataColumn dc in cDbSql.pTable.Columns)
                        {
                            // Only text columns are replaced; a NULL in a numeric column stays
                            // DBNull, and the indexer-plus-ToString reads in SetDataToProperty
                            // turn it into "".
                            if (dc.DataType == typeof(string) && dr.IsNull(dc)) dr[dc] = "";
                        }
                    }

                    //変数に取得
                    return SetDataToProperty();
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("データ取得に失敗しました。\n" + Ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
        }

        /// <summary>
        /// DataTableよりプロパティをセット
        /// </summary>
        /// <returns></returns>
        private List<ClsStaffC> SetDataToProperty()
        {
            // Kept null when there are no rows, so an empty result is null rather than an empty
            // list.
            List<ClsStaffC> ret = null;

            //戻り値の項目数を用意
            int retMax = cDbSql.pTable.Rows.Count;

            if (retMax == 0)
            {
                return ret;
            }

            //戻り値宣言
            ret = new List<ClsStaffC>();

            for (int i = 0; i < retMax; i++)
            {
                ClsStaffC cDat = new ClsStaffC();

                // Numeric columns such as No, SyokuCD, Nenrei, KyoukaCD and the other CD or year
                // counts are read with the indexer and ToString. Field<string> is used only for
                // text columns, because it needs the value to already be a string.
                cDat.strDat[0] = cDbSql.pTable.Rows[i]["No"].ToString();
                cDat.strDat[1] = cDbSql.pTable.Rows[i]["SyokuCD"].ToString();
                cDat.strDat[2] = cDbSql.pTable.Rows[i].Field<string>("SyokuMei");
                cDat.strDat[3] = cDbSql.pTable.Rows[i].Field<string>("SyokuinNo");
                cDat.strDat[4] = cDbSql.pTable.Rows[i].Field<string>("SyokuinName");
                cDat.strDat[5] = cDbSql.pTable.Rows[i].Field<string>("Syokunenkubun");
                cDat.strDat[6] = cDbSql.pTable.Rows[i].Field<string>("SyokuinKana");
                cDat.strDat[7] = cDbSql.pTable.Rows[i].Field<string>("BirthdayWago");
                cDat.strDat[8] = cDbSql.pTable.Rows[i].Field<string>("BirthdayYMD");
                cDat.strDat[9] = cDbSql.pTable.Rows[i]["Nenrei"].ToString();
                cDat.strDat[10] = cDbSql.pTable.Rows[i]["KyoukaCD"].ToString();
                cDat.strDat[11] = cDbSql.pTable.Rows[i].Field<string>("TantoKyouka");
                cDat.strDat[12] = cDbSql.pTable.Rows[i]["BunsyouCD"].ToString();
                cDat.strDat[13] = cDbSql.pTable.Rows[i].Field<string>("Bunsyou");
                cDat.strDat[14] = cDbSql.pTable.Rows[i].Field<string>("KumiJun");
                cDat.strDat[15] = cDbSql.pTable.Rows[i].Field<string>("ClassTannin");
                cDat.strDat[16] = cDbSql.pTable.Rows[i].Field<string>("SainenWago");
                cDat.strDat[17] = cDbSql.pTable.Rows[i].Field<string>("SainenYMD");
                cDat.strDat[18] = cDbSql.pTable.Rows[i]["KinzokuNensu"].ToString();
                cDat.strDat[19] = cDbSql.pTable.Rows[i].Field<string>("KonenWago");
                cDat.strDat[20] = cDbSql.pTable.Rows[i].Field<string>("KonenYMD");
                cDat.strDat[21] = cDbSql.pTable.Rows[i]["GenzaiKonensu"].ToString();
                cDat.strDat[22] = cDbSql.pTable.Rows[i].Field<string>("PostCD");
                cDat.strDat[23] = cDbSql.pTable.Rows[i].Field<string>("Address");
                cDat.strDat[24] = cDbSql.pTable.Rows[i].Field<string>("Tel");
                cDat.strDat[25] = cDbSql.pTable.Rows[i].Field<string>("Money");
                cDat.strDat[26] = cDbSql.pTable.Rows[i].Field<string>("License");
                cDat.strDat[27] = cDbSql.pTable.Rows[i].Field<string>("A");
                cDat.strDat[28] = cDbSql.pTable.Rows[i].Field<string>("B");
                cDat.strDat[29] = cDbSql.pTable.Rows[i].Field<string>("Flg");
                cDat.strDat[30] = cDbSql.pTable.Rows[i].Field<string>("Groupe");
                cDat.strDat[31] = cDbSql.pTable.Rows[i].Field<string>("Katei");
                cDat.strDat[32] = cDbSql.pTable.Rows[i]["GakkaCD"].ToString();
                cDat.strDat[33] = cDbSql.pTable.Rows[i].Field<string>("Gakka");
                cDat.strDat[34] = cDbSql.pTable.Rows[i].Field<string>("Gakunen");
                cDat.strDat[35] = cDbSql.pTable.Rows[i].Field<string>("Class");
                cDat.strDat[36] = cDbSql.pTable.Rows[i].Field<string>("YukoKigenGengo");
                cDat.strDat[37] = cDbSql.pTable.Rows[i].Field<string>("YukoKigen");
                cDat.strDat[38] = cDbSql.pTable.Rows[i].Field<string>("Etc");
                cDat.strDat[39] = cDbSql.pTable.Rows[i].Field<string>("NenreiW");
                cDat.strDat[40] = cDbSql.pTable.Rows[i].Field<string>("KinzokuNenW");
                cDat.strDat[41] = cDbSql.pTable.Rows[i].Field<string>("GenzaikonenW");
                cDat.strDat[42] = cDbSql.pTable.Rows[i].Field<string>("FlgA");
                cDat.strDat[43] = cDbSql.pTable.Rows[i].Field<string>("FlgB");
                cDat.strDat[44] = cDbSql.pTable.Rows[i].Field<string>("KyusyokuFlg");
                cDat.strDat[45] = cDbSql.pTable.Rows[i].Field<string>("TennyuFlg");
                cDat.strDat[46] = cDbSql.pTable.Rows[i].Field<string>("PrintFlg1");
                cDat.strDat[47] = cDbSql.pTable.Rows[i].Field<string>("PrintFlg2");
                cDat.strDat[48] = cDbSql.pTable.Rows[i].Field<string>("PrintFlg3");
                cDat.strDat[49] = cDbSql.pTable.Rows[i].Field<string>("PrintFlg4");
                cDat.strDat[50] = cDbSql.pTable.Rows[i].Field<string>("PrintFlg5");
                cDat.strDat[51] = cDbSql.pTable.Rows[i].Field<string>("KinmuJyokyoFlg");
                // Indexes 0 to 52 are filled here; index 53 of the 54-entry array is not assigned
                // by this method.
                cDat.strDat[52] = cDbSql.pTable.Rows[i]["KateiCD"].ToString();

                ret.Add(cDat);
            }
            return ret;
        }

        #endregion
        #region 取得
        /// <summary>
        /// Each call appends one new ClsStaffC to ReturnDataList; the values in dat are not read.
        /// </summary>
        public void CovListViewToCls(ListViewItem dat)
        {
            ClsStaffC stf = new ClsStaffC();
            
            ReturnDataList.Add(stf);
        }
        #endregion
        /// <summary>
        /// スタッフデータを返します
        /// </summary>
        /// <returns></returns>
        public List<ClsStaffC> GetDatas()
        {
            return ReturnDataList;
        }
    }

    #region 共通データ
    /// <summary>
    /// 共通フォーマット
    /// </summary>
    public class ClsStaffC
    {
        /// <summary>
        /// Sized from ctMax (54); Set(string) can replace it with an array of a different length.
        /// </summary>
        public string[] strDat = new string[ctMax];
        private RenvaRel.YMD.ClsWagoBList cWagoList = new RenvaRel.YMD.ClsWagoBList();

        static int ctMax = 54;
        /// <summary>
        /// データ初期化
        /// </summary>
        public void Init()
        {
            //初期化を行う
            for (int i = 0; i < ctMax; i++)
            {
                // Puts "" in every slot so values past the copied range read as empty rather than
                // null.
                strDat[i] = "";
			}
        }

        public void Set(string str)
        {
            // The array becomes exactly as long as the number of comma fields in the line. A line
            // with 30 fields leaves 30 entries, and any later access to index 30 or above throws.
            strDat = str.Split(new char[] { ',' });
        }
        public void Set(string[] str)
        {
            //初期化
            Init();
            int max = str.Length;
            // At most indexes 0 to 52 are copied; a 60-item array loses items 53 to 59, and index
            // 53 stays "" from Init.
            if (max > 53) max = 53;
            for (int i = 0; i < max; i++)
            {
                strDat[i] = str[i];
            }
        }
        public void Set(DataGridViewRow DgvDat)
        {
            //初期化
            Init();
            int max = DgvDat.Cells.Count;
            if (max > 53) max = 53;
            for (int i = 0; i < max; i++)
            {
                // Every cell must hold a non-null Value, or ToString throws; as above, only the
                // first 53 cells are read.
                strDat[i] = DgvDat.Cells[i].Value.ToString();
            }
        }
        public DataGridViewRow SetDgvDat(DataGridViewRow DgvDat)
        {
            int max = DgvDat.Cells.Count;
            if (max > 53) max = 53;
            for (int i = 0; i < max; i++)
            {
                // Cells typed Int64 get the text converted through ClsValue.StrToInt, while all
                // other cells receive the string unchanged. The row passed in is modified and also
                // returned.
                if (DgvDat.Cells[i].ValueType.ToString().Equals("System.Int64"))
                {
                    DgvDat.Cells[i].Value = RenvaRel.SYS.ClsValue.StrToInt(strDat[i]);
                }
                else
                {
                    DgvDat.Cells[i].Value = strDat[i];
                }
            }

            return DgvDat;
        }
        /// <summary>
        /// データ指定で値をセットします
        /// </summary>
        /// <param name="no">インデックス</param>
        /// <param name="str">セット値</param>
        public void Set(int no, string str)
        {
            strDat[no] = str;
        }
        /// <summary>
        /// コンボボックスデータをセットします
        /// </summary>
        /// <param name="no"></param>
        /// <param name="str"></param>
        public void SetCmb(int no, string str)
        {
            //初期化
            strDat[no] = "0";
            // Reset first so an empty input leaves code "0" and name "".
            strDat[no + 1] = "";

            if (str.Length == 0)
            {
                return;
            }

            // "12:Kokugo" gives code "12" at no and "Kokugo" at no + 1. "12" alone gives code "12"
            // and leaves the name as "". Text after a second colon is dropped.
            string[] dat = str.Split(new char[] { ':' });
            strDat[no] = dat[0];
            if (dat.Length > 1)
            {
                strDat[no + 1] = dat[1];
            }
        }
        /// <summary>
        /// Same parsing as SetCmb(int, string), for pairs whose code and name slots are not
        /// adjacent, such as 52 and 31 used by GetKatei.
        /// </summary>
        public void SetCmb(int noA, int noB, string str)
        {
            //初期化
            strDat[noA] = "0";
            strDat[noB] = "";

            if (str.Length == 0)
            {
                return;
            }

            string[] dat = str.Split(new char[] { ':' });
            strDat[noA] = dat[0];
            if (dat.Length > 1)
            {
                strDat[noB] = dat[1];
            }
        }
        public void SetYMD(int no, string str)
        {
            strDat[no] = str;
        }

        #region 年数計算
        /// <summary>
        ///年数、入職年数を計算する
        /// </summary>
        public void CalcYear()
        {
            CalcKinmuYear();
            CalcGenkoYear();
        }

        /// <summary>
        /// Reads the date text at index 17 (SainenYMD in the database mapping) and writes the
        /// elapsed years to index 18 (KinzokuNensu).
        /// </summary>
        public void CalcKinmuYear()
        {
            RenvaRel.YMD.ClsYMD cYmd = new RenvaRel.YMD.ClsYMD();
            string strKijun = strDat[17];
            int tmpYear = 0;
            // Text of 8 characters or fewer, including "", yields 0. Longer text must be parseable
            // by DateTime.Parse, otherwise it throws.
            if (strKijun.Length > 8)
            {
                DateTime today = DateTime.Today;
                DateTime tmpDay = DateTime.Parse(strKijun);
                tmpYear = cYmd.GetElapsedYears(tmpDay, today);
            }
            strDat[18] = tmpYear.ToString();
        }
        /// <summary>
        /// Same calculation from index 20 (KonenYMD) into index 21 (GenzaiKonensu).
        /// </summary>
        public void CalcGenkoYear()
        {
            RenvaRel.YMD.ClsYMD cYmd = new RenvaRel.YMD.ClsYMD();
            string strKijun = strDat[20] ;
            int tmpYear = 0;
            if (strKijun.Length > 8)
            {
                
                DateTime today = DateTime.Today;
                DateTime tmpDay = DateTime.Parse(strKijun);
                tmpYear = cYmd.GetElapsedYears(tmpDay, today);
            }
            strDat[21] = tmpYear.ToString();
        }

        public string GetSyokuMei()
        {
            // Builds "code:name" in the same form SetCmb parses, so SetCmb(1, GetSyokuMei())
            // writes the same pair back.
            return string.Format("{0}:{1}", strDat[1], strDat[2]);
        }

        public string GetKyouka()
        {
            return string.Format("{0}:{1}", strDat[10], strDat[11]);
        }
        
        public string GetGakka()
        {
            return string.Format("{0}:{1}", strDat[32],strDat[33]);
        }
        public string GetBunsyou()
        {
            return string.Format("{0}:{1}", strDat[12], strDat[13]);
        }

        public string GetKatei()
        {
            // The code comes from index 52 (KateiCD) and the name from index 31 (Katei), matching
            // the non-adjacent form of SetCmb.
            return string.Format("{0}:{1}", strDat[52], strDat[31]);
        }

        #endregion

        /// <summary>
        /// 全てのセルを文字で返す
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList GetDataList()
        {
            System.Collections.ArrayList allDat = new System.Collections.ArrayList();
            // Returns indexes 0 to 52 only. It throws if strDat has fewer than 53 entries, which
            // can happen after Set(string).
            for (int i = 0; i < 53; i++)
            {
                allDat.Add(strDat[i]);
            }
            return allDat;
        }
        /// <summary>
        /// 指定データと比較して変更があるか確認する
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>変更ありならtrue</returns>
        public bool ChkChanged(ClsStaffC obj)
        {
            //全てのデータを確認
            int max = strDat.Length;
            // Starts at index 1, so a difference only in index 0 (No) is not reported. A null and
            // a "" in the same slot count as a change.
            for (int i = 1; i < max; i++)
            {
                // obj must have at least as many entries as this record, or the comparison throws.
                if (!string.Equals(strDat[i], obj.strDat[i])) return true;
            }

            // Only reached when every compared slot is equal.
            return false;//未検出
        }
    }
    /// <summary>
    /// スタッフデータを配列で管理
    /// </summary>
    public class ClsStaffCList : System.Collections.ArrayList
    {
        /// <summary>
        /// Clears all records; Load appends without clearing, so call this first to avoid
        /// duplicates.
        /// </summary>
        public void Init()
        {
            this.Clear();
        }
        public void Load(string strFlnm)
        {
            foreach (string str in RenvaRel.SYS.ClsSystem.GetStringData(0, strFlnm))
            {
                ClsStaffC dat = new ClsStaffC();
                // Each line is split on commas by ClsStaffC.Set(string), so a record's array
                // length follows that line's field count.
                dat.Set(str);
                this.Add(dat);
            }
        }
    }
    #endregion
    #region 共通フォーマット 職員台帳代表者データ
    /// <summary>
    /// 共通フォーマット
    /// </summary>
    public class ClsStaff
    {
        /// <summary>
        /// Fixed at 55 entries. Set(string[]) leaves any slot past the input's length at its
        /// previous value, which is null on a new instance.
        /// </summary>
        public string[] strDat = new string[55];

        private RenvaRel.YMD.ClsWagoBList cWagoList = new RenvaRel.YMD.ClsWagoBList();
        public void Set(string str)
        {
            strDat = str.Split(new char[] { ',' });
        }
        public void Set(string[] str)
        {
            int max = str.Length;
            if (max > 55) max = 55;
            for (int i = 0; i < max; i++)
            {
                strDat[i] = str[i];
            }

            cWagoList.Init();
            // After the copy, the values at indexes 11, 23 and 29 are converted in place by
            // GetSeireki; the rest keep their text as given.
            strDat[11] = cWagoList.GetSeireki(strDat[11]);
            strDat[23] = cWagoList.GetSeireki(strDat[23]);
            strDat[29] = cWagoList.GetSeireki(strDat[29]);
        }
    }
    /// <summary>
    /// 職員台帳代表者データを配列で管理
    /// </summary>
    public class ClsStaffList : System.Collections.ArrayList
    {
        public void Init()
        {
            this.Clear();
        }
        public void Load(string strFlnm)
        {
            foreach (string str in RenvaRel.SYS.ClsSystem.GetStringData(0, strFlnm))
            {
                ClsStaff dat = new ClsStaff();
                // Uses Set(string), which only splits the line; the GetSeireki conversion in
                // Set(string[]) is not applied to loaded records.
                dat.Set(str);
                this.Add(dat);
            }
        }
    }
    #endregion

}
