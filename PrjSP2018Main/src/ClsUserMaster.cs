/*
 * Reads and changes the user table (UserName, Password, Authority1) in the SQLite database at
 * StaticDB.UserDBPathName, with ClsUserMasterData carrying one user's values. Each method opens
 * its own connection and runs its SQL through the shared cDbSql field. BeginTrans opens one extra
 * connection with a transaction; while it is open, DeleteDB_ALL and InsDB run on it instead, so a
 * delete-all followed by re-inserts commits or rolls back together at EndTrans. SelectDB, UpdateDB
 * and DeleteDB always use their own connection, outside that transaction. Errors are shown in a
 * message box and, except in SelectDB, reported as false rather than thrown.
 */
using System;
using System.Windows.Forms;
using PrjSP2018Main.Ini;
using PrjStaff.Lib;
using System.Data;
using System.Data.SQLite;

namespace PrjSP2018Main
{
    /// <summary>
    /// ユーザーマスター　データ
    /// </summary>
    public class ClsUserMasterData
    {
        public string UserName { get; private set; }
        public string Password { get; private set; }
        /// <summary>
        /// 権限のチェックボックス
        /// </summary>
        public Int64 Authority1ChkBox { get; private set; }

        /// <summary>
        /// ユーザーマスター　データ　初期化
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="authority1"></param>
        public ClsUserMasterData(string username, string password, Int64 authority1)
        {
            this.UserName = username;
            this.Password = password;
            this.Authority1ChkBox = authority1;

        }
    }

    /// <summary>
    /// ユーザーマスター
    /// </summary>
    public class ClsUserMaster
    {
        /// <summary>
        /// Table name concatenated unquoted into every statement.
        /// </summary>
        private string strTable = "User";

        /// <summary>
        /// Replaced by a new ClsDbSql at the start of each method, so it holds only the most recent
        /// call's state; SelectDB returns its pTable.
        /// </summary>
        ClsDbSql cDbSql;
        // EndTrans までの DeleteDB_ALL・InsDB を一つのトランザクションにする接続
        private SQLiteConnection tranConn;
        /// <summary>
        /// Transaction on tranConn, ended by Commit or Rollback in EndTrans.
        /// </summary>
        private SQLiteTransaction tran;

        /// <summary>
        /// トランザクション開始（全削除と再登録を一つにまとめる）
        /// </summary>
        public void BeginTrans()
        {
            // This connection is what InsDB and DeleteDB_ALL pick up through "tranConn ??
            // connection"; it stays open until EndTrans.
            tranConn = new SQLiteConnection("Data Source=" + StaticDB.UserDBPathName);
            tranConn.Open();
            tran = tranConn.BeginTransaction(IsolationLevel.ReadCommitted);   // 遅延（ロックは最初の書き込みで取る）
        }

        /// <summary>
        /// トランザクション終了（false なら全削除も取り消す）
        /// </summary>
        /// <param name="commit"></param>
        public void EndTrans(bool commit)
        {
            // BeginTrans must run first, or tran is null and this throws NullReferenceException.
            // Afterwards tranConn is null, so InsDB and DeleteDB_ALL go back to their own
            // connections; tran itself is not cleared.
            if (commit) tran.Commit(); else tran.Rollback();
            tranConn.Close();
            tranConn = null;
        }

