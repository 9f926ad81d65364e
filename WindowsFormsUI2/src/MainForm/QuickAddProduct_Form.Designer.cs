namespace WindowsFormsUI2.MainForm
{
    partial class QuickAddProduct_Form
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
            this.TB_ComCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.TB_ComName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_PinYinCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TB_ComPrice = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TB_ComCost = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.TB_ComNumber = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.LB_ShopID = new System.Windows.Forms.Label();
            this.BT_AddCom = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TB_ComCode
            // 
            this.TB_ComCode.BackColor = System.Drawing.Color.White;
            this.TB_ComCode.Location = new System.Drawing.Point(162, 47);
            this.TB_ComCode.MaxLength = 32;
            this.TB_ComCode.Name = "TB_ComCode";
            this.TB_ComCode.Size = new System.Drawing.Size(247, 34);
            this.TB_ComCode.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 27);
            this.label1.TabIndex = 47;
            this.label1.Text = "商品编码：";
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(3, 62);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
            this.LB_AccountID.TabIndex = 49;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Location = new System.Drawing.Point(3, 48);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(153, 27);
            this.LB_UserLoginName.TabIndex = 48;
            this.LB_UserLoginName.Text = "userloginname";
            this.LB_UserLoginName.Visible = false;
            // 
            // TB_ComName
            // 
            this.TB_ComName.BackColor = System.Drawing.Color.White;
            this.TB_ComName.Location = new System.Drawing.Point(162, 89);
            this.TB_ComName.MaxLength = 100;
            this.TB_ComName.Name = "TB_ComName";
            this.TB_ComName.Size = new System.Drawing.Size(247, 34);
            this.TB_ComName.TabIndex = 0;
            this.TB_ComName.TextChanged += new System.EventHandler(this.TB_ComName_TextChanged);
            this.TB_ComName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 27);
            this.label3.TabIndex = 51;
            this.label3.Text = "商品名称：";
            // 
            // TB_PinYinCode
            // 
            this.TB_PinYinCode.BackColor = System.Drawing.Color.White;
            this.TB_PinYinCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TB_PinYinCode.Location = new System.Drawing.Point(162, 132);
            this.TB_PinYinCode.MaxLength = 20;
            this.TB_PinYinCode.Name = "TB_PinYinCode";
            this.TB_PinYinCode.Size = new System.Drawing.Size(247, 34);
            this.TB_PinYinCode.TabIndex = 1;
            this.TB_PinYinCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(46, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 27);
            this.label4.TabIndex = 53;
            this.label4.Text = "拼音码：";
            // 
            // TB_ComPrice
            // 
            this.TB_ComPrice.BackColor = System.Drawing.Color.White;
            this.TB_ComPrice.Location = new System.Drawing.Point(162, 174);
            this.TB_ComPrice.MaxLength = 8;
            this.TB_ComPrice.Name = "TB_ComPrice";
            this.TB_ComPrice.Size = new System.Drawing.Size(186, 34);
            this.TB_ComPrice.TabIndex = 2;
            this.TB_ComPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 174);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 27);
            this.label6.TabIndex = 55;
            this.label6.Text = "商品价格：";
            // 
            // TB_ComCost
            // 
            this.TB_ComCost.BackColor = System.Drawing.Color.White;
            this.TB_ComCost.Location = new System.Drawing.Point(162, 217);
            this.TB_ComCost.MaxLength = 8;
            this.TB_ComCost.Name = "TB_ComCost";
            this.TB_ComCost.Size = new System.Drawing.Size(186, 34);
            this.TB_ComCost.TabIndex = 3;
            this.TB_ComCost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 217);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 27);
            this.label5.TabIndex = 57;
            this.label5.Text = "商品成本：";
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.取消;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(262, 363);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 6;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(80, 322);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(352, 27);
            this.label15.TabIndex = 60;
            this.label15.Text = "注意：可在商品管理中编辑更详细内容";
            // 
            // TB_ComNumber
            // 
            this.TB_ComNumber.BackColor = System.Drawing.Color.White;
            this.TB_ComNumber.Location = new System.Drawing.Point(162, 259);
            this.TB_ComNumber.MaxLength = 8;
            this.TB_ComNumber.Name = "TB_ComNumber";
            this.TB_ComNumber.Size = new System.Drawing.Size(186, 34);
            this.TB_ComNumber.TabIndex = 4;
            this.TB_ComNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 259);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 27);
            this.label8.TabIndex = 62;
            this.label8.Text = "库存数量：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(381, 174);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 27);
            this.label2.TabIndex = 63;
            this.label2.Text = "元";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(381, 217);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 27);
            this.label7.TabIndex = 64;
            this.label7.Text = "元";
            // 
            // LB_ShopID
            // 
            this.LB_ShopID.AutoSize = true;
            this.LB_ShopID.Location = new System.Drawing.Point(5, 75);
            this.LB_ShopID.Name = "LB_ShopID";
            this.LB_ShopID.Size = new System.Drawing.Size(77, 27);
            this.LB_ShopID.TabIndex = 65;
            this.LB_ShopID.Text = "shopid";
            this.LB_ShopID.Visible = false;
            // 
            // BT_AddCom
            // 
            this.BT_AddCom.BackColor = System.Drawing.Color.Transparent;
            this.BT_AddCom.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.添加;
            this.BT_AddCom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_AddCom.FlatAppearance.BorderSize = 0;
            this.BT_AddCom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_AddCom.ForeColor = System.Drawing.Color.White;
            this.BT_AddCom.Location = new System.Drawing.Point(102, 363);
            this.BT_AddCom.Name = "BT_AddCom";
            this.BT_AddCom.Size = new System.Drawing.Size(126, 47);
            this.BT_AddCom.TabIndex = 5;
            this.BT_AddCom.UseVisualStyleBackColor = false;
            this.BT_AddCom.Click += new System.EventHandler(this.BT_AddCom_Click);
            // 
            // QuickAddProduct_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(503, 433);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_ComNumber);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.BT_AddCom);
            this.Controls.Add(this.TB_ComCost);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TB_ComPrice);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TB_PinYinCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TB_ComName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TB_ComCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_AccountID);
            this.Controls.Add(this.LB_UserLoginName);
            this.Controls.Add(this.LB_ShopID);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "QuickAddProduct_Form";
            this.Opacity = 0.99D;
            this.Text = "快速新增商品";
            this.Title = "快速新增商品";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.QuickAddProduct_Form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QuickAddProduct_Form_KeyDown);
            this.Controls.SetChildIndex(this.LB_ShopID, 0);
            this.Controls.SetChildIndex(this.LB_UserLoginName, 0);
            this.Controls.SetChildIndex(this.LB_AccountID, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.TB_ComCode, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.TB_ComName, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.TB_PinYinCode, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.TB_ComPrice, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.TB_ComCost, 0);
            this.Controls.SetChildIndex(this.BT_AddCom, 0);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.TB_ComNumber, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox TB_ComCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.TextBox TB_ComName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TB_PinYinCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TB_ComPrice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TB_ComCost;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TB_ComNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LB_ShopID;
        private System.Windows.Forms.Button BT_AddCom;
    }
}
