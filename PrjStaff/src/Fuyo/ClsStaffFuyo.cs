/*
 * Holds one staff member's number, name, CD and classification, which Set reads from fixed cells
 * of a grid row, plus a list of ClsFuyouC entries built from other rows. SetFuyoDgvr appends one
 * entry per row. SetFuyo either updates an existing entry or stamps this staff member's values
 * into a new one. Init empties everything so an instance can be refilled.
 */
using RenvaRel.Ctl;
using System.Collections;
using System.Windows.Forms;

namespace PrjStaff.Fuyo
{
    class ClsStaffFuyo
    {
        /// <summary>
        /// Because these start as empty strings, the getters return "" rather than null until Set
        /// runs.
        /// </summary>
        private string strSykNo = "";           // 職員Ｎｏ
        private string strName = "";            // 氏名
        private string strSykCD = "";           // 職員ＣＤ
        private string strSykKn = "";           // 職員区分

        /// <summary>
        /// Init clears this list in place rather than replacing it, so outside references to it
        /// stay valid.
        /// </summary>
        public ClsFuyouCList cFuyoList = new ClsFuyouCList();

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            strSykNo = "";
            strName = "";
            strSykCD = "";
            strSykKn = "";
            cFuyoList.Clear();
        }

        /// <summary>
        /// 職員情報をセットする
        /// </summary>
        /// <param name="obj">対象行</param>
        public void Set(DataGridViewRow obj)
        {
            // Cells are read by position, so reordering the grid's columns shifts these values,
            // and a null cell value throws on ToString.
            this.strSykNo = obj.Cells[1].Value.ToString();      // 職員Ｎｏ
            this.strName = obj.Cells[3].Value.ToString();       // 氏名
            this.strSykCD = obj.Cells[5].Value.ToString();      // 職員ＣＤ
            this.strSykKn = obj.Cells[6].Value.ToString();      // 職員区分
        }

        /// <summary>
        /// 扶養データをセットする
        /// </summary>
        /// <param name="datList">対象リスト</param>
        public void SetFuyoDgvr(ArrayList datList)
        {
            // Entries are appended, so repeating the call without Init duplicates them, and an
            // empty list adds nothing.
            foreach(DataGridViewRow rw in datList)
            {
                ClsFuyouC cFuyouC = new ClsFuyouC();
                cFuyouC.Set(rw);
                cFuyoList.Add(cFuyouC);
            }
        }

        /// <summary>
        /// 扶養データをセットする
        /// </summary>
        /// <param name="objA">対象行</param>
        public void SetFuyoDgvr(DataGridViewRow objA)
        {
            ClsFuyouC cFuyouC = new ClsFuyouC();
            cFuyouC.Set(objA);
            cFuyoList.Add(cFuyouC);
        }

        /// <summary>
        /// 扶養データをセットする
        /// </summary>
        /// <param name="nn">二重扶養Ｎｏ</param>
        /// <param name="objA">選択扶養データ</param>
        public void SetFuyo(int nn, ClsFuyouC objA)
        {
            // With 2 entries, an nn of 0 or 1 hands objA to that entry's SetChk, while an nn of 2
            // or more appends objA instead.
            int iCnt = cFuyoList.Count;
            if (nn < iCnt)
            {
                ((ClsFuyouC)cFuyoList[nn]).SetChk(objA);
            }
            else
            {
                // objA itself is changed: slots 1, 2, 3 and 22 receive this staff member's name,
                // number, classification and CD before it is added.
                objA.strDat[1] = strName;
                objA.strDat[2] = strSykNo;
                objA.strDat[3] = strSykKn;
                objA.strDat[22] = strSykCD;
                cFuyoList.Add(objA);
            }
        }

        /// <summary>
        /// 職員ＮＯを返す
        /// </summary>
        /// <returns></returns>
        public string GetNo()
        {
            return strSykNo;
        }

        /// <summary>
        /// 氏名を返す
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            return strName;
        }

        /// <summary>
        /// ＣＤを返す
        /// </summary>
        /// <returns></returns>
        public string GetCD()
        {
            return strSykCD;
        }

        /// <summary>
        /// 職員区分を返す
        /// </summary>
        /// <returns>職員区分</returns>
        public string GetSyokKubun()
        {
            return strSykKn;
        }

    }
}
