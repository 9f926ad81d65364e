namespace WindowsFormsUI2.SysForm
{
    partial class SetAutoRun_Form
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
            this.CheckBox_AutoRun = new System.Windows.Forms.CheckBox();
            this.CheckBox_SaveLoginPwd = new System.Windows.Forms.CheckBox();
            this.CheckBox_SaveLoginId = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // CheckBox_AutoRun
            // 
            this.CheckBox_AutoRun.AutoSize = true;
            this.CheckBox_AutoRun.Location = new System.Drawing.Point(54, 75);
            this.CheckBox_AutoRun.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CheckBox_AutoRun.Name = "CheckBox_AutoRun";
            this.CheckBox_AutoRun.Size = new System.Drawing.Size(114, 31);
            this.CheckBox_AutoRun.TabIndex = 12;
            this.CheckBox_AutoRun.Text = "开机启动";
            this.CheckBox_AutoRun.UseVisualStyleBackColor = true;
            this.CheckBox_AutoRun.CheckedChanged += new System.EventHandler(this.CheckBox_AutoRun_CheckedChanged);
            // 
            // CheckBox_SaveLoginPwd
            // 
            this.CheckBox_SaveLoginPwd.AutoSize = true;
            this.CheckBox_SaveLoginPwd.Location = new System.Drawing.Point(366, 75);
            this.CheckBox_SaveLoginPwd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CheckBox_SaveLoginPwd.Name = "CheckBox_SaveLoginPwd";
            this.CheckBox_SaveLoginPwd.Size = new System.Drawing.Size(114, 31);
            this.CheckBox_SaveLoginPwd.TabIndex = 11;
            this.CheckBox_SaveLoginPwd.Text = "保存密码";
            this.CheckBox_SaveLoginPwd.UseVisualStyleBackColor = true;
            this.CheckBox_SaveLoginPwd.CheckedChanged += new System.EventHandler(this.CheckBox_SaveLoginPwd_CheckedChanged);
            // 
            // CheckBox_SaveLoginId
            // 
            this.CheckBox_SaveLoginId.AutoSize = true;
            this.CheckBox_SaveLoginId.Location = new System.Drawing.Point(180, 75);
            this.CheckBox_SaveLoginId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CheckBox_SaveLoginId.Name = "CheckBox_SaveLoginId";
            this.CheckBox_SaveLoginId.Size = new System.Drawing.Size(174, 31);
            this.CheckBox_SaveLoginId.TabIndex = 10;
            this.CheckBox_SaveLoginId.Text = "保存登录用户名";
            this.CheckBox_SaveLoginId.UseVisualStyleBackColor = true;
            this.CheckBox_SaveLoginId.CheckedChanged += new System.EventHandler(this.CheckBox_SaveLoginId_CheckedChanged);
            // 
            // SetAutoRun_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(531, 144);
            this.Controls.Add(this.CheckBox_AutoRun);
            this.Controls.Add(this.CheckBox_SaveLoginPwd);
            this.Controls.Add(this.CheckBox_SaveLoginId);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "SetAutoRun_Form";
            this.Opacity = 0.99D;
            this.Text = "登录启动设置";
            this.Title = "登录启动设置";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.SetAutoRun_Form_Load);
            this.Controls.SetChildIndex(this.CheckBox_SaveLoginId, 0);
            this.Controls.SetChildIndex(this.CheckBox_SaveLoginPwd, 0);
            this.Controls.SetChildIndex(this.CheckBox_AutoRun, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox CheckBox_AutoRun;
        private System.Windows.Forms.CheckBox CheckBox_SaveLoginPwd;
        private System.Windows.Forms.CheckBox CheckBox_SaveLoginId;
    }
}
