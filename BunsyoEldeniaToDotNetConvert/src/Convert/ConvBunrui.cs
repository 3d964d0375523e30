/*
 * Replaces the contents of a classification table with rows read from a CSV file, and reports the
 * outcome in a result object that the caller receives. EldeniaToDotNetConvert sets the order: read
 * the file, stop if it has no target rows, delete every stored row, convert the rows through
 * ClsBunruiDBList, then insert them one statement at a time over a single connection. The shared
 * _objKekka collects the flags, counts and success text as each step runs. The progress bar in
 * _prg is created before the inserts and closed when they end. Each database step opens and
 * disposes its own SQLite connection, built from the configured data source.
 */
using JbaFileLib.CSV;
using System;
using System.Collections;
using System.Data.SQLite;
using System.Text;
using System.Windows.Forms;
using PrjStaff.Lib;
using PrjStaff.SyokuMeiConvert;
using BunsyoEldeniaToDotNetConvert.Cls;

namespace BunsyoEldeniaToDotNetConvert.Convert
{
	/// <summary>
	/// 分類クラス
	/// </summary>
	public class ConvBunrui
	{
        /// <summary>
        /// When false, the import returns at once, and only DoConvert and the alias are filled in
        /// the result.
        /// </summary>
        private bool _doConvert;
        private PrjStaff.Ini.ClsIniSettings _appSettings;
        private string _csvPathAndFileName;
        private ArrayList _dataList;
        /// <summary>
        /// Result shared by every step: each method writes its outcome here, and
        /// EldeniaToDotNetConvert returns this same instance.
        /// </summary>
        private ClsKekka _objKekka = new ClsKekka();
        private ClsBunruiDBList _convDataList;
        /// <summary>
        /// Affected-row count returned by the last UPDATE call; it is added both to the success
        /// count and to the progress bar.
        /// </summary>
        private int _insertCnt;
        /// <summary>
        /// Number of target records, which is the file's row count minus one.
        /// </summary>
        private int _eldeniaInputCount;
        private FormMain ParentForm;
        private ProgressBarControl _prg;
        private string _tableName;
        private string _tableNameAlias;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">変換処理に渡す値のまとめたクラスのインスタンスを渡す</param>
        public ConvBunrui(ClsParameter param)
        {
            _appSettings = param.AppSettings;
            _doConvert = param.DoConvert;
            _csvPathAndFileName = param.CsvPathAndFileName;
            ParentForm = param.ParentForm;
            _tableName = param.TableName;
            // The alias is fixed here rather than taken from the parameter object, and it appears
            // in the result, the progress message and the error dialogs.
            _tableNameAlias = "分類";
        }

        /// <summary>
        /// 分類挙説ファイルの取込み
        /// </summary>
        /// <returns></returns>
        public ClsKekka EldeniaToDotNetConvert()
        {

            _objKekka.DoConvert = _doConvert;
            _objKekka.TableNameAlias = _tableNameAlias;

            if (_doConvert == false)
            { return _objKekka; }

            // 分類挙説CSVデータ取得
            CsvReader();
            // One row of the file is not counted as a target record. A file with only that row,
            // or an empty file, ends the import here, before any data is deleted.
            _eldeniaInputCount = _dataList.Count - 1;

            if (_eldeniaInputCount <= 0)
            { return _objKekka; }

            // データベースの分類データ削除
            if (DBDelete() == false)
            {
                // DBDelete has already shown and logged the error, so only the failure text is set
                // here; TaisyoCnt and Total stay unset on this path.
                _objKekka.StrKekka = "失敗";
                return _objKekka;
            }

            // 対象件数
            _objKekka.TaisyoCnt = _eldeniaInputCount;

            // プログレスバー表示
            _prg = new ProgressBarControl();
            // The bar runs from zero to the record count, and DBInsert advances it by the rows
            // each insert affects, so a complete run ends at Maximum.
            _prg.Maximum = _eldeniaInputCount;
            _prg.Show(ParentForm);

            _prg.Message = _tableNameAlias + "をコンバートしています。";

            // 読み込んだファイルを、データベース挿入用のパラメータにコンバートする
            ClsBunruiDBList objBDB = new ClsBunruiDBList();
            // Load takes the raw CSV rows, and Convert returns the list that DBInsert enumerates
            // as ClsBunruiDB items, each carrying strD values and Columns labels.
            objBDB.Load(_dataList); // 読込データセット
            _convDataList = objBDB.Convert(); // データベースパラメータにコンバートする

            // データベースに挿入する
            DBInsert();

            // DBInsert's bool is not read here; the outcome travels in _objKekka, whose StrKekka
            // holds 成功 or 失敗 and whose Total reads, for example, 12/12.
            return _objKekka;
		}

        /// <summary>
        /// 文書分類挙説ファイル(CSV形式)からデータを読み取る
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
			// Both are declared outside the try so that the finally block can close and dispose
			// them; one open connection serves every insert in the loop.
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
				
