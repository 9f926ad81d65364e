namespace WindowsFormsUI2.SysForm
{
    partial class UserStaffEditPwd_Form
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
            this.TB_OldPwd = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_NewPwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_ConfirmPwd = new System.Windows.Forms.TextBox();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_SavePwd = new System.Windows.Forms.Button();
            this.LB_ShopID = new System.Windows.Forms.Label();
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TB_OldPwd
            // 
            this.TB_OldPwd.BackColor = System.Drawing.Color.White;
            this.TB_OldPwd.Location = new System.Drawing.Point(157, 89);
            this.TB_OldPwd.MaxLength = 32;
            this.TB_OldPwd.Name = "TB_OldPwd";
            this.TB_OldPwd.PasswordChar = '*';
            this.TB_OldPwd.Size = new System.Drawing.Size(211, 34);
            this.TB_OldPwd.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 27);
            this.label1.TabIndex = 79;
            this.label1.Text = "当前密码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 27);
            this.label2.TabIndex = 81;
            this.label2.Text = "新密码：";
            // 
            // TB_NewPwd
            // 
            this.TB_NewPwd.BackColor = System.Drawing.Color.White;
            this.TB_NewPwd.Location = new System.Drawing.Point(157, 132);
            this.TB_NewPwd.MaxLength = 32;
            this.TB_NewPwd.Name = "TB_NewPwd";
            this.TB_NewPwd.PasswordChar = '*';
            this.TB_NewPwd.Size = new System.Drawing.Size(211, 34);
            this.TB_NewPwd.TabIndex = 80;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 180);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 27);
            this.label3.TabIndex = 83;
            this.label3.Text = "确认密码：";
            // 
            // TB_ConfirmPwd
            // 
            this.TB_ConfirmPwd.BackColor = System.Drawing.Color.White;
            this.TB_ConfirmPwd.Location = new System.Drawing.Point(157, 176);
            this.TB_ConfirmPwd.MaxLength = 32;
            this.TB_ConfirmPwd.Name = "TB_ConfirmPwd";
            this.TB_ConfirmPwd.PasswordChar = '*';
            this.TB_ConfirmPwd.Size = new System.Drawing.Size(211, 34);
            this.TB_ConfirmPwd.TabIndex = 82;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(145)))), ((int)(((byte)(125)))));
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.取消;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(234, 243);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 85;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // BT_SavePwd
            // 
            this.BT_SavePwd.BackColor = System.Drawing.Color.Transparent;
            this.BT_SavePwd.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.保存;
            this.BT_SavePwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_SavePwd.FlatAppearance.BorderSize = 0;
            this.BT_SavePwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SavePwd.ForeColor = System.Drawing.Color.White;
            this.BT_SavePwd.Location = new System.Drawing.Point(83, 243);
            this.BT_SavePwd.Name = "BT_SavePwd";
            this.BT_SavePwd.Size = new System.Drawing.Size(126, 47);
            this.BT_SavePwd.TabIndex = 84;
            this.BT_SavePwd.UseVisualStyleBackColor = false;
            this.BT_SavePwd.Click += new System.EventHandler(this.BT_SavePwd_Click);
            // 
            // LB_ShopID
            // 
            this.LB_ShopID.AutoSize = true;
            this.LB_ShopID.Location = new System.Drawing.Point(214, 45);
            this.LB_ShopID.Name = "LB_ShopID";
            this.LB_ShopID.Size = new System.Drawing.Size(77, 27);
            this.LB_ShopID.TabIndex = 88;
            this.LB_ShopID.Text = "shopid";
            this.LB_ShopID.Visible = false;
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Location = new System.Drawing.Point(92, 45);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(153, 27);
            this.LB_UserLoginName.TabIndex = 87;
            this.LB_UserLoginName.Text = "userloginname";
            this.LB_UserLoginName.Visible = false;
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(5, 45);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
            this.LB_AccountID.TabIndex = 86;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // UserStaffEditPwd_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(442, 327);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.BT_SavePwd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TB_ConfirmPwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_NewPwd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TB_OldPwd);
            this.Controls.Add(this.LB_ShopID);
            this.Controls.Add(this.LB_UserLoginName);
            this.Controls.Add(this.LB_AccountID);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "UserStaffEditPwd_Form";
            this.Opacity = 0.99;
            this.Text = "当前用户修改密码";
            this.Title = "当前用户修改密码";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.UserStaffEditPwd_Form_Load);
            this.Controls.SetChildIndex(this.LB_AccountID, 0);
            this.Controls.SetChildIndex(this.LB_UserLoginName, 0);
            this.Controls.SetChildIndex(this.LB_ShopID, 0);
            this.Controls.SetChildIndex(this.TB_OldPwd, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.TB_NewPwd, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.TB_ConfirmPwd, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.BT_SavePwd, 0);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TB_OldPwd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_NewPwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TB_ConfirmPwd;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_SavePwd;
        private System.Windows.Forms.Label LB_ShopID;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.Label LB_AccountID;
    }
}
