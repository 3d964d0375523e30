namespace PrjStaff.Input
{
    partial class FormRecordEdit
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
            this.dataGridView1 = new RenvaRel.Ctl.DataGridViewEx();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdPrev = new System.Windows.Forms.Button();
            this.CmdNext = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CmdEND = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColName,
            this.ColValue});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(460, 500);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.blnEnterRightMove = false;
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            // 
            // ColName
            // 
            this.ColName.HeaderText = "項目";
            this.ColName.Name = "ColName";
            this.ColName.ReadOnly = true;
            this.ColName.Width = 160;
            // 
            // ColValue
            // 
            this.ColValue.HeaderText = "内容";
            this.ColValue.Name = "ColValue";
            this.ColValue.Width = 270;
            // 
            // CmdPrev
            // 
            this.CmdPrev.Location = new System.Drawing.Point(12, 522);
            this.CmdPrev.Name = "CmdPrev";
            this.CmdPrev.Size = new System.Drawing.Size(105, 30);
            this.CmdPrev.TabIndex = 1;
            this.CmdPrev.Text = "登録して前へ";
            this.CmdPrev.UseVisualStyleBackColor = true;
            this.CmdPrev.Click += new System.EventHandler(this.CmdPrev_Click);
            // 
            // CmdNext
            // 
            this.CmdNext.Location = new System.Drawing.Point(127, 522);
            this.CmdNext.Name = "CmdNext";
            this.CmdNext.Size = new System.Drawing.Size(105, 30);
            this.CmdNext.TabIndex = 2;
            this.CmdNext.Text = "登録して次へ";
            this.CmdNext.UseVisualStyleBackColor = true;
            this.CmdNext.Click += new System.EventHandler(this.CmdNext_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Location = new System.Drawing.Point(272, 522);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(95, 30);
            this.CmdSave.TabIndex = 3;
            this.CmdSave.Text = "登録";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CmdEND
            // 
            this.CmdEND.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdEND.Location = new System.Drawing.Point(377, 522);
            this.CmdEND.Name = "CmdEND";
            this.CmdEND.Size = new System.Drawing.Size(95, 30);
            this.CmdEND.TabIndex = 4;
            this.CmdEND.Text = "終了";
            this.CmdEND.UseVisualStyleBackColor = true;
            // 
            // FormRecordEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CmdEND;
            this.ClientSize = new System.Drawing.Size(484, 564);
            this.Controls.Add(this.CmdEND);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.CmdNext);
            this.Controls.Add(this.CmdPrev);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRecordEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "台帳";
            this.Load += new System.EventHandler(this.FormRecordEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected RenvaRel.Ctl.DataGridViewEx dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
        private System.Windows.Forms.Button CmdPrev;
        private System.Windows.Forms.Button CmdNext;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button CmdEND;
    }
}
