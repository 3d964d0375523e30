/*
 * Defines the row and list types the staff-title conversion screen passes around, plus two
 * property holders. ClsNoCdName copies fixed cell positions (1 to 5, 16, 17 and 23) of one grid
 * row into string fields. ClsNoCdNameList walks a whole grid and keeps one ClsNoCdName for each
 * row whose cell 3 has a value. ClsParameter and ConvertTable carry values only and have no logic.
 */
using RenvaRel.Ctl;
using RenvaRel.SYS;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace PrjStaff.SyokuMeiConvert
{
    /// <summary>
    /// 職名CDと職名の変換のキーとなるクラス
    /// </summary>
    public class ClsNoCdName
    {
        /// <summary>
        /// 職員コード
        /// </summary>
        public string SyokuCD = "";
        /// <summary>
        /// 職名
        /// </summary>
        public string SyokuMei = "";

        /// <summary>
        /// 職員番号
        /// </summary>
        public string SyokuinNo = "";
        /// <summary>
        /// 職員名
        /// </summary>
        public string SyokuinName = "";
        /// <summary>
        /// 職員区分
        /// </summary>
        public string Syokunenkubun = "";

        /// <summary>
        /// 採用元号_切片
        /// </summary>
        public string SainenWago = "";
        /// <summary>
        /// 採用年月日
        /// </summary>
        public string SainenYMD = "";
        /// <summary>
        /// 住所
        /// </summary>
        public string Address = "";

        /// <summary>
        /// Returns false and leaves every field at "" when cell 3 is null. Only cell 3 is tested,
        /// so when it holds a value the other cells read here must also hold non-null values.
        /// </summary>
        public bool Set(DataGridViewRow dRow)
        {
            bool rtn = false;
            // Cell 3 feeds SyokuinNo, so a row counts as usable only when it carries a staff
            // number.
            if (dRow.Cells[3].Value != null)
            {
                this.SyokuCD = dRow.Cells[1].Value.ToString();
                this.SyokuMei = dRow.Cells[2].Value.ToString();

                this.SyokuinNo = dRow.Cells[3].Value.ToString();
                this.SyokuinName = dRow.Cells[4].Value.ToString();
                this.Syokunenkubun = dRow.Cells[5].Value.ToString();

                // Cells 16, 17 and 23 are read by fixed index, so the grid must keep at least 24
                // columns in this order.
                this.SainenWago = dRow.Cells[16].Value.ToString();
                this.SainenYMD = dRow.Cells[17].Value.ToString();

                this.Address = dRow.Cells[23].Value.ToString();
                rtn = true;
            }
            return rtn;
        }
    }

    /// <summary>
    /// 出勤一覧画面のグリッドを格納するクラス
    /// </summary>
    public class ClsNoCdNameList : System.Collections.ArrayList
    {
        /// <summary>
        /// ClsNoCdNameクラスをためこんだレコードセットをリスト化するメソッド
        /// </summary>
        /// <param name="Dgv"></param>
        public void Set(DataGridViewEx Dgv)
        {
            // Rows whose cell 3 is null, such as a blank row, are skipped because Set returns
            // false for them. The list is not cleared first, so calling this twice appends the
            // rows again.
            foreach (DataGridViewRow dRow in Dgv.Rows)
            {
                ClsNoCdName noCdName = new ClsNoCdName();
                if(noCdName.Set(dRow))
                { 
                    this.Add(noCdName);
                }
            }
        }
    }


    /// <summary>
    /// パラメータクラス
    /// </summary>
    public class ClsParameter
    {

        /// <summary>
        /// Plain settable properties with no defaults; nothing here validates or links them.
        /// </summary>
        public bool DoConvert { get; set; }
        public string CsvPathAndFileName { get; set; }
        public FormSyokuMeiConvert ParentForm { get; set; }
        public string TableName { get; set; }
        public int Index { get; set; }
        public string TableNameAlias { get; set; }
    }

    /// <summary>
    /// 帳票パラメータクラス
    /// </summary>
    public class ConvertTable
    {
        /// <summary>
        /// コンテキスト名文字列
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 切片文字列
        /// </summary>
        public string EldeniaName { get; set; }
        /// <summary>
        /// SQLiteのテーブル名文字列
        /// </summary>
        public string SQLiteName { get; set; }
        /// <summary>
        /// ファイル拡張子、今回はcsv
        /// </summary>
        public string Extension { get; set; } = ".csv";
        /// <summary>
        /// そのテーブルの件数取得用
        /// </summary>
        public string Kensuu { get; set; } = "";
    }
}
