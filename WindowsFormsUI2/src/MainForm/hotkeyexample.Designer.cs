namespace WindowsFormsUI2.MainForm
{
    partial class hotkeyexample
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.KeyDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KeyValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BT_Close = new System.Windows.Forms.Button();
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
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.KeyDesc, this.KeyValue });
            this.dataGridView1.Location = new System.Drawing.Point(20, 50);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 28;
            this.dataGridView1.Size = new System.Drawing.Size(460, 420);
            // 
            // KeyDesc
            // 
            this.KeyDesc.HeaderText = "功能";
            this.KeyDesc.Name = "KeyDesc";
            // 
            // KeyValue
            // 
            this.KeyValue.HeaderText = "快捷键";
            this.KeyValue.Name = "KeyValue";
            // 
            // BT_Close
            // 
            this.BT_Close.BackColor = System.Drawing.Color.Gray;
            this.BT_Close.FlatAppearance.BorderSize = 0;
            this.BT_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Close.ForeColor = System.Drawing.Color.White;
            this.BT_Close.Location = new System.Drawing.Point(175, 485);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(150, 45);
            this.BT_Close.TabIndex = 0;
            this.BT_Close.Text = "关闭";
            this.BT_Close.UseVisualStyleBackColor = false;
            this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // hotkeyexample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(500, 550);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.BT_Close);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "hotkeyexample";
            this.Text = "热键说明";
            this.Title = "热键说明";
            this.Load += new System.EventHandler(this.hotkeyexample_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeyDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeyValue;
        private System.Windows.Forms.Button BT_Close;
    }
}

