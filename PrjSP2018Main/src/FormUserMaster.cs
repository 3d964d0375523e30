/*
 * Lets an operator view, add, edit and delete user accounts (user name, password, administrator
 * flag) in a grid, and writes them back to the user database. On load, the rows from
 * objUserMaster.SelectDB are copied into _tableData, accepted as unchanged and bound to the grid
 * through bindingSource. Cell and row validation events reject empty, duplicate or
 * non-alphanumeric names and passwords while the user edits. The 登録 button, the 削除 button and a
 * confirmed save from the 戻る button all end in UpdDataTable, which deletes every stored user and
 * reinserts each live row that has a name, inside one transaction. Del_Flag is shared between
 * DelDataTable and UpdDataTable so that the delete path shows only its own result messages.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using PrjSP2018Main.Ini;

namespace PrjSP2018Main
{
    /// <summary>
    /// ユーザー登録画面
    /// </summary>
    public partial class FormUserMaster : Form
    {
        /// <summary>
        /// Sits between _tableData and the grid; dataGridViewEx1_RowValidated calls CancelEdit on
        /// it to drop a pending all-empty row.
        /// </summary>
        private BindingSource bindingSource = new BindingSource();
        /// <summary>
        /// Built by DG_Init on load. Its column order (0 select, 1 user name, 2 password, 3
        /// authority) is relied on by the index lookups r[1] and r[3].
        /// </summary>
        private DataTable _tableData;      //データ格納用
        /// <summary>
        /// Set to true only while DelDataTable calls UpdDataTable, so that UpdDataTable shows no
        /// messages and does not accept changes.
        /// </summary>
        private bool Del_Flag;          //レコード削除中フラグ

        /// <summary>
        /// Provides the select, delete-all, insert and transaction calls that this form uses
        /// against the user database.
        /// </summary>
        ClsUserMaster objUserMaster = new ClsUserMaster();
        /// <summary>
        /// 初期処理
        /// </summary>
        public FormUserMaster()
        {
            InitializeComponent();
        }
        /// <summary>
        /// データグリッド（データ格納用）初期化処理
        /// </summary>
        private void DG_Init()
        {
            // The column names here are the keys used everywhere else; "selectChkbox" is spelled
            // with a lower-case b in the table.
            _tableData = new DataTable();
            _tableData.Columns.Add("selectChkbox", typeof(bool));                //チェックボックス
            _tableData.Columns.Add("UserName", typeof(string));            // ユーザー名
            _tableData.Columns.Add("Password", typeof(string));            // パスワード
            // Stored as long, so ToString yields "1" for an administrator; Authority_Henkan and
            // FormCloseChk both compare against that text.
            _tableData.Columns.Add("Authority1ChkBox", typeof(long));     // 管理者権限
        }
        /// <summary>
        /// グリッドビュースタイル処理
        /// </summary>
        private void DG_Style()
        {
            // Disabling sorting on every column overrides the Automatic sort mode the designer
            // gives Authority1ChkBox, so grid order stays the same as table order.
            for (int i = 0; i < dataGridViewEx1.ColumnCount; i++)
            {
                dataGridViewEx1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridViewEx1.Columns[i].DefaultCellStyle.Font = new System.Drawing.Font("MSゴシック", 10F, System.Drawing.FontStyle.Regular);
            }
            // The row header width is fixed at 30.
            dataGridViewEx1.RowHeadersWidth = 30;     // 行ヘッダー幅(ヘッダー自動調整用)
            dataGridViewEx1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("MSゴシック", 10F, System.Drawing.FontStyle.Regular);
            dataGridViewEx1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        /// <summary>
        /// Load処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormUserMaster_Load(object sender, EventArgs e)
        {
            //レコード削除中フラグ初期化
            Del_Flag = false;

            // An empty or missing database path closes the form before any grid or table is built.
            if (string.IsNullOrEmpty(StaticDB.UserDBPathName))
            {
                MessageBox.Show("ユーザー管理データベース設定がされていません。\nデータベース設定を先に行って下さい。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The return after Close is needed so the rest of Load does not fill the grid for
                // a form that is closing.
                Close();
                return;
            }

            if (!File.Exists(StaticDB.UserDBPathName))
            {
                MessageBox.Show("ユーザー管理データベース設定が正しくありません。\nデータベース設定を行って下さい。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            //データグリッド（データ格納用）初期化処理
            DG_Init();
            // SelectDB must return columns UserName, Password and Authority1; the loop below
            // copies them by those names.
            DataTable userTable = objUserMaster.SelectDB();

            for (int i = 0; i < userTable.Rows.Count; i++)
            {
                DataRow row = _tableData.NewRow();

                // Every loaded row starts unselected, so DelDataTable sees false rather than
                // DBNull for these rows.
                row["selectChkbox"] = false;                    // 選択チェック
                row["UserName"] = userTable.Rows[i]["UserName"];           // ユーザー名
                row["Password"] = userTable.Rows[i]["Password"];           // パスワード
                row["Authority1ChkBox"] = userTable.Rows[i]["Authority1"];        // 管理者権限
                _tableData.Rows.Add(row);
            }
            // Marks all loaded rows Unchanged, so later Added, Modified and Deleted states reflect
            // only the user's edits; FormCloseChk depends on this.
            _tableData.AcceptChanges();

            //データグリットの内容を画面に追加.
            bindingSource.DataSource = this._tableData;
            // Binding happens only after AcceptChanges, so the grid starts with a table that has
            // no pending changes.
            this.dataGridViewEx1.DataSource = bindingSource;

            //グリッドビュースタイルを設定
            DG_Style();
        }

        /// <summary>
        /// 戻る処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmdEnd_Click(object sender, EventArgs e)
        {
            //未確定セルに対するロストフォーカス動作回避用
            GridviewValitateChk();

            // FormCloseChk returns 1 to save then close, 2 to close and discard, 3 to stay open,
            // and 0 when nothing changed.
            int result = FormCloseChk(_tableData);

            // If the save fails, the form stays open so the user can correct the data.
            if (result == 1)
            {
                //変更データを更新する（登録できたときだけ閉じる）
                if (UpdDataTable())
                {
                    Close();
                }
            }
            else if (result == 2)
            {
                //未更新になっているDataTable
                Close();
            }
            else if (result == 3)
            {
                // Cancel keeps the form open with its edits intact.
                return;
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// This handler does nothing, so closing through the window frame skips FormCloseChk and
        /// its prompt about unsaved changes.
        /// </summary>
        private void FormUserMaster_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        //登録処理（保存できないデータがあれば登録せず、登録できたときだけ閉じる）
        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Validation checks the whole table, so one bad row blocks saving every row.
            if (!Validation())
            {
                MessageBox.Show("保存できないデータが存在します。", "データ登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The form closes only when every insert succeeded.
            if (UpdDataTable())
            {
                this.Close();
            }
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmdDelete_Click(object sender, EventArgs e)
        {
            // All checks, confirmation and the database rewrite happen in DelDataTable.
            DelDataTable();
        }
        private void dataGridViewEx1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            // A negative row index means a header cell.
            if (e.RowIndex < 0) return;
            // Only a dirty cell in an existing row is checked; the new-row placeholder and
            // unchanged cells pass.
            if (e.RowIndex == dgv.NewRowIndex || !dgv.IsCurrentCellDirty) return;

            //ユーザー名入力チェック
            if (dataGridViewEx1.Columns[e.ColumnIndex].Name == "UserName")
            {
                //重複チェック(中身が入っていることが前提)
                foreach (DataGridViewRow row in dataGridViewEx1.Rows)
                {
                    // Compares the text being typed with each other row's stored user name,
                    // skipping DBNull cells and the new row. Example: typing "admin" in row 2
                    // while row 0 holds "admin" shows the message, and cancelling keeps the edit
                    // in the cell.
                    if ((row.Index != e.RowIndex) &&
                        (row.Cells[e.ColumnIndex].Value != DBNull.Value) && (row.Index != dgv.NewRowIndex) && dgv.IsCurrentCellDirty &&
                        e.FormattedValue.ToString() == row.Cells[e.ColumnIndex].Value.ToString())
                    {
                        MessageBox.Show("データが重複しています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        e.Cancel = true;
                        return;
                    }

                }

            }
        }

        /// <summary>
        /// データグリッドビューのセルを押下時に実施する処理。
        /// </summary>
        /// <param name="sender">制御元オブジェクト</param>
        /// <param name="e">データグリッドビューのセル単位でのイベント</param>
        private void dataGridViewEx1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridViewEx1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridViewEx1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Clears any row error text once a cell has passed validation.
            dgv.Rows[e.RowIndex].ErrorText = null;

        }

        /// <summary>
        /// データグリッドビューのフォーカスアウト時に値検証
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewEx1_Leave(object sender, EventArgs e)
        {

            // Commits a pending cell edit before focus leaves the grid, so its value reaches
            // _tableData.
            GridviewValitateChk();
            //ロストフォーカス後は未選択にする。
            dataGridViewEx1.CurrentCell = null;

        }

        /// <summary>
        /// データグリッドビューエラー情報検出時のイベント
        /// </summary>
        /// <param name="sender">制御元オブジェクト</param>
        /// <param name="e">エラーイベント情報</param>
        private void dataGridViewEx1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only errors that carry an exception are shown; row and column are shown 1-based, so
            // RowIndex 0 and ColumnIndex 3 appear as "(1行, 4列)".
            if (e.Exception != null)
            {
                MessageBox.Show(this,
                string.Format("({0}行, {1}列) のセルでエラーが発生しました。\n\n説明: {2}",
                    e.RowIndex + 1, e.ColumnIndex + 1, e.Exception.Message),
                    "エラーが発生しました", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 入力値確定に関するメソッド
        /// </summary>
        private void GridviewValitateChk()
        {
            // DataViewGrid の値確定
            this.Validate();
        }
        #region "登録処理"
        /// <summary>
        /// データグリッドビュー内の変更データを更新する
        /// </summary>
        /// <returns>全件登録できたとき true（失敗すれば全クリアも取り消す）</returns>
        private bool UpdDataTable()
        {
            // Committing the open edit and validating first makes sure a value still being typed
            // is in _tableData before it is written.
            if (dataGridViewEx1.CurrentRow != null)
            {
                //編集中フラグを調整
                dataGridViewEx1.RefreshEdit();
                //DataGridViewで現在編集中の内容を確定
                dataGridViewEx1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                this.Validate();
            }

            //最初にレコード全クリア（再登録までを一つのトランザクションにする）
            objUserMaster.BeginTrans();
            // Every stored user is removed first, so the table contents after this call are
            // exactly the rows reinserted below.
            objUserMaster.DeleteDB_ALL();

            // With no table, the delete-all is ended with true and nothing is reinserted.
            if (_tableData == null)
            {
                objUserMaster.EndTrans(true);
                return true;
            }

            bool all_rows_insert = true;    //挿入処理が全て成功したか
            int insert_cnt = 0;             //挿入件数
            this.Cursor = Cursors.WaitCursor;

            //全データ挿入（削除状態の行はグリッドに出ないので、表の行番号でグリッドの行は引けない）
            for (int ri = 0; ri < _tableData.Rows.Count; ri++)
            {
                // Rows marked Deleted and rows with an empty user name are skipped rather than
                // inserted.
                if ((_tableData.Rows[ri].RowState != DataRowState.Deleted) && (_tableData.Rows[ri]["UserName"].ToString() != ""))
                {
                    string new_username = _tableData.Rows[ri]["UserName"].ToString();           //ユーザー名
                    string new_password = _tableData.Rows[ri]["Password"].ToString();           //パスワード
                    // Any authority value other than "1", including DBNull, is stored as 0.
                    long new_authority1 = Authority_Henkan(_tableData.Rows[ri]["Authority1ChkBox"].ToString());   //管理者権限

                    ClsUserMasterData clsdata = new ClsUserMasterData(new_username, new_password, new_authority1);
                    if (objUserMaster.InsDB(clsdata))
                    {
                        insert_cnt++;
                    }
                    else
                    {
                        // A failed insert reverts the table's pending edits and marks the run as
                        // failed; the loop then carries on with the remaining rows.
                        _tableData.RejectChanges();
                        all_rows_insert = false;
                    }
                }
            }
            // EndTrans receives whether every insert succeeded, so one failure affects the whole
            // delete-and-reinsert.
            objUserMaster.EndTrans(all_rows_insert);

            // During a delete, DelDataTable reports the result itself, and the table is not
            // accepted here.
            if (!Del_Flag)      //レコード削除時はこの処理を通さない
            {
                // Changes are accepted only after a successful run that inserted at least one row;
                // if nothing was inserted, the table keeps its pending states.
                if (all_rows_insert && insert_cnt > 0)
                {
                    _tableData.AcceptChanges();
                    MessageBox.Show("データを登録しました。", "データ登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Cursor = Cursors.Arrow;
                }
                else if (all_rows_insert && insert_cnt == 0)
                {
                    MessageBox.Show("登録するデータがありません。", "データ登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Cursor = Cursors.Arrow;
                }
                else if (!all_rows_insert)
                {
                    //ロールバック
                    _tableData.RejectChanges();
                    MessageBox.Show("データを登録に失敗しました。", "データ登録失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            this.Cursor = Cursors.Arrow;
            // Callers close the form or report success only when this is true.
            return all_rows_insert;
        }
        #endregion

        #region "削除"
        /// <summary>
        /// データグリッドビュー内の選択されたデータを削除する
        /// </summary>
        private void DelDataTable()
        {
            // The same commit-and-validate step as in UpdDataTable, so a checkbox just ticked is
            // counted below.
            if (dataGridViewEx1.CurrentRow != null)
            {
                //編集中フラグを調整
                dataGridViewEx1.RefreshEdit();
                //DataGridViewで現在編集中の内容を確定
                dataGridViewEx1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                this.Validate();
            }

            this.Cursor = Cursors.WaitCursor;

            int cnt = 0;

            // This checks the raw row count, so rows that are only marked Deleted still count as
            // present here.
            if (_tableData.Rows.Count == 0)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("削除するデータがありません。", "削除エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //選択判定を行う
            foreach (DataRow row in _tableData.Rows)
            {
                // 削除されていない行であること
                if (row.RowState != DataRowState.Deleted)
                {
                    // Counts ticked rows; any unticked or DBNull selection is set to false so that
                    // the (bool) cast in the removal loop below cannot fail on DBNull.
                    if (row["selectChkbox"] != null && row["selectChkbox"] != DBNull.Value && (bool)row["selectChkbox"])
                    {
                        cnt++;
                    }
                    else
                    {
                        row["selectChkbox"] = false;
                    }
                }
            }

            //チェックが存在することを確認
            if (cnt == 0)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("削除するデータが選択されていません。", "削除エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //削除確認
            if (MessageBox.Show("選択したデータを削除しますか?", "データ削除確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                this.Cursor = Cursors.Arrow;
                return;
            }

            //削除処理（選択は上で判定した表の行の値で見る）
            for (int i = _tableData.Rows.Count - 1; i >= 0; i--)
            {
                // Runs from the last row down because RemoveAt shifts the indexes of later rows.
                if (_tableData.Rows[i].RowState != DataRowState.Deleted && (bool)_tableData.Rows[i]["selectChkbox"])
                {
                    // RemoveAt takes the row out of the collection entirely, so UpdDataTable never
                    // sees it and does not reinsert it.
                    _tableData.Rows.RemoveAt(i);
                }
            }

            //DB削除と再DB登録処理内でメッセージが出るため、データ削除中で制御する　
            Del_Flag = true;

            //削除したデータを確定する
            if (Del_Flag)
            {
                // Rewrites the database from the remaining rows; with Del_Flag set, only the
                // messages below are shown.
                if (UpdDataTable())
                {
                    MessageBox.Show("データを削除しました。", "データ削除", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("データの削除に失敗しました。", "データ削除失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Reset so that later saves show their own messages again.
                Del_Flag = false;
            }
            this.Cursor = Cursors.Arrow;
        }
        #endregion
        /// <summary>
        /// ﾁｪｯｸﾎﾞｯｸｽの値を変換する
        /// </summary>
        /// <param name="w_Str">文字列</param>
        public long Authority_Henkan(string w_Str)
        {
            // Maps the authority cell's text to a stored value: "1" gives 1, while null, empty or
            // any other text gives 0.
            long authority = 0;

            if (string.IsNullOrEmpty(w_Str))
            {
                authority = 0;

            }
            else if (w_Str == "1")
            {
                authority = 1;

            }
            else
            {
                authority = 0;

            }
            return authority;
        }


        /// <summary>
        /// ﾌｫｰﾑ閉じ前ﾁｪｯｸ
        /// </summary>
        public int FormCloseChk(DataTable _tableData)
        {
            bool Henkou_Umu = false;
            //DataTableの削除分または、変更分をチェック
            foreach (DataRow r in _tableData.Rows)
            {
                // Normalises the authority of each live row to 0 unless it is "1". Assigning to an
                // Unchanged row makes it Modified, which is why the Modified case below compares
                // values instead of trusting the state.
                if (r.RowState != DataRowState.Deleted && r[3].ToString() != "1")
                {
                    r[3] = 0;
                }

                // Added and Deleted rows always count as a change; Modified rows count only if
                // some column's text differs from its original.
                switch (r.RowState)
                {
                    case DataRowState.Added:
                    case DataRowState.Deleted:
                        Henkou_Umu = true;
                        break;
                    case DataRowState.Modified:
                        for (int i = 0; i < _tableData.Columns.Count; i++)
                        {
                            // Example: an original authority of 0 rewritten as 0 gives "0" against
                            // "0" and is not a change, but an original DBNull set to 0 gives "0"
                            // against "" and is.
                            if (r[i].ToString() != r[i, DataRowVersion.Original].ToString())
                            {
                                Henkou_Umu = true;
                            }
                        }
                        break;
                }
            }

            //フォームを閉じる前に、変更有無をチェック
            if (Henkou_Umu)
            {
                //入力エラーが存在する場合
                if (!Validation())
                {
                    if (MessageBox.Show("保存できないデータが存在します。\n破棄して終了しますか？", "確認",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    { return 2; }
                    else
                    { return 3; }
                }

                //データに変更がある場合
                DialogResult ret = MessageBox.Show("変更されたデータがあります。保存しますか？", "確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Any answer other than Yes, No or Cancel falls through to 0, which closes the
                // form.
                if (ret == DialogResult.Yes)
                {
                    return 1;
                }
                else if (ret == DialogResult.No)
                {
                    return 2;
                }
                else if (ret == DialogResult.Cancel)
                {
                    return 3;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        private void dataGridViewEx1_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Returns as soon as any cell holds a null or a real value; only a row whose cells are
            // all DBNull goes on to be dropped.
            foreach (DataGridViewCell cell in dataGridViewEx1.Rows[e.RowIndex].Cells)
            {
                if (cell.Value == null)
                {
                    return;
                }
                else
                {
                    if (cell.Value != DBNull.Value)
                    {
                        return;
                    }
                }
            }

            // Discards the pending edit on the bound row before the empty rows are removed from
            // the table.
            bindingSource.CancelEdit();
            foreach (DataRow r in _tableData.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    if (r[1] == DBNull.Value)
                    {
                        // Accepting first makes the row Unchanged, so Delete marks it Deleted
                        // instead of removing it; the RowState checks elsewhere then skip it.
                        r.AcceptChanges();
                        r.Delete();
                    }
                }
            }

        }

        private void dataGridViewEx1_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            //行が未確定の場合は何もしない
            if (!dataGridViewEx1.IsCurrentRowDirty)
            {
                return;
            }

            //削除・戻るボタン押下の場合は何もしない
            Control c = this.ActiveControl;
            // Clicking 削除 or 戻る skips these checks, so an incomplete row does not block those
            // buttons.
            if (c != null)
            {
                if (c.Name == "CmdDelete" || c.Name == "CmdEnd")
                {
                    return;
                }
            }

            //未入力チェック
            foreach (DataGridViewCell cell in dataGridViewEx1.CurrentRow.Cells)
            {

                int colidx = cell.ColumnIndex;

                // Cases use grid column indexes: 1 is user name and 2 is password; other columns
                // are not checked.
                switch (colidx)
                {
                    case 1:                //ユーザー名
                        if (cell.Value == null || cell.Value == DBNull.Value)
                        {
                            //入力を促すためにセルを選択状態にした上でメッセージを表示
                            dataGridViewEx1.CurrentCell = cell;
                            MessageBox.Show("ユーザー名を入力してください。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            //重複チェック(中身が入っていることが前提)
                            foreach (DataGridViewRow row in dataGridViewEx1.Rows)
                            {
                                //自行と新規行は除く
                                if (!row.IsNewRow &&
                                    row.Index != e.RowIndex &&
                                    row.Cells["UserName"].Value.ToString() == dataGridViewEx1.CurrentRow.Cells["UserName"].Value.ToString())
                                {
                                    //入力を促すためにセルを選択状態にした上でメッセージを表示
                                    dataGridViewEx1.CurrentCell = dataGridViewEx1.CurrentRow.Cells["UserName"];
                                    // Compares the current row's name with every other committed
                                    // row; the new-row placeholder is excluded.
                                    MessageBox.Show("ユーザー名が重複しています。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    e.Cancel = true;
                                    return;
                                }
                            }

                        }

                        //入力形式チェック
                        if (!Regex.IsMatch(cell.Value.ToString(), @"^[a-zA-Z0-9_]+$"))
                        {
                            //入力を促すためにセルを選択状態にした上でメッセージを表示
                            dataGridViewEx1.CurrentCell = dataGridViewEx1.CurrentRow.Cells["UserName"];
                            // The pattern allows only ASCII letters, digits and underscore, so
                            // "user_01" passes and "user-01" or an empty string fails.
                            MessageBox.Show("ユーザー名に指定できない文字が含まれています。" + Environment.NewLine + "ユーザー名は英数字のみ入力可能です。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            return;
                        }

                        break;

                    case 2:                //パスワード
                        // The password must be non-null and non-empty here; the pattern below then
                        // rejects any other characters.
                        if (cell.Value == DBNull.Value || cell.Value == null || cell.Value.ToString() == "")
                        {
                            //入力を促すためにセルを選択状態にした上でメッセージを表示
                            dataGridViewEx1.CurrentCell = dataGridViewEx1.CurrentRow.Cells["Password"];
                            MessageBox.Show("パスワードを入力してください。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            return;
                        }

                        //入力形式チェック
                        if (!Regex.IsMatch(cell.Value.ToString(), @"^[a-zA-Z0-9_]+$"))
                        {
                            //入力を促すためにセルを選択状態にした上でメッセージを表示
                            dataGridViewEx1.CurrentCell = dataGridViewEx1.CurrentRow.Cells["Password"];
                            MessageBox.Show("パスワードに指定できない文字が含まれています。" + Environment.NewLine + "パスワードは英数字のみ入力可能です。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            return;
                        }
                        break;

                }
            }

        }

        /// <summary>
        /// 現在のデータテーブルで、更新登録可能かどうか判断する。
        /// 削除行は判定対象から除く
        /// </summary>
        /// <returns></returns>
        private bool Validation()
        {
            // An empty table, or one whose rows are all Deleted, passes.
            bool judge = true;

            // Stops at the first failing row; the checks mirror those in RowValidating, but run
            // over the whole table.
            for (int ri = 0; ri < _tableData.Rows.Count; ri++)
            {
                if (_tableData.Rows[ri].RowState != DataRowState.Deleted)
                {
                    string username = _tableData.Rows[ri]["UserName"].ToString();           //ユーザー名
                    if (string.IsNullOrWhiteSpace(username))
                    {
                        judge = false;
                        break;
                    }

                    // A count above 1 means another live row has the same name; each row is
                    // compared against the whole table.
                    if ((from x in _tableData.AsEnumerable()
                         where x.RowState != DataRowState.Deleted
                         where x["UserName"].ToString() == username
                         select x).Count() > 1)
                    {
                        judge = false;
                        break;
                    }

                    if (!Regex.IsMatch(username, @"^[a-zA-Z0-9_]+$"))
                    {
                        judge = false;
                        break;
                    }

                    string password = _tableData.Rows[ri]["Password"].ToString();           //パスワード
                    // Whitespace-only values fail here, as they do for the user name above.
                    if (string.IsNullOrWhiteSpace(password))
                    {
                        judge = false;
                        break;
                    }

                    //入力形式チェック
                    if (!Regex.IsMatch(password, @"^[a-zA-Z0-9_]+$"))
                    {
                        judge = false;
                        break;
                    }
                }
            }

            return judge;

        }

    }
}
