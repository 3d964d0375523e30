/*
 * Replaces the contents of one of five master tables with rows read from a CSV file, inserting a
 * number and a name for each row. The constructor picks the display name from the table name.
 * EldeniaToDotNetConvert then reads the file, stops if there is no target row, deletes every
 * stored row and calls DBInsert. DBInsert inserts the CSV fields directly, skips the first row,
 * and writes the counts, success text and Total into the shared _objKekka that the caller
 * receives.
 */
using JbaFileLib.CSV;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;
using System.Windows.Forms;
using PrjStaff.Lib;
using PrjStaff.SyokuMeiConvert;
using BunsyoEldeniaToDotNetConvert.Cls;

namespace BunsyoEldeniaToDotNetConvert.Convert
{
    /// <summary>
    /// マスタ(発信人・受信人・用務地・用務場所・配布先)クラス
    /// </summary>
    public class ConvMaster
    {
        /// <summary>
        /// When false, the import returns at once with only DoConvert and the alias set in the
        /// result.
        /// </summary>
        private bool _doConvert;
        private PrjStaff.Ini.ClsIniSettings _appSettings;
        private string _csvPathAndFileName;
        private ArrayList _dataList;
        /// <summary>
        /// Result shared by every step and returned by EldeniaToDotNetConvert.
        /// </summary>
        private ClsKekka _objKekka = new ClsKekka();
        /// <summary>
        /// Affected-row count returned by the last UPDATE call, added to both KekkaCnt and the
        /// progress bar.
        /// </summary>
        private int _insertCnt;
        /// <summary>
        /// Number of target records, which is the file's row count minus one.
        /// </summary>
        private int _eldeniaInputCount;
        private FormMain _parentForm;
        private ProgressBarControl _prg;
        /// <summary>
        /// The table name comes from the parameter object, and all three SQL statements in this
        /// class use it.
        /// </summary>
        private string _tableName;
        /// <summary>
        /// Display name looked up in _aliases; it is used in the result, the progress message, the
        /// error dialogs, and as the second label in CreateMsg.
        /// </summary>
        private string _tableNameAlias;
        /// <summary>
        /// Its keys are the only table names the constructor accepts, matched exactly and
        /// case-sensitively by the default comparer.
        /// </summary>
        private static readonly Dictionary<string, string> _aliases = new Dictionary<string, string>
        {
            { "Mhsn100", "発信人" }, { "Mjsn100", "受信人" }, { "Myyt100", "用務地" }, { "Myyb100", "用務場所" }, { "Haifusaki", "配布先" }
        };

        /// <summary>
        /// Read-only access to the form that the progress bar is shown over.
        /// </summary>
        public FormMain ParentForm
        {
            get { return _parentForm; }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">変換処理に渡す値のまとめたクラスのインスタンスを渡す</param>
        public ConvMaster(ClsParameter param)
		{
			_appSettings = param.AppSettings;
			_doConvert = param.DoConvert;
            _csvPathAndFileName = param.CsvPathAndFileName;
            _parentForm = param.ParentForm;
            _tableName = param.TableName;
            // A table name that is not a key of _aliases makes the indexer throw
            // KeyNotFoundException, so no instance is created.
            _tableNameAlias = _aliases[_tableName];
		}

        /// <summary>
        /// マスタファイルの取込み
        /// </summary>
        /// <returns></returns>
        public ClsKekka EldeniaToDotNetConvert()
        {

            _objKekka.DoConvert = _doConvert;
            _objKekka.TableNameAlias = _tableNameAlias;

            if (_doConvert == false)
            { return _objKekka; }

            // マスタCSVデータ取得
            CsvReader();
            // One row of the file is not counted as a target record. With only that row, or an
            // empty file, the import ends before anything is deleted.
            _eldeniaInputCount = _dataList.Count - 1;

            if (_eldeniaInputCount <= 0)
            { return _objKekka; }

            // データベースのマスタデータ削除
            if (DBDelete() == false)
            {
                // DBDelete shows nothing and logs nothing, so this failure text is the only trace
                // of a failed delete.
                _objKekka.StrKekka = "失敗";
                return _objKekka;
            }

            // 対象件数
            _objKekka.TaisyoCnt = _eldeniaInputCount;

            // プログレスバー表示
            _prg = new ProgressBarControl();
            _prg.Maximum = _eldeniaInputCount;
            // The bar runs from zero to the record count, and DBInsert advances it by each
            // insert's affected rows.
            _prg.Show(this._parentForm);

            _prg.Message = _tableNameAlias + "をコンバートしています。";

            // データベースに挿入する
            DBInsert();

            // DBInsert's bool is not read; the outcome is in _objKekka.
            return _objKekka;
		}

        /// <summary>
        /// マスタファイル(CSV形式)からデータを読み取る
        /// </summary>
        private void CsvReader()
        {
            _dataList = ClsCsv.FileReadEx(_csvPathAndFileName);
        }

        /// <summary>
        /// データベースに登録
        /// </summary>
        /// <returns></returns>
        private bool DBInsert()
        {
			// Declared outside the try so that the finally block can close and dispose them; one
			// connection serves every insert.
			SQLiteConnection pConn = null;
			PrjStaff.Lib.ClsDbSql pDB = null;

            string errMsg = "";

            bool ret = true;
			try
			{
				pConn = new SQLiteConnection();

				pDB = new PrjStaff.Lib.ClsDbSql("");

				pConn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();
				pDB.pConn = pConn;
				pDB.pConn.Open();
				
				_insertCnt =  0;
				// Only ever reaches 1: it marks the first row, which is skipped, and is not raised
				// again. This matches the minus one in the target count.
				int cnt = 0;
				
				StringBuilder sbSQL = new StringBuilder();

                foreach (string[] data in _dataList)
                {
                    // 見出し行は登録しない
                    if (cnt == 0)
                    {
                        cnt++;
                        continue;
                    }

                    // CreateMsg reads data[0] and data[1], so a row with fewer than two fields
                    // throws here; the catch then marks the import failed and logs the previous
                    // row's text.
                    errMsg = CreateMsg(data);

                    sbSQL.Clear();

                    sbSQL.Append("Insert into " + _tableName + " ( ");
                    
                    sbSQL.Append(" no ");
                    sbSQL.Append(" ,name ");

                    sbSQL.Append("    )Values( ");

                    //【注意】 CSVをデータベース挿入用パラメータにコンバートする処理はしていないので、
                    //         相手側のCSV列の順番に合致してしていることを条件にデータをINSERTする

                    sbSQL.Append(SqlNumber(data[0])); //番号
                    // Only the first two fields are used, and any further fields in the row are
                    // ignored.
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data[1])); //名称
                    
                    sbSQL.Append(")");

                    pDB.Set(sbSQL.ToString());

                    // The return of UPDATE is taken as the affected row count for this row.
                    _insertCnt = pDB.UPDATE("");

					_objKekka.KekkaCnt += _insertCnt;

					if (_prg != null) { _prg.Value += _insertCnt; }
				}
				
				_objKekka.StrKekka = "成功";

			}
			catch (Exception E) 
			{
				// _prg is not cleared here, so the finally block closes it on both paths.
				_objKekka.StrKekka = "失敗";
				// The message does not mention a log file.
				_objKekka.LogExists = BunsyoEldeniaToDotNetConvert.Cls.ClsLog.WriteTraceLog("エラー対象データ" + errMsg ,E);
                MessageBox.Show(_tableNameAlias + "コンバートにエラーが発生しました\n" + E.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The finally block still runs, so Total is written on failure too, for example
                // 3/8.
                return false;
			}
			finally
			{
				if (pDB.pConn.State == System.Data.ConnectionState.Open) {pDB.Close();}
				if (_prg != null) 	{ _prg.Close(); }
				// Total is the inserted count over the target count, for example 8/8.
				_objKekka.Total = _objKekka.KekkaCnt.ToString() + "/" + _objKekka.TaisyoCnt.ToString();
                pConn.Dispose();
			}

			return ret;

        }

