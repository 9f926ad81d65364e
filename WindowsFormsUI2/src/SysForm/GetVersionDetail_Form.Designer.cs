namespace WindowsFormsUI2.SysForm
{
    partial class GetVersionDetail_Form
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
            this.LB_SysName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LB_SysVersion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LB_PublicTime = new System.Windows.Forms.Label();
            this.TB_Description = new System.Windows.Forms.TextBox();
            this.BT_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 30);
            this.label1.Text = "软件名称：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_SysName
            // 
            this.LB_SysName.Location = new System.Drawing.Point(155, 50);
            this.LB_SysName.Name = "LB_SysName";
            this.LB_SysName.Size = new System.Drawing.Size(325, 30);
            this.LB_SysName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 30);
            this.label2.Text = "版本号：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_SysVersion
            // 
            this.LB_SysVersion.Location = new System.Drawing.Point(155, 86);
            this.LB_SysVersion.Name = "LB_SysVersion";
            this.LB_SysVersion.Size = new System.Drawing.Size(325, 30);
            this.LB_SysVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 30);
            this.label3.Text = "发布时间：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_PublicTime
            // 
            this.LB_PublicTime.Location = new System.Drawing.Point(155, 122);
            this.LB_PublicTime.Name = "LB_PublicTime";
            this.LB_PublicTime.Size = new System.Drawing.Size(325, 30);
            this.LB_PublicTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TB_Description
            // 
            this.TB_Description.BackColor = System.Drawing.Color.White;
            this.TB_Description.Location = new System.Drawing.Point(20, 170);
            this.TB_Description.Multiline = true;
            this.TB_Description.Name = "TB_Description";
            this.TB_Description.ReadOnly = true;
            this.TB_Description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TB_Description.Size = new System.Drawing.Size(460, 220);
            // 
            // BT_Close
            // 
            this.BT_Close.BackColor = System.Drawing.Color.Gray;
            this.BT_Close.FlatAppearance.BorderSize = 0;
            this.BT_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Close.ForeColor = System.Drawing.Color.White;
            this.BT_Close.Location = new System.Drawing.Point(175, 405);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(150, 45);
            this.BT_Close.TabIndex = 0;
            this.BT_Close.Text = "关闭";
            this.BT_Close.UseVisualStyleBackColor = false;
            this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // GetVersionDetail_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(500, 470);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_SysName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LB_SysVersion);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LB_PublicTime);
            this.Controls.Add(this.TB_Description);
            this.Controls.Add(this.BT_Close);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetVersionDetail_Form";
            this.Text = "版本说明";
            this.Title = "版本说明";
            this.Load += new System.EventHandler(this.GetVersionDetail_Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LB_SysName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LB_SysVersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LB_PublicTime;
        private System.Windows.Forms.TextBox TB_Description;
        private System.Windows.Forms.Button BT_Close;
    }
}