				StringBuilder sbSQL = new StringBuilder();

                // Each converted record becomes its own INSERT statement, built in the reused
                // StringBuilder and executed before the next record is read.
                foreach (ClsBunruiDB data in _convDataList)
                {
                    // Built before the statement, so that if anything below throws, the log names
                    // the record that was being inserted.
                    errMsg = CreateMsg(data);

                    sbSQL.Clear();

                    sbSQL.Append("Insert into " + _tableName + " ( ");
                    
                    sbSQL.Append(" daicd");
                    sbSQL.Append(" ,dainame");
                    sbSQL.Append(" ,chucd" );
                    sbSQL.Append(" ,chuname");
                    sbSQL.Append(" ,shocd" );
                    sbSQL.Append(" ,shoname");
                    sbSQL.Append(" ,boban");
                    sbSQL.Append(" ,bosatuna");
                    sbSQL.Append(" ,hozon" );
                    sbSQL.Append(" ,hokanko");
                    sbSQL.Append(" ,biko" );
                    sbSQL.Append(" ,kakari");
                    
                    sbSQL.Append("    )Values( ");

                    // strD must hold at least twelve values, in the column order listed above;
                    // every value, codes included, is passed through SqlEescape.
                    sbSQL.Append(ClsDbSql.SqlEescape(data.strD[0])); //daicd
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[1])); //dainame
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[2])); //chucd
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[3])); //chuname
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[4])); //shocd
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[5])); //shoname
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[6])); //boban
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[7])); //bosatuna
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[8])); //hozon
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[9])); //hokanko
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[10])); //biko
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[11])); //kakari

                    sbSQL.Append(")");

                    pDB.Set(sbSQL.ToString());

                    // The return of UPDATE is taken as the affected row count, and KekkaCnt equals
                    // TaisyoCnt only when every record adds one row.
                    _insertCnt = pDB.UPDATE("");
					_objKekka.KekkaCnt += _insertCnt;

					if (_prg != null) 	{ _prg.Value += _insertCnt; }
				}
				
				_objKekka.StrKekka = "成功";
			}
			catch (Exception E) 
			{
				// Clearing _prg here stops the finally block from closing the bar a second time.
				if (_prg != null) 	{ _prg.Close(); _prg = null; }
				_objKekka.StrKekka = "失敗";
				_objKekka.LogExists = BunsyoEldeniaToDotNetConvert.Cls.ClsLog.WriteTraceLog("エラー対象データ" + errMsg ,E);

                MessageBox.Show(_tableNameAlias + "コンバートにエラーが発生しました。\n詳細はデスクトップに作成されたログファイルを確認してください。\n" + E.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // Returning from catch still runs the finally block, so Total is written on
                // failure too; for example, 7 rows inserted out of 10 gives 7/10.
                return false;
			}
			finally
			{
				if (pDB.pConn.State == System.Data.ConnectionState.Open) {pDB.Close();}
				if (_prg != null)	{ _prg.Close();}
				_objKekka.Total = _objKekka.KekkaCnt.ToString() + "/" + _objKekka.TaisyoCnt.ToString();
                pConn.Dispose();
			}

			return ret;

        }

        /// <summary>
        /// エラー対象データのメッセージを作成する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string CreateMsg(ClsBunruiDB data)
        {
            // Pairs each label in Columns with the strD value at the same index, so strD needs at
            // least as many entries as Columns; Columns {A, B} with strD {01, X} gives A：01。B：X。
            StringBuilder sbMsg = new StringBuilder();

            for (int i = 0; i < data.Columns.Length; i++)
            {
                sbMsg.Append(data.Columns[i] + "：" + data.strD[i] + "。");
            }

            return sbMsg.ToString();
        }

        /// <summary>
        /// データベースの件数を調べる
        /// </summary>
        /// <returns></returns>
        private int DBCount()
        {
            // Counts rows by reading the whole table into pDB.pTable; a read error is shown and
            // logged and 0 is returned, while StrKekka is left unchanged.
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
					MessageBox.Show(E.Message + "\nデータベースにある" + _tableNameAlias + "データの件数確認中にエラーが発生しました。\n詳細はデスクトップに作成されたログファイルを確認してください。\n", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					_objKekka.LogExists = BunsyoEldeniaToDotNetConvert.Cls.ClsLog.WriteTraceLog(_tableNameAlias + "の件数確認中にエラーが発生しました。", E);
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
            // The statement has no WHERE clause, so every row goes; because it runs before any
            // insert, a later insert failure leaves only the rows added so far.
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
                catch (Exception E)
                {
                    MessageBox.Show(E.Message + "\n " + _tableName + "削除中にエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ret = false;
                    // Only LogExists is set on the result here; the failure text is set by the
                    // caller when this method returns false.
                    _objKekka.LogExists = BunsyoEldeniaToDotNetConvert.Cls.ClsLog.WriteTraceLog(_tableName + "テーブルデータ削除エラー", E);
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
