/*
 * Loads the single basic-information record from the kihon table in the SQLite database named by
 * the settings, keeps it as a ClsKihonData, and writes a record back by insert or by update keyed
 * on keyno. The constructor reads at once, so GetData returns the snapshot taken then; InsertDB
 * and UpdateDB write to the database but do not refresh that snapshot. Each call builds its own
 * connection from GetKihonDataSource and hands it, with the SQL text, to ClsDbSql. Failures are
 * shown in an error message box and become a false return, or no snapshot at all when the
 * constructor's read fails.
 */
using System;
using System.Windows.Forms;
using PrjStaff.Lib;
using System.Data;
using PrjSP2018Main.Ini;
using System.Data.SQLite;

namespace PrjSP2018Main
{
    public class ClsKihon
    {
        /// <summary>
        /// Kept for the life of the object; GetKihonDataSource is asked for the database path on
        /// every query, not once.
        /// </summary>
        private ClsIniSettingMain _appSettings;
        /// <summary>
        /// Filled by the constructor's read; stays null if that read threw, so GetData can then
        /// return null.
        /// </summary>
        private ClsKihonData _kihonData;
        /// <summary>
        /// Table name concatenated into all three statements.
        /// </summary>
        private string KihonTable = "kihon";

        public ClsKihon(ClsIniSettingMain appSetting)
        {
            _appSettings = appSetting;
            // Reading here means creating a ClsKihon does database work and may show a message box
            // before the constructor returns.
            GetDBKihonData();
        }
        private void GetDBKihonData()
        {
            // The using block disposes the connection whether the read succeeds or throws; it is
            // handed to ClsDbSql without an Open call here.
            using (SQLiteConnection connection = new SQLiteConnection())
            {

                connection.ConnectionString = "Data Source=" + _appSettings.GetKihonDataSource();
                {
                    string strSql = "";
                    strSql += "Select ";
                    // With ifnull on every column, a NULL comes back as 0 or an empty string
                    // instead of DBNull; schoolno falls back to the string '0', while an empty
                    // table gives "" for it.
                    strSql += " ifnull(keyno,0) as keyno";
                    strSql += " ,ifnull(schoolname,'') as schoolname";
                    strSql += ",ifnull(abbreviation,'') as abbreviation";
                    strSql += ",ifnull(headmastername,'') as headmastername";
                    strSql += ",ifnull(pursername,'') as pursername";
                    strSql += ",ifnull(schoolno,'0') as schoolno";
                    strSql += ",ifnull(course ,'') as course";
                    strSql += ",ifnull(postno ,'') as postno ";
                    strSql += ",ifnull(address  ,'') as address ";
                    strSql += ",ifnull(tel  ,'') as tel ";
                    strSql += ",ifnull(fax   ,'') as fax ";
                    strSql += ",ifnull(email   ,'') as email ";
                    // There is no WHERE or ORDER BY, so every row is read, but ClsKihonData keeps
                    // only the first one.
                    strSql += " From " + KihonTable;

                    ClsDbSql cDbKihon;

                    try
                    {
                        cDbKihon = new ClsDbSql(strSql);
                        cDbKihon.pConn = connection;
                        cDbKihon.read();
                        // Runs only after a successful read; if read throws, control jumps to the
                        // catch and _kihonData stays null.
                        SetDataToProperty(cDbKihon);

                    }
                    catch (Exception ex)
                    {
                        // The error is shown, not rethrown, so the constructor still completes.
                        MessageBox.Show("基本情報データ取得に失敗しました。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
        }
        private void SetDataToProperty(ClsDbSql cDbKihon)
        {
            _kihonData = new ClsKihonData(cDbKihon.pTable);
        }

        /// <summary>
        /// Adds a new row from the given values; keyno is not in the column list, so
        /// kihonData.Keyno is not used. Returns true only when UPDATE reports at least one affected
        /// row, and false on zero rows or after showing an exception in a message box.
        /// </summary>
        public Boolean InsertDB(ClsKihonData kihonData)
        {
            using (SQLiteConnection connection = new SQLiteConnection())
            {
                connection.ConnectionString = "Data Source=" + _appSettings.GetKihonDataSource();

                string strSql = "";
                strSql = strSql + "Insert into " + KihonTable;
                strSql += " (schoolname";
                strSql += " ,abbreviation";
                strSql += ",headmastername";
                strSql += ",pursername ";
                strSql += ",schoolno ";
                strSql += ", course ";
                strSql += ",postno ";
                strSql += ",address ";
                strSql += ",tel ";
                strSql += ",fax ";
                strSql += ",email) Values(";
                // Each text value is passed through ClsDbSql.SqlEescape and appended in the same
                // order as the column list above; adding a column needs a matching entry in both
                // lists.
                strSql += ClsDbSql.SqlEescape(kihonData.Schoolname);
                strSql = strSql + "," + ClsDbSql.SqlEescape(kihonData.Abbreviation);
                strSql = strSql + "," + ClsDbSql.SqlEescape(kihonData.Headmastername);
                strSql = strSql + "," + ClsDbSql.SqlEescape(kihonData.Pursername);
                strSql = strSql + "," + ClsDbSql.SqlEescape(kihonData.Schoolno);
                strSql = strSql + "," + ClsDbSql.SqlEescape(kihonData.Course);
                strSql = strSql + "," + ClsDbSql.SqlEescape(kihonData.Postno);
                strSql = strSql + "," + ClsDbSql.SqlEescape(kihonData.Address);
                strSql = strSql + "," + ClsDbSql.SqlEescape(kihonData.Tel);
                strSql = strSql + "," + ClsDbSql.SqlEescape(kihonData.Fax);
                strSql = strSql + "," + ClsDbSql.SqlEescape(kihonData.Email) + ")";

                try
                {
                    ClsDbSql cDbKihon = new ClsDbSql(strSql);
                    cDbKihon.pConn = connection;
                    if (cDbKihon.UPDATE("") > 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("基本情報データ登録に失敗しました。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }
        /// <summary>
        /// Overwrites the row whose keyno equals kihonData.Keyno with all eleven text values. Keyno
        /// is a double appended in its default string form, so 3 becomes "where keyno= 3". A record
        /// built from an empty table has Keyno 0; if no row has keyno 0, nothing changes, UPDATE
        /// returns 0 and this returns false.
        /// </summary>
        public Boolean UpdateDB(ClsKihonData kihonData)
        {
            using (SQLiteConnection connection = new SQLiteConnection())
            {

                connection.ConnectionString = "Data Source=" + _appSettings.GetKihonDataSource();

                string strSql = "";
                strSql = strSql + "UPDATE  " + KihonTable;

                strSql += " Set";
                strSql = strSql + " schoolname=" + ClsDbSql.SqlEescape(kihonData.Schoolname);
                strSql = strSql + " ,abbreviation=" + ClsDbSql.SqlEescape(kihonData.Abbreviation);
                strSql = strSql + ",headmastername=" + ClsDbSql.SqlEescape(kihonData.Headmastername);
                strSql = strSql + ",pursername= " + ClsDbSql.SqlEescape(kihonData.Pursername);
                strSql = strSql + ",schoolno= " + ClsDbSql.SqlEescape(kihonData.Schoolno);
                strSql = strSql + ", course= " + ClsDbSql.SqlEescape(kihonData.Course);
                strSql = strSql + ",postno= " + ClsDbSql.SqlEescape(kihonData.Postno);
                strSql = strSql + ",address= " + ClsDbSql.SqlEescape(kihonData.Address);
                strSql = strSql + ",tel= " + ClsDbSql.SqlEescape(kihonData.Tel);
                strSql = strSql + ",fax= " + ClsDbSql.SqlEescape(kihonData.Fax);
                strSql = strSql + ",email= " + ClsDbSql.SqlEescape(kihonData.Email);
                strSql = strSql + " where keyno= " + kihonData.Keyno;
                try
                {
                    ClsDbSql cDbKihon = new ClsDbSql(strSql);
                    cDbKihon.pConn = connection;
                    if (cDbKihon.UPDATE("") > 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("基本情報データ更新に失敗しました。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }
        /// <summary>
        /// Returns the object read in the constructor, not a fresh read; after InsertDB or UpdateDB
        /// it still holds the old values until a new ClsKihon is created.
        /// </summary>
        public ClsKihonData GetData()
        {

            return _kihonData;
        }
    }
    /// <summary>
    /// One basic-information record. Only Keyno has a public setter; the text properties are fixed
    /// once a constructor has run.
    /// </summary>
    public class ClsKihonData
    {
        public double Keyno { get; set; }
        public string Schoolname { get; private set; }
        public string Abbreviation { get; private set; }
        public string Headmastername { get; private set; }
        public string Pursername { get; private set; }
        public string Schoolno { get; private set; }
        public string Course { get; private set; }
        public string Postno { get; private set; }
        public string Address { get; private set; }
        public string Tel { get; private set; }
        public string Fax { get; private set; }
        public string Email { get; private set; }

        /// <summary>
        /// Uses the first row of dt and ignores any others; with no rows, Keyno is 0 and every text
        /// property is an empty string.
        /// </summary>
        public ClsKihonData(DataTable dt)
        {
            if (dt.Rows.Count == 0)
            {
                this.Keyno = 0;
                this.Schoolname = "";
                this.Abbreviation = "";
                this.Headmastername = "";
                this.Pursername = "";
                this.Schoolno = "";
                this.Course = "";
                this.Postno = "";
                this.Address = "";
                this.Tel = "";
                this.Fax = "";
                this.Email = "";
                return;

            }
            // Field<Int64> needs keyno to arrive as a 64-bit integer, widened to double on
            // assignment; any other type makes Field throw InvalidCastException, which the catch
            // in GetDBKihonData shows as a read failure.
            this.Keyno = dt.Rows[0].Field<Int64>("keyno");
            this.Schoolname = dt.Rows[0].Field<string>("schoolname");
            this.Abbreviation = dt.Rows[0].Field<string>("abbreviation");
            this.Headmastername = dt.Rows[0].Field<string>("headmastername");
            this.Pursername = dt.Rows[0].Field<string>("pursername");
            this.Schoolno = dt.Rows[0].Field<string>("schoolno");
            this.Course = dt.Rows[0].Field<string>("course");
            this.Postno = dt.Rows[0].Field<string>("postno");
            this.Address = dt.Rows[0].Field<string>("address");
            this.Tel = dt.Rows[0].Field<string>("tel");
            this.Fax = dt.Rows[0].Field<string>("fax");
            this.Email = dt.Rows[0].Field<string>("email");

        }
        /// <summary>
        /// Builds a record from values supplied by the caller, as passed to InsertDB or UpdateDB;
        /// each argument is stored as given, null included.
        /// </summary>
        public ClsKihonData(double keyno, string schoolname, string abbreviation, string headmastername
                    , string pursername, string schoolno, string course, string postno, string address
                    , string tel, string fax, string email)
        {
            this.Keyno = keyno;
            this.Schoolname = schoolname;
            this.Abbreviation = abbreviation;
            this.Headmastername = headmastername;
            this.Pursername = pursername;
            this.Schoolno = schoolno;
            this.Course = course;
            this.Postno = postno;
            this.Address = address;
            this.Tel = tel;
            this.Fax = fax;
            this.Email = email;

        }
    }
}
