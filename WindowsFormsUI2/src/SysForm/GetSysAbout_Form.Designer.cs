namespace WindowsFormsUI2.SysForm
{
    partial class GetSysAbout_Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button BT_Close;
        private System.Windows.Forms.Button BT_GetUserAgreement;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LB_SysName;
        private System.Windows.Forms.Label LB_SysVersion;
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.LB_SysName = new System.Windows.Forms.Label();
            this.LB_SysVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BT_Close = new System.Windows.Forms.Button();
            this.BT_GetUserAgreement = new System.Windows.Forms.Button();
            this.BT_GetVersionDetail = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LB_SysName
            // 
            this.LB_SysName.AutoSize = true;
            this.LB_SysName.Location = new System.Drawing.Point(15, 52);
            this.LB_SysName.Name = "LB_SysName";
            this.LB_SysName.Size = new System.Drawing.Size(92, 27);
            this.LB_SysName.TabIndex = 33;
            this.LB_SysName.Text = "系统名称";
            // 
            // LB_SysVersion
            // 
            this.LB_SysVersion.AutoSize = true;
            this.LB_SysVersion.Location = new System.Drawing.Point(15, 80);
            this.LB_SysVersion.Name = "LB_SysVersion";
            this.LB_SysVersion.Size = new System.Drawing.Size(92, 27);
            this.LB_SysVersion.TabIndex = 34;
            this.LB_SysVersion.Text = "系统版本";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(338, 27);
            this.label1.TabIndex = 35;
            this.label1.Text = "示例企业有限公司 版权所有";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(172, 27);
            this.label2.TabIndex = 38;
            this.label2.Text = "关于终端收银系统";
            this.label2.Visible = false;
            // 
            // BT_Close
            // 
            this.BT_Close.BackColor = System.Drawing.Color.Transparent;
            this.BT_Close.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.确定;
            this.BT_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Close.FlatAppearance.BorderSize = 0;
            this.BT_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Close.ForeColor = System.Drawing.Color.White;
            this.BT_Close.Location = new System.Drawing.Point(332, 282);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(126, 47);
            this.BT_Close.TabIndex = 0;
            this.BT_Close.UseVisualStyleBackColor = false;
            this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // BT_GetUserAgreement
            // 
            this.BT_GetUserAgreement.BackColor = System.Drawing.Color.Transparent;
            this.BT_GetUserAgreement.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.查看用户协议;
            this.BT_GetUserAgreement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_GetUserAgreement.FlatAppearance.BorderSize = 0;
            this.BT_GetUserAgreement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_GetUserAgreement.ForeColor = System.Drawing.Color.White;
            this.BT_GetUserAgreement.Location = new System.Drawing.Point(17, 142);
            this.BT_GetUserAgreement.Name = "BT_GetUserAgreement";
            this.BT_GetUserAgreement.Size = new System.Drawing.Size(168, 62);
            this.BT_GetUserAgreement.TabIndex = 1;
            this.BT_GetUserAgreement.UseVisualStyleBackColor = false;
            this.BT_GetUserAgreement.Visible = false;
            this.BT_GetUserAgreement.Click += new System.EventHandler(this.BT_GetUserAgreement_Click);
            // 
            // BT_GetVersionDetail
            // 
            this.BT_GetVersionDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(130)))), ((int)(((byte)(250)))));
            this.BT_GetVersionDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_GetVersionDetail.FlatAppearance.BorderSize = 0;
            this.BT_GetVersionDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_GetVersionDetail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_GetVersionDetail.ForeColor = System.Drawing.Color.White;
            this.BT_GetVersionDetail.Location = new System.Drawing.Point(17, 142);
            this.BT_GetVersionDetail.Name = "BT_GetVersionDetail";
            this.BT_GetVersionDetail.Size = new System.Drawing.Size(129, 50);
            this.BT_GetVersionDetail.TabIndex = 39;
            this.BT_GetVersionDetail.Text = "版本描述";
            this.BT_GetVersionDetail.UseVisualStyleBackColor = false;
            this.BT_GetVersionDetail.Click += new System.EventHandler(this.BT_GetVersionDetail_Click);
            // 
            // GetSysAbout_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(465, 339);
            this.Controls.Add(this.BT_GetVersionDetail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BT_Close);
            this.Controls.Add(this.BT_GetUserAgreement);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_SysVersion);
            this.Controls.Add(this.LB_SysName);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "GetSysAbout_Form";
            this.Opacity = 0.99D;
            this.Text = "关于终端收银系统";
            this.Title = "关于终端收银系统";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.GetSysAbout_Form_Load);
            this.Controls.SetChildIndex(this.LB_SysName, 0);
            this.Controls.SetChildIndex(this.LB_SysVersion, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.BT_GetUserAgreement, 0);
            this.Controls.SetChildIndex(this.BT_Close, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.BT_GetVersionDetail, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BT_GetVersionDetail;
    }
}
