using System;
using System.Collections;
using RenvaRel.SYS;

namespace PrjStaff.Eldenia
{
    public class ClsEldeniaStaff
    {
        /// <summary>
        /// Set replaces this array with whatever the split yields, so its length after Set is the
        /// field count of the line, not 65.
        /// </summary>
        public string[] strDat = new string[65];

        public void Set(string str)
        {
            // No quote handling: a comma inside a field shifts every later index.
            strDat = str.Split(',');
        }

        /// <summary>
        /// Source fields 8-10, 20-22, 26-28 and 64 are skipped; target slots 0-54 take the rest in
        /// order. A row needs at least 64 fields, or indexing throws IndexOutOfRangeException.
        /// </summary>
        public Lib.ClsStaff ConvertEldenia2Staff()
        {
            Lib.ClsStaff tagtK = new Lib.ClsStaff();

            tagtK.strDat[0] = strDat[0];
            tagtK.strDat[1] = strDat[1];
            tagtK.strDat[2] = strDat[2];
            tagtK.strDat[3] = strDat[3];
            tagtK.strDat[4] = strDat[4];
            tagtK.strDat[5] = strDat[5];
            tagtK.strDat[6] = strDat[6];
            tagtK.strDat[7] = strDat[7];
            // From here the source index runs ahead of the target index by 3, then 6, then 9.
            tagtK.strDat[8] = strDat[11];
            tagtK.strDat[9] = strDat[12];
            tagtK.strDat[10] = strDat[13];
            tagtK.strDat[11] = strDat[14];
            tagtK.strDat[12] = strDat[15];
            tagtK.strDat[13] = strDat[16];
            tagtK.strDat[14] = strDat[17];
            tagtK.strDat[15] = strDat[18];
            tagtK.strDat[16] = strDat[19];
            tagtK.strDat[17] = strDat[23];
            tagtK.strDat[18] = strDat[24];
            tagtK.strDat[19] = strDat[25];
            tagtK.strDat[20] = strDat[29];
            tagtK.strDat[21] = strDat[30];
            tagtK.strDat[22] = strDat[31];
            tagtK.strDat[23] = strDat[32];
            tagtK.strDat[24] = strDat[33];
            tagtK.strDat[25] = strDat[34];
            tagtK.strDat[26] = strDat[35];
            tagtK.strDat[27] = strDat[36];
            tagtK.strDat[28] = strDat[37];
            tagtK.strDat[29] = strDat[38];
            tagtK.strDat[30] = strDat[39];
            tagtK.strDat[31] = strDat[40];
            tagtK.strDat[32] = strDat[41];
            tagtK.strDat[33] = strDat[42];
            tagtK.strDat[34] = strDat[43];
            tagtK.strDat[35] = strDat[44];
            tagtK.strDat[36] = strDat[45];
            tagtK.strDat[37] = strDat[46];
            tagtK.strDat[38] = strDat[47];
            tagtK.strDat[39] = strDat[48];
            tagtK.strDat[40] = strDat[49];
            tagtK.strDat[41] = strDat[50];
            tagtK.strDat[42] = strDat[51];
            tagtK.strDat[43] = strDat[52];
            tagtK.strDat[44] = strDat[53];
            tagtK.strDat[45] = strDat[54];
            tagtK.strDat[46] = strDat[55];
            tagtK.strDat[47] = strDat[56];
            tagtK.strDat[48] = strDat[57];
            tagtK.strDat[49] = strDat[58];
            tagtK.strDat[50] = strDat[59];
            tagtK.strDat[51] = strDat[60];
            tagtK.strDat[52] = strDat[61];
            tagtK.strDat[53] = strDat[62];
            tagtK.strDat[54] = strDat[63];

            return tagtK;
        }
    }

    public class ClsEldeniaStaffList:ArrayList
    {
        public void Init()
        {
            this.Clear();
        }

        public void Load(string strFlnm)
        {
            // Every returned line becomes a record, including any header or blank line.
            string[] strList = ClsSystem.GetStringData(0, strFlnm);

            // Records are added after any already present; call Init first to replace them.
            foreach (string s in strList){
                ClsEldeniaStaff tagtK = new ClsEldeniaStaff();
                tagtK.Set(s);
                this.Add(tagtK);
            }
        }
    }
}
