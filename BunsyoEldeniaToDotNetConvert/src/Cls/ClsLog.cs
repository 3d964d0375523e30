/*
 * Writes a timestamped error entry to a fixed file on the desktop and returns that path, which
 * callers store as LogExists and later open in Notepad.
 */
using System;
using System.IO;
using RenvaRel.SYS;

namespace BunsyoEldeniaToDotNetConvert.Cls
{
    public class ClsLog
    {
        /// <summary>
        /// エラー内容をデスクトップのログファイルに追記し、そのパスを返す
        /// </summary>
        public static string WriteTraceLog(string msg, Exception ex)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "コンバートエラーログ.txt");
            // Each entry is the bracketed local time and message on one line, then the exception's
            // full ToString text, including its stack trace.
            ClsSystem.AppendData(path, DateTime.Now.ToString("[yyyy/MM/dd HH:mm:ss] ") + msg + "\r\n" + ex.ToString());
            return path;
        }
    }
}
