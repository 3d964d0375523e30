/*
 * Prints an age listing of staff dependents. Grid rows that pass a check are copied into a
 * seven-column string table with a running number and a birth date converted by cWagoList. Exec
 * fills a fixed report definition from that table and shows a modal preview. The columns must be
 * set up before rows are added, and rows build up across calls until RowsClear.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jp.co.systembase.report;
using jp.co.systembase.report.data;
using jp.co.systembase.report.renderer.gdi;
using System.IO;
using jp.co.systembase.json;
using RenvaRel.YMD;

namespace PrjStaff.Print
{
    //
    // 職員扶養者印刷クラス
    //
    public class ClsStaffFuyoPrintAge : ClsReportBase<DataGridView>
    {
        DataTable Dt = new DataTable();
        /// <summary>
        /// Init is called on it at the start of each PrintRowsDataAdd, so every conversion follows
        /// a fresh initialisation.
        /// </summary>
        ClsWagoBList cWagoList = new ClsWagoBList();
        //
        // テーブルカラム追加
        //
        public void DataTableColumnsAdd()
        {
            Dt.Columns.Clear();
            //
            // カラム追加
            //
            Dt.Columns.Add( "No", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SyokuinNo", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "SyokuinName", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "HifuyousyaName", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "BirthdayYMDCast", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "Nenrei", Type.GetType( "System.String" ) );
            Dt.Columns.Add( "Zokugara", Type.GetType( "System.String" ) );
        }
        //
        // 行追加
        //
        public int PrintRowsDataAdd( DataGridView dgv )
        {
            cWagoList.Init();
            int iRetCnt = 0;
            for ( int i = 0; i < dgv.RowCount; i++ )
            {
                DataRow dr = Dt.NewRow();

                // The second cell is tested for null first, and only then is the text of the cell
                // at index 23 compared with "False".
                if ( dgv.Rows[i].Cells[1].Value != null && dgv.Rows[i].Cells[23].Value.ToString() != "False" )
                {
                    // Because iRetCnt is the source, the first added row is "1" and the next is
                    // "2", while a second call starts again at "1".
                    dr[ "No" ] = ( iRetCnt + 1 ).ToString();
                    // Cell 2 supplies the staff number and cell 1 the name, the reverse of their
                    // order in the grid.
                    dr[ "SyokuinNo" ] = dgv.Rows[i].Cells[2].Value.ToString();
                    dr[ "SyokuinName" ] = dgv.Rows[i].Cells[1].Value.ToString();
                    dr[ "HifuyousyaName" ] = dgv.Rows[i].Cells[4].Value.ToString();
                    // Only the converted birth date reaches the table. Nenrei is copied from cell
                    // 9 as given, not computed.
                    string strBirth = dgv.Rows[i].Cells[6].Value.ToString();
                    dr[ "BirthdayYMDCast" ] = cWagoList.GetWago( strBirth );
                    dr[ "Nenrei" ] = dgv.Rows[i].Cells[9].Value.ToString();
                    dr[ "Zokugara" ] = dgv.Rows[i].Cells[8].Value.ToString();

                    Dt.Rows.Add( dr );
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
        public string ReportName { get; } = "扶養者年齢一覧.rrpt";
        //
        // 印刷実行
        //
        public void Exec( string strPath )
        {
            // ReportName is read-only, which fixes the definition path under the report folder of
            // strPath.
            string strPrintFileName = Path.Combine(strPath, "report", ReportName);

            try
            {
                Report rpt = new Report( Json.Read( strPrintFileName ) );
                rpt.Fill( new ReportDataSource( getPrintData() ) );
                Form frm = new FmPrintPreview( new Printer( rpt.GetPages() ) );
                frm.ShowDialog();
                // Any exception thrown before this point is caught and shown with its message in
                // an error box.
                frm.Dispose();
            }
            catch( Exception e1 )
            {
                MessageBox.Show( " 印刷中にエラーが発生しました。 " + e1.Message , "印刷エラー" , MessageBoxButtons.OK , MessageBoxIcon.Error );
            }
        }
    }
}
