namespace PrjStaff
{
    partial class FormStaffMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStaffMain));
            this.CmdStaff = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.CmdFuyo = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.CmdKinmu = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.CmdKurikosi = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.CmdJido = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.CmdSyokuMei = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.CmdNendo = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CmdMaster00 = new System.Windows.Forms.Button();
            this.CmdMaster01 = new System.Windows.Forms.Button();
            this.CmdMaster02 = new System.Windows.Forms.Button();
            this.CmdMaster03 = new System.Windows.Forms.Button();
            this.CmdMaster04 = new System.Windows.Forms.Button();
            this.CmdMaster05 = new System.Windows.Forms.Button();
            this.CmdMaster06 = new System.Windows.Forms.Button();
            this.CmdMaster07 = new System.Windows.Forms.Button();
            this.CmdMaster08 = new System.Windows.Forms.Button();
            this.CmdMaster09 = new System.Windows.Forms.Button();
            this.CmdMaster10 = new System.Windows.Forms.Button();
            this.CmdMaster11 = new System.Windows.Forms.Button();
            this.CmdMaster12 = new System.Windows.Forms.Button();
            this.CmdMaster13 = new System.Windows.Forms.Button();
            this.CmdMaster14 = new System.Windows.Forms.Button();
            this.CmdMaster15 = new System.Windows.Forms.Button();
            this.TbFunc = new System.Windows.Forms.TextBox();
            this.CmdEND = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmdStaff
            // 
            this.CmdStaff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdStaff.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdStaff.Location = new System.Drawing.Point(34, 24);
            this.CmdStaff.Name = "CmdStaff";
            this.CmdStaff.Size = new System.Drawing.Size(259, 35);
            this.CmdStaff.TabIndex = 1;
            this.CmdStaff.Text = "1：職員台帳\u3000\u3000\u3000\u3000";
            this.CmdStaff.UseVisualStyleBackColor = true;
            this.CmdStaff.Click += new System.EventHandler(this.CmdStaff_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label1.Location = new System.Drawing.Point(37, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(259, 35);
            this.label1.TabIndex = 2;
            // 
            // CmdFuyo
            // 
            this.CmdFuyo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdFuyo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdFuyo.Location = new System.Drawing.Point(34, 77);
            this.CmdFuyo.Name = "CmdFuyo";
            this.CmdFuyo.Size = new System.Drawing.Size(259, 35);
            this.CmdFuyo.TabIndex = 3;
            this.CmdFuyo.Text = "2：扶養台帳\u3000\u3000\u3000\u3000";
            this.CmdFuyo.UseVisualStyleBackColor = true;
            this.CmdFuyo.Click += new System.EventHandler(this.CmdFuyo_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label2.Location = new System.Drawing.Point(37, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(259, 35);
            this.label2.TabIndex = 4;
            // 
            // CmdKinmu
            // 
            this.CmdKinmu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdKinmu.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdKinmu.Location = new System.Drawing.Point(34, 130);
            this.CmdKinmu.Name = "CmdKinmu";
            this.CmdKinmu.Size = new System.Drawing.Size(259, 35);
            this.CmdKinmu.TabIndex = 5;
            this.CmdKinmu.Text = "3：勤務状況\u3000\u3000\u3000\u3000";
            this.CmdKinmu.UseVisualStyleBackColor = true;
            this.CmdKinmu.Click += new System.EventHandler(this.CmdKinmu_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label3.Location = new System.Drawing.Point(37, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(259, 35);
            this.label3.TabIndex = 6;
            // 
            // CmdKurikosi
            // 
            this.CmdKurikosi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdKurikosi.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdKurikosi.Location = new System.Drawing.Point(34, 183);
            this.CmdKurikosi.Name = "CmdKurikosi";
            this.CmdKurikosi.Size = new System.Drawing.Size(259, 35);
            this.CmdKurikosi.TabIndex = 7;
            this.CmdKurikosi.Text = "4：年次休暇繰越\u3000\u3000";
            this.CmdKurikosi.UseVisualStyleBackColor = true;
            this.CmdKurikosi.Click += new System.EventHandler(this.CmdKurikosi_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label4.Location = new System.Drawing.Point(37, 180);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(259, 35);
            this.label4.TabIndex = 8;
            // 
            // CmdJido
            // 
            this.CmdJido.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdJido.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdJido.Location = new System.Drawing.Point(34, 236);
            this.CmdJido.Name = "CmdJido";
            this.CmdJido.Size = new System.Drawing.Size(259, 35);
            this.CmdJido.TabIndex = 9;
            this.CmdJido.Text = "5：児童手当\u3000\u3000\u3000\u3000";
            this.CmdJido.UseVisualStyleBackColor = true;
            this.CmdJido.Click += new System.EventHandler(this.CmdJido_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label5.Location = new System.Drawing.Point(37, 233);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(259, 35);
            this.label5.TabIndex = 10;
            // 
            // CmdSyokuMei
            // 
            this.CmdSyokuMei.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdSyokuMei.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdSyokuMei.Location = new System.Drawing.Point(34, 304);
            this.CmdSyokuMei.Name = "CmdSyokuMei";
            this.CmdSyokuMei.Size = new System.Drawing.Size(259, 35);
            this.CmdSyokuMei.TabIndex = 11;
            this.CmdSyokuMei.Text = "6：職名変更\u3000\u3000\u3000\u3000";
            this.CmdSyokuMei.UseVisualStyleBackColor = true;
            this.CmdSyokuMei.Click += new System.EventHandler(this.CmdSyokuMei_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label6.Location = new System.Drawing.Point(37, 301);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(259, 35);
            this.label6.TabIndex = 12;
            // 
            // CmdNendo
            // 
            this.CmdNendo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdNendo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdNendo.Location = new System.Drawing.Point(34, 357);
            this.CmdNendo.Name = "CmdNendo";
            this.CmdNendo.Size = new System.Drawing.Size(259, 35);
            this.CmdNendo.TabIndex = 13;
            this.CmdNendo.Text = "7：年度更新\u3000\u3000\u3000\u3000";
            this.CmdNendo.UseVisualStyleBackColor = true;
            this.CmdNendo.Click += new System.EventHandler(this.CmdNendo_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label7.Location = new System.Drawing.Point(37, 354);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(259, 35);
            this.label7.TabIndex = 14;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CmdMaster00);
            this.groupBox1.Controls.Add(this.CmdMaster01);
            this.groupBox1.Controls.Add(this.CmdMaster02);
            this.groupBox1.Controls.Add(this.CmdMaster03);
            this.groupBox1.Controls.Add(this.CmdMaster04);
            this.groupBox1.Controls.Add(this.CmdMaster05);
            this.groupBox1.Controls.Add(this.CmdMaster06);
            this.groupBox1.Controls.Add(this.CmdMaster07);
            this.groupBox1.Controls.Add(this.CmdMaster08);
            this.groupBox1.Controls.Add(this.CmdMaster09);
            this.groupBox1.Controls.Add(this.CmdMaster10);
            this.groupBox1.Controls.Add(this.CmdMaster11);
            this.groupBox1.Controls.Add(this.CmdMaster12);
            this.groupBox1.Controls.Add(this.CmdMaster13);
            this.groupBox1.Controls.Add(this.CmdMaster14);
            this.groupBox1.Controls.Add(this.CmdMaster15);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(326, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(458, 385);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "初期設定";
            // 
            // CmdMaster00
            // 
            this.CmdMaster00.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster00.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster00.Location = new System.Drawing.Point(14, 28);
            this.CmdMaster00.Name = "CmdMaster00";
            this.CmdMaster00.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster00.TabIndex = 16;
            this.CmdMaster00.Tag = "0";
            this.CmdMaster00.Text = "20：職名";
            this.CmdMaster00.UseVisualStyleBackColor = true;
            this.CmdMaster00.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster01
            // 
            this.CmdMaster01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster01.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster01.Location = new System.Drawing.Point(14, 72);
            this.CmdMaster01.Name = "CmdMaster01";
            this.CmdMaster01.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster01.TabIndex = 17;
            this.CmdMaster01.Tag = "1";
            this.CmdMaster01.Text = "21：学科";
            this.CmdMaster01.UseVisualStyleBackColor = true;
            this.CmdMaster01.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster02
            // 
            this.CmdMaster02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster02.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster02.Location = new System.Drawing.Point(14, 116);
            this.CmdMaster02.Name = "CmdMaster02";
            this.CmdMaster02.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster02.TabIndex = 18;
            this.CmdMaster02.Tag = "2";
            this.CmdMaster02.Text = "22：教科";
            this.CmdMaster02.UseVisualStyleBackColor = true;
            this.CmdMaster02.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster03
            // 
            this.CmdMaster03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster03.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster03.Location = new System.Drawing.Point(14, 160);
            this.CmdMaster03.Name = "CmdMaster03";
            this.CmdMaster03.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster03.TabIndex = 19;
            this.CmdMaster03.Tag = "3";
            this.CmdMaster03.Text = "23：続柄";
            this.CmdMaster03.UseVisualStyleBackColor = true;
            this.CmdMaster03.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster04
            // 
            this.CmdMaster04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster04.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster04.Location = new System.Drawing.Point(14, 204);
            this.CmdMaster04.Name = "CmdMaster04";
            this.CmdMaster04.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster04.TabIndex = 20;
            this.CmdMaster04.Tag = "4";
            this.CmdMaster04.Text = "24：校務分掌";
            this.CmdMaster04.UseVisualStyleBackColor = true;
            this.CmdMaster04.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster05
            // 
            this.CmdMaster05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster05.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster05.Location = new System.Drawing.Point(14, 248);
            this.CmdMaster05.Name = "CmdMaster05";
            this.CmdMaster05.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster05.TabIndex = 21;
            this.CmdMaster05.Tag = "5";
            this.CmdMaster05.Text = "25：勤務整理者";
            this.CmdMaster05.UseVisualStyleBackColor = true;
            this.CmdMaster05.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster06
            // 
            this.CmdMaster06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster06.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster06.Location = new System.Drawing.Point(14, 292);
            this.CmdMaster06.Name = "CmdMaster06";
            this.CmdMaster06.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster06.TabIndex = 22;
            this.CmdMaster06.Tag = "6";
            this.CmdMaster06.Text = "26：勤務状況入力者";
            this.CmdMaster06.UseVisualStyleBackColor = true;
            this.CmdMaster06.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster07
            // 
            this.CmdMaster07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster07.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster07.Location = new System.Drawing.Point(14, 336);
            this.CmdMaster07.Name = "CmdMaster07";
            this.CmdMaster07.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster07.TabIndex = 23;
            this.CmdMaster07.Tag = "7";
            this.CmdMaster07.Text = "27：新採の年次休暇日数";
            this.CmdMaster07.UseVisualStyleBackColor = true;
            this.CmdMaster07.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster08
            // 
            this.CmdMaster08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster08.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster08.Location = new System.Drawing.Point(236, 28);
            this.CmdMaster08.Name = "CmdMaster08";
            this.CmdMaster08.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster08.TabIndex = 24;
            this.CmdMaster08.Tag = "8";
            this.CmdMaster08.Text = "28：時間休の日換算";
            this.CmdMaster08.UseVisualStyleBackColor = true;
            this.CmdMaster08.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster09
            // 
            this.CmdMaster09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster09.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster09.Location = new System.Drawing.Point(236, 72);
            this.CmdMaster09.Name = "CmdMaster09";
            this.CmdMaster09.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster09.TabIndex = 25;
            this.CmdMaster09.Tag = "9";
            this.CmdMaster09.Text = "29：児童手当支給額設定";
            this.CmdMaster09.UseVisualStyleBackColor = true;
            this.CmdMaster09.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster10
            // 
            this.CmdMaster10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster10.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster10.Location = new System.Drawing.Point(236, 116);
            this.CmdMaster10.Name = "CmdMaster10";
            this.CmdMaster10.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster10.TabIndex = 26;
            this.CmdMaster10.Tag = "10";
            this.CmdMaster10.Text = "30：通勤手当\u3000区間";
            this.CmdMaster10.UseVisualStyleBackColor = true;
            this.CmdMaster10.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster11
            // 
            this.CmdMaster11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster11.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster11.Location = new System.Drawing.Point(236, 160);
            this.CmdMaster11.Name = "CmdMaster11";
            this.CmdMaster11.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster11.TabIndex = 27;
            this.CmdMaster11.Tag = "11";
            this.CmdMaster11.Text = "31：通勤手当\u3000定期";
            this.CmdMaster11.UseVisualStyleBackColor = true;
            this.CmdMaster11.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster12
            // 
            this.CmdMaster12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster12.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster12.Location = new System.Drawing.Point(236, 204);
            this.CmdMaster12.Name = "CmdMaster12";
            this.CmdMaster12.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster12.TabIndex = 28;
            this.CmdMaster12.Tag = "12";
            this.CmdMaster12.Text = "32：通勤手当\u3000方法";
            this.CmdMaster12.UseVisualStyleBackColor = true;
            this.CmdMaster12.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster13
            // 
            this.CmdMaster13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster13.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster13.Location = new System.Drawing.Point(236, 248);
            this.CmdMaster13.Name = "CmdMaster13";
            this.CmdMaster13.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster13.TabIndex = 29;
            this.CmdMaster13.Tag = "13";
            this.CmdMaster13.Text = "33：課程";
            this.CmdMaster13.UseVisualStyleBackColor = true;
            this.CmdMaster13.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster14
            // 
            this.CmdMaster14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster14.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster14.Location = new System.Drawing.Point(236, 292);
            this.CmdMaster14.Name = "CmdMaster14";
            this.CmdMaster14.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster14.TabIndex = 30;
            this.CmdMaster14.Tag = "14";
            this.CmdMaster14.Text = "34：クラス";
            this.CmdMaster14.UseVisualStyleBackColor = true;
            this.CmdMaster14.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // CmdMaster15
            // 
            this.CmdMaster15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdMaster15.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdMaster15.Location = new System.Drawing.Point(236, 336);
            this.CmdMaster15.Name = "CmdMaster15";
            this.CmdMaster15.Size = new System.Drawing.Size(208, 35);
            this.CmdMaster15.TabIndex = 31;
            this.CmdMaster15.Tag = "15";
            this.CmdMaster15.Text = "35：決裁者";
            this.CmdMaster15.UseVisualStyleBackColor = true;
            this.CmdMaster15.Click += new System.EventHandler(this.CmdMaster_Click);
            // 
            // TbFunc
            // 
            this.TbFunc.BackColor = System.Drawing.Color.White;
            this.TbFunc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TbFunc.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbFunc.Location = new System.Drawing.Point(326, 440);
            this.TbFunc.Name = "TbFunc";
            this.TbFunc.Size = new System.Drawing.Size(45, 15);
            this.TbFunc.TabIndex = 0;
            this.TbFunc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TbFunc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbFunc_KeyPress);
            // 
            // CmdEND
            // 
            this.CmdEND.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.CmdEND.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdEND.Image = global::PrjStaff.Properties.Resources.Log_Out24x24;
            this.CmdEND.Location = new System.Drawing.Point(34, 430);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(259, 35);
            this.CmdEND.TabIndex = 32;
            this.CmdEND.Text = "99：\u3000\u3000\u3000終\u3000\u3000\u3000了\u3000\u3000\u3000";
            this.CmdEND.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdEND.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.CmdEND.UseVisualStyleBackColor = true;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.Salmon;
            this.label43.Location = new System.Drawing.Point(37, 427);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(259, 35);
            this.label43.TabIndex = 33;
            // 
            // FormStaffMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 490);
            this.Controls.Add(this.CmdStaff);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CmdFuyo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CmdKinmu);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CmdKurikosi);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CmdJido);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.CmdSyokuMei);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.CmdNendo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.TbFunc);
            this.Controls.Add(this.CmdEND);
            this.Controls.Add(this.label43);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormStaffMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "職員システム";
            this.Load += new System.EventHandler(this.FormStaffMain_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button CmdStaff;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button CmdFuyo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button CmdKinmu;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button CmdKurikosi;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button CmdJido;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button CmdSyokuMei;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button CmdNendo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button CmdMaster00;
        private System.Windows.Forms.Button CmdMaster01;
        private System.Windows.Forms.Button CmdMaster02;
        private System.Windows.Forms.Button CmdMaster03;
        private System.Windows.Forms.Button CmdMaster04;
        private System.Windows.Forms.Button CmdMaster05;
        private System.Windows.Forms.Button CmdMaster06;
        private System.Windows.Forms.Button CmdMaster07;
        private System.Windows.Forms.Button CmdMaster08;
        private System.Windows.Forms.Button CmdMaster09;
        private System.Windows.Forms.Button CmdMaster10;
        private System.Windows.Forms.Button CmdMaster11;
        private System.Windows.Forms.Button CmdMaster12;
        private System.Windows.Forms.Button CmdMaster13;
        private System.Windows.Forms.Button CmdMaster14;
        private System.Windows.Forms.Button CmdMaster15;
        private System.Windows.Forms.TextBox TbFunc;
        private System.Windows.Forms.Button CmdEND;
        private System.Windows.Forms.Label label43;
    }
}
