namespace WindowsFormsUI2.TranscationForm
{
    partial class TransOrderQueryReview_Form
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

        private void InitializeComponent()
        {
            this.LB_Message = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.clientTransCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payChannelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BT_Review = new System.Windows.Forms.Button();
            this.BT_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // LB_Message
            // 
            this.LB_Message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_Message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.LB_Message.Location = new System.Drawing.Point(30, 55);
            this.LB_Message.Name = "LB_Message";
            this.LB_Message.Size = new System.Drawing.Size(700, 30);
            this.LB_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clientTransCode,
            this.clientCreateTime,
            this.transTotal,
            this.payChannelName});
            this.dataGridView1.Location = new System.Drawing.Point(30, 95);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 28;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(700, 300);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BT_Review_Click);
            // 
            // clientTransCode
            // 
            this.clientTransCode.HeaderText = "交易流水号";
            this.clientTransCode.Name = "clientTransCode";
            this.clientTransCode.Width = 330;
            // 
            // clientCreateTime
            // 
            this.clientCreateTime.HeaderText = "交易时间";
            this.clientCreateTime.Name = "clientCreateTime";
            this.clientCreateTime.Width = 170;
            // 
            // transTotal
            // 
            this.transTotal.HeaderText = "金额";
            this.transTotal.Name = "transTotal";
            this.transTotal.Width = 90;
            // 
            // payChannelName
            // 
            this.payChannelName.HeaderText = "支付方式";
            this.payChannelName.Name = "payChannelName";
            this.payChannelName.Width = 100;
            // 
            // BT_Review
            // 
            this.BT_Review.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_Review.FlatAppearance.BorderSize = 0;
            this.BT_Review.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Review.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Review.ForeColor = System.Drawing.Color.White;
            this.BT_Review.Location = new System.Drawing.Point(240, 415);
            this.BT_Review.Name = "BT_Review";
            this.BT_Review.Size = new System.Drawing.Size(126, 45);
            this.BT_Review.Text = "复查";
            this.BT_Review.UseVisualStyleBackColor = false;
            this.BT_Review.Click += new System.EventHandler(this.BT_Review_Click);
            // 
            // BT_Close
            // 
            this.BT_Close.BackColor = System.Drawing.Color.Gray;
            this.BT_Close.FlatAppearance.BorderSize = 0;
            this.BT_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Close.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Close.ForeColor = System.Drawing.Color.White;
            this.BT_Close.Location = new System.Drawing.Point(396, 415);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(126, 45);
            this.BT_Close.Text = "关闭";
            this.BT_Close.UseVisualStyleBackColor = false;
            this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // TransOrderQueryReview_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.LB_Message);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.BT_Review);
            this.Controls.Add(this.BT_Close);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransOrderQueryReview_Form";
            this.Text = "交易复查";
            this.Title = "交易复查";
            this.Load += new System.EventHandler(this.TransOrderQueryReview_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LB_Message;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientTransCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientCreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn transTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn payChannelName;
        private System.Windows.Forms.Button BT_Review;
        private System.Windows.Forms.Button BT_Close;
    }
}
