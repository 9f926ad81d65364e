namespace WindowsFormsUI2.CommodityForm.TobaccoLogistics
{
    partial class TobaccoLogisticsInfo_Form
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
            this.LB_OrderInfo = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.BT_StockIn = new System.Windows.Forms.Button();
            this.BT_OtherStockIn = new System.Windows.Forms.Button();
            this.BT_CancelStockIn = new System.Windows.Forms.Button();
            this.BT_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // LB_OrderInfo
            // 
            this.LB_OrderInfo.Location = new System.Drawing.Point(14, 46);
            this.LB_OrderInfo.Name = "LB_OrderInfo";
            this.LB_OrderInfo.Size = new System.Drawing.Size(870, 176);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(10, 228);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 34;
            this.dataGridView1.Size = new System.Drawing.Size(880, 290);
            this.dataGridView1.TabIndex = 4;
            // 
            // BT_StockIn
            // 
            this.BT_StockIn.Location = new System.Drawing.Point(330, 530);
            this.BT_StockIn.Name = "BT_StockIn";
            this.BT_StockIn.Size = new System.Drawing.Size(130, 44);
            this.BT_StockIn.TabIndex = 0;
            this.BT_StockIn.Text = "确认入库";
            this.BT_StockIn.UseVisualStyleBackColor = true;
            this.BT_StockIn.Click += new System.EventHandler(this.BT_StockIn_Click);
            // 
            // BT_OtherStockIn
            // 
            this.BT_OtherStockIn.Location = new System.Drawing.Point(470, 530);
            this.BT_OtherStockIn.Name = "BT_OtherStockIn";
            this.BT_OtherStockIn.Size = new System.Drawing.Size(150, 44);
            this.BT_OtherStockIn.TabIndex = 1;
            this.BT_OtherStockIn.Text = "其他方式入库";
            this.BT_OtherStockIn.UseVisualStyleBackColor = true;
            this.BT_OtherStockIn.Click += new System.EventHandler(this.BT_OtherStockIn_Click);
            // 
            // BT_CancelStockIn
            // 
            this.BT_CancelStockIn.Location = new System.Drawing.Point(630, 530);
            this.BT_CancelStockIn.Name = "BT_CancelStockIn";
            this.BT_CancelStockIn.Size = new System.Drawing.Size(130, 44);
            this.BT_CancelStockIn.TabIndex = 2;
            this.BT_CancelStockIn.Text = "取消入库";
            this.BT_CancelStockIn.UseVisualStyleBackColor = true;
            this.BT_CancelStockIn.Click += new System.EventHandler(this.BT_CancelStockIn_Click);
            // 
            // BT_Close
            // 
            this.BT_Close.Location = new System.Drawing.Point(770, 530);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(120, 44);
            this.BT_Close.TabIndex = 3;
            this.BT_Close.Text = "返回";
            this.BT_Close.UseVisualStyleBackColor = true;
            this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // TobaccoLogisticsInfo_Form
            // 
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.BT_Close;
            this.ClientSize = new System.Drawing.Size(900, 588);
            this.Controls.Add(this.LB_OrderInfo);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.BT_StockIn);
            this.Controls.Add(this.BT_OtherStockIn);
            this.Controls.Add(this.BT_CancelStockIn);
            this.Controls.Add(this.BT_Close);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "TobaccoLogisticsInfo_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Title = "卷烟订单详情";
            this.Load += new System.EventHandler(this.TobaccoLogisticsInfo_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label LB_OrderInfo;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button BT_StockIn;
        private System.Windows.Forms.Button BT_OtherStockIn;
        private System.Windows.Forms.Button BT_CancelStockIn;
        private System.Windows.Forms.Button BT_Close;
    }
}
