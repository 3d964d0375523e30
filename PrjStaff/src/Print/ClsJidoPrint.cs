/*
 * Builds a table of child-allowance rows and prints it through a report definition shown in a
 * modal preview. One of the DataTableColumnsAdd overloads must run first to create the columns.
 * PrintRowsDataAdd then appends rows, and Exec or ExecRinji loads the definition, sets its global
 * values, fills it from the same table and shows the pages. The table is a single instance field
 * shared by every method, so rows build up across PrintRowsDataAdd calls until RowsClear empties
 * them. Columns remain until the next DataTableColumnsAdd call.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using jp.co.systembase.report;
using jp.co.systembase.report.data;
using jp.co.systembase.report.renderer.gdi;
using System.IO;
using jp.co.systembase.json;

namespace PrjStaff.Print
{
    //
    // 児童手当印刷
    //
    public class ClsJidoPrint : ClsReportBase<DataGridView>
    {
        //
        // テーブルカラム追加
        //
        DataTable Dt = new DataTable();
        public void DataTableColumnsAdd()
        {
            // Clearing first lets one instance be set up again for another layout, and it stops a
            // repeated setup from failing on duplicate column names.
            Dt.Columns.Clear();
            //
            // カラム追加
            //
            Dt.Columns.Add( "SyokuinNo", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SyokuinName", Type.GetType( "System.String" ) );
        }
        public void DataTableColumnsAdd( string strHead )
        {
            // Every non-empty header name becomes a string column in header order, and three fixed
            // columns follow. For "A,,B" the columns are A, B, BirthdayCast, JidosuSum and
            // SikyuSum, so BirthdayCast lands at index 2. A repeated name makes Columns.Add throw.
            Dt.Columns.Clear();
            //
            // カラム追加
            //
            string[] HeadList = strHead.Split(new Char[] { ',' });
            foreach ( string cell in HeadList )
            {
                if ( cell.Length > 0 )
                {
                    Dt.Columns.Add( cell, Type.GetType( "System.String" ) );
                }
            }
            Dt.Columns.Add( "BirthdayCast", Type.GetType( "System.DateTime" ) );
            Dt.Columns.Add( "JidosuSum", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SikyuSum", Type.GetType( "System.String" ) );
        }
        //
        // 行追加
        //
        public int PrintRowsDataAdd( DataGridView dgv )
        {
            // The result is the number of grid rows copied into the table, not the grid's row
            // count.
            int iRetCnt = 0;
            for ( int i = 0; i < dgv.RowCount; i++ )
            {
                DataRow dr = Dt.NewRow();

                // A row is taken only when its second cell is non-null and the text of the cell at
                // index 53 is not "False". The DataRow built for a skipped row is never attached.
                // The two names written here exist only after the parameterless setup, or when a
                // header supplies them.
                if ( dgv.Rows[i].Cells[1].Value != null && dgv.Rows[i].Cells[53].Value.ToString() != "False" )
                {
                    dr[ "SyokuinNo" ] = dgv.Rows[i].Cells[0].Value.ToString();
                    dr[ "SyokuinName" ] = dgv.Rows[i].Cells[4].Value.ToString();

                    Dt.Rows.Add( dr );
                    iRetCnt += 1;
                }
            }
            return iRetCnt;
        }
        //
        // 行追加
        //
        public int PrintRowsDataAdd( System.Collections.ArrayList datList )
        {
            int iRetCnt = 0;
            // Each list item is one comma-separated line whose fields fill the columns by
            // position, so field order must match the header given to DataTableColumnsAdd(string).
            // A line with fewer fields leaves the later columns unset, and one with more fields
            // than columns makes dr[i] throw.
            foreach ( string strCells in datList )
            {
                string[] rowCells = strCells.Split(new Char[] { ',' });

                DataRow dr = Dt.NewRow();
                int i = 0;
                foreach ( string cell in rowCells )
                {
                    // The field at BirthdayCast's index, after the header's names, is stored as a
                    // DateTime.
                    if ( i == Dt.Columns.IndexOf( "BirthdayCast" ) )
                    {
                        // DateTime.Parse throws on text it cannot read, and the exception leaves
                        // this method, so rows added before it stay in the table.
                        dr[i] = DateTime.Parse( cell );
                    }
                    else
                    {
                        dr[i] = cell;
                    }
                    i++;
                }
                Dt.Rows.Add( dr );
                // One is counted per list item, so the result equals datList.Count when no line
                // throws.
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
        public string ReportName { get; set; } = "児童手当支給内訳書.rrpt";
        //
        // 印刷実行
        //
        public void Exec( string strPath , string strYa , string strM , string strYmd )
        {
            // The definition is read from a "report" folder under strPath. ReportName has a
            // setter, so another definition can be printed from the same data.
            string strPrintFileName = Path.Combine(strPath, "report", ReportName);

            // Every step from reading the definition to closing the preview is inside the try. A
            // missing file, unreadable strYa, strM or strYmd, or a rendering error ends in the
            // message box instead of reaching the caller.
            try
            {
                Report rpt = new Report( Json.Read( strPrintFileName ) );
                rpt.GlobalScope.Add( "NendoStart" , DateTime.Parse( strYa ) );
                rpt.GlobalScope.Add( "SikyuTuki" , Int32.Parse( strM ) );
                rpt.GlobalScope.Add( "SikyuYMD" , DateTime.Parse( strYmd ) );
                rpt.Fill( new ReportDataSource( getPrintData() ) );
                Form frm = new FmPrintPreview( new Printer( rpt.GetPages() ) );
                frm.ShowDialog();
                // ShowDialog blocks until the preview is closed, and only then is the form
                // disposed.
                frm.Dispose();
            }
            catch( Exception e1 )
            {
                MessageBox.Show( " 印刷中にエラーが発生しました。 " + e1.Message , "印刷エラー" , MessageBoxButtons.OK , MessageBoxIcon.Error );
            }
        }
        //
        // 印刷実行
        //
        public void ExecRinji( string strPath , string strYa , string strM , string strYmd , ArrayList Months )
        {
            string strPrintFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report rpt = new Report( Json.Read( strPrintFileName ) );
                rpt.GlobalScope.Add( "NendoStart" , DateTime.Parse( strYa ) );
                rpt.GlobalScope.Add( "SikyuTuki" , Int32.Parse( strM ) );
                rpt.GlobalScope.Add("SikyuYMD", DateTime.Parse( strYmd ));
                // j tracks the position in Months. The first four values become MonthA to MonthD
                // and any further values are ignored; with fewer than four values, the remaining
                // names are never added. Each element is unboxed as int, so a non-int entry throws
                // InvalidCastException, which the catch reports.
                int j = 0;
                foreach ( int i in Months)
                {
                    switch ( j )
                    {
                        case 0:
                            rpt.GlobalScope.Add("MonthA", i);
                            break;
                        case 1:
                            rpt.GlobalScope.Add("MonthB", i);
                            break;
                        case 2:
                            rpt.GlobalScope.Add("MonthC", i);
                            break;
                        case 3:
                            rpt.GlobalScope.Add("MonthD", i);
                            break;
                        default:
                            break;
                    }
                    j++;
                }
                rpt.Fill( new ReportDataSource( getPrintData() ) );
                Form frm = new FmPrintPreview( new Printer( rpt.GetPages() ) );
                frm.ShowDialog();
                frm.Dispose();

            }
            catch( Exception e1 )
            {
                MessageBox.Show( " 印刷中にエラーが発生しました。 " + e1.Message , "印刷エラー" , MessageBoxButtons.OK , MessageBoxIcon.Error );
            }
        }
    }
}
