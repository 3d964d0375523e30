/*
 * A DataGridView that lets Enter move to the next cell and, under Mono, makes editing behave as it
 * does on .NET. Typed text marks the cell dirty, values are validated before they reach the row,
 * rows are validated and committed when left, blank new rows are not added, and deleting a bound
 * row deletes the table row. Private Mono members are reached by reflection, and those steps are
 * skipped where the members do not exist. Flags such as blnValidating, blnPushed, blnLeaving,
 * blnAdding, blnInit, blnPush and blnRefused pass state between overrides that call one another,
 * and objEditRow remembers the bound item the current edit started on. The grid also fills empty
 * SyokunenKubun values and exports its rows as CSV lines.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenvaRel.CSV;

namespace RenvaRel.Ctl
{
    public class DataGridViewEx : DataGridView
    {
        // true: Enter で右へ、false: Enter で下へ
        public bool blnEnterRightMove = true;

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Masking with KeyCode lets Shift+Enter and Ctrl+Enter through as well, and each is
            // sent on as a plain Tab, so it always moves forward. The two overrides cover both
            // routes a key can take into the grid.
            if ((keyData & Keys.KeyCode) == Keys.Enter && blnEnterRightMove)
            {
                return ProcessTabKey(Keys.Tab);
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && blnEnterRightMove)
            {
                return ProcessTabKey(Keys.Tab);
            }
            return base.ProcessDataGridViewKey(e);
        }

        // 検証中の EndEdit で検証をもう一度しない（.NET と同じ。Mono では CellValidating の中の EndEdit が検証を繰り返す）
        private bool blnValidating = false;
        // 検証の中の EndEdit で行に入れた値（検証が通らなければ元の値に戻す）
        private bool blnPushed = false;
        private object objPushed = null;
        // こちらで値を入れている間（編集ボックスを書き直さない）
        private bool blnPush = false;
        // グリッドを離れるときの検証が通らなかった
        private bool blnRefused = false;
        // セルを離れている間・新しい行を加えている間
        private bool blnLeaving = false;
        private bool blnAdding = false;
        // Mono の DataGridView の中（.NET と同じ動きにするのに使う。入力のたびに使うので一度だけ探す）
        private const BindingFlags Inner = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// GetField and GetMethod return null where the member does not exist, as on .NET. Every
        /// use goes through ?., so those steps are then skipped.
        /// </summary>
        private static readonly FieldInfo fiCellDirty = typeof(DataGridView).GetField("isCurrentCellDirty", Inner);
        private static readonly FieldInfo fiNewRowEditing = typeof(DataGridView).GetField("new_row_editing", Inner);
        private static readonly FieldInfo fiEditingRow = typeof(DataGridView).GetField("editing_row", Inner);
        private static readonly MethodInfo miPrepareEditingRow = typeof(DataGridView).GetMethod("PrepareEditingRow", Inner);
        // 編集を始めた行（Mono の行は位置で表の行を指すので、絞り込み・並べ替え・削除のあとは別の行になる）
        private object objEditRow = null;

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // A nested call, such as one from EndEdit inside a validating handler, returns without
            // running the handlers again. While OnLeave has recorded a refused leave, the call
            // also cancels.
            if (blnValidating || blnRefused)
            {
                e.Cancel = blnRefused;
                return;
            }
            blnValidating = true;
            blnPushed = false;
            DataGridViewCell cell = CurrentCell;
            // objOld is read before the handlers run so a value they push can be undone. Example:
            // the cell holds 5, and a handler calls EndEdit, which pushes 7, then sets Cancel; the
            // cell still holds 7, so it is set back to 5. A different value set by the handler
            // fails the Equals check and is kept.
            object objOld = cell.Value;
            try
            {
                base.OnCellValidating(e);
                // 通らない値は表に残さない（.NET は検証が通るまで値を確定しない）
                if (e.Cancel && blnPushed && Equals(cell.Value, objPushed))
                {
                    SetCellValue(cell, objOld);
                }
            }
            finally
            {
                blnValidating = false;
            }
        }

        // 編集ボックスに入力があった（.NET と同じ。Mono は入力しても false のまま）
        public new bool IsCurrentCellDirty
        {
            get
            {
                // Reads the changed flag kept by the editing control, or by the cell itself for
                // cells without a control, such as check boxes.
                if (!IsCurrentCellInEditMode)
                {
                    return false;
                }
                if (EditingControl is IDataGridViewEditingControl ctl)
                {
                    return ctl.EditingControlValueChanged;
                }
                return CurrentCell is IDataGridViewEditingCell cell && cell.EditingCellValueChanged;
            }
        }

        public override void NotifyCurrentCellDirty(bool dirty)
        {
            // The flag is stored in the same place IsCurrentCellDirty reads it, so the two stay in
            // step.
            if (EditingControl is IDataGridViewEditingControl ctl)
            {
                ctl.EditingControlValueChanged = dirty;
            }
            else if (CurrentCell is IDataGridViewEditingCell cell)
            {
                cell.EditingCellValueChanged = dirty;
            }
            // DataGridView として読む IsCurrentCellDirty も変える（Mono はここで変えない）
            fiCellDirty?.SetValue(this, dirty);
            if (dirty && IsNewBoundRow())
            {
                // 新しい行に入力が始まったら、その下に次の新しい行を出す（.NET と同じ。Mono は行を離れるときに出し、今のセルもそこへ移す）
                fiNewRowEditing?.SetValue(this, false);
                fiEditingRow?.SetValue(this, null);
                // Clearing new_row_editing and editing_row first lets PrepareEditingRow add a
                // fresh blank row instead of reusing the row being typed in.
                miPrepareEditingRow?.Invoke(this, new object[] { true, false });
            }
            base.NotifyCurrentCellDirty(dirty);
        }

        // 入れ始めた新しい行（Mono は新しい行に入ると表に行を加え、その行を新しい行のままにする）
        private bool IsNewBoundRow()
        {
            // This is true only when the current cell is on the grid's new row and that row
            // already has a bound item.
            return CurrentCell != null && CurrentCell.RowIndex == NewRowIndex && CurrentRow.DataBoundItem != null;
        }

        // 手をつけずに離れた新しい行は加えない（Mono は取り消したあと次の新しい行に移って、また行を加える）
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            // blnLeaving is set while an edit or an empty new row is being cancelled, and
            // blnAdding while this method runs, so add notifications raised during either are
            // ignored.
            if (blnLeaving || blnAdding)
            {
                return;
            }
            blnAdding = true;
            // 離れた行の編集を先に表に入れる（Mono は新しい行を加える途中で、その行の編集を取り消す）
            if (DataSource != null)
            {
                EndRowEdit();
            }
            // The column is saved before base so it can be restored. For example, typing into the
            // first new row in column 3 and being moved to column 0 puts the cell back in column
            // 3.
            int iCol = CurrentCell.ColumnIndex;
            base.OnUserAddedRow(e);
            // 最初の行では Mono が今のセルを先頭の列に移すので、入った列に戻す
            if (CurrentCell != null && CurrentCell.ColumnIndex != iCol)
            {
                CurrentCell = CurrentRow.Cells[iCol];
            }
            blnAdding = false;
            // With EditOnEnter, the editing box is opened again if the steps above left the cell
            // out of edit mode.
            if (EditMode == DataGridViewEditMode.EditOnEnter && !IsCurrentCellInEditMode)
            {
                BeginEdit(true);
            }
        }

        // 表の行と画面の行の数が合わなくなったら画面の行を作り直す（Mono は入れた新しい行を表に入れるときにも画面に行を足す）
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            CurrencyManager cm = (CurrencyManager)BindingContext[DataSource, DataMember];
            // Removing the handler before adding it keeps one subscription however many times
            // binding completes.
            cm.ListChanged -= DataManager_ListChanged;
            cm.ListChanged += DataManager_ListChanged;
        }

        private void DataManager_ListChanged(object sender, ListChangedEventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)sender;
            // The grid may hold the list's items plus one new row when AllowUserToAddRows is set.
            // Example: 10 items with adding allowed accepts 10 or 11 grid rows, while 9 or 12
            // makes Refresh rebuild them.
            if (Rows.Count < cm.Count || Rows.Count > cm.Count + (AllowUserToAddRows ? 1 : 0))
            {
                cm.Refresh();
            }
        }

        // 入力で編集ボックスの文字が変わった（.NET と同じく IsCurrentCellDirty にする）
        private void EditingControl_TextChanged(object sender, EventArgs e)
        {
            // blnInit is set while BeginEdit or RefreshEdit fills the box, so text put there by
            // code does not count as input.
            if (!blnInit && IsCurrentCellInEditMode)
            {
                NotifyCurrentCellDirty(true);
            }
        }

        // 編集ボックスにセルの値を入れている間（入力ではない）
        private bool blnInit = false;

        // チェックボックスのセルは入力を捨てるだけにする（Mono の RefreshEdit は編集ボックスのないセルで例外になる）
        public new bool RefreshEdit()
        {
            blnInit = true;
            // A cell in edit mode without an editing control skips base and counts as refreshed.
            // Either way, the dirty flag is cleared afterwards, so pending input is dropped.
            bool blnRet = (IsCurrentCellInEditMode && EditingControl == null) || base.RefreshEdit();
            blnInit = false;
            NotifyCurrentCellDirty(false);
            return blnRet;
        }

        // 行の編集を始める（.NET と同じく、行を離れるまで表の並びを変えない）
        public override bool BeginEdit(bool selectAll)
        {
            blnInit = true;
            // blnInit covers the text that base puts in the box, so it is not taken as typing.
            bool blnRet = base.BeginEdit(selectAll);
            blnInit = false;
            if (blnRet)
            {
                // The item is kept for IsStaleEdit, and IEditableObject.BeginEdit holds the row's
                // changes as a pending edit until EndRowEdit or CancelEdit.
                objEditRow = CurrentRow.DataBoundItem;
                (objEditRow as IEditableObject)?.BeginEdit();
                NotifyCurrentCellDirty(false);
            }
            return blnRet;
        }

        // 入力を確定し、今の行の編集も表に入れる（.NET の EditOnEnter と同じく、入力がなければ何も書かず、編集は続ける）
        public new bool EndEdit()
        {
            if (blnValidating)
            {
                // Inside validation only the typed value is pushed, because OnCellValidating is
                // already running and will undo the value if validation is cancelled.
                return PushEdit();
            }
            bool blnRet = true;
            // A stale edit is abandoned through LeaveEdit. Otherwise, typed input is validated and
            // pushed; with no input nothing is written.
            if (IsCurrentCellInEditMode && (IsStaleEdit() || IsCurrentCellDirty))
            {
                blnRet = IsStaleEdit() ? LeaveEdit() : ValidateEdit();
            }
            // 通らなかった値は行に入っていないので、行のほかの入力は表に入れる（入れ始めた新しい行は、通るまで入れない）
            if (DataSource != null && CurrentRow != null && !CurrentRow.IsNewRow && (blnRet || !(CurrentRow.DataBoundItem is DataRowView drv && drv.IsNew)))
            {
                // Only rows passing the check above are committed; the grid's own new row has
                // nothing bound to commit.
                EndRowEdit();
            }
            return blnRet;
        }

        // 今の行の編集を表に入れる。入れ始めた新しい行が空のままなら加えない（.NET と同じ）
        private void EndRowEdit()
        {
            // ItemArray holds DBNull for empty fields, and DBNull prints as an empty string, so a
            // new row holding only nulls or blanks counts as empty.
            if (CurrentRow?.DataBoundItem is DataRowView drv && drv.IsNew && drv.Row.ItemArray.All(v => v.ToString().Length == 0))
            {
                bool blnOld = blnLeaving;
                // blnLeaving is set around CancelEdit so OnUserAddedRow ignores any add it
                // triggers. It is then restored rather than cleared, because this can run inside
                // LeaveEdit, which sets it too.
                blnLeaving = true;
                drv.CancelEdit();
                blnLeaving = blnOld;
                return;
            }
            // Commits the pending edit of the binding's current item, ending the IEditableObject
            // edit begun in BeginEdit.
            BindingContext[DataSource, DataMember].EndCurrentEdit();
        }

        public new bool CommitEdit(DataGridViewDataErrorContexts context)
        {
            // The context argument is not used. With no input this succeeds at once; otherwise the
            // value must pass validation and parse.
            return !IsCurrentCellDirty || ValidateEdit();
        }

        // セルを離れる（検証を通し、入力があったときだけ値を入れる。編集ボックスの下の行が変わっていれば入力は捨てる。
        // Mono の CancelEdit は編集だけを終え、手をつけていない新しい行なら取り消す）
        private bool LeaveEdit()
        {
            if (!IsCurrentCellInEditMode)
            {
                return true;
            }
            DataGridViewCell cell = CurrentCell;
            // A stale edit skips validation because its input is thrown away. A valid edit has
            // already been pushed by ValidateEdit before editing ends.
            if (!IsStaleEdit() && !ValidateEdit())
            {
                return false;
            }
            bool blnOld = blnLeaving;
            // Focus is read before CancelEdit removes the editing box.
            bool blnFocused = EditingControl != null && EditingControl.Focused;
            blnLeaving = true;
            // 手をつけていない新しい行がただ１行なら、次の新しい行を出してから取り消す（Mono の CancelEdit は行がなくなると今のセルを失って例外になる）
            bool blnOnlyRow = Rows.Count == 1 && IsNewBoundRow();
            if (blnOnlyRow)
            {
                miPrepareEditingRow?.Invoke(this, new object[] { false, false });
            }
            CancelEdit();
            if (blnOnlyRow)
            {
                // EndRowEdit then drops the new row if all its values are still blank.
                EndRowEdit();
            }
            blnLeaving = blnOld;
            NotifyCurrentCellDirty(false);
            // 編集ボックスが持っていたフォーカスをグリッドに戻す（Mono の EndEdit と同じ）
            if (blnFocused)
            {
                Focus();
            }
            // The cell captured at the start is used, because the current cell can change during
            // CancelEdit.
            OnCellEndEdit(new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex));
            return true;
        }

        private bool ValidateRow()
        {
            // Rows without a bound item pass without raising row events.
            if (CurrentRow.DataBoundItem == null)
            {
                return true;
            }
            DataGridViewCellCancelEventArgs e = new DataGridViewCellCancelEventArgs(CurrentCell.ColumnIndex, CurrentCell.RowIndex);
            OnRowValidating(e);
            if (e.Cancel)
            {
                // A refused row returns the user to the editing box if one is open.
                EditingControl?.Focus();
                return false;
            }
            OnRowValidated(new DataGridViewCellEventArgs(CurrentCell.ColumnIndex, CurrentCell.RowIndex));
            return true;
        }

        // 今の行に表に入れていない入力がある（Mono は今のセルの IsCurrentCellDirty しか見ない）
        public new bool IsCurrentRowDirty
        {
            // DataRowView.IsEdit covers values already pushed into the row but not yet committed
            // to the table.
            get { return IsCurrentCellDirty || (CurrentRow?.DataBoundItem is DataRowView drv && drv.IsEdit); }
        }

        // 今のセルの入力を検証し、通れば値を入れる
        private bool ValidateEdit()
        {
            DataGridViewCell cell = CurrentCell;
            // The event args constructor is not public, so it is called through reflection with
            // the column, the row and the text as edited. OnCellValidating here is this class's
            // override, which sets blnValidating.
            DataGridViewCellValidatingEventArgs e = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs),
                Inner, null, new object[] { cell.ColumnIndex, cell.RowIndex, cell.EditedFormattedValue }, null);
            OnCellValidating(e);
            // Validation can pass and parsing still fail; in that case PushEdit has already raised
            // DataError.
            if (e.Cancel || !PushEdit())
            {
                // 編集ボックスに戻る（Mono の EndEdit と同じ）
                EditingControl?.Focus();
                return false;
            }
            OnCellValidated(new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex));
            return true;
        }

        // 入力があれば今のセルに値を入れる
        private bool PushEdit()
        {
            // With no input the cell keeps its value and the call succeeds.
            if (!IsCurrentCellDirty)
            {
                return true;
            }
            DataGridViewCell cell = CurrentCell;
            try
            {
                // The text is parsed with the cell's inherited style, so the style's format and
                // null value apply.
                objPushed = cell.ParseFormattedValue(cell.EditedFormattedValue, cell.InheritedStyle, null, null);
            }
            catch (Exception ex)
            {
                // A value that cannot be parsed goes to DataError with the Commit context and
                // leaves the cell unchanged.
                OnDataError(false, new DataGridViewDataErrorEventArgs(ex, cell.ColumnIndex, cell.RowIndex, DataGridViewDataErrorContexts.Commit));
                return false;
            }
            SetCellValue(cell, objPushed);
            // Inside validation, blnPushed marks the value for OnCellValidating to undo, and the
            // dirty flag stays set. ValidateEdit's own PushEdit after the handlers therefore
            // pushes the value again, and only then is the flag cleared.
            blnPushed = blnValidating;
            if (!blnValidating)
            {
                NotifyCurrentCellDirty(false);
            }
            return true;
        }

        private void SetCellValue(DataGridViewCell cell, object value)
        {
            // blnPush tells OnCellValueChanged that this change comes from the edit itself, so the
            // editing box is not refreshed. The finally block clears the flag even if the
            // assignment throws.
            blnPush = true;
            try
            {
                cell.Value = value;
            }
            finally
            {
                blnPush = false;
            }
        }

        private bool IsStaleEdit()
        {
            // objEditRow stays null for unbound grids, so their edits are never stale. Otherwise
            // it is compared by reference with the item now under the current cell.
            return objEditRow != null && !ReferenceEquals(objEditRow, CurrentCell.OwningRow.DataBoundItem);
        }

        // セルを移る・クリックする・グリッドを離れる・並べ替える前に編集を終える（Mono はそのとき入力がなくても編集ボックスの文字を行に書く）
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            // The cell is left when the target differs or the edit is stale; if LeaveEdit refuses,
            // the move is cancelled. In the row check below, rowIndex is -1 when the current cell
            // is being cleared, which skips row validation.
            if (IsCurrentCellInEditMode && (IsStaleEdit() || CurrentCell.ColumnIndex != columnIndex || CurrentCell.RowIndex != rowIndex) && !LeaveEdit())
            {
                return false;
            }
            // 行を離れるときは行も検証する（.NET と同じ。Mono は RowValidating・RowValidated を起こさない）
            if (CurrentCell != null && rowIndex >= 0 && CurrentCell.RowIndex != rowIndex && !ValidateRow())
            {
                return false;
            }
            // 入れた新しい行・編集中の行は、ほかの行へ移る前に表に入れる（Mono が移る途中で入れると、足した行や並べ替えで行を作り直す間に移る先のセルがなくなる）。
            // 移る先は残った行の中にする
            if (CurrentCell != null && CurrentCell.RowIndex != rowIndex && CurrentCell.RowIndex != NewRowIndex
                && CurrentRow.DataBoundItem is DataRowView drv && (drv.IsNew || drv.IsEdit))
            {
                // The grid's new row is excluded above because it has no table edit to commit yet.
                EndRowEdit();
                // LeaveEdit runs again after the commit, because committing can rebind or reorder
                // the rows under the editing box.
                if (!LeaveEdit())
                {
                    return false;
                }
                // Committing can remove rows, so the target is kept inside the grid. For example,
                // with 4 rows left, a target of row 4 becomes row 3.
                rowIndex = Math.Min(rowIndex, Rows.Count - 1);
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        // 結び付け直す前にも編集を終える（Mono はそのとき入力がなくても編集ボックスの文字を行に書く）
        protected override void OnHandleCreated(EventArgs e)
        {
            LeaveEdit();
            base.OnHandleCreated(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A click is dropped when the open edit fails validation, so the user stays in the
            // cell.
            if (LeaveEdit())
            {
                base.OnMouseDown(e);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            // 通らなければ、続く Mono の EndEdit は検証をもう一度せずに止まり、編集ボックスに戻る。
            // 通れば今の行も検証して表に入れる（.NET はグリッドを離れるとき行も確定する）
            blnRefused = !LeaveEdit();
            // ValidateRow runs before the commit, so a row refused by RowValidating stays
            // uncommitted.
            if (!blnRefused && DataSource != null && CurrentRow != null && ValidateRow())
            {
                EndRowEdit();
            }
            base.OnLeave(e);
            // blnRefused is reset only after base.OnLeave, the span in which OnCellValidating
            // should answer with Cancel.
            blnRefused = false;
        }

        public override void Sort(DataGridViewColumn dataGridViewColumn, ListSortDirection direction)
        {
            // Sorting is skipped when the open edit cannot be left.
            if (LeaveEdit())
            {
                base.Sort(dataGridViewColumn, direction);
            }
        }

        // 編集中のセルの値がコードで変わったら編集ボックスも書き直す（Mono は古い文字を残し、あとでそれを行に書く）
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            // Only changes made to the cell being edited, and made outside SetCellValue, refresh
            // the box.
            if (!blnPush && EditingControl != null && CurrentCell != null && e.ColumnIndex == CurrentCell.ColumnIndex && e.RowIndex == CurrentCell.RowIndex)
            {
                RefreshEdit();
            }
        }

        // 数の列（0/1）に結び付いたチェックボックスも描く（Mono は true/false の値だけをチェックとして描き、切り替える）
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            // The type check stops an already replaced template from being replaced again.
            if (e.Column is DataGridViewCheckBoxColumn && !(e.Column.CellTemplate is NumberCheckBoxCell))
            {
                e.Column.CellTemplate = new NumberCheckBoxCell();
            }
        }

        private class NumberCheckBoxCell : DataGridViewCheckBoxCell
        {
            protected override object GetValue(int rowIndex)
            {
                object value = base.GetValue(rowIndex);
                // Example: 1L or -1 show as checked and 0 as unchecked; other types, such as bool
                // or DBNull, pass through unchanged.
                return (value is long || value is int) ? Convert.ToInt64(value) != 0 : value;
            }
        }

        // 編集中のセルのダブルクリックもセルのダブルクリックにする（Mono では編集用のテキストボックスが受ける）
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            // The editing control can be reused for later cells, so each handler is removed before
            // it is added to keep one subscription.
            e.Control.MouseDoubleClick -= EditingControl_DoubleClick;
            e.Control.MouseDoubleClick += EditingControl_DoubleClick;
            e.Control.TextChanged -= EditingControl_TextChanged;
            e.Control.TextChanged += EditingControl_TextChanged;
        }

        private void EditingControl_DoubleClick(object sender, MouseEventArgs e)
        {
            // The double click is reported for the current cell, wherever in the box it happened.
            OnCellDoubleClick(new DataGridViewCellEventArgs(CurrentCell.ColumnIndex, CurrentCell.RowIndex));
        }

        // 表に結び付いた行を消すと表の行も削除にする（.NET と同じ。Mono は画面の行だけ消す）
        protected override DataGridViewRowCollection CreateRowsInstance()
        {
            return new RowCollection(this);
        }

        private class RowCollection : DataGridViewRowCollection
        {
            public RowCollection(DataGridView dgv) : base(dgv)
            {
            }

            public override void RemoveAt(int index)
            {
                // A bound row is deleted through its DataRowView, which removes it from the view;
                // the grid row then follows through binding instead of being removed here.
                if (this[index].DataBoundItem is DataRowView drv)
                {
                    drv.Delete();
                    return;
                }
                base.RemoveAt(index);
            }

            public override void Remove(DataGridViewRow dataGridViewRow)
            {
                // Remove goes through RemoveAt, so both paths delete the table row.
                RemoveAt(dataGridViewRow.Index);
            }
        }

        // 職年区分が空の行に、同じ職員番号の行の職年区分を入れる（並べ替えで職員の行が離れないように）
        public void ChkSyokunenKubun()
        {
            SetSyokunenKubun("SyokuinNo");
        }

        // 勤務状況用（職員番号の列が SyokuNo）
        public void ChkSyokunenKubunB()
        {
            SetSyokunenKubun("SyokuNo");
        }

        private void SetSyokunenKubun(string strNoColumn)
        {
            DataTable dt = GetTable();
            // Nothing happens when the grid is not bound to a DataTable or DataView, or when the
            // table lacks either column.
            if (dt == null || !dt.Columns.Contains("SyokunenKubun") || !dt.Columns.Contains(strNoColumn))
            {
                return;
            }
            Hashtable hKubun = new Hashtable();
            // First pass: for each number, the last non-empty SyokunenKubun wins, because later
            // rows overwrite earlier ones. Deleted rows are skipped in both passes because their
            // current values cannot be read.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && dr["SyokunenKubun"].ToString().Length > 0)
                {
                    hKubun[dr[strNoColumn].ToString()] = dr["SyokunenKubun"];
                }
            }
            // Second pass: rows with an empty value take the value stored for their number,
            // comparing numbers as strings. Example: rows (A,1), (A,empty), (B,empty) give the
            // second row 1, and B stays empty because it has nothing to copy.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && dr["SyokunenKubun"].ToString().Length == 0
                    && hKubun.ContainsKey(dr[strNoColumn].ToString()))
                {
                    dr["SyokunenKubun"] = hKubun[dr[strNoColumn].ToString()];
                }
            }
        }

        private DataTable GetTable()
        {
            // Any other data source, or none, gives null.
            if (DataSource is DataView dv) return dv.Table;
            return DataSource as DataTable;
        }

        // CSV の行（1行目は見出し）。表に結び付いていれば表の列順で書く（読込側が表の列順で読むため）
        public ArrayList GetData()
        {
            ArrayList dList = new ArrayList();
            ClsCSV cCsv = new ClsCSV();
            DataTable dt = GetTable();
            ArrayList head = new ArrayList();
            // When the grid is bound, the header uses table column names rather than grid headers,
            // so it lines up with the ItemArray values below, including columns the grid does not
            // show.
            if (dt != null)
            {
                foreach (DataColumn dc in dt.Columns) head.Add(dc.ColumnName);
            }
            else
            {
                foreach (DataGridViewColumn col in Columns) head.Add(col.HeaderText);
            }
            dList.Add(string.Join(",", (string[])head.ToArray(typeof(string))));
            // Rows are written in the grid's current order, skipping the blank new row.
            foreach (DataGridViewRow row in Rows)
            {
                if (row.IsNewRow) continue;
                ArrayList vals = new ArrayList();
                if (row.DataBoundItem is DataRowView drv)
                {
                    vals.AddRange(drv.Row.ItemArray);
                }
                else
                {
                    foreach (DataGridViewCell cell in row.Cells) vals.Add(cell.Value);
                }
                string[] strDat = new string[vals.Count];
                for (int i = 0; i < vals.Count; i++)
                {
                    // Null becomes an empty field before ClsCSV.GetStr handles it; header names
                    // are joined without going through GetStr.
                    strDat[i] = cCsv.GetStr(vals[i] == null ? "" : vals[i].ToString());
                }
                dList.Add(string.Join(",", strDat));
            }
            return dList;
        }

        // 列の DataPropertyName を列順にカンマでつなぐ
        public string GetDataPropertyName()
        {
            // Columns are taken by collection index, so the order is the collection's order, not
            // the display order.
            string[] strNames = new string[ColumnCount];
            for (int i = 0; i < ColumnCount; i++)
            {
                strNames[i] = Columns[i].DataPropertyName;
            }
            return string.Join(",", strNames);
        }
    }
}
