namespace WindowsFormsUI2.SysForm
{
    partial class SetGlobalPar_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetGlobalPar_Form));
            this.PB_UpdateComNOOpen = new System.Windows.Forms.PictureBox();
            this.PB_UpdateComNOClose = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.LB_ShopID = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PB_UpdateComNOOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_UpdateComNOClose)).BeginInit();
            this.SuspendLayout();
            // 
            // PB_UpdateComNOOpen
            // 
            this.PB_UpdateComNOOpen.Image = ((System.Drawing.Image)(resources.GetObject("PB_UpdateComNOOpen.Image")));
            this.PB_UpdateComNOOpen.Location = new System.Drawing.Point(254, 78);
            this.PB_UpdateComNOOpen.Name = "PB_UpdateComNOOpen";
            this.PB_UpdateComNOOpen.Size = new System.Drawing.Size(57, 37);
            this.PB_UpdateComNOOpen.TabIndex = 1;
            this.PB_UpdateComNOOpen.TabStop = false;
            this.PB_UpdateComNOOpen.Click += new System.EventHandler(this.PB_UpdateComNOOpen_Click);
            // 
            // PB_UpdateComNOClose
            // 
            this.PB_UpdateComNOClose.Image = ((System.Drawing.Image)(resources.GetObject("PB_UpdateComNOClose.Image")));
            this.PB_UpdateComNOClose.Location = new System.Drawing.Point(202, 78);
            this.PB_UpdateComNOClose.Name = "PB_UpdateComNOClose";
            this.PB_UpdateComNOClose.Size = new System.Drawing.Size(57, 37);
            this.PB_UpdateComNOClose.TabIndex = 2;
            this.PB_UpdateComNOClose.TabStop = false;
            this.PB_UpdateComNOClose.Click += new System.EventHandler(this.PB_UpdateComNOClose_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(57, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 27);
            this.label2.TabIndex = 39;
            this.label2.Text = "允许修改商品库存：";
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(2, 48);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
            this.LB_AccountID.TabIndex = 40;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Location = new System.Drawing.Point(2, 63);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(153, 27);
            this.LB_UserLoginName.TabIndex = 41;
            this.LB_UserLoginName.Text = "userloginname";
            this.LB_UserLoginName.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 27);
            this.label1.TabIndex = 42;
            this.label1.Text = "全局参数设置：";
            this.label1.Visible = false;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(159)))), ((int)(((byte)(135)))));
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.返回;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(358, 415);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 0;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 370);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(552, 27);
            this.label3.TabIndex = 43;
            this.label3.Text = "注意：所有零售网点的全局参数都会一起变化，请谨慎操作！";
            // 
            // LB_ShopID
            // 
            this.LB_ShopID.AutoSize = true;
            this.LB_ShopID.Location = new System.Drawing.Point(82, 48);
            this.LB_ShopID.Name = "LB_ShopID";
            this.LB_ShopID.Size = new System.Drawing.Size(77, 27);
            this.LB_ShopID.TabIndex = 86;
            this.LB_ShopID.Text = "shopid";
            this.LB_ShopID.Visible = false;
            // 
            // SetGlobalPar_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(863, 475);
            this.Controls.Add(this.LB_ShopID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PB_UpdateComNOOpen);
            this.Controls.Add(this.PB_UpdateComNOClose);
            this.Controls.Add(this.LB_UserLoginName);
            this.Controls.Add(this.LB_AccountID);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "SetGlobalPar_Form";
            this.Opacity = 0.99D;
            this.ShowInTaskbar = false;
            this.Text = "全局参数设置";
            this.Title = "全局参数设置";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.SetGlobalPar_Form_Load);
            this.Controls.SetChildIndex(this.LB_AccountID, 0);
            this.Controls.SetChildIndex(this.LB_UserLoginName, 0);
            this.Controls.SetChildIndex(this.PB_UpdateComNOClose, 0);
            this.Controls.SetChildIndex(this.PB_UpdateComNOOpen, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.LB_ShopID, 0);
            ((System.ComponentModel.ISupportInitialize)(this.PB_UpdateComNOOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_UpdateComNOClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Label LB_ShopID;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.PictureBox PB_UpdateComNOClose;
        private System.Windows.Forms.PictureBox PB_UpdateComNOOpen;

    }
}
