namespace WindowsFormsUI2.CommodityForm.CommodityCheck
{
    partial class TobaccoCommodityCheck_Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.BT_DeleteRow = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TB_FindCom = new System.Windows.Forms.TextBox();
            this.BT_Commit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView1.Location = new System.Drawing.Point(0, 40);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(929, 468);
            this.dataGridView1.TabIndex = 7;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView1_Paint);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // BT_DeleteRow
            // 
            this.BT_DeleteRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_DeleteRow.BackColor = System.Drawing.Color.Transparent;
            this.BT_DeleteRow.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.删除行;
            this.BT_DeleteRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_DeleteRow.FlatAppearance.BorderSize = 0;
            this.BT_DeleteRow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.BT_DeleteRow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BT_DeleteRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_DeleteRow.ForeColor = System.Drawing.Color.White;
            this.BT_DeleteRow.Location = new System.Drawing.Point(800, 458);
            this.BT_DeleteRow.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BT_DeleteRow.Name = "BT_DeleteRow";
            this.BT_DeleteRow.Size = new System.Drawing.Size(126, 47);
            this.BT_DeleteRow.TabIndex = 98;
            this.BT_DeleteRow.UseVisualStyleBackColor = false;
            this.BT_DeleteRow.Visible = false;
            this.BT_DeleteRow.Click += new System.EventHandler(this.BT_DeleteRow_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 528);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(359, 27);
            this.label1.TabIndex = 99;
            this.label1.Text = "请输入商品编码/短码/拼音码/商品名：";
            // 
            // TB_FindCom
            // 
            this.TB_FindCom.BackColor = System.Drawing.Color.White;
            this.TB_FindCom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TB_FindCom.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_FindCom.Location = new System.Drawing.Point(10, 557);
            this.TB_FindCom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TB_FindCom.MaxLength = 100;
            this.TB_FindCom.Name = "TB_FindCom";
            this.TB_FindCom.Size = new System.Drawing.Size(275, 37);
            this.TB_FindCom.TabIndex = 100;
            this.TB_FindCom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_FindCom_KeyDown);
            // 
            // BT_Commit
            // 
            this.BT_Commit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Commit.BackColor = System.Drawing.Color.Transparent;
            this.BT_Commit.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.提交;
            this.BT_Commit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Commit.FlatAppearance.BorderSize = 0;
            this.BT_Commit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Commit.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Commit.ForeColor = System.Drawing.Color.White;
            this.BT_Commit.Location = new System.Drawing.Point(672, 513);
            this.BT_Commit.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BT_Commit.Name = "BT_Commit";
            this.BT_Commit.Size = new System.Drawing.Size(247, 75);
            this.BT_Commit.TabIndex = 101;
            this.BT_Commit.UseVisualStyleBackColor = false;
            this.BT_Commit.Click += new System.EventHandler(this.BT_Commit_Click);
            // 
            // TobaccoCommodityCheck_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(929, 740);
            this.Controls.Add(this.BT_Commit);
            this.Controls.Add(this.TB_FindCom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BT_DeleteRow);
            this.Controls.Add(this.dataGridView1);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "TobaccoCommodityCheck_Form";
            this.Text = "烟草盘点";
            this.Title = "烟草盘点";
            this.TopMost = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TobaccoCommodityCheck_Form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TobaccoCommodityCheck_Form_KeyDown);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.BT_DeleteRow, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.TB_FindCom, 0);
            this.Controls.SetChildIndex(this.BT_Commit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button BT_DeleteRow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_FindCom;
        private System.Windows.Forms.Button BT_Commit;
    }
}
