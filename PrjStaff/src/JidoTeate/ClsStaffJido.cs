/*
 * Holds one staff member's number, name, code and category together with a dependant list and a
 * child list. Set fills the strings from grid cells 1, 3, 5 and 6. Other methods add dependants
 * from grid rows, update children and dependants by position, or copy another instance.
 * GetDataStaff joins the four strings for output.
 */
using System.Collections;
using System.Windows.Forms;

using RenvaRel.Ctl;

using Sys = RenvaRel.SYS.ClsValue;

using PrjStaff.Fuyo;

namespace PrjStaff.JidoTeate
{
	public class ClsStaffJido
	{
		/// <summary>
		///  職員番号
		/// </summary>
		private string strSykNo = "";
		/// <summary>
		///  氏名
		/// </summary>
		private string strName = "";
		/// <summary>
		///  職員CD
		/// </summary>
		private string strSykCD = "";
		/// <summary>
		///  職員区分
		/// </summary>
		private string strSykKn = "";
		/// <summary>
		/// 扶養情報リスト
		/// </summary>
		public ClsFuyouCList cFuyoList = new ClsFuyouCList();

		/// <summary>
		/// 児童情報リスト
		/// </summary>
		public ClsJidoList cJidoList = new ClsJidoList();

		/// <summary>
		/// The dependant list is not cleared here, so entries added earlier remain.
		/// </summary>
		public void Init()
		{
			strSykNo = "";
			strName = "";
			strSykCD = "";
			strSykKn = "";
			cJidoList.Clear();
		}

		public void Set(DataGridViewRow obj)
		{
			strSykNo = obj.Cells[1].Value.ToString();
			strName = obj.Cells[3].Value.ToString();
			strSykCD = obj.Cells[5].Value.ToString();
			strSykKn = obj.Cells[6].Value.ToString();
		}

		/// <summary>
		/// Appends to the existing lists, creating a new ClsFuyouC or ClsJido for each source item
		/// through its own Set. Call it on a fresh instance so the lists mirror the source.
		/// </summary>
		public void Set(ClsStaffJido objA)
		{
			strSykNo = objA.strSykNo;
			strName = objA.strName;
			strSykCD = objA.strSykCD;
			strSykKn = objA.strSykKn;
			
			foreach (ClsFuyouC objC in objA.cFuyoList) {
				ClsFuyouC objCn = new ClsFuyouC();
				objCn.Set(objC);
				cFuyoList.Add(objCn);
			}

			foreach (ClsJido objC in objA.cJidoList) {
				ClsJido objCn = new ClsJido();
				objCn.Set(objC);
				cJidoList.Add(objCn);
			}
		}

		/// <summary>
		/// An index at or past the end of the child list is ignored.
		/// </summary>
		public void SetJido(int nn, ClsJido objA)
		{
			int intCnt = cJidoList.Count;
			if (nn < intCnt) {				//データあり
				ClsJido objC = (ClsJido)cJidoList[nn];
				objC.SetData(objA);
			}
		}

		/// <summary>
		/// Gives each of the four fields followed by a comma. For example, number 123, name A, code
		/// C and category K give "123,A,C,K,".
		/// </summary>
		public string GetDataStaff()
		{
			string strData = "" +
					strSykNo + "," +
					strName + "," +
					strSykCD + "," +
					strSykKn + ",";
			return strData;
		}

		/// <summary>
		/// 扶養ダイアログデータ情報
		/// </summary>
		public void SetFuyoDgvr(ArrayList datList)
		{
			foreach (DataGridViewRow dgvr in datList) {
				ClsFuyouC obj = new ClsFuyouC();
				obj.Set(dgvr);
				cFuyoList.Add(obj);
			}
		}
		public void SetFuyoDgvr(DataGridViewRow objA)
		{
			ClsFuyouC obj = new ClsFuyouC();
			obj.Set(objA);
			cFuyoList.Add(obj);
		}

		/// <summary>
		/// 扶養情報データ
		/// </summary>
		public void SetFuyo(int nn, ClsFuyouC objA)
		{
			int intCnt = cFuyoList.Count;
			if (nn < intCnt) {				//データあり
				ClsFuyouC objC = (ClsFuyouC)cFuyoList[nn];
				objC.SetChk(objA);
			} else {				//データなし
				objA.strDat[1] = strName;
				objA.strDat[2] = strSykNo;
				objA.strDat[3] = strSykKn;
				objA.strDat[22] = strSykCD;
				cFuyoList.Add(objA);
			}
		}
		
		/// <summary>
		/// 職員番号 取得
		/// </summary>
		public string GetSyokuinNo()
		{
			return strSykNo;
		}

		/// <summary>
		/// 氏名 取得
		/// </summary>
		public string GetName()
		{
			return strName;
		}

		/// <summary>
		/// 職員CD 取得
		/// </summary>
		public string GetCD()
		{
			return strSykCD;
		}

		/// <summary>
		/// 職員区分 取得
		/// </summary>
		public string GetSyokKubun()
		{
			return strSykKn;
		}

		/// <summary>
		/// Sets only the staff number; name, code and category keep their values.
		/// </summary>
		public void Set(string strNo, ClsJido obj)
		{
			strSykNo = strNo;
			cJidoList.Add(obj);
		}
	}
}
