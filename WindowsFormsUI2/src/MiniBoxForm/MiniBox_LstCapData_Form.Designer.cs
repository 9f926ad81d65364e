namespace WindowsFormsUI2.MiniBoxForm
{
    partial class MiniBox_LstCapData_Form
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
            this.label1 = new System.Windows.Forms.Label();
            this.TB_TransCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_CapComCode = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_PrintText = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 27);
            this.label1.TabIndex = 1;
            this.label1.Text = "交易流水号：";
            // 
            // TB_TransCode
            // 
            this.TB_TransCode.BackColor = System.Drawing.Color.White;
            this.TB_TransCode.Location = new System.Drawing.Point(242, 52);
            this.TB_TransCode.Name = "TB_TransCode";
            this.TB_TransCode.Size = new System.Drawing.Size(277, 34);
            this.TB_TransCode.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 27);
            this.label2.TabIndex = 3;
            this.label2.Text = "商品编码：";
            // 
            // TB_CapComCode
            // 
            this.TB_CapComCode.BackColor = System.Drawing.Color.White;
            this.TB_CapComCode.Location = new System.Drawing.Point(242, 102);
            this.TB_CapComCode.Name = "TB_CapComCode";
            this.TB_CapComCode.Size = new System.Drawing.Size(277, 119);
            this.TB_CapComCode.TabIndex = 4;
            this.TB_CapComCode.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(65, 243);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 27);
            this.label3.TabIndex = 5;
            this.label3.Text = "打印文本：";
            // 
            // TB_PrintText
            // 
            this.TB_PrintText.BackColor = System.Drawing.Color.White;
            this.TB_PrintText.Location = new System.Drawing.Point(242, 243);
            this.TB_PrintText.Name = "TB_PrintText";
            this.TB_PrintText.Size = new System.Drawing.Size(277, 119);
            this.TB_PrintText.TabIndex = 6;
            this.TB_PrintText.Text = "";
            // 
            // MiniBox_LstCapData_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(630, 402);
            this.Controls.Add(this.TB_PrintText);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TB_CapComCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_TransCode);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(0, 153, 204);
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(0, 153, 204);
            this.MinimizeBox = false;
            this.Name = "MiniBox_LstCapData_Form";
            this.Opacity = 0.99D;
            this.Text = "前次上传信息";
            this.Title = "前次上传信息";
            this.TitleColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.Load += new System.EventHandler(this.MiniBox_LstCapData_Form_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.TB_TransCode, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.TB_CapComCode, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.TB_PrintText, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_TransCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox TB_CapComCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox TB_PrintText;
    }
}
