namespace PrjStaff.KinmuJyokyo
{
    partial class FormDayInput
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.NumMonth = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.NumDay = new System.Windows.Forms.NumericUpDown();
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NumMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDay)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "月";
            // 
            // NumMonth
            // 
            this.NumMonth.Location = new System.Drawing.Point(160, 22);
            this.NumMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.NumMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumMonth.Name = "NumMonth";
            this.NumMonth.Size = new System.Drawing.Size(60, 23);
            this.NumMonth.TabIndex = 1;
            this.NumMonth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "出勤すべき日数";
            // 
            // NumDay
            // 
            this.NumDay.Location = new System.Drawing.Point(160, 56);
            this.NumDay.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.NumDay.Name = "NumDay";
            this.NumDay.Size = new System.Drawing.Size(60, 23);
            this.NumDay.TabIndex = 3;
            // 
            // CmdOK
            // 
            this.CmdOK.Location = new System.Drawing.Point(60, 100);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(85, 30);
            this.CmdOK.TabIndex = 4;
            this.CmdOK.Text = "OK";
            this.CmdOK.UseVisualStyleBackColor = true;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(155, 100);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(85, 30);
            this.CmdCancel.TabIndex = 5;
            this.CmdCancel.Text = "キャンセル";
            this.CmdCancel.UseVisualStyleBackColor = true;
            // 
            // FormDayInput
            // 
            this.AcceptButton = this.CmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(264, 150);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.NumDay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NumMonth);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDayInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "出勤すべき日数一括入力";
            ((System.ComponentModel.ISupportInitialize)(this.NumMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown NumMonth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown NumDay;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.Button CmdCancel;
    }
}
