namespace WindowsFormsUI2.MiniBoxForm
{
    partial class MiniBox_Trade_Form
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
            this.TB_TransTotal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_AuthCode = new System.Windows.Forms.TextBox();
            this.LB_TransState = new System.Windows.Forms.Label();
            this.BT_Collection = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "交易金额：";
            // 
            // TB_TransTotal
            // 
            this.TB_TransTotal.Location = new System.Drawing.Point(160, 60);
            this.TB_TransTotal.Name = "TB_TransTotal";
            this.TB_TransTotal.Size = new System.Drawing.Size(230, 34);
            this.TB_TransTotal.TabIndex = 1;
            this.TB_TransTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_TransTotal_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 27);
            this.label2.TabIndex = 2;
            this.label2.Text = "付款码：";
            // 
            // TB_AuthCode
            // 
            this.TB_AuthCode.Location = new System.Drawing.Point(160, 110);
            this.TB_AuthCode.Name = "TB_AuthCode";
            this.TB_AuthCode.Size = new System.Drawing.Size(230, 34);
            this.TB_AuthCode.TabIndex = 3;
            this.TB_AuthCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_AuthCode_KeyDown);
            // 
            // LB_TransState
            // 
            this.LB_TransState.Location = new System.Drawing.Point(40, 158);
            this.LB_TransState.Name = "LB_TransState";
            this.LB_TransState.Size = new System.Drawing.Size(350, 30);
            this.LB_TransState.TabIndex = 4;
            this.LB_TransState.Text = "请输入交易金额，扫描顾客付款码";
            // 
            // BT_Collection
            // 
            this.BT_Collection.BackColor = System.Drawing.Color.DarkOrange;
            this.BT_Collection.FlatAppearance.BorderSize = 0;
            this.BT_Collection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Collection.ForeColor = System.Drawing.Color.White;
            this.BT_Collection.Location = new System.Drawing.Point(160, 198);
            this.BT_Collection.Name = "BT_Collection";
            this.BT_Collection.Size = new System.Drawing.Size(120, 44);
            this.BT_Collection.TabIndex = 5;
            this.BT_Collection.Text = "收款";
            this.BT_Collection.UseVisualStyleBackColor = false;
            this.BT_Collection.Click += new System.EventHandler(this.BT_Collection_Click);
            // 
            // MiniBox_Trade_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 262);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TB_TransTotal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_AuthCode);
            this.Controls.Add(this.LB_TransState);
            this.Controls.Add(this.BT_Collection);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiniBox_Trade_Form";
            this.ShowInTaskbar = false;
            this.Text = "收款";
            this.Title = "收款";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MiniBox_Trade_Form_Load);
            this.Shown += new System.EventHandler(this.MiniBox_Trade_Form_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_TransTotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_AuthCode;
        private System.Windows.Forms.Label LB_TransState;
        private System.Windows.Forms.Button BT_Collection;
    }
}
