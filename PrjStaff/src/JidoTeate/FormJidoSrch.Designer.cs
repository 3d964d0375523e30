using System.Windows.Forms;
namespace PrjStaff.JidoTeate
{
    public partial class FormJidoSrch
    {

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormJidoSrch));
            this.dataGridViewEx2 = new RenvaRel.Ctl.DataGridViewEx();
            this.cMenuA = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuCellCopyA = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCellPasteA = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuEND = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuUpdateB = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalcA = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalcA06 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalcA10 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalcA02 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalcAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalcAll06 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalcAll10 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalcAll02 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintA = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuData = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDataGetA = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCsvSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCsvLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.CmdAllOn = new System.Windows.Forms.ToolStripStatusLabel();
            this.CmdAllOff = new System.Windows.Forms.ToolStripStatusLabel();
            this.WagoYear = new System.Windows.Forms.ToolStripStatusLabel();
            this.MenuNedoDown = new System.Windows.Forms.ToolStripStatusLabel();
            this.MenuNendoUp = new System.Windows.Forms.ToolStripStatusLabel();
            this.CmdFocusMove = new System.Windows.Forms.ToolStripStatusLabel();
            this.cMenuUmu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuCellCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCellPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuUmuA = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuUmuB = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx2)).BeginInit();
            this.cMenuA.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.cMenuUmu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewEx2
            // 
            this.dataGridViewEx2.AllowUserToAddRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            this.dataGridViewEx2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewEx2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx2.ContextMenuStrip = this.cMenuA;
            this.dataGridViewEx2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewEx2.Location = new System.Drawing.Point(0, 28);
            this.dataGridViewEx2.Name = "dataGridViewEx2";
            this.dataGridViewEx2.RowTemplate.Height = 21;
            this.dataGridViewEx2.Size = new System.Drawing.Size(1045, 529);
            this.dataGridViewEx2.TabIndex = 53;
            this.dataGridViewEx2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx2_CellClick);
            // 
            // cMenuA
            // 
            this.cMenuA.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCellCopyA,
            this.MenuCellPasteA});
            this.cMenuA.Name = "cMenuA";
            this.cMenuA.Size = new System.Drawing.Size(138, 48);
            // 
            // MenuCellCopyA
            // 
            this.MenuCellCopyA.Name = "MenuCellCopyA";
            this.MenuCellCopyA.Size = new System.Drawing.Size(137, 22);
            this.MenuCellCopyA.Text = "Cell コピー";
            this.MenuCellCopyA.Click += new System.EventHandler(this.MenuCellCopyA_Click);
            // 
            // MenuCellPasteA
            // 
            this.MenuCellPasteA.Name = "MenuCellPasteA";
            this.MenuCellPasteA.Size = new System.Drawing.Size(137, 22);
            this.MenuCellPasteA.Text = "Cell 貼り付け";
            this.MenuCellPasteA.Click += new System.EventHandler(this.MenuCellPasteA_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuEND,
            this.MenuUpdateB,
            this.MenuEdit,
            this.MenuCalc,
            this.MenuPrint,
            this.MenuData,
            this.MenuCSV});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1045, 28);
            this.menuStrip1.TabIndex = 72;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuEND
            // 
            this.MenuEND.Name = "MenuEND";
            this.MenuEND.Size = new System.Drawing.Size(53, 24);
            this.MenuEND.Text = "終了";
            this.MenuEND.Click += new System.EventHandler(this.MenuEND_Click);
            // 
            // MenuUpdateB
            // 
            this.MenuUpdateB.Name = "MenuUpdateB";
            this.MenuUpdateB.Size = new System.Drawing.Size(85, 24);
            this.MenuUpdateB.Text = "保存登録";
            this.MenuUpdateB.Click += new System.EventHandler(this.MenuUpdateB_Click);
            // 
            // MenuEdit
            // 
            this.MenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuEditDel});
            this.MenuEdit.Name = "MenuEdit";
            this.MenuEdit.Size = new System.Drawing.Size(53, 24);
            this.MenuEdit.Text = "編集";
            // 
            // MenuEditDel
            // 
            this.MenuEditDel.Name = "MenuEditDel";
            this.MenuEditDel.Size = new System.Drawing.Size(110, 24);
            this.MenuEditDel.Text = "削除";
            this.MenuEditDel.Click += new System.EventHandler(this.MenuEditDel_Click);
            // 
            // MenuCalc
            // 
            this.MenuCalc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCalcA,
            this.MenuCalcA06,
            this.MenuCalcA10,
            this.MenuCalcA02,
            this.MenuCalcAll,
            this.MenuCalcAll06,
            this.MenuCalcAll10,
            this.MenuCalcAll02});
            this.MenuCalc.Name = "MenuCalc";
            this.MenuCalc.Size = new System.Drawing.Size(53, 24);
            this.MenuCalc.Text = "計算";
            // 
            // MenuCalcA
            // 
            this.MenuCalcA.Name = "MenuCalcA";
            this.MenuCalcA.Size = new System.Drawing.Size(229, 24);
            this.MenuCalcA.Text = "選択項目のみ(1年)";
            this.MenuCalcA.Click += new System.EventHandler(this.MenuCalcA_Click);
            // 
            // MenuCalcA06
            // 
            this.MenuCalcA06.Name = "MenuCalcA06";
            this.MenuCalcA06.Size = new System.Drawing.Size(229, 24);
            this.MenuCalcA06.Text = "選択項目のみ(6月分)";
            this.MenuCalcA06.Click += new System.EventHandler(this.MenuCalcA06_Click);
            // 
            // MenuCalcA10
            // 
            this.MenuCalcA10.Name = "MenuCalcA10";
            this.MenuCalcA10.Size = new System.Drawing.Size(229, 24);
            this.MenuCalcA10.Text = "選択項目のみ(10月分)";
            this.MenuCalcA10.Click += new System.EventHandler(this.MenuCalcA10_Click);
            // 
            // MenuCalcA02
            // 
            this.MenuCalcA02.Name = "MenuCalcA02";
            this.MenuCalcA02.Size = new System.Drawing.Size(229, 24);
            this.MenuCalcA02.Text = "選択項目のみ(2月分)";
            this.MenuCalcA02.Click += new System.EventHandler(this.MenuCalcA02_Click);
            // 
            // MenuCalcAll
            // 
            this.MenuCalcAll.Name = "MenuCalcAll";
            this.MenuCalcAll.Size = new System.Drawing.Size(229, 24);
            this.MenuCalcAll.Text = "全項目(1年)";
            this.MenuCalcAll.Click += new System.EventHandler(this.MenuCalcAll_Click);
            // 
            // MenuCalcAll06
            // 
            this.MenuCalcAll06.Name = "MenuCalcAll06";
            this.MenuCalcAll06.Size = new System.Drawing.Size(229, 24);
            this.MenuCalcAll06.Text = "全項目(6月分)";
            this.MenuCalcAll06.Click += new System.EventHandler(this.MenuCalcAll06_Click);
            // 
            // MenuCalcAll10
            // 
            this.MenuCalcAll10.Name = "MenuCalcAll10";
            this.MenuCalcAll10.Size = new System.Drawing.Size(229, 24);
            this.MenuCalcAll10.Text = "全項目(10月分)";
            this.MenuCalcAll10.Click += new System.EventHandler(this.MenuCalcAll10_Click);
            // 
            // MenuCalcAll02
            // 
            this.MenuCalcAll02.Name = "MenuCalcAll02";
            this.MenuCalcAll02.Size = new System.Drawing.Size(229, 24);
            this.MenuCalcAll02.Text = "全項目(2月分)";
            this.MenuCalcAll02.Click += new System.EventHandler(this.MenuCalcAll02_Click);
            // 
            // MenuPrint
            // 
            this.MenuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuPrintA});
            this.MenuPrint.Name = "MenuPrint";
            this.MenuPrint.Size = new System.Drawing.Size(53, 24);
            this.MenuPrint.Text = "印刷";
            this.MenuPrint.Click += new System.EventHandler(this.MenuPrint_Click);
            // 
            // MenuPrintA
            // 
            this.MenuPrintA.Name = "MenuPrintA";
            this.MenuPrintA.Size = new System.Drawing.Size(126, 24);
            this.MenuPrintA.Text = "計算書";
            this.MenuPrintA.Click += new System.EventHandler(this.MenuPrintA_Click);
            // 
            // MenuData
            // 
            this.MenuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuDataGetA});
            this.MenuData.Name = "MenuData";
            this.MenuData.Size = new System.Drawing.Size(103, 24);
            this.MenuData.Text = "データの取得";
            this.MenuData.Click += new System.EventHandler(this.MenuData_Click);
            // 
            // MenuDataGetA
            // 
            this.MenuDataGetA.Name = "MenuDataGetA";
            this.MenuDataGetA.Size = new System.Drawing.Size(235, 24);
            this.MenuDataGetA.Text = "扶養台帳からデータ取得";
            this.MenuDataGetA.Click += new System.EventHandler(this.MenuDataGetA_Click);
            // 
            // MenuCSV
            // 
            this.MenuCSV.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCsvSave,
            this.MenuCsvLoad});
            this.MenuCSV.Name = "MenuCSV";
            this.MenuCSV.Size = new System.Drawing.Size(91, 24);
            this.MenuCSV.Text = "CSVデータ";
            this.MenuCSV.Visible = false;
            // 
            // MenuCsvSave
            // 
            this.MenuCsvSave.Name = "MenuCsvSave";
            this.MenuCsvSave.Size = new System.Drawing.Size(152, 24);
            this.MenuCsvSave.Text = "データ書出";
            this.MenuCsvSave.Click += new System.EventHandler(this.MenuCsvSave_Click);
            // 
            // MenuCsvLoad
            // 
            this.MenuCsvLoad.Name = "MenuCsvLoad";
            this.MenuCsvLoad.Size = new System.Drawing.Size(152, 24);
            this.MenuCsvLoad.Text = "データ読込";
            this.MenuCsvLoad.Click += new System.EventHandler(this.MenuCsvLoad_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CmdAllOn,
            this.CmdAllOff,
            this.WagoYear,
            this.MenuNedoDown,
            this.MenuNendoUp,
            this.CmdFocusMove});
            this.statusStrip1.Location = new System.Drawing.Point(0, 561);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1045, 25);
            this.statusStrip1.TabIndex = 73;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // CmdAllOn
            // 
            this.CmdAllOn.Name = "CmdAllOn";
            this.CmdAllOn.Size = new System.Drawing.Size(57, 20);
            this.CmdAllOn.Text = "全選択";
            this.CmdAllOn.Click += new System.EventHandler(this.CmdAllOn_Click);
            // 
            // CmdAllOff
            // 
            this.CmdAllOff.Name = "CmdAllOff";
            this.CmdAllOff.Size = new System.Drawing.Size(57, 20);
            this.CmdAllOff.Text = "全解除";
            this.CmdAllOff.Click += new System.EventHandler(this.CmdAllOff_Click);
            // 
            // WagoYear
            // 
            this.WagoYear.Name = "WagoYear";
            this.WagoYear.Size = new System.Drawing.Size(73, 20);
            this.WagoYear.Text = "平成年度";
            // 
            // MenuNedoDown
            // 
            this.MenuNedoDown.Name = "MenuNedoDown";
            this.MenuNedoDown.Size = new System.Drawing.Size(19, 20);
            this.MenuNedoDown.Text = "▼";
            this.MenuNedoDown.Click += new System.EventHandler(this.MenuNedoDown_Click);
            // 
            // MenuNendoUp
            // 
            this.MenuNendoUp.Name = "MenuNendoUp";
            this.MenuNendoUp.Size = new System.Drawing.Size(19, 20);
            this.MenuNendoUp.Text = "▲";
            this.MenuNendoUp.Click += new System.EventHandler(this.MenuNendoUp_Click);
            // 
            // CmdFocusMove
            // 
            this.CmdFocusMove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CmdFocusMove.Name = "CmdFocusMove";
            this.CmdFocusMove.Size = new System.Drawing.Size(25, 20);
            this.CmdFocusMove.Text = "→";
            this.CmdFocusMove.Click += new System.EventHandler(this.CmdFocusMove_Click);
            // 
            // cMenuUmu
            // 
            this.cMenuUmu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCellCopy,
            this.MenuCellPaste,
            this.cMenuUmuA,
            this.cMenuUmuB});
            this.cMenuUmu.Name = "cMenuA";
            this.cMenuUmu.Size = new System.Drawing.Size(138, 92);
            // 
            // MenuCellCopy
            // 
            this.MenuCellCopy.Name = "MenuCellCopy";
            this.MenuCellCopy.Size = new System.Drawing.Size(137, 22);
            this.MenuCellCopy.Text = "Cell コピー";
            this.MenuCellCopy.Click += new System.EventHandler(this.MenuCellCopy_Click);
            // 
            // MenuCellPaste
            // 
            this.MenuCellPaste.Name = "MenuCellPaste";
            this.MenuCellPaste.Size = new System.Drawing.Size(137, 22);
            this.MenuCellPaste.Text = "Cell 貼り付け";
            this.MenuCellPaste.Click += new System.EventHandler(this.MenuCellPaste_Click);
            // 
            // cMenuUmuA
            // 
            this.cMenuUmuA.Name = "cMenuUmuA";
            this.cMenuUmuA.Size = new System.Drawing.Size(137, 22);
            this.cMenuUmuA.Text = "無";
            this.cMenuUmuA.Click += new System.EventHandler(this.cMenuUmuA_Click);
            // 
            // cMenuUmuB
            // 
            this.cMenuUmuB.Name = "cMenuUmuB";
            this.cMenuUmuB.Size = new System.Drawing.Size(137, 22);
            this.cMenuUmuB.Text = "有";
            this.cMenuUmuB.Click += new System.EventHandler(this.cMenuUmuB_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormJidoSrch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1045, 586);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dataGridViewEx2);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormJidoSrch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "児童手当計算";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormJidoSrch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx2)).EndInit();
            this.cMenuA.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cMenuUmu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private RenvaRel.Ctl.DataGridViewEx dataGridViewEx2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private ToolStripMenuItem MenuEND;
        private ToolStripMenuItem MenuUpdateB;
        private ToolStripMenuItem MenuCalc;
        private ToolStripMenuItem MenuCalcA;
        private ToolStripMenuItem MenuCalcAll;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel WagoYear;
        private ContextMenuStrip cMenuUmu;
        private ToolStripMenuItem cMenuUmuA;
        private ToolStripMenuItem cMenuUmuB;
        private ToolStripMenuItem MenuCellCopy;
        private ToolStripMenuItem MenuCellPaste;
        private ContextMenuStrip cMenuA;
        private ToolStripMenuItem MenuCellCopyA;
        private ToolStripMenuItem MenuCellPasteA;
        private ToolStripMenuItem MenuPrint;
        private ToolStripMenuItem MenuPrintA;
        private ToolStripMenuItem MenuData;
        private ToolStripMenuItem MenuDataGetA;
        private ToolStripStatusLabel MenuNedoDown;
        private ToolStripStatusLabel MenuNendoUp;
        private ToolStripMenuItem MenuCalcA06;
        private ToolStripMenuItem MenuCalcA10;
        private ToolStripMenuItem MenuCalcA02;
        private ToolStripMenuItem MenuCalcAll06;
        private ToolStripMenuItem MenuCalcAll10;
        private ToolStripMenuItem MenuCalcAll02;
        private ToolStripStatusLabel CmdAllOn;
        private ToolStripStatusLabel CmdAllOff;
        private ToolStripMenuItem MenuEdit;
        private ToolStripMenuItem MenuEditDel;
        private ToolStripStatusLabel CmdFocusMove;
        private ToolStripMenuItem MenuCSV;
        private ToolStripMenuItem MenuCsvSave;
        private ToolStripMenuItem MenuCsvLoad;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
    }
}
