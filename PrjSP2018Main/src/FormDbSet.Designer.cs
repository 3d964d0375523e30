namespace PrjSP2018Main
{
    partial class FormDbSet
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TbFlName1 = new System.Windows.Forms.TextBox();
            this.TbDBName1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TbFlName2 = new System.Windows.Forms.TextBox();
            this.TbDBName2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TbFlName3 = new System.Windows.Forms.TextBox();
            this.TbDBName3 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TbFlName4 = new System.Windows.Forms.TextBox();
            this.TbDBName4 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TbKihonDBName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TbUserDBName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TbDBPath = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TbSystemPath = new System.Windows.Forms.TextBox();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CmdEnd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Navy;
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(596, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "データベース設定";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(200, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 24);
            this.label2.TabIndex = 1;
            this.label2.Text = "フォルダ名";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(400, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(190, 24);
            this.label3.TabIndex = 2;
            this.label3.Text = "データベース名";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(30, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 24);
            this.label4.TabIndex = 3;
            this.label4.Text = "授業料システム";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFlName1
            // 
            this.TbFlName1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbFlName1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TbFlName1.Location = new System.Drawing.Point(200, 90);
            this.TbFlName1.Name = "TbFlName1";
            this.TbFlName1.Size = new System.Drawing.Size(180, 24);
            this.TbFlName1.TabIndex = 4;
            // 
            // TbDBName1
            // 
            this.TbDBName1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbDBName1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TbDBName1.Location = new System.Drawing.Point(400, 90);
            this.TbDBName1.Name = "TbDBName1";
            this.TbDBName1.Size = new System.Drawing.Size(190, 24);
            this.TbDBName1.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(30, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(160, 24);
            this.label5.TabIndex = 6;
            this.label5.Text = "生徒システム";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFlName2
            // 
            this.TbFlName2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbFlName2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TbFlName2.Location = new System.Drawing.Point(200, 125);
            this.TbFlName2.Name = "TbFlName2";
            this.TbFlName2.Size = new System.Drawing.Size(180, 24);
            this.TbFlName2.TabIndex = 7;
            // 
            // TbDBName2
            // 
            this.TbDBName2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbDBName2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TbDBName2.Location = new System.Drawing.Point(400, 125);
            this.TbDBName2.Name = "TbDBName2";
            this.TbDBName2.Size = new System.Drawing.Size(190, 24);
            this.TbDBName2.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(30, 160);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(160, 24);
            this.label6.TabIndex = 9;
            this.label6.Text = "文書システム";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFlName3
            // 
            this.TbFlName3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbFlName3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TbFlName3.Location = new System.Drawing.Point(200, 160);
            this.TbFlName3.Name = "TbFlName3";
            this.TbFlName3.Size = new System.Drawing.Size(180, 24);
            this.TbFlName3.TabIndex = 10;
            // 
            // TbDBName3
            // 
            this.TbDBName3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbDBName3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TbDBName3.Location = new System.Drawing.Point(400, 160);
            this.TbDBName3.Name = "TbDBName3";
            this.TbDBName3.Size = new System.Drawing.Size(190, 24);
            this.TbDBName3.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(30, 195);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(160, 24);
            this.label7.TabIndex = 12;
            this.label7.Text = "職員システム";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFlName4
            // 
            this.TbFlName4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbFlName4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TbFlName4.Location = new System.Drawing.Point(200, 195);
            this.TbFlName4.Name = "TbFlName4";
            this.TbFlName4.Size = new System.Drawing.Size(180, 24);
            this.TbFlName4.TabIndex = 13;
            // 
            // TbDBName4
            // 
            this.TbDBName4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbDBName4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TbDBName4.Location = new System.Drawing.Point(400, 195);
            this.TbDBName4.Name = "TbDBName4";
            this.TbDBName4.Size = new System.Drawing.Size(190, 24);
            this.TbDBName4.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(30, 235);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(160, 24);
            this.label8.TabIndex = 15;
            this.label8.Text = "基本設定データベース名";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbKihonDBName
            // 
            this.TbKihonDBName.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbKihonDBName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TbKihonDBName.Location = new System.Drawing.Point(200, 235);
            this.TbKihonDBName.Name = "TbKihonDBName";
            this.TbKihonDBName.Size = new System.Drawing.Size(180, 24);
            this.TbKihonDBName.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(30, 270);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(160, 24);
            this.label9.TabIndex = 17;
            this.label9.Text = "ユーザーデータベース名";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbUserDBName
            // 
            this.TbUserDBName.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbUserDBName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TbUserDBName.Location = new System.Drawing.Point(200, 270);
            this.TbUserDBName.Name = "TbUserDBName";
            this.TbUserDBName.Size = new System.Drawing.Size(180, 24);
            this.TbUserDBName.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(30, 305);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(160, 24);
            this.label10.TabIndex = 19;
            this.label10.Text = "データベースパス";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbDBPath
            // 
            this.TbDBPath.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbDBPath.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TbDBPath.Location = new System.Drawing.Point(200, 305);
            this.TbDBPath.Name = "TbDBPath";
            this.TbDBPath.Size = new System.Drawing.Size(390, 24);
            this.TbDBPath.TabIndex = 20;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(30, 340);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(160, 24);
            this.label11.TabIndex = 21;
            this.label11.Text = "システム格納フォルダ";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbSystemPath
            // 
            this.TbSystemPath.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TbSystemPath.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TbSystemPath.Location = new System.Drawing.Point(200, 340);
            this.TbSystemPath.Name = "TbSystemPath";
            this.TbSystemPath.Size = new System.Drawing.Size(390, 24);
            this.TbSystemPath.TabIndex = 22;
            // 
            // CmdSave
            // 
            this.CmdSave.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdSave.Location = new System.Drawing.Point(300, 385);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(131, 40);
            this.CmdSave.TabIndex = 23;
            this.CmdSave.Text = "登\u3000録";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CmdEnd
            // 
            this.CmdEnd.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdEnd.Location = new System.Drawing.Point(450, 385);
            this.CmdEnd.Name = "CmdEnd";
            this.CmdEnd.Size = new System.Drawing.Size(131, 40);
            this.CmdEnd.TabIndex = 24;
            this.CmdEnd.Text = "戻\u3000る";
            this.CmdEnd.UseVisualStyleBackColor = true;
            this.CmdEnd.Click += new System.EventHandler(this.CmdEnd_Click);
            // 
            // FormDbSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 440);
            this.Controls.Add(this.CmdEnd);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.TbSystemPath);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.TbDBPath);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.TbUserDBName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.TbKihonDBName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TbDBName4);
            this.Controls.Add(this.TbFlName4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TbDBName3);
            this.Controls.Add(this.TbFlName3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TbDBName2);
            this.Controls.Add(this.TbFlName2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TbDBName1);
            this.Controls.Add(this.TbFlName1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDbSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データベース設定";
            this.Load += new System.EventHandler(this.FormDbSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TbFlName1;
        private System.Windows.Forms.TextBox TbDBName1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TbFlName2;
        private System.Windows.Forms.TextBox TbDBName2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TbFlName3;
        private System.Windows.Forms.TextBox TbDBName3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TbFlName4;
        private System.Windows.Forms.TextBox TbDBName4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TbKihonDBName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TbUserDBName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TbDBPath;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TbSystemPath;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button CmdEnd;
    }
}
