/*
 * Print, sort, input and check handlers for the staff search form, working on the grid
 * dataGridViewEx1 and on the tables dtDtTable and dvDtView that it shares with the rest of the
 * class. Every print handler commits pending grid edits, clears the print object's rows, adds its
 * columns and fills rows from a grid or a person list. When that fill returns 0 it shows a no-data
 * message; otherwise it hides the form under a wait cursor while Exec runs. The staff list prints
 * go through MakePrintDgv, which copies dtDtTable, can give rows titled 事務長 the code dJimucyo, and
 * returns a view that the caller sorts and binds to dataGridViewEx2 before the print reads it.
 * Other handlers renumber rows, set the IME per column for the current TableNo, compute ages from
 * a base date, total monthly work rows, and compare staff numbers and names with the
 * SyokuinDaichoC table loaded through dgvEx1.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using RenvaRel.SYS;
using RenvaRel.Log;
using RenvaRel.YMD;
using PrjStaff.KinmuJyokyo;
using PrjStaff.Lib;

namespace PrjStaff.Search
{
	public partial class FormSrchStaff : System.Windows.Forms.Form
	{
		#region フォームイベント
		#region 印刷メニュー

		/// <summary>
		/// Prints the report "年次休暇繰越整理簿.rrpt" from the rows of dataGridViewEx1. SetNendoData runs
		/// afterwards on both the no-data path and the printed path.
		/// </summary>
		private void MenuPrintCB_Click(object sender, System.EventArgs e)
		{
			// Commits the value still in the cell editor, so PrintRowsDataAdd reads it and not the
			// old value.
			dataGridViewEx1.EndEdit();

			PrjStaff.Print.ClsKurikosiPrint cKurikosiPrint = new PrjStaff.Print.ClsKurikosiPrint();
			cKurikosiPrint.ReportName = "年次休暇繰越整理簿.rrpt";
			// RowsClear, then DataTableColumnsAdd, then PrintRowsDataAdd is the order every print
			// object in this file is driven in.
			cKurikosiPrint.RowsClear();
			cKurikosiPrint.DataTableColumnsAdd();
            // A return of 0 is treated as nothing to print: only the message is shown and Exec is
            // skipped.
            if (cKurikosiPrint.PrintRowsDataAdd(dataGridViewEx1) == 0)
            {
                System.Windows.Forms.MessageBox.Show("印刷データがありません");
            }
            else
            {

                // The form stays hidden under the wait cursor until Exec returns, and is then
                // shown again with the arrow cursor.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.Hide();

                // The label Nendo holds the fiscal year. "年度" becomes "年" for the report
                // header.
                string strYear = Nendo.Text;
                strYear = strYear.Replace("年度", "年");

                // The year text passed to Exec has 年度 shortened to 年, so a label such as 5年度
                // arrives as 5年.
                cKurikosiPrint.Exec(strAppPath, strYear, cKihonDb.SchoolName, KessaisyaList);
                this.Show();

                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
            SetNendoData();
		}

		/// <summary>
		/// Same flow as MenuPrintCB_Click, but with the report "年次休暇繰越整理簿_異動用.rrpt", and
		/// ChkPreKurikosiDay first fills the previous-year cells of the checked rows.
		/// </summary>
		private void MenuPrintCC_Click(object sender, System.EventArgs e)
		{
			dataGridViewEx1.EndEdit();

			PrjStaff.Print.ClsKurikosiPrint cKurikosiPrint = new PrjStaff.Print.ClsKurikosiPrint();
			cKurikosiPrint.ReportName = "年次休暇繰越整理簿_異動用.rrpt";
			// This must run before PrintRowsDataAdd so the Pre* cells are already filled when the
			// grid is read into the print rows.
			ChkPreKurikosiDay(dataGridViewEx1, dtDtTableAll);
			cKurikosiPrint.RowsClear();
			cKurikosiPrint.DataTableColumnsAdd();
            if (cKurikosiPrint.PrintRowsDataAdd(dataGridViewEx1) == 0)
            {
                System.Windows.Forms.MessageBox.Show("印刷データがありません");
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.Hide();

                string strYear = Nendo.Text;
                strYear = strYear.Replace("年度", "年");

                cKurikosiPrint.Exec(strAppPath, strYear, cKihonDb.SchoolName, KessaisyaList);
                this.Show();

                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
            SetNendoData();
		}

		/// <summary>
		/// For each row whose CheckBox cell reads "True", finds the dTable row with the same
		/// SyokuinNo and the previous KoyomiYear and copies five fields into the row's Pre* cells.
		/// When no row matches, the Pre* cells keep whatever they held before.
		/// </summary>
		private void ChkPreKurikosiDay(RenvaRel.Ctl.DataGridViewEx dvg, DataTable dTable)
		{
			foreach (DataGridViewRow dr in dvg.Rows)
			{
				if (dr.Cells["CheckBox"].Value.ToString() == "True")
				{
					string strY = dr.Cells["KoyomiYear"].Value.ToString();
					string strN = dr.Cells["SyokuinNo"].Value.ToString();

					// Worked case: KoyomiYear "2023" becomes 2023, then 2022, and "2022" is
					// searched. The table's KoyomiYear text must match that plain number exactly.
					int iY = ClsValue.StrToInt(strY);
					iY--;

					DataRow dr2 = this.GetDataRow(dTable, strN, iY.ToString());
					if (dr2 != null)
					{
						dr.Cells["PreKoyomiYear"].Value = dr2.Field<string>("KoyomiYear");
						dr.Cells["PrePreYearDay"].Value = dr2.Field<string>("PreYearDay");
						dr.Cells["PrePreUsedDay"].Value = dr2.Field<string>("PreUsedDay");
						dr.Cells["PreKurikosiDay"].Value = dr2.Field<string>("KurikosiDay");
						dr.Cells["PreHonnenUsedDay"].Value = dr2.Field<string>("HonnenUsedDay");
					}
				}
			}
		}

		/// <summary>
		/// Linear scan that returns the first row whose SyokuinNo and KoyomiYear strings equal the
		/// arguments by ordinal comparison, or null when none does; later duplicates are never
		/// reached. Both columns must hold strings, since Field&lt;string&gt; casts the stored
		/// value.
		/// </summary>
		private DataRow GetDataRow(DataTable dt, string strN, string strY)
		{
			foreach (DataRow dr in dt.Rows)
			{
				if (dr.Field<string>("SyokuinNo").Equals(strN) && dr.Field<string>("KoyomiYear").ToString().Equals(strY))
				{
					return dr;
				}
			}
			return null;
		}

        #endregion
        #region 表示メニュー

        /// <summary>
        /// Opens FormDayInput and, on OK, writes its strDay into column index 9 of every row whose
        /// Month text equals strMonth exactly, so "4" does not match "04". Column 9 is chosen by
        /// position, so it follows the current column order.
        /// </summary>
        private void MenuDayInput_Click(object sender, System.EventArgs e)
		{
			FormDayInput frmI = new FormDayInput();

			if (frmI.ShowDialog() == DialogResult.OK)
			{
				string strD = frmI.strDay;
				string strM = frmI.strMonth;

				foreach (DataGridViewRow dr in dataGridViewEx1.Rows)
				{
					if (dr.Cells["Month"].Value.ToString().Equals(strM))
					{
						dr.Cells[9].Value = strD;
					}
				}
			}
		}

		private void MenuReNo_Click(object sender, System.EventArgs e)
		{
			Renumber();
		}

		/// <summary>
		/// Sets the No cell to 1, 2, 3 and so on in the grid's current display order. The EndEdit,
		/// RefreshEdit and CommitEdit calls then push the new values out of any open editor.
		/// </summary>
		private void Renumber()
		{
			int i = 1;
			foreach (DataGridViewRow dr in dataGridViewEx1.Rows)
			{
				dr.Cells["No"].Value = i;
				i++;
			}
			dataGridViewEx1.EndEdit();
			dataGridViewEx1.RefreshEdit();
			dataGridViewEx1.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Builds a new grid with cloned columns and copies every row together with its cell
		/// values. The last column is cast to DataGridViewCheckBoxColumn, so it must be a checkbox
		/// column; otherwise the cast gives null and Add fails. Any exception is shown in a message
		/// box, and the grid is returned as far as it was filled.
		/// </summary>
		private RenvaRel.Ctl.DataGridViewEx CopyDataGridView(RenvaRel.Ctl.DataGridViewEx dgv_org)
		{
			RenvaRel.Ctl.DataGridViewEx dgv_cpy = new RenvaRel.Ctl.DataGridViewEx();
			int col_num = dgv_org.Columns.Count;

			try
			{
				if (dgv_cpy.Columns.Count == 0)
				{
					int i = 0;
					foreach (DataGridViewColumn c in dgv_org.Columns)
					{
						if (i == col_num - 1)
						{
							dgv_cpy.Columns.Add(c.Clone() as DataGridViewCheckBoxColumn);
						}
						else
						{
							dgv_cpy.Columns.Add(c.Clone() as DataGridViewColumn);
						}
						i++;
					}
				}

				DataGridViewRow row = new DataGridViewRow();
				for (int i = 0, r = dgv_org.Rows.Count; i < r; i++)
				{
					// Cloning a row copies its cells but not their values, so the inner loop sets
					// each value by index.
					row = (DataGridViewRow)dgv_org.Rows[i].Clone();
					int intColIndex = 0;
					foreach (DataGridViewCell cell in dgv_org.Rows[i].Cells)
					{
						row.Cells[intColIndex].Value = cell.Value;
						intColIndex++;
					}
					dgv_cpy.Rows.Add(row);
				}
				// Turning off AllowUserToAddRows keeps the copy from getting an empty new-row line
				// at the end.
				dgv_cpy.AllowUserToAddRows = false;
				dgv_cpy.Refresh();
			}
			catch(Exception eR)
			{
				System.Windows.Forms.MessageBox.Show(eR.Message, "Copy DataGridViw Copy Error ");
			}
			return dgv_cpy;
		}

		#endregion
		#region 印刷

		/// <summary>
		/// Copies dtDtTable so the sorting and SyokuCD changes done for printing never touch the
		/// displayed table, binds the copy to dataGridViewEx2 and returns a view over it. When Sw
		/// is not 0 (the E menu items pass 1), each row whose SyokuMei is exactly 事務長 gets SyokuCD
		/// = dJimucyo, so a sort by SyokuCD places it by that code.
		/// </summary>
		private DataView MakePrintDgv(int Sw)
		{
			DataTable dt = dtDtTable.Copy();

			int iRowsCount = dtDtTable.Rows.Count;

			for (int i = 0; i < iRowsCount; i++)
			{
				dt.Rows[i].ItemArray[53] = dtDtTable.Rows[i].ItemArray[53];
			}

			// Callers replace this binding with the sorted view they get back.
			dataGridViewEx2.DataSource = dt;

			if (Sw != 0)
			{
				foreach (DataRow dr in dt.Rows)
				{
					if (dr["SyokuMei"].ToString().Equals("事務長"))
					{
						dr["SyokuCD"] = dJimucyo;
					}
				}
			}
			return new DataView(dt);
		}

		/// <summary>
		/// 印刷用データセット
		/// </summary>
		/// <param name="Sw"></param>
		private void MakePrintDgvB(int Sw)
		{
			// Clears dataGridViewEx2 and, only when Sw is not 0, refills it with copies of the
			// dataGridViewEx1 rows and applies the 事務長 code to them; with Sw 0 the grid is left
			// empty.
			dataGridViewEx2.Rows.Clear();

			if (Sw != 0)
			{
				foreach (DataGridViewRow dr in dataGridViewEx1.Rows)
				{
					// A row belongs to one grid only, so a copy with the cell values is added.
					DataGridViewRow row = (DataGridViewRow)dr.Clone();
					for (int i = 0; i < dr.Cells.Count; i++)
					{
						row.Cells[i].Value = dr.Cells[i].Value;
					}
					dataGridViewEx2.Rows.Add(row);
				}

				foreach (DataGridViewRow dr in dataGridViewEx2.Rows)
				{
					// Convert.ToString turns a null cell value into "", so an empty SyokuMei cell
					// does not throw here.
					if (Convert.ToString(dr.Cells["SyokuMei"].Value).Equals("事務長"))
					{
						dr.Cells["SyokuCD"].Value = dJimucyo;
					}
				}
			}
		}

		private void MenuPrintStaff_Click(object sender, System.EventArgs e)
		{
			PrintStaffSyokuinNo(0);
		}

		private void MenuStaffPrintE_Click(object sender, System.EventArgs e)
		{
			PrintStaffSyokuinNo(1);
		}

		/// <summary>
		/// Unlike the other staff prints, this one first runs ChkCheckBox and refreshes the grid.
		/// The rows are printed in the order SyokuCD, then Syokunenkubun, then SyokuinNo.
		/// </summary>
		private void PrintStaffSyokuinNo(int Sw)
		{
			ChkCheckBox();
			dataGridViewEx1.Refresh();
			dataGridViewEx1.EndEdit();

			// Validate runs validation for the focused control, so grid input is committed before
			// MakePrintDgv copies dtDtTable.
			this.Validate();

			DataView dv = MakePrintDgv(Sw);

			dv.Sort = "SyokuCD ASC, Syokunenkubun ASC, SyokuinNo ASC";
			// PrintRowsDataAdd reads dataGridViewEx2, so the view must be bound and sorted before
			// that call.
			dataGridViewEx2.DataSource = dv;

			PrjStaff.Print.ClsStaffPrint cPrint = new PrjStaff.Print.ClsStaffPrint();
			cPrint.RowsClear();
			cPrint.DataTableColumnsAdd();
			if (cPrint.PrintRowsDataAdd(dataGridViewEx2) == 0)
			{
				System.Windows.Forms.MessageBox.Show("印刷データがありません");
				return;
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Hide();
			cPrint.Exec(strAppPath);
			this.Show();
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		private void MenuPrintStaffKyouka_Click(object sender, System.EventArgs e)
		{
			PrintStaffKyouka(0);
		}

		private void MenuPrintStaffKyoukaE_Click(object sender, System.EventArgs e)
		{
			PrintStaffKyouka(1);
		}

		/// <summary>
		/// Same flow as PrintStaffSyokuinNo without ChkCheckBox; rows are grouped by KyoukaCD
		/// first.
		/// </summary>
		private void PrintStaffKyouka(int Sw)
		{
			dataGridViewEx1.EndEdit();

			this.Validate();

			DataView dv = MakePrintDgv(Sw);

			dv.Sort = "KyoukaCD ASC, SyokuCD ASC, Syokunenkubun ASC, SyokuinNo ASC";
			dataGridViewEx2.DataSource = dv;

			PrjStaff.Print.ClsStaffKyoukaPrint cPrint = new PrjStaff.Print.ClsStaffKyoukaPrint();
			cPrint.RowsClear();
			cPrint.DataTableColumnsAdd();
			if (cPrint.PrintRowsDataAdd(dataGridViewEx2) == 0)
			{
				System.Windows.Forms.MessageBox.Show("印刷データがありません");
				return;
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Hide();
			cPrint.Exec(strAppPath);
			this.Show();
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		private void MenuPrintStaffClass_Click(object sender, System.EventArgs e)
		{
			PrintStaffClass(0);
		}

		private void MenuPrintStaffClassE_Click(object sender, System.EventArgs e)
		{
			PrintStaffClass(1);
		}

		/// <summary>
		/// Sorted only by Gakunen, then Class.
		/// </summary>
		private void PrintStaffClass(int Sw)
		{
			dataGridViewEx1.EndEdit();

			this.Validate();

			DataView dv = MakePrintDgv(Sw);

			dv.Sort = "Gakunen ASC, Class ASC";
			dataGridViewEx2.DataSource = dv;

			PrjStaff.Print.ClsStaffPrintClass cPrint = new PrjStaff.Print.ClsStaffPrintClass();
			cPrint.RowsClear();
			cPrint.DataTableColumnsAdd();
			if (cPrint.PrintRowsDataAdd(dataGridViewEx2) == 0)
			{
				System.Windows.Forms.MessageBox.Show("印刷データがありません");
				return;
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Hide();
			cPrint.Exec(strAppPath);
			this.Show();
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		private void MenuPrintStaffYoran_Click(object sender, System.EventArgs e)
		{
			PrintStaffYoran(0);
		}

		private void MenuPrintStaffYoranE_Click(object sender, System.EventArgs e)
		{
			PrintStaffYoran(1);
		}

		/// <summary>
		/// Uses ClsStaffPrintYoran with the same sort as PrintStaffSyokuinNo and passes a base date
		/// to Exec.
		/// </summary>
		private void PrintStaffYoran(int Sw)
		{
			dataGridViewEx1.EndEdit();

			this.Validate();

			DataView dv = MakePrintDgv(Sw);

			dv.Sort = "SyokuCD ASC, Syokunenkubun ASC, SyokuinNo ASC";
			dataGridViewEx2.DataSource = dv;

			PrjStaff.Print.ClsStaffPrintYoran cPrint = new PrjStaff.Print.ClsStaffPrintYoran();
			cPrint.RowsClear();
			cPrint.DataTableColumnsAdd();
			if (cPrint.PrintRowsDataAdd(dataGridViewEx2) == 0)
			{
				System.Windows.Forms.MessageBox.Show("印刷データがありません");
				return;
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Hide();

			// The base date is April 2 of the current calendar year, whatever the Nendo label
			// says. A print made in 2025 passes "2025/04/02", even in February.
			string seirekiBaseYmd = DateTime.Today.Year.ToString("0000") + "/04/02";
			cPrint.Exec(strAppPath, seirekiBaseYmd);
			this.Show();
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		private void MenuPrintStaffYoranGakka_Click(object sender, System.EventArgs e)
		{
			PrintStaffYoranGakka(0);
		}

		private void MenuPrintStaffYoranGakkaE_Click(object sender, System.EventArgs e)
		{
			PrintStaffYoranGakka(1);
		}

		/// <summary>
		/// Same print class and base date as PrintStaffYoran, but rows are grouped by GakkaCD
		/// first.
		/// </summary>
		private void PrintStaffYoranGakka(int Sw)
		{
			dataGridViewEx1.EndEdit();

			this.Validate();

			DataView dv = MakePrintDgv(Sw);

			dv.Sort = "GakkaCD ASC, SyokuCD ASC, Syokunenkubun ASC, SyokuinNo ASC";
			dataGridViewEx2.DataSource = dv;

			PrjStaff.Print.ClsStaffPrintYoran cPrint = new PrjStaff.Print.ClsStaffPrintYoran();
			cPrint.RowsClear();
			cPrint.DataTableColumnsAdd();
			if (cPrint.PrintRowsDataAdd(dataGridViewEx2) == 0)
			{
				System.Windows.Forms.MessageBox.Show("印刷データがありません");
				return;
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Hide();

			string seirekiBaseYmd = DateTime.Today.Year.ToString("0000") + "/04/02";
			cPrint.Exec(strAppPath, seirekiBaseYmd);
			this.Show();
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		private void MenuPrintStaffAddress_Click(object sender, System.EventArgs e)
		{
			PrintStaffAddress(0);
		}

		private void MenuPrintStaffAddressE_Click(object sender, System.EventArgs e)
		{
			PrintStaffAddress(1);
		}

		/// <summary>
		/// Passes the date from GetBaseYmd and the school name to Exec.
		/// </summary>
		private void PrintStaffAddress(int Sw)
		{
			dataGridViewEx1.EndEdit();

			this.Validate();

			DataView dv = MakePrintDgv(Sw);

			dv.Sort = "SyokuCD ASC, Syokunenkubun ASC, SyokuinNo ASC";
			dataGridViewEx2.DataSource = dv;

			PrjStaff.Print.ClsStaffPrintAddress cPrint = new PrjStaff.Print.ClsStaffPrintAddress();
			cPrint.RowsClear();
			cPrint.DataTableColumnsAdd();
			if (cPrint.PrintRowsDataAdd(dataGridViewEx2) == 0)
			{
				System.Windows.Forms.MessageBox.Show("印刷データがありません");
				return;
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Hide();

			string wYmd = GetBaseYmd();
			cPrint.Exec(strAppPath, wYmd, cKihonDb.SchoolName);
			this.Show();
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		private void MenuPrintStaffGenko_Click(object sender, System.EventArgs e)
		{
			PrintStaffGenkoSyokuinroku(0);
		}

		private void MenuPrintStaffGenkoE_Click(object sender, System.EventArgs e)
		{
			PrintStaffGenkoSyokuinroku(1);
		}

		/// <summary>
		/// Same sort as the other staff lists; Exec receives the date from GetBaseYmd.
		/// </summary>
		private void PrintStaffGenkoSyokuinroku(int Sw)
		{
			dataGridViewEx1.EndEdit();

			this.Validate();

			DataView dv = MakePrintDgv(Sw);

			dv.Sort = "SyokuCD ASC, Syokunenkubun ASC, SyokuinNo ASC";
			dataGridViewEx2.DataSource = dv;

			PrjStaff.Print.ClsStaffPrintRokuGenko cPrint = new PrjStaff.Print.ClsStaffPrintRokuGenko();
			cPrint.RowsClear();
			cPrint.DataTableColumnsAdd();
			if (cPrint.PrintRowsDataAdd(dataGridViewEx2) == 0)
			{
				System.Windows.Forms.MessageBox.Show("印刷データがありません");
				return;
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Hide();

			string wYmd = GetBaseYmd();
			cPrint.Exec(strAppPath, wYmd);
			this.Show();
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}


		private void MenuStaffSyokuinNo_Click(object sender, System.EventArgs e)
		{
			PrintStaffSyokuinNoB(0);
		}

		private void MenuStaffSyokuinNoE_Click(object sender, System.EventArgs e)
		{
			PrintStaffSyokuinNoB(1);
		}

		/// <summary>
		/// The menu items pass only Sw, so the defaults apply: the sort is Syokunenkubun then
		/// SyokuinNo, and the label "職員番号順" goes to Exec. A caller that passes another sort should
		/// pass a matching label, and the sort must name columns that exist in dtDtTable.
		/// </summary>
		private void PrintStaffSyokuinNoB(int Sw, string strSort = "Syokunenkubun ASC, SyokuinNo ASC", string strJyun = "職員番号順")
		{
			dataGridViewEx1.EndEdit();

			this.Validate();

			DataView dv = MakePrintDgv(Sw);

			dv.Sort = strSort;

			dataGridViewEx2.DataSource = dv;

			PrjStaff.Print.ClsStaffPrintAge cPrint = new PrjStaff.Print.ClsStaffPrintAge();
			cPrint.ReportName = "職員年齢等一覧.rrpt";
			cPrint.RowsClear();
			cPrint.DataTableColumnsAdd();
			if (cPrint.PrintRowsDataAdd(dataGridViewEx2) == 0)
			{
				System.Windows.Forms.MessageBox.Show("印刷データがありません");
				return;
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Hide();

			string wYmd = GetBaseYmd();
			cPrint.Exec(strAppPath, wYmd, cKihonDb.SchoolName, strJyun);
			this.Show();
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		#endregion

        /// <summary>
        /// 並び順セット
        /// </summary>
        private void MenuSortSyokuCdNo_Click(object sender, System.EventArgs e)
		{
			SortNormal();
		}

		/// <summary>
		/// Chooses the sort string and the grid check method from TableNo 0 to 3. Any other TableNo
		/// leaves strData empty, which clears the view's sort, and no check method runs.
		/// </summary>
		private void SortNormal()
		{
			dataGridViewEx1.EndEdit();

			string strData = "";

			switch (TableNo)
			{
				case 0:
					strData = "SyokuCD ASC, Syokunenkubun ASC,   SyokuinNo ASC";
					dataGridViewEx1.ChkSyokunenKubun();
					break;
				case 1:
					strData = "SyokuCD ASC, Syokunenkubun ASC, SyokuinNo ASC";
					dataGridViewEx1.ChkSyokunenKubun();
					break;
				case 2:
					strData = "Year ASC, Month ASC, SyokuCD ASC, Syokunenkubun ASC, SyokuNo ASC";
					dataGridViewEx1.ChkSyokunenKubunB();
					break;
				case 3:
					strData = "KoyomiYear ASC, SyokuCD ASC, Syokunenkubun ASC, SyokuinNo ASC";
					dataGridViewEx1.ChkSyokunenKubun();
					break;
			}

			// Sorts dvDtView in place and rebinds dataGridViewEx1 to it.
			dvDtView.Sort = strData;
			dataGridViewEx1.DataSource = dvDtView;
		}

		#region イベント

		/// <summary>
		/// For the current TableNo, turns the IME on in the listed column indexes and disables it
		/// in all other columns of that layout. Indexes are positional, so adding or moving a
		/// column means updating its case list. A TableNo outside 0 to 3 leaves ImeMode unchanged.
		/// </summary>
		private void dataGridViewEx1_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (TableNo == 0)
			{
				switch (e.ColumnIndex)
				{
					case 2:
					case 4:
					case 6:
					case 11:
					case 13:
					case 23:
					case 26:
					case 31:
					case 33:
					case 38:
						dataGridViewEx1.ImeMode = ImeMode.On;
						break;
					default:
						dataGridViewEx1.ImeMode = ImeMode.Disable;
						break;
				}
			}
			else if (TableNo == 1)
			{
				switch (e.ColumnIndex)
				{
					case 1:
					case 4:
					case 8:
					case 10:
					case 12:
					case 13:
						dataGridViewEx1.ImeMode = ImeMode.On;
						break;
					default:
						dataGridViewEx1.ImeMode = ImeMode.Disable;
						break;
				}
			}
			else if (TableNo == 2)
			{
				switch (e.ColumnIndex)
				{
					case 7:
					case 8:
						dataGridViewEx1.ImeMode = ImeMode.On;
						break;
					default:
						dataGridViewEx1.ImeMode = ImeMode.Disable;
						break;
				}
			}
			else if (TableNo == 3)
			{
				switch (e.ColumnIndex)
				{
					case 3:
					case 6:
						dataGridViewEx1.ImeMode = ImeMode.On;
						break;
					default:
						dataGridViewEx1.ImeMode = ImeMode.Disable;
						break;
				}
			}
		}
		#endregion
		#region 年齢計算メニュー
		/// <summary>
		/// Lets the user pick a base date in FormDay, which shares cLog, then recalculates through
		/// CalcNensu. Nothing changes if the dialog is cancelled.
		/// </summary>
		private void MenuCalcDay_Click(object sender, System.EventArgs e)
		{
			FormDay frmDay = new FormDay();
            frmDay.cLog = cLog;

            if (frmDay.ShowDialog() == DialogResult.OK)
			{
				string strYmd = frmDay.strYmd;

				CalcNensu(strYmd);

				// The label CalcNenrei shows the base date used for the age calculation, in
				// wareki.
				strNenreiBaseDay = "年齢計算基準日=" + cYmd.SeirekiToWareki(strYmd);
				CalcNenrei.Text = strNenreiBaseDay;
			}
		}

		private void MenuCalcDayB_Click(object sender, System.EventArgs e)
		{
			// Uses today as the base date. The "/" in the format is the current culture's date
			// separator.
			string strYmd = DateTime.Today.ToString("yyyy/MM/dd");

			CalcNensu(strYmd);

			strNenreiBaseDay = "年齢計算基準日=" + cYmd.SeirekiToWareki(strYmd);
			CalcNenrei.Text = strNenreiBaseDay;
		}

		#endregion
		#region CmdFocusMove

		/// <summary>
		/// The button text shows the current Enter direction, and a click flips the text and
		/// blnEnterRightMove together. Focus goes back to the grid so typing can continue.
		/// </summary>
		private void CmdFocusMove_Click(object sender, System.EventArgs e)
		{
			if (CmdFocusMove.Text == "→")
			{
				CmdFocusMove.Text = "↓";
				dataGridViewEx1.blnEnterRightMove = false;
			}
			else
			{
				CmdFocusMove.Text = "→";
				dataGridViewEx1.blnEnterRightMove = true;
			}
			dataGridViewEx1.Focus();
		}

		#endregion
		#region 不養護教諭

		/// <summary>
		/// Turns the Nendo label into a seireki year, subtracts one, loads KinmuJyokyoC into dgvEx1
		/// and keeps only rows of that Year. It then feeds each remaining grid row to
		/// ClsPersonList.SetSum and totals them with the hours value from ClsJikanDayKansan.
		/// Example: a conversion result of 2024 keeps the rows with Year 2023.
		/// </summary>
		private ClsPersonList CalcKinmuJyokyo()
		{
			string strNendo = Nendo.Text;
			// 年度 is removed before 年; done the other way round, "5年度" would leave "5度" instead of
			// "5".
			strNendo = strNendo.Replace("年度", "");
			strNendo = strNendo.Replace("年", "");
			int intNendo = ClsValue.StrToInt(cYmd.GetWarekiToSeirekiYear(strNendo));
			intNendo--;

			string strDataSource = appSettings.GetDataSource();
			dgvEx1.Show(0, strDataSource, "KinmuJyokyoC", "");

			foreach (DataRow dr in dgvEx1.dtDtTable.Rows)
			{
				int iY = ClsValue.StrToInt(dr["Year"].ToString());
				if (intNendo != iY)
				{
					// Delete only marks a row that was not newly added, so the loop can continue;
					// AcceptChanges then drops the marked rows.
					dr.Delete();
				}
			}
			dgvEx1.dtDtTable.AcceptChanges();
			// A new view over the trimmed table is bound so that dgvEx1.Rows holds only the kept
			// rows when they are summed.
			dgvEx1.dvDtView = new DataView(dgvEx1.dtDtTable);
			dgvEx1.DataSource = dgvEx1.dvDtView;
			double dSiteiJikan = new ClsJikanDayKansan().GetData(appSettings);

			ClsPersonList cList = new ClsPersonList();
			foreach (DataGridViewRow dr in dgvEx1.Rows)
			{
				cList.SetSum(dr);
			}
			cList.SumCalc(dSiteiJikan);
			return cList;
		}

		#endregion
		#endregion

		/// <summary>
		/// Loads the staff ledger table into dgvEx1 and collects its number and name pairs. Every
		/// row of dataGridViewEx1 whose pair is not found by Exist goes into cList2 together with
		/// HifuyousyaName.
		/// </summary>
		private void MenuChkSyokuinNo_Click(object sender, System.EventArgs e)
		{
			ClsSyokuinList cList = new ClsSyokuinList();

			string strDataSource = appSettings.GetDataSource();
			dgvEx1.Show(0, strDataSource, "SyokuinDaichoC", "");
			foreach (DataGridViewRow dr in dgvEx1.Rows)
			{
				string strN = dr.Cells["SyokuinNo"].Value.ToString();
				string strM = dr.Cells["SyokuinName"].Value.ToString();
				cList.Set(strN, strM);
			}

			ClsSyokuinList cList2 = new ClsSyokuinList();

			foreach (DataGridViewRow dr in dataGridViewEx1.Rows)
			{
				string strN = dr.Cells["SyokuinNo"].Value.ToString();
				string strM = dr.Cells["SyokuinName"].Value.ToString();
				string strF = dr.Cells["HifuyousyaName"].Value.ToString();
				if (!cList.Exist(strN, strM))
				{
					cList2.Set(strN, strM, strF);
				}
			}

			// Only when mismatches exist is FuyoErrList.csv written and opened in Notepad; the
			// closing message is shown either way.
			if (cList2.Count > 0)
			{
				ArrayList dList = cList2.GetDataList();
				cList2.Insert(0, "職員台帳のデータと一致しないデータ");
				ClsSystem.PutStringData("FuyoErrList.csv", dList);
				// The file name is relative, so it is resolved against the process's current
				// directory.
				System.Diagnostics.Process.Start("Notepad.exe", "FuyoErrList.csv");
			}

			MessageBox.Show("職員台帳データとの照会を終了しました");
		}

		/// <summary>
		/// Clears every NenkyuMin cell that holds text by setting it to an empty string; cells that
		/// are already empty are left as they are.
		/// </summary>
		private void SetNekyuMinZero()
		{
			foreach (DataGridViewRow dr in dataGridViewEx1.Rows)
			{
				if (dr.Cells["NenkyuMin"].Value.ToString().Length > 0)
				{
					dr.Cells["NenkyuMin"].Value = "";
				}
			}
		}

		private void MenuSrchSyokuinNo_Click(object sender, System.EventArgs e)
		{

		}

		private void MenuSort_Click(object sender, System.EventArgs e)
		{

		}

		private void MenuPrintStaffAgeEtcE_Click(object sender, System.EventArgs e)
		{

		}

		private void MenuPrintDKinmuReport_Click(object sender, System.EventArgs e)
		{
			// Sw 1 takes only rows whose CheckBox reads "True"; MenuPrintDKinmuReportB_Click
			// passes 0 to take every row.
			KinmuReportOut(1);
		}

		private void MenuPrintDKinmuReportB_Click(object sender, System.EventArgs e)
		{
			KinmuReportOut(0);
		}

		#region 月別勤務状況処理

		/// <summary>
		/// Asks FormKinmuAdd (SwMode 2) for a year and month, then walks the grid rows of that
		/// Year. Months before the chosen one go to SetSum, the chosen month goes to Set, and later
		/// months are skipped; SumCalc then totals them with dKansan. Example: for month 6, rows 4
		/// and 5 are summed, row 6 is set, and rows 7 to 12 are ignored.
		/// </summary>
		private void KinmuReportOut(int Sw)
		{
			dataGridViewEx1.EndEdit();

			this.Validate();

			FormKinmuAdd frm = new FormKinmuAdd();
			// The label Nendo holds the year in wareki. "年" is stripped, the year is
			// converted to a seireki year, and January 1 of that year is the dialog's starting
			// value.
			string strData = Nendo.Text;
			strData = strData.Replace("年", "");
			string strYear = cYmd.GetWarekiToSeirekiYear(strData) + "/01/01";
			frm.strYear = strYear;

			frm.appSettings = appSettings;
			frm.SwMode = 2;
			if (frm.ShowDialog() == DialogResult.OK)
			{
				string strY = frm.strYear;
				string strM = frm.strMonth;
				int iM = ClsValue.StrToInt(strM);
				// Clearing the filter brings every row of dvDtView into dataGridViewEx1, so rows
				// hidden by a filter are still counted.
				dvDtView.RowFilter = "";

				ClsPersonList cPerson = new ClsPersonList();

				foreach (DataGridViewRow dr in dataGridViewEx1.Rows)
				{
					int iPsw = 0;
					if (Sw > 0)
					{
						if (dr.Cells["CheckBox"].Value.ToString() == "True")
						{
							iPsw = 1;
						}
					}
					else
					{
						iPsw = 1;
					}
					if (iPsw == 1)
					{
						string strY2 = dr.Cells["Year"].Value.ToString();
						string strM2 = dr.Cells["Month"].Value.ToString();
						// Years are compared as text, and months only within that calendar year,
						// so months from an earlier calendar year are never summed.
						if (strY.Equals(strY2))
						{
							int iM2 = ClsValue.StrToInt(strM2);
							if (iM2 < iM)
							{
								cPerson.SetSum(dr);
							}
							else if (iM2 == iM)
							{
								cPerson.Set(dr);
							}
						}
					}
				}
				cPerson.SumCalc(dKansan);

				PrjStaff.Print.ClsKinmuJyokyoPrint cKinmuJyokyoPrint = new PrjStaff.Print.ClsKinmuJyokyoPrint();
				cKinmuJyokyoPrint.RowsClear();
				cKinmuJyokyoPrint.DataTableColumnsAdd();
				if (cKinmuJyokyoPrint.PrintRowsDataAdd(cPerson) == 0)
				{
					System.Windows.Forms.MessageBox.Show("印刷データがありません");
				}
				else
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					this.Hide();

					// The first of the chosen month becomes the heading date. After wareki
					// conversion, its "01日" is replaced with "分".
					string strYM = string.Format("{0}/{1}/01", strY, strM);

					strYM = cYmd.SeirekiToWareki(strYM) ;
					strYM = strYM.Replace("01日", "分");
					// KinmSeirisya must hold at least one entry, and field 2 of the first entry is
					// passed as the last Exec argument.
					string strSeiri = ((ClsCode)KinmSeirisya[0]).GetData(2);
					cKinmuJyokyoPrint.Exec(strAppPath, strYM, cKihonDb.SchoolName, cKihonDb.HeadMasterName, strSeiri);
					this.Show();

					this.Cursor = System.Windows.Forms.Cursors.Arrow;
				}
			}
			// SetNendoData and SetRow(0) run whether the dialog was confirmed or cancelled.
			SetNendoData();
			SetRow(0);
		}

		#endregion
		#region dispose

		/// <summary>
		/// Components are disposed only when disposing is true, that is, on an explicit Dispose and
		/// not from the finalizer; the base class always runs last.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
	}
}