        /// <summary>
        /// 数値項目をSQLに埋め込める形にする
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlNumber(string value)
        {
            // A whole number is returned unquoted, NULL in any letter case becomes the SQL
            // keyword, and anything else is escaped like the name column.
            long num;
            if (long.TryParse(value, out num)) { return value; }
            if (string.Equals(value, "NULL", StringComparison.OrdinalIgnoreCase)) { return "NULL"; }
            return ClsDbSql.SqlEescape(value);
        }

        /// <summary>
        /// エラー対象データのメッセージを作成する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string CreateMsg(string[] data)
		{
			// The labels are fixed to 番号 and the alias; for 発信人 and the row {3, X}, the text is
			// 番号：3。発信人：X。
			StringBuilder sbMsg = new StringBuilder();

            string[] strColumns = new string[] { "番号", 
                                                _tableNameAlias};

			for (int i = 0; i < strColumns.Length; i++)
			{
				sbMsg.Append(strColumns[i] + "：" + data[i] + "。");
			}

			return sbMsg.ToString();
		}

        /// <summary>
        /// データベースの件数を調べる
        /// </summary>
        /// <returns></returns>
        private int DBCount()
        {
            // Reads the whole table to count its rows; on error it shows a dialog without writing
            // a log, and returns 0.
            string SQL;
            SQLiteConnection pConn = null;
            int cnt = 0;
            PrjStaff.Lib.ClsDbSql pDB = null;

            try
            {
                SQL = "select * from " + _tableName;

                pConn = new SQLiteConnection();

                pConn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();

                pDB = new PrjStaff.Lib.ClsDbSql(SQL);

                pDB.pConn = pConn;

                try
                {
                    pDB.read();
                    
                    cnt = pDB.pTable.Rows.Count;
                }
                catch (Exception E)
                {
                    MessageBox.Show(E.Message + "\nデータベースにある" + _tableNameAlias + "データの件数確認中にエラーが発生しました。エラー", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                return cnt;
            }
            finally
            {
                pConn.Dispose();
            }
        }

        /// <summary>
        /// データベースの削除を行う
        /// </summary>
        /// <returns></returns>
        private bool DBDelete()
        {
            string strSQL = "Delete from " + _tableName;
            bool ret = true;

            PrjStaff.Lib.ClsDbSql pDB = new PrjStaff.Lib.ClsDbSql(strSQL);
            using (SQLiteConnection pConn = new SQLiteConnection())
            {

                try
                {
                    pConn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();
                    pDB.pConn = pConn;
                    pDB.pConn.Open();
                    pDB.UPDATE("");
                }
                catch
                {
                    // The exception is dropped without a dialog or log; only the false return
                    // reaches the caller.
                    ret = false;
                }
                finally
                {
                    if (pDB.pConn.State == System.Data.ConnectionState.Open) { pDB.Close(); }
                }

                // Returned from inside the using block, so the connection is disposed after the
                // return value is fixed.
                return ret;
            }
        }
    }
}
