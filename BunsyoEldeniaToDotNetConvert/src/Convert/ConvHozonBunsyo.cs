/*
 * Copies saved-document rows from a CSV file into one table of the SQLite database named by the
 * settings, and records the outcome in a ClsKekka result. EldeniaToDotNetConvert drives the run:
 * it reads the CSV, counts the rows already in the table, may offer to delete them, shows a
 * progress bar, turns the CSV rows into a ClsDbDataList, looks up the next seq value and then
 * inserts each entry. The steps share the result object, the progress bar and the seq counter.
 * DBCount and MaxSEQ record a failure in StrKekka, and the caller checks it before going on. Each
 * database step creates its own connection.
 */
using System;
using System.Text;
using System.Collections;
using System.Globalization;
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
    /// 保存文書(HOZON_BUNSYO)データ読込クラス
    /// Kiriからdot NETのSQLiteへのコンバート実装部分
    /// </summary>
    public class ConvHozonBunsyo
    {
        /// <summary>
        /// Set from the parameter; when false, EldeniaToDotNetConvert returns at once without touching
        /// the CSV or the database.
        /// </summary>
        bool _doConvert;                        // タブ実行判定
        /// <summary>
        /// When true, the delete prompt is skipped and new rows are added after any rows already in
        /// the table.
        /// </summary>
        private bool _bunsyoDoConvert;            // 文書ボタンから実行判定
        /// <summary>
        /// Supplies the SQLite data source through GetDataSource for every connection this class
        /// creates.
        /// </summary>
        ClsIniSettings _appSettings;            // 各設定値

        string _csvPathAndFileName;             // csv格納パス + ファイル名
        /// <summary>
        /// Filled by CsvReader; its count minus one is taken as the number of rows to convert, and
        /// it is also the input to HozonBunsyoCsvDataSet.
        /// </summary>
        ArrayList _dataList;                    // 読み込んだデータリスト
        /// <summary>
        /// Shared by every step: each writes its status, counts or log flag here, and
        /// EldeniaToDotNetConvert returns this same object.
        /// </summary>
        ClsKekka _objKekka = new ClsKekka();    // 結果格納クラス

        /// <summary>
        /// Rows affected by the latest insert only; it is overwritten on each statement before
        /// being added to KekkaCnt and the progress bar.
        /// </summary>
        int _insertCnt;                         // DB書込み件数
        int _eldeniaInputCount;                    // KIRIファイルのデータ件数
        /// <summary>
        /// Next seq to write: DBInsert resets it from MaxSEQ and adds one after each row, and
        /// CreateMsg puts it into the error text.
        /// </summary>
        long _seq = 1;                         // 主キーはフィールドにないのでコンバート時に使用
        /// <summary>
        /// Null until EldeniaToDotNetConvert shows it; the DBInsert catch sets it back to null
        /// after closing it, so the finally block does not close it a second time.
        /// </summary>
        ProgressBarControl _prg = null;         // プログレスバー
        /// <summary>
        /// Target table for every query, taken from the parameter and joined into each SQL string.
        /// </summary>
        string _tableName;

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

            // No Open call is made here before read(); the using block disposes the connection
            // once the count is taken.
            using (SQLiteConnection conn = new SQLiteConnection())
            {

                conn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();

                // The count is the number of rows loaded into sql.pTable, so every row of the
                // table is read to get it.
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
                    // On failure the count stays 0 and the result is marked failed, so the caller
                    // stops before the delete prompt.
                    _objKekka.StrKekka = "失敗";
                    System.Windows.Forms.MessageBox.Show(ex.Message +
                                                         "\nデータベースにある文書データの件数確認中にエラーが発生しました。\n詳細はデスクトップに作成されたログファイルを確認してください。\n",
                                                         "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    _objKekka.LogExists = ClsLog.WriteTraceLog(_objKekka.TableNameAlias + "の件数確認中にエラーが発生しました。", ex);

                }

            }

            return cnt;

        }

        /// <summary>
        /// 最大SEQを取得する
        /// </summary>
        /// <returns></returns>
        private long MaxSEQ()
        {
            string strSQL = "";
            ClsDbSql sql;

            long maxseq = 0;

            using (SQLiteConnection conn = new SQLiteConnection())
            {

                conn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();

                // Gives one past the highest seq, or 1 for an empty table because ifnull turns the
                // NULL max into 0; with seq values 1 to 40 present it yields 41.
                strSQL = " select ifnull(max(seq),0) + 1 as maxseq from " + _tableName;

                sql = new ClsDbSql(strSQL);
                sql.pConn = conn;
                try
                {
                    sql.read();
                    // If the value does not parse, maxseq is 0 and new rows start at seq 0.
                    long.TryParse(sql.pTable.Rows[0]["maxseq"].ToString(), out maxseq);

                }
                catch (Exception ex)
                {
                    // Marks the result as failed, so the caller stops before inserting.
                    _objKekka.StrKekka = "失敗";
                    System.Windows.Forms.MessageBox.Show(ex.Message +
                                                         "\nデータベースにある文書データのSEQ番号確認中にエラーが発生しました。\n詳細はデスクトップに作成されたログファイルを確認してください。\n",
                                                         "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    _objKekka.LogExists = ClsLog.WriteTraceLog(_objKekka.TableNameAlias + "のSEQ番号確認中にエラーが発生しました。", ex);


                }

            }

            return maxseq;

        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">INIファイルの設定値</param>
        /// <param name="bunsyoDoConvert">文書ボタンから実行判定</param>
        public ConvHozonBunsyo(ClsParameter param, bool bunsyoDoConvert)
        {
            // Everything, including the table name, comes from the parameter, so the class writes
            // to whichever table the caller names.
            _appSettings = param.AppSettings;
            _doConvert = param.DoConvert;
            _csvPathAndFileName = param.CsvPathAndFileName;
            this.ParentForm = param.ParentForm;
            _tableName = param.TableName;
            _bunsyoDoConvert = bunsyoDoConvert;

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
            _objKekka.TableNameAlias = "保存文書";

            //コンバートなしの場合はスルー
            if (!_doConvert) return _objKekka;

            //CSVの読み込み
            CsvReader();

            //読み込んだCSVのデータ件数が0件以下なら対象データなしで終了する。
            _eldeniaInputCount = _dataList.Count - 1;
            // A one-line CSV gives 0 and returns with nothing deleted or inserted; an 11-line CSV
            // gives 10 rows to convert.
            if (_eldeniaInputCount <= 0) return _objKekka;

            //データベース内にデータがあるかどうか確認　データが0件より大きければ、削除確認メッセージを表示
            int dbCount = DBCount();
            //件数確認でエラーになったら終了
            if (_objKekka.StrKekka == "失敗") return _objKekka;
            // Only a run not started from the document button asks. The default button is No, and
            // No keeps existing rows, so new rows follow the highest existing seq.
            if (!this._bunsyoDoConvert && dbCount > 0)
            {
                if (System.Windows.Forms.MessageBox.Show(
                            "文書件名簿データまたは保存文書がコンバート先のデータベースに既に存在します。削除しますか？\n" +
                            "\nデータベースのデータを削除してコンバートを始めからやり直す場合は、「はい」を選択してください。(削除後コンバート実行)" +
                            "\n\n削除せずコンバート処理を続行する場合は、「いいえ」を選択してください。(削除せずコンバート実行)",
                            "削除確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    //データ削除
                    if (!DBDelete())
                    {
                        //削除ダイアログで「はい」を選んで削除時にエラーになったら終了
                        _objKekka.StrKekka = "失敗";
                        return _objKekka;
                    }
                }
            }

            // TaisyoCnt is the expected count shown in Total; it is set only once the run goes
            // ahead.
            _objKekka.TaisyoCnt = _eldeniaInputCount;

            //プログレスバー表示
            _prg = new ProgressBarControl();
            // The maximum equals the row count because DBInsert advances the bar by the rows each
            // insert affects.
            _prg.Maximum = _eldeniaInputCount;
            _prg.Show(this.ParentForm);
            _prg.Message = "保存文書をコンバートしています。";

            ClsDbDataList klist = new ClsDbDataList();
            // Turns the CSV rows into ClsDbData entries whose strD values DBInsert reads by
            // position, 0 to 32.
            klist.HozonBunsyoCsvDataSet(this._dataList);

            // Taken after any delete, so a cleared table restarts seq at 1 and a kept table
            // continues after its highest seq.
            long maxSEQ = MaxSEQ();
            //SEQ番号の確認でエラーになったら登録せずに終了
            if (_objKekka.StrKekka == "失敗") { _prg.Close(); return _objKekka; }
            // The outcome reaches the caller through _objKekka, where DBInsert sets StrKekka and
            // Total.
            DBInsert(klist, maxSEQ);

            return _objKekka;

        }

        /// <summary>
        /// CSVファイルを配列に設定する
        /// </summary>
        private void CsvReader()
        {

            // Both the row count and HozonBunsyoCsvDataSet work from the list read here.
            _dataList = ClsCsv.FileReadEx(_csvPathAndFileName);

        }

        /// <summary>
        /// ClsDbDataListに読み込んだCSVのデータをポジション毎に取得
        /// 取得をONにしたものをデータベースに登録する
        /// </summary>
        /// <param name="cDBList">ClsDbDataList型 ClsDbDataのリスト</param>
        /// <returns>登録成功したらtrue</returns>
        private bool DBInsert(ClsDbDataList cDBList, long maxSEQ)
        {

            bool ret = true;
            string errMsg = "";
            StringBuilder sb;
            ClsDbSql sql;

            using (SQLiteConnection conn = new SQLiteConnection())
            {

                conn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();

                sql = new ClsDbSql("");

                try
                {
                    sql.pConn = conn;
                    // One open connection serves every insert in the loop, and the finally block
                    // closes it.
                    sql.pConn.Open();

                    _insertCnt = 0;
                    // Seq values come from this counter, not from the CSV: starting at maxSEQ,
                    // each row takes the current value, so from 41 three rows get 41, 42 and 43.
                    _seq = maxSEQ;

                    sb = new StringBuilder();

                    foreach (ClsDbData clsdd in cDBList)
                    {

                        // Built before the insert runs, so that if this row throws, the catch logs
                        // its field values and seq.
                        errMsg = this.CreateMsg(clsdd);

                        sb.Clear();
                        // The column list and the value list below must stay in the same order;
                        // the value for each column is taken from the strD position of the same
                        // rank.
                        sb.Append("Insert into " + this._tableName + " ( ");
                        sb.Append(" nendo ");           // 年度
                        sb.Append(" ,rsbango ");        // 受信番号
                        sb.Append(" ,rsyymmdd ");       // 受信年月日
                        sb.Append(" ,sjyymmdd ");       // 処理年月日
                        sb.Append(" ,bango ");          // 番号
                        sb.Append(" ,hsyymmdd ");       // 発信年月日
                        sb.Append(" ,hsn ");            // 発信者
                        sb.Append(" ,jsn ");            // 受信者
                        sb.Append(" ,title ");          //件名
                        sb.Append(" ,daicd ");          // 大分類
                        sb.Append(" ,chucd ");          // 中分類
                        sb.Append(" ,shocd ");          // 小分類
                        sb.Append(" ,hozon ");          // 保存年限
                        sb.Append(" ,ansyymmdd ");      // 原稿作成年月日
                        sb.Append(" ,kaigiyymmdd1 ");   // 会議年月日1
                        sb.Append(" ,kaigiKigo1 ");     // 会議記号1
                        sb.Append(" ,kaigiyymmdd2 ");   // 会議年月日2
                        sb.Append(" ,kaigiKigo2 ");     // 会議記号2
                        sb.Append(" ,kaigiyymmdd3 ");   // 会議年月日3
                        sb.Append(" ,kaigiKigo3 ");     // 会議記号3
                        sb.Append(" ,kaigiyymmdd4 ");   // 会議年月日4
                        sb.Append(" ,basho ");          // 場所
                        sb.Append(" ,basho1 ");         // 場所１
                        sb.Append(" ,deai ");           // 出会
                        sb.Append(" ,deai1 ");          // 出会１
                        sb.Append(" ,haifusaki ");      // 配布先
                        sb.Append(" ,etc ");            // 備考
                        sb.Append(" ,biko ");           // 文書備考
                        sb.Append(" ,haifuyymmdd ");    // 配布年月日
                        sb.Append(" ,hassoho ");        // 発送方法
                        sb.Append(" ,kankoubutu ");     // 閲覧物
                        sb.Append(" ,flnm ");           // 一時保存文書
                        sb.Append(" ,ukagai ");         // 伺い文書
                        sb.Append(" ,seq ");            // シーケンス
                        sb.Append("    )Values( ");
                        // nendo and bango (positions 0 and 4) go in as bare numbers checked by
                        // NumericLiteral; every other field goes through SqlEescape.
                        sb.Append(NumericLiteral(clsdd.strD[0]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[1]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[2]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[3]));
                        sb.Append("," + NumericLiteral(clsdd.strD[4]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[5]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[6]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[7]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[8]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[9]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[10]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[11]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[12]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[13]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[14]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[15]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[16]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[17]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[18]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[19]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[20]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[21]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[22]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[23]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[24]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[25]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[26]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[27]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[28]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[29]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[30]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[31]));
                        sb.Append("," + ClsDbSql.SqlEescape(clsdd.strD[32]));
                        // seq is written as a plain number from the counter rather than from strD.
                        sb.Append("," + this._seq);
                        sb.Append(")");

                        sql.Set(sb.ToString());
                        _insertCnt = sql.UPDATE("");

                        this._objKekka.KekkaCnt += _insertCnt;

                        // Incremented after the insert, so that CreateMsg for the next row shows
                        // the seq that row will receive.
                        this._seq++;

                        if (_prg != null) _prg.Value += _insertCnt;
                    }

                    // Reached only when no statement threw.
                    _objKekka.StrKekka = "成功";

                }
                catch (Exception ex)
                {
                    // Closing and nulling here takes the bar down before the message box appears,
                    // and the null keeps finally from closing it again.
                    if (_prg != null)
                    {
                        this._prg.Close();
                        _prg = null;
                    }
                    _objKekka.StrKekka = "失敗";
                    _objKekka.LogExists = ClsLog.WriteTraceLog("エラー対象データ" + errMsg, ex);

                    System.Windows.Forms.MessageBox.Show("保存文書コンバートにエラーが発生しました。\n" +
                                                         "詳細はデスクトップに作成されたログファイルを確認してください。\n" + ex.Message,
                                                         "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // The finally block still runs after this return, closing the connection and
                    // setting Total.
                    return false;
                }

                finally
                {
                    if (sql.pConn.State == System.Data.ConnectionState.Open) sql.Close();

                    if (_prg != null) _prg.Close();

                    // Total shows inserted over expected, such as 38/40 when 38 of 40 rows went in
                    // before a failure.
                    _objKekka.Total = _objKekka.KekkaCnt + "/" + _objKekka.TaisyoCnt;
                }

            }

            return ret;

        }

        /// <summary>
        /// 数値項目の値が数値であることを確認して返す
        /// </summary>
        private static string NumericLiteral(string value)
        {
            decimal d;
            // Accepts a leading sign, a decimal point and surrounding spaces in the invariant
            // culture, so " 12 " becomes "12" and "-3.5" passes, while "1,000" or a letter throws
            // FormatException, which the DBInsert catch reports with the row.
            if (!decimal.TryParse(value,
                                  NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint |
                                  NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite,
                                  CultureInfo.InvariantCulture, out d))
            {
                throw new FormatException("数値項目に数値以外の値が設定されています：" + value);
            }
            // The trimmed original text is inserted, not the parsed decimal, so "007" stays 007 in
            // the SQL text.
            return value.Trim();
        }

        /// <summary>
        /// Pairs each column name with the value at the same position and adds the current seq at
        /// the end, such as "A：x。B：y。 SEQ：41".
        /// </summary>
        string CreateMsg(ClsDbData data)
        {

            StringBuilder msg = new StringBuilder();

            string strSeq = "";

            for (int i = 0; i < data.Columns.Length; i++)
            {
                // Set only on the first pass, so a row with no columns gives an empty message
                // without the seq.
                if (i == 0) strSeq = " SEQ：" + _seq;
                msg.Append(data.Columns[i] + "：" + data.strD[i] + "。");
            }

            return msg.ToString() + strSeq;
        }
        #endregion

        #region データベースのデータ削除
        /// <summary>
        /// 対象テーブルのデータを削除
        /// </summary>
        /// <returns></returns>
        private bool DBDelete()
        {

            ClsCommon.GetTodaySeirekiNendo(true);
            // Removes every row of the table with no condition; it runs only after the user
            // answers Yes.
            string strSQL = "Delete from " + this._tableName;

            bool ret = true;

            ClsDbSql sql = new ClsDbSql(strSQL);

            using (SQLiteConnection conn = new SQLiteConnection())
            {

                conn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();

                try
                {
                    sql.pConn = conn;
                    sql.pConn.Open();
                    sql.UPDATE("");
                }
                catch (Exception ex)
                {
                    // A false return makes the caller mark the run failed and stop before
                    // inserting; StrKekka is not set here.
                    ret = false;
                    System.Windows.Forms.MessageBox.Show(ex.Message +
                                                         "\n " + this._tableName + "削除中にエラーが発生しました。\n詳細はデスクトップに作成されたログファイルを確認してください。\n",
                                                         "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    _objKekka.LogExists = ClsLog.WriteTraceLog(this._tableName + "テーブルデータ削除エラー", ex);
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
