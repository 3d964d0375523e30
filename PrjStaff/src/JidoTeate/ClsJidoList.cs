/*
 * Holds ClsJido records read from grid rows and offers grouping by the value in strDat[2],
 * selection of records from the third onward in an order set by ChkNenrei, and lookup by strDat[2]
 * and strDat[6]. Set fills the list first. GetNo3More then drains it by calling GetOlder until it
 * is empty, so the list is left empty afterwards.
 */
using System;
using System.Collections;

using RenvaRel.Ctl;
using RenvaRel.SYS;

using PrjStaff.Lib;

namespace PrjStaff.JidoTeate
{
    public class ClsJidoList : ArrayList
    {
        /// <summary>
        /// Appends one ClsJido per grid row without clearing the list, so calling it twice keeps
        /// the earlier rows as well.
        /// </summary>
        public void Set(DataGridViewEx dgv)
        {
            foreach (System.Windows.Forms.DataGridViewRow dRow in dgv.Rows)
            {
                ClsJido obJido = new ClsJido();
                obJido.Set(dRow);
                this.Add(obJido);
            }
        }

        /// <summary>
        /// 職員番号グループ
        /// </summary>
        /// <returns></returns>
        public ClsStaffJidoList GetGroup()
        {
            ClsStaffJidoList obList = new ClsStaffJidoList();
            foreach (ClsJido ob in this)
            {
                // The first record with a given strDat[2] value opens a new group; later records
                // with the same value join that group's cJidoList.
                string strsyokuinNo = ob.strDat[2];
                if (!obList.GetSyokuinNoExist(strsyokuinNo))
                {
                    ClsStaffJido obGroup = new ClsStaffJido();
                    obGroup.Set(strsyokuinNo, ob);
                    obList.Add(obGroup);
                }
                else
                {
                    obList.GetSyokuinNo(strsyokuinNo).cJidoList.Add(ob);
                }
            }
            return obList;
        }

        /// <summary>
        /// 第3子以降者選択
        /// </summary>
        /// <returns></returns>
        public ClsJidoList GetNo3More()
        {
            ClsJidoList obList = new ClsJidoList();
            // Needs at least one record, since the do-while calls GetOlder before it tests Count.
            // Each pass removes one record, so obList ends up with every record in the order
            // GetOlder picks them.
            do
            {
                obList.Add(GetOlder());
            } while (this.Count>0);
            int iMax = obList.Count;
            ClsJidoList tList = new ClsJidoList();
            // Starting at 2 skips the first two picks. With five records the result holds picks
            // three to five, and with two or fewer records it is empty.
            for (int i = 2; i < iMax; i++)
            {
                tList.Add((ClsJido)obList[i]);
            }
            return tList;
        }
        
        /// <summary>
        /// 年長者取り出し
        /// </summary>
        /// <returns></returns>
        public ClsJido GetOlder()
        {
            int imax = this.Count;
            ClsJido tmpJido = (ClsJido)this[0];
            // The result is a separate ClsJido filled through Set, and it is filled again from
            // each record that wins a comparison.
            ClsJido retJido = new ClsJido();
            retJido.Set(tmpJido);
            int j = 0;
            for (int i = 1; i < imax; i++)
            {
                ClsJido obJido = (ClsJido)this[i];
                // Only a result below zero replaces the current pick, so among equal records the
                // one nearest the front wins; if no comparison is below zero, index 0 is removed.
                if (retJido.ChkNenrei(obJido) < 0)
                {
                    retJido.Set(obJido);
                    j = i;
                }
            }
            this.RemoveAt(j);
            return retJido;
        }

        /// <summary>
        /// Returns true once a record matches both strDat[2] and strDat[6]; the overload below
        /// takes both values from a given record.
        /// </summary>
        public bool ChkNo3More(string strSyokuinNo, string strName)
        {
            bool b = false;
            foreach (ClsJido obJido in this)
            {
                if (obJido.strDat[2].Equals(strSyokuinNo))
                {
                    if (obJido.strDat[6].Equals(strName))
                    {
                        b = true;
                        break;
                    }
                }
            }
            return b;
        }
        public bool ChkNo3More(ClsJido objA)
        {
            bool b = false;
            string sNo = objA.strDat[2];
            string sName = objA.strDat[6];
            foreach (ClsJido obJido in this)
            {
                if (obJido.strDat[2].Equals(sNo))
                {
                    if (obJido.strDat[6].Equals(sName))
                    {
                        b = true;
                        break;
                    }
                }
            }
            return b;
        }
    }
}
