namespace WindowsFormsUI2.LoginForm
{
    partial class AddCashClient_Form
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
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TB_CashClientCode = new System.Windows.Forms.TextBox();
            this.TB_CashClientName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_ReMark = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_AddCashClient = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LB_ShopID
            // 
            this.LB_ShopID.AutoSize = true;
            this.LB_ShopID.Location = new System.Drawing.Point(5, 57);
            this.LB_ShopID.Name = "LB_ShopID";
            this.LB_ShopID.Size = new System.Drawing.Size(77, 27);
            this.LB_ShopID.TabIndex = 4;
            this.LB_ShopID.Text = "shopid";
            this.LB_ShopID.Visible = false;
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(5, 42);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
            this.LB_AccountID.TabIndex = 3;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 27);
            this.label1.TabIndex = 34;
            this.label1.Text = "收银台编号：";
            // 
            // TB_CashClientCode
            // 
            this.TB_CashClientCode.BackColor = System.Drawing.Color.White;
            this.TB_CashClientCode.Location = new System.Drawing.Point(175, 68);
            this.TB_CashClientCode.MaxLength = 32;
            this.TB_CashClientCode.Name = "TB_CashClientCode";
            this.TB_CashClientCode.Size = new System.Drawing.Size(247, 34);
            this.TB_CashClientCode.TabIndex = 35;
            this.TB_CashClientCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCashClient_KeyDown);
            // 
            // TB_CashClientName
            // 
            this.TB_CashClientName.BackColor = System.Drawing.Color.White;
            this.TB_CashClientName.Location = new System.Drawing.Point(175, 112);
            this.TB_CashClientName.MaxLength = 32;
            this.TB_CashClientName.Name = "TB_CashClientName";
            this.TB_CashClientName.Size = new System.Drawing.Size(247, 34);
            this.TB_CashClientName.TabIndex = 37;
            this.TB_CashClientName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCashClient_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 27);
            this.label2.TabIndex = 36;
            this.label2.Text = "收银台名称：";
            // 
            // TB_ReMark
            // 
            this.TB_ReMark.BackColor = System.Drawing.Color.White;
            this.TB_ReMark.Location = new System.Drawing.Point(175, 155);
            this.TB_ReMark.MaxLength = 500;
            this.TB_ReMark.Name = "TB_ReMark";
            this.TB_ReMark.Size = new System.Drawing.Size(247, 76);
            this.TB_ReMark.TabIndex = 38;
            this.TB_ReMark.Text = "";
            this.TB_ReMark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCashClient_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(87, 155);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 27);
            this.label3.TabIndex = 39;
            this.label3.Text = "备注：";
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.取消;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(281, 251);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 41;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // BT_AddCashClient
            // 
            this.BT_AddCashClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(193)))), ((int)(((byte)(54)))));
            this.BT_AddCashClient.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.新增并绑定;
            this.BT_AddCashClient.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_AddCashClient.FlatAppearance.BorderSize = 0;
            this.BT_AddCashClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_AddCashClient.ForeColor = System.Drawing.Color.White;
            this.BT_AddCashClient.Location = new System.Drawing.Point(107, 251);
            this.BT_AddCashClient.Name = "BT_AddCashClient";
            this.BT_AddCashClient.Size = new System.Drawing.Size(162, 47);
            this.BT_AddCashClient.TabIndex = 40;
            this.BT_AddCashClient.UseVisualStyleBackColor = false;
            this.BT_AddCashClient.Click += new System.EventHandler(this.BT_AddCashClient_Click);
            // 
            // AddCashClient_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(492, 315);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.BT_AddCashClient);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TB_ReMark);
            this.Controls.Add(this.TB_CashClientName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_CashClientCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_ShopID);
            this.Controls.Add(this.LB_AccountID);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "AddCashClient_Form";
            this.Opacity = 0.99D;
            this.Text = "新增并绑定收银台";
            this.Title = "新增并绑定收银台";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.AddCashClient_Form_Load);
            this.Controls.SetChildIndex(this.LB_AccountID, 0);
            this.Controls.SetChildIndex(this.LB_ShopID, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.TB_CashClientCode, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.TB_CashClientName, 0);
            this.Controls.SetChildIndex(this.TB_ReMark, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.BT_AddCashClient, 0);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label LB_ShopID;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_CashClientCode;
        private System.Windows.Forms.TextBox TB_CashClientName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox TB_ReMark;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_AddCashClient;
    }
}
