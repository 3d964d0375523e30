using System;
using System.Data;
using System.Windows.Forms;
using PrjStaff.Ini;

namespace PrjStaff.Input
{
    /// <summary>
    /// 扶養台帳の１行の追加登録・修正（FormSrchStaff TableNo 1）。RetMod 1:次の行へ -1:前の行へ 0:終了
    /// </summary>
    public partial class FormFuyo : Form
    {
        public ClsIniSettings appSettings;
        public DataView DtView;
        public int CellIndex;
        public int SwMod;
        public DataGridViewRow DgvDat;
        public string strCon = "";
        public DataGridViewColumn _sortColumn;
        public SortOrder _sortOrder;
        public int RetMod = 0;
    }
}
