namespace PrjStaff.Search
{
    partial class FormSrchStaff
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSrchStaff));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.CmdAllON = new System.Windows.Forms.ToolStripStatusLabel();
            this.CmdAllOFF = new System.Windows.Forms.ToolStripStatusLabel();
            this.Nendo = new System.Windows.Forms.ToolStripStatusLabel();
            this.NendoUp = new System.Windows.Forms.ToolStripStatusLabel();
            this.NendoDown = new System.Windows.Forms.ToolStripStatusLabel();
            this.CalcNen = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.CmdFocusMove = new System.Windows.Forms.ToolStripStatusLabel();
            this.CalcNenrei = new System.Windows.Forms.ToolStripStatusLabel();
            this.UpDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuEND = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuUpdateB = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDayInput = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuReNo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSerch = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSrchNenrei = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSrchYM = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSrchKinmuYear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSrchGenzaikoYear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSrchClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuChkSyokuinNo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSrchSyokuinNo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalcDay = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalcDayB = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalcKurikosiA = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCalcKurikosiB = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintC = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintCA = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintCB = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintCC = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintDKinmuReportB = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintDKinmuReport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintA = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaff = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffKyouka = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffClass = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffYoran = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffYoranGakka = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffGenko = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffAgeEtc = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStaffSyokuinNo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStaffKinzoku = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStaffNenrei = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStaffZaikou = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStaffPrintE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffKyoukaE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffClassE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffYoranE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffYoranGakkaE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffAddressE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffGenkoE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintStaffAgeEtcE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStaffSyokuinNoE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuKinmu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuKinmuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintB = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintFuyoA = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintFuyoAge = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuGetKurikosi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrintD = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSort = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSortSyokuCdNo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCsvSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCsvLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEldeniaCsvLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cMenuA = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuCellCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCellPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuRefAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditB = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuUmu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuUmuA = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuUmuB = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuKatei = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuKateiA = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuKateiB = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuKateiC = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuKateiD = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuKateiE = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuKateiF = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuKateiG = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuKateiH = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuKateiI = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuKateiJ = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuKateiK = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewEx1 = new RenvaRel.Ctl.DataGridViewEx();
            this.dataGridViewEx2 = new RenvaRel.Ctl.DataGridViewEx();
            this.dgvEx1 = new RenvaRel.DgvLib.DgvEx();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.cMenuA.SuspendLayout();
            this.cMenuUmu.SuspendLayout();
            this.cMenuKatei.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Wheat;
            this.statusStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CmdAllON,
            this.CmdAllOFF,
            this.Nendo,
            this.NendoUp,
            this.NendoDown,
            this.CalcNen,
            this.toolStripStatusLabel1,
            this.CmdFocusMove,
            this.CalcNenrei,
            this.UpDate});
            this.statusStrip1.Location = new System.Drawing.Point(0, 606);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 21, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1075, 25);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // CmdAllON
            // 
            this.CmdAllON.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.CmdAllON.Name = "CmdAllON";
            this.CmdAllON.Size = new System.Drawing.Size(57, 20);
            this.CmdAllON.Text = "全選択";
            this.CmdAllON.Click += new System.EventHandler(this.CmdAllON_Click);
            // 
            // CmdAllOFF
            // 
            this.CmdAllOFF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.CmdAllOFF.Name = "CmdAllOFF";
            this.CmdAllOFF.Size = new System.Drawing.Size(57, 20);
            this.CmdAllOFF.Text = "全解除";
            this.CmdAllOFF.Click += new System.EventHandler(this.CmdAllOFF_Click);
            // 
            // Nendo
            // 
            this.Nendo.Name = "Nendo";
            this.Nendo.Size = new System.Drawing.Size(89, 20);
            this.Nendo.Text = "平成・・年度";
            // 
            // NendoUp
            // 
            this.NendoUp.Name = "NendoUp";
            this.NendoUp.Size = new System.Drawing.Size(19, 20);
            this.NendoUp.Text = "▲";
            this.NendoUp.Click += new System.EventHandler(this.NendoUp_Click);
            // 
            // NendoDown
            // 
            this.NendoDown.Name = "NendoDown";
            this.NendoDown.Size = new System.Drawing.Size(19, 20);
            this.NendoDown.Text = "▼";
            this.NendoDown.Click += new System.EventHandler(this.NendoDown_Click);
            // 
            // CalcNen
            // 
            this.CalcNen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CalcNen.Name = "CalcNen";
            this.CalcNen.Size = new System.Drawing.Size(73, 20);
            this.CalcNen.Text = "年数計算";
            this.CalcNen.Visible = false;
            this.CalcNen.Click += new System.EventHandler(this.CalcNen_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 20);
            this.toolStripStatusLabel1.Text = "WagoYMD";
            // 
            // CmdFocusMove
            // 
            this.CmdFocusMove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CmdFocusMove.Name = "CmdFocusMove";
            this.CmdFocusMove.Size = new System.Drawing.Size(25, 20);
            this.CmdFocusMove.Text = "→";
            this.CmdFocusMove.Click += new System.EventHandler(this.CmdFocusMove_Click);
            // 
            // CalcNenrei
            // 
            this.CalcNenrei.Name = "CalcNenrei";
            this.CalcNenrei.Size = new System.Drawing.Size(0, 20);
            // 
            // UpDate
            // 
            this.UpDate.Name = "UpDate";
            this.UpDate.Size = new System.Drawing.Size(0, 20);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuEND,
            this.MenuUpdateB,
            this.MenuEdit,
            this.MenuSerch,
            this.MenuCalc,
            this.MenuPrintC,
            this.MenuPrintA,
            this.MenuPrintE,
            this.MenuKinmu,
            this.MenuPrintB,
            this.MenuGetKurikosi,
            this.MenuPrintD,
            this.MenuSort,
            this.MenuCsv});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.menuStrip1.Size = new System.Drawing.Size(1075, 30);
            this.menuStrip1.TabIndex = 1;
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
            this.MenuEditAdd,
            this.MenuDayInput,
            this.MenuEditEdit,
            this.MenuEditDel,
            this.MenuReNo});
            this.MenuEdit.Name = "MenuEdit";
            this.MenuEdit.Size = new System.Drawing.Size(53, 24);
            this.MenuEdit.Text = "編集";
            // 
            // MenuEditAdd
            // 
            this.MenuEditAdd.Name = "MenuEditAdd";
            this.MenuEditAdd.Size = new System.Drawing.Size(245, 24);
            this.MenuEditAdd.Text = "参照追加登録";
            this.MenuEditAdd.Visible = false;
            this.MenuEditAdd.Click += new System.EventHandler(this.MenuEditAdd_Click);
            // 
            // MenuDayInput
            // 
            this.MenuDayInput.Name = "MenuDayInput";
            this.MenuDayInput.Size = new System.Drawing.Size(245, 24);
            this.MenuDayInput.Text = "出勤すべき日数一括入力";
            this.MenuDayInput.Visible = false;
            this.MenuDayInput.Click += new System.EventHandler(this.MenuDayInput_Click);
            // 
            // MenuEditEdit
            // 
            this.MenuEditEdit.Name = "MenuEditEdit";
            this.MenuEditEdit.Size = new System.Drawing.Size(245, 24);
            this.MenuEditEdit.Text = "修正";
            this.MenuEditEdit.Click += new System.EventHandler(this.MenuEditEdit_Click);
            // 
            // MenuEditDel
            // 
            this.MenuEditDel.Name = "MenuEditDel";
            this.MenuEditDel.Size = new System.Drawing.Size(245, 24);
            this.MenuEditDel.Text = "削除";
            this.MenuEditDel.Click += new System.EventHandler(this.MenuEditDel_Click);
            // 
            // MenuReNo
            // 
            this.MenuReNo.Name = "MenuReNo";
            this.MenuReNo.Size = new System.Drawing.Size(245, 24);
            this.MenuReNo.Text = "再番号";
            this.MenuReNo.Visible = false;
            this.MenuReNo.Click += new System.EventHandler(this.MenuReNo_Click);
            // 
            // MenuSerch
            // 
            this.MenuSerch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSrchNenrei,
            this.MenuSrchYM,
            this.MenuSrchKinmuYear,
            this.MenuSrchGenzaikoYear,
            this.MenuSrchClear,
            this.MenuChkSyokuinNo,
            this.MenuSrchSyokuinNo});
            this.MenuSerch.Name = "MenuSerch";
            this.MenuSerch.Size = new System.Drawing.Size(53, 24);
            this.MenuSerch.Text = "検索";
            // 
            // MenuSrchNenrei
            // 
            this.MenuSrchNenrei.Name = "MenuSrchNenrei";
            this.MenuSrchNenrei.Size = new System.Drawing.Size(234, 24);
            this.MenuSrchNenrei.Text = "年齢";
            this.MenuSrchNenrei.Click += new System.EventHandler(this.MenuSrchNenrei_Click);
            // 
            // MenuSrchYM
            // 
            this.MenuSrchYM.Name = "MenuSrchYM";
            this.MenuSrchYM.Size = new System.Drawing.Size(234, 24);
            this.MenuSrchYM.Text = "年月";
            this.MenuSrchYM.Click += new System.EventHandler(this.MenuSrchYM_Click);
            // 
            // MenuSrchKinmuYear
            // 
            this.MenuSrchKinmuYear.Name = "MenuSrchKinmuYear";
            this.MenuSrchKinmuYear.Size = new System.Drawing.Size(234, 24);
            this.MenuSrchKinmuYear.Text = "勤務年数";
            this.MenuSrchKinmuYear.Click += new System.EventHandler(this.MenuSrchKinmuYear_Click);
            // 
            // MenuSrchGenzaikoYear
            // 
            this.MenuSrchGenzaikoYear.Name = "MenuSrchGenzaikoYear";
            this.MenuSrchGenzaikoYear.Size = new System.Drawing.Size(234, 24);
            this.MenuSrchGenzaikoYear.Text = "現在校勤務年数";
            this.MenuSrchGenzaikoYear.Click += new System.EventHandler(this.MenuSrchGenzaikoYear_Click);
            // 
            // MenuSrchClear
            // 
            this.MenuSrchClear.Name = "MenuSrchClear";
            this.MenuSrchClear.Size = new System.Drawing.Size(234, 24);
            this.MenuSrchClear.Text = "条件クリア";
            this.MenuSrchClear.Click += new System.EventHandler(this.MenuSrchClear_Click);
            // 
            // MenuChkSyokuinNo
            // 
            this.MenuChkSyokuinNo.Name = "MenuChkSyokuinNo";
            this.MenuChkSyokuinNo.Size = new System.Drawing.Size(234, 24);
            this.MenuChkSyokuinNo.Text = "職員台帳データとの照会";
            this.MenuChkSyokuinNo.Visible = false;
            this.MenuChkSyokuinNo.Click += new System.EventHandler(this.MenuChkSyokuinNo_Click);
            // 
            // MenuSrchSyokuinNo
            // 
            this.MenuSrchSyokuinNo.Name = "MenuSrchSyokuinNo";
            this.MenuSrchSyokuinNo.Size = new System.Drawing.Size(234, 24);
            this.MenuSrchSyokuinNo.Text = "職員番号";
            this.MenuSrchSyokuinNo.Visible = false;
            this.MenuSrchSyokuinNo.Click += new System.EventHandler(this.MenuSrchSyokuinNo_Click);
            // 
            // MenuCalc
            // 
            this.MenuCalc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCalcDay,
            this.MenuCalcDayB,
            this.MenuCalcKurikosiA,
            this.MenuCalcKurikosiB});
            this.MenuCalc.Name = "MenuCalc";
            this.MenuCalc.Size = new System.Drawing.Size(53, 24);
            this.MenuCalc.Text = "計算";
            // 
            // MenuCalcDay
            // 
            this.MenuCalcDay.Name = "MenuCalcDay";
            this.MenuCalcDay.Size = new System.Drawing.Size(243, 24);
            this.MenuCalcDay.Text = "年齢など(基準日指定)";
            this.MenuCalcDay.Click += new System.EventHandler(this.MenuCalcDay_Click);
            // 
            // MenuCalcDayB
            // 
            this.MenuCalcDayB.Name = "MenuCalcDayB";
            this.MenuCalcDayB.Size = new System.Drawing.Size(243, 24);
            this.MenuCalcDayB.Text = "年齢など(本日基準)";
            this.MenuCalcDayB.Click += new System.EventHandler(this.MenuCalcDayB_Click);
            // 
            // MenuCalcKurikosiA
            // 
            this.MenuCalcKurikosiA.Name = "MenuCalcKurikosiA";
            this.MenuCalcKurikosiA.Size = new System.Drawing.Size(243, 24);
            this.MenuCalcKurikosiA.Text = "繰越日数(全項目)";
            this.MenuCalcKurikosiA.Visible = false;
            this.MenuCalcKurikosiA.Click += new System.EventHandler(this.MenuCalcKurikosiA_Click);
            // 
            // MenuCalcKurikosiB
            // 
            this.MenuCalcKurikosiB.Name = "MenuCalcKurikosiB";
            this.MenuCalcKurikosiB.Size = new System.Drawing.Size(243, 24);
            this.MenuCalcKurikosiB.Text = "繰越日数(選択項目のみ)";
            this.MenuCalcKurikosiB.Visible = false;
            this.MenuCalcKurikosiB.Click += new System.EventHandler(this.MenuCalcKurikosiB_Click);
            // 
            // MenuPrintC
            // 
            this.MenuPrintC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuPrintCA,
            this.MenuPrintCB,
            this.MenuPrintCC,
            this.MenuPrintDKinmuReportB,
            this.MenuPrintDKinmuReport});
            this.MenuPrintC.Name = "MenuPrintC";
            this.MenuPrintC.Size = new System.Drawing.Size(53, 24);
            this.MenuPrintC.Text = "印刷";
            // 
            // MenuPrintCA
            // 
            this.MenuPrintCA.Name = "MenuPrintCA";
            this.MenuPrintCA.Size = new System.Drawing.Size(320, 24);
            this.MenuPrintCA.Text = "年次休暇繰越一覧";
            this.MenuPrintCA.Click += new System.EventHandler(this.MenuPrintCA_Click);
            // 
            // MenuPrintCB
            // 
            this.MenuPrintCB.Name = "MenuPrintCB";
            this.MenuPrintCB.Size = new System.Drawing.Size(320, 24);
            this.MenuPrintCB.Text = "年次休暇繰越整理簿";
            this.MenuPrintCB.Click += new System.EventHandler(this.MenuPrintCB_Click);
            // 
            // MenuPrintCC
            // 
            this.MenuPrintCC.Name = "MenuPrintCC";
            this.MenuPrintCC.Size = new System.Drawing.Size(320, 24);
            this.MenuPrintCC.Text = "年次休暇繰越整理簿_異動用";
            this.MenuPrintCC.Click += new System.EventHandler(this.MenuPrintCC_Click);
            // 
            // MenuPrintDKinmuReportB
            // 
            this.MenuPrintDKinmuReportB.Name = "MenuPrintDKinmuReportB";
            this.MenuPrintDKinmuReportB.Size = new System.Drawing.Size(320, 24);
            this.MenuPrintDKinmuReportB.Text = "勤務状況報告書";
            this.MenuPrintDKinmuReportB.Visible = false;
            this.MenuPrintDKinmuReportB.Click += new System.EventHandler(this.MenuPrintDKinmuReportB_Click);
            // 
            // MenuPrintDKinmuReport
            // 
            this.MenuPrintDKinmuReport.Name = "MenuPrintDKinmuReport";
            this.MenuPrintDKinmuReport.Size = new System.Drawing.Size(320, 24);
            this.MenuPrintDKinmuReport.Text = "勤務状況報告書(チェックボックス参照)";
            this.MenuPrintDKinmuReport.Visible = false;
            this.MenuPrintDKinmuReport.Click += new System.EventHandler(this.MenuPrintDKinmuReport_Click);
            // 
            // MenuPrintA
            // 
            this.MenuPrintA.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuPrintStaff,
            this.MenuPrintStaffKyouka,
            this.MenuPrintStaffClass,
            this.MenuPrintStaffYoran,
            this.MenuPrintStaffYoranGakka,
            this.MenuPrintStaffAddress,
            this.MenuPrintStaffGenko,
            this.MenuPrintStaffAgeEtc});
            this.MenuPrintA.Name = "MenuPrintA";
            this.MenuPrintA.Size = new System.Drawing.Size(53, 24);
            this.MenuPrintA.Text = "印刷";
            this.MenuPrintA.Visible = false;
            // 
            // MenuPrintStaff
            // 
            this.MenuPrintStaff.Name = "MenuPrintStaff";
            this.MenuPrintStaff.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaff.Text = "職員名票(職員番号)";
            this.MenuPrintStaff.Click += new System.EventHandler(this.MenuPrintStaff_Click);
            // 
            // MenuPrintStaffKyouka
            // 
            this.MenuPrintStaffKyouka.Name = "MenuPrintStaffKyouka";
            this.MenuPrintStaffKyouka.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffKyouka.Text = "職員名票(教科)";
            this.MenuPrintStaffKyouka.Click += new System.EventHandler(this.MenuPrintStaffKyouka_Click);
            // 
            // MenuPrintStaffClass
            // 
            this.MenuPrintStaffClass.Name = "MenuPrintStaffClass";
            this.MenuPrintStaffClass.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffClass.Text = "クラス担任票";
            this.MenuPrintStaffClass.Click += new System.EventHandler(this.MenuPrintStaffClass_Click);
            // 
            // MenuPrintStaffYoran
            // 
            this.MenuPrintStaffYoran.Name = "MenuPrintStaffYoran";
            this.MenuPrintStaffYoran.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffYoran.Text = "学校要覧(職員順)";
            this.MenuPrintStaffYoran.Click += new System.EventHandler(this.MenuPrintStaffYoran_Click);
            // 
            // MenuPrintStaffYoranGakka
            // 
            this.MenuPrintStaffYoranGakka.Name = "MenuPrintStaffYoranGakka";
            this.MenuPrintStaffYoranGakka.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffYoranGakka.Text = "学校要覧(学科順)";
            this.MenuPrintStaffYoranGakka.Click += new System.EventHandler(this.MenuPrintStaffYoranGakka_Click);
            // 
            // MenuPrintStaffAddress
            // 
            this.MenuPrintStaffAddress.Name = "MenuPrintStaffAddress";
            this.MenuPrintStaffAddress.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffAddress.Text = "職員住所録";
            this.MenuPrintStaffAddress.Click += new System.EventHandler(this.MenuPrintStaffAddress_Click);
            // 
            // MenuPrintStaffGenko
            // 
            this.MenuPrintStaffGenko.Name = "MenuPrintStaffGenko";
            this.MenuPrintStaffGenko.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffGenko.Text = "職員録";
            this.MenuPrintStaffGenko.Click += new System.EventHandler(this.MenuPrintStaffGenko_Click);
            // 
            // MenuPrintStaffAgeEtc
            // 
            this.MenuPrintStaffAgeEtc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuStaffSyokuinNo,
            this.MenuStaffKinzoku,
            this.MenuStaffNenrei,
            this.MenuStaffZaikou});
            this.MenuPrintStaffAgeEtc.Name = "MenuPrintStaffAgeEtc";
            this.MenuPrintStaffAgeEtc.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffAgeEtc.Text = "職員年齢など";
            // 
            // MenuStaffSyokuinNo
            // 
            this.MenuStaffSyokuinNo.Name = "MenuStaffSyokuinNo";
            this.MenuStaffSyokuinNo.Size = new System.Drawing.Size(174, 24);
            this.MenuStaffSyokuinNo.Text = "職員番号順";
            this.MenuStaffSyokuinNo.Click += new System.EventHandler(this.MenuStaffSyokuinNo_Click);
            // 
            // MenuStaffKinzoku
            // 
            this.MenuStaffKinzoku.Name = "MenuStaffKinzoku";
            this.MenuStaffKinzoku.Size = new System.Drawing.Size(174, 24);
            this.MenuStaffKinzoku.Text = "勤続年数順";
            this.MenuStaffKinzoku.Click += new System.EventHandler(this.MenuStaffKinzoku_Click);
            // 
            // MenuStaffNenrei
            // 
            this.MenuStaffNenrei.Name = "MenuStaffNenrei";
            this.MenuStaffNenrei.Size = new System.Drawing.Size(174, 24);
            this.MenuStaffNenrei.Text = "年齢順";
            this.MenuStaffNenrei.Click += new System.EventHandler(this.MenuStaffNenrei_Click);
            // 
            // MenuStaffZaikou
            // 
            this.MenuStaffZaikou.Name = "MenuStaffZaikou";
            this.MenuStaffZaikou.Size = new System.Drawing.Size(174, 24);
            this.MenuStaffZaikou.Text = "現在校年数順";
            this.MenuStaffZaikou.Click += new System.EventHandler(this.MenuStaffZaikou_Click);
            // 
            // MenuPrintE
            // 
            this.MenuPrintE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuStaffPrintE,
            this.MenuPrintStaffKyoukaE,
            this.MenuPrintStaffClassE,
            this.MenuPrintStaffYoranE,
            this.MenuPrintStaffYoranGakkaE,
            this.MenuPrintStaffAddressE,
            this.MenuPrintStaffGenkoE,
            this.MenuPrintStaffAgeEtcE});
            this.MenuPrintE.Name = "MenuPrintE";
            this.MenuPrintE.Size = new System.Drawing.Size(127, 24);
            this.MenuPrintE.Text = "印刷(管理職順)";
            // 
            // MenuStaffPrintE
            // 
            this.MenuStaffPrintE.Name = "MenuStaffPrintE";
            this.MenuStaffPrintE.Size = new System.Drawing.Size(216, 24);
            this.MenuStaffPrintE.Text = "職員名票(職員番号)";
            this.MenuStaffPrintE.Click += new System.EventHandler(this.MenuStaffPrintE_Click);
            // 
            // MenuPrintStaffKyoukaE
            // 
            this.MenuPrintStaffKyoukaE.Name = "MenuPrintStaffKyoukaE";
            this.MenuPrintStaffKyoukaE.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffKyoukaE.Text = "職員名票(教科)";
            this.MenuPrintStaffKyoukaE.Click += new System.EventHandler(this.MenuPrintStaffKyoukaE_Click);
            // 
            // MenuPrintStaffClassE
            // 
            this.MenuPrintStaffClassE.Name = "MenuPrintStaffClassE";
            this.MenuPrintStaffClassE.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffClassE.Text = "クラス担任票";
            this.MenuPrintStaffClassE.Visible = false;
            this.MenuPrintStaffClassE.Click += new System.EventHandler(this.MenuPrintStaffClassE_Click);
            // 
            // MenuPrintStaffYoranE
            // 
            this.MenuPrintStaffYoranE.Name = "MenuPrintStaffYoranE";
            this.MenuPrintStaffYoranE.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffYoranE.Text = "学校要覧(職員順)";
            this.MenuPrintStaffYoranE.Click += new System.EventHandler(this.MenuPrintStaffYoranE_Click);
            // 
            // MenuPrintStaffYoranGakkaE
            // 
            this.MenuPrintStaffYoranGakkaE.Name = "MenuPrintStaffYoranGakkaE";
            this.MenuPrintStaffYoranGakkaE.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffYoranGakkaE.Text = "学校要覧(学科順)";
            this.MenuPrintStaffYoranGakkaE.Click += new System.EventHandler(this.MenuPrintStaffYoranGakkaE_Click);
            // 
            // MenuPrintStaffAddressE
            // 
            this.MenuPrintStaffAddressE.Name = "MenuPrintStaffAddressE";
            this.MenuPrintStaffAddressE.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffAddressE.Text = "職員住所録";
            this.MenuPrintStaffAddressE.Click += new System.EventHandler(this.MenuPrintStaffAddressE_Click);
            // 
            // MenuPrintStaffGenkoE
            // 
            this.MenuPrintStaffGenkoE.Name = "MenuPrintStaffGenkoE";
            this.MenuPrintStaffGenkoE.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffGenkoE.Text = "職員録";
            this.MenuPrintStaffGenkoE.Click += new System.EventHandler(this.MenuPrintStaffGenkoE_Click);
            // 
            // MenuPrintStaffAgeEtcE
            // 
            this.MenuPrintStaffAgeEtcE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuStaffSyokuinNoE});
            this.MenuPrintStaffAgeEtcE.Name = "MenuPrintStaffAgeEtcE";
            this.MenuPrintStaffAgeEtcE.Size = new System.Drawing.Size(216, 24);
            this.MenuPrintStaffAgeEtcE.Text = "職員年齢など";
            this.MenuPrintStaffAgeEtcE.Visible = false;
            this.MenuPrintStaffAgeEtcE.Click += new System.EventHandler(this.MenuPrintStaffAgeEtcE_Click);
            // 
            // MenuStaffSyokuinNoE
            // 
            this.MenuStaffSyokuinNoE.Name = "MenuStaffSyokuinNoE";
            this.MenuStaffSyokuinNoE.Size = new System.Drawing.Size(158, 24);
            this.MenuStaffSyokuinNoE.Text = "職員番号順";
            this.MenuStaffSyokuinNoE.Click += new System.EventHandler(this.MenuStaffSyokuinNoE_Click);
            // 
            // MenuKinmu
            // 
            this.MenuKinmu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuKinmuAdd});
            this.MenuKinmu.Name = "MenuKinmu";
            this.MenuKinmu.Size = new System.Drawing.Size(117, 24);
            this.MenuKinmu.Text = "勤務状況関係";
            this.MenuKinmu.Visible = false;
            // 
            // MenuKinmuAdd
            // 
            this.MenuKinmuAdd.Name = "MenuKinmuAdd";
            this.MenuKinmuAdd.Size = new System.Drawing.Size(174, 24);
            this.MenuKinmuAdd.Text = "年月追加登録";
            this.MenuKinmuAdd.Click += new System.EventHandler(this.MenuKinmuAdd_Click);
            // 
            // MenuPrintB
            // 
            this.MenuPrintB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuPrintFuyoA,
            this.MenuPrintFuyoAge});
            this.MenuPrintB.Name = "MenuPrintB";
            this.MenuPrintB.Size = new System.Drawing.Size(53, 24);
            this.MenuPrintB.Text = "印刷";
            this.MenuPrintB.Visible = false;
            // 
            // MenuPrintFuyoA
            // 
            this.MenuPrintFuyoA.Name = "MenuPrintFuyoA";
            this.MenuPrintFuyoA.Size = new System.Drawing.Size(264, 24);
            this.MenuPrintFuyoA.Text = "被扶養者一覧(職員番号順)";
            this.MenuPrintFuyoA.Click += new System.EventHandler(this.MenuPrintFuyoA_Click);
            // 
            // MenuPrintFuyoAge
            // 
            this.MenuPrintFuyoAge.Name = "MenuPrintFuyoAge";
            this.MenuPrintFuyoAge.Size = new System.Drawing.Size(264, 24);
            this.MenuPrintFuyoAge.Text = "被扶養者一覧(年齢順)";
            this.MenuPrintFuyoAge.Click += new System.EventHandler(this.MenuPrintFuyoAge_Click);
            // 
            // MenuGetKurikosi
            // 
            this.MenuGetKurikosi.Name = "MenuGetKurikosi";
            this.MenuGetKurikosi.Size = new System.Drawing.Size(90, 24);
            this.MenuGetKurikosi.Text = "データ取得";
            this.MenuGetKurikosi.Visible = false;
            this.MenuGetKurikosi.Click += new System.EventHandler(this.MenuGetKurikosi_Click);
            // 
            // MenuPrintD
            // 
            this.MenuPrintD.Name = "MenuPrintD";
            this.MenuPrintD.Size = new System.Drawing.Size(12, 24);
            // 
            // MenuSort
            // 
            this.MenuSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSortSyokuCdNo});
            this.MenuSort.Name = "MenuSort";
            this.MenuSort.Size = new System.Drawing.Size(79, 24);
            this.MenuSort.Text = "並べ替え";
            this.MenuSort.Click += new System.EventHandler(this.MenuSort_Click);
            // 
            // MenuSortSyokuCdNo
            // 
            this.MenuSortSyokuCdNo.Name = "MenuSortSyokuCdNo";
            this.MenuSortSyokuCdNo.Size = new System.Drawing.Size(225, 24);
            this.MenuSortSyokuCdNo.Text = "職名+職員番号(標準)";
            this.MenuSortSyokuCdNo.Click += new System.EventHandler(this.MenuSortSyokuCdNo_Click);
            // 
            // MenuCsv
            // 
            this.MenuCsv.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCsvSave,
            this.MenuCsvLoad,
            this.MenuEldeniaCsvLoad});
            this.MenuCsv.Name = "MenuCsv";
            this.MenuCsv.Size = new System.Drawing.Size(91, 24);
            this.MenuCsv.Text = "CSVデータ";
            this.MenuCsv.Visible = false;
            this.MenuCsv.Click += new System.EventHandler(this.MenuCsv_Click);
            // 
            // MenuCsvSave
            // 
            this.MenuCsvSave.Name = "MenuCsvSave";
            this.MenuCsvSave.Size = new System.Drawing.Size(174, 24);
            this.MenuCsvSave.Text = "データ書出";
            this.MenuCsvSave.Click += new System.EventHandler(this.MenuCsvSave_Click);
            // 
            // MenuCsvLoad
            // 
            this.MenuCsvLoad.Name = "MenuCsvLoad";
            this.MenuCsvLoad.Size = new System.Drawing.Size(174, 24);
            this.MenuCsvLoad.Text = "データ読込";
            this.MenuCsvLoad.Click += new System.EventHandler(this.MenuCsvLoad_Click);
            // 
            // MenuEldeniaCsvLoad
            // 
            this.MenuEldeniaCsvLoad.Name = "MenuEldeniaCsvLoad";
            this.MenuEldeniaCsvLoad.Size = new System.Drawing.Size(174, 24);
            this.MenuEldeniaCsvLoad.Text = "桐データ　読込";
            this.MenuEldeniaCsvLoad.Visible = false;
            this.MenuEldeniaCsvLoad.Click += new System.EventHandler(this.MenuEldeniaCsvLoad_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // cMenuA
            // 
            this.cMenuA.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCellCopy,
            this.MenuCellPaste,
            this.MenuRefAdd,
            this.MenuEditB});
            this.cMenuA.Name = "cMenuA";
            this.cMenuA.Size = new System.Drawing.Size(147, 92);
            this.cMenuA.Opening += new System.ComponentModel.CancelEventHandler(this.cMenuA_Opening);
            // 
            // MenuCellCopy
            // 
            this.MenuCellCopy.Name = "MenuCellCopy";
            this.MenuCellCopy.Size = new System.Drawing.Size(146, 22);
            this.MenuCellCopy.Text = "Cell コピー";
            this.MenuCellCopy.Click += new System.EventHandler(this.MenuCellCopy_Click);
            // 
            // MenuCellPaste
            // 
            this.MenuCellPaste.Name = "MenuCellPaste";
            this.MenuCellPaste.Size = new System.Drawing.Size(146, 22);
            this.MenuCellPaste.Text = "Cell 貼り付け";
            this.MenuCellPaste.Click += new System.EventHandler(this.MenuCellPaste_Click);
            // 
            // MenuRefAdd
            // 
            this.MenuRefAdd.Name = "MenuRefAdd";
            this.MenuRefAdd.Size = new System.Drawing.Size(146, 22);
            this.MenuRefAdd.Text = "参照追加登録";
            this.MenuRefAdd.Visible = false;
            this.MenuRefAdd.Click += new System.EventHandler(this.MenuRefAdd_Click);
            // 
            // MenuEditB
            // 
            this.MenuEditB.Name = "MenuEditB";
            this.MenuEditB.Size = new System.Drawing.Size(146, 22);
            this.MenuEditB.Text = "修正";
            this.MenuEditB.Click += new System.EventHandler(this.MenuEditB_Click);
            // 
            // cMenuUmu
            // 
            this.cMenuUmu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuUmuA,
            this.cMenuUmuB});
            this.cMenuUmu.Name = "cMenuA";
            this.cMenuUmu.Size = new System.Drawing.Size(87, 48);
            // 
            // cMenuUmuA
            // 
            this.cMenuUmuA.Name = "cMenuUmuA";
            this.cMenuUmuA.Size = new System.Drawing.Size(86, 22);
            this.cMenuUmuA.Text = "無";
            this.cMenuUmuA.Click += new System.EventHandler(this.cMenuUmuA_Click);
            // 
            // cMenuUmuB
            // 
            this.cMenuUmuB.Name = "cMenuUmuB";
            this.cMenuUmuB.Size = new System.Drawing.Size(86, 22);
            this.cMenuUmuB.Text = "有";
            this.cMenuUmuB.Click += new System.EventHandler(this.cMenuUmuB_Click);
            // 
            // cMenuKatei
            // 
            this.cMenuKatei.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuKateiA,
            this.cMenuKateiB,
            this.cMenuKateiC,
            this.cMenuKateiD,
            this.cMenuKateiE,
            this.cMenuKateiF,
            this.cMenuKateiG,
            this.cMenuKateiH,
            this.cMenuKateiI,
            this.cMenuKateiJ,
            this.cMenuKateiK});
            this.cMenuKatei.Name = "cMenuA";
            this.cMenuKatei.Size = new System.Drawing.Size(68, 246);
            // 
            // cMenuKateiA
            // 
            this.cMenuKateiA.Name = "cMenuKateiA";
            this.cMenuKateiA.Size = new System.Drawing.Size(67, 22);
            this.cMenuKateiA.Click += new System.EventHandler(this.cMenuKateiA_Click);
            // 
            // cMenuKateiB
            // 
            this.cMenuKateiB.Name = "cMenuKateiB";
            this.cMenuKateiB.Size = new System.Drawing.Size(67, 22);
            this.cMenuKateiB.Click += new System.EventHandler(this.cMenuKateiB_Click);
            // 
            // cMenuKateiC
            // 
            this.cMenuKateiC.Name = "cMenuKateiC";
            this.cMenuKateiC.Size = new System.Drawing.Size(67, 22);
            this.cMenuKateiC.Click += new System.EventHandler(this.cMenuKateiC_Click);
            // 
            // cMenuKateiD
            // 
            this.cMenuKateiD.Name = "cMenuKateiD";
            this.cMenuKateiD.Size = new System.Drawing.Size(67, 22);
            this.cMenuKateiD.Click += new System.EventHandler(this.cMenuKateiD_Click);
            // 
            // cMenuKateiE
            // 
            this.cMenuKateiE.Name = "cMenuKateiE";
            this.cMenuKateiE.Size = new System.Drawing.Size(67, 22);
            this.cMenuKateiE.Click += new System.EventHandler(this.cMenuKateiE_Click);
            // 
            // cMenuKateiF
            // 
            this.cMenuKateiF.Name = "cMenuKateiF";
            this.cMenuKateiF.Size = new System.Drawing.Size(67, 22);
            this.cMenuKateiF.Click += new System.EventHandler(this.cMenuKateiF_Click);
            // 
            // cMenuKateiG
            // 
            this.cMenuKateiG.Name = "cMenuKateiG";
            this.cMenuKateiG.Size = new System.Drawing.Size(67, 22);
            this.cMenuKateiG.Click += new System.EventHandler(this.cMenuKateiG_Click);
            // 
            // cMenuKateiH
            // 
            this.cMenuKateiH.Name = "cMenuKateiH";
            this.cMenuKateiH.Size = new System.Drawing.Size(67, 22);
            this.cMenuKateiH.Click += new System.EventHandler(this.cMenuKateiH_Click);
            // 
            // cMenuKateiI
            // 
            this.cMenuKateiI.Name = "cMenuKateiI";
            this.cMenuKateiI.Size = new System.Drawing.Size(67, 22);
            this.cMenuKateiI.Click += new System.EventHandler(this.cMenuKateiI_Click);
            // 
            // cMenuKateiJ
            // 
            this.cMenuKateiJ.Name = "cMenuKateiJ";
            this.cMenuKateiJ.Size = new System.Drawing.Size(67, 22);
            this.cMenuKateiJ.Click += new System.EventHandler(this.cMenuKateiJ_Click);
            // 
            // cMenuKateiK
            // 
            this.cMenuKateiK.Name = "cMenuKateiK";
            this.cMenuKateiK.Size = new System.Drawing.Size(67, 22);
            this.cMenuKateiK.Click += new System.EventHandler(this.cMenuKateiK_Click);
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dataGridViewEx1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.ContextMenuStrip = this.cMenuA;
            this.dataGridViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEx1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewEx1.Location = new System.Drawing.Point(0, 30);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.RowTemplate.Height = 21;
            this.dataGridViewEx1.Size = new System.Drawing.Size(1075, 576);
            this.dataGridViewEx1.TabIndex = 2;
            this.dataGridViewEx1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_CellClick);
            this.dataGridViewEx1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_CellContentClick);
            this.dataGridViewEx1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_CellDoubleClick);
            this.dataGridViewEx1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_CellEnter);
            this.dataGridViewEx1.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dataGridViewEx1_CellParsing);
            this.dataGridViewEx1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewEx1_CellValidating);
            this.dataGridViewEx1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewEx1_KeyDown);
            // 
            // dataGridViewEx2
            // 
            this.dataGridViewEx2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx2.Location = new System.Drawing.Point(557, 277);
            this.dataGridViewEx2.Name = "dataGridViewEx2";
            this.dataGridViewEx2.RowTemplate.Height = 21;
            this.dataGridViewEx2.Size = new System.Drawing.Size(106, 60);
            this.dataGridViewEx2.TabIndex = 9;
            this.dataGridViewEx2.Visible = false;
            // 
            // dgvEx1
            // 
            this.dgvEx1.AllowUserToAddRows = false;
            this.dgvEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEx1.Location = new System.Drawing.Point(70, 277);
            this.dgvEx1.Name = "dgvEx1";
            this.dgvEx1.RowTemplate.Height = 21;
            this.dgvEx1.Size = new System.Drawing.Size(481, 61);
            this.dgvEx1.TabIndex = 10;
            this.dgvEx1.Visible = false;
            // 
            // FormSrchStaff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1075, 631);
            this.Controls.Add(this.dgvEx1);
            this.Controls.Add(this.dataGridViewEx2);
            this.Controls.Add(this.dataGridViewEx1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormSrchStaff";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "職員検索";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormSrchStaff_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.cMenuA.ResumeLayout(false);
            this.cMenuUmu.ResumeLayout(false);
            this.cMenuKatei.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
