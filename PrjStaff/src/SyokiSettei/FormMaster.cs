/*
 * Edits one SQLite master table, chosen by TableNo, in a grid, and keeps each column's header text
 * and width in a .DAT file beside the executable. Load reads that file and calls SubDisp, which
 * queries strTable[TableNo] through ClsDbSql and binds the resulting DataTable. cDbSql and dtTable
 * are then shared by the update, change-count, CSV and delete handlers. Edits stay pending until
 * the update menu calls mUpdate, and the menu exit warns if ChkRow finds pending rows. CellEnter
 * sets the IME per table and column, and CellValidating rejects bad or duplicate key cells.
 * TableNo and strDataSource must be set before the form loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using RenvaRel.SYS;
using RenvaRel.Ctl;
using PrjStaff.Lib;

namespace PrjStaff.SyokiSettei {
  public partial class FormMaster:Form {
    public RenvaRel.Log.ClsLog cLog = new RenvaRel.Log.ClsLog();
    /// <summary>
    /// Built in SubDisp and reused by MenuUpDate_Click, so an update needs SubDisp to have run
    /// first.
    /// </summary>
    ClsDbSql cDbSql;
    /// <summary>
    /// Path of the SQLite file; it is placed after "Data Source=" for each connection this form
    /// opens.
    /// </summary>
    public String strDataSource = "";
    /// <summary>
    /// Index into both strTable and strTitle, so it must lie in 0..15 and be set before Load.
    /// </summary>
    public int TableNo;
    /// <summary>
    /// Table bound to the grid; ChkRow reads its row states, and the CSV handlers read it and add
    /// rows to it.
    /// </summary>
    DataTable dtTable = new DataTable();
    ClsMasterColums MasterColumns = new ClsMasterColums();
    /// <summary>
    /// Holds the header texts and column widths read from and written to the per-table .DAT file.
    /// </summary>
    ClsDataList cDbColumns = new ClsDataList();

    /// <summary>
    /// Each entry is appended directly to "Select * from ", so the table name and its order clause
    /// form the query tail; entries 8 and 9 carry no order clause.
    /// </summary>
    string[] strTable ={ "Syokumei             order by Code asc ",  // 0:職名
                        "Gakka                order by Code asc ",  // 1:学科
                        "Kyouka               order by Code asc ",  // 2:教科
                        "Zokugara             order by Code asc ",  // 3:続柄
                        "KoumuBunsyou         order by Code asc ",  // 4:校務分掌
                        "KinmuSeirisya        order by No   asc ",  // 5:勤務整理者
                        "KinmuJyokyo          order by SyokuCD asc ", // 6：勤務状況入力者
                        "SinsaiHoliday        order by Month asc ", // 7:新採の年次休暇日数
                         "JikanKyuDaykansan",                       // 8:時間休の日換算                           
                         "JidoTeateSikyuGakuSet",                   // 9:児童手当支給額設定

                        "Kukan                order by No asc " ,     //  10:通勤手当区間
                        "Teikiken             order by No asc " ,     //  11:通勤手定期
                        "Tuukin               order by No asc " ,     //  12:通勤手当方法
                        "Katei                order by Code asc ",    //  13：課程
                        "Class                order by CD asc ",    //  14：クラス
                        "Kessaisya            order by CD asc " };    //  15：決裁者                          


    /// <summary>
    /// Same index order as strTable; the title also forms the .DAT file name, so changing a title
    /// changes which column file is read and written.
    /// </summary>
    string[] strTitle ={ "職名",   // 0:
                                "学科",   // 1:
                                "教科",   // 2:                           
                                "続柄",   // 3:

                                "校務分掌",   // 4:
                                "勤務整理者", // 5:
                                "勤務状況入力者", //6:
                                "新採の年次休暇日数",    // 7
                                "時間休の日換算",
                                "児童手当支給額設定",

                                "通勤手当　区間",
                                "通勤手当　定期",
                                "通勤手当　方法",
                                "課程",
                                "クラス",
                                "決裁者" };


    public string AppPath = Application.StartupPath;
    /// <summary>
    /// Row index of the last clicked cell, -1 when nothing is selected or after a delete.
    /// </summary>
    int SelNo = -1;
    #region FormMaster

    public FormMaster() {
      InitializeComponent();
    }
    #endregion
    #region フォーム

    private void FormMaster_Load(object sender, EventArgs e) {
      cLog.LogOut("FormMaster Start");
      // Load must read the column file before SubDisp, because SubDisp takes header texts from it.
      cDbColumns.LoadData(AppPath + "\\" + strTitle[TableNo] + "Columuns.DAT");
      SubDisp();
    }
    private void SubDisp() {
      Text = "データ名　　" + strTitle[TableNo] + "　設定";

   
      // The query depends on TableNo, so TableNo must be set before this runs.
      cDbSql = new ClsDbSql("Select * from " + strTable[TableNo]);
      
      using (SQLiteConnection Conn = new SQLiteConnection()) {
     
        Conn.ConnectionString = "Data Source=" + strDataSource;
        cDbSql.pConn = Conn;

        // read fills pTable through the connection given just above, so pConn must be assigned
        // first.
        cDbSql.read();
        dtTable = cDbSql.pTable;
        dataGridViewEx1.DataSource = dtTable;

      }

      // Element 0 of the array is not a header: data[n+1] names grid column n. For example, four
      // entries set the headers of columns 0 to 2, and an empty array sets none. The grid needs at
      // least Length-1 columns.
      String[] data = cDbColumns.GetDataArray();
      int count = data.Length;
      for (int cnt = 0; cnt < count - 1; cnt++) {
        this.dataGridViewEx1.Columns[cnt].HeaderText = data[cnt + 1];
      }
    }
    #endregion

    /// <summary>
    /// Closes without checking for pending changes and without saving column widths, unlike the
    /// menu exit.
    /// </summary>
    private void CmdEND_Click(object sender, EventArgs e) {
      cLog.LogOut("FormMaster End");

      Close();
    }

    private void MenuEND_Click(object sender, EventArgs e) {
      cLog.LogOut("FormMaster MenuEND");

      // Ending and committing the current edit first pushes a cell still being typed into dtTable,
      // so ChkRow counts it.
      dataGridViewEx1.EndEdit();
      dataGridViewEx1.RefreshEdit();
      dataGridViewEx1.CommitEdit(DataGridViewDataErrorContexts.Commit);
      Validate();

      bool err = true;
      // データ更新
      if (ChkRow(true) > 0 && MessageBox.Show("データの更新をせずに終了しますか?", "確認", MessageBoxButtons.OKCancel) != DialogResult.OK) {
        err = false;
      }
      if (err) {
        // 列幅記録
        int cntMax = dataGridViewEx1.Columns.Count;
        // Widths are stored by column position and written back to the same .DAT file that Load
        // reads.
        for (int cnt = 0; cnt < cntMax; cnt++) {
          cDbColumns.SetWidth(cnt, dataGridViewEx1.Columns[cnt].Width);
        }
        cDbColumns.SaveData(AppPath + "\\" + strTitle[TableNo] + "Columuns.DAT");
        Close();
      }
    }

    /// <summary>
    /// Counts pending changes in dtTable. An added or modified row adds 1, and a deleted row adds
    /// one per column plus 1: with 3 columns, a deleted row adds 4. When cf is true the loop stops
    /// after the first changed row, so only a result above 0 means anything.
    /// </summary>
    private int ChkRow(bool cf) {
      int cntRow = 0;
      for (int row = 0; row <= dtTable.Rows.Count - 1; row++) {
        DataRow Row = dtTable.Rows[row];
        for (int col = 0; col <= dtTable.Columns.Count - 1; col++) {
          if (col == 0) {
            if (Row.RowState == DataRowState.Deleted) {
              cntRow++;
            }
          } else {
            if (Row.RowState == DataRowState.Deleted) {
              cntRow++;
            }
          }
        }
        if (Row.RowState == DataRowState.Added) {
          cntRow++;
        }
        if (Row.RowState == DataRowState.Modified) {
          cntRow++;
        }
        if (Row.RowState == DataRowState.Deleted) {
          cntRow++;
        }
        if (cntRow > 0) {
          if (cf) {
            break;
          }
        }
      }
      return cntRow;
    }

    private void MenuUpDate_Click(object sender, EventArgs e) {
      cLog.LogOut("FormMaster MenuUpDate");

      dataGridViewEx1.EndEdit();
      dataGridViewEx1.RefreshEdit();
      Validate();
      // Here Validate runs before CommitEdit, the reverse of the menu exit; both orders push the
      // current edit into the table before saving.
      dataGridViewEx1.CommitEdit(DataGridViewDataErrorContexts.Commit);
      // 更新
      using (SQLiteConnection Conn = new SQLiteConnection()) {
     
        Conn.ConnectionString = "Data Source=" + strDataSource; ;
        cDbSql.pConn = Conn;

        // mUpdate works with a fresh connection on the same data source as the one SubDisp read
        // from.
        cDbSql.mUpdate();
        MessageBox.Show("登録しました", "終了");

      }
    }
    #region MenuCsv

    /// <summary>
    /// Each line after the first becomes a new row, marked Added, so ChkRow counts it and the
    /// update menu saves it.
    /// </summary>
    private void MenuCsvLoad_Click(object sender, EventArgs e) {
      cLog.LogOut("FormMaster MenuCsvLoad");
      openFileDialog1.Filter = "CSV(*.csv)| *.csv";
      openFileDialog1.FileName = "*.csv";
      if (openFileDialog1.ShowDialog() == DialogResult.OK) {
        // ファイル読込
        ArrayList arrList = new ArrayList(ClsSystem.GetStringData(0, openFileDialog1.FileName));
        int cnt = 0;
        foreach (String strBuff in arrList) {
          if (cnt > 0) {
            // Every comma separates fields; there is no quoting.
            String[] strTemp = strBuff.Split(',');
            DataRow row = this.dtTable.NewRow();
            int lenMax = row.ItemArray.Length;
            // Fields are copied by position into every column, so each line needs at least as many
            // fields as the table has columns. Extra fields are ignored.
            for (int len = 0; len < lenMax; len++) {
              row[len] = strTemp[len];
            }
            dtTable.Rows.Add(row);
          }
          cnt++;
        }
      }
    }
    // ＣＳＶファイル出力

    private void MenuCsvSave_Click(object sender, EventArgs e) {
      cLog.LogOut("FormMaster MenuCsvSave");
      saveFileDialog1.Filter = "CSV(*.csv)| *.csv";
      saveFileDialog1.FileName = "*.csv";
      // 出力ファイル名
      if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
        // ファイル書込
        ArrayList arrList = new ArrayList();
        String strBuff = "";
        // The first line names the columns: MenuCsvLoad_Click skips it as the header.
        arrList.Add(string.Join(",", dtTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
        foreach (DataRow row in dtTable.Rows) {
          // A row deleted but not yet saved has no values to write.
          if (row.RowState == DataRowState.Deleted) {
            continue;
          }
          object[] objItems = row.ItemArray;
          strBuff = "";
          // One line per row after the header, values joined by plain commas.
          strBuff = string.Join(",", objItems);
          arrList.Add(strBuff);
        }
        // Writes the header line followed by one line per remaining row through
        // ClsSystem.PutStringData.
        ClsSystem.PutStringData(saveFileDialog1.FileName, arrList);
      }
    }
    #endregion

    /// <summary>
    /// Removing a bound grid row deletes its DataRow in dtTable. The deletion stays pending, so
    /// ChkRow counts it until the update menu saves it.
    /// </summary>
    private void MenuDel_Click(object sender, EventArgs e) {
      int cntRow = dataGridViewEx1.SelectedRows.Count;
      if (cntRow == 0) {
        MessageBox.Show("データを選択してください");
        return;
      }
      DataGridViewRow Row = new DataGridViewRow();
      if (cntRow > 0 && MessageBox.Show("削除してよろしいですか?", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes) {
        // Rows are removed from the highest selected index down, so each removal leaves the
        // positions of the entries not yet visited unchanged.
        for (int row = cntRow - 1; row >= 0; row--) {
          Row = dataGridViewEx1.SelectedRows[row];
          dataGridViewEx1.Rows.Remove(Row);
        }
        SelNo = -1;
      }
    }

    private void dataGridViewEx1_SelectionChanged(object sender, EventArgs e) {
      if (dataGridViewEx1.SelectedRows.Count > 0) {
        DataGridViewRow Row = dataGridViewEx1.SelectedRows[0];

      }


    }

    private void dataGridViewEx1_CellClick(object sender, DataGridViewCellEventArgs e) {
      // A click on a column header gives -1 here.
      SelNo = e.RowIndex;
    }

    /// <summary>
    /// Sets the IME per table and column. Text columns get the IME on, and every other column has
    /// it disabled, so typed codes and numbers stay plain input.
    /// </summary>
    private void dataGridViewEx1_CellEnter(object sender, DataGridViewCellEventArgs e) {
      // 職名
      if (TableNo == 0) {
        int col = e.ColumnIndex;
        switch (col) {
          case 2:
          case 3:
            dataGridViewEx1.ImeMode = ImeMode.On;
            break;
          default:
            dataGridViewEx1.ImeMode = ImeMode.Disable;
            break;
        }
        return;
      }
      // Every column of these two tables is entered with the IME disabled.
      if (TableNo == 7  || TableNo == 8) {

        dataGridViewEx1.ImeMode = ImeMode.Disable;
        return;
      }
      // For this table, columns 1 and 2 take text input.
      if (TableNo == 9) {
        int col = e.ColumnIndex;
        switch (col) {
          case 1:
          case 2:
            dataGridViewEx1.ImeMode = ImeMode.On;
            break;
          default:
            dataGridViewEx1.ImeMode = ImeMode.Disable;
            break;
        }
        return;
      }
      // 全体
      int col1 = e.ColumnIndex;
      switch (col1) {
        case 1:
          dataGridViewEx1.ImeMode = ImeMode.On;
          break;
        default:
          dataGridViewEx1.ImeMode = ImeMode.Disable;
          break;
      }
    }

    private void dataGridViewEx1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
      // Don't try to validate the 'new row' until finished 
      // editing since there
      // is not any point in validating its initial value.
      DataGridView dataGridView = (DataGridView)sender;
      // The dirty check skips cells the user left unchanged, so existing data is not revalidated
      // just by moving through it.
      if (e.RowIndex == dataGridView.NewRowIndex ||
          !dataGridView.IsCurrentCellDirty) {
        return;
      }
      String strNew = "";
      String strVal = "";
      // 職種名
      if (TableNo == 0) {
        switch (e.ColumnIndex) {
          case 0:
            strNew = e.FormattedValue.ToString();
            strVal = ClsValue.strVal(strNew);
            // The entry must be non-empty, must not equal "0", and must come back unchanged from
            // ClsValue.strVal; otherwise the edit is cancelled and the cell keeps focus.
            if (strNew.Length == 0 || strVal.Equals("0") || !strNew.Equals(strVal)) {
              MessageBox.Show("不正なデータです");
              e.Cancel = true;
              return;
            }
            // 同一データチェック
            int cntSame = 0;
            // The add-new row at the bottom is left out of the duplicate scan.
            int cntRow = dataGridViewEx1.Rows.Count;
            if (dataGridViewEx1.AllowUserToAddRows) {
              cntRow--;
            }
            for (int row = 0; row < cntRow; row++) {
              DataGridViewRow checkRow = dataGridViewEx1.Rows[row];
              string strCheck = checkRow.Cells[0].Value.ToString();
              // For the row being edited, the text still in the editor is used, so that row always
              // matches itself once. A count above 1 means another row holds the same value: with
              // codes 1, 2, 3 and row 2 changed to 3, the count is 2 and the edit is rejected.
              if (row == dataGridViewEx1.CurrentRow.Index) {
                strCheck = checkRow.Cells[0].EditedFormattedValue.ToString();
              }
              if (strNew.Equals(strCheck)) {
                cntSame++;
              }
            }
            if (cntSame > 1) {
              MessageBox.Show("データが重複しています");
              e.Cancel = true;
              return;
            }

            break;
          case 1:
            strNew = e.FormattedValue.ToString();
            strVal = ClsValue.strVal(strNew);
            if (strNew.Length == 0 || strVal.Equals("0") || !strNew.Equals(strVal)) {
              MessageBox.Show("不正なデータです");
              e.Cancel = true;
              return;
            }
            // 同一データチェック
            int cntSame1 = 0;
            int cntRow1 = dataGridViewEx1.Rows.Count;
            if (dataGridViewEx1.AllowUserToAddRows) {
              cntRow1--;
            }
            for (int row = 0; row < cntRow1; row++) {
              DataGridViewRow checkRow = dataGridViewEx1.Rows[row];
              string strCheck = checkRow.Cells[1].Value.ToString();
              if (row == dataGridViewEx1.CurrentRow.Index) {
                strCheck = checkRow.Cells[1].EditedFormattedValue.ToString();
              }
              if (strNew.Equals(strCheck)) {
                cntSame1++;
              }
            }
            if (cntSame1 > 1) {
              MessageBox.Show("データが重複しています");
              e.Cancel = true;
              return;
            }

            break;
          // Columns 2 and 3 of this table accept any text.
          case 2:
          case 3:
            break;
          default:
            return;
        }
        return;
      }
      if (TableNo == 7) {
        switch (e.ColumnIndex) {
          case 0: {
              strNew = e.FormattedValue.ToString();
              strVal = ClsValue.strVal(strNew);
              int intVal = ClsValue.StrToInt(strVal);
              // strNew is replaced by the normalized number, so the text check below compares the
              // value with itself. In practice the rule is 1 to 12: "13" gives 13 and is rejected.
              strVal = intVal.ToString();
              strNew = strVal;
              bool ok = true;
              if (intVal < 1 || intVal > 12) {
                ok = false;
              }
              if (strNew.Length == 0 || strVal.Equals("0") || !strNew.Equals(strVal)) {
                ok = false;
              }

              if (ok == false) {
                MessageBox.Show("不正なデータです");
                e.Cancel = true;
                return;
              }
              int val = ClsValue.StrToInt(strNew);
              // 同一データチェック
              int cntSame = 0;
              int cntRow = dataGridViewEx1.Rows.Count;
              if (dataGridViewEx1.AllowUserToAddRows) {
                cntRow--;
              }
              for (int row = 0; row < cntRow; row++) {
                DataGridViewRow checkRow = dataGridViewEx1.Rows[row];
                string strCheck = checkRow.Cells[0].Value.ToString();
                if (row == dataGridViewEx1.CurrentRow.Index) {
                  strCheck = checkRow.Cells[0].EditedFormattedValue.ToString();
                }
                // Duplicates are compared as integers from StrToInt rather than as text.
                if (ClsValue.StrToInt(strCheck) == val) {
                  cntSame++;
                }
              }
              if (cntSame > 1) {
                MessageBox.Show("データが重複しています");
                e.Cancel = true;
                return;
              }
              break;
            }
          case 1:
            return;
          default:
            return;
        }
        return;
      }
      // All columns of table 8 are accepted without checks.
      if (TableNo == 8) {

        switch (e.ColumnIndex) {
          default:
            return;
        }
      }
      // 児童手当
      if (TableNo == 9) {
        switch (e.ColumnIndex) {
          case 1:
            break;
          default:
            return;
        }
        return;
      }
      // 共通
      int col = e.ColumnIndex;
      switch (col) {
        case 0:
          strNew = e.FormattedValue.ToString();
          strVal = ClsValue.strVal(strNew);
          bool ok = true;
          if (strNew.Length == 0 || strVal.Equals("0") || !strNew.Equals(strVal)) {
            ok = false;
          }
          if (ok == false) {
            MessageBox.Show("不正なデータです");
            e.Cancel = true;
            return;
          }
          
          // 同一データチェック
          int cntSame = 0;
          int cntRow = dataGridViewEx1.Rows.Count;
          if (dataGridViewEx1.AllowUserToAddRows) {
            cntRow--;
          }
          for (int row = 0; row < cntRow; row++) {
            DataGridViewRow checkRow = dataGridViewEx1.Rows[row];
            string strCheck = checkRow.Cells[0].Value.ToString();
            if (row == dataGridViewEx1.CurrentRow.Index) {
              strCheck = checkRow.Cells[0].EditedFormattedValue.ToString();
            }
            if (strNew.Equals(strCheck)) {
              cntSame++;
            }
          }
          if (cntSame > 1) {
            MessageBox.Show("データが重複しています");
            e.Cancel = true;
            return;
          }
          break;
        default:
          return;
      }
    }

    private void dataGridViewEx1_CellValidated(object sender, DataGridViewCellEventArgs e) {
      // Clear the row error in case the user presses ESC.   
      ((DataGridView)sender).Rows[e.RowIndex].ErrorText = null;
    }


  }
}
