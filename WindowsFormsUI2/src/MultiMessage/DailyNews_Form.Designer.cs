namespace WindowsFormsUI2.MultiMessage
{
    partial class DailyNews_Form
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
            this.label1 = new System.Windows.Forms.Label();
            this.LB_ShopName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LB_BusiDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LB_TotalIncome = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LB_MobilePay = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LB_BusiTime = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LB_Profit = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.LB_PriceCompare = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.LB_StockWarning = new System.Windows.Forms.Label();
            this.TB_StockWarning = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 30);
            this.label1.Text = "门店：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_ShopName
            // 
            this.LB_ShopName.Location = new System.Drawing.Point(125, 45);
            this.LB_ShopName.Name = "LB_ShopName";
            this.LB_ShopName.Size = new System.Drawing.Size(420, 30);
            this.LB_ShopName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 30);
            this.label2.Text = "营业日期：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_BusiDate
            // 
            this.LB_BusiDate.Location = new System.Drawing.Point(125, 79);
            this.LB_BusiDate.Name = "LB_BusiDate";
            this.LB_BusiDate.Size = new System.Drawing.Size(420, 30);
            this.LB_BusiDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 30);
            this.label3.Text = "营业额：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_TotalIncome
            // 
            this.LB_TotalIncome.Location = new System.Drawing.Point(125, 113);
            this.LB_TotalIncome.Name = "LB_TotalIncome";
            this.LB_TotalIncome.Size = new System.Drawing.Size(420, 30);
            this.LB_TotalIncome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 30);
            this.label4.Text = "移动支付：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_MobilePay
            // 
            this.LB_MobilePay.Location = new System.Drawing.Point(125, 147);
            this.LB_MobilePay.Name = "LB_MobilePay";
            this.LB_MobilePay.Size = new System.Drawing.Size(420, 30);
            this.LB_MobilePay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 181);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 30);
            this.label5.Text = "营业时长：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_BusiTime
            // 
            this.LB_BusiTime.Location = new System.Drawing.Point(125, 181);
            this.LB_BusiTime.Name = "LB_BusiTime";
            this.LB_BusiTime.Size = new System.Drawing.Size(420, 30);
            this.LB_BusiTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 215);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 30);
            this.label6.Text = "利润：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_Profit
            // 
            this.LB_Profit.Location = new System.Drawing.Point(125, 215);
            this.LB_Profit.Name = "LB_Profit";
            this.LB_Profit.Size = new System.Drawing.Size(420, 30);
            this.LB_Profit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 249);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 30);
            this.label7.Text = "价格对比：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_PriceCompare
            // 
            this.LB_PriceCompare.Location = new System.Drawing.Point(125, 249);
            this.LB_PriceCompare.Name = "LB_PriceCompare";
            this.LB_PriceCompare.Size = new System.Drawing.Size(420, 30);
            this.LB_PriceCompare.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 283);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 30);
            this.label8.Text = "库存预警：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_StockWarning
            // 
            this.LB_StockWarning.Location = new System.Drawing.Point(125, 283);
            this.LB_StockWarning.Name = "LB_StockWarning";
            this.LB_StockWarning.Size = new System.Drawing.Size(420, 30);
            this.LB_StockWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TB_StockWarning
            // 
            this.TB_StockWarning.BackColor = System.Drawing.Color.White;
            this.TB_StockWarning.Location = new System.Drawing.Point(20, 320);
            this.TB_StockWarning.Multiline = true;
            this.TB_StockWarning.Name = "TB_StockWarning";
            this.TB_StockWarning.ReadOnly = true;
            this.TB_StockWarning.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TB_StockWarning.Size = new System.Drawing.Size(520, 120);
            // 
            // DailyNews_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(560, 460);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_ShopName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LB_BusiDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LB_TotalIncome);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LB_MobilePay);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.LB_BusiTime);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.LB_Profit);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.LB_PriceCompare);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.LB_StockWarning);
            this.Controls.Add(this.TB_StockWarning);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DailyNews_Form";
            this.Text = "经营日报";
            this.Title = "经营日报";
            this.Load += new System.EventHandler(this.DailyNews_Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LB_ShopName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LB_BusiDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LB_TotalIncome;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LB_MobilePay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LB_BusiTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label LB_Profit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LB_PriceCompare;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label LB_StockWarning;
        private System.Windows.Forms.TextBox TB_StockWarning;
    }
}

