namespace PrjStaff.Maintenanse
{
    partial class FormMaintenaseMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMaintenaseMain));
            this.CmdDA = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.TbFunc = new System.Windows.Forms.TextBox();
            this.CmdEND = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.CmdDB = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.CmdDC = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // CmdDA
            // 
            this.CmdDA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdDA.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdDA.Location = new System.Drawing.Point(103, 57);
            this.CmdDA.Name = "CmdDA";
            this.CmdDA.Size = new System.Drawing.Size(259, 35);
            this.CmdDA.TabIndex = 109;
            this.CmdDA.Text = "10：児童手当計算保存データ";
            this.CmdDA.UseVisualStyleBackColor = true;
            this.CmdDA.Click += new System.EventHandler(this.CmdDA_Click);
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label42.Location = new System.Drawing.Point(106, 54);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(259, 35);
            this.label42.TabIndex = 110;
            // 
            // TbFunc
            // 
            this.TbFunc.BackColor = System.Drawing.Color.White;
            this.TbFunc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TbFunc.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbFunc.Location = new System.Drawing.Point(394, 246);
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
            this.CmdEND.Location = new System.Drawing.Point(103, 236);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(259, 35);
            this.CmdEND.TabIndex = 116;
            this.CmdEND.Text = "99：\u3000\u3000\u3000終\u3000\u3000\u3000了\u3000\u3000\u3000";
            this.CmdEND.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdEND.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.CmdEND.UseVisualStyleBackColor = true;
            this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.Salmon;
            this.label43.Location = new System.Drawing.Point(106, 233);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(259, 35);
            this.label43.TabIndex = 117;
            // 
            // CmdDB
            // 
            this.CmdDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdDB.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdDB.Location = new System.Drawing.Point(103, 110);
            this.CmdDB.Name = "CmdDB";
            this.CmdDB.Size = new System.Drawing.Size(259, 35);
            this.CmdDB.TabIndex = 118;
            this.CmdDB.Text = "11：勤務状況データ\u3000\u3000\u3000\u3000\u3000";
            this.CmdDB.UseVisualStyleBackColor = true;
            this.CmdDB.Click += new System.EventHandler(this.CmdDB_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label1.Location = new System.Drawing.Point(106, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(259, 35);
            this.label1.TabIndex = 119;
            // 
            // CmdDC
            // 
            this.CmdDC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CmdDC.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdDC.Location = new System.Drawing.Point(103, 163);
            this.CmdDC.Name = "CmdDC";
            this.CmdDC.Size = new System.Drawing.Size(259, 35);
            this.CmdDC.TabIndex = 120;
            this.CmdDC.Text = "12：年次休暇繰越データ\u3000  ";
            this.CmdDC.UseVisualStyleBackColor = true;
            this.CmdDC.Click += new System.EventHandler(this.CmdDC_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label2.Location = new System.Drawing.Point(106, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(259, 35);
            this.label2.TabIndex = 121;
            // 
            // FormMaintenaseMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 302);
            this.Controls.Add(this.CmdDC);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CmdDB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TbFunc);
            this.Controls.Add(this.CmdEND);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.CmdDA);
            this.Controls.Add(this.label42);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMaintenaseMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "年度更新";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button CmdDA;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox TbFunc;
        private System.Windows.Forms.Button CmdEND;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Button CmdDB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button CmdDC;
        private System.Windows.Forms.Label label2;
    }
}
