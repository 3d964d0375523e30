/*
 * Keeps one ClsStaffJido per row of a staff grid and answers questions over them. It reports which
 * staff have dependants or children, how many children one has, and which have three or more. It
 * also attaches dependant grid rows, stamps payment dates on children and copies itself. Lookups
 * by staff number return the first match.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Ctl = RenvaRel.Ctl;

namespace PrjStaff.JidoTeate
{
	public class ClsStaffJidoList : ArrayList
	{
		public void Init()
		{
			Clear();
		}

		/// <summary>
		/// Adds one entry per grid row without checking for repeated staff numbers, so calling it
		/// twice doubles the list.
		/// </summary>
		public void Set(Ctl.DataGridViewEx dgv)
		{
			foreach (DataGridViewRow obj in dgv.Rows) {
				ClsStaffJido cn = new ClsStaffJido();
				cn.Init();
				cn.Set (obj);
				Add(cn);
			}
		}

		/// <summary>
		/// Returns null for an index at or past the end instead of throwing.
		/// </summary>
		public ClsStaffJido GetData(int nn)
		{
			int intCnt = Count;
			if (intCnt > 0 && nn < intCnt) {
				return (ClsStaffJido)this[nn];
			} else {
				return null;
			}
		}

		/// <summary>
		/// 扶養情報の職員番号情報を取得
		/// </summary>
		public ArrayList GetSyokuinNoListFuyoAri()
		{
			ArrayList strDat = new ArrayList();
			foreach (ClsStaffJido obj in this) {
				if (obj.cFuyoList.Count > 0) {
					string strSyokuinNo = obj.GetSyokuinNo();
					strDat.Add(strSyokuinNo);
				}
			}
			return strDat;
		}

		/// <summary>
		/// 児童情報の職員番号情報を取得
		/// </summary>
		public ArrayList GetSyokuinNoListJidoAri()
		{
			ArrayList strDat = new ArrayList();
			foreach (ClsStaffJido obj in this) {
				if (obj.cJidoList.Count > 0) {
					string strSyokuinNo = obj.GetSyokuinNo();
					strDat.Add(strSyokuinNo);
				}
			}
			return strDat;
		}
		/// <summary>
		/// Lists the numbers of staff with no children, the complement of GetSyokuinNoListJidoAri.
		/// </summary>
		public ArrayList GetSyokuinNoListJidoNasi()
		{
			ArrayList strDat = new ArrayList();
			foreach (ClsStaffJido obj in this) {
				if (obj.cJidoList.Count == 0) {
					string strSyokuinNo = obj.GetSyokuinNo();
					strDat.Add(strSyokuinNo);
				}
			}
			return strDat;
		}

		/// <summary>
		/// 扶養台帳・ダイアログ設定
		/// </summary>
		/// <param name="DgvEx"></param>
		public void SetFuyoDaichoDB(Ctl.DataGridViewEx DgvEx)
		{
			// For each staff member, takes the grid rows whose column 2 equals the staff number
			// and adds them as dependants. Running it again adds them a second time.
			foreach (ClsStaffJido obj in this) {
				ArrayList dat = GetDataGridViewRow(DgvEx, obj.GetSyokuinNo());
				obj.SetFuyoDgvr(dat);
			}
		}

		/// <summary>
		/// Returns the child count of the first matching staff entry. It gives 0 when none matches,
		/// the same as for a staff member with no children.
		/// </summary>
		public int GetSyokuinNoListJidoNinsu(string strNo)
		{
			foreach (ClsStaffJido obj in this) {
				if (obj.GetSyokuinNo() == strNo) {
					return obj.cJidoList.Count;
				}
			}
			return 0;
		}

		public ClsStaffJido GetSyokuinNo(string strNo)
		{
			foreach (ClsStaffJido s in this) {
				if (s.GetSyokuinNo() == strNo) {
					return s;
				}
			}
			return null;
		}

		public bool GetSyokuinNoExist(string strNo)
		{
			foreach (ClsStaffJido s in this) {
				if (s.GetSyokuinNo()==strNo) {
					return true;
				}
			}
			return false;
		}



		/// <summary>
		/// 職員番号から全行取得（ダイアログ用）
		/// </summary>
		private ArrayList GetDataGridViewRow(Ctl.DataGridViewEx DgvEx, string SyokuinNo)
		{
			ArrayList dat = new ArrayList();
			int nn = 0;

			// datagridview に設定されている行分ループ
			foreach (DataGridViewRow drow in DgvEx.Rows) {
				if (drow.Cells[2].Value.ToString().Equals(SyokuinNo)) {
					dat.Add(drow);
				}
				nn++;
			}
			return dat;

		}
		/// <summary>
		/// The month must be 6, 10 or 2. Each child of every matching staff entry whose amount in
		/// slot 27, 28 or 29 is above zero gets the date in slot 32, 33 or 34. Other months change
		/// nothing.
		/// </summary>
		public void SetSikyuDay(string strSyokuinNo, string strMonth, string strYmd)
		{
			foreach (ClsStaffJido objData in this) {
				if (objData.GetSyokuinNo().Equals(strSyokuinNo) ) {
					foreach (ClsJido objJidoData in objData.cJidoList) {
						int intMonth = RenvaRel.SYS.ClsValue.StrToInt(strMonth);
						if (intMonth == 6) {
							if (RenvaRel.SYS.ClsValue.StrToInt(objJidoData.strDat[27]) > 0) {
								objJidoData.strDat[32] = strYmd;
							}
						} else if (intMonth == 10) {
							if (RenvaRel.SYS.ClsValue.StrToInt(objJidoData.strDat[28]) > 0) {
								objJidoData.strDat[33] = strYmd;
							}
						} else if (intMonth == 2) {
							if (RenvaRel.SYS.ClsValue.StrToInt(objJidoData.strDat[29]) > 0) {
								objJidoData.strDat[34] = strYmd;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Keeps staff with more than two children, that is three or more, sharing the same objects
		/// rather than copies.
		/// </summary>
		public ClsStaffJidoList Get3MoreJido()
		{
			ClsStaffJidoList cDataList = new ClsStaffJidoList();
			foreach (ClsStaffJido s in this) {
				if (s.cJidoList.Count > 2) {
					cDataList.Add(s);
				}
			}
			return cDataList;
		}
		
		/// <summary>
		/// Only staff with three or more children are asked. The children their list's GetNo3More
		/// returns are gathered into one list.
		/// </summary>
		public ClsJidoList GetNo3More()
		{
			ClsJidoList cDataList = new ClsJidoList();
			foreach (ClsStaffJido s in this) {
				if (s.cJidoList.Count > 2) {
					ClsJidoList cNewDataList = s.cJidoList.GetNo3More();
					if (cNewDataList.Count > 0) {
						foreach (ClsJido cJido in cNewDataList) {
							cDataList.Add(cJido);
						}
					}
				}
			}
			return cDataList;
		}

		/// <summary>
		/// Each entry is rebuilt through ClsStaffJido.Set on a new instance, so changing the copy's
		/// staff strings leaves the source alone.
		/// </summary>
		public ClsStaffJidoList Copy()
		{
			ClsStaffJidoList cJidoList = new ClsStaffJidoList();
			foreach (ClsStaffJido cData in this) {
				ClsStaffJido cNewData = new ClsStaffJido();
				cNewData.Set(cData);
				cJidoList.Add(cNewData);
			}
			return cJidoList;
		}
	}
}
