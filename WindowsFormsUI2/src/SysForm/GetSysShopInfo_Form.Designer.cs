namespace WindowsFormsUI2.SysForm
{
    partial class GetSysShopInfo_Form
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
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LB_ShopName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LB_ShopAddress = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LB_Contact = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LB_TobaccoPermitID = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.LB_CashClient = new System.Windows.Forms.Label();
            this.BT_SetLocalPar = new System.Windows.Forms.Button();
            this.BT_SetSmallTicket = new System.Windows.Forms.Button();
            this.BT_SetGlobalPar = new System.Windows.Forms.Button();
            this.BT_SetHotKey = new System.Windows.Forms.Button();
            this.BT_DataSync = new System.Windows.Forms.Button();
            this.BT_ClearSpace = new System.Windows.Forms.Button();
            this.BT_SetAutoRun = new System.Windows.Forms.Button();
            this.BT_EditPwd = new System.Windows.Forms.Button();
            this.BT_BackLogin = new System.Windows.Forms.Button();
            this.BT_Exit = new System.Windows.Forms.Button();
            this.BT_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 30);
            this.label1.Text = "账户编号：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.Location = new System.Drawing.Point(155, 50);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(445, 30);
            this.LB_AccountID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 30);
            this.label2.Text = "操作员：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.Location = new System.Drawing.Point(155, 86);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(445, 30);
            this.LB_UserLoginName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 30);
            this.label3.Text = "门店名称：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_ShopName
            // 
            this.LB_ShopName.Location = new System.Drawing.Point(155, 122);
            this.LB_ShopName.Name = "LB_ShopName";
            this.LB_ShopName.Size = new System.Drawing.Size(445, 30);
            this.LB_ShopName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 30);
            this.label4.Text = "门店地址：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_ShopAddress
            // 
            this.LB_ShopAddress.Location = new System.Drawing.Point(155, 158);
            this.LB_ShopAddress.Name = "LB_ShopAddress";
            this.LB_ShopAddress.Size = new System.Drawing.Size(445, 30);
            this.LB_ShopAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 194);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 30);
            this.label5.Text = "联系人：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_Contact
            // 
            this.LB_Contact.Location = new System.Drawing.Point(155, 194);
            this.LB_Contact.Name = "LB_Contact";
            this.LB_Contact.Size = new System.Drawing.Size(445, 30);
            this.LB_Contact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(20, 230);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 30);
            this.label6.Text = "许可证号：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_TobaccoPermitID
            // 
            this.LB_TobaccoPermitID.Location = new System.Drawing.Point(155, 230);
            this.LB_TobaccoPermitID.Name = "LB_TobaccoPermitID";
            this.LB_TobaccoPermitID.Size = new System.Drawing.Size(445, 30);
            this.LB_TobaccoPermitID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(20, 266);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 30);
            this.label7.Text = "收银台：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_CashClient
            // 
            this.LB_CashClient.Location = new System.Drawing.Point(155, 266);
            this.LB_CashClient.Name = "LB_CashClient";
            this.LB_CashClient.Size = new System.Drawing.Size(445, 30);
            this.LB_CashClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BT_SetLocalPar
            // 
            this.BT_SetLocalPar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_SetLocalPar.FlatAppearance.BorderSize = 0;
            this.BT_SetLocalPar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SetLocalPar.ForeColor = System.Drawing.Color.White;
            this.BT_SetLocalPar.Location = new System.Drawing.Point(20, 316);
            this.BT_SetLocalPar.Name = "BT_SetLocalPar";
            this.BT_SetLocalPar.Size = new System.Drawing.Size(135, 45);
            this.BT_SetLocalPar.TabIndex = 0;
            this.BT_SetLocalPar.Text = "本地参数";
            this.BT_SetLocalPar.UseVisualStyleBackColor = false;
            this.BT_SetLocalPar.Click += new System.EventHandler(this.BT_SetLocalPar_Click);
            // 
            // BT_SetSmallTicket
            // 
            this.BT_SetSmallTicket.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_SetSmallTicket.FlatAppearance.BorderSize = 0;
            this.BT_SetSmallTicket.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SetSmallTicket.ForeColor = System.Drawing.Color.White;
            this.BT_SetSmallTicket.Location = new System.Drawing.Point(167, 316);
            this.BT_SetSmallTicket.Name = "BT_SetSmallTicket";
            this.BT_SetSmallTicket.Size = new System.Drawing.Size(135, 45);
            this.BT_SetSmallTicket.TabIndex = 1;
            this.BT_SetSmallTicket.Text = "小票打印";
            this.BT_SetSmallTicket.UseVisualStyleBackColor = false;
            this.BT_SetSmallTicket.Click += new System.EventHandler(this.BT_SetSmallTicket_Click);
            // 
            // BT_SetGlobalPar
            // 
            this.BT_SetGlobalPar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_SetGlobalPar.FlatAppearance.BorderSize = 0;
            this.BT_SetGlobalPar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SetGlobalPar.ForeColor = System.Drawing.Color.White;
            this.BT_SetGlobalPar.Location = new System.Drawing.Point(314, 316);
            this.BT_SetGlobalPar.Name = "BT_SetGlobalPar";
            this.BT_SetGlobalPar.Size = new System.Drawing.Size(135, 45);
            this.BT_SetGlobalPar.TabIndex = 2;
            this.BT_SetGlobalPar.Text = "全局参数";
            this.BT_SetGlobalPar.UseVisualStyleBackColor = false;
            this.BT_SetGlobalPar.Click += new System.EventHandler(this.BT_SetGlobalPar_Click);
            // 
            // BT_SetHotKey
            // 
            this.BT_SetHotKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_SetHotKey.FlatAppearance.BorderSize = 0;
            this.BT_SetHotKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SetHotKey.ForeColor = System.Drawing.Color.White;
            this.BT_SetHotKey.Location = new System.Drawing.Point(461, 316);
            this.BT_SetHotKey.Name = "BT_SetHotKey";
            this.BT_SetHotKey.Size = new System.Drawing.Size(135, 45);
            this.BT_SetHotKey.TabIndex = 3;
            this.BT_SetHotKey.Text = "热键设置";
            this.BT_SetHotKey.UseVisualStyleBackColor = false;
            this.BT_SetHotKey.Click += new System.EventHandler(this.BT_SetHotKey_Click);
            // 
            // BT_DataSync
            // 
            this.BT_DataSync.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_DataSync.FlatAppearance.BorderSize = 0;
            this.BT_DataSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_DataSync.ForeColor = System.Drawing.Color.White;
            this.BT_DataSync.Location = new System.Drawing.Point(20, 373);
            this.BT_DataSync.Name = "BT_DataSync";
            this.BT_DataSync.Size = new System.Drawing.Size(135, 45);
            this.BT_DataSync.TabIndex = 4;
            this.BT_DataSync.Text = "数据同步";
            this.BT_DataSync.UseVisualStyleBackColor = false;
            this.BT_DataSync.Click += new System.EventHandler(this.BT_DataSync_Click);
            // 
            // BT_ClearSpace
            // 
            this.BT_ClearSpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_ClearSpace.FlatAppearance.BorderSize = 0;
            this.BT_ClearSpace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_ClearSpace.ForeColor = System.Drawing.Color.White;
            this.BT_ClearSpace.Location = new System.Drawing.Point(167, 373);
            this.BT_ClearSpace.Name = "BT_ClearSpace";
            this.BT_ClearSpace.Size = new System.Drawing.Size(135, 45);
            this.BT_ClearSpace.TabIndex = 5;
            this.BT_ClearSpace.Text = "空间清理";
            this.BT_ClearSpace.UseVisualStyleBackColor = false;
            this.BT_ClearSpace.Click += new System.EventHandler(this.BT_ClearSpace_Click);
            // 
            // BT_SetAutoRun
            // 
            this.BT_SetAutoRun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_SetAutoRun.FlatAppearance.BorderSize = 0;
            this.BT_SetAutoRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SetAutoRun.ForeColor = System.Drawing.Color.White;
            this.BT_SetAutoRun.Location = new System.Drawing.Point(314, 373);
            this.BT_SetAutoRun.Name = "BT_SetAutoRun";
            this.BT_SetAutoRun.Size = new System.Drawing.Size(135, 45);
            this.BT_SetAutoRun.TabIndex = 6;
            this.BT_SetAutoRun.Text = "登录启动";
            this.BT_SetAutoRun.UseVisualStyleBackColor = false;
            this.BT_SetAutoRun.Click += new System.EventHandler(this.BT_SetAutoRun_Click);
            // 
            // BT_EditPwd
            // 
            this.BT_EditPwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_EditPwd.FlatAppearance.BorderSize = 0;
            this.BT_EditPwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_EditPwd.ForeColor = System.Drawing.Color.White;
            this.BT_EditPwd.Location = new System.Drawing.Point(461, 373);
            this.BT_EditPwd.Name = "BT_EditPwd";
            this.BT_EditPwd.Size = new System.Drawing.Size(135, 45);
            this.BT_EditPwd.TabIndex = 7;
            this.BT_EditPwd.Text = "修改密码";
            this.BT_EditPwd.UseVisualStyleBackColor = false;
            this.BT_EditPwd.Click += new System.EventHandler(this.BT_EditPwd_Click);
            // 
            // BT_BackLogin
            // 
            this.BT_BackLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_BackLogin.FlatAppearance.BorderSize = 0;
            this.BT_BackLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_BackLogin.ForeColor = System.Drawing.Color.White;
            this.BT_BackLogin.Location = new System.Drawing.Point(20, 445);
            this.BT_BackLogin.Name = "BT_BackLogin";
            this.BT_BackLogin.Size = new System.Drawing.Size(170, 45);
            this.BT_BackLogin.TabIndex = 8;
            this.BT_BackLogin.Text = "返回登录";
            this.BT_BackLogin.UseVisualStyleBackColor = false;
            this.BT_BackLogin.Click += new System.EventHandler(this.BT_BackLogin_Click);
            // 
            // BT_Exit
            // 
            this.BT_Exit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_Exit.FlatAppearance.BorderSize = 0;
            this.BT_Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Exit.ForeColor = System.Drawing.Color.White;
            this.BT_Exit.Location = new System.Drawing.Point(220, 445);
            this.BT_Exit.Name = "BT_Exit";
            this.BT_Exit.Size = new System.Drawing.Size(170, 45);
            this.BT_Exit.TabIndex = 9;
            this.BT_Exit.Text = "退出系统";
            this.BT_Exit.UseVisualStyleBackColor = false;
            this.BT_Exit.Click += new System.EventHandler(this.BT_Exit_Click);
            // 
            // BT_Close
            // 
            this.BT_Close.BackColor = System.Drawing.Color.Gray;
            this.BT_Close.FlatAppearance.BorderSize = 0;
            this.BT_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Close.ForeColor = System.Drawing.Color.White;
            this.BT_Close.Location = new System.Drawing.Point(420, 445);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(170, 45);
            this.BT_Close.TabIndex = 10;
            this.BT_Close.Text = "关闭";
            this.BT_Close.UseVisualStyleBackColor = false;
            this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // GetSysShopInfo_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(610, 510);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_AccountID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LB_UserLoginName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LB_ShopName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LB_ShopAddress);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.LB_Contact);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.LB_TobaccoPermitID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.LB_CashClient);
            this.Controls.Add(this.BT_SetLocalPar);
            this.Controls.Add(this.BT_SetSmallTicket);
            this.Controls.Add(this.BT_SetGlobalPar);
            this.Controls.Add(this.BT_SetHotKey);
            this.Controls.Add(this.BT_DataSync);
            this.Controls.Add(this.BT_ClearSpace);
            this.Controls.Add(this.BT_SetAutoRun);
            this.Controls.Add(this.BT_EditPwd);
            this.Controls.Add(this.BT_BackLogin);
            this.Controls.Add(this.BT_Exit);
            this.Controls.Add(this.BT_Close);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetSysShopInfo_Form";
            this.Text = "系统设置";
            this.Title = "系统设置";
            this.Load += new System.EventHandler(this.GetSysShopInfo_Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LB_ShopName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LB_ShopAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LB_Contact;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label LB_TobaccoPermitID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LB_CashClient;
        private System.Windows.Forms.Button BT_SetLocalPar;
        private System.Windows.Forms.Button BT_SetSmallTicket;
        private System.Windows.Forms.Button BT_SetGlobalPar;
        private System.Windows.Forms.Button BT_SetHotKey;
        private System.Windows.Forms.Button BT_DataSync;
        private System.Windows.Forms.Button BT_ClearSpace;
        private System.Windows.Forms.Button BT_SetAutoRun;
        private System.Windows.Forms.Button BT_EditPwd;
        private System.Windows.Forms.Button BT_BackLogin;
        private System.Windows.Forms.Button BT_Exit;
        private System.Windows.Forms.Button BT_Close;
    }
}

