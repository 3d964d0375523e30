/*
 * Imports document-register rows from a CSV file into a table, and numbers each new row with a
 * sequence value that continues after the largest one already stored. EldeniaToDotNetConvert reads
 * the file and, when the table already holds rows, asks whether to delete them; answering No keeps
 * the old rows and appends the new ones after them. It then converts the rows through
 * ClsDbDataList, fetches the next sequence number with MaxSEQ, and passes both to DBInsert. Every
 * step reports through the shared _objKekka. A StrKekka of 失敗 set by the count, delete or sequence
 * step ends the run before any insert.
 */
using JbaFileLib.CSV;
using BunsyoEldeniaToDotNetConvert.Eldenia;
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
	/// 文書件名簿クラス
	/// </summary>
	public class ConvBunsyo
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
        /// Shared result: DBCount, DBDelete and MaxSEQ write 失敗 into it, and EldeniaToDotNetConvert
        /// checks that text to decide whether to go on.
        /// </summary>
        private ClsKekka _objKekka = new ClsKekka();
        private int _insertCnt;
        /// <summary>
        /// Number of target records, which is the file's row count minus one.
        /// </summary>
        private int _eldeniaInputCount;
        private FormMain ParentForm;
        private ProgressBarControl _prg;
        private string _tableName;
        /// <summary>
        /// Sequence value for the row being inserted; DBInsert resets it from MaxSEQ's result, and
        /// CreateMsg reads it so that the log shows the failing row's number.
        /// </summary>
        private long _seq = 1;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">変換処理に渡す値のまとめたクラスのインスタンスを渡す</param>
        public ConvBunsyo(ClsParameter param)
        {
            _appSettings = param.AppSettings;
            _doConvert = param.DoConvert;
            _csvPathAndFileName = param.CsvPathAndFileName;
            ParentForm = param.ParentForm;
            _tableName = param.TableName;
        }

        /// <summary>
        /// 文書件名簿ファイルの取込み
        /// </summary>
        /// <returns></returns>
        public ClsKekka EldeniaToDotNetConvert()
        {

            _objKekka.DoConvert = _doConvert;
            // Must be set before DBCount and MaxSEQ run, because their log text is built from
            // TableNameAlias.
            _objKekka.TableNameAlias = "文書件名簿";

            if (_doConvert == false)
            { return _objKekka; }

            // 文書件名簿CSVデータ取得
            CsvReader();
            // One row of the file is not counted as a target record. With only that row, or an
            // empty file, the import ends here, before the delete prompt.
            _eldeniaInputCount = _dataList.Count - 1;

            if (_eldeniaInputCount <= 0)
            { return _objKekka; }

            // データベースの件数確認
            if (DBCount() > 0)
            {
                // The default button is No, so pressing Enter keeps the stored rows, and the new
                // ones are appended with sequence numbers after the current maximum.
                if (MessageBox.Show("文書件名簿データまたは保存文書がコンバート先のデータベースに既に存在します。削除しますか？" + "\n\n" +
                    "データベースのデータを削除してコンバートを始めからやり直す場合は、「はい」を選択してください。(削除後コンバート実行)" + "\n\n" +
                    "削除せずコンバート処理を続行する場合は、「いいえ」を選択してください。(削除せずコンバート実行)",
                    "削除確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                { 
                    // DBDelete has already set 失敗 and reported the error, so the result is
                    // returned as it stands.
                    if (DBDelete() == false) 
                    { return _objKekka; } 
                }
            }
            // 件数確認でエラーになったら終了
            if (_objKekka.StrKekka == "失敗")
            { return _objKekka; }

            // 対象件数
            _objKekka.TaisyoCnt = _eldeniaInputCount;

            // プログレスバー表示
            _prg = new ProgressBarControl();
            // The bar runs from zero to the record count, and DBInsert advances it by the affected
            // rows of each insert.
            _prg.Maximum = _eldeniaInputCount;
            _prg.Show(ParentForm);

            _prg.Message = "文書件名簿をコンバートしています。";

            // 読み込んだファイルを、データベース挿入用のパラメータにコンバートする
            ClsDbDataList objDB = new ClsDbDataList();
            // Loading and conversion happen in one call here, and the same object is then
            // enumerated by DBInsert as ClsDbData items.
            objDB.BunsyoCsvDataSet(_dataList); // 読込データセット + データベースパラメータにコンバートする

            // データベースに最大SEQ番号確認
            long maxSEQ = MaxSEQ();
            // SEQ番号の確認でエラーになったら登録せずに終了
            if (_objKekka.StrKekka == "失敗")
            { _prg.Close(); return _objKekka; }

            // データベースに挿入する
            DBInsert(objDB, maxSEQ);

            // DBInsert's bool is not read; StrKekka, KekkaCnt and Total in _objKekka carry the
            // outcome.
            return _objKekka;
		}

        /// <summary>
        /// 文書件名簿ファイル(CSV形式)からデータを読み取る
        /// </summary>
        private void CsvReader()
        {
            _dataList = ClsCsv.FileReadEx(_csvPathAndFileName);
        }

        /// <summary>
        /// データベースに登録
        /// </summary>
        /// <returns></returns>
        private bool DBInsert(ClsDbDataList cDBList, long maxSEQ)
        {
			// Declared outside the try so that the finally block can close and dispose them; one
			// connection serves every insert.
			SQLiteConnection		pConn = null;
			PrjStaff.Lib.ClsDbSql	pDB = null;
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
				// The first row gets maxSEQ, and each later row gets one more: with a stored
				// maximum of 41, MaxSEQ returns 42, and three rows get 42, 43 and 44.
				_seq = maxSEQ;

				StringBuilder sbSQL = new StringBuilder();

                foreach (ClsDbData data in cDBList)
                {
                    // データベースに登録する文書件名簿データとSEQ番号をメッセージに追加
                    errMsg = CreateMsg(data);

                    sbSQL.Clear();

                    sbSQL.Append("Insert into " + _tableName + " ( ");

                    sbSQL.Append(" nendo ");
                    sbSQL.Append(" ,rsbango ");
                    sbSQL.Append(" ,rsyymmdd ");
                    sbSQL.Append(" ,sjyymmdd ");
                    sbSQL.Append(" ,bango ");
                    sbSQL.Append(" ,hsyymmdd ");
                    sbSQL.Append(" ,hsn ");
                    sbSQL.Append(" ,jsn ");
                    sbSQL.Append(" ,title ");
                    sbSQL.Append(" ,daicd ");
                    sbSQL.Append(" ,chucd ");
                    sbSQL.Append(" ,shocd ");
                    sbSQL.Append(" ,hozon ");
                    sbSQL.Append(" ,ansyymmdd ");
                    sbSQL.Append(" ,kaigiyymmdd1 ");
                    sbSQL.Append(" ,kaigiKigo1 ");
                    sbSQL.Append(" ,kaigiyymmdd2 ");
                    sbSQL.Append(" ,kaigiKigo2 ");
                    sbSQL.Append(" ,kaigiyymmdd3 ");
                    sbSQL.Append(" ,kaigiKigo3 ");
                    sbSQL.Append(" ,kaigiyymmdd4 ");
                    sbSQL.Append(" ,basho ");
                    sbSQL.Append(" ,basho1 ");
                    sbSQL.Append(" ,deai ");
                    sbSQL.Append(" ,deai1 ");
                    sbSQL.Append(" ,haifusaki ");
                    sbSQL.Append(" ,etc ");
                    sbSQL.Append(" ,biko ");
                    sbSQL.Append(" ,haifuyymmdd ");
                    sbSQL.Append(" ,hassoho ");
                    sbSQL.Append(" ,kankoubutu ");
                    sbSQL.Append(" ,flnm ");
                    sbSQL.Append(" ,ukagai ");
                    sbSQL.Append(" ,seq ");

                    sbSQL.Append("    )Values( ");

                    // nendo and bango go through SqlNumber, so whole numbers are inserted
                    // unquoted; strD must hold at least thirty-three values, in the column order
                    // listed above.
                    sbSQL.Append(SqlNumber(data.strD[0])); //nendo 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[1]));//rsbango
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[2]));//rsyymmdd 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[3]));//sjyymmdd 
                    sbSQL.Append("," + SqlNumber(data.strD[4]));//bango 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[5]));//hsyymmdd 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[6]));//hsn 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[7]));//jsn 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[8]));//title 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[9]));//daicd 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[10]));//chucd 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[11]));//shocd 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[12]));//hozon 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[13]));//ansyymmdd 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[14]));//kaigiyymmdd1 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[15]));//kaigiKigo1 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[16]));//kaigiyymmdd2 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[17]));//kaigiKigo2 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[18]));//kaigiyymmdd3 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[19]));//kaigiKigo3 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[20]));//kaigiyymmdd4 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[21]));//basho 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[22]));//basho1 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[23]));//deai 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[24]));//deai1 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[25]));//haifusaki 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[26]));//etc 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[27]));//biko 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[28]));//haifuyymmdd 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[29]));//hassoho 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[30]));//kankoubutu 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[31]));//flnm 
                    sbSQL.Append("," + ClsDbSql.SqlEescape(data.strD[32]));//ukagai 

                    // seq is appended as a bare number, without SqlEescape, since it always comes
                    // from the long counter.
                    sbSQL.Append("," + _seq); //seq 

                    sbSQL.Append(")");

                    pDB.Set(sbSQL.ToString());

                    // The return of UPDATE is taken as the affected row count; it feeds both
                    // KekkaCnt and the progress bar.
                    _insertCnt = pDB.UPDATE("");
					_objKekka.KekkaCnt += _insertCnt;

					// Raised only after the insert succeeds, so after an exception _seq still
					// holds the number of the failing row, which CreateMsg has already put into
					// errMsg.
					_seq++;

					if (_prg != null) 	{ _prg.Value += _insertCnt; }
				}
				
				_objKekka.StrKekka = "成功";
			}
			catch (Exception E) 
			{
				// Clearing _prg here stops the finally block from disposing the bar a second time.
				if (_prg != null) 	{ _prg.Close();  _prg = null; }
				_objKekka.StrKekka = "失敗";
				_objKekka.LogExists = BunsyoEldeniaToDotNetConvert.Cls.ClsLog.WriteTraceLog("エラー対象データ" + errMsg ,E);
                MessageBox.Show("文書件名簿コンバートにエラーが発生しました。\n詳細はデスクトップに作成されたログファイルを確認してください。\n" + E.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The finally block still runs, so Total is written on failure too, for example
                // 5/20 when the sixth row fails.
                return false;
			}
			finally
			{
				if (pDB.pConn.State == System.Data.ConnectionState.Open) {pDB.Close();}
				// On the success path the bar is disposed here; on the error path the catch block
				// has already closed it and cleared the field.
				if (_prg != null) { _prg.Dispose();}
				// Total is the inserted count over the target count, for example 20/20 after a
				// complete run.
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
            // Text that parses as a long is returned unchanged and unquoted, so 2021 stays 2021.
            // NULL in any letter case becomes the SQL NULL keyword. Anything else, such as R3,
            // goes through SqlEescape like the text columns.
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
        private string CreateMsg(ClsDbData data)
		{
			// Lists each label with its strD value and then adds the current sequence number.
			// strSeq is only set on the first pass, so a record with no Columns gives no SEQ part.
			// Columns {A} with strD {5} and _seq 42 gives A：5。 SEQ：42.
			StringBuilder sbMsg = new StringBuilder();
            string strSeq = "";

            for (int i = 0; i < data.Columns.Length; i++)
            {
                if (i == 0)
                {
                    strSeq = " SEQ：" + _seq;
                }

                sbMsg.Append(data.Columns[i] + "：" + data.strD[i] + "。");
            }

            return sbMsg.ToString() + strSeq;
        }

        /// <summary>
        /// データベースの件数を調べる
        /// </summary>
        /// <returns></returns>
        private int DBCount()
        {
            string SQL;
            SQLiteConnection pConn = null;
			int cnt = 0;
			PrjStaff.Lib.ClsDbSql pDB = null;

			try
			{
				// Reads the whole table just to count its rows; only whether the count is above
				// zero matters to the caller.
				SQL = "select * from " + _tableName;

				pConn = new SQLiteConnection();

				pConn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();
				pDB = new PrjStaff.Lib.ClsDbSql(SQL);
				pDB.pConn = pConn;
				try
				{
					pDB.read();
					// All rows are loaded just to be counted. On error the result is marked
					// failed and 0 is returned, so the caller stops before the delete prompt.
					cnt = pDB.pTable.Rows.Count;
				}
				catch (Exception E)
				{
                    _objKekka.StrKekka = "失敗";
					MessageBox.Show(E.Message + "\nデータベースにある文書データの件数確認中にエラーが発生しました。\n詳細はデスクトップに作成されたログファイルを確認してください。\n", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					_objKekka.LogExists = BunsyoEldeniaToDotNetConvert.Cls.ClsLog.WriteTraceLog(_objKekka.TableNameAlias + "の件数確認中にエラーが発生しました。", E);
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
            // 文書データだけではなくて、データベースにある保存文書も削除
            ClsCommon.GetTodaySeirekiNendo(true);

            // The statement has no WHERE clause, so every row is removed; MaxSEQ then finds no
            // rows and the new sequence starts again at 1.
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
                    ret = false;
                    // Setting 失敗 as well as returning false means the result already shows the
                    // failure when the caller returns it directly.
                    _objKekka.StrKekka = "失敗";
                    MessageBox.Show(E.Message + "\n " + _tableName + "削除中にエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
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

        /// <summary>
        /// データベースから、現在格納されている最大のSEQ番号を取得する
        /// </summary>
        /// <returns></returns>
        private long MaxSEQ()
        {
            string SQL;
            SQLiteConnection pConn = null;
            long maxseq = 0;
            PrjStaff.Lib.ClsDbSql pDB = null;

            try
            {
                // ifnull turns an empty table's NULL maximum into 0, so the query yields 1 for an
                // empty table and the stored maximum plus one otherwise; the caller passes this
                // straight to DBInsert as the first sequence.
                SQL = "select ifnull(max(seq),0) + 1 as maxseq from " + _tableName;

                pConn = new SQLiteConnection();

                pConn.ConnectionString = "Data Source=" + _appSettings.GetDataSource();
                pDB = new PrjStaff.Lib.ClsDbSql(SQL);
                pDB.pConn = pConn;
                try
                {
                    pDB.read();
                    // If the read fails, the result is marked failed below and the caller inserts
                    // nothing.
                    long.TryParse(pDB.pTable.Rows[0]["maxseq"].ToString(), out maxseq);

                }
                catch (Exception E)
                {
                    _objKekka.StrKekka = "失敗";
                    MessageBox.Show(E.Message + "\nデータベースにある文書データのSEQ番号確認中にエラーが発生しました。\n詳細はデスクトップに作成されたログファイルを確認してください。\n", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _objKekka.LogExists = BunsyoEldeniaToDotNetConvert.Cls.ClsLog.WriteTraceLog(_objKekka.TableNameAlias + "のSEQ番号確認中にエラーが発生しました。", E);
                }

                // The value stays 0 when the read throws or the text does not parse as a long.
                return maxseq;
            }
            finally
            {
                pConn.Dispose();
            }
        }
    }
}