        /// <summary>
        /// ユーザーマスター選択
        /// </summary>
        /// <returns></returns>
        public DataTable SelectDB()
        {

            // The connection is opened before the read and disposed on leaving the using block,
            // after pTable has been taken.
            using (SQLiteConnection connection = new SQLiteConnection())
            {
                connection.ConnectionString = "Data Source=" + StaticDB.UserDBPathName;

                cDbSql = new ClsDbSql();
                connection.Open();
                cDbSql.pConn = connection;

                string strSql = "select * from " + strTable;
                cDbSql.Set(strSql);
                try
                {
                    cDbSql.read();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("データ抽出に失敗しました。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Returned even after a failed read, once the message box is closed, so the caller
                // gets whatever pTable holds at that point.
                return cDbSql.pTable;
            }
        }

        /// <summary>
        /// ユーザーマスター変更
        /// </summary>
        /// <param name="userData"></param>
        /// <returns></returns>
        public bool UpdateDB(ClsUserMasterData userData)
        {
            bool BlnReturn = true;

            using (SQLiteConnection connection = new SQLiteConnection())
            {
                connection.ConnectionString = "Data Source=" + StaticDB.UserDBPathName;
                try
                {
                    cDbSql = new ClsDbSql();
                    connection.Open();
                    cDbSql.pConn = connection;
                    string strSql = "UPDATE " + strTable;
                    strSql += " SET ";
                    strSql = strSql + " UserName =" + ClsDbSql.SqlEescape(userData.UserName);
                    strSql = strSql + ",Password =" + ClsDbSql.SqlEescape(userData.Password);
                    // Authority1ChkBox is appended as a plain number, e.g. 1 gives "Authority1
                    // =1".
                    strSql = strSql + ",Authority1 =" + userData.Authority1ChkBox;
                    // SET UserName uses the same value as this WHERE clause, so a user cannot be
                    // renamed here; only Password and Authority1 of that row change. If no row has
                    // that name, UPDATE returns 0 and the method returns false.
                    strSql = strSql + " where UserName=" + ClsDbSql.SqlEescape(userData.UserName);

                    if (cDbSql.UPDATE(strSql) > 0)
                    {
                        BlnReturn = true;
                    }
                    else
                    {
                        BlnReturn = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("データ変更に失敗しました。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BlnReturn = false;
                }
                finally
                {
                    // Closes the connection this method opened; the using block disposes it as
                    // well.
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }

                }
                return BlnReturn;
            }
        }

        /// <summary>
        /// ユーザーマスター登録
        /// </summary>
        /// <param name="userData"></param>
        /// <returns></returns>
        public bool InsDB(ClsUserMasterData userData)
        {
            bool BlnReturn = true;

            using (SQLiteConnection connection = new SQLiteConnection())
            {
                connection.ConnectionString = "Data Source=" + StaticDB.UserDBPathName;
                try
                {
                    cDbSql = new ClsDbSql();
                    connection.Open();
                    // Inside BeginTrans and EndTrans the statements run on tranConn; the local
                    // connection is still opened and later closed in finally, while tranConn is
                    // left open for EndTrans.
                    cDbSql.pConn = tranConn ?? connection;
                    //重複チェック
                    string strSql1 = "select UserName from " + strTable + " where UserName= " + ClsDbSql.SqlEescape(userData.UserName);
                    cDbSql.Set(strSql1);
                    cDbSql.read();
                    // The check runs on the same connection as the insert, so after DeleteDB_ALL
                    // in the same transaction the table looks empty; only a name already inserted
                    // earlier in that batch counts, e.g. inserting "a" twice makes the second call
                    // return false.
                    if (cDbSql.pTable.Rows.Count > 0)
                    {
                        MessageBox.Show("既に登録済のユーザー名が存在します。\n変更がある場合は既存データを修正してください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        BlnReturn = false;
                        // Returning inside try still runs the finally block below.
                        return BlnReturn;
                    }

                    string strSql = "INSERT INTO " + strTable;
                    strSql += " ( UserName,Password,Authority1) ";
                    strSql += " VALUES(";
                    strSql = strSql + ClsDbSql.SqlEescape(userData.UserName);
                    strSql = strSql + "," + ClsDbSql.SqlEescape(userData.Password);
                    strSql = strSql + "," + userData.Authority1ChkBox;
                    strSql += ")";
                    // True only if at least one row was inserted.
                    if (cDbSql.UPDATE(strSql) > 0)
                    {
                        BlnReturn = true;
                    }
                    else
                    {
                        BlnReturn = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("データ登録に失敗しました。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BlnReturn = false;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }
                }
                return BlnReturn;
            }
        }

        /// <summary>
        /// ユーザーマスター削除
        /// </summary>
        /// <param name="userData"></param>
        /// <returns></returns>
        public bool DeleteDB(ClsUserMasterData userData)
        {
            bool BlnReturn = true;

            using (SQLiteConnection connection = new SQLiteConnection())
            {
                connection.ConnectionString = "Data Source=" + StaticDB.UserDBPathName;

                try
                {
                    cDbSql = new ClsDbSql();
                    connection.Open();
                    cDbSql.pConn = connection;
                    string strSql = "DELETE FROM " + strTable;
                    strSql = strSql + " where UserName=" + ClsDbSql.SqlEescape(userData.UserName);
                    // The affected-row count is ignored, so this returns true even when no row has
                    // that name; false comes only from an exception.
                    cDbSql.UPDATE(strSql);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("データ削除に失敗しました。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BlnReturn = false;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }
                }
                return BlnReturn;
            }
        }
        /// <summary>
        /// ユーザーマスター削除
        /// </summary>
        /// <returns></returns>
        public bool DeleteDB_ALL()
        {
            bool BlnReturn = true;

            using (SQLiteConnection connection = new SQLiteConnection())
            {
                connection.ConnectionString = "Data Source=" + StaticDB.UserDBPathName;
                try
                {
                    cDbSql = new ClsDbSql();
                    connection.Open();
                    // During a transaction the delete runs on tranConn, so EndTrans(false) brings
                    // every deleted row back.
                    cDbSql.pConn = tranConn ?? connection;
                    string strSql = "DELETE FROM " + strTable;
                    // No WHERE clause: every row in the table is removed.
                    cDbSql.UPDATE(strSql);
                }
                catch (Exception ex)
                {
                    // On failure inside a transaction this returns false but leaves the
                    // transaction open; the caller's EndTrans call decides whether to commit or
                    // roll back.
                    MessageBox.Show("データ削除に失敗しました。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BlnReturn = false;
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }
                }
                return BlnReturn;
            }
        }
    }
}
