/*
 * Saves the rows of the grid's DataTable, dtDtTable, to a SQLite file and supports editing them
 * there. TableNo picks one of four column layouts, and strTable[TableNo] names the table that each
 * cDbSql call gets. UpdateExe turns every row into an ArrayList of column strings and calls the
 * cDbSql method that matches the row's state. It then accepts only the rows that added nothing to
 * cDbSql.ErrList, so failed rows stay pending for the next save. ChkRow and ChkRowB count pending
 * changes, the per-cell methods recompute dependent columns or vet typed numbers, CSV loading adds
 * rows in the Added state, and clipboard copy and paste depend on the SelNo that CellClick sets.
 */
using RenvaRel.SYS;
using RenvaRel.YMD;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using static RenvaRel.SYS.ClsSystem;
using static RenvaRel.SYS.ClsValue;

namespace PrjStaff.Search
{
    public partial class FormSrchStaff : Form
    {
        /// <summary>
        /// Writes every pending row of dtDtTable in one pass. The grid's open edit is ended and
        /// committed first, so a value still being typed reaches its bound row before RowState is
        /// read; without that step the last edit would be missed or saved only on the next run.
        /// Each row's values are then collected by column position and the database call chosen by
        /// RowState runs. The counts, the error list and row acceptance follow once the loop is
        /// done.
        /// </summary>
        private void UpdateExe()
        {
            cLog.LogOut("FormSrchStaff MenuUpdate");

            // The connection string is built from the data source path alone, and this method
            // never calls Open on the connection; it only hands it to cDbSql.
            string dbPath = appSettings.GetDataSource();

            // The using block disposes the connection when saving ends, while cDbSql.pConn still
            // refers to it, so every cDbSql call has to happen inside this block.
            using (var Conn = new System.Data.SQLite.SQLiteConnection())
            {
                Conn.ConnectionString = "Data Source=" + dbPath;
                // EndEdit, RefreshEdit and CommitEdit push the current cell's edit into the bound
                // DataRow, and Validate then runs validation for the focused control; RowState
                // below is only correct once the pending value has reached the row.
                dataGridViewEx1.EndEdit();
                dataGridViewEx1.RefreshEdit();

                dataGridViewEx1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                this.Validate();
                cDbSql.pConn = Conn;

                // arrData is reused for every row and cleared at the start of each one, so a call
                // receives only that row's values.
                ArrayList arrData = new ArrayList();
                // The rows whose database call failed; they are not accepted after the loop.
                ArrayList arrErrRow = new ArrayList();
                // ifD counts deletions, ifA insertions and ifU updates. Each one adds up the value
                // returned by the cDbSql calls, not the number of rows.
                decimal ifD = 0;
                decimal ifA = 0;
                decimal ifU = 0;
                string strMsg = "";
                decimal ret = 0;

                // Cleared here so that after the loop the list holds only this run's errors, and
                // so the per-row comparison with nErr starts from a known count.
                cDbSql.ErrList.Clear();
                // Rows.Count includes rows in the Deleted state, because a deleted row stays in
                // the collection until AcceptChanges; that is what lets the loop send it to a
                // delete call. The count is taken once, and nothing in the loop adds or removes
                // rows.
                int rCnt = dtDtTable.Rows.Count;

                for (int ii = 0; ii < rCnt; ii++)
                {
                    string val = "";
                    arrData.Clear();
                    // Snapshot of the error count before this row's call. If ErrList is longer
                    // afterwards, the row is treated as failed and kept pending.
                    int nErr = cDbSql.ErrList.Count;
                    // Colcnt includes the trailing CheckBox column, which is handled on its own
                    // and never added to arrData.
                    int Colcnt = dtDtTable.Columns.Count;

                    for (int jj = 0; jj < Colcnt; jj++)
                    {
                        // Each layout decides, per column index, how a value is read. The current
                        // version of a Deleted row can't be read (DataRow throws
                        // DeletedRowInaccessibleException), so for such a row only the key columns
                        // are read from the Original version and every other column becomes an
                        // empty string.
                        if (TableNo == 0)
                        {
                            if (jj == Colcnt - 1)
                            {
                                if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                {
                                    val = "";
                                }
                                else
                                {
                                    val = "";
                                    if (ConvertDataRow<bool>(dtDtTable.Rows[ii],"CheckBox"))
                                    {
                                        val = "true";
                                    }
                                }
                            }
                            else
                            {
                                switch (jj)
                                {
                                    // Column 3 is the only key of layout 0: a deleted row whose
                                    // column 3 held A001 sends A001 in that position and "" in
                                    // every other one.
                                    case 3:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            val = dtDtTable.Rows[ii][jj,DataRowVersion.Original].ToString();
                                            break;
                                        }

                                        val = dtDtTable.Rows[ii].Field<string>(jj);
                                        break;
                                    // These layout 0 columns hold integers. Field<long> throws on
                                    // DBNull and the empty catch leaves val at "0", so an empty
                                    // numeric cell in this layout is written as "0", not as null
                                    // as in layout 1.
                                    case 0:
                                    case 1:
                                    case 9:
                                    case 10:
                                    case 12:
                                    case 18:
                                    case 21:
                                    case 32:
                                    case 52:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            val = "";
                                            break;
                                        }

                                        val = "0";
                                        try
                                        {
                                            val = dtDtTable.Rows[ii].Field<long>(jj).ToString();
                                        }
                                        catch
                                        { 
                                        }
                                        break;
                                    // Field<string> returns null for DBNull, so arrData can hold
                                    // null entries for empty text cells.
                                    default:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            val = "";
                                            break;
                                        }

                                        val = dtDtTable.Rows[ii].Field<string>(jj);
                                        break;
                                }
                            }
                        }
                        else if (TableNo == 1)
                        {
                            if (jj == Colcnt - 1)
                            {
                                if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                {
                                          val = "";
                                }
                                else
                                {
                                    val = "";
                                    if (ConvertDataRow<bool>(dtDtTable.Rows[ii],"CheckBox"))
                                    {
                                        val = "true";
                                    }
                                }
                            }
                            else
                            {
                                switch (jj)
                                {
                                    // An empty dependant numeric column is passed as null, so it
                                    // is saved empty.
                                    case 0:
                                    case 7:
                                    case 9:
                                    case 22:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            val = "";
                                            break;
                                        }
                                        val = dtDtTable.Rows[ii].Field<long?>(jj)?.ToString();
                                        break;
                                    // In layout 1, columns 2 and 4 are read from the Original
                                    // version when the row is deleted, so these two values are
                                    // what a delete call receives.
                                    case 2:
                                    case 4:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            // ToString on an Original DBNull gives an empty
                                            // string, so a deleted row with an empty key column
                                            // sends "".
                                            val = dtDtTable.Rows[ii][jj, DataRowVersion.Original].ToString();
                                            break;
                                        }
                                        val = dtDtTable.Rows[ii].Field<string>(jj);
                                        break;
                                    default:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            val = "";
                                            break;
                                        }

                                        val = dtDtTable.Rows[ii].Field<string>(jj);
                                        break;
                                }
                            }
                        }
                        else if (TableNo == 2)
                        {
                            if (jj == Colcnt - 1)
                            {
                                if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                {
                                    val = "";
                                    // This break is outside the switch, so it ends the column
                                    // loop. jj is already the last column, so the row goes on to
                                    // its database call just as in the other layouts.
                                    break;
                                }
                                else
                                {
                                    val = "";
                                    if (ConvertDataRow<bool>(dtDtTable.Rows[ii],"CheckBox"))
                                    {
                                        val = "true";
                                    }
                                }
                            }
                            else
                            {
                                // Layout 2 reads columns 1, 2 and 6 from the Original version when
                                // the row is deleted; columns 3 and 4 are nullable integers and
                                // give null for an empty cell.
                                switch (jj)
                                {
                                    case 1:
                                    case 2:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            // For a deleted row, an integer key such as 7 comes
                                            // back from ToString as the text "7", the same text
                                            // that Field<long?> gives for a live row.
                                            val = dtDtTable.Rows[ii][jj, DataRowVersion.Original].ToString();
                                            break;
                                        }
                                        val = dtDtTable.Rows[ii].Field<long?>(jj)?.ToString();
                                        break;
                                    case 3:
                                    case 4:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            val = "";
                                            break;
                                        }
                                        val = dtDtTable.Rows[ii].Field<long?>(jj)?.ToString();
                                        break;
                                    case 6:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            val = dtDtTable.Rows[ii][jj, DataRowVersion.Original].ToString();
                                            break;
                                        }
                                        val = dtDtTable.Rows[ii].Field<string>(jj);
                                        break;
                                    default:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            val = "";
                                            break;
                                        }
                                        val = dtDtTable.Rows[ii].Field<string>(jj);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Every TableNo other than 0, 1 and 2 uses this layout, with columns
                            // 1, 6 and 7 as the Original-version key and columns 2 and 8 as
                            // nullable integers.
                            if (jj == Colcnt - 1)
                            {
                                if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                {
                                    val = "";
                                }
                                else
                                {
                                    val = "";
                                    if (ConvertDataRow<bool>(dtDtTable.Rows[ii],"CheckBox"))
                                    {
                                        val = "true";
                                    }
                                }
                            }
                            else
                            {
                                switch (jj)
                                {
                                    case 1:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            val = dtDtTable.Rows[ii][jj,DataRowVersion.Original].ToString();
                                            break;
                                        }
                                        val = dtDtTable.Rows[ii].Field<string>(jj);
                                        break;
                                    case 6:
                                    case 7:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            val = dtDtTable.Rows[ii][jj,DataRowVersion.Original].ToString();
                                            break;
                                        }
                                        {
                                            val = dtDtTable.Rows[ii].Field<string>(jj);
                                            break;
                                        }
                                    case 2:
                                    case 8:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            val = "";
                                            break;
                                        }
                                        val = dtDtTable.Rows[ii].Field<long?>(jj)?.ToString();
                                        break;
                                    default:
                                        if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                                        {
                                            val = "";
                                            break;
                                        }
                                        val = dtDtTable.Rows[ii].Field<string>(jj);
                                        break;
                                }
                            }
                        }

                        // Only the first Colcnt - 1 values are kept, so arrData holds one entry
                        // per data column, in column order, and the cDbSql methods receive values
                        // by position. A 10-column table passes 9 strings.
                        if (jj < Colcnt - 1)
                        {
                            arrData.Add(val);
                        }
                    }

                    // RowState decides the call: Added rows go to the ...Update methods, Modified
                    // rows to the ...Edit methods and Deleted rows to the ...Delete methods. A row
                    // has only one state, so at most one of the three blocks runs; Unchanged rows
                    // build arrData but make no call.
                    if (dtDtTable.Rows[ii].RowState == DataRowState.Added)
                    {
                        if (TableNo == 0)
                        {
                            // strTable[TableNo] supplies the table name, so TableNo must index an
                            // entry of strTable.
                            ret = cDbSql.intDbStaffUpdate(arrData, strTable[TableNo]);
                        }
                        else if (TableNo == 1)
                        {
                            ret = cDbSql.intDbFuyoUpdate(arrData, strTable[TableNo]);
                        }
                        else if (TableNo == 2)
                        {
                            ret = cDbSql.intDbKinmuUpdate(arrData, strTable[TableNo]);
                        }
                        else if (TableNo == 3)
                        {
                            ret = cDbSql.intDbKurikoshiUpdate(arrData, strTable[TableNo]);
                        }
                        // The returned value is added as it is; a call that returns 0 leaves the
                        // total unchanged even though the row was sent.
                        ifA += ret;
                    }

                    if (dtDtTable.Rows[ii].RowState == DataRowState.Modified)
                    {

                        if (TableNo == 0)
                        {
                            ret = cDbSql.intStaffCDbEdit(arrData, strTable[TableNo]);
                        }
                        else if (TableNo == 1)
                        {
                            ret = cDbSql.intFuyoCDbEdit(arrData, strTable[TableNo]);
                        }
                        else if (TableNo == 2)
                        {
                            ret = cDbSql.intKinmuCDbEdit(arrData, strTable[TableNo]);
                        }
                        else if (TableNo == 3)
                        {
                            ret = cDbSql.intKurikosiCDbEdit(arrData, strTable[TableNo]);
                        }
                        ifU +=ret;
                    }

                    if (dtDtTable.Rows[ii].RowState == DataRowState.Deleted)
                    {
                        if (TableNo == 0)
                        {
                            ret = cDbSql.intStaffDbDelete(arrData, strTable[TableNo]);
                        }
                        else if (TableNo == 1)
                        {
                            ret = cDbSql.intFuyoDbDelete(arrData, strTable[TableNo]);
                        }
                        else if (TableNo == 2)
                        {
                            ret = cDbSql.intKinmuCDbDelete(arrData, strTable[TableNo]);
                        }
                        else if (TableNo == 3)
                        {
                            ret = cDbSql.intKurikosiDbDelete(arrData, strTable[TableNo]);
                        }
                        ifD += ret;
                    }

                    // A failure is detected only by ErrList growing during this row; the numeric
                    // result of the call plays no part in this.
                    if (cDbSql.ErrList.Count > nErr)
                    {
                        arrErrRow.Add(dtDtTable.Rows[ii]);
                    }

                    // The loop runs on the UI thread, so the status label would not repaint until
                    // the method ends; Update forces the strip to redraw after each row. The text
                    // shows the zero-based index ii over rCnt.
                    UpDate.Text = string.Format("データ更新中{0}/{1}", ii, rCnt);
                    statusStrip1.Update();
                }

                UpDate.Text = "";

                // Each total is formatted with "0", so a decimal total such as 3 shows as 3 with
                // no fraction, and a kind whose total is zero adds no line.
                if (ifA > 0)
                {
                    strMsg = strMsg + ifA.ToString("0") + "件登録しました。 \n";
                }

                if (ifU > 0)
                {
                    strMsg = strMsg + ifU.ToString("0") + "件更新しました。 \n";
                }

                if (ifD > 0)
                {
                    strMsg = strMsg + ifD.ToString("0") + "件削除 しました。 \n";
                }

                // When all three totals are zero, the no-update text is shown instead of an empty
                // box.
                if (strMsg.Length == 0)
                {
                    strMsg = "更新なし";
                }

                // The box is modal, so the summary appears before any row is accepted, and the
                // error file opens only after the box is closed.
                MessageBox.Show(strMsg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Only the rows that were written are accepted (from the last, as an accepted
                // Deleted row leaves the table). A failed row keeps its Added, Modified or Deleted
                // state, so the next save tries it again; its error is shown in Error.Tmp and the log.
                for (int ii = rCnt - 1; ii >= 0; ii--)
                {
                    // ArrayList.Contains compares with Equals, which for DataRow means the same
                    // row object, so only the rows that failed are skipped. The search is linear,
                    // so the work grows with the row count times the number of failures.
                    if (!arrErrRow.Contains(dtDtTable.Rows[ii]))
                    {
                        dtDtTable.Rows[ii].AcceptChanges();
                    }
                }
                // エラーがあればエラーを表示
                if (cDbSql.ErrList.Count > 0)
                {
                    // Error.Tmp is a relative path, resolved against the process's current
                    // directory; the file is written before Notepad is started on it.
                    PutStringData("Error.Tmp", cDbSql.ErrList);
                    Process.Start("NotePad.Exe", "Error.Tmp");
                    // The same errors are also written to the log, one call per entry.
                    foreach (string err in cDbSql.ErrList)
                        {
                            cLog.LogOut(err);
                        }
                }

            }
            // Called after the connection is disposed. It recounts pending changes, which are
            // only the failed rows after the accepts above.
            SetChkData();
        }

        /// <summary>
        /// Commits whatever edit the grid holds, then recounts pending changes with ChkRow, which
        /// walks every row because cf is false. With no current cell it returns at once, and no
        /// recount happens.
        /// </summary>
        private void SetChkData()
        {
            if (dataGridViewEx1.CurrentCell == null)
            {
                return;
            }

            var val = dataGridViewEx1.CurrentCell.Value.ToString();
            dataGridViewEx1.EndEdit();
            var val2 = dataGridViewEx1.CurrentCell.Value.ToString();
            dataGridViewEx1.EndEdit();
            dataGridViewEx1.RefreshEdit();
            dataGridViewEx1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            this.Validate();
            ChkRow(false);
        }

        /// <summary>
        /// Keeps a row's dependent columns in step when column 10, 11 or 12 changes, and recomputes
        /// the age in column 8 when column 7 changes. Values are read through ChkCell, so any
        /// fraction is dropped before the sums.
        /// </summary>
        private void ChkKurikosiDay(DataGridViewRow row, int ColumnIndex)
        {
            int iCng = 0;

            if (ColumnIndex == 10)
            {
                iCng = 1;
            }
            if (ColumnIndex == 11)
            {
                iCng = 1;
            }
            if (ColumnIndex == 12)
            {
                iCng = 1;
            }
            if (iCng == 1)
            {
                // The values read from columns 12 and 13 are replaced below: column 12 is always
                // rebuilt from columns 10 and 11, and column 13 from the new column 12.
                int iMax = this.ChkCell(row.Cells[10]);
                int iKotei = this.ChkCell(row.Cells[11]);
                int iKeikaku = this.ChkCell(row.Cells[12]);
                int iRitou = this.ChkCell(row.Cells[13]);
                // Column 12 becomes column 10 minus column 11, capped at 20 with no lower bound:
                // 25 and 3 give 22, stored as 20; 12 and 4 give 8; 3 and 5 give -2.
                iKeikaku = iMax - iKotei;
                if (iKeikaku > 20)
                {
                    iKeikaku = 20;
                }

                row.Cells[12].Value = iKeikaku;
                // Column 13 is 20 plus the new column 12, capped at 40: 20 gives 40, 8 gives 28
                // and -2 gives 18.
                iRitou = 20 + iKeikaku;
                if (iRitou > 40)
                {
                    iRitou = 40;
                }
                row.Cells[13].Value = iRitou;
                dataGridViewEx1.Update();

            }
            // Column 7 holds a year. The age counted by cYmd.GetElapsedYears from the column 5
            // birth date to April 1 of that year is written as text to column 8.
            if (ColumnIndex == 7)
            {
                string BirthDay = row.Cells[5].Value.ToString();
                // The month and day are appended as text, so column 7 must hold only the year for
                // the result to form a date.
                string NextDay = row.Cells[7].Value.ToString() + "/04/01";
                int iAge = cYmd.GetElapsedYears(BirthDay, NextDay);
                row.Cells[8].Value = iAge.ToString();
                dataGridViewEx1.Update();
            }

        }


        /// <summary>
        /// Recomputes column 10 of a row when any of the listed columns changes, and always returns
        /// true.
        /// </summary>
        private bool ChkKinmuJyokyo(DataGridViewRow row, int ColumnIndex)
        {
            int iCng = 0;
       
            if (ColumnIndex == 9)
            {
                iCng = 1;
            }
            if (ColumnIndex == 10)
            {
                iCng = 1;
            }
            if (ColumnIndex == 14)
            {
                iCng = 1;
            }
            if (ColumnIndex == 17)
            {
                iCng = 1;
            }
            if (ColumnIndex == 19)
            {
                iCng = 1;
            }
            if (ColumnIndex == 21)
            {
                iCng = 1;
            }
            if (ColumnIndex == 23)
            {
                iCng = 1;
            }
            if (ColumnIndex == 25)
            {
                iCng = 1;
            }
            if (iCng == 1)
            {
                int iBidouk = this.ChkCell(row.Cells[9]);
                int iTotal = this.ChkCell(row.Cells[10]);
                int iTaiga = this.ChkCell(row.Cells[14]);
                int iKyuei = this.ChkCell(row.Cells[17]);
                int iShuse = this.ChkCell(row.Cells[19]);
                int iByoky = this.ChkCell(row.Cells[21]);
                int iSonot = this.ChkCell(row.Cells[23]);
                int iRyuku = this.ChkCell(row.Cells[25]);
                if (iBidouk < iTotal)
                {
                    iTotal = iBidouk;
                }

                // Column 10 ends up as column 9 minus the sum of columns 14, 17, 19, 21 and 23.
                // With 20 in column 9 and 2, 1, 0, 3 and 0 in the others, column 10 gets 14.
                // ChkCell drops fractions, so a column 14 value of 1.5 counts as 1.
                iTaiga = iTaiga + iKyuei;
                iTaiga = iTaiga + iShuse;
                iTaiga = iTaiga + iByoky;
                iTaiga = iTaiga + iSonot;
                iTotal = iBidouk - iTaiga;

                // The result goes below zero when the summed columns exceed column 9, and it is
                // stored as text, such as "-3".
                row.Cells[10].Value = iTotal.ToString();
            }
            return true;
        }

        /// <summary>
        /// Checks the typed text of one cell by converting it and comparing the result with the
        /// input. Matching input is rewritten in its short form, input that converts to something
        /// else is rejected, and on rejection a message box is shown here and false is returned.
        /// Columns not listed are accepted without a check.
        /// </summary>
        private bool ChkKinmuJyokyoChkData(DataGridViewRow row, int ColumnIndex)
        {
            string strIn;
            string strCnv;
            double dCnv;
            int NotNum=0;
            int c;
            int iCnv;
            string strRt;

            bool RetVal = true;

            switch (ColumnIndex)
            {
               case 14:
                    // Column 14 takes one decimal place. The input is accepted when, formatted to
                    // one decimal, it matches the version after strValC. "1.0" is then stored as
                    // "1" and "0" as an empty cell. Text that is not a number is rejected.
                    strIn = row.Cells[ColumnIndex].FormattedValue.ToString();
                    // Parsing with the invariant culture and NumberStyles.Float accepts forms such
                    // as 1.5 or 1e2 but not 1,5 or thousands separators, so such text fails at
                    // once. Empty text skips this check.
                    if (strIn.Length > 0 && !double.TryParse(strIn, NumberStyles.Float, CultureInfo.InvariantCulture, out dCnv))
                    {
                        RetVal = false;
                        break;
                    }
                    strCnv = strValC(strIn);
                    dCnv = StrToDouble(strCnv);
                    // strRt is the strValC form of the input rounded to one decimal; the raw
                    // input, converted directly, must give the same text for the value to be kept.
                    strRt = dCnv.ToString("0.0");
                    dCnv= StrToDouble(strIn);
                    c = dCnv.ToString("0.0").CompareTo(strRt);
                    if (c == 0)
                    {
                        strCnv = dCnv.ToString("0.0");
                        if (strCnv.EndsWith(".0"))
                        {
                            // Formatted with "0.0", the text holds one '.', so only the trailing
                            // ".0" is removed: "10.0" becomes "10".
                            strCnv = strCnv.Replace(".0", "");
                        }

                        if (strCnv.Equals("0"))
                        {
                            strCnv = "";
                        }
                        // The cleaned text replaces the cell value, so a valid 2.0 is shown
                        // afterwards as 2.
                        row.Cells[ColumnIndex].Value = strCnv;
                    }
                    else
                    {
                        // Here the two forms differ. A non-empty input is rejected if strValC
                        // turned it into 0 or if the input differs from the strValC form; empty
                        // input is never rejected.
                        if (strIn.Length > 0)
                        {
                            if (strCnv.Equals("0"))
                            {
                                NotNum = 1;
                            }
                        }
                        if (strIn.Length > 0)
                        {
                            if (!strIn.Equals(strCnv))
                            {
                                NotNum = 1;
                            }
                        }

                        if (NotNum > 0)
                        {
                            RetVal = false;
                        }
                    }
                    break;
                case 15:
                case 22:
                    // Columns 15 and 22 accept quarter steps. The value is truncated toward zero
                    // to a multiple of 0.25: 1.30 gives 1.25, so the compare fails and the input
                    // is rejected, while 1.50 is kept and stored as "1.5". Text that is not a
                    // number is rejected here, as it would read 0.00 and pass as empty.
                    strIn = row.Cells[ColumnIndex].FormattedValue.ToString();
                    if (strIn.Length > 0 && !double.TryParse(strIn, NumberStyles.Float, CultureInfo.InvariantCulture, out dCnv))
                    {
                        RetVal = false;
                        break;
                    }
                    // Formatting with "0.00" makes strIn non-empty even for empty input, which
                    // becomes 0.00 and is cleared below.
                    strIn = StrToDouble(strIn).ToString("0.00");
                    dCnv = StrToDouble(strIn);
                    // The int cast truncates toward zero, so -1.30 gives -1.25 as well, while 2.75
                    // divides to exactly 11 and is kept.
                    dCnv = ((int)(dCnv / 0.25))* 0.25;
                    strCnv = dCnv.ToString("0.00");
                    NotNum = 0;

                    c = strIn.CompareTo(strCnv);
                    if (c == 0)
                    {
                        // The zero check comes first, so 0.00 ends as an empty cell and the suffix
                        // checks then see an empty string.
                        if (strIn.Equals("0.00"))
                        {
                            strIn = "";
                        }

                        // 2.00 becomes 2 and 1.50 becomes 1.5, while 1.25 and 1.75 keep both
                        // digits.
                        if (strIn.EndsWith(".00"))
                        {
                            strIn = strIn.Replace(".00", "");
                        }
                        else if (strIn.EndsWith(".50"))
                        {
                            strIn = strIn.Replace(".50", ".5");
                        }

                        row.Cells[ColumnIndex].Value = strIn;
                    }
                    else
                    {
                        if (strIn.Length > 0)
                        {
                            if (strCnv.Equals("0"))
                            {
                                NotNum = 1;
                            }
                        }
                        if (strIn.Length > 0)
                        {
                            if (!strIn.Equals(strCnv))
                            {
                                NotNum = 1;
                            }
                        }
                        if (NotNum > 0)
                        {
                            RetVal = false;
                        }
                    }
                    break;
                // Whole-number columns. The input is converted with strVal and StrToInt and
                // printed back, and it is kept only if it prints back unchanged: 12 is kept as 12,
                // and 0 is kept but stored as an empty cell.
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 23:
                case 24:
                case 25:

                    strIn = row.Cells[ColumnIndex].FormattedValue.ToString();
                    strCnv = strVal(strIn);
                    iCnv = StrToInt(strCnv);
                    strCnv = iCnv.ToString();
                    NotNum = 0;
                    c = strIn.CompareTo(strCnv);
                    if (c == 0)
                    {
                        if (strIn.Equals("0"))
                        {
                            strIn = "";
                        }
                        row.Cells[ColumnIndex].Value = strIn;
                    }
                    else
                    {
                        // As in the other cases, both checks need non-empty input, so clearing a
                        // cell never brings up the message.
                        if (strIn.Length > 0)
                        {
                            if (strCnv.Equals("0"))
                            {
                                NotNum = 1;
                            }
                        }
                        if (strIn.Length > 0)
                        {
                            if (!strIn.Equals(strCnv))
                            {
                                NotNum = 1;
                            }
                        }
                        if (NotNum > 0)
                        {
                            RetVal = false;
                        }
                    }
                    break;
            }
            // The message is shown here for every column, so callers only need to act on the
            // returned false.
            if (!RetVal)
            {
                MessageBox.Show("不正なデータです");
            }
            return (RetVal);
        }

        /// <summary>
        /// Reads a cell as a whole number by passing StrToInt the text before the first '.': 12.7
        /// passes 12 and 0.5 passes 0, so fractions are dropped, not rounded. The cell's Value must
        /// not be null.
        /// </summary>
        private int ChkCell(DataGridViewCell cell)
        {
            return StrToInt(cell.Value.ToString().Split('.')[0]);
        }
        /// <summary>
        /// Reads a cell as a number with its fraction, for columns that allow decimals.
        /// </summary>
        private double ChkCellDouble(DataGridViewCell cell)
        {
            return StrToDouble(cell.Value.ToString());
        }

        /// <summary>
        /// Counts pending changes in dtDtTable. An Added or Modified row adds 1; a Deleted row adds
        /// 1 for each column plus 1 more, so with 5 columns it adds 6. The total only means
        /// something as zero or non-zero. When cf is true, the loop stops at the first row that
        /// leaves the total above zero.
        /// </summary>
        private int ChkRow(bool cf)
        {
            int ifStatus = 0;
            int d_Cnt = dtDtTable.Rows.Count;
            for (int ii = 0; ii <= d_Cnt - 1; ii++)
            {
                DataRow dtRow = dtDtTable.Rows[ii];
                int c_Cnt = dtDtTable.Columns.Count;
                // Both branches of this column loop do the same thing, so every column of a
                // Deleted row adds one.
                for (int jj = 0; jj <= c_Cnt - 1; jj++)
                {
                    if (jj == 0)
                    {
                        if (dtRow.RowState == DataRowState.Deleted)
                        {
                            ifStatus = ifStatus + 1;
                        }
                    }
                    else
                    {
                        if (dtRow.RowState == DataRowState.Deleted)
                        {
                            ifStatus = ifStatus + 1;
                        }
                    }
                }

                if (dtRow.RowState == DataRowState.Added)
                {
                    ifStatus = ifStatus + 1;
                }
                if (dtRow.RowState == DataRowState.Modified)
                {
                    ifStatus = ifStatus + 1;
                }
                if (dtRow.RowState == DataRowState.Deleted)
                {
                    ifStatus = ifStatus + 1;
                }
                // ifStatus is cumulative, so once any row has counted, cf set to true stops the
                // scan at that row.
                if (ifStatus > 0)
                {
                    if (cf)
                    {
                        break;
                    }
                }
            }
            return ifStatus;
        }
        /// <summary>
        /// Like ChkRow, but a Modified row counts only if some data column now differs from its
        /// Original value, so a cell that is edited and then set back does not count. Deleted rows
        /// add one per column plus one, and Added rows add one.
        /// </summary>
        private int ChkRowB(bool cf)
        {
            int ifStatus = 0;
            int d_Cnt = dtDtTable.Rows.Count;
            for (int ii = 0; ii < d_Cnt; ii++)
            {
                DataRow dtRow = dtDtTable.Rows[ii];
                int c_Cnt = dtDtTable.Columns.Count;
                for (int jj = 0; jj < c_Cnt; jj++)
                {
                    if (dtRow.RowState == DataRowState.Deleted)
                    {
                        ifStatus = ifStatus + 1;
                    }
                }

                if (dtRow.RowState == DataRowState.Added)
                {
                    ifStatus = ifStatus + 1;
                }

                if (dtRow.RowState == DataRowState.Deleted)
                {
                    ifStatus = ifStatus + 1;
                }
                // Modified rows are compared only while the total is still zero; after the first
                // counted row, later Modified rows add nothing.
                if (ifStatus == 0)
                {
                    string org = "";
                    string val = "";
                    if (dtRow.RowState == DataRowState.Modified)
                    {
                        int iDif = 0;
                        int tC_Cnt = dtDtTable.Columns.Count - 1;
                        // The last column, CheckBox, is left out of the comparison, so ticking or
                        // clearing it alone never marks a row as changed.
                        for (int jj = 0; jj < tC_Cnt; jj++)
                        {
                            // The Original value is compared as text: a DBNull reads as empty, and
                            // an integer 5 reads as 5, the same text that Field<long> gives for
                            // the current value.
                            org = dtDtTable.Rows[ii][jj,DataRowVersion.Original].ToString();
                            if (TableNo == 0)
                            {
                                switch (jj)
                                {
                                    case 0:
                                    case 1:
                                    case 9:
                                    case 10:
                                    case 12:
                                    case 18:
                                    case 21:
                                    case 32:
                                    case 52:
                                        // A failing Field<long>, as on DBNull, gives an empty
                                        // string, which equals the empty text of an Original
                                        // DBNull, so a numeric cell that stays empty is not
                                        // counted as a difference.
                                        try
                                        {
                                            val = dtDtTable.Rows[ii].Field<long>(jj).ToString();
                                        }
                                        catch
                                        {
                                            val = "";
                                        }
                                        break;
                                    default:
                                        val = dtDtTable.Rows[ii].Field<string>(jj);
                                        break;
                                }
                            }
                            else if (TableNo == 1)
                            {
                                switch (jj)
                                {
                                    case 0:
                                        val = dtDtTable.Rows[ii][jj].ToString();
                                        break;
                                    case 7:
                                    case 9:
                                    case 22:
                                        try
                                        {
                                            val = dtDtTable.Rows[ii].Field<long>(jj).ToString();
                                        }
                                        catch
                                        {
                                            val = "";
                                        }
                                        break;
                                    default:
                                        val = dtDtTable.Rows[ii].Field<string>(jj);
                                        break;
                                }
                            }
                            else if (TableNo == 2)
                            {
                                switch (jj)
                                {
                                    case 1:
                                    case 2:
                                    case 3:
                                        try
                                        {
                                            val = dtDtTable.Rows[ii].Field<long>(jj).ToString();
                                        }
                                        catch
                                        {
                                            // Columns 1 to 3 of layout 2 must hold integers. On a
                                            // bad value the message is shown and the method
                                            // returns the total so far, skipping every later row.
                                            MessageBox.Show("年,月,No のデータが不正です");
                                            return ifStatus;
                                        }
                                        break;
                                    case 4:
                                        try
                                        {
                                            val = dtDtTable.Rows[ii].Field<long>(jj).ToString();
                                        }
                                        catch
                                        {
                                            val = "";
                                        }
                                        break;
                                    default:
                                        val = dtDtTable.Rows[ii].Field<string>(jj);
                                        break;
                                }
                            }
                            else
                            {
                                switch (jj)
                                {
                                    case 2:
                                    case 8:
                                        try
                                        {
                                            val = dtDtTable.Rows[ii].Field<long>(jj).ToString();
                                        }
                                        catch
                                        {
                                            val = "";
                                        }
                                        break;
                                    default:
                                        val = dtDtTable.Rows[ii].Field<string>(jj);
                                        break;
                                }
                            }
                            // One differing column is enough, so the loop breaks on the first
                            // mismatch. An empty text column reads null now and "" as Original.
                            if (!org.Equals(val ?? ""))
                            {
                                iDif++;
                                break;
                            }
                        }
                        if (iDif > 0)
                        {
                            ifStatus = ifStatus + 1;
                        }
                    }
                }

                if (ifStatus > 0)
                {
                    if (cf)
                    {
                        break;
                    }
                }
            }

            return ifStatus;

        }

        /// <summary>
        /// Reads a CSV through ClsEldeniaStaffList and appends each usable entry as a new row. The
        /// new rows are in the Added state, so the next UpdateExe sends them to the insert call.
        /// </summary>
        private void MenuEldeniaCsvLoad_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "CSV(*.csv)|*.csv";
            openFileDialog1.FileName = "*.csv";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // 桐の行を職員台帳の行にして追加する（CsvLoad と同じく１行目と先頭が空の行は読まない）
                PrjStaff.Eldenia.ClsEldeniaStaffList cList = new PrjStaff.Eldenia.ClsEldeniaStaffList();
                cList.Load(openFileDialog1.FileName);
                for (int ii = 1; ii < cList.Count; ii++)
                {
                    PrjStaff.Eldenia.ClsEldeniaStaff cEld = (PrjStaff.Eldenia.ClsEldeniaStaff)cList[ii];
                    if (cEld.strDat[0].Length > 0)
                    {
                        PrjStaff.Lib.ClsStaff uSt = cEld.ConvertEldenia2Staff();
                        DataRow dtRow = dtDtTable.NewRow();
                        // Every column except the trailing CheckBox is copied by position from
                        // uSt.strDat, so that array must hold at least Columns.Count - 1 entries.
                        for (int jj = 0; jj < dtDtTable.Columns.Count - 1; jj++)
                        {
                            dtRow[jj] = uSt.strDat[jj];
                        }
                        dtDtTable.Rows.Add(dtRow);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the chosen file as lines and hands them to CsvLoad, which turns them into rows for
        /// the current TableNo.
        /// </summary>
        private void MenuCsvLoad_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "CSV(*.csv)|*.csv";
            openFileDialog1.FileName = "*.csv";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ArrayList dList = new ArrayList(GetStringData(0, openFileDialog1.FileName));

                CsvLoad(dList);
            }
        }

        /// <summary>
        /// Appends one row per CSV line for the current layout. The first line (iCnt 0) is skipped,
        /// and so is any line whose first field is empty. Each layout's class fills strDat from the
        /// parsed fields, and those values are copied into the row by position.
        /// </summary>
        private void CsvLoad(ArrayList dList)
        {
            int iCnt = 0;
            RenvaRel.CSV.ClsCSV uCSV = new RenvaRel.CSV.ClsCSV();

            foreach (string strLine in dList)
            {
                if (iCnt > 0)
                {
                    DataRow dtRow = dtDtTable.NewRow();
                    // GetCsvNonQuaut splits the line into fields; the row created above is added
                    // only when the first field is non-empty.
                    string[] ary = uCSV.GetCsvNonQuaut(strLine);
                    if (ary[0].Length > 0)
                    {

                        int tRc = dtRow.ItemArray.Length;
                        // The trailing CheckBox column is left at its default and never copied
                        // from the parsed fields. An empty field goes into a number column as DBNull.
                        int mRc = tRc - 1;

                    if (TableNo == 0)
                    {
                            PrjStaff.Lib.ClsStaffC uSt = new PrjStaff.Lib.ClsStaffC();
                            uSt.Set(ary);
                            for (int ii = 0; ii < mRc; ii++)
                        {
                            dtRow[ii] = uSt.strDat[ii] == "" && dtDtTable.Columns[ii].DataType != typeof(string) ? DBNull.Value : (object)uSt.strDat[ii];
                        }
                    }
                    else if (TableNo == 1)
                    {
                            PrjStaff.Fuyo.ClsFuyouC uFyu = new PrjStaff.Fuyo.ClsFuyouC();
                            uFyu.Set(ary);
                            for (int ii = 0; ii < mRc; ii++)
                        {
                            dtRow[ii] = uFyu.strDat[ii] == "" && dtDtTable.Columns[ii].DataType != typeof(string) ? DBNull.Value : (object)uFyu.strDat[ii];
                        }
                    }
                    else if (TableNo == 2)
                    {
                            PrjStaff.Lib.ClsKinmuC uKnm = new PrjStaff.Lib.ClsKinmuC();
                            uKnm.Set(ary);
                        for (int ii = 0; ii < mRc; ii++)
                        {
                            dtRow[ii] = uKnm.strDat[ii] == "" && dtDtTable.Columns[ii].DataType != typeof(string) ? DBNull.Value : (object)uKnm.strDat[ii];
                        }
                    }
                    else if (TableNo == 3)
                    {
                            // Layout 3 fills its object through SetCsvData, where the other
                            // layouts use Set.
                            PrjStaff.Lib.ClsKurikosiC uKuH = new PrjStaff.Lib.ClsKurikosiC();
                            uKuH.SetCsvData(ary);
                            for (int ii = 0; ii < mRc; ii++)
                        {
                            dtRow[ii] = uKuH.strDat[ii] == "" && dtDtTable.Columns[ii].DataType != typeof(string) ? DBNull.Value : (object)uKuH.strDat[ii];
                        }
                    }
                        // The row enters the Added state, so ChkRow counts it and UpdateExe
                        // inserts it.
                        dtDtTable.Rows.Add(dtRow);
                    }
                }
                iCnt++;
            }

        }

        /// <summary>
        /// Sets the CheckBox of every real grid row to true when Sw is 1 or to false when Sw is -1;
        /// any other Sw changes nothing. The new-row placeholder is left out: with 6 grid rows and
        /// AllowUserToAddRows on, 5 rows are set and 5 is returned.
        /// </summary>
        private int SetRow(int Sw)
        {
            int iCnt = dataGridViewEx1.RowCount;
            if (dataGridViewEx1.AllowUserToAddRows)
            {
                iCnt--;
            }

            for (int ii = 0; ii < iCnt; ii++)
            {
                if (Sw == 1)
                {
                    dataGridViewEx1.Rows[ii].Cells["CheckBox"].Value = true;
                }
                else if (Sw == -1)
                {
                    dataGridViewEx1.Rows[ii].Cells["CheckBox"].Value = false;
                }
            }

            return iCnt;
        }


        /// <summary>
        /// Writes the grid's data, as returned by GetData, to the chosen file, then confirms with a
        /// message.
        /// </summary>
        private void MenuCsvSave_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "CSV(*.csv)|*.csv";
            saveFileDialog1.FileName = "*.csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ArrayList dList = dataGridViewEx1.GetData();
                PutStringData(saveFileDialog1.FileName, dList);
                MessageBox.Show("データ書出　終了");
            }
        }

        private void MenuCsv_Click(object sender, EventArgs e)
        {

        }

        private void cMenuA_Opening(object sender, CancelEventArgs e)
        {
         }

        private void MenuCellCopy_Click(object sender, EventArgs e)
        {
            ClipCopy();
        }

        private void MenuCellPaste_Click(object sender, EventArgs e)
        {
            ClipPaste();
        }

        /// <summary>
        /// Copies the text of the first selected cell. SelNo comes from the last CellClick, where a
        /// header click gives -1, so copying is skipped until a data row is clicked.
        /// </summary>
        private void ClipCopy()
        {
            cLog.LogOut("FormSrchStaff ClipCopy");
            if (SelNo < 0)
            {
                return;            }
            Clipboard.Clear();
            // Passing true keeps the text on the clipboard after the program exits.
            // SelectedCells[0] need not be the clicked cell when several cells are selected.
            Clipboard.SetDataObject(dataGridViewEx1.SelectedCells[0].Value.ToString(), true);
        }

        /// <summary>
        /// Puts the clipboard text into the first selected cell, behind the same SelNo guard as
        /// ClipCopy. GetText returns an empty string when the clipboard holds no text, and that
        /// empty string then clears the cell.
        /// </summary>
        private void ClipPaste()
        {
            cLog.LogOut("FormSrchStaff ClipPaste");
            if (SelNo < 0)
            {
                return;
            }
            String clpTxt = Clipboard.GetText();
            dataGridViewEx1.SelectedCells[0].Value = clpTxt;
        }


        /// <summary>
        /// ChkRow(true) runs first and stops at the first changed row. The clicked row and column
        /// are then stored; a header click gives -1 for the row, which blocks copy and paste.
        /// </summary>
        private void dataGridViewEx1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ChkRow(true);
            SelNo = e.RowIndex;
            SelCol = e.ColumnIndex;
        }

        /// <summary>
        /// Opens the selection form on list 2, starting from the value in column 10 of the given
        /// row. The reply is expected as "value:label" and is split into columns 10 and 11. A reply
        /// with no ':' makes strData[1] throw.
        /// </summary>
        private void DbKyoukaSrch(DataGridViewRow row)
        {
            string Ans = "";
            Ans = row.Cells[10].Value.ToString();
            PrjStaff.Select.FormSelect uFrm = new PrjStaff.Select.FormSelect();
            uFrm.appSettings = appSettings;

            uFrm.TableNo =2;

            uFrm.strAnswer = Ans;
            // The row changes only when the dialog ends with OK; on cancel, columns 10 and 11 stay
            // as they were.
            if (uFrm.ShowDialog() == DialogResult.OK)
            {
                Ans = uFrm.strAnswer;
                string[] strData = Ans.Split(':');
                row.Cells[10].Value = strData[0];
                row.Cells[11].Value = strData[1];
            }

        }

    }
}
