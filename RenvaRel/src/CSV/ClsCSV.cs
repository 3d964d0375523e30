using System;

namespace RenvaRel.CSV
{
    public class ClsCSV
    {
        // カンマ区切りの文字列
        private System.Collections.ArrayList strList = new System.Collections.ArrayList();

        /// <summary>
        /// Splits on every comma, then rejoins the pieces from one that starts with a double quote
        /// through one that ends with one. So a,"b,c",d yields a, "b,c" and d, with the quotes
        /// kept.
        /// </summary>
        public void Set(string str)
        {
            strList.Clear();
            string[] strs = str.Split(',');
            int quaut = 0;
            string strTmp = "";
            foreach (string s in strs)
            {
                // A piece that both starts and ends with a quote, such as "x", is added whole by
                // the branch below.
                if (s.StartsWith("\"")) { quaut = 1; }
                if (quaut == 0)
                {
                    strList.Add(s);
                }
                else
                {
                    // If no later piece ends with a quote, the gathered pieces are added after the
                    // loop as the last field.
                    if (s.EndsWith("\""))
                    {
                        quaut = 0;
                        strTmp += s;
                        strList.Add(strTmp);
                        strTmp = "";
                    }
                    else
                    {
                        // The comma removed by Split is put back between the joined pieces.
                        strTmp += s + ",";
                    }
                }
            }
            // Drops the comma appended after the last gathered piece.
            if (quaut == 1) { strList.Add(strTmp.Substring(0, strTmp.Length - 1)); }
        }

        // CSVを戻す。
        public string[] GetCsv()
        {
            int len = strList.Count;
            string[] str = new string[len];
            int i = 0;
            foreach (string s in strList)
            {
                str[i] = s;
                i++;
            }
            return str;
        }
        /// <summary>
        /// Replaces any earlier fields with those of str.
        /// </summary>
        public string[] GetCsv(string str)
        {
            strList.Clear();
            Set(str);
            return GetCsv();
        }
        // ダブルクォートで囲んだ文字列を返す
        public string GetStr(string str)
        {
            int len = str.Length;
            int i = 0;
            // カンマを数える
            for (int j = 0; j < len; j++)
            {
                char c = str[j];
                if (c == ',') i++;
            }
            string str2 = str;
            // 1個以上あるなら、ダブルクォートで囲む。
            if (i > 0)
            {
                str2 = "\"" + str + "\"";
            }
            return str2;
        }

        // 頭と尻のダブルクォートを外したのを戻す
        public string[] GetCsvNonQuaut()
        {
            int len = strList.Count;
            string[] str = new string[len];
            int i = 0;
            foreach(string s in strList)
            {
                string s2 = s;
                // The closing quote is removed only when an opening quote was, so "abc becomes
                // abc, while abc" stays as it is.
                if (s2.StartsWith("\"")) {
                    s2 = s2.Substring(1);
                    if (s2.EndsWith("\""))
                    {
                        int len2 = s2.Length;
                        s2 = s2.Substring(0, len2 - 1);
                    }
                }
                str[i] = s2;
                i++;
            }
            return str;
        }
        /// <summary>
        /// Like GetCsv(string), but returns the fields without their surrounding quotes.
        /// </summary>
        public string[] GetCsvNonQuaut(string str)
        {
            strList.Clear();
            Set(str);
            return GetCsvNonQuaut();
        }
    }
}
