using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using PrjStaff.Ini;

namespace Tests
{
    // Databases for the tests: a fresh folder, the schema files db/<Name>.sql, statements and tables.
    public static class StaffDb
    {
        public static string NewDir() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public static string Schema(string name) => File.ReadAllText(Path.Combine("..", "..", "..", "db", name + ".sql"));

        // A select gives its first value, anything else the rows it changed.
        public static object Sql(string db, string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + db))
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                return sql.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase) ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
        }

        public static DataTable Table(string db, string sql)
        {
            var table = new DataTable();
            using (var conn = new SQLiteConnection("Data Source=" + db))
            using (var adapter = new SQLiteDataAdapter(sql, conn))
            {
                adapter.Fill(table);
            }
            return table;
        }

        // The staff database db with Kihon.db beside it.
        public static ClsIniSettings Settings(string db) => new ClsIniSettings
        {
            xmlDBPath = Path.GetDirectoryName(db), xmlDBName = Path.GetFileName(db),
            xmlKihonDBPath = Path.GetDirectoryName(db), xmlKihonDBName = "Kihon.db", flg = true
        };
    }
}
