/*
 * Replaces the contents of the kihon table, in the database named by GetKihonDataSource, with the
 * rows of a CSV file, and records the outcome in a ClsKekka result. EldeniaToDotNetConvert reads
 * the CSV and returns early when it holds no rows beyond the first. Otherwise it deletes every
 * existing row without asking, shows a progress bar and inserts each CSV row after the header. The
 * steps share the result object, the progress bar and the data list, and a failed delete stops the
 * run before any insert.
 */
using System;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using JbaFileLib.CSV;

using BunsyoEldeniaToDotNetConvert.Eldenia;
using BunsyoEldeniaToDotNetConvert.Cls;
using PrjStaff.Lib;
using PrjStaff.Ini;
using PrjStaff.SyokuMeiConvert;

using System.Data.SQLite;

namespace BunsyoEldeniaToDotNetConvert.Convert
{
    /// <summary>
    /// 基本情報(KIHON)データ読込クラス
    /// Kiriからdot NETのSQLiteへのコンバート実装部分
    /// </summary>
    public class ConvKihon
    {

        /// <summary>
        /// When false, EldeniaToDotNetConvert returns at once with nothing read or deleted.
        /// </summary>
        bool _doConvert;                        // タブ実行判定
        /// <summary>
        /// Read through GetKihonDataSource rather than GetDataSource, so this table's database is
        /// configured separately.
        /// </summary>
        ClsIniSettings _appSettings;            // 各設定値

        string _csvPathAndFileName;             // csv格納パス + ファイル名
        /// <summary>
        /// Each element is used as a string array with at least 12 fields, and the first element is
        /// the header; a shorter row throws inside DBInsert and is reported by its catch.
        /// </summary>
        ArrayList _dataList;                    // 読み込んだデータリスト
        ClsKekka _objKekka = new ClsKekka();    // 結果格納クラス

        /// <summary>
        /// Rows affected by the latest insert only; it is overwritten each time before being added
        /// to KekkaCnt and the progress bar.
        /// </summary>
        int _insertCnt;                         // DB書込み件数
        int _eldeniaInputCount;                    // KIRIファイルのデータ件数
        ProgressBarControl _prg = null;         // プログレスバー
        /// <summary>
        /// A fixed table name, unlike ConvHozonBunsyo, which takes its table from the parameter.
        /// </summary>
        const string _tableName = "kihon";

        public FormMain ParentForm { get; private set; }

        #region 件数・件数に付随する処理

