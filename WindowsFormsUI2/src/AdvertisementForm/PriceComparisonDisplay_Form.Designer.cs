namespace WindowsFormsUI2.AdvertisementForm
{
    partial class PriceComparisonDisplay_Form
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LB_group1_name = new System.Windows.Forms.Label();
            this.LB_group1_content = new System.Windows.Forms.Label();
            this.LB_group1_compare = new System.Windows.Forms.Label();
            this.LB_group2_name = new System.Windows.Forms.Label();
            this.LB_group2_content = new System.Windows.Forms.Label();
            this.LB_group2_compare = new System.Windows.Forms.Label();
            this.LB_group3_name = new System.Windows.Forms.Label();
            this.LB_group3_content = new System.Windows.Forms.Label();
            this.LB_group3_compare = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // LB_group1_name
            this.LB_group1_name.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_group1_name.ForeColor = System.Drawing.Color.Blue;
            this.LB_group1_name.Location = new System.Drawing.Point(10, 14);
            this.LB_group1_name.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.LB_group1_name.Name = "LB_group1_name";
            this.LB_group1_name.Size = new System.Drawing.Size(429, 50);
            this.LB_group1_name.TabIndex = 121;
            this.LB_group1_name.Text = "[贵州茅台50度陈酿原浆]";
            // LB_group1_content
            this.LB_group1_content.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_group1_content.Location = new System.Drawing.Point(10, 63);
            this.LB_group1_content.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.LB_group1_content.Name = "LB_group1_content";
            this.LB_group1_content.Size = new System.Drawing.Size(190, 50);
            this.LB_group1_content.TabIndex = 122;
            this.LB_group1_content.Text = "进价比周边";
            // LB_group1_compare
            this.LB_group1_compare.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_group1_compare.ForeColor = System.Drawing.Color.Orange;
            this.LB_group1_compare.Location = new System.Drawing.Point(230, 63);
            this.LB_group1_compare.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.LB_group1_compare.Name = "LB_group1_compare";
            this.LB_group1_compare.Size = new System.Drawing.Size(168, 50);
            this.LB_group1_compare.TabIndex = 123;
            this.LB_group1_compare.Text = "高 200%";
            // LB_group2_name
            this.LB_group2_name.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_group2_name.ForeColor = System.Drawing.Color.Blue;
            this.LB_group2_name.Location = new System.Drawing.Point(10, 123);
            this.LB_group2_name.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.LB_group2_name.Name = "LB_group2_name";
            this.LB_group2_name.Size = new System.Drawing.Size(429, 50);
            this.LB_group2_name.TabIndex = 124;
            this.LB_group2_name.Text = "[清风牌面巾纸]";
            // LB_group2_content
            this.LB_group2_content.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_group2_content.Location = new System.Drawing.Point(10, 172);
            this.LB_group2_content.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.LB_group2_content.Name = "LB_group2_content";
            this.LB_group2_content.Size = new System.Drawing.Size(190, 50);
            this.LB_group2_content.TabIndex = 125;
            this.LB_group2_content.Text = "售价比周边";
            // LB_group2_compare
            this.LB_group2_compare.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_group2_compare.ForeColor = System.Drawing.Color.Green;
            this.LB_group2_compare.Location = new System.Drawing.Point(230, 172);
            this.LB_group2_compare.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.LB_group2_compare.Name = "LB_group2_compare";
            this.LB_group2_compare.Size = new System.Drawing.Size(168, 50);
            this.LB_group2_compare.TabIndex = 126;
            this.LB_group2_compare.Text = "低 17%";
            // LB_group3_name
            this.LB_group3_name.Font = new System.Drawing.Font("微软雅黑", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_group3_name.ForeColor = System.Drawing.Color.Blue;
            this.LB_group3_name.Location = new System.Drawing.Point(10, 229);
            this.LB_group3_name.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.LB_group3_name.Name = "LB_group3_name";
            this.LB_group3_name.Size = new System.Drawing.Size(429, 50);
            this.LB_group3_name.TabIndex = 127;
            this.LB_group3_name.Text = "[辣条]";
            // LB_group3_content
            this.LB_group3_content.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_group3_content.Location = new System.Drawing.Point(10, 279);
            this.LB_group3_content.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.LB_group3_content.Name = "LB_group3_content";
            this.LB_group3_content.Size = new System.Drawing.Size(190, 50);
            this.LB_group3_content.TabIndex = 128;
            this.LB_group3_content.Text = "库存仅剩";
            // LB_group3_compare
            this.LB_group3_compare.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_group3_compare.ForeColor = System.Drawing.Color.Red;
            this.LB_group3_compare.Location = new System.Drawing.Point(230, 279);
            this.LB_group3_compare.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.LB_group3_compare.Name = "LB_group3_compare";
            this.LB_group3_compare.Size = new System.Drawing.Size(168, 50);
            this.LB_group3_compare.TabIndex = 129;
            this.LB_group3_compare.Text = "10";
            // timer1
            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // PriceComparisonDisplay_Form
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 351);
            this.Controls.Add(this.LB_group3_compare);
            this.Controls.Add(this.LB_group3_content);
            this.Controls.Add(this.LB_group3_name);
            this.Controls.Add(this.LB_group2_compare);
            this.Controls.Add(this.LB_group2_content);
            this.Controls.Add(this.LB_group2_name);
            this.Controls.Add(this.LB_group1_compare);
            this.Controls.Add(this.LB_group1_content);
            this.Controls.Add(this.LB_group1_name);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PriceComparisonDisplay_Form";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.PriceComparisonDisplay_Form_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label LB_group1_name;
        private System.Windows.Forms.Label LB_group1_content;
        private System.Windows.Forms.Label LB_group1_compare;
        private System.Windows.Forms.Label LB_group2_name;
        private System.Windows.Forms.Label LB_group2_content;
        private System.Windows.Forms.Label LB_group2_compare;
        private System.Windows.Forms.Label LB_group3_name;
        private System.Windows.Forms.Label LB_group3_content;
        private System.Windows.Forms.Label LB_group3_compare;
        private System.Windows.Forms.Timer timer1;
    }
}
