/*
 * Reads comma-separated staff records into a list and remaps each record's fields into the
 * positional layout of Lib.ClsStaff. ClsEldeniaStaffList.Load turns each string returned by
 * ClsSystem.GetStringData into a ClsEldeniaStaff via Set, and ConvertEldenia2Staff then copies
 * selected fields across by index.
 */
using System;
using System.Collections;
using RenvaRel.SYS;

namespace PrjStaff.Eldenia
{
    public class ClsEldeniaStaff
    {
        /// <summary>
        /// Set replaces this array outright, so after a Set its length is the field count of the
        /// last parsed string, not 65.
        /// </summary>
        public string[] strDat = new string[65];

        public void Set(string str)
        {
            // Split keeps empty fields, so "a,,b" gives three entries; quotes are not handled, so
            // a comma inside a value shifts every later index.
            strDat = str.Split(',');
        }

        /// <summary>
        /// Copies fields by position, dropping source indices 8–10, 20–22, 26–28 and anything past
        /// 63; from source 29 onward the offset is 9, so destination 30 takes source 39. The source
        /// needs at least 64 fields, or these reads throw IndexOutOfRangeException.
        /// </summary>
        public Lib.ClsStaff ConvertEldenia2Staff()
        {
            Lib.ClsStaff cStaff = new Lib.ClsStaff();

            cStaff.strDat[0] = strDat[0];
            cStaff.strDat[1] = strDat[1];
            cStaff.strDat[2] = strDat[2];
            cStaff.strDat[3] = strDat[3];
            cStaff.strDat[4] = strDat[4];
            cStaff.strDat[5] = strDat[5];
            cStaff.strDat[6] = strDat[6];
            cStaff.strDat[7] = strDat[7];
            cStaff.strDat[8] = strDat[11];
            cStaff.strDat[9] = strDat[12];
            cStaff.strDat[10] = strDat[13];
            cStaff.strDat[11] = strDat[14];
            cStaff.strDat[12] = strDat[15];
            cStaff.strDat[13] = strDat[16];
            cStaff.strDat[14] = strDat[17];
            cStaff.strDat[15] = strDat[18];
            cStaff.strDat[16] = strDat[19];
            cStaff.strDat[17] = strDat[23];
            cStaff.strDat[18] = strDat[24];
            cStaff.strDat[19] = strDat[25];
            cStaff.strDat[20] = strDat[29];
            cStaff.strDat[21] = strDat[30];
            cStaff.strDat[22] = strDat[31];
            cStaff.strDat[23] = strDat[32];
            cStaff.strDat[24] = strDat[33];
            cStaff.strDat[25] = strDat[34];
            cStaff.strDat[26] = strDat[35];
            cStaff.strDat[27] = strDat[36];
            cStaff.strDat[28] = strDat[37];
            cStaff.strDat[29] = strDat[38];
            cStaff.strDat[30] = strDat[39];
            cStaff.strDat[31] = strDat[40];
            cStaff.strDat[32] = strDat[41];
            cStaff.strDat[33] = strDat[42];
            cStaff.strDat[34] = strDat[43];
            cStaff.strDat[35] = strDat[44];
            cStaff.strDat[36] = strDat[45];
            cStaff.strDat[37] = strDat[46];
            cStaff.strDat[38] = strDat[47];
            cStaff.strDat[39] = strDat[48];
            cStaff.strDat[40] = strDat[49];
            cStaff.strDat[41] = strDat[50];
            cStaff.strDat[42] = strDat[51];
            cStaff.strDat[43] = strDat[52];
            cStaff.strDat[44] = strDat[53];
            cStaff.strDat[45] = strDat[54];
            cStaff.strDat[46] = strDat[55];
            cStaff.strDat[47] = strDat[56];
            cStaff.strDat[48] = strDat[57];
            cStaff.strDat[49] = strDat[58];
            cStaff.strDat[50] = strDat[59];
            cStaff.strDat[51] = strDat[60];
            cStaff.strDat[52] = strDat[61];
            cStaff.strDat[53] = strDat[62];
            cStaff.strDat[54] = strDat[63];

            return cStaff;
        }
    }

    public class ClsEldeniaStaffList:ArrayList
    {
        public void Init()
        {
            this.Clear();
        }

        /// <summary>
        /// Appends without clearing, so call Init first when reloading, or earlier records stay in
        /// the list alongside the new ones.
        /// </summary>
        public void Load(string strFlnm)
        {
            string[] strList = ClsSystem.GetStringData(0, strFlnm);

            foreach (string s in strList){
                ClsEldeniaStaff cEld = new ClsEldeniaStaff();
                cEld.Set(s);
                this.Add(cEld);
            }
        }
    }
}