        /// <summary>
        /// データベース内にある旧システムのデータ件数を取得
        /// </summary>
        /// <returns></returns>
        private int DBCount()
        {
            string strSQL = "";
            ClsDbSql sql;
            int cnt = 0;

            using (SQLiteConnection conn = new SQLiteConnection())
            {

                conn.ConnectionString = "Data Source=" + _appSettings.GetKihonDataSource();

                // The count is the number of rows loaded into sql.pTable.
                strSQL = " select * from " + _tableName;

                sql = new ClsDbSql(strSQL);
                sql.pConn = conn;
                try
                {
                    sql.read();
                    cnt = sql.pTable.Rows.Count;

                }
                catch (Exception ex)
                {
                    // On error only a message is shown: cnt stays 0 and StrKekka is left as it
                    // was, unlike in ConvHozonBunsyo.
                    System.Windows.Forms.MessageBox.Show(ex.Message +
                                                         "\nデータベースにある" + _objKekka.TableNameAlias + "データの件数確認中にエラーが発生しました。エラー", 
                                                         "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error
                                                         );

                }

            }

            return cnt;

        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">INIファイルの設定値</param>
        public ConvKihon(ClsParameter param)
        {
            // No table name or document-button flag is taken, since the table is fixed and the
            // delete is never prompted.
            _appSettings = param.AppSettings;
            _doConvert = param.DoConvert;
            _csvPathAndFileName = param.CsvPathAndFileName;
            this.ParentForm = param.ParentForm;

           
        }

        #region コンバート

        /// <summary>
        /// データ件数チェックなどをしてデータ削除 -> データコピー の順に実行
        /// </summary>
        /// <returns>コンバート件数付き結果</returns>
        public ClsKekka EldeniaToDotNetConvert()
        {

            // Set before the early return so that a skipped run still reports its alias and that
            // conversion was off.
            _objKekka.DoConvert = _doConvert;
            _objKekka.TableNameAlias = "基本情報";

            //コンバートなしの場合はスルー
            if (!_doConvert) return _objKekka;

            //CSVの読み込み
            CsvReader();

            //読み込んだCSVのデータ件数が0件以下なら対象データなしで終了する。
            _eldeniaInputCount = _dataList.Count - 1;
            // A one-line file gives 0 and returns before the delete, so existing kihon rows
            // survive a CSV that holds only its first line.
            if (_eldeniaInputCount <= 0) return _objKekka;


            //データ削除
            if (!DBDelete())
            {
                _objKekka.StrKekka = "失敗";
                return _objKekka;
            }


            _objKekka.TaisyoCnt = _eldeniaInputCount;

            //プログレスバー表示
            _prg = new ProgressBarControl();
            // The bar advances by each insert's affected count, so it fills at _eldeniaInputCount
            // when each insert affects one row.
            _prg.Maximum = _eldeniaInputCount;
            _prg.Show(this.ParentForm);
            _prg.Message = _objKekka.TableNameAlias + "をコンバートしています。";

            // The outcome reaches the caller through _objKekka, where DBInsert sets StrKekka and
            // Total.
            DBInsert();

            return _objKekka;

        }

        /// <summary>
        /// CSVファイルを配列に設定する
        /// </summary>
        private void CsvReader()
        {

            _dataList = ClsCsv.FileReadEx(_csvPathAndFileName);

        }

        /// <summary>
        /// 読み込んだCSVのデータを見出し行を除いてデータベースに登録する
        /// </summary>
        /// <returns>登録成功したらtrue</returns>
        private bool DBInsert()
        {

            bool ret = true;
            string errMsg = "";
            StringBuilder sb;
            ClsDbSql sql;

            using (SQLiteConnection conn = new SQLiteConnection())
            {

                conn.ConnectionString = "Data Source=" + _appSettings.GetKihonDataSource();

                sql = new ClsDbSql("");

                try
                {
                    sql.pConn = conn;
                    // One open connection serves every insert, and the finally block closes it.
                    sql.pConn.Open();

                    _insertCnt = 0;
                    // Only used to spot the first row; it stays at 1 after the header is skipped.
                    int cnt = 0;

                    sb = new StringBuilder();

                    foreach (string[] s in this._dataList)
                    {

                        // Skips the first row, which is the header. Because of this the inserted
                        // count can match _eldeniaInputCount, which is Count - 1.
                        if (cnt == 0)
                        {
                            cnt++;
                            continue;
                        }

                        // Built first, so the catch can log this row's fields if the insert
                        // throws.
                        errMsg = CreateMsg(s);

                        sb.Clear();
                        // Columns and values are in the same order, s[0] to s[11]; any field past
                        // index 11 is not inserted.
                        sb.Append("Insert into " + _tableName + " ( ");
                        sb.Append(" schoolname ");          // 学校名
                        sb.Append(" ,abbreviation ");       // 略称
                        sb.Append(" ,headmastername ");     // 校長名
                        sb.Append(" ,pursername ");         // 事務長名
                        sb.Append(" ,schoolno ");           // 学校番号
                        sb.Append(" ,course ");             // 課程
                        sb.Append(" ,postno ");             // 郵便番号
                        sb.Append(" ,address ");            // 住所
                        sb.Append(" ,tel ");                // 電話番号
                        sb.Append(" ,fax ");                // Fax
                        sb.Append(" ,email ");              // email
                        sb.Append(" ,drive ");              // ドライブ
                        sb.Append("    )Values( ");
                        // Every value goes through SqlEescape; no field is checked as a number
                        // here.
                        sb.Append(ClsDbSql.SqlEescape(s[0]));
                        sb.Append("," + ClsDbSql.SqlEescape(s[1]));
                        sb.Append("," + ClsDbSql.SqlEescape(s[2]));
                        sb.Append("," + ClsDbSql.SqlEescape(s[3]));
                        sb.Append("," + ClsDbSql.SqlEescape(s[4]));
                        sb.Append("," + ClsDbSql.SqlEescape(s[5]));
                        sb.Append("," + ClsDbSql.SqlEescape(s[6]));
                        sb.Append("," + ClsDbSql.SqlEescape(s[7]));
                        sb.Append("," + ClsDbSql.SqlEescape(s[8]));
                        sb.Append("," + ClsDbSql.SqlEescape(s[9]));
                        sb.Append("," + ClsDbSql.SqlEescape(s[10]));
                        sb.Append("," + ClsDbSql.SqlEescape(s[11]));
                        sb.Append(")");

                        sql.Set(sb.ToString());
                        _insertCnt = sql.UPDATE("");

                        this._objKekka.KekkaCnt += _insertCnt;

                        if (_prg != null) _prg.Value += _insertCnt;

                    }


                    // Reached only when every data row was inserted without an exception.
                    _objKekka.StrKekka = "成功";

                }
                catch (Exception ex)
                {

                    // Unlike ConvHozonBunsyo, the progress bar stays open until the finally block.
                    _objKekka.StrKekka = "失敗";

                    _objKekka.LogExists = ClsLog.WriteTraceLog("エラー対象データ" + errMsg, ex);

                    System.Windows.Forms.MessageBox.Show(_objKekka.TableNameAlias + "コンバートにエラーが発生しました\n" + ex.Message,
                                                         "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The finally block still runs after this return, closing the connection and
                    // the progress bar and setting Total.
                    return false;
                }

                finally
                {
                    if (sql.pConn.State == System.Data.ConnectionState.Open) sql.Close();

                    if (_prg != null) _prg.Close();

                    // If each insert affects one row and the fourth of 10 data rows throws, Total
                    // reads 3/10.
                    _objKekka.Total = _objKekka.KekkaCnt + "/" + _objKekka.TaisyoCnt;
                }

            }

            return ret;

        }

        /// <summary>
        /// Reads data[0] to data[11], so it throws on a shorter row; errMsg then still holds the
        /// previous row's text, or is empty for the first data row.
        /// </summary>
        string CreateMsg(string[] data)
        {

            StringBuilder msg = new StringBuilder();

            // These labels follow the same order as the columns in the insert, so label i
            // describes data[i].
            string[] strColumns = new string[] { "学校名", "略称", "校長名", "事務長名", "学校番号", "課程", "郵便番号", "住所", "電話番号", "Fax", "email", "ドライブ" };

            for (int i = 0; i < strColumns.Length; i++)
            {
                msg.Append(strColumns[i] + "：" + data[i] + "。");
            }

            return msg.ToString();
        }
        #endregion

        #region データベースのデータ削除
        /// <summary>
        /// 対象テーブルのデータを削除
        /// </summary>
        /// <returns></returns>
        private bool DBDelete()
        {

            // Clears the whole table with no condition.
            string strSQL = "Delete from " + _tableName;

            bool ret = true;

            ClsDbSql sql = new ClsDbSql(strSQL);

            using (SQLiteConnection conn = new SQLiteConnection())
            {

                conn.ConnectionString = "Data Source=" + _appSettings.GetKihonDataSource();

                try
                {
                    sql.pConn = conn;
                    sql.pConn.Open();
                    sql.UPDATE("");
                }
                catch
                {
                    // Any exception is dropped with no message or log; only the false return tells
                    // the caller.
                    ret = false;

                }

                finally
                {
                    //Connection Close
                    if (sql.pConn.State == System.Data.ConnectionState.Open) sql.Close();
                }

            }

            return ret;

        }

        #endregion
    }
}
