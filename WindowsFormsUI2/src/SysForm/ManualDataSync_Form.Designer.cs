namespace WindowsFormsUI2.SysForm
{
    partial class ManualDataSync_Form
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
            this.LB_ShopID = new System.Windows.Forms.Label();
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.LB_CashClientID = new System.Windows.Forms.Label();
            this.BT_BusDataUpload = new System.Windows.Forms.Button();
            this.BT_BaseDataDownload = new System.Windows.Forms.Button();
            this.BT_AllDataDownload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LB_ShopID
            // 
            this.LB_ShopID.AutoSize = true;
            this.LB_ShopID.Location = new System.Drawing.Point(5, 71);
            this.LB_ShopID.Name = "LB_ShopID";
            this.LB_ShopID.Size = new System.Drawing.Size(77, 27);
            this.LB_ShopID.TabIndex = 83;
            this.LB_ShopID.Text = "shopid";
            this.LB_ShopID.Visible = false;
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Location = new System.Drawing.Point(5, 56);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(153, 27);
            this.LB_UserLoginName.TabIndex = 82;
            this.LB_UserLoginName.Text = "userloginname";
            this.LB_UserLoginName.Visible = false;
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(5, 41);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
            this.LB_AccountID.TabIndex = 81;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // LB_CashClientID
            // 
            this.LB_CashClientID.AutoSize = true;
            this.LB_CashClientID.Location = new System.Drawing.Point(5, 85);
            this.LB_CashClientID.Name = "LB_CashClientID";
            this.LB_CashClientID.Size = new System.Drawing.Size(122, 27);
            this.LB_CashClientID.TabIndex = 84;
            this.LB_CashClientID.Text = "cashclientid";
            this.LB_CashClientID.Visible = false;
            // 
            // BT_BusDataUpload
            // 
            this.BT_BusDataUpload.BackColor = System.Drawing.Color.Transparent;
            this.BT_BusDataUpload.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.营业数据上传;
            this.BT_BusDataUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_BusDataUpload.FlatAppearance.BorderSize = 0;
            this.BT_BusDataUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_BusDataUpload.ForeColor = System.Drawing.Color.White;
            this.BT_BusDataUpload.Location = new System.Drawing.Point(161, 242);
            this.BT_BusDataUpload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_BusDataUpload.Name = "BT_BusDataUpload";
            this.BT_BusDataUpload.Size = new System.Drawing.Size(168, 62);
            this.BT_BusDataUpload.TabIndex = 87;
            this.BT_BusDataUpload.UseVisualStyleBackColor = false;
            this.BT_BusDataUpload.Click += new System.EventHandler(this.BT_BusDataUpload_Click);
            // 
            // BT_BaseDataDownload
            // 
            this.BT_BaseDataDownload.BackColor = System.Drawing.Color.Transparent;
            this.BT_BaseDataDownload.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.部分更新不含商品;
            this.BT_BaseDataDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_BaseDataDownload.FlatAppearance.BorderSize = 0;
            this.BT_BaseDataDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_BaseDataDownload.ForeColor = System.Drawing.Color.White;
            this.BT_BaseDataDownload.Location = new System.Drawing.Point(161, 79);
            this.BT_BaseDataDownload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_BaseDataDownload.Name = "BT_BaseDataDownload";
            this.BT_BaseDataDownload.Size = new System.Drawing.Size(168, 62);
            this.BT_BaseDataDownload.TabIndex = 84;
            this.BT_BaseDataDownload.UseVisualStyleBackColor = false;
            this.BT_BaseDataDownload.Click += new System.EventHandler(this.BT_BaseDataDownload_Click);
            // 
            // BT_AllDataDownload
            // 
            this.BT_AllDataDownload.BackColor = System.Drawing.Color.Transparent;
            this.BT_AllDataDownload.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.全更新;
            this.BT_AllDataDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_AllDataDownload.FlatAppearance.BorderSize = 0;
            this.BT_AllDataDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_AllDataDownload.ForeColor = System.Drawing.Color.White;
            this.BT_AllDataDownload.Location = new System.Drawing.Point(161, 161);
            this.BT_AllDataDownload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_AllDataDownload.Name = "BT_AllDataDownload";
            this.BT_AllDataDownload.Size = new System.Drawing.Size(168, 62);
            this.BT_AllDataDownload.TabIndex = 85;
            this.BT_AllDataDownload.UseVisualStyleBackColor = false;
            this.BT_AllDataDownload.Click += new System.EventHandler(this.BT_AllDataDownload_Click);
            // 
            // ManualDataSync_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(513, 331);
            this.Controls.Add(this.BT_BusDataUpload);
            this.Controls.Add(this.BT_BaseDataDownload);
            this.Controls.Add(this.BT_AllDataDownload);
            this.Controls.Add(this.LB_ShopID);
            this.Controls.Add(this.LB_UserLoginName);
            this.Controls.Add(this.LB_AccountID);
            this.Controls.Add(this.LB_CashClientID);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "ManualDataSync_Form";
            this.Opacity = 0.99D;
            this.Text = "数据同步选项";
            this.Title = "数据同步选项";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.TopMost = false;
            this.Load += new System.EventHandler(this.ManualDataSync_Form_Load);
            this.Controls.SetChildIndex(this.LB_CashClientID, 0);
            this.Controls.SetChildIndex(this.LB_AccountID, 0);
            this.Controls.SetChildIndex(this.LB_UserLoginName, 0);
            this.Controls.SetChildIndex(this.LB_ShopID, 0);
            this.Controls.SetChildIndex(this.BT_AllDataDownload, 0);
            this.Controls.SetChildIndex(this.BT_BaseDataDownload, 0);
            this.Controls.SetChildIndex(this.BT_BusDataUpload, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label LB_ShopID;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Label LB_CashClientID;
        private System.Windows.Forms.Button BT_BusDataUpload;
        private System.Windows.Forms.Button BT_BaseDataDownload;
        private System.Windows.Forms.Button BT_AllDataDownload;
    }
}
