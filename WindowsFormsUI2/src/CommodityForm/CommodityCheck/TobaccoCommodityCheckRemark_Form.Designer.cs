namespace WindowsFormsUI2.CommodityForm.CommodityCheck
{
    partial class TobaccoCommodityCheckRemark_Form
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.TB_Remark = new System.Windows.Forms.TextBox();
            this.BT_Confirm = new System.Windows.Forms.Button();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 27);
            this.label1.Text = "备注：";
            // 
            // TB_Remark
            // 
            this.TB_Remark.Location = new System.Drawing.Point(24, 82);
            this.TB_Remark.MaxLength = 200;
            this.TB_Remark.Multiline = true;
            this.TB_Remark.Name = "TB_Remark";
            this.TB_Remark.Size = new System.Drawing.Size(372, 100);
            this.TB_Remark.TabIndex = 0;
            // 
            // BT_Confirm
            // 
            this.BT_Confirm.Location = new System.Drawing.Point(186, 196);
            this.BT_Confirm.Name = "BT_Confirm";
            this.BT_Confirm.Size = new System.Drawing.Size(100, 40);
            this.BT_Confirm.TabIndex = 1;
            this.BT_Confirm.Text = "确定";
            this.BT_Confirm.UseVisualStyleBackColor = true;
            this.BT_Confirm.Click += new System.EventHandler(this.BT_Confirm_Click);
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.Location = new System.Drawing.Point(296, 196);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(100, 40);
            this.BT_Cancel.TabIndex = 2;
            this.BT_Cancel.Text = "取消";
            this.BT_Cancel.UseVisualStyleBackColor = true;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // TobaccoCommodityCheckRemark_Form
            // 
            this.AcceptButton = this.BT_Confirm;
            this.CancelButton = this.BT_Cancel;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 252);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TB_Remark);
            this.Controls.Add(this.BT_Confirm);
            this.Controls.Add(this.BT_Cancel);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "TobaccoCommodityCheckRemark_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Title = "盘点备注";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_Remark;
        private System.Windows.Forms.Button BT_Confirm;
        private System.Windows.Forms.Button BT_Cancel;
    }
}
