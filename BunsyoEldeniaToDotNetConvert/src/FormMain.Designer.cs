namespace BunsyoEldeniaToDotNetConvert
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblKihonCount = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtKihon = new System.Windows.Forms.TextBox();
            this.ckbKihon = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblBunruiCount = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtBunrui = new System.Windows.Forms.TextBox();
            this.ckbBunrui = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtYoumuBasyo = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblHaihusakiCount = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblYoumuBasyoCount = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblYoumuCount = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblJyushinCount = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblHasshinCount = new System.Windows.Forms.Label();
            this.lblHozonBunsyoCount = new System.Windows.Forms.Label();
            this.lblBunsyoCount = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHaihusaki = new System.Windows.Forms.TextBox();
            this.txtYoumuchi = new System.Windows.Forms.TextBox();
            this.txtJyushin = new System.Windows.Forms.TextBox();
            this.txtHasshin = new System.Windows.Forms.TextBox();
            this.txtHozonBunsyo = new System.Windows.Forms.TextBox();
            this.txtBunsyo = new System.Windows.Forms.TextBox();
            this.ckbHaihusaki = new System.Windows.Forms.CheckBox();
            this.ckbYoumuBasyo = new System.Windows.Forms.CheckBox();
            this.ckbYoumuchi = new System.Windows.Forms.CheckBox();
            this.ckbJyushin = new System.Windows.Forms.CheckBox();
            this.ckbHasshin = new System.Windows.Forms.CheckBox();
            this.ckbHozonBunsyo = new System.Windows.Forms.CheckBox();
            this.ckbBunsyo = new System.Windows.Forms.CheckBox();
            this.lblPathFolder = new System.Windows.Forms.Label();
            this.CmdRef = new System.Windows.Forms.Button();
            this.CmdExe = new System.Windows.Forms.Button();
            this.CmdEnd = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.label30 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.LblVer = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(25, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(650, 41);
            this.label1.TabIndex = 0;
            this.label1.Text = "School PRO文書桐版から.NET版にデータ変換を行います。";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblKihonCount);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtKihon);
            this.groupBox1.Controls.Add(this.ckbKihon);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.lblBunruiCount);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.txtBunrui);
            this.groupBox1.Controls.Add(this.ckbBunrui);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txtYoumuBasyo);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.lblHaihusakiCount);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.lblYoumuBasyoCount);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.lblYoumuCount);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.lblJyushinCount);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.lblHasshinCount);
            this.groupBox1.Controls.Add(this.lblHozonBunsyoCount);
            this.groupBox1.Controls.Add(this.lblBunsyoCount);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtHaihusaki);
            this.groupBox1.Controls.Add(this.txtYoumuchi);
            this.groupBox1.Controls.Add(this.txtJyushin);
            this.groupBox1.Controls.Add(this.txtHasshin);
            this.groupBox1.Controls.Add(this.txtHozonBunsyo);
            this.groupBox1.Controls.Add(this.txtBunsyo);
            this.groupBox1.Controls.Add(this.ckbHaihusaki);
            this.groupBox1.Controls.Add(this.ckbYoumuBasyo);
            this.groupBox1.Controls.Add(this.ckbYoumuchi);
            this.groupBox1.Controls.Add(this.ckbJyushin);
            this.groupBox1.Controls.Add(this.ckbHasshin);
            this.groupBox1.Controls.Add(this.ckbHozonBunsyo);
            this.groupBox1.Controls.Add(this.ckbBunsyo);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(33, 138);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(641, 278);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "変換対象選択";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(191, 249);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 15);
            this.label2.TabIndex = 34;
            this.label2.Text = "(Spenv.tbl)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKihonCount
            // 
            this.lblKihonCount.Location = new System.Drawing.Point(495, 251);
            this.lblKihonCount.Name = "lblKihonCount";
            this.lblKihonCount.Size = new System.Drawing.Size(132, 15);
            this.lblKihonCount.TabIndex = 35;
            this.lblKihonCount.Text = "1,00000";
            this.lblKihonCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(448, 251);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 15);
            this.label12.TabIndex = 33;
            this.label12.Text = ".csv";
            // 
            // txtKihon
            // 
            this.txtKihon.Enabled = false;
            this.txtKihon.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKihon.Location = new System.Drawing.Point(315, 244);
            this.txtKihon.Name = "txtKihon";
            this.txtKihon.Size = new System.Drawing.Size(127, 22);
            this.txtKihon.TabIndex = 32;
            this.txtKihon.Text = "Spenv";
            // 
            // ckbKihon
            // 
            this.ckbKihon.AutoSize = true;
            this.ckbKihon.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbKihon.Location = new System.Drawing.Point(20, 246);
            this.ckbKihon.Name = "ckbKihon";
            this.ckbKihon.Size = new System.Drawing.Size(56, 19);
            this.ckbKihon.TabIndex = 31;
            this.ckbKihon.Text = "基本";
            this.ckbKihon.UseVisualStyleBackColor = true;
            this.ckbKihon.CheckedChanged += new System.EventHandler(this.ckbKihon_CheckedChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Blue;
            this.label31.Location = new System.Drawing.Point(18, 22);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(71, 15);
            this.label31.TabIndex = 30;
            this.label31.Text = "対象データ";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(191, 220);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(107, 15);
            this.label26.TabIndex = 28;
            this.label26.Text = "(bnt04500.tbl)";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBunruiCount
            // 
            this.lblBunruiCount.Location = new System.Drawing.Point(495, 222);
            this.lblBunruiCount.Name = "lblBunruiCount";
            this.lblBunruiCount.Size = new System.Drawing.Size(132, 15);
            this.lblBunruiCount.TabIndex = 29;
            this.lblBunruiCount.Text = "1,00000";
            this.lblBunruiCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(448, 222);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(32, 15);
            this.label28.TabIndex = 27;
            this.label28.Text = ".csv";
            // 
            // txtBunrui
            // 
            this.txtBunrui.Enabled = false;
            this.txtBunrui.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtBunrui.Location = new System.Drawing.Point(315, 215);
            this.txtBunrui.Name = "txtBunrui";
            this.txtBunrui.Size = new System.Drawing.Size(127, 22);
            this.txtBunrui.TabIndex = 26;
            this.txtBunrui.Text = "bnt04500";
            // 
            // ckbBunrui
            // 
            this.ckbBunrui.AutoSize = true;
            this.ckbBunrui.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbBunrui.Location = new System.Drawing.Point(20, 217);
            this.ckbBunrui.Name = "ckbBunrui";
            this.ckbBunrui.Size = new System.Drawing.Size(56, 19);
            this.ckbBunrui.TabIndex = 25;
            this.ckbBunrui.Text = "分類";
            this.ckbBunrui.UseVisualStyleBackColor = true;
            this.ckbBunrui.CheckedChanged += new System.EventHandler(this.ckbBunrui_CheckedChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(189, 42);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(107, 15);
            this.label19.TabIndex = 24;
            this.label19.Text = "（BNT05500.tbl)";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(448, 169);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 15);
            this.label17.TabIndex = 23;
            this.label17.Text = ".csv";
            // 
            // txtYoumuBasyo
            // 
            this.txtYoumuBasyo.Enabled = false;
            this.txtYoumuBasyo.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtYoumuBasyo.Location = new System.Drawing.Point(315, 162);
            this.txtYoumuBasyo.Name = "txtYoumuBasyo";
            this.txtYoumuBasyo.Size = new System.Drawing.Size(127, 22);
            this.txtYoumuBasyo.TabIndex = 22;
            this.txtYoumuBasyo.Text = "bnt14500";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(191, 192);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(107, 15);
            this.label25.TabIndex = 21;
            this.label25.Text = "(bnt18500.tbl)";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(191, 167);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(107, 15);
            this.label24.TabIndex = 21;
            this.label24.Text = "(bnt14500.tbl)";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHaihusakiCount
            // 
            this.lblHaihusakiCount.Location = new System.Drawing.Point(495, 194);
            this.lblHaihusakiCount.Name = "lblHaihusakiCount";
            this.lblHaihusakiCount.Size = new System.Drawing.Size(132, 15);
            this.lblHaihusakiCount.TabIndex = 21;
            this.lblHaihusakiCount.Text = "1,00000";
            this.lblHaihusakiCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(191, 142);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(107, 15);
            this.label23.TabIndex = 21;
            this.label23.Text = "(bnt13500.tbl)";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYoumuBasyoCount
            // 
            this.lblYoumuBasyoCount.Location = new System.Drawing.Point(495, 169);
            this.lblYoumuBasyoCount.Name = "lblYoumuBasyoCount";
            this.lblYoumuBasyoCount.Size = new System.Drawing.Size(132, 15);
            this.lblYoumuBasyoCount.TabIndex = 21;
            this.lblYoumuBasyoCount.Text = "1,00000";
            this.lblYoumuBasyoCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(190, 116);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(107, 15);
            this.label22.TabIndex = 21;
            this.label22.Text = "(bnt17500.tbl)";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYoumuCount
            // 
            this.lblYoumuCount.Location = new System.Drawing.Point(495, 144);
            this.lblYoumuCount.Name = "lblYoumuCount";
            this.lblYoumuCount.Size = new System.Drawing.Size(132, 15);
            this.lblYoumuCount.TabIndex = 21;
            this.lblYoumuCount.Text = "1,00000";
            this.lblYoumuCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(193, 92);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(107, 15);
            this.label21.TabIndex = 21;
            this.label21.Text = "（bnt16500.tbl）";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJyushinCount
            // 
            this.lblJyushinCount.Location = new System.Drawing.Point(495, 116);
            this.lblJyushinCount.Name = "lblJyushinCount";
            this.lblJyushinCount.Size = new System.Drawing.Size(132, 15);
            this.lblJyushinCount.TabIndex = 21;
            this.lblJyushinCount.Text = "1,00000";
            this.lblJyushinCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(193, 66);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(107, 15);
            this.label20.TabIndex = 21;
            this.label20.Text = "（bnt06500.tbl）";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHasshinCount
            // 
            this.lblHasshinCount.Location = new System.Drawing.Point(495, 94);
            this.lblHasshinCount.Name = "lblHasshinCount";
            this.lblHasshinCount.Size = new System.Drawing.Size(132, 15);
            this.lblHasshinCount.TabIndex = 21;
            this.lblHasshinCount.Text = "1,00000";
            this.lblHasshinCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHozonBunsyoCount
            // 
            this.lblHozonBunsyoCount.Location = new System.Drawing.Point(495, 66);
            this.lblHozonBunsyoCount.Name = "lblHozonBunsyoCount";
            this.lblHozonBunsyoCount.Size = new System.Drawing.Size(132, 15);
            this.lblHozonBunsyoCount.TabIndex = 21;
            this.lblHozonBunsyoCount.Text = "1,00000";
            this.lblHozonBunsyoCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBunsyoCount
            // 
            this.lblBunsyoCount.Location = new System.Drawing.Point(495, 44);
            this.lblBunsyoCount.Name = "lblBunsyoCount";
            this.lblBunsyoCount.Size = new System.Drawing.Size(132, 15);
            this.lblBunsyoCount.TabIndex = 21;
            this.lblBunsyoCount.Text = "1,00000";
            this.lblBunsyoCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(495, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(135, 15);
            this.label10.TabIndex = 20;
            this.label10.Text = "読込件数/全体件数";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(318, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 15);
            this.label9.TabIndex = 19;
            this.label9.Text = "csvファイル名";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(448, 194);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 15);
            this.label7.TabIndex = 18;
            this.label7.Text = ".csv";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(448, 141);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 15);
            this.label8.TabIndex = 17;
            this.label8.Text = ".csv";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(448, 117);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 15);
            this.label5.TabIndex = 16;
            this.label5.Text = ".csv";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(448, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 15);
            this.label6.TabIndex = 15;
            this.label6.Text = ".csv";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(448, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 15);
            this.label4.TabIndex = 14;
            this.label4.Text = ".csv";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(448, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = ".csv";
            // 
            // txtHaihusaki
            // 
            this.txtHaihusaki.Enabled = false;
            this.txtHaihusaki.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHaihusaki.Location = new System.Drawing.Point(315, 187);
            this.txtHaihusaki.Name = "txtHaihusaki";
            this.txtHaihusaki.Size = new System.Drawing.Size(127, 22);
            this.txtHaihusaki.TabIndex = 12;
            this.txtHaihusaki.Text = "bnt18500";
            // 
            // txtYoumuchi
            // 
            this.txtYoumuchi.Enabled = false;
            this.txtYoumuchi.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtYoumuchi.Location = new System.Drawing.Point(315, 137);
            this.txtYoumuchi.Name = "txtYoumuchi";
            this.txtYoumuchi.Size = new System.Drawing.Size(127, 22);
            this.txtYoumuchi.TabIndex = 11;
            this.txtYoumuchi.Text = "bnt13500";
            // 
            // txtJyushin
            // 
            this.txtJyushin.Enabled = false;
            this.txtJyushin.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtJyushin.Location = new System.Drawing.Point(315, 113);
            this.txtJyushin.Name = "txtJyushin";
            this.txtJyushin.Size = new System.Drawing.Size(127, 22);
            this.txtJyushin.TabIndex = 10;
            this.txtJyushin.Text = "bnt17500";
            // 
            // txtHasshin
            // 
            this.txtHasshin.Enabled = false;
            this.txtHasshin.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHasshin.Location = new System.Drawing.Point(315, 88);
            this.txtHasshin.Name = "txtHasshin";
            this.txtHasshin.Size = new System.Drawing.Size(127, 22);
            this.txtHasshin.TabIndex = 9;
            this.txtHasshin.Text = "bnt16500";
            // 
            // txtHozonBunsyo
            // 
            this.txtHozonBunsyo.Enabled = false;
            this.txtHozonBunsyo.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHozonBunsyo.Location = new System.Drawing.Point(315, 63);
            this.txtHozonBunsyo.Name = "txtHozonBunsyo";
            this.txtHozonBunsyo.Size = new System.Drawing.Size(127, 22);
            this.txtHozonBunsyo.TabIndex = 8;
            this.txtHozonBunsyo.Text = "bnt06500";
            // 
            // txtBunsyo
            // 
            this.txtBunsyo.Enabled = false;
            this.txtBunsyo.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtBunsyo.Location = new System.Drawing.Point(315, 37);
            this.txtBunsyo.Name = "txtBunsyo";
            this.txtBunsyo.Size = new System.Drawing.Size(127, 22);
            this.txtBunsyo.TabIndex = 7;
            this.txtBunsyo.Text = "BNT05500";
            // 
            // ckbHaihusaki
            // 
            this.ckbHaihusaki.AutoSize = true;
            this.ckbHaihusaki.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbHaihusaki.Location = new System.Drawing.Point(20, 189);
            this.ckbHaihusaki.Name = "ckbHaihusaki";
            this.ckbHaihusaki.Size = new System.Drawing.Size(71, 19);
            this.ckbHaihusaki.TabIndex = 6;
            this.ckbHaihusaki.Text = "配布先";
            this.ckbHaihusaki.UseVisualStyleBackColor = true;
            this.ckbHaihusaki.CheckedChanged += new System.EventHandler(this.ckbHaihusaki_CheckedChanged);
            // 
            // ckbYoumuBasyo
            // 
            this.ckbYoumuBasyo.AutoSize = true;
            this.ckbYoumuBasyo.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbYoumuBasyo.Location = new System.Drawing.Point(20, 164);
            this.ckbYoumuBasyo.Name = "ckbYoumuBasyo";
            this.ckbYoumuBasyo.Size = new System.Drawing.Size(86, 19);
            this.ckbYoumuBasyo.TabIndex = 5;
            this.ckbYoumuBasyo.Text = "用務場所";
            this.ckbYoumuBasyo.UseVisualStyleBackColor = true;
            this.ckbYoumuBasyo.CheckedChanged += new System.EventHandler(this.ckbYoumuBasyo_CheckedChanged);
            // 
            // ckbYoumuchi
            // 
            this.ckbYoumuchi.AutoSize = true;
            this.ckbYoumuchi.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbYoumuchi.Location = new System.Drawing.Point(20, 138);
            this.ckbYoumuchi.Name = "ckbYoumuchi";
            this.ckbYoumuchi.Size = new System.Drawing.Size(71, 19);
            this.ckbYoumuchi.TabIndex = 4;
            this.ckbYoumuchi.Text = "用務地";
            this.ckbYoumuchi.UseVisualStyleBackColor = true;
            this.ckbYoumuchi.CheckedChanged += new System.EventHandler(this.ckbYoumuchi_CheckedChanged);
            // 
            // ckbJyushin
            // 
            this.ckbJyushin.AutoSize = true;
            this.ckbJyushin.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbJyushin.Location = new System.Drawing.Point(20, 112);
            this.ckbJyushin.Name = "ckbJyushin";
            this.ckbJyushin.Size = new System.Drawing.Size(71, 19);
            this.ckbJyushin.TabIndex = 3;
            this.ckbJyushin.Text = "受信人";
            this.ckbJyushin.UseVisualStyleBackColor = true;
            this.ckbJyushin.CheckedChanged += new System.EventHandler(this.ckbJyushin_CheckedChanged);
            // 
            // ckbHasshin
            // 
            this.ckbHasshin.AutoSize = true;
            this.ckbHasshin.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbHasshin.Location = new System.Drawing.Point(20, 88);
            this.ckbHasshin.Name = "ckbHasshin";
            this.ckbHasshin.Size = new System.Drawing.Size(71, 19);
            this.ckbHasshin.TabIndex = 2;
            this.ckbHasshin.Text = "発信人";
            this.ckbHasshin.UseVisualStyleBackColor = true;
            this.ckbHasshin.CheckedChanged += new System.EventHandler(this.ckbHasshin_CheckedChanged);
            // 
            // ckbHozonBunsyo
            // 
            this.ckbHozonBunsyo.AutoSize = true;
            this.ckbHozonBunsyo.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbHozonBunsyo.Location = new System.Drawing.Point(20, 66);
            this.ckbHozonBunsyo.Name = "ckbHozonBunsyo";
            this.ckbHozonBunsyo.Size = new System.Drawing.Size(174, 19);
            this.ckbHozonBunsyo.TabIndex = 1;
            this.ckbHozonBunsyo.Text = "保存文書(過年度文書）";
            this.ckbHozonBunsyo.UseVisualStyleBackColor = true;
            this.ckbHozonBunsyo.CheckedChanged += new System.EventHandler(this.ckbHozonBunsyo_CheckedChanged);
            // 
            // ckbBunsyo
            // 
            this.ckbBunsyo.AutoSize = true;
            this.ckbBunsyo.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ckbBunsyo.Location = new System.Drawing.Point(20, 44);
            this.ckbBunsyo.Name = "ckbBunsyo";
            this.ckbBunsyo.Size = new System.Drawing.Size(101, 19);
            this.ckbBunsyo.TabIndex = 0;
            this.ckbBunsyo.Text = "文書件名簿";
            this.ckbBunsyo.UseVisualStyleBackColor = true;
            this.ckbBunsyo.CheckedChanged += new System.EventHandler(this.ckbBunsyo_CheckedChanged);
            // 
            // lblPathFolder
            // 
            this.lblPathFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPathFolder.Location = new System.Drawing.Point(14, 23);
            this.lblPathFolder.Name = "lblPathFolder";
            this.lblPathFolder.Size = new System.Drawing.Size(540, 30);
            this.lblPathFolder.TabIndex = 2;
            this.lblPathFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CmdRef
            // 
            this.CmdRef.Location = new System.Drawing.Point(566, 21);
            this.CmdRef.Name = "CmdRef";
            this.CmdRef.Size = new System.Drawing.Size(60, 34);
            this.CmdRef.TabIndex = 3;
            this.CmdRef.Text = "参照";
            this.CmdRef.UseVisualStyleBackColor = true;
            this.CmdRef.Click += new System.EventHandler(this.CmdRef_Click);
            // 
            // CmdExe
            // 
            this.CmdExe.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdExe.Location = new System.Drawing.Point(41, 620);
            this.CmdExe.Name = "CmdExe";
            this.CmdExe.Size = new System.Drawing.Size(97, 39);
            this.CmdExe.TabIndex = 4;
            this.CmdExe.Text = "実　行";
            this.CmdExe.UseVisualStyleBackColor = true;
            this.CmdExe.Click += new System.EventHandler(this.CmdExe_Click);
            // 
            // CmdEnd
            // 
            this.CmdEnd.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdEnd.Location = new System.Drawing.Point(563, 620);
            this.CmdEnd.Name = "CmdEnd";
            this.CmdEnd.Size = new System.Drawing.Size(97, 39);
            this.CmdEnd.TabIndex = 5;
            this.CmdEnd.Text = "終　了";
            this.CmdEnd.UseVisualStyleBackColor = true;
            this.CmdEnd.Click += new System.EventHandler(this.CmdEnd_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CmdRef);
            this.groupBox2.Controls.Add(this.lblPathFolder);
            this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(35, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(638, 75);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "csvファイルパス選択";
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.SystemColors.Info;
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label29.Location = new System.Drawing.Point(35, 613);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(640, 48);
            this.label29.TabIndex = 7;
            // 
            // folderDialog
            // 
            this.folderDialog.Description = "csvデータの保存フォルダを指定してください。";
            // 
            // label30
            // 
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label30.Location = new System.Drawing.Point(34, 421);
            this.label30.Name = "label30";
            this.label30.Padding = new System.Windows.Forms.Padding(3);
            this.label30.Size = new System.Drawing.Size(640, 189);
            this.label30.TabIndex = 8;
            this.label30.Text = "操作手順\r\n1.「参照」ボタンよりSchool PRO文書桐版から出力したcsvファイルを保存したフォルダを選択します。\r\n2.変換したい対象データにチェックを入れます。\r\n※取り込むcs" +
                "vのファイル名が既定のファイル名と異なる場合はファイル名入力ボックスより変更します。\r\n3.「実行」ボタンをクリックします。\r\n";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label32.ForeColor = System.Drawing.Color.Red;
            this.label32.Location = new System.Drawing.Point(37, 512);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(502, 90);
            this.label32.TabIndex = 9;
            this.label32.Text = "※データ変換を実行すると既に.Net版にあるデータは削除されますので注意してください。\r\n※文書件名簿と保存文書は変換後１つのテーブルにまとめられますので、\r\n　既に.Net版にデータ" +
                "がある場合は、削除するか確認メッセージが表示されます。\r\n　「文書件名簿」又は「保存文書」のどちらか１つでも既に取り込まれている場合は、\r\n　「いいえ」(削除しない)を選択し" +
                "処理を続行してください。";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LblVer});
            this.statusStrip1.Location = new System.Drawing.Point(0, 674);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(707, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // LblVer
            // 
            this.LblVer.Name = "LblVer";
            this.LblVer.Size = new System.Drawing.Size(23, 17);
            this.LblVer.Text = "Ver";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 696);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.CmdEnd);
            this.Controls.Add(this.CmdExe);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label29);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "School PRO文書桐コンバート";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckbHaihusaki;
        private System.Windows.Forms.CheckBox ckbYoumuBasyo;
        private System.Windows.Forms.CheckBox ckbYoumuchi;
        private System.Windows.Forms.CheckBox ckbJyushin;
        private System.Windows.Forms.CheckBox ckbHasshin;
        private System.Windows.Forms.CheckBox ckbHozonBunsyo;
        private System.Windows.Forms.CheckBox ckbBunsyo;
        private System.Windows.Forms.Label lblPathFolder;
        private System.Windows.Forms.Button CmdRef;
        private System.Windows.Forms.Button CmdExe;
        private System.Windows.Forms.Button CmdEnd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtHaihusaki;
        private System.Windows.Forms.TextBox txtYoumuchi;
        private System.Windows.Forms.TextBox txtJyushin;
        private System.Windows.Forms.TextBox txtHasshin;
        private System.Windows.Forms.TextBox txtHozonBunsyo;
        private System.Windows.Forms.TextBox txtBunsyo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtYoumuBasyo;
        private System.Windows.Forms.Label lblYoumuBasyoCount;
        private System.Windows.Forms.Label lblYoumuCount;
        private System.Windows.Forms.Label lblJyushinCount;
        private System.Windows.Forms.Label lblHasshinCount;
        private System.Windows.Forms.Label lblHozonBunsyoCount;
        private System.Windows.Forms.Label lblBunsyoCount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblBunruiCount;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtBunrui;
        private System.Windows.Forms.CheckBox ckbBunrui;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblHaihusakiCount;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblKihonCount;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtKihon;
        private System.Windows.Forms.CheckBox ckbKihon;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel LblVer;
    }
}
