/*
 * Copies the database file named in the constructor to a backup path, or replaces it with a backup
 * file. Both directions ask the user through message boxes before a file is overwritten or
 * deleted, and report the outcome to the caller as true or false.
 */
using System.IO;
using System.Windows.Forms;

namespace PrjStaff.SyokuMeiConvert
{
    /// <summary>
    /// データベースのバックアップ&リストア
    /// </summary>
    public class DBBackup
    {
        string _dbFileName;
        public DBBackup(string dbFileName)
        {
            _dbFileName = dbFileName;
        }

        public bool BackUp(string strFlnm)
        {
            try
            {
                if (File.Exists(strFlnm))
                {
                    // On Yes the old backup is deleted, so File.Copy, which does not overwrite,
                    // can create the new one.
                    if (true == (MessageBox.Show(strFlnm + "が既に存在します。上書きしますか?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes))
                    {
                        File.Delete(strFlnm);
                    }
                }
                File.Copy(_dbFileName, strFlnm);
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from File.Copy, is shown to the user and reported
                // as false.
                MessageBox.Show("DBバックアップ中にエラーが発生しました。エラー詳細：\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        public bool Restore(string strFlnm)
        {
            bool blnRestore = true;
            // With no current database file there is nothing to lose, so the copy goes ahead
            // without asking.
            if (File.Exists(_dbFileName))
            {
                if (MessageBox.Show("現在のデータは全て消去されます。よろしいですか?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    File.Delete(_dbFileName);
                }
                else
                {
                    // blnRestore false means the user cancelled; the database is left untouched and
                    // false is returned.
                    blnRestore = false;
                }
            }
            if (blnRestore)
            {
                // Restore has no try block, so an exception from File.Copy, such as a missing
                // backup file, reaches the caller.
                File.Copy(strFlnm, _dbFileName);
                MessageBox.Show("リストアは終了しました", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("リストアを中断しました", "確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return blnRestore;
        }
    }
}
