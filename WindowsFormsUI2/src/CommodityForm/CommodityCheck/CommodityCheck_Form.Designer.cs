namespace WindowsFormsUI2.CommodityForm.CommodityCheck
{
    partial class CommodityCheck_Form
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.TB_FindCom = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_Remark = new System.Windows.Forms.TextBox();
            this.BT_DeleteRow = new System.Windows.Forms.Button();
            this.BT_Commit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(10, 46);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 34;
            this.dataGridView1.Size = new System.Drawing.Size(980, 430);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 490);
            this.label1.Name = "label1";
            this.label1.Text = "商品编码/简码/名称（回车）：";
            // 
            // TB_FindCom
            // 
            this.TB_FindCom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TB_FindCom.Location = new System.Drawing.Point(14, 522);
            this.TB_FindCom.MaxLength = 100;
            this.TB_FindCom.Name = "TB_FindCom";
            this.TB_FindCom.Size = new System.Drawing.Size(330, 34);
            this.TB_FindCom.TabIndex = 0;
            this.TB_FindCom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_FindCom_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(360, 490);
            this.label2.Name = "label2";
            this.label2.Text = "备注：";
            // 
            // TB_Remark
            // 
            this.TB_Remark.Location = new System.Drawing.Point(364, 522);
            this.TB_Remark.MaxLength = 200;
            this.TB_Remark.Name = "TB_Remark";
            this.TB_Remark.Size = new System.Drawing.Size(366, 34);
            this.TB_Remark.TabIndex = 1;
            // 
            // BT_DeleteRow
            // 
            this.BT_DeleteRow.Location = new System.Drawing.Point(740, 516);
            this.BT_DeleteRow.Name = "BT_DeleteRow";
            this.BT_DeleteRow.Size = new System.Drawing.Size(120, 44);
            this.BT_DeleteRow.TabIndex = 4;
            this.BT_DeleteRow.Text = "删除行";
            this.BT_DeleteRow.UseVisualStyleBackColor = true;
            this.BT_DeleteRow.Click += new System.EventHandler(this.BT_DeleteRow_Click);
            // 
            // BT_Commit
            // 
            this.BT_Commit.Location = new System.Drawing.Point(870, 516);
            this.BT_Commit.Name = "BT_Commit";
            this.BT_Commit.Size = new System.Drawing.Size(120, 44);
            this.BT_Commit.TabIndex = 2;
            this.BT_Commit.Text = "提交盘点";
            this.BT_Commit.UseVisualStyleBackColor = true;
            this.BT_Commit.Click += new System.EventHandler(this.BT_Commit_Click);
            // 
            // CommodityCheck_Form
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 574);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TB_FindCom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_Remark);
            this.Controls.Add(this.BT_DeleteRow);
            this.Controls.Add(this.BT_Commit);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CommodityCheck_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Title = "商品盘点";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_FindCom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_Remark;
        private System.Windows.Forms.Button BT_DeleteRow;
        private System.Windows.Forms.Button BT_Commit;
    }
}
