namespace PrjSP2018Main
{
    partial class FormKihon
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKihon));
            this.label2 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.LblSchoolName = new System.Windows.Forms.Label();
            this.TxtSchoolName = new System.Windows.Forms.TextBox();
            this.LblAbbreviation = new System.Windows.Forms.Label();
            this.LblHeadmastername = new System.Windows.Forms.Label();
            this.LblPursername = new System.Windows.Forms.Label();
            this.LblSchoolno = new System.Windows.Forms.Label();
            this.LblCourse = new System.Windows.Forms.Label();
            this.LblPostno = new System.Windows.Forms.Label();
            this.LblAddress = new System.Windows.Forms.Label();
            this.LblTel = new System.Windows.Forms.Label();
            this.LblFax = new System.Windows.Forms.Label();
            this.LblEmail = new System.Windows.Forms.Label();
            this.TxtAbbreviation = new System.Windows.Forms.TextBox();
            this.TxtHeadmastername = new System.Windows.Forms.TextBox();
            this.TxtPursername = new System.Windows.Forms.TextBox();
            this.TxtSchoolno = new System.Windows.Forms.TextBox();
            this.TxtAddress = new System.Windows.Forms.TextBox();
            this.TxtTel = new System.Windows.Forms.TextBox();
            this.TxtFax = new System.Windows.Forms.TextBox();
            this.TxtEmail = new System.Windows.Forms.TextBox();
            this.LblWaku = new System.Windows.Forms.Label();
            this.CmdSave = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.CmdEnd = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.TxtKeyNo = new System.Windows.Forms.TextBox();
            this.CmbCourse = new System.Windows.Forms.ComboBox();
            this.MtxtPostno = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Navy;
            this.label2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(357, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(277, 39);
            this.label2.TabIndex = 14;
            this.label2.Text = "基本設定入力";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.White;
            this.label34.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label34.ForeColor = System.Drawing.Color.White;
            this.label34.Location = new System.Drawing.Point(362, 41);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(275, 39);
            this.label34.TabIndex = 15;
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.RoyalBlue;
            this.label36.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.ForeColor = System.Drawing.Color.White;
            this.label36.Location = new System.Drawing.Point(364, 38);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(276, 39);
            this.label36.TabIndex = 16;
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblSchoolName
            // 
            this.LblSchoolName.BackColor = System.Drawing.Color.Navy;
            this.LblSchoolName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblSchoolName.ForeColor = System.Drawing.Color.White;
            this.LblSchoolName.Location = new System.Drawing.Point(266, 122);
            this.LblSchoolName.Name = "LblSchoolName";
            this.LblSchoolName.Size = new System.Drawing.Size(100, 23);
            this.LblSchoolName.TabIndex = 19;
            this.LblSchoolName.Text = "学校名";
            this.LblSchoolName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtSchoolName
            // 
            this.TxtSchoolName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtSchoolName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.TxtSchoolName.Location = new System.Drawing.Point(374, 123);
            this.TxtSchoolName.Name = "TxtSchoolName";
            this.TxtSchoolName.Size = new System.Drawing.Size(353, 22);
            this.TxtSchoolName.TabIndex = 20;
            this.TxtSchoolName.TextChanged += new System.EventHandler(this.TxtSchoolName_TextChanged);
            // 
            // LblAbbreviation
            // 
            this.LblAbbreviation.BackColor = System.Drawing.Color.Navy;
            this.LblAbbreviation.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblAbbreviation.ForeColor = System.Drawing.Color.White;
            this.LblAbbreviation.Location = new System.Drawing.Point(266, 161);
            this.LblAbbreviation.Name = "LblAbbreviation";
            this.LblAbbreviation.Size = new System.Drawing.Size(100, 23);
            this.LblAbbreviation.TabIndex = 21;
            this.LblAbbreviation.Text = "学校略称";
            this.LblAbbreviation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblHeadmastername
            // 
            this.LblHeadmastername.BackColor = System.Drawing.Color.Navy;
            this.LblHeadmastername.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblHeadmastername.ForeColor = System.Drawing.Color.White;
            this.LblHeadmastername.Location = new System.Drawing.Point(266, 200);
            this.LblHeadmastername.Name = "LblHeadmastername";
            this.LblHeadmastername.Size = new System.Drawing.Size(100, 23);
            this.LblHeadmastername.TabIndex = 22;
            this.LblHeadmastername.Text = "校長氏名";
            this.LblHeadmastername.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblPursername
            // 
            this.LblPursername.BackColor = System.Drawing.Color.Navy;
            this.LblPursername.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblPursername.ForeColor = System.Drawing.Color.White;
            this.LblPursername.Location = new System.Drawing.Point(266, 239);
            this.LblPursername.Name = "LblPursername";
            this.LblPursername.Size = new System.Drawing.Size(100, 23);
            this.LblPursername.TabIndex = 23;
            this.LblPursername.Text = "事務氏名";
            this.LblPursername.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblSchoolno
            // 
            this.LblSchoolno.BackColor = System.Drawing.Color.Navy;
            this.LblSchoolno.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblSchoolno.ForeColor = System.Drawing.Color.White;
            this.LblSchoolno.Location = new System.Drawing.Point(266, 278);
            this.LblSchoolno.Name = "LblSchoolno";
            this.LblSchoolno.Size = new System.Drawing.Size(100, 23);
            this.LblSchoolno.TabIndex = 24;
            this.LblSchoolno.Text = "学校番号";
            this.LblSchoolno.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblCourse
            // 
            this.LblCourse.BackColor = System.Drawing.Color.Navy;
            this.LblCourse.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblCourse.ForeColor = System.Drawing.Color.White;
            this.LblCourse.Location = new System.Drawing.Point(515, 278);
            this.LblCourse.Name = "LblCourse";
            this.LblCourse.Size = new System.Drawing.Size(100, 23);
            this.LblCourse.TabIndex = 25;
            this.LblCourse.Text = "課程";
            this.LblCourse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblPostno
            // 
            this.LblPostno.BackColor = System.Drawing.Color.Navy;
            this.LblPostno.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblPostno.ForeColor = System.Drawing.Color.White;
            this.LblPostno.Location = new System.Drawing.Point(266, 317);
            this.LblPostno.Name = "LblPostno";
            this.LblPostno.Size = new System.Drawing.Size(100, 23);
            this.LblPostno.TabIndex = 26;
            this.LblPostno.Text = "郵便番号";
            this.LblPostno.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblAddress
            // 
            this.LblAddress.BackColor = System.Drawing.Color.Navy;
            this.LblAddress.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblAddress.ForeColor = System.Drawing.Color.White;
            this.LblAddress.Location = new System.Drawing.Point(266, 356);
            this.LblAddress.Name = "LblAddress";
            this.LblAddress.Size = new System.Drawing.Size(100, 23);
            this.LblAddress.TabIndex = 27;
            this.LblAddress.Text = "住所";
            this.LblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblTel
            // 
            this.LblTel.BackColor = System.Drawing.Color.Navy;
            this.LblTel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblTel.ForeColor = System.Drawing.Color.White;
            this.LblTel.Location = new System.Drawing.Point(266, 395);
            this.LblTel.Name = "LblTel";
            this.LblTel.Size = new System.Drawing.Size(100, 23);
            this.LblTel.TabIndex = 28;
            this.LblTel.Text = "電話番号";
            this.LblTel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblFax
            // 
            this.LblFax.BackColor = System.Drawing.Color.Navy;
            this.LblFax.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblFax.ForeColor = System.Drawing.Color.White;
            this.LblFax.Location = new System.Drawing.Point(266, 434);
            this.LblFax.Name = "LblFax";
            this.LblFax.Size = new System.Drawing.Size(100, 23);
            this.LblFax.TabIndex = 29;
            this.LblFax.Text = "FAX番号";
            this.LblFax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblEmail
            // 
            this.LblEmail.BackColor = System.Drawing.Color.Navy;
            this.LblEmail.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblEmail.ForeColor = System.Drawing.Color.White;
            this.LblEmail.Location = new System.Drawing.Point(266, 473);
            this.LblEmail.Name = "LblEmail";
            this.LblEmail.Size = new System.Drawing.Size(100, 23);
            this.LblEmail.TabIndex = 30;
            this.LblEmail.Text = "E-Mail";
            this.LblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtAbbreviation
            // 
            this.TxtAbbreviation.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtAbbreviation.ImeMode = System.Windows.Forms.ImeMode.On;
            this.TxtAbbreviation.Location = new System.Drawing.Point(374, 161);
            this.TxtAbbreviation.Name = "TxtAbbreviation";
            this.TxtAbbreviation.Size = new System.Drawing.Size(353, 22);
            this.TxtAbbreviation.TabIndex = 21;
            this.TxtAbbreviation.TextChanged += new System.EventHandler(this.TxtAbbreviation_TextChanged);
            // 
            // TxtHeadmastername
            // 
            this.TxtHeadmastername.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtHeadmastername.ImeMode = System.Windows.Forms.ImeMode.On;
            this.TxtHeadmastername.Location = new System.Drawing.Point(374, 201);
            this.TxtHeadmastername.Name = "TxtHeadmastername";
            this.TxtHeadmastername.Size = new System.Drawing.Size(353, 22);
            this.TxtHeadmastername.TabIndex = 22;
            this.TxtHeadmastername.TextChanged += new System.EventHandler(this.TxtHeadmastername_TextChanged);
            // 
            // TxtPursername
            // 
            this.TxtPursername.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtPursername.ImeMode = System.Windows.Forms.ImeMode.On;
            this.TxtPursername.Location = new System.Drawing.Point(374, 239);
            this.TxtPursername.Name = "TxtPursername";
            this.TxtPursername.Size = new System.Drawing.Size(353, 22);
            this.TxtPursername.TabIndex = 23;
            this.TxtPursername.TextChanged += new System.EventHandler(this.TxtPursername_TextChanged);
            // 
            // TxtSchoolno
            // 
            this.TxtSchoolno.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtSchoolno.Location = new System.Drawing.Point(374, 279);
            this.TxtSchoolno.Name = "TxtSchoolno";
            this.TxtSchoolno.Size = new System.Drawing.Size(100, 22);
            this.TxtSchoolno.TabIndex = 24;
            this.TxtSchoolno.TextChanged += new System.EventHandler(this.TxtSchoolno_TextChanged);
            this.TxtSchoolno.Validating += new System.ComponentModel.CancelEventHandler(this.TxtSchoolno_Validating);
            // 
            // TxtAddress
            // 
            this.TxtAddress.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtAddress.ImeMode = System.Windows.Forms.ImeMode.On;
            this.TxtAddress.Location = new System.Drawing.Point(374, 357);
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Size = new System.Drawing.Size(353, 22);
            this.TxtAddress.TabIndex = 27;
            this.TxtAddress.TextChanged += new System.EventHandler(this.TxtAddress_TextChanged);
            // 
            // TxtTel
            // 
            this.TxtTel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtTel.Location = new System.Drawing.Point(374, 396);
            this.TxtTel.Name = "TxtTel";
            this.TxtTel.Size = new System.Drawing.Size(158, 22);
            this.TxtTel.TabIndex = 28;
            this.TxtTel.TextChanged += new System.EventHandler(this.TxtTel_TextChanged);
            this.TxtTel.Validating += new System.ComponentModel.CancelEventHandler(this.TxtTel_Validating);
            // 
            // TxtFax
            // 
            this.TxtFax.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtFax.Location = new System.Drawing.Point(374, 435);
            this.TxtFax.Name = "TxtFax";
            this.TxtFax.Size = new System.Drawing.Size(158, 22);
            this.TxtFax.TabIndex = 29;
            this.TxtFax.TextChanged += new System.EventHandler(this.TxtFax_TextChanged);
            this.TxtFax.Validating += new System.ComponentModel.CancelEventHandler(this.TxtFax_Validating);
            // 
            // TxtEmail
            // 
            this.TxtEmail.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtEmail.Location = new System.Drawing.Point(374, 474);
            this.TxtEmail.Name = "TxtEmail";
            this.TxtEmail.Size = new System.Drawing.Size(353, 22);
            this.TxtEmail.TabIndex = 30;
            this.TxtEmail.TextChanged += new System.EventHandler(this.TxtEmail_TextChanged);
            this.TxtEmail.Validating += new System.ComponentModel.CancelEventHandler(this.TxtEmail_Validating);
            // 
            // LblWaku
            // 
            this.LblWaku.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblWaku.Location = new System.Drawing.Point(215, 105);
            this.LblWaku.Name = "LblWaku";
            this.LblWaku.Size = new System.Drawing.Size(581, 416);
            this.LblWaku.TabIndex = 41;
            // 
            // CmdSave
            // 
            this.CmdSave.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdSave.Location = new System.Drawing.Point(660, 548);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(131, 40);
            this.CmdSave.TabIndex = 115;
            this.CmdSave.Text = "登　録";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(663, 545);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 40);
            this.label4.TabIndex = 118;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CmdEnd
            // 
            this.CmdEnd.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdEnd.Location = new System.Drawing.Point(820, 548);
            this.CmdEnd.Name = "CmdEnd";
            this.CmdEnd.Size = new System.Drawing.Size(131, 40);
            this.CmdEnd.TabIndex = 116;
            this.CmdEnd.Text = "戻　る";
            this.CmdEnd.UseVisualStyleBackColor = true;
            this.CmdEnd.Click += new System.EventHandler(this.CmdEnd_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.LightCoral;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(823, 545);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(131, 40);
            this.label6.TabIndex = 117;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtKeyNo
            // 
            this.TxtKeyNo.Location = new System.Drawing.Point(402, 551);
            this.TxtKeyNo.Name = "TxtKeyNo";
            this.TxtKeyNo.Size = new System.Drawing.Size(100, 19);
            this.TxtKeyNo.TabIndex = 119;
            this.TxtKeyNo.Visible = false;
            // 
            // CmbCourse
            // 
            this.CmbCourse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCourse.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.CmbCourse.FormattingEnabled = true;
            this.CmbCourse.Items.AddRange(new object[] {
            "全日制",
            "定時制",
            "通信制"});
            this.CmbCourse.Location = new System.Drawing.Point(623, 279);
            this.CmbCourse.Name = "CmbCourse";
            this.CmbCourse.Size = new System.Drawing.Size(100, 23);
            this.CmbCourse.TabIndex = 25;
            this.CmbCourse.TextChanged += new System.EventHandler(this.CmbCourse_TextChanged);
            // 
            // MtxtPostno
            // 
            this.MtxtPostno.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.MtxtPostno.Location = new System.Drawing.Point(374, 318);
            this.MtxtPostno.Mask = "000-0000";
            this.MtxtPostno.Name = "MtxtPostno";
            this.MtxtPostno.Size = new System.Drawing.Size(100, 22);
            this.MtxtPostno.TabIndex = 26;
            this.MtxtPostno.TextChanged += new System.EventHandler(this.MtxtPostno_TextChanged);
            this.MtxtPostno.Validating += new System.ComponentModel.CancelEventHandler(this.MtxtPostno_Validating);
            // 
            // FormKihon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 613);
            this.Controls.Add(this.MtxtPostno);
            this.Controls.Add(this.CmbCourse);
            this.Controls.Add(this.TxtKeyNo);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CmdEnd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TxtEmail);
            this.Controls.Add(this.TxtFax);
            this.Controls.Add(this.TxtTel);
            this.Controls.Add(this.TxtAddress);
            this.Controls.Add(this.TxtSchoolno);
            this.Controls.Add(this.TxtPursername);
            this.Controls.Add(this.TxtHeadmastername);
            this.Controls.Add(this.TxtAbbreviation);
            this.Controls.Add(this.LblEmail);
            this.Controls.Add(this.LblFax);
            this.Controls.Add(this.LblTel);
            this.Controls.Add(this.LblAddress);
            this.Controls.Add(this.LblPostno);
            this.Controls.Add(this.LblCourse);
            this.Controls.Add(this.LblSchoolno);
            this.Controls.Add(this.LblPursername);
            this.Controls.Add(this.LblHeadmastername);
            this.Controls.Add(this.LblAbbreviation);
            this.Controls.Add(this.TxtSchoolName);
            this.Controls.Add(this.LblSchoolName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.LblWaku);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormKihon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "基本設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormKihon_FormClosing);
            this.Load += new System.EventHandler(this.FormKihon_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label LblSchoolName;
        private System.Windows.Forms.TextBox TxtSchoolName;
        private System.Windows.Forms.Label LblAbbreviation;
        private System.Windows.Forms.Label LblHeadmastername;
        private System.Windows.Forms.Label LblPursername;
        private System.Windows.Forms.Label LblSchoolno;
        private System.Windows.Forms.Label LblCourse;
        private System.Windows.Forms.Label LblPostno;
        private System.Windows.Forms.Label LblAddress;
        private System.Windows.Forms.Label LblTel;
        private System.Windows.Forms.Label LblFax;
        private System.Windows.Forms.Label LblEmail;
        private System.Windows.Forms.TextBox TxtAbbreviation;
        private System.Windows.Forms.TextBox TxtHeadmastername;
        private System.Windows.Forms.TextBox TxtPursername;
        private System.Windows.Forms.TextBox TxtSchoolno;
        private System.Windows.Forms.TextBox TxtAddress;
        private System.Windows.Forms.TextBox TxtTel;
        private System.Windows.Forms.TextBox TxtFax;
        private System.Windows.Forms.TextBox TxtEmail;
        private System.Windows.Forms.Label LblWaku;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button CmdEnd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TxtKeyNo;
        private System.Windows.Forms.ComboBox CmbCourse;
        private System.Windows.Forms.MaskedTextBox MtxtPostno;
    }
}
