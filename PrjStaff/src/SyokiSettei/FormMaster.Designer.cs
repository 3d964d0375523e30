namespace PrjStaff.SyokiSettei
{
  partial class FormMaster
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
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
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMaster));
      this.CmdEND = new System.Windows.Forms.Button();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.MenuEND = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuDB = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuUpDate = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuDel = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuCsv = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuCsvLoad = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuCsvSave = new System.Windows.Forms.ToolStripMenuItem();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.dataGridViewEx1 = new RenvaRel.Ctl.DataGridViewEx();
      this.menuStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
      this.SuspendLayout();
      // 
      // CmdEND
      // 
      this.CmdEND.Location = new System.Drawing.Point(471, 365);
      this.CmdEND.Name = "CmdEND";
      this.CmdEND.Size = new System.Drawing.Size(75, 31);
      this.CmdEND.TabIndex = 1;
      this.CmdEND.Text = "終了";
      this.CmdEND.UseVisualStyleBackColor = true;
      this.CmdEND.Click += new System.EventHandler(this.CmdEND_Click);
      // 
      // menuStrip1
      // 
      this.menuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuEND,
            this.MenuDB,
            this.MenuUpDate,
            this.MenuDel,
            this.MenuCsv});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(994, 28);
      this.menuStrip1.TabIndex = 2;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // MenuEND
      // 
      this.MenuEND.Name = "MenuEND";
      this.MenuEND.Size = new System.Drawing.Size(53, 24);
      this.MenuEND.Text = "終了";
      this.MenuEND.Click += new System.EventHandler(this.MenuEND_Click);
      // 
      // MenuDB
      // 
      this.MenuDB.Name = "MenuDB";
      this.MenuDB.Size = new System.Drawing.Size(101, 24);
      this.MenuDB.Text = "マスター一覧";
      this.MenuDB.Visible = false;
      // 
      // MenuUpDate
      // 
      this.MenuUpDate.Name = "MenuUpDate";
      this.MenuUpDate.Size = new System.Drawing.Size(90, 24);
      this.MenuUpDate.Text = "データ更新";
      this.MenuUpDate.Click += new System.EventHandler(this.MenuUpDate_Click);
      // 
      // MenuDel
      // 
      this.MenuDel.Name = "MenuDel";
      this.MenuDel.Size = new System.Drawing.Size(53, 24);
      this.MenuDel.Text = "削除";
      this.MenuDel.Click += new System.EventHandler(this.MenuDel_Click);
      // 
      // MenuCsv
      // 
      this.MenuCsv.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCsvLoad,
            this.MenuCsvSave});
      this.MenuCsv.Name = "MenuCsv";
      this.MenuCsv.Size = new System.Drawing.Size(91, 24);
      this.MenuCsv.Text = "CSVデータ";
      this.MenuCsv.Visible = false;
      // 
      // MenuCsvLoad
      // 
      this.MenuCsvLoad.Name = "MenuCsvLoad";
      this.MenuCsvLoad.Size = new System.Drawing.Size(180, 24);
      this.MenuCsvLoad.Text = "CSVデータ入力";
      this.MenuCsvLoad.Click += new System.EventHandler(this.MenuCsvLoad_Click);
      // 
      // MenuCsvSave
      // 
      this.MenuCsvSave.Name = "MenuCsvSave";
      this.MenuCsvSave.Size = new System.Drawing.Size(180, 24);
      this.MenuCsvSave.Text = "CSVデータ出力";
      this.MenuCsvSave.Click += new System.EventHandler(this.MenuCsvSave_Click);
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      // 
      // dataGridViewEx1
      // 
      this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridViewEx1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.dataGridViewEx1.Location = new System.Drawing.Point(0, 28);
      this.dataGridViewEx1.Name = "dataGridViewEx1";
      this.dataGridViewEx1.RowTemplate.Height = 21;
      this.dataGridViewEx1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridViewEx1.Size = new System.Drawing.Size(994, 585);
      this.dataGridViewEx1.TabIndex = 0;
      this.dataGridViewEx1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_CellClick);
      this.dataGridViewEx1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_CellEnter);
      this.dataGridViewEx1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_CellValidated);
      this.dataGridViewEx1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewEx1_CellValidating);
      this.dataGridViewEx1.SelectionChanged += new System.EventHandler(this.dataGridViewEx1_SelectionChanged);
      // 
      // FormMaster
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(994, 613);
      this.Controls.Add(this.dataGridViewEx1);
      this.Controls.Add(this.CmdEND);
      this.Controls.Add(this.menuStrip1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "FormMaster";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "FormMaster";
      this.Load += new System.EventHandler(this.FormMaster_Load);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
    
    private System.Windows.Forms.Button CmdEND;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem MenuEND;
    private System.Windows.Forms.ToolStripMenuItem MenuDB;
    private RenvaRel.Ctl.DataGridViewEx dataGridViewEx1;
    private System.Windows.Forms.ToolStripMenuItem MenuUpDate;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.ToolStripMenuItem MenuCsv;
    private System.Windows.Forms.ToolStripMenuItem MenuCsvLoad;
    private System.Windows.Forms.ToolStripMenuItem MenuCsvSave;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.ToolStripMenuItem MenuDel;
  }
}
