namespace PrjSP2018Main
{
    partial class FormUserMaster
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserMaster));
            this.CmdSave = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.CmdEnd = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.CmdDelete = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.dataGridViewEx1 = new RenvaRel.Ctl.DataGridViewEx();
            this.selectChkBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Password = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Authority1ChkBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // CmdSave
            // 
            this.CmdSave.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdSave.Location = new System.Drawing.Point(660, 548);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(131, 40);
            this.CmdSave.TabIndex = 6;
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
            this.label4.TabIndex = 7;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CmdEnd
            // 
            this.CmdEnd.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdEnd.Location = new System.Drawing.Point(820, 548);
            this.CmdEnd.Name = "CmdEnd";
            this.CmdEnd.Size = new System.Drawing.Size(131, 40);
            this.CmdEnd.TabIndex = 8;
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
            this.label6.TabIndex = 9;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CmdDelete
            // 
            this.CmdDelete.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdDelete.Location = new System.Drawing.Point(43, 548);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(131, 40);
            this.CmdDelete.TabIndex = 4;
            this.CmdDelete.TabStop = false;
            this.CmdDelete.Text = "削　除";
            this.CmdDelete.UseVisualStyleBackColor = true;
            this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.LightCoral;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(46, 545);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 40);
            this.label1.TabIndex = 5;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Navy;
            this.label2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(357, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(277, 39);
            this.label2.TabIndex = 0;
            this.label2.Text = "ユーザー登録";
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
            this.label34.TabIndex = 1;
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
            this.label36.TabIndex = 2;
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToDeleteRows = false;
            this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dataGridViewEx1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectChkBox,
            this.UserName,
            this.Password,
            this.Authority1ChkBox});
            this.dataGridViewEx1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewEx1.GridColor = System.Drawing.Color.White;
            this.dataGridViewEx1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dataGridViewEx1.Location = new System.Drawing.Point(49, 113);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.RowTemplate.Height = 24;
            this.dataGridViewEx1.Size = new System.Drawing.Size(902, 399);
            this.dataGridViewEx1.TabIndex = 3;
            this.dataGridViewEx1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_CellClick);
            this.dataGridViewEx1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_CellEnter);
            this.dataGridViewEx1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_CellValidated);
            this.dataGridViewEx1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewEx1_CellValidating);
            this.dataGridViewEx1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewEx1_DataError);
            this.dataGridViewEx1.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_RowValidated);
            this.dataGridViewEx1.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewEx1_RowValidating);
            this.dataGridViewEx1.Leave += new System.EventHandler(this.dataGridViewEx1_Leave);
            // 
            // selectChkBox
            // 
            this.selectChkBox.DataPropertyName = "selectChkBox";
            this.selectChkBox.HeaderText = "選択";
            this.selectChkBox.Name = "selectChkBox";
            this.selectChkBox.ToolTipText = "削除する場合はチェックを付けてください。";
            this.selectChkBox.Width = 30;
            // 
            // UserName
            // 
            this.UserName.DataPropertyName = "UserName";
            this.UserName.HeaderText = "ユーザー名";
            this.UserName.Name = "UserName";
            this.UserName.ToolTipText = "ユーザー名を入力してください。";
            // 
            // Password
            // 
            this.Password.DataPropertyName = "Password";
            this.Password.HeaderText = "パスワード";
            this.Password.Name = "Password";
            // 
            // Authority1ChkBox
            // 
            this.Authority1ChkBox.DataPropertyName = "Authority1ChkBox";
            this.Authority1ChkBox.HeaderText = "管理者権限";
            this.Authority1ChkBox.Name = "Authority1ChkBox";
            this.Authority1ChkBox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Authority1ChkBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Authority1ChkBox.ToolTipText = "管理者にする場合はチェックを付けてください。";
            // 
            // FormUserMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 613);
            this.Controls.Add(this.dataGridViewEx1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.CmdDelete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CmdEnd);
            this.Controls.Add(this.label6);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ユーザー登録";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUserMaster_FormClosing);
            this.Load += new System.EventHandler(this.FormUserMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button CmdEnd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button CmdDelete;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label36;
        private RenvaRel.Ctl.DataGridViewEx dataGridViewEx1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectChkBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Password;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Authority1ChkBox;
    }
}
