namespace PrjStudent.Print
{
    partial class FormA020AtenaPrint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormA020AtenaPrint));
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnKensaku = new System.Windows.Forms.Button();
            this.lblBackOk = new System.Windows.Forms.Label();
            this.lblBackCancel = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.ck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GVgakka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GVgakunen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GVclass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GVsyssekiNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GVseitoCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GVname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GVnameKana = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GVsex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GVseirekiBirthDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GVParentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEnd
            // 
            this.btnEnd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEnd.Location = new System.Drawing.Point(813, 566);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(150, 35);
            this.btnEnd.TabIndex = 153;
            this.btnEnd.Text = "戻\u3000る";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // btnKensaku
            // 
            this.btnKensaku.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnKensaku.Location = new System.Drawing.Point(628, 566);
            this.btnKensaku.Name = "btnKensaku";
            this.btnKensaku.Size = new System.Drawing.Size(150, 35);
            this.btnKensaku.TabIndex = 152;
            this.btnKensaku.Text = "印\u3000刷";
            this.btnKensaku.UseVisualStyleBackColor = true;
            this.btnKensaku.Click += new System.EventHandler(this.btnKensaku_Click);
            // 
            // lblBackOk
            // 
            this.lblBackOk.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblBackOk.Location = new System.Drawing.Point(631, 563);
            this.lblBackOk.Name = "lblBackOk";
            this.lblBackOk.Size = new System.Drawing.Size(150, 35);
            this.lblBackOk.TabIndex = 154;
            // 
            // lblBackCancel
            // 
            this.lblBackCancel.BackColor = System.Drawing.Color.Salmon;
            this.lblBackCancel.Location = new System.Drawing.Point(816, 563);
            this.lblBackCancel.Name = "lblBackCancel";
            this.lblBackCancel.Size = new System.Drawing.Size(150, 35);
            this.lblBackCancel.TabIndex = 155;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ck,
            this.GVgakka,
            this.GVgakunen,
            this.GVclass,
            this.GVsyssekiNo,
            this.GVseitoCode,
            this.GVname,
            this.GVnameKana,
            this.GVsex,
            this.GVseirekiBirthDay,
            this.GVParentName});
            this.dataGridView1.Location = new System.Drawing.Point(43, 58);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(904, 473);
            this.dataGridView1.TabIndex = 156;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(396, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(551, 15);
            this.label1.TabIndex = 157;
            this.label1.Text = "※印刷する生徒をクリックして【選択】欄にチェックを付けてください";
            // 
            // ck
            // 
            this.ck.DataPropertyName = "ckk";
            this.ck.HeaderText = "選択";
            this.ck.Name = "ck";
            this.ck.Width = 50;
            // 
            // GVgakka
            // 
            this.GVgakka.DataPropertyName = "Gakka";
            this.GVgakka.HeaderText = "学科";
            this.GVgakka.Name = "GVgakka";
            this.GVgakka.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.GVgakka.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GVgakka.Width = 120;
            // 
            // GVgakunen
            // 
            this.GVgakunen.DataPropertyName = "Gakunen";
            this.GVgakunen.HeaderText = "学年";
            this.GVgakunen.Name = "GVgakunen";
            this.GVgakunen.Width = 40;
            // 
            // GVclass
            // 
            this.GVclass.DataPropertyName = "Class";
            this.GVclass.HeaderText = "組";
            this.GVclass.Name = "GVclass";
            this.GVclass.Width = 40;
            // 
            // GVsyssekiNo
            // 
            this.GVsyssekiNo.DataPropertyName = "SyssekiNo";
            this.GVsyssekiNo.HeaderText = "番号";
            this.GVsyssekiNo.Name = "GVsyssekiNo";
            this.GVsyssekiNo.Width = 40;
            // 
            // GVseitoCode
            // 
            this.GVseitoCode.DataPropertyName = "SeitoCode";
            this.GVseitoCode.HeaderText = "生徒ｺｰﾄﾞ";
            this.GVseitoCode.Name = "GVseitoCode";
            this.GVseitoCode.Width = 70;
            // 
            // GVname
            // 
            this.GVname.DataPropertyName = "Name";
            this.GVname.HeaderText = "生徒氏名";
            this.GVname.Name = "GVname";
            this.GVname.Width = 125;
            // 
            // GVnameKana
            // 
            this.GVnameKana.DataPropertyName = "NameKana";
            this.GVnameKana.HeaderText = "ふりがな";
            this.GVnameKana.Name = "GVnameKana";
            this.GVnameKana.Width = 125;
            // 
            // GVsex
            // 
            this.GVsex.DataPropertyName = "Sex";
            this.GVsex.HeaderText = "性別";
            this.GVsex.Name = "GVsex";
            this.GVsex.Width = 40;
            // 
            // GVseirekiBirthDay
            // 
            this.GVseirekiBirthDay.DataPropertyName = "SeirekiBirthDay";
            this.GVseirekiBirthDay.HeaderText = "誕生日";
            this.GVseirekiBirthDay.Name = "GVseirekiBirthDay";
            this.GVseirekiBirthDay.Width = 90;
            // 
            // GVParentName
            // 
            this.GVParentName.DataPropertyName = "ParentName";
            this.GVParentName.HeaderText = "保護者名";
            this.GVParentName.Name = "GVParentName";
            // 
            // FormA020AtenaPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 613);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnKensaku);
            this.Controls.Add(this.lblBackOk);
            this.Controls.Add(this.lblBackCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormA020AtenaPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生徒選択";
            this.Load += new System.EventHandler(this.FormAtenaS02Print_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnKensaku;
        private System.Windows.Forms.Label lblBackOk;
        private System.Windows.Forms.Label lblBackCancel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ck;
        private System.Windows.Forms.DataGridViewTextBoxColumn GVgakka;
        private System.Windows.Forms.DataGridViewTextBoxColumn GVgakunen;
        private System.Windows.Forms.DataGridViewTextBoxColumn GVclass;
        private System.Windows.Forms.DataGridViewTextBoxColumn GVsyssekiNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn GVseitoCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn GVname;
        private System.Windows.Forms.DataGridViewTextBoxColumn GVnameKana;
        private System.Windows.Forms.DataGridViewTextBoxColumn GVsex;
        private System.Windows.Forms.DataGridViewTextBoxColumn GVseirekiBirthDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn GVParentName;
    }
}
