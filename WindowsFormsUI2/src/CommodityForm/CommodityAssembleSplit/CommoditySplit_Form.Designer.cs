namespace WindowsFormsUI2.CommodityForm.CommodityAssembleSplit
{
    partial class CommoditySplit_Form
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
            this.LB_Count = new System.Windows.Forms.Label();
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
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 34;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(880, 430);
            this.dataGridView1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 494);
            this.label1.Name = "label1";
            this.label1.Text = "商品编码/简码/名称（回车）：";
            // 
            // TB_FindCom
            // 
            this.TB_FindCom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TB_FindCom.Location = new System.Drawing.Point(14, 528);
            this.TB_FindCom.MaxLength = 100;
            this.TB_FindCom.Name = "TB_FindCom";
            this.TB_FindCom.Size = new System.Drawing.Size(360, 34);
            this.TB_FindCom.TabIndex = 0;
            this.TB_FindCom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_FindCom_KeyDown);
            // 
            // LB_Count
            // 
            this.LB_Count.AutoSize = true;
            this.LB_Count.Location = new System.Drawing.Point(400, 531);
            this.LB_Count.Name = "LB_Count";
            this.LB_Count.Text = "共拆分 0 个大包";
            // 
            // BT_DeleteRow
            // 
            this.BT_DeleteRow.Location = new System.Drawing.Point(640, 522);
            this.BT_DeleteRow.Name = "BT_DeleteRow";
            this.BT_DeleteRow.Size = new System.Drawing.Size(120, 44);
            this.BT_DeleteRow.TabIndex = 2;
            this.BT_DeleteRow.Text = "删除行";
            this.BT_DeleteRow.UseVisualStyleBackColor = true;
            this.BT_DeleteRow.Click += new System.EventHandler(this.BT_DeleteRow_Click);
            // 
            // BT_Commit
            // 
            this.BT_Commit.Location = new System.Drawing.Point(770, 522);
            this.BT_Commit.Name = "BT_Commit";
            this.BT_Commit.Size = new System.Drawing.Size(120, 44);
            this.BT_Commit.TabIndex = 1;
            this.BT_Commit.Text = "提交拆分";
            this.BT_Commit.UseVisualStyleBackColor = true;
            this.BT_Commit.Click += new System.EventHandler(this.BT_Commit_Click);
            // 
            // CommoditySplit_Form
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 580);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TB_FindCom);
            this.Controls.Add(this.LB_Count);
            this.Controls.Add(this.BT_DeleteRow);
            this.Controls.Add(this.BT_Commit);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CommoditySplit_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Title = "商品拆分";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_FindCom;
        private System.Windows.Forms.Label LB_Count;
        private System.Windows.Forms.Button BT_DeleteRow;
        private System.Windows.Forms.Button BT_Commit;
    }
}
