namespace WindowsFormsUI2.LoginForm
{
    partial class BindCashClient_Form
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.LB_ShopID = new System.Windows.Forms.Label();
            this.LB_CashClientName = new System.Windows.Forms.Label();
            this.LB_CashClientID = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.LB_ShopName = new System.Windows.Forms.Label();
            this.BT_AddCashClient = new System.Windows.Forms.Button();
            this.BT_Refresh = new System.Windows.Forms.Button();
            this.BT_BindCashClient = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(97, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 27);
            this.label1.TabIndex = 2;
            this.label1.Text = "请选择并绑定对应收银台";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(15, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 27);
            this.label2.TabIndex = 3;
            this.label2.Text = "所选收银台：";
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(5, 42);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
            this.LB_AccountID.TabIndex = 8;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // LB_ShopID
            // 
            this.LB_ShopID.AutoSize = true;
            this.LB_ShopID.Location = new System.Drawing.Point(5, 62);
            this.LB_ShopID.Name = "LB_ShopID";
            this.LB_ShopID.Size = new System.Drawing.Size(77, 27);
            this.LB_ShopID.TabIndex = 9;
            this.LB_ShopID.Text = "shopid";
            this.LB_ShopID.Visible = false;
            // 
            // LB_CashClientName
            // 
            this.LB_CashClientName.AutoSize = true;
            this.LB_CashClientName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_CashClientName.Location = new System.Drawing.Point(128, 92);
            this.LB_CashClientName.Name = "LB_CashClientName";
            this.LB_CashClientName.Size = new System.Drawing.Size(152, 27);
            this.LB_CashClientName.TabIndex = 10;
            this.LB_CashClientName.Text = "尚未选择收银台";
            // 
            // LB_CashClientID
            // 
            this.LB_CashClientID.AutoSize = true;
            this.LB_CashClientID.Location = new System.Drawing.Point(5, 77);
            this.LB_CashClientID.Name = "LB_CashClientID";
            this.LB_CashClientID.Size = new System.Drawing.Size(122, 27);
            this.LB_CashClientID.TabIndex = 11;
            this.LB_CashClientID.Text = "cashclientid";
            this.LB_CashClientID.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(6, 162);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.Size = new System.Drawing.Size(523, 247);
            this.dataGridView1.TabIndex = 12;
            this.dataGridView1.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView1_Paint);
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 424);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(192, 27);
            this.label5.TabIndex = 32;
            this.label5.Text = "没有对应的收银台？";
            // 
            // LB_ShopName
            // 
            this.LB_ShopName.AutoSize = true;
            this.LB_ShopName.Location = new System.Drawing.Point(18, 135);
            this.LB_ShopName.Name = "LB_ShopName";
            this.LB_ShopName.Size = new System.Drawing.Size(92, 27);
            this.LB_ShopName.TabIndex = 33;
            this.LB_ShopName.Text = "店铺名称";
            // 
            // BT_AddCashClient
            // 
            this.BT_AddCashClient.BackColor = System.Drawing.Color.Transparent;
            this.BT_AddCashClient.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.新增收银台;
            this.BT_AddCashClient.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_AddCashClient.FlatAppearance.BorderSize = 0;
            this.BT_AddCashClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_AddCashClient.ForeColor = System.Drawing.Color.White;
            this.BT_AddCashClient.Location = new System.Drawing.Point(216, 416);
            this.BT_AddCashClient.Name = "BT_AddCashClient";
            this.BT_AddCashClient.Size = new System.Drawing.Size(168, 62);
            this.BT_AddCashClient.TabIndex = 34;
            this.BT_AddCashClient.UseVisualStyleBackColor = false;
            this.BT_AddCashClient.Click += new System.EventHandler(this.BT_AddCashClient_Click);
            // 
            // BT_Refresh
            // 
            this.BT_Refresh.BackColor = System.Drawing.Color.Transparent;
            this.BT_Refresh.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.刷新;
            this.BT_Refresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Refresh.FlatAppearance.BorderSize = 0;
            this.BT_Refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Refresh.ForeColor = System.Drawing.Color.White;
            this.BT_Refresh.Location = new System.Drawing.Point(408, 47);
            this.BT_Refresh.Name = "BT_Refresh";
            this.BT_Refresh.Size = new System.Drawing.Size(126, 47);
            this.BT_Refresh.TabIndex = 4;
            this.BT_Refresh.UseVisualStyleBackColor = false;
            this.BT_Refresh.Click += new System.EventHandler(this.BT_Refresh_Click);
            // 
            // BT_BindCashClient
            // 
            this.BT_BindCashClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(193)))), ((int)(((byte)(54)))));
            this.BT_BindCashClient.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.绑定;
            this.BT_BindCashClient.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_BindCashClient.FlatAppearance.BorderSize = 0;
            this.BT_BindCashClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_BindCashClient.ForeColor = System.Drawing.Color.White;
            this.BT_BindCashClient.Location = new System.Drawing.Point(408, 107);
            this.BT_BindCashClient.Name = "BT_BindCashClient";
            this.BT_BindCashClient.Size = new System.Drawing.Size(126, 47);
            this.BT_BindCashClient.TabIndex = 5;
            this.BT_BindCashClient.UseVisualStyleBackColor = false;
            this.BT_BindCashClient.Click += new System.EventHandler(this.BT_BindCashClient_Click);
            // 
            // BindCashClient_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(539, 496);
            this.Controls.Add(this.BT_AddCashClient);
            this.Controls.Add(this.LB_ShopName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.LB_CashClientName);
            this.Controls.Add(this.LB_ShopID);
            this.Controls.Add(this.LB_AccountID);
            this.Controls.Add(this.BT_Refresh);
            this.Controls.Add(this.BT_BindCashClient);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_CashClientID);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.SystemColors.Control;
            this.MinimizeBox = false;
            this.Name = "BindCashClient_Form";
            this.Opacity = 0.99D;
            this.Text = "收银台绑定";
            this.Title = "收银台绑定";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.BindCashClient_Form_Load);
            this.Controls.SetChildIndex(this.LB_CashClientID, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.BT_BindCashClient, 0);
            this.Controls.SetChildIndex(this.BT_Refresh, 0);
            this.Controls.SetChildIndex(this.LB_AccountID, 0);
            this.Controls.SetChildIndex(this.LB_ShopID, 0);
            this.Controls.SetChildIndex(this.LB_CashClientName, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.LB_ShopName, 0);
            this.Controls.SetChildIndex(this.BT_AddCashClient, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Label LB_ShopID;
        private System.Windows.Forms.Label LB_CashClientName;
        private System.Windows.Forms.Label LB_CashClientID;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LB_ShopName;
        private System.Windows.Forms.Button BT_AddCashClient;
        private System.Windows.Forms.Button BT_Refresh;
        private System.Windows.Forms.Button BT_BindCashClient;
    }
}
