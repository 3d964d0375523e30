/*
 * Prints leave-register covers from a table holding staff number, post and name. The table is
 * filled in one of three ways: from grid rows whose ChkBox cell is not "False", from the first
 * four grid rows, or from those ChkBox-selected rows combined with six per-month data lists. Exec
 * then fills a report definition with the school name and a base date and shows a modal preview.
 * Column setup must come first, and rows build up in the shared table until RowsClear.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jp.co.systembase.report;
using jp.co.systembase.report.data;
using jp.co.systembase.report.renderer.gdi;
using jp.co.systembase.json;
using System.IO;
using PrjStaff.KyukaSyukkin;
using RenvaRel.YMD;

namespace PrjStaff.Print
{
    //
    // 休暇簿出力クラス
    //
    public class ClsStaffKyukaSyoriboHyousi : ClsReportBase<DataGridView>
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
            Dt.Columns.Add( "SyokuinNo" , typeof( string ) );
            Dt.Columns.Add( "SyokuMei" , typeof( string ) );
            Dt.Columns.Add( "SyokuinName" , typeof( string ) );
            // PrintDate is the only DateTime column, and the two single-grid overloads leave it
            // unset.
            Dt.Columns.Add( "PrintDate" , typeof( DateTime ) );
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

                // The ChkBox cell is read before the null test on cell 1, so its value must be
                // non-null for every grid row. A row passes unless that text is "False".
                if ( dgv.Rows[i].Cells[ "ChkBox" ].Value.ToString() != "False" && dgv.Rows[i].Cells[1].Value != null )
                {
                    // Cell 3 holds the staff number, cell 2 the post name and cell 4 the staff
                    // name.
                    dr[ "SyokuinNo" ] = dgv.Rows[i].Cells[ 3 ].Value.ToString();
                    dr[ "SyokuMei" ] = dgv.Rows[i].Cells[ 2 ].Value.ToString();
                    dr[ "SyokuinName" ] = dgv.Rows[i].Cells[ 4 ].Value.ToString();

                    Dt.Rows.Add( dr );
                    iRetCnt += 1;
                }
            }
            return iRetCnt;
        }
        //
        // 行追加
        //
        public int PrintRowsDataAddB( DataGridView dgv )
        {
            int iRetCnt = 0;
            // Grid rows 0 to 3 are taken with no check-box or null test, and a grid with fewer
            // than four rows makes Rows[iCnt] throw.
            for ( int iCnt = 0; iCnt < 4; iCnt++ )
            {
                DataRow dr = Dt.NewRow();
                dr[ "SyokuinNo" ] = dgv.Rows[ iCnt ].Cells[ 3 ].Value.ToString();
                dr[ "SyokuMei" ] = dgv.Rows[ iCnt ].Cells[ 2 ].Value.ToString();
                dr[ "SyokuinName" ] = dgv.Rows[ iCnt ].Cells[ 4 ].Value.ToString();

                Dt.Rows.Add( dr );
                iRetCnt += 1;
            }
            return iRetCnt;
        }
        //
        // 行追加
        //
        public int PrintRowsDataAdd( DataGridView dgv , System.Collections.ArrayList DatList )
        {
            int iRetCnt = 0;
            // Each grid row that passes the check adds six table rows, one per DatList entry 0 to
            // 5. The count returned is staff rows, not table rows: two such grid rows give twelve
            // table rows and a return of 2.
            for ( int iGyo = 0; iGyo < dgv.RowCount; iGyo++ )
            {
                if ( dgv.Rows[ iGyo ].Cells["ChkBox"].Value.ToString() != "False" && dgv.Rows[iGyo].Cells[1].Value != null )
                {
                    for ( int iMonth = 0; iMonth < 6; iMonth++ )
                    {
                        // DatList must hold at least six ClsSyukkinboDataList entries. Each item
                        // names its target column through strName, so those names must exist in
                        // Dt.
                        ClsSyukkinboDataList cList = (ClsSyukkinboDataList)DatList[ iMonth ];
                        DataRow dr = Dt.NewRow();
                        int iCol = 0;
                        foreach ( ClsSyukkinboData d in cList )
                        {
                            // The fourth item of each list is parsed as a DateTime and the others
                            // are stored as text. Text that does not parse throws out of the
                            // method.
                            if ( iCol == 3 )
                            {
                                dr[ d.strName ] = DateTime.Parse( d.strData );
                            }
                            else
                            {
                                dr[ d.strName ] = d.strData;
                            }
                            iCol++;
                        }
                        // These three values are written after the list items, so they replace any
                        // value an item set under the same names.
                        dr[ "SyokuinNo" ] = dgv.Rows[ iGyo ].Cells[ 3 ].Value.ToString();
                        dr[ "SyokuMei" ] = dgv.Rows[ iGyo ].Cells[ 2 ].Value.ToString();
                        dr[ "SyokuinName" ] = dgv.Rows[ iGyo ].Cells[ 4 ].Value.ToString();

                        Dt.Rows.Add( dr );
                    }
                    iRetCnt += 1;
                }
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
        public string ReportName { get; set; } = "休暇処理簿表紙.rrpt";
        //
        // 印刷実行
        //
        public void Exec( string strPath , string strSchhol , string strBaseday )
        {
            string strPrintFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report rpt = new Report( Json.Read( strPrintFileName ) );
                rpt.GlobalScope.Add( "G_Name" , strSchhol );
                // strBaseday is parsed into KijyunYMD, and an unreadable date ends in the error
                // box like any other failure here.
                rpt.GlobalScope.Add( "KijyunYMD" , DateTime.Parse( strBaseday ) );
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
