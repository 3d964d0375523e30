/*
 * Keeps one log file and one error file per day of the month in a Log subfolder under a given
 * path, reusing each name a month later. Init must run first: it builds both file names and
 * deletes a same-named file last written on another date. LogOut and LogOutErr then prefix a
 * timestamp and pass the line to ClsSystem.AppendData.
 */
using Microsoft.VisualBasic;
using System;
using System.IO;
using System.Windows.Forms;
using RenvaRel.SYS;


namespace RenvaRel.Log
{
    public class ClsLog
    {


        /// <summary>
        /// Empty until Init runs, so logging before Init passes an empty file name.
        /// </summary>
        public string strFlnmLog = "";
        public string strFlnmErr = "";

        public void Init(string strPath)
        {

            if (strPath.EndsWith("\\") == false)
            {
                strPath = strPath + "\\";
            }

            DateTime dt = DateTime.Today;
            string strToday = null;
            string strWritten = null;

            // Log File 만들기
            if (!Directory.Exists(strPath + "Log"))
            {
                Directory.CreateDirectory(strPath + "Log");
            }


            // The day of month picks the name, e.g. on the 7th this gives Log\Log07.Log, so at
            // most 31 names rotate.
            strFlnmLog = strPath + "Log\\Log" + dt.Day.ToString("00") + ".Log";

            if (System.IO.File.Exists(strFlnmLog) == true)
            {
                DateTime dtWritten = System.IO.File.GetLastWriteTime(strFlnmLog);

                strToday = dt.ToString("yyyy/MM/dd");
                strWritten = dtWritten.ToString("yyyy/MM/dd");

                // Compares dates only, so a file last written on an earlier date, such as the same
                // day last month, is deleted and its lines are not mixed with today's.
                if (strToday.Equals(strWritten) == false)
                {
                    System.IO.File.Delete(strFlnmLog);
                }

            }


            // ERR File 만들기
            strFlnmErr = strPath + "Log\\Log" + dt.Day.ToString("00") + ".Err";

            if (System.IO.File.Exists(strFlnmErr) == true)
            {
                DateTime dtWritten = System.IO.File.GetLastWriteTime(strFlnmErr);

                strToday = dt.ToString("yyyy/MM/dd");
                strWritten = dtWritten.ToString("yyyy/MM/dd");

                if (strToday.Equals(strWritten) == false)
                {
                    System.IO.File.Delete(strFlnmErr);
                }

            }

        }

        public void LogOut(string strMsg)
        {
            string buff = "";
            buff = DateTime.Now.ToString("[yyyyMMdd]HH:mm:ss ") + strMsg;
            RenvaRel.SYS.ClsSystem.AppendData(strFlnmLog, buff);
        }

        public void LogOutErr(string strMsg)
        {
            string buff = "";
            buff = DateTime.Now.ToString("[yyyyMMdd]HH:mm:ss ") + strMsg;
            RenvaRel.SYS.ClsSystem.AppendData(strFlnmErr, buff);
        }



    }
}
