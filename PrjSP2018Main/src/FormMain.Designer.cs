namespace PrjSP2018Main
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.LblVersion = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblBackCover = new System.Windows.Forms.Label();
            this.CmdEND = new System.Windows.Forms.Button();
            this.CmdIni = new System.Windows.Forms.Button();
            this.CmdLicense = new System.Windows.Forms.Button();
            this.LblSetting = new System.Windows.Forms.Label();
            this.CmdFee = new System.Windows.Forms.Button();
            this.CmdStaff = new System.Windows.Forms.Button();
            this.CmdDoc = new System.Windows.Forms.Button();
            this.CmdStudent = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.LblLicense = new System.Windows.Forms.Label();
            this.LblIni = new System.Windows.Forms.Label();
            this.CmdBasic = new System.Windows.Forms.Button();
            this.LblBasic = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.TbFunc = new System.Windows.Forms.TextBox();
            this.LblMask = new System.Windows.Forms.Label();
            this.CmdUser = new System.Windows.Forms.Button();
            this.LblUser = new System.Windows.Forms.Label();
            this.LblSchoolName = new System.Windows.Forms.Label();
            this.LblUserName = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LblVersion
            // 
            this.LblVersion.AutoSize = true;
            this.LblVersion.BackColor = System.Drawing.Color.Navy;
            this.LblVersion.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblVersion.ForeColor = System.Drawing.Color.White;
            this.LblVersion.Location = new System.Drawing.Point(673, 17);
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.Size = new System.Drawing.Size(124, 19);
            this.LblVersion.TabIndex = 106;
            this.LblVersion.Text = "ライセンスNo．";
            this.LblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Navy;
            this.label7.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Image = ((System.Drawing.Image)(resources.GetObject("label7.Image")));
            this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Location = new System.Drawing.Point(9, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(969, 59);
            this.label7.TabIndex = 103;
            this.label7.Text = "\u3000\u3000\u3000 School PRO 2018  一般";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.DodgerBlue;
            this.label6.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(15, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(969, 59);
            this.label6.TabIndex = 104;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackCover
            // 
            this.lblBackCover.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBackCover.Image = ((System.Drawing.Image)(resources.GetObject("lblBackCover.Image")));
            this.lblBackCover.Location = new System.Drawing.Point(9, 81);
            this.lblBackCover.Name = "lblBackCover";
            this.lblBackCover.Size = new System.Drawing.Size(975, 526);
            this.lblBackCover.TabIndex = 107;
            this.lblBackCover.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CmdEND
            // 
            this.CmdEND.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CmdEND.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CmdEND.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdEND.Location = new System.Drawing.Point(673, 535);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(217, 44);
            this.CmdEND.TabIndex = 108;
            this.CmdEND.Text = "99:終\u3000了";
            this.CmdEND.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CmdEND.UseVisualStyleBackColor = true;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // CmdIni
            // 
            this.CmdIni.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CmdIni.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CmdIni.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdIni.Location = new System.Drawing.Point(673, 239);
            this.CmdIni.Name = "CmdIni";
            this.CmdIni.Size = new System.Drawing.Size(217, 44);
            this.CmdIni.TabIndex = 156;
            this.CmdIni.Text = "7:データベース設定";
            this.CmdIni.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CmdIni.UseVisualStyleBackColor = true;
            this.CmdIni.Click += new System.EventHandler(this.CmdIni_Click);
            // 
            // CmdLicense
            // 
            this.CmdLicense.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CmdLicense.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CmdLicense.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdLicense.Location = new System.Drawing.Point(673, 179);
            this.CmdLicense.Name = "CmdLicense";
            this.CmdLicense.Size = new System.Drawing.Size(217, 44);
            this.CmdLicense.TabIndex = 154;
            this.CmdLicense.Text = "6:ライセンス設定\u3000";
            this.CmdLicense.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CmdLicense.UseVisualStyleBackColor = true;
            this.CmdLicense.Click += new System.EventHandler(this.CmdLicense_Click);
            // 
            // LblSetting
            // 
            this.LblSetting.BackColor = System.Drawing.Color.LemonChiffon;
            this.LblSetting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblSetting.Location = new System.Drawing.Point(635, 93);
            this.LblSetting.Name = "LblSetting";
            this.LblSetting.Size = new System.Drawing.Size(288, 272);
            this.LblSetting.TabIndex = 158;
            // 
            // CmdFee
            // 
            this.CmdFee.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CmdFee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CmdFee.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdFee.Image = ((System.Drawing.Image)(resources.GetObject("CmdFee.Image")));
            this.CmdFee.Location = new System.Drawing.Point(278, 360);
            this.CmdFee.Name = "CmdFee";
            this.CmdFee.Size = new System.Drawing.Size(175, 175);
            this.CmdFee.TabIndex = 4;
            this.CmdFee.UseVisualStyleBackColor = true;
            this.CmdFee.Click += new System.EventHandler(this.CmdFee_Click);
            // 
            // CmdStaff
            // 
            this.CmdStaff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CmdStaff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CmdStaff.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdStaff.Image = ((System.Drawing.Image)(resources.GetObject("CmdStaff.Image")));
            this.CmdStaff.Location = new System.Drawing.Point(74, 360);
            this.CmdStaff.Name = "CmdStaff";
            this.CmdStaff.Size = new System.Drawing.Size(175, 175);
            this.CmdStaff.TabIndex = 3;
            this.CmdStaff.UseVisualStyleBackColor = true;
            this.CmdStaff.Click += new System.EventHandler(this.CmdStaff_Click);
            // 
            // CmdDoc
            // 
            this.CmdDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CmdDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CmdDoc.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdDoc.Image = ((System.Drawing.Image)(resources.GetObject("CmdDoc.Image")));
            this.CmdDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdDoc.Location = new System.Drawing.Point(278, 104);
            this.CmdDoc.Name = "CmdDoc";
            this.CmdDoc.Size = new System.Drawing.Size(175, 175);
            this.CmdDoc.TabIndex = 2;
            this.CmdDoc.UseVisualStyleBackColor = true;
            this.CmdDoc.Click += new System.EventHandler(this.CmdDoc_Click);
            // 
            // CmdStudent
            // 
            this.CmdStudent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CmdStudent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CmdStudent.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdStudent.Image = ((System.Drawing.Image)(resources.GetObject("CmdStudent.Image")));
            this.CmdStudent.Location = new System.Drawing.Point(74, 104);
            this.CmdStudent.Name = "CmdStudent";
            this.CmdStudent.Size = new System.Drawing.Size(175, 175);
            this.CmdStudent.TabIndex = 1;
            this.CmdStudent.UseVisualStyleBackColor = true;
            this.CmdStudent.Click += new System.EventHandler(this.CmdStudent_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.LemonChiffon;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Location = new System.Drawing.Point(63, 93);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(197, 240);
            this.label10.TabIndex = 145;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.LemonChiffon;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Location = new System.Drawing.Point(662, 518);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(242, 72);
            this.label11.TabIndex = 159;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(69, 290);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(185, 37);
            this.label5.TabIndex = 160;
            this.label5.Text = "1:生\u3000徒";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.LemonChiffon;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(267, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 240);
            this.label1.TabIndex = 161;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(273, 290);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 37);
            this.label2.TabIndex = 162;
            this.label2.Text = "2:文\u3000書";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(69, 547);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(185, 37);
            this.label3.TabIndex = 164;
            this.label3.Text = "3:職\u3000員";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.LemonChiffon;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(63, 350);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(197, 240);
            this.label4.TabIndex = 163;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.LemonChiffon;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(267, 350);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(197, 240);
            this.label8.TabIndex = 165;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label12.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(273, 547);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(185, 37);
            this.label12.TabIndex = 166;
            this.label12.Text = "4:授業料";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label13.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(74, 99);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(180, 180);
            this.label13.TabIndex = 167;
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label14.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(278, 99);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(180, 180);
            this.label14.TabIndex = 168;
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label15.CausesValidation = false;
            this.label15.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label15.Location = new System.Drawing.Point(74, 356);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(180, 180);
            this.label15.TabIndex = 169;
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label16.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label16.Location = new System.Drawing.Point(278, 356);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(180, 180);
            this.label16.TabIndex = 170;
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.LightCoral;
            this.label17.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(678, 530);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(217, 44);
            this.label17.TabIndex = 171;
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblLicense
            // 
            this.LblLicense.BackColor = System.Drawing.Color.CornflowerBlue;
            this.LblLicense.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.LblLicense.Location = new System.Drawing.Point(678, 174);
            this.LblLicense.Name = "LblLicense";
            this.LblLicense.Size = new System.Drawing.Size(217, 44);
            this.LblLicense.TabIndex = 172;
            this.LblLicense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblIni
            // 
            this.LblIni.BackColor = System.Drawing.Color.CornflowerBlue;
            this.LblIni.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.LblIni.Location = new System.Drawing.Point(678, 234);
            this.LblIni.Name = "LblIni";
            this.LblIni.Size = new System.Drawing.Size(217, 44);
            this.LblIni.TabIndex = 173;
            this.LblIni.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CmdBasic
            // 
            this.CmdBasic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CmdBasic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CmdBasic.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdBasic.Location = new System.Drawing.Point(673, 119);
            this.CmdBasic.Name = "CmdBasic";
            this.CmdBasic.Size = new System.Drawing.Size(217, 44);
            this.CmdBasic.TabIndex = 174;
            this.CmdBasic.Text = "5:基本情報設定\u3000\u3000";
            this.CmdBasic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CmdBasic.UseVisualStyleBackColor = true;
            this.CmdBasic.Click += new System.EventHandler(this.CmdBasic_Click);
            // 
            // LblBasic
            // 
            this.LblBasic.BackColor = System.Drawing.Color.CornflowerBlue;
            this.LblBasic.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.LblBasic.Location = new System.Drawing.Point(678, 114);
            this.LblBasic.Name = "LblBasic";
            this.LblBasic.Size = new System.Drawing.Size(217, 44);
            this.LblBasic.TabIndex = 175;
            this.LblBasic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Indigo;
            this.label21.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label21.Location = new System.Drawing.Point(273, 99);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(185, 185);
            this.label21.TabIndex = 176;
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Indigo;
            this.label22.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label22.Location = new System.Drawing.Point(69, 99);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(185, 185);
            this.label22.TabIndex = 177;
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Indigo;
            this.label23.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(69, 356);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(185, 185);
            this.label23.TabIndex = 178;
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Indigo;
            this.label24.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.label24.Location = new System.Drawing.Point(273, 356);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(185, 185);
            this.label24.TabIndex = 179;
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TbFunc
            // 
            this.TbFunc.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbFunc.Location = new System.Drawing.Point(916, 568);
            this.TbFunc.Name = "TbFunc";
            this.TbFunc.Size = new System.Drawing.Size(48, 22);
            this.TbFunc.TabIndex = 0;
            this.TbFunc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TbFunc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbFunc_KeyPress);
            // 
            // LblMask
            // 
            this.LblMask.Location = new System.Drawing.Point(2, 74);
            this.LblMask.Name = "LblMask";
            this.LblMask.Size = new System.Drawing.Size(985, 10);
            this.LblMask.TabIndex = 180;
            this.LblMask.Text = "T";
            // 
            // CmdUser
            // 
            this.CmdUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CmdUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CmdUser.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdUser.Location = new System.Drawing.Point(673, 299);
            this.CmdUser.Name = "CmdUser";
            this.CmdUser.Size = new System.Drawing.Size(217, 44);
            this.CmdUser.TabIndex = 181;
            this.CmdUser.Text = "8:ユーザー登録\u3000\u3000";
            this.CmdUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CmdUser.UseVisualStyleBackColor = true;
            this.CmdUser.Click += new System.EventHandler(this.CmdUser_Click);
            // 
            // LblUser
            // 
            this.LblUser.BackColor = System.Drawing.Color.CornflowerBlue;
            this.LblUser.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.LblUser.Location = new System.Drawing.Point(678, 294);
            this.LblUser.Name = "LblUser";
            this.LblUser.Size = new System.Drawing.Size(217, 44);
            this.LblUser.TabIndex = 182;
            this.LblUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblSchoolName
            // 
            this.LblSchoolName.BackColor = System.Drawing.Color.Navy;
            this.LblSchoolName.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblSchoolName.ForeColor = System.Drawing.Color.White;
            this.LblSchoolName.Location = new System.Drawing.Point(673, 45);
            this.LblSchoolName.Name = "LblSchoolName";
            this.LblSchoolName.Size = new System.Drawing.Size(293, 19);
            this.LblSchoolName.TabIndex = 183;
            this.LblSchoolName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblUserName
            // 
            this.LblUserName.Location = new System.Drawing.Point(470, 43);
            this.LblUserName.Name = "LblUserName";
            this.LblUserName.Size = new System.Drawing.Size(100, 23);
            this.LblUserName.TabIndex = 184;
            this.LblUserName.Text = "U";
            this.LblUserName.Visible = false;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(11, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(969, 59);
            this.label9.TabIndex = 185;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 613);
            this.Controls.Add(this.LblUserName);
            this.Controls.Add(this.LblSchoolName);
            this.Controls.Add(this.LblMask);
            this.Controls.Add(this.CmdUser);
            this.Controls.Add(this.LblUser);
            this.Controls.Add(this.TbFunc);
            this.Controls.Add(this.CmdBasic);
            this.Controls.Add(this.LblBasic);
            this.Controls.Add(this.CmdIni);
            this.Controls.Add(this.CmdLicense);
            this.Controls.Add(this.LblIni);
            this.Controls.Add(this.LblLicense);
            this.Controls.Add(this.CmdEND);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.CmdFee);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.CmdStaff);
            this.Controls.Add(this.CmdDoc);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.CmdStudent);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.LblSetting);
            this.Controls.Add(this.LblVersion);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblBackCover);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label6);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "スクールプロ2018\u3000メインメニュー";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label LblVersion;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblBackCover;
        private System.Windows.Forms.Button CmdEND;
        private System.Windows.Forms.Button CmdIni;
        private System.Windows.Forms.Button CmdLicense;
        private System.Windows.Forms.Label LblSetting;
        private System.Windows.Forms.Button CmdStaff;
        private System.Windows.Forms.Button CmdDoc;
        private System.Windows.Forms.Button CmdStudent;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label LblLicense;
        private System.Windows.Forms.Label LblIni;
        private System.Windows.Forms.Button CmdBasic;
        private System.Windows.Forms.Label LblBasic;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox TbFunc;
        private System.Windows.Forms.Label LblMask;
        private System.Windows.Forms.Button CmdUser;
        private System.Windows.Forms.Label LblUser;
        private System.Windows.Forms.Label LblSchoolName;
        private System.Windows.Forms.Label LblUserName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button CmdFee;
    }
}
