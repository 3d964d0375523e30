using System.Drawing;
using System.Windows.Forms;

namespace PrjStaff.SyokuMeiConvert
{
    partial class FormSyokuMeiConvert
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrjStaff.SyokuMeiConvert.FormSyokuMeiConvert));
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.chkboxSelect = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDb = new System.Windows.Forms.TextBox();
            this.CmdEnd = new System.Windows.Forms.Button();
            this.CmdExe = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.dataGridViewEx1 = new RenvaRel.Ctl.DataGridViewEx();
            this.label30 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(645, 116);
            this.label2.TabIndex = 11;
            this.label2.Text = "　この処理は職員台帳において　職員の職名が変更された場合に\r\n　他の扶養台帳や勤務状況などのデータベースの職名データの\r\n　変更処理を実行します。";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Controls.Add(this.chkboxSelect);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(16, 170);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(641, 234);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "変換対象選択";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 39);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(641, 193);
            this.dataGridView1.TabIndex = 2;
            // 
            // chkboxSelect
            // 
            this.chkboxSelect.AutoSize = true;
            this.chkboxSelect.Checked = true;
            this.chkboxSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkboxSelect.Location = new System.Drawing.Point(12, 20);
            this.chkboxSelect.Name = "chkboxSelect";
            this.chkboxSelect.Size = new System.Drawing.Size(109, 19);
            this.chkboxSelect.TabIndex = 1;
            this.chkboxSelect.Text = "全選択/解除";
            this.chkboxSelect.UseVisualStyleBackColor = true;
            this.chkboxSelect.CheckedChanged += new System.EventHandler(this.chkboxSelect_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(23, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 15);
            this.label1.TabIndex = 13;
            this.label1.Text = "参照元データ　　職員台帳";
            // 
            // tbDb
            // 
            this.tbDb.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbDb.Location = new System.Drawing.Point(195, 137);
            this.tbDb.Name = "tbDb";
            this.tbDb.ReadOnly = true;
            this.tbDb.Size = new System.Drawing.Size(156, 22);
            this.tbDb.TabIndex = 14;
            this.tbDb.TabStop = false;
            this.tbDb.Text = "SyokuinDaichoC";
            // 
            // CmdEnd
            // 
            this.CmdEnd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdEnd.Location = new System.Drawing.Point(512, 549);
            this.CmdEnd.Name = "CmdEnd";
            this.CmdEnd.Size = new System.Drawing.Size(130, 35);
            this.CmdEnd.TabIndex = 4;
            this.CmdEnd.Text = "F10： 終　了";
            this.CmdEnd.UseVisualStyleBackColor = true;
            this.CmdEnd.Click += new System.EventHandler(this.CmdEnd_Click);
            // 
            // CmdExe
            // 
            this.CmdExe.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmdExe.Location = new System.Drawing.Point(371, 549);
            this.CmdExe.Name = "CmdExe";
            this.CmdExe.Size = new System.Drawing.Size(130, 35);
            this.CmdExe.TabIndex = 3;
            this.CmdExe.Text = "F5： 実　行";
            this.CmdExe.UseVisualStyleBackColor = true;
            this.CmdExe.Click += new System.EventHandler(this.CmdExe_Click);
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.SystemColors.Info;
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label29.Location = new System.Drawing.Point(17, 538);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(640, 53);
            this.label29.TabIndex = 18;
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Location = new System.Drawing.Point(403, 140);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.RowTemplate.Height = 21;
            this.dataGridViewEx1.Size = new System.Drawing.Size(240, 150);
            this.dataGridViewEx1.TabIndex = 19;
            this.dataGridViewEx1.TabStop = false;
            this.dataGridViewEx1.Visible = false;
            // 
            // label30
            // 
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label30.Location = new System.Drawing.Point(16, 405);
            this.label30.Name = "label30";
            this.label30.Padding = new System.Windows.Forms.Padding(3);
            this.label30.Size = new System.Drawing.Size(640, 133);
            this.label30.TabIndex = 20;
            this.label30.Text = resources.GetString("label30.Text");
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.Salmon;
            this.label43.Location = new System.Drawing.Point(515, 546);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(130, 35);
            this.label43.TabIndex = 112;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label38.Location = new System.Drawing.Point(374, 546);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(130, 35);
            this.label38.TabIndex = 111;
            // 
            // FormSyokuMeiConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 608);
            this.Controls.Add(this.CmdExe);
            this.Controls.Add(this.CmdEnd);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.dataGridViewEx1);
            this.Controls.Add(this.tbDb);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label29);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormSyokuMeiConvert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "職CD と職名変更処理";
            this.Load += new System.EventHandler(this.FormSyokuMeiConvert_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSyokuMeiConvert_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Label label2;
        private GroupBox groupBox1;
        private CheckBox chkboxSelect;
        private DataGridView dataGridView1;
        private Label label1;
        private TextBox tbDb;
        private Button CmdEnd;
        private Button CmdExe;
        private Label label29;
        private RenvaRel.Ctl.DataGridViewEx dataGridViewEx1;
        private Label label30;
        private Label label43;
        private Label label38;
    }
}
