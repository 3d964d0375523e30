/*
 * Prints a commute-confirmation register. A table gets columns from a comma-separated header,
 * typed by each name's position, and is then filled by copying cell values from grid rows. Exec
 * fills a report definition with a year value and the school name and shows a modal preview.
 * Columns must exist before rows are added, and rows build up until RowsClear.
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
    // 通勤印刷
    //
    public class ClsTuukinPrint : ClsReportBase<DataGridView>
    {
        //
        // テーブルカラム追加
        //
        DataTable Dt = new DataTable();
        public void DataTableColumnsAdd()
        {
            Dt.Columns.Clear();
            //
            // カラム追加
            //
            Dt.Columns.Add( "SyokuinNo", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SyokuinName", Type.GetType( "System.String" ) );
        }
        public void DataTableColumnsAdd( string strHead )
        {
            Dt.Columns.Clear();
            //
            // カラム追加
            //
            string[] HeadList = strHead.Split(new Char[] { ',' });
            // iCol counts every header field, empty ones included, while only non-empty names
            // become columns. A column's index can therefore be lower than its header position.
            int iCol = 0;
            foreach ( string cell in HeadList )
            {
                int iType = 0;
                // Positions 16–20 and 31 become Double columns, positions 26–30 and 32 become
                // Int64, and all others are String. For example, the name at position 17 becomes a
                // Double column and the name at position 27 an Int64 column.
                if ( iCol > 15 && iCol < 21 ) iType = 2;
                else if ( iCol > 25 && iCol < 31 ) iType = 1;
                else if ( iCol == 31 ) iType = 2;
                else if ( iCol == 32 ) iType = 1;
                if ( cell.Length > 0 ) {
                    if ( iType == 1 )
                    {
                        Dt.Columns.Add( cell, Type.GetType( "System.Int64" ) );
                    }
                    else if ( iType == 2 )
                    {
                        Dt.Columns.Add( cell, Type.GetType( "System.Double" ) );
                    }
                    else
                    {
                        Dt.Columns.Add( cell, Type.GetType( "System.String" ) );
                    }
                }
                iCol++;
            }
        }
        //
        // 行追加
        //
        public int PrintRowsDataAdd( DataGridView dgv )
        {
            int iRetCnt = 0;
            for ( int i = 0; i < dgv.RowCount; i++ )
            {
                DataRow dr = Dt.NewRow();

                // Rows are filtered on cell 1 being non-null and the text of the cell at index 53
                // not being "False". Only SyokuinNo and SyokuinName are written, so this overload
                // needs the parameterless setup.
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
            // Each list element must be a DataGridViewRow. Cell i goes to the i-th created column,
            // so a row with more cells than columns throws, and each value must convert to its
            // column's type.
            foreach ( DataGridViewRow row in datList )
            {
                int iCnt = row.Cells.Count;
                DataRow dr = Dt.NewRow();
                for ( int i = 0; i < iCnt; i++ )
                {
                    dr[i] = row.Cells[i].Value;
                }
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
        public string ReportName { get; set; } = "通勤の事実確認簿.rrpt";
        //
        // 印刷実行
        //
        public void Exec( string strPath , string strYmd , string strGname)
        {
            string strPrintFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report rpt = new Report( Json.Read( strPrintFileName ) );
                // strYmd is parsed into a DateTime stored under Nen, and the parse and every later
                // step are covered by the catch.
                rpt.GlobalScope.Add( "Nen" , DateTime.Parse( strYmd ) );
                rpt.GlobalScope.Add( "G_Name" , strGname );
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
