/*
 * Starts the Windows Forms app: visual styles and text rendering are set before any window exists,
 * then FormStaffMain runs as the main form.
 */
using System;
using System.Windows.Forms;

namespace PrjStaff
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormStaffMain());
        }
    }
}
