/*
 * Edits the search form's result grid in place and hands rows to per-table detail dialogs. Grid
 * events set the shared SelNo and SelCol. Double-clicks on lookup columns open FormSelect pickers
 * whose "code:name" answer is split back into the row. Cell validation runs ChkData, which
 * converts dates between era-based and Western text, computes elapsed years and resolves code/name
 * pairs. The edit, add and delete menus read the checkbox column through ChkBoxTrueList, and the
 * EditExe methods loop over a detail dialog, reloading the grid after each close and stepping to
 * the next or previous row while the dialog asks for it.
 */
namespace PrjStaff.Search
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using PrjStaff.Fuyo;
    using PrjStaff.Input;
    using PrjStaff.Lib;
    using PrjStaff.Select;

    public partial class FormSrchStaff : Form
    {
        /// <summary>
        /// Picks a list dialog from the column double-clicked and writes the chosen item back into
        /// the current row. SelNo and SelCol are stored before the header check, so a header
        /// double-click leaves SelNo at -1, which AddExe and the single-row edit path read as no
        /// selection. Each picker is seeded with the cell's current value in strAnswer and returns
        /// "code:name". Part 0 goes to the code column and part 1 to the name column, so an answer
        /// of "3:name" on column 12 sets cell 12 to "3" and cell 13 to "name".
        /// </summary>
        private void dataGridViewEx1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string strAnswer;                           // 返信

            FormSelect cFrmSel;
            string[] strData;

            SelNo = e.RowIndex;
            SelCol = e.ColumnIndex;
            strAnswer = "";
            if (e.RowIndex < 0)
                return;

            if (TableNo == 0)               // 教師基本情報
            {
                switch (SelCol)
                {
                    case 1:                             // 個人番号
                    case 2:                             // 個人名
                        // Both the code column and the name column open the same picker, seeded
                        // from the code in cell 1 whichever of the two was clicked.
                        strAnswer = dataGridViewEx1.Rows[SelNo].Cells[1].Value.ToString();
                        cFrmSel = new FormSelect();
                        cFrmSel.appSettings = appSettings;
                        cFrmSel.TableNo = 0;
                        cFrmSel.strAnswer = strAnswer;
                        if (cFrmSel.ShowDialog() == DialogResult.OK)
                        {
                            // Both parts of the split are read, so the answer must contain a ':'
                            // separator.
                            strData = cFrmSel.strAnswer.Split(':');
                            dataGridViewEx1.Rows[SelNo].Cells[1].Value = strData[0];
                            dataGridViewEx1.Rows[SelNo].Cells[2].Value = strData[1];
                        }
                        break;
                    case 10:                        // 教科ｺｰﾄﾞ
                    case 11:                        // 教科名
                        // The subject columns skip FormSelect and hand the whole row to
                        // DbKyoukaSrch, the same routine ChkData falls back to when a typed
                        // subject name has no match.
                        DbKyoukaSrch(dataGridViewEx1.Rows[SelNo]);
                        break;
                    case 12:                        // 校務分掌ｺｰﾄﾞ
                    case 13:                        // 校務分掌名
                        strAnswer = dataGridViewEx1.Rows[SelNo].Cells[12].Value.ToString();
                        cFrmSel = new FormSelect();
                        cFrmSel.appSettings = appSettings;
                        cFrmSel.TableNo = 4;
                        cFrmSel.strAnswer = strAnswer;
                        if (cFrmSel.ShowDialog() == DialogResult.OK)
                        {
                            strData = cFrmSel.strAnswer.Split(':');
                            dataGridViewEx1.Rows[SelNo].Cells[12].Value = strData[0];
                            dataGridViewEx1.Rows[SelNo].Cells[13].Value = strData[1];
                        }
                        break;

                    case 31:                        // 常勤区分
                        strAnswer = dataGridViewEx1.Rows[SelNo].Cells[31].Value.ToString();
                        cFrmSel = new FormSelect();
                        cFrmSel.appSettings = appSettings;
                        cFrmSel.TableNo = 13;
                        cFrmSel.strAnswer = strAnswer;
                        if (cFrmSel.ShowDialog() == DialogResult.OK)
                        {
                            strData = cFrmSel.strAnswer.Split(':');
                            // This column holds only the name, so just the second part of the
                            // answer is stored and the code part is dropped.
                            dataGridViewEx1.Rows[SelNo].Cells[31].Value = strData[1];
                        }
                        break;

                    case 32:                        // 補助数ｺｰﾄﾞ
                    case 33:                        // 補助数
                        strAnswer = dataGridViewEx1.Rows[SelNo].Cells[32].Value.ToString();
                        cFrmSel = new FormSelect();
                        cFrmSel.appSettings = appSettings;
                        cFrmSel.TableNo = 1;
                        cFrmSel.strAnswer = strAnswer;
                        if (cFrmSel.ShowDialog() == DialogResult.OK)
                        {
                            strData = cFrmSel.strAnswer.Split(':');
                            dataGridViewEx1.Rows[SelNo].Cells[32].Value = strData[0];
                            dataGridViewEx1.Rows[SelNo].Cells[33].Value = strData[1];
                        }
                        break;

                    case 35:                        // 主免種別
                        strAnswer = dataGridViewEx1.Rows[SelNo].Cells[35].Value.ToString();
                        cFrmSel = new FormSelect();
                        cFrmSel.appSettings = appSettings;
                        cFrmSel.TableNo = 14;
                        cFrmSel.strAnswer = strAnswer;
                        if (cFrmSel.ShowDialog() == DialogResult.OK)
                        {
                            strData = cFrmSel.strAnswer.Split(':');
                            dataGridViewEx1.Rows[SelNo].Cells[35].Value = strData[1];
                        }
                        break;
                }
            }
            else if (TableNo == 1)          // 扶養台帳
            {
                switch (SelCol)
                {
                    case 7:                        // 続柄ｺｰﾄﾞ
                    case 8:                        // 続柄
                        strAnswer = dataGridViewEx1.Rows[SelNo].Cells[7].Value.ToString();
                        cFrmSel = new FormSelect();
                        cFrmSel.appSettings = appSettings;
                        cFrmSel.TableNo = 3;
                        cFrmSel.strAnswer = strAnswer;
                        if (cFrmSel.ShowDialog() == DialogResult.OK)
                        {
                            strData = cFrmSel.strAnswer.Split(':');
                            dataGridViewEx1.Rows[SelNo].Cells[7].Value = strData[0];
                            dataGridViewEx1.Rows[SelNo].Cells[8].Value = strData[1];
                        }
                        break;

                    case 10:
                        strAnswer = dataGridViewEx1.Rows[SelNo].Cells[10].Value.ToString();
                        cFrmSel = new FormSelect();
                        cFrmSel.appSettings = appSettings;
                        cFrmSel.TableNo = 15;
                        cFrmSel.strAnswer = strAnswer;
                        if (cFrmSel.ShowDialog() == DialogResult.OK)
                        {
                            strData = cFrmSel.strAnswer.Split(':');
                            dataGridViewEx1.Rows[SelNo].Cells[10].Value = strData[1];
                        }
                        break;

                    case 12:
                    case 13:
                        // Columns 12 and 13 share picker 16 but each keeps its own value: SelCol
                        // chooses both the cell read and the cell written, and only the name part
                        // is stored.
                        strAnswer = dataGridViewEx1.Rows[SelNo].Cells[SelCol].Value.ToString();
                        cFrmSel = new FormSelect();
                        cFrmSel.appSettings = appSettings;
                        cFrmSel.TableNo = 16;
                        cFrmSel.strAnswer = strAnswer;
                        if (cFrmSel.ShowDialog() == DialogResult.OK)
                        {
                            strData = cFrmSel.strAnswer.Split(':');
                            dataGridViewEx1.Rows[SelNo].Cells[SelCol].Value = strData[1];
                        }
                        break;
                }
            }

            // After a picker has written into the row, the edit is ended, refreshed and committed
            // and the form validated, so the picked values go through the same commit and
            // validation as typed input; with no current row this is skipped.
            if (dataGridViewEx1.CurrentRow != null)
            {
                dataGridViewEx1.EndEdit();
                dataGridViewEx1.RefreshEdit();
                dataGridViewEx1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                this.Validate();
            }

        }

        /// <summary>
        /// Opens the staff ledger dialog for the selected row in mode 1, the value the add menus
        /// also pass, and reloads on OK. A SelNo of -1 means nothing has been chosen and stops
        /// here. After the reload the search condition is reapplied as the view filter, and the
        /// current cell moves to column 0 of row index RowCount - 1.
        /// </summary>
        private void AddExe()
        {
            cLog.LogOut("FormSrchStaff MenuAdd");
            if (SelNo == -1)
            {
                MessageBox.Show("データが選択されていません", "確認");
                return;
            }
            FormSyokuinDaichyo cFrmSy = new FormSyokuinDaichyo();
            cFrmSy.appSettings = appSettings;
            cFrmSy.DgvDat = dataGridViewEx1.Rows[this.SelNo];
            cFrmSy.SwMod = 1;
            cFrmSy.CellIndex = this.SelNo;
            if (cFrmSy.ShowDialog(this) == DialogResult.OK)
            {
                // The query string is rebuilt from the strTable and strSort entries for TableNo,
                // SubDisp("") reloads with no condition, and the search condition is then applied
                // only through the DataView RowFilter.
                cDbSql = new ClsDbSql("Select * From " + strTable[TableNo] + strSort[TableNo]);
                SubDisp("");
                conditons = cSrcCon.GetCondition();
                dvDtView.RowFilter = conditons;

                int iCnt = this.dataGridViewEx1.RowCount - 1;
                this.dataGridViewEx1.CurrentCell = this.dataGridViewEx1[0, iCnt];
            }
        }

        private void dataGridViewEx1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Single clicks on cell content also update SelCol, keeping the column in step with
            // what the double-click handler records.
            SelCol = e.ColumnIndex;
        }

        private void dataGridViewEx1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // A false result cancels validation, so the grid keeps the user in the cell until the
            // value passes.
            if (!ChkData())
                e.Cancel = true;
        }

        /// <summary>
        /// Checks the grid's current cell: the edit is ended first so the typed text is in Value,
        /// then the overload gets the current row, the column index and the value as a string. A
        /// current cell with a non-null value is required, since ToString is called on it.
        /// </summary>
        private bool ChkData()
        {
            this.dataGridViewEx1.CurrentCell.Value.ToString();
            this.dataGridViewEx1.EndEdit();

            int iCol = this.dataGridViewEx1.CurrentCell.ColumnIndex;
            string strCel = this.dataGridViewEx1.CurrentCell.Value.ToString();
            DataGridViewRow row = this.dataGridViewEx1.CurrentRow;
            return ChkData(row, iCol, strCel);
        }

        // 行 row の列 iCol の値 strCel を調べ、列から決まる項目を入れる（台帳の１行の画面も使う）
        private bool ChkData(DataGridViewRow row, int iCol, string strCel)
        {
            // Today's date in yyyy/MM/dd form is the base for every age or years count worked out
            // below.
            string strNow = DateTime.Today.ToString("yyyy/MM/dd");
            bool rBool = true;

            // For table 0 the date columns come in pairs, era-based text first and Western text
            // second, each followed by a count column: 7/8 with 9, 16/17 with 18, 19/20 with 21.
            // Editing either half rewrites both halves and the count. The lookup blocks below
            // never change rBool, so only a failed date check returns false for this table.
            if (TableNo == 0)       // 教師基本情報
            {
                if (iCol == 7)      // 生年月日(生年月日だけ入力して項目をタブで移動するとエラーとなるので省略)
                {
                    rBool = ChkWareki(row, iCol, 9, strCel, strNow);    // 年齢取得の列
                }
                else if (iCol == 8)
                {
                    rBool = ChkSeireki(row, iCol, 9, strCel, strNow);   // 年齢取得の列
                }

                if (iCol == 16)      // 採用日(採用日だけ入力して項目をタブで移動するとエラーとなるので省略)
                {
                    rBool = ChkWareki(row, iCol, 18, strCel, strNow);   // 勤続年数取得の列
                }
                else if (iCol == 17)
                {
                    rBool = ChkSeireki(row, iCol, 18, strCel, strNow);  // 勤続年数取得の列
                }

                if (iCol == 19)      // 発令日(発令日だけ入力して項目をタブで移動するとエラーとなるので省略)
                {
                    rBool = ChkWareki(row, iCol, 21, strCel, strNow);   // 経過年数取得の列
                }
                else if (iCol == 20)
                {
                    rBool = ChkSeireki(row, iCol, 21, strCel, strNow);  // 経過年数取得の列
                }

                // Typed codes are sent as "code:name" and typed names alone. A non-empty answer is
                // again "code:name" and overwrites both cells, while an empty answer leaves the
                // row untouched for columns 1, 2, 10 and 12.
                if (iCol == 1)      // 職名ｺｰﾄﾞ
                {
                    // 個人名ｺｰﾄﾞで検索して職名を取得する
                    string strIn = row.Cells[1].Value.ToString();
                    strIn = strIn + ":" + row.Cells[2].Value.ToString();
                    string strRet = SyokuMeiList.ChkData12(strIn);
                    if (strRet.Length > 0)
                    {
                        string[] strData = strRet.Split(':');
                        row.Cells[1].Value = strData[0];
                        row.Cells[2].Value = strData[1];
                    }
                }
                else if (iCol == 2)      // 職名
                {
                    // 個人名で検索して職名を取得する
                    string strIn = row.Cells[2].Value.ToString();
                    string strRet = SyokuMeiList.ChkData12(strIn);
                    if (strRet.Length > 0)
                    {
                        string[] strData = strRet.Split(':');
                        row.Cells[1].Value = strData[0];
                        row.Cells[2].Value = strData[1];
                    }
                }

                if (iCol == 10)      // 教科ｺｰﾄﾞ
                {
                    // 教科ｺｰﾄﾞで検索して教科名を取得する
                    string strIn = row.Cells[10].Value.ToString();
                    strIn = strIn + ":" + row.Cells[11].Value.ToString();
                    string strRet = KyokaMeiList.ChkData01(strIn);
                    if (strRet.Length > 0)
                    {
                        string[] strData = strRet.Split(':');
                        row.Cells[10].Value = strData[0];
                        row.Cells[11].Value = strData[1];
                    }
                }
                else if (iCol == 11)      // 教科名
                {
                    // 教科名で検索して教科ｺｰﾄﾞを取得する
                    string strIn = row.Cells[11].Value.ToString();
                    string strRet = KyokaMeiList.ChkData01(strIn);
                    if (strRet.Length > 0)
                    {
                        string[] strData = strRet.Split(':');
                        row.Cells[10].Value = strData[0];
                        row.Cells[11].Value = strData[1];
                    }
                    else
                    {
                        // An unmatched subject name is not rejected; the row is handed to
                        // DbKyoukaSrch instead.
                        DbKyoukaSrch(row);
                    }
                }

                if (iCol == 12)      // 校務分掌ｺｰﾄﾞ
                {
                    // 校務分掌ｺｰﾄﾞで検索して校務分掌名を取得する
                    string strIn = row.Cells[12].Value.ToString();
                    strIn = strIn + ":" + row.Cells[13].Value.ToString();
                    string strRet = KoumuList.ChkData01(strIn);
                    if (strRet.Length > 0)
                    {
                        string[] strData = strRet.Split(':');
                        row.Cells[12].Value = strData[0];
                        row.Cells[13].Value = strData[1];
                    }
                }
                else if (iCol == 13)      // 校務分掌名
                {
                    // 校務分掌名で検索して校務分掌ｺｰﾄﾞを取得する
                    string strIn = row.Cells[13].Value.ToString();
                    string strRet = KoumuList.ChkData01(strIn);
                    if (strRet.Length > 0)
                    {
                        string[] strData = strRet.Split(':');
                        row.Cells[12].Value = strData[0];
                        row.Cells[13].Value = strData[1];
                    }
                    else
                    {
                        // An unmatched duty name resets the pair to code "0" and an empty name,
                        // but the check still returns true.
                        row.Cells[12].Value = "0";
                        row.Cells[13].Value = "";
                    }
                }



            }
            else if (TableNo == 1)       // 扶養台帳
            {
                // In table 1 the date pair is 5/6 and the age goes to column 9. Of the lookups in
                // tables 0 and 1, only an unknown relationship name in column 8 is rejected: it
                // clears the pair, shows a message and returns false, which makes CellValidating
                // cancel.
                if (iCol == 5)      // 続柄生年月日(５だけ入力して項目をタブで移動するとエラーとなるので省略)
                {
                    rBool = ChkWareki(row, iCol, 9, strCel, strNow);    // 年齢取得の列
                }
                else if (iCol == 6)
                {
                    rBool = ChkSeireki(row, iCol, 9, strCel, strNow);   // 年齢取得の列
                }
                else if (iCol == 7)      // 続柄ｺｰﾄﾞ
                {
                    // 続柄ｺｰﾄﾞで検索して続柄を取得する
                    string strIn = row.Cells[7].Value.ToString();
                    strIn = strIn + ":" + row.Cells[8].Value.ToString();
                    string strRet = ZokugaraList.ChkData01(strIn);
                    if (strRet.Length > 0)
                    {
                        string[] strData = strRet.Split(':');
                        row.Cells[7].Value = strData[0];
                        row.Cells[8].Value = strData[1];
                    }
                }
                else if (iCol == 8)      // 続柄
                {
                    // 続柄で検索して続柄ｺｰﾄﾞを取得する
                    string strIn = row.Cells[8].Value.ToString();
                    string strRet = ZokugaraList.ChkData01(strIn);
                    if (strRet.Length > 0)
                    {
                        string[] strData = strRet.Split(':');
                        row.Cells[7].Value = strData[0];
                        row.Cells[8].Value = strData[1];
                    }
                    else
                    {
                        row.Cells[7].Value = "0";
                        row.Cells[8].Value = "";
                        MessageBox.Show("データが不正です");
                        rBool = false;
                    }
                }
                else if (iCol == 10)
                {
                    // Columns 10, 12 and 13 keep only the name part of the answer, and an
                    // unmatched value is blanked rather than rejected.
                    string strIn = row.Cells[10].Value.ToString();
                    string strRet = YsckoList.ChkData01(strIn);
                    if (strRet.Length > 0)
                    {
                        string[] strData = strRet.Split(':');
                        row.Cells[10].Value = strData[1];
                    }
                    else
                    {
                        row.Cells[10].Value = "";
                    }
                }
                else if (iCol == 12 || iCol == 13)
                {
                    // 歯科検診の有無で検索
                    string strIn = row.Cells[iCol].Value.ToString();
                    string strRet = UmudtList.ChkData01(strIn);
                    if (strRet.Length > 0)
                    {
                        string[] strData = strRet.Split(':');
                        row.Cells[iCol].Value = strData[1];
                    }
                    else
                    {
                        row.Cells[iCol].Value = "";
                    }
                }

            }
            else if (TableNo == 2)      // 勤務状況
            {
                // With &&, ChkKinmuJyokyo runs only when ChkKinmuJyokyoChkData returns true, and
                // either one returning false fails the cell.
                rBool = ChkKinmuJyokyoChkData(row, iCol) && ChkKinmuJyokyo(row, iCol);
            }
            else if (TableNo == 3)      // 年次休暇繰越
            {
                // Table 3 leaves rBool true, so this branch always returns true; TableNo values
                // not listed also return true.
                ChkKurikosiDay(row, iCol);
            }

            return rBool;
        }

        /// <summary>
        /// Reads Colmn as era-based date text and writes three cells: the Western date in Colmn +
        /// 1, the years from that date to strBaseYmd in ColNo, and the era text rewritten into
        /// normal form in Colmn. For column 7 of table 0 that is cells 8, 9 and 7. Lowercase h and
        /// s are raised first, so either case of those letters is accepted. WarekiToSeirekiStrB is
        /// tried first and WarekiToSeirekiStr second; if both give an empty string, nothing is
        /// written and false is returned.
        /// </summary>
        private bool ChkWareki(DataGridViewRow row, int Colmn, int ColNo, string strY, string strBaseYmd)
        {
            strY = strY.Replace("h", "H");
            strY = strY.Replace("s", "S");

            // 和暦チェック
            string strW = cYmd.WarekiToSeirekiStrB(strY);
            if (strW.Length == 0)
            {
                // 西暦はokか
                strW = cYmd.WarekiToSeirekiStr(strY);
                if (strW.Length == 0)
                {
                    MessageBox.Show("データが不正です");
                    return false;
                }

                // 西暦をセットする
                row.Cells[Colmn + 1].Value = strW;

                // The count runs from the converted date to the base date, so a birth date in
                // column 7 yields the age as of today in column 9.
                int iAge = cYmd.GetElapsedYears(strW, strBaseYmd);
                row.Cells[ColNo].Value = iAge.ToString();


                //和暦をセットする
                // 正しい和暦にセットする
                row.Cells[Colmn].Value = cYmd.SeirekiToWareki(strW);
            }
            else
            {
                // 正しい和暦にセットする
                row.Cells[Colmn].Value = cYmd.SeirekiToWareki(strW);
                row.Cells[Colmn + 1].Value = strW;

                int iAge = cYmd.GetElapsedYears(strW, strBaseYmd);
                row.Cells[ColNo].Value = iAge.ToString();
            }
            return true;
        }

        /// <summary>
        /// Mirror of ChkWareki for the Western half: Colmn holds the Western date, Colmn - 1
        /// receives the era text and ColNo the elapsed years. SeirekiToWarekiB is tried on the raw
        /// text; if it gives nothing, ChkYMD normalizes the text and SeirekiToWareki is tried. An
        /// empty result there shows a message and returns false without writing any cell.
        /// </summary>
        private bool ChkSeireki(DataGridViewRow row, int Colmn, int ColNo, string strY, string strBaseYmd)
        {
            // 西暦チェック
            string strW = cYmd.SeirekiToWarekiB(strY);
            if (strW.Length == 0)
            {
                // ピリオドはokか
                strY = cYmd.ChkYMD(strY);
                strW = cYmd.SeirekiToWareki(strY);
                if (strW.Length == 0)
                {
                    MessageBox.Show("データが不正です");
                    return false;
                }

                row.Cells[Colmn].Value = strY;
                row.Cells[Colmn - 1].Value = strW;

                int iAge = cYmd.GetElapsedYears(strY, strBaseYmd);
                row.Cells[ColNo].Value = iAge.ToString();
            }
            else
            {
                try
                {
                    // When the first conversion succeeds, the text is rewritten as yyyy/MM/dd if
                    // DateTime.Parse accepts it; a parse failure is swallowed and the text is
                    // stored as typed.
                    strY = DateTime.Parse(strY).ToString("yyyy/MM/dd");
                }
                catch { }
                row.Cells[Colmn].Value = strY;
                row.Cells[Colmn - 1].Value = strW;

                int iAge = cYmd.GetElapsedYears(strY, strBaseYmd);
                row.Cells[ColNo].Value = iAge.ToString();
            }
            return true;
        }


        private void dataGridViewEx1_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press in the grid calls SetChkData, not only keys that end an edit.
            SetChkData();
        }

        private void dataGridViewEx1_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
        }



        /// <summary>
        /// Edit menu: runs mode 2 for the table shown, then SortNormal. For table 2 the edit is
        /// refused while SwKinmuJyokyoAdd is non-zero; the delete handler sets it to 1, so after a
        /// deletion the rows must be saved before an edit starts. Any other TableNo only re-sorts.
        /// </summary>
        private void MenuEditEdit_Click(object sender, EventArgs e)
        {
            if (TableNo == 0)   // 教師基本情報
            {
                EditExeStaff(2);
            }
            else if (TableNo == 1)   // 扶養台帳
            {
                EditExeFuyo(2);
            }
            else if (TableNo == 2)      // 勤務状況
            {
                if (SwKinmuJyokyoAdd != 0)
                {
                    MessageBox.Show("新規データが追加されています。一度保存登録を実行してください");
                }
                else
                {
                    EditExeKinmu(2);
                }
            }
            SortNormal();
        }

        /// <summary>
        /// Add menu: the same dispatch with mode 1 and no pending-change check, followed by
        /// SortNormal.
        /// </summary>
        private void MenuEditAdd_Click(object sender, EventArgs e)
        {
            if (TableNo == 0)   // 教師基本情報
            {
                EditExeStaff(1);
            }
            else if (TableNo == 1)   // 扶養台帳
            {
                EditExeFuyo(1);
            }
            else if (TableNo == 2)      // 勤務状況
            {
                EditExeKinmu(1);
            }
            SortNormal();
        }


        /// <summary>
        /// Deletes either every checked row or, with none checked, the single selected row, after a
        /// Yes/No prompt. Only grid rows are removed here. A confirmed deletion sets
        /// SwKinmuJyokyoAdd to 1 whatever TableNo is, and SelNo returns to -1 whether or not the
        /// prompt was accepted.
        /// </summary>
        private void MenuEditDel_Click(object sender, EventArgs e)
        {
            ArrayList aList;
            int iTCnt;
            int iFalseNo;

            if (dataGridViewEx1.Rows.Count == 0)
                return;

            ChkCheckBox();  // 画面に表示している行ではチェックボックスの値を配列にセットしていないので固定する
            iFalseNo = -1;

            // チェックボックスのtrueのカウントと行番号のリストを取得
            aList = ChkBoxTrueList(out iFalseNo);
            iTCnt = aList.Count;

            // チェックボックスにチェックがある場合
            if (iTCnt > 0)
            {
                // 削除しますか？
                if (MessageBox.Show(string.Format(" {0} 個のデータを削除しますか?",
                    iTCnt), "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Rows go from the highest index down because aList is ascending and each
                    // RemoveAt shifts later rows up; with rows 2 and 5 checked, row 5 is removed
                    // first so index 2 still names the right row.
                    for (int i = iTCnt - 1; i > -1; i--)
                    {
                        int iLine = (int)aList[i];
                        // ChkCheckBox is called with each row's index just before that row is
                        // removed.
                        ChkCheckBox(iLine);

                        dataGridViewEx1.Rows.RemoveAt(iLine);
                    }

                    SwKinmuJyokyoAdd = 1;
                }
                SelNo = -1;
            }
            else
            {
                // １行の場合
                if (SelNo < 0)
                {
                    MessageBox.Show("データを選択してください", "確認");
                    return;
                }
                // 削除しますか？
                if (MessageBox.Show("削除しますか?", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    dataGridViewEx1.Rows.RemoveAt(SelNo);
                    SwKinmuJyokyoAdd = 1;
                }
                SelNo = -1;
            }
            // The message follows the shared flag rather than this call, so it also appears when
            // the prompt was declined but the flag was already 1.
            if (SwKinmuJyokyoAdd == 1)
            {
                MessageBox.Show("データの更新が必要です。保存登録を実行してください");
            }

        }


        // チェックボックスのTrueのデータ数(l)、最初のfalseの行
        private ArrayList ChkBoxTrueList(out int NoFalse)
        {
            // Returns the indices of rows whose "CheckBox" cell reads "True", which is what a bool
            // true gives from ToString, in ascending order. The row kept for new entries is left
            // out when AllowUserToAddRows is set. For rows checked [no, no, yes, no, yes], NoFalse
            // ends at 1 and the list is {2, 4}; for [yes, no, yes] NoFalse is 1; if every row is
            // checked it stays -1.
            ArrayList aList = new ArrayList();
            NoFalse = -1;

            int iRows = dataGridViewEx1.RowCount;
            if (dataGridViewEx1.AllowUserToAddRows)
                iRows--;

            int iCnt = 0;
            for (int i = 0; i < iRows; i++)
            {
                // Every counted row needs a non-null value in its CheckBox cell, since ToString is
                // called on it.
                if (dataGridViewEx1.Rows[i].Cells["CheckBox"].Value.ToString() == "True")
                {
                    aList.Add(i);
                    iCnt++;
                }
                else
                {
                    // Until the first checked row every unchecked row is taken, so NoFalse ends as
                    // the unchecked row just above it; after a checked row only the first one is.
                    if (iCnt == 0)
                        NoFalse = i;
                    else if (NoFalse == -1)
                        NoFalse = i;
                }
            }
            return aList;
        }
        /// <summary>
        /// Same dispatch as the Add menu, without the SortNormal call.
        /// </summary>
        private void MenuRefAdd_Click(object sender, EventArgs e)
        {
            if (TableNo == 0)   // 教師基本情報
            {
                EditExeStaff(1);
            }
            else if (TableNo == 1)   // 扶養台帳
            {
                EditExeFuyo(1);
            }
            else if (TableNo == 2)      // 勤務状況
            {
                EditExeKinmu(1);
            }
        }

        /// <summary>
        /// Same dispatch as the Edit menu, but without SortNormal and without the SwKinmuJyokyoAdd
        /// check for table 2.
        /// </summary>
        private void MenuEditB_Click(object sender, EventArgs e)
        {
            if (TableNo == 0)   // 教師基本情報
            {
                EditExeStaff(2);
            }
            else if (TableNo == 1)   // 扶養台帳
            {
                EditExeFuyo(2);
            }
            else if (TableNo == 2)      // 勤務状況
            {
                EditExeKinmu(2);
            }
        }

        /// <summary>
        /// Runs the staff detail dialog over one row or over the checked rows, repeating while the
        /// dialog asks to move. With rows checked, the first checked index becomes SelNo and the
        /// current cell moves to the unchecked row reported by ChkBoxTrueList, or to row 0 if there
        /// was none. With nothing checked, a selected row is required and SwOne marks single-row
        /// mode. SwMod is handed on unchanged: the menus pass 1 for add and 2 for edit.
        /// </summary>
        private void EditExeStaff(int SwMod)
        {
            int iFalseNo;
            int SwOne;
            int iRetMod;

            cLog.LogOut("FormSrchStaff MenuEdit");

            // チェックボックスのtrueの行番号のリストを取得
            iFalseNo = -1;
            ArrayList aList = ChkBoxTrueList(out iFalseNo);
            SwOne = 0;
            if (aList.Count > 0)
            {
                if (iFalseNo == -1)
                    iFalseNo = 0;

                // Ｃｈｅｃｋの行を１行目にして表示の継続をする。
                this.dataGridViewEx1.CurrentCell = this.dataGridViewEx1[0, iFalseNo];
                SelNo = (int)aList[0];
            }
            else
            {
                if (SelNo == -1)
                {
                    MessageBox.Show("データが選択されていません", "確認");
                    return;
                }
                SwOne = 1;
            }

            iRetMod = 0;
            do
            {
                FormSyokuinDaichyo cFrmSy = new FormSyokuinDaichyo();
                cFrmSy.appSettings = appSettings;
                this.dataGridViewEx1.EndEdit();

                // ソート状態が解除されるので現在のを保存しておく
                DataGridViewColumn sortedColumn = this.dataGridViewEx1.SortedColumn;
                SortOrder sortOrder = this.dataGridViewEx1.SortOrder;

                // Rowがoutになる対応
                int iRows = this.dataGridViewEx1.Rows.Count;
                if (iRows == 0)
                {
                    return;
                }

                if (SelNo > iRows - 1)
                    SelNo = iRows - 1;

                if (SelNo < 0)
                    SelNo = 0;

                DataGridViewRow row = this.dataGridViewEx1.Rows[SelNo];
                int iKeepSelNo = this.SelNo;

                // This DataView is the grid's own data source, so setting "CheckBox = true"
                // narrows the grid itself to the checked rows, and row 0 of that view is the one
                // handed over. iKeepSelNo was taken before the filter, from the unfiltered index.
                DataView dg = (DataView)this.dataGridViewEx1.DataSource;
                if (SwOne == 0)
                {
                    dg.RowFilter = "CheckBox = true";
                    this.SelNo = 0;
                    row = this.dataGridViewEx1.Rows[0];
                }

                cFrmSy.DtView = dg;
                cFrmSy.CellIndex = this.SelNo;
                cFrmSy.SwMod = SwMod;
                cFrmSy.DgvDat = row;
                cFrmSy.cYmd = cYmd;
                cFrmSy.strCon = cSrcCon.GetCondition();
                cFrmSy._sortColumn = sortedColumn;
                cFrmSy._sortOrder = sortOrder;
                // ChkData is passed as ChkItem so the dialog can apply the same per-column checks
                // as the grid.
                cFrmSy.ChkItem = ChkData;

                iRetMod = 0;
                // On OK the grid is reloaded and refiltered, the current cell goes to row
                // ChangeCurrentCellIndex, and RetMod decides the next pass: 1 moves SelNo one row
                // down, -1 one row up, and anything else ends the loop. Stepping past either end
                // sets iRetMod to 0. For example, with 10 rows and iKeepSelNo 9, RetMod 1 gives
                // 10, which is not below 10, so the loop stops.
                if (cFrmSy.ShowDialog(this) == DialogResult.OK)
                {
                    // 元の表示行を再表示
                    cDbSql = new ClsDbSql("Select * From " + strTable[TableNo] + strSort[TableNo]);
                    SubDisp("");
                    conditons = cSrcCon.GetCondition();
                    dvDtView.RowFilter = conditons;
                    this.dataGridViewEx1.CurrentCell = this.dataGridViewEx1[0, this.ChangeCurrentCellIndex];

                    // 次・前の行へ移動
                    iRetMod = cFrmSy.RetMod;
                    if (iRetMod == 1)
                    {
                        iKeepSelNo++;
                        int iRowsNow = this.dataGridViewEx1.Rows.Count;
                        if (iKeepSelNo < iRowsNow)
                            SelNo = iKeepSelNo;
                        else
                            iRetMod = 0;
                    }
                    else if (iRetMod == -1)
                    {
                        iKeepSelNo--;
                        if (iKeepSelNo > -1)
                            SelNo = iKeepSelNo;
                        else
                            iRetMod = 0;
                    }
                }
                else
                {
                    // Cancel ends the loop. Unlike the OK path, the reload passes the search
                    // condition to SubDisp as well as to the RowFilter.
                    iRetMod = 0;
                    cDbSql = new ClsDbSql("Select * From " + strTable[TableNo] + strSort[TableNo]);
                    conditons = cSrcCon.GetCondition();
                    SubDisp(conditons);
                    dvDtView.RowFilter = conditons;
                }
            } while (iRetMod != 0);
        }

        /// <summary>
        /// Same flow as EditExeStaff, using FormFuyo for table 1. The grid row, the checked-only
        /// view, the sort state, the search condition and the ChkData delegate are handed over the
        /// same way, but no cYmd is passed.
        /// </summary>
        private void EditExeFuyo(int SwMod)
        {
            int iFalseNo;
            int SwOne;
            int iRetMod;

            cLog.LogOut("FormSrchStaff MenuEdit");

            // チェックボックスのtrueの行番号のリストを取得
            iFalseNo = -1;
            ArrayList aList = ChkBoxTrueList(out iFalseNo);
            SwOne = 0;
            if (aList.Count > 0)
            {
                if (iFalseNo == -1)
                    iFalseNo = 0;

                // Ｃｈｅｃｋの行を１行目にして表示の継続をする。
                this.dataGridViewEx1.CurrentCell = this.dataGridViewEx1[0, iFalseNo];
                SelNo = (int)aList[0];
            }
            else
            {
                if (SelNo == -1)
                {
                    MessageBox.Show("データが選択されていません", "確認");
                    return;
                }
                SwOne = 1;
            }

            iRetMod = 0;
            do
            {
                FormFuyo cFrmFuyo = new FormFuyo();
                cFrmFuyo.appSettings = appSettings;
                this.dataGridViewEx1.EndEdit();

                // ソート状態が解除されるので現在のを保存しておく
                DataGridViewColumn sortedColumn = this.dataGridViewEx1.SortedColumn;
                SortOrder sortOrder = this.dataGridViewEx1.SortOrder;

                // Rowがoutになる
                int iRows = this.dataGridViewEx1.Rows.Count;
                if (iRows == 0)
                {
                    return;
                }

                // A delete or a smaller reload can leave SelNo past the end, so it is pulled back
                // to the last row.
                if (SelNo > iRows - 1)
                    SelNo = iRows - 1;

                if (SelNo < 0)
                    SelNo = 0;

                DataGridViewRow row = this.dataGridViewEx1.Rows[SelNo];
                int iKeepSelNo = this.SelNo;

                DataView dg = (DataView)this.dataGridViewEx1.DataSource;
                if (SwOne == 0)
                {
                    dg.RowFilter = "CheckBox = true";
                    this.SelNo = 0;
                    row = this.dataGridViewEx1.Rows[0];
                }

                cFrmFuyo.DtView = dg;
                cFrmFuyo.CellIndex = this.SelNo;
                cFrmFuyo.DgvDat = row;
                cFrmFuyo.SwMod = SwMod;
                cFrmFuyo.strCon = cSrcCon.GetCondition();
                cFrmFuyo._sortColumn = sortedColumn;
                cFrmFuyo._sortOrder = sortOrder;
                cFrmFuyo.ChkItem = ChkData;

                iRetMod = 0;
                // On OK, SubDisp("") reloads and the condition is applied only through the
                // RowFilter; on cancel the condition also goes to SubDisp.
                if (cFrmFuyo.ShowDialog(this) == DialogResult.OK)
                {
                    // 元の表示行を再表示
                    cDbSql = new ClsDbSql("Select * From " + strTable[TableNo] + strSort[TableNo]);
                    SubDisp("");
                    conditons = cSrcCon.GetCondition();
                    dvDtView.RowFilter = conditons;
                    this.dataGridViewEx1.CurrentCell = this.dataGridViewEx1[0, this.ChangeCurrentCellIndex];

                    // 次・前の行へ移動
                    iRetMod = cFrmFuyo.RetMod;
                    if (iRetMod == 1)
                    {
                        iKeepSelNo++;
                        int iRowsNow = this.dataGridViewEx1.Rows.Count;
                        if (iKeepSelNo < iRowsNow)
                            SelNo = iKeepSelNo;
                        else
                            iRetMod = 0;
                    }
                    else if (iRetMod == -1)
                    {
                        // With iKeepSelNo at 0, RetMod -1 gives -1, so the loop ends instead of
                        // stepping above the first row.
                        iKeepSelNo--;
                        if (iKeepSelNo > -1)
                            SelNo = iKeepSelNo;
                        else
                            iRetMod = 0;
                    }
                }
                else
                {
                    iRetMod = 0;
                    cDbSql = new ClsDbSql("Select * From " + strTable[TableNo] + strSort[TableNo]);
                    conditons = cSrcCon.GetCondition();
                    SubDisp(conditons);
                    dvDtView.RowFilter = conditons;
                }
            } while (iRetMod != 0);
        }

        /// <summary>
        /// Same loop for table 2 with FormKinmu. MenuEditEdit reaches it in mode 2 only while
        /// SwKinmuJyokyoAdd is 0. SetNendoData runs after every reload, whether the dialog returned
        /// OK or not.
        /// </summary>
        private void EditExeKinmu(int SwMod)
        {
            int iFalseNo;
            int SwOne;
            int iRetMod;

            cLog.LogOut("FormSrchStaff MenuEdit");

            // チェックボックスのtrueの行番号のリストを取得
            iFalseNo = -1;
            ArrayList aList = ChkBoxTrueList(out iFalseNo);
            SwOne = 0;
            if (aList.Count > 0)
            {
                if (iFalseNo == -1)
                    iFalseNo = 0;

                // Ｃｈｅｃｋの行を１行目にして表示の継続をする。
                this.dataGridViewEx1.CurrentCell = this.dataGridViewEx1[0, iFalseNo];
                SelNo = (int)aList[0];
            }
            else
            {
                if (SelNo == -1)
                {
                    MessageBox.Show("データが選択されていません", "確認");
                    return;
                }
                SwOne = 1;
            }

            iRetMod = 0;
            do
            {
                FormKinmu cFrmKinmu = new FormKinmu();
                cFrmKinmu.appSettings = appSettings;
                this.dataGridViewEx1.EndEdit();

                // ソート状態が解除されるので現在のを保存しておく
                DataGridViewColumn sortedColumn = this.dataGridViewEx1.SortedColumn;
                SortOrder sortOrder = this.dataGridViewEx1.SortOrder;

                // Rowがoutになる
                int iRows = this.dataGridViewEx1.Rows.Count;
                if (iRows == 0)
                {
                    return;
                }

                if (SelNo > iRows - 1)
                    SelNo = iRows - 1;

                if (SelNo < 0)
                    SelNo = 0;

                DataGridViewRow row = this.dataGridViewEx1.Rows[SelNo];
                int iKeepSelNo = this.SelNo;

                DataView dg = (DataView)this.dataGridViewEx1.DataSource;
                if (SwOne == 0)
                {
                    dg.RowFilter = "CheckBox = true";
                    this.SelNo = 0;
                    row = this.dataGridViewEx1.Rows[0];
                }

                cFrmKinmu.DtView = dg;
                cFrmKinmu.CellIndex = this.SelNo;
                cFrmKinmu.DgvDat = row;
                cFrmKinmu.SwMod = SwMod;
                cFrmKinmu.strCon = cSrcCon.GetCondition();
                cFrmKinmu._sortColumn = sortedColumn;
                cFrmKinmu._sortOrder = sortOrder;
                cFrmKinmu.ChkItem = ChkData;

                iRetMod = 0;
                if (cFrmKinmu.ShowDialog(this) == DialogResult.OK)
                {
                    // 元の表示行を再表示
                    cDbSql = new ClsDbSql("Select * From " + strTable[TableNo] + strSort[TableNo]);
                    SubDisp("");
                    conditons = cSrcCon.GetCondition();
                    dvDtView.RowFilter = conditons;
                    // 年度を取得して表示に加える
                    SetNendoData();
                    this.dataGridViewEx1.CurrentCell = this.dataGridViewEx1[0, this.ChangeCurrentCellIndex];

                    // 次・前の行へ移動
                    iRetMod = cFrmKinmu.RetMod;
                    if (iRetMod == 1)
                    {
                        iKeepSelNo++;
                        int iRowsNow = this.dataGridViewEx1.Rows.Count;
                        if (iKeepSelNo < iRowsNow)
                            SelNo = iKeepSelNo;
                        else
                            iRetMod = 0;
                    }
                    else if (iRetMod == -1)
                    {
                        iKeepSelNo--;
                        if (iKeepSelNo > -1)
                            SelNo = iKeepSelNo;
                        else
                            iRetMod = 0;
                    }
                }
                else
                {
                    // Cancel ends the loop after the same reload with the condition, and the year
                    // data is added again here too.
                    iRetMod = 0;
                    cDbSql = new ClsDbSql("Select * From " + strTable[TableNo] + strSort[TableNo]);
                    conditons = cSrcCon.GetCondition();
                    SubDisp(conditons);
                    dvDtView.RowFilter = conditons;
                    // 年度を取得して表示に加える
                    SetNendoData();
                }
            } while (iRetMod != 0);
        }


    }
}
