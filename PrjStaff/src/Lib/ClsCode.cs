/*
 * Keeps master tables as lists of string rows and looks entries up by code or name.
 * ClsCodeList.Load fills the list in one of two ways: from a SQLite table read through ClsDbSql,
 * with every column turned into text, or, for master numbers 15 and up, from a fixed "code:name,…"
 * list. ChkData01 and ChkData12 then search the loaded rows for a code or a name and return both
 * joined with a colon.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using PrjStaff.Ini;

namespace PrjStaff.Lib
{
    /// <summary>
    /// マスターの１行（列の値を列の順に文字で持つ）
    /// </summary>
    public class ClsCode
    {
        /// <summary>
        /// Column values in table column order, all as strings.
        /// </summary>
        public string[] strDat;

        public ClsCode(string[] str)
        {
            strDat = str;
        }

        public string GetData(int no)
        {
            return strDat[no];
        }
    }

    /// <summary>
    /// マスターの一覧（ClsCode の配列）
    /// </summary>
    public class ClsCodeList : ArrayList
    {
        // FormSelect の TableNo のマスター（0-4, 13, 14 は FormMaster と同じ）。15:幼小中高、16:有無 はマスターがない
        private static string[] strTable = { "Syokumei order by Code", "Gakka order by Code", "Kyouka order by Code",
                                             "Zokugara order by Code", "KoumuBunsyou order by Code", "", "", "", "", "", "", "", "",
                                             "Katei order by Code", "Class order by CD", "1:幼,2:小,3:中,4:高", "0:無,1:有" };

        public void Load(ClsIniSettings appSettings, int no)
        {
            // Numbers below 15 are table queries; 15 and 16 are split in place, so "0:無,1:有" gives
            // the two rows {"0","無"} and {"1","有"}.
            if (no < 15)
            {
                Load(appSettings, strTable[no]);
                return;
            }
            // Clearing first makes a reload replace the rows instead of appending to them.
            Clear();
            foreach (string str in strTable[no].Split(','))
            {
                Add(new ClsCode(str.Split(':')));
            }
        }

        /// <summary>
        /// "表名 order by 列" の全行を読む
        /// </summary>
        public void Load(ClsIniSettings appSettings, string strTbl)
        {
            Clear();
            // The connection is only handed to ClsDbSql for the read; the rows are copied out of
            // pTable inside the using block.
            using (SQLiteConnection Conn = new SQLiteConnection())
            {
                Conn.ConnectionString = "Data Source=" + appSettings.GetDataSource();
                ClsDbSql cDbSql = new ClsDbSql("Select * From " + strTbl);
                cDbSql.pConn = Conn;
                cDbSql.read();
                foreach (DataRow dr in cDbSql.pTable.Rows)
                {
                    // A DBNull column becomes an empty string through ToString.
                    Add(new ClsCode(Array.ConvertAll(dr.ItemArray, o => o.ToString())));
                }
            }
        }

        // 列 0 がコード、列 1 が名称
        public string ChkData01(string str)
        {
            return ChkData(str, 0, 1);
        }

        // 列 1 がコード、列 2 が名称
        public string ChkData12(string str)
        {
            return ChkData(str, 1, 2);
        }

        /// <summary>
        /// "コード:名称" ならコードで、名称だけなら名称で探し、"コード:名称" を返す（ないときは ""）
        /// </summary>
        private string ChkData(string str, int iCd, int iNm)
        {
            // With ChkData12, "3:教諭" has two parts, so column 1 is compared with "3"; a plain "教諭"
            // is compared with column 2. The first matching row returns column 1 + ":" + column 2.
            string[] strIn = str.Split(':');
            foreach (ClsCode cls in this)
            {
                if (cls.GetData(strIn.Length > 1 ? iCd : iNm).Equals(strIn[0]))
                {
                    return cls.GetData(iCd) + ":" + cls.GetData(iNm);
                }
            }
            return "";
        }
    }
}
