/*
 * Prints a staff attendance report from a table of thirty string columns that holds one row per
 * person. Each row carries that month's figures and running totals, and the table is passed with
 * four global text values to a report definition shown in a modal preview. DataTableColumnsAdd
 * must run first, because both PrintRowsDataAdd overloads write columns by name. Rows build up in
 * the shared table until RowsClear. The grid overload sets only the row number and the name, while
 * the ClsPersonList overload sets every column except No.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jp.co.systembase.report;
using jp.co.systembase.report.data;
using jp.co.systembase.report.renderer.gdi;
using PrjStaff.KinmuJyokyo;
using System.IO;
using jp.co.systembase.json;

namespace PrjStaff.Print
{
    //
    // 勤務状況印刷
    //
    public class ClsKinmuJyokyoPrint : ClsReportBase<DataGridView>
    {
        //
        // テーブルカラム追加
        //
        DataTable Dt = new DataTable();
        public void DataTableColumnsAdd()
        {
            // Dropping earlier columns lets the setup be repeated without Columns.Add throwing on
            // names that already exist.
            Dt.Columns.Clear();
            //
            // カラム追加
            //
            Dt.Columns.Add( "SyokuNo", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SyokuMei", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SyokuinName", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SyutuNitisu", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "Syukkinsu", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "Syucyosu", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "KensyuDay", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "KensyuHour", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "NenkyuDay", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "NenkyuHour", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "KosaiDay", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "KosaiHour", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SyobyoDay", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SyobyoHour", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "EtcHolidayDay", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "EtcHolidayHour", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "KekkinDay", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "KekkinHour", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SumSyutuNitisu", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SumNenkyuDay", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SumNenkyuHour", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SumKosaiDay", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SumKosaiHour", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SumSyobyoDay", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SumSyobyoHour", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SumEtcHolidayDay", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SumEtcHolidayHour", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SumKekkinDay", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SumKekkinHour", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "No", Type.GetType( "System.String" ) );

        }
        //
        // 行追加
        //
        public int PrintRowsDataAdd( DataGridView dgv )
        {
            int iRetCnt = 0;
            // iRowNo starts at 1 and advances only when a row is added, so skipped grid rows leave
            // no gaps. If grid rows 0 and 2 pass and row 1 does not, they are numbered "1" and
            // "2".
            int iRowNo = 1;

            for ( int i = 0; i < dgv.RowCount; i++ )
            {
                DataRow dr = Dt.NewRow();

                // The second cell is tested for null before the cell at index 53 is read. A row
                // passes unless that cell's text is exactly "False".
                if ( dgv.Rows[i].Cells[1].Value != null && dgv.Rows[i].Cells[53].Value.ToString() != "False" )
                {
                    dr[ "No" ] = iRowNo.ToString();
                    dr[ "SyokuinName" ] = dgv.Rows[i].Cells[4].Value.ToString();

                    Dt.Rows.Add( dr );
                    iRetCnt += 1;
                    iRowNo += 1;
                }
            }
            return iRetCnt;
        }
        //
        // 行追加
        //
        public int PrintRowsDataAdd( ClsPersonList cPList )
        {
            int iRetCnt = 0;

            // Each ClsPerson yields exactly one table row, so the count returned equals the number
            // of persons enumerated.
            foreach ( ClsPerson person in cPList )
            {
                DataRow dr = Dt.NewRow();

                dr[ "SyokuNo" ] = person.strSyokuinNo;
                dr[ "SyokuMei" ] = person.strSyokuMei;
                dr[ "SyokuinName" ] = person.strSyokuinName;
                // Month values are read from person.MonthDay and totals from person.SumDay. Each
                // leave type contributes a day value and an hour value.
                dr[ "SyutuNitisu" ] = person.MonthDay.Day;
                dr[ "Syukkinsu" ] = person.MonthDay.KinmuDay.SykkinDay;
                dr[ "Syucyosu" ] = person.MonthDay.KinmuDay.SyucyoDay;
                dr[ "KensyuDay" ] = person.MonthDay.KinmuDay.KensyuDay.GetDay();
                dr[ "KensyuHour" ] = person.MonthDay.KinmuDay.KensyuDay.GetHour();
                dr[ "NenkyuDay" ] = person.MonthDay.KyukaDay.YearKyuka.GetDay();
                // Annual-leave hours are read through GetTime and the other leave types through
                // GetHour; the totals block below follows the same split.
                dr[ "NenkyuHour" ] = person.MonthDay.KyukaDay.YearKyuka.GetTime();
                dr[ "KosaiDay" ] = person.MonthDay.KyukaDay.KoSaKyuka.GetDay();
                dr[ "KosaiHour" ] = person.MonthDay.KyukaDay.KoSaKyuka.GetHour();
                dr[ "SyobyoDay" ] = person.MonthDay.KyukaDay.SyobKyuka.GetDay();
                dr[ "SyobyoHour" ] = person.MonthDay.KyukaDay.SyobKyuka.GetHour();
                dr[ "EtcHolidayDay" ] = person.MonthDay.KyukaDay.EtccKyuka.GetDay();
                dr[ "EtcHolidayHour" ] = person.MonthDay.KyukaDay.EtccKyuka.GetHour();
                dr[ "KekkinDay" ] = person.MonthDay.KyukaDay.KeknKyuka.GetDay();
                dr[ "KekkinHour" ] = person.MonthDay.KyukaDay.KeknKyuka.GetHour();

                // Totals exist only for days and leave, so there are no summed columns for
                // Syukkinsu, Syucyosu or the Kensyu pair.
                dr[ "SumSyutuNitisu" ] = person.SumDay.Day;
                dr[ "SumNenkyuDay" ] = person.SumDay.KyukaDay.YearKyuka.GetDay();
                dr[ "SumNenkyuHour" ] = person.SumDay.KyukaDay.YearKyuka.GetTime();
                dr[ "SumKosaiDay" ] = person.SumDay.KyukaDay.KoSaKyuka.GetDay();
                dr[ "SumKosaiHour" ] = person.SumDay.KyukaDay.KoSaKyuka.GetHour();
                dr[ "SumSyobyoDay" ] = person.SumDay.KyukaDay.SyobKyuka.GetDay();
                dr[ "SumSyobyoHour" ] = person.SumDay.KyukaDay.SyobKyuka.GetHour();
                dr[ "SumEtcHolidayDay" ] = person.SumDay.KyukaDay.EtccKyuka.GetDay();
                dr[ "SumEtcHolidayHour" ] = person.SumDay.KyukaDay.EtccKyuka.GetHour();
                dr[ "SumKekkinDay" ] = person.SumDay.KyukaDay.KeknKyuka.GetDay();
                dr[ "SumKekkinHour" ] = person.SumDay.KyukaDay.KeknKyuka.GetHour();

                Dt.Rows.Add( dr );
                iRetCnt += 1;
            }
            return iRetCnt;
        }
        //
        // printData 取得
        //
        public DataTable getPrintData()
        {
            return Dt;
        }
        // 
        // Rows ClearAll
        //
        public void RowsClear()
        {
            Dt.Rows.Clear();
        }
        //
        // レポートname
        //
        public string ReportName { get; } = "教職員勤務状況報告書.rrpt";
        //
        // 印刷実行
        //
        public void Exec( string strPath , string strYM , string strSchool , string strName , string strSeiri )
        {
            // ReportName has no setter here, so this class always prints the same definition from
            // the report folder under strPath.
            string strPrintFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                // The four parameters go into the report as plain text under KinmuDay, G_Name,
                // G_KoucyoName and G_Seiri, without parsing. Any exception from reading the file
                // through to the preview ends in the error message box.
                Report rpt = new Report( Json.Read( strPrintFileName ) );
                rpt.Fill( new ReportDataSource( getPrintData() ) );
                rpt.GlobalScope.Add("KinmuDay", strYM);
                rpt.GlobalScope.Add("G_Name", strSchool);
                rpt.GlobalScope.Add("G_KoucyoName", strName);
                rpt.GlobalScope.Add("G_Seiri", strSeiri);
                Form frm = new FmPrintPreview( new Printer( rpt.GetPages() ) );
                frm.ShowDialog();
                // The form is disposed only after the modal preview closes.
                frm.Dispose();
            }
            catch( Exception e1 )
            {
                MessageBox.Show( " 印刷中にエラーが発生しました。 " + e1.Message , "印刷エラー" , MessageBoxButtons.OK , MessageBoxIcon.Error );
            }
        }
    }
}
