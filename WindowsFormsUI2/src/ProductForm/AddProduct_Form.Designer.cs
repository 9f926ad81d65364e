namespace WindowsFormsUI2.ProductForm
{
    partial class AddProduct_Form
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.TB_ComCode = new System.Windows.Forms.TextBox();
            this.TB_ComName = new System.Windows.Forms.TextBox();
            this.TB_PinYinCode = new System.Windows.Forms.TextBox();
            this.TB_ComCost = new System.Windows.Forms.TextBox();
            this.TB_ComPrice = new System.Windows.Forms.TextBox();
            this.TB_ComNumber = new System.Windows.Forms.TextBox();
            this.TB_ComQuality = new System.Windows.Forms.TextBox();
            this.TB_ComDesc = new System.Windows.Forms.RichTextBox();
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.TB_ComSize = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TB_ComArea = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.TB_ComUnit = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.LB_ShopID = new System.Windows.Forms.Label();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_AddCom = new System.Windows.Forms.Button();
            this.BT_AutoGetComCode = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 27);
            this.label1.TabIndex = 1;
            this.label1.Text = "商品编码*：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(307, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 27);
            this.label3.TabIndex = 3;
            this.label3.Text = "商品名称*：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 27);
            this.label4.TabIndex = 4;
            this.label4.Text = "拼音码*：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 197);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 27);
            this.label5.TabIndex = 5;
            this.label5.Text = "商品成本*：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(307, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 27);
            this.label6.TabIndex = 6;
            this.label6.Text = "商品价格*：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(307, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(121, 27);
            this.label8.TabIndex = 8;
            this.label8.Text = "库存数量*：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(34, 395);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 27);
            this.label9.TabIndex = 9;
            this.label9.Text = "商品描述：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(307, 395);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(269, 27);
            this.label10.TabIndex = 10;
            this.label10.Text = "保质期：（比如200天/2年）";
            // 
            // TB_ComCode
            // 
            this.TB_ComCode.BackColor = System.Drawing.Color.White;
            this.TB_ComCode.Location = new System.Drawing.Point(30, 90);
            this.TB_ComCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_ComCode.MaxLength = 32;
            this.TB_ComCode.Name = "TB_ComCode";
            this.TB_ComCode.Size = new System.Drawing.Size(247, 34);
            this.TB_ComCode.TabIndex = 0;
            // 
            // TB_ComName
            // 
            this.TB_ComName.BackColor = System.Drawing.Color.White;
            this.TB_ComName.Location = new System.Drawing.Point(303, 90);
            this.TB_ComName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_ComName.MaxLength = 100;
            this.TB_ComName.Name = "TB_ComName";
            this.TB_ComName.Size = new System.Drawing.Size(247, 34);
            this.TB_ComName.TabIndex = 1;
            this.TB_ComName.TextChanged += new System.EventHandler(this.TB_ComName_TextChanged);
            this.TB_ComName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // TB_PinYinCode
            // 
            this.TB_PinYinCode.BackColor = System.Drawing.Color.White;
            this.TB_PinYinCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TB_PinYinCode.Location = new System.Drawing.Point(30, 158);
            this.TB_PinYinCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_PinYinCode.MaxLength = 20;
            this.TB_PinYinCode.Name = "TB_PinYinCode";
            this.TB_PinYinCode.Size = new System.Drawing.Size(247, 34);
            this.TB_PinYinCode.TabIndex = 2;
            this.TB_PinYinCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // TB_ComCost
            // 
            this.TB_ComCost.BackColor = System.Drawing.Color.White;
            this.TB_ComCost.Location = new System.Drawing.Point(30, 227);
            this.TB_ComCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_ComCost.MaxLength = 8;
            this.TB_ComCost.Name = "TB_ComCost";
            this.TB_ComCost.Size = new System.Drawing.Size(186, 34);
            this.TB_ComCost.TabIndex = 4;
            this.TB_ComCost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // TB_ComPrice
            // 
            this.TB_ComPrice.BackColor = System.Drawing.Color.White;
            this.TB_ComPrice.Location = new System.Drawing.Point(303, 158);
            this.TB_ComPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_ComPrice.MaxLength = 8;
            this.TB_ComPrice.Name = "TB_ComPrice";
            this.TB_ComPrice.Size = new System.Drawing.Size(186, 34);
            this.TB_ComPrice.TabIndex = 3;
            this.TB_ComPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // TB_ComNumber
            // 
            this.TB_ComNumber.BackColor = System.Drawing.Color.White;
            this.TB_ComNumber.Location = new System.Drawing.Point(303, 227);
            this.TB_ComNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_ComNumber.MaxLength = 8;
            this.TB_ComNumber.Name = "TB_ComNumber";
            this.TB_ComNumber.Size = new System.Drawing.Size(186, 34);
            this.TB_ComNumber.TabIndex = 5;
            this.TB_ComNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // TB_ComQuality
            // 
            this.TB_ComQuality.BackColor = System.Drawing.Color.White;
            this.TB_ComQuality.Location = new System.Drawing.Point(303, 425);
            this.TB_ComQuality.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_ComQuality.MaxLength = 16;
            this.TB_ComQuality.Name = "TB_ComQuality";
            this.TB_ComQuality.Size = new System.Drawing.Size(247, 34);
            this.TB_ComQuality.TabIndex = 10;
            this.TB_ComQuality.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // TB_ComDesc
            // 
            this.TB_ComDesc.BackColor = System.Drawing.Color.White;
            this.TB_ComDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_ComDesc.Location = new System.Drawing.Point(30, 425);
            this.TB_ComDesc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_ComDesc.MaxLength = 100;
            this.TB_ComDesc.Name = "TB_ComDesc";
            this.TB_ComDesc.Size = new System.Drawing.Size(247, 98);
            this.TB_ComDesc.TabIndex = 9;
            this.TB_ComDesc.Text = "";
            this.TB_ComDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Location = new System.Drawing.Point(3, 55);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(153, 27);
            this.LB_UserLoginName.TabIndex = 26;
            this.LB_UserLoginName.Text = "userloginname";
            this.LB_UserLoginName.Visible = false;
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(3, 68);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
            this.LB_AccountID.TabIndex = 45;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(31, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.TabIndex = 50;
            this.label2.Text = "新增商品：";
            this.label2.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(307, 467);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(112, 27);
            this.label12.TabIndex = 51;
            this.label12.Text = "商品规格：";
            // 
            // TB_ComSize
            // 
            this.TB_ComSize.BackColor = System.Drawing.Color.White;
            this.TB_ComSize.Location = new System.Drawing.Point(303, 497);
            this.TB_ComSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_ComSize.MaxLength = 50;
            this.TB_ComSize.Name = "TB_ComSize";
            this.TB_ComSize.Size = new System.Drawing.Size(247, 34);
            this.TB_ComSize.TabIndex = 11;
            this.TB_ComSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(307, 538);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 27);
            this.label13.TabIndex = 53;
            this.label13.Text = "产地：";
            // 
            // TB_ComArea
            // 
            this.TB_ComArea.BackColor = System.Drawing.Color.White;
            this.TB_ComArea.Location = new System.Drawing.Point(303, 568);
            this.TB_ComArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_ComArea.MaxLength = 50;
            this.TB_ComArea.Name = "TB_ComArea";
            this.TB_ComArea.Size = new System.Drawing.Size(247, 34);
            this.TB_ComArea.TabIndex = 13;
            this.TB_ComArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(34, 538);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(112, 27);
            this.label14.TabIndex = 55;
            this.label14.Text = "单位名称：";
            // 
            // TB_ComUnit
            // 
            this.TB_ComUnit.BackColor = System.Drawing.Color.White;
            this.TB_ComUnit.Location = new System.Drawing.Point(30, 568);
            this.TB_ComUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_ComUnit.MaxLength = 50;
            this.TB_ComUnit.Name = "TB_ComUnit";
            this.TB_ComUnit.Size = new System.Drawing.Size(247, 34);
            this.TB_ComUnit.TabIndex = 12;
            this.TB_ComUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(30, 359);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(172, 27);
            this.label15.TabIndex = 57;
            this.label15.Text = "更多可选填内容：";
            // 
            // LB_ShopID
            // 
            this.LB_ShopID.AutoSize = true;
            this.LB_ShopID.Location = new System.Drawing.Point(106, 45);
            this.LB_ShopID.Name = "LB_ShopID";
            this.LB_ShopID.Size = new System.Drawing.Size(77, 27);
            this.LB_ShopID.TabIndex = 78;
            this.LB_ShopID.Text = "shopid";
            this.LB_ShopID.Visible = false;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.取消;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(298, 284);
            this.BT_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 8;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // BT_AddCom
            // 
            this.BT_AddCom.BackColor = System.Drawing.Color.Transparent;
            this.BT_AddCom.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.新增;
            this.BT_AddCom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_AddCom.FlatAppearance.BorderSize = 0;
            this.BT_AddCom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_AddCom.ForeColor = System.Drawing.Color.White;
            this.BT_AddCom.Location = new System.Drawing.Point(148, 284);
            this.BT_AddCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_AddCom.Name = "BT_AddCom";
            this.BT_AddCom.Size = new System.Drawing.Size(126, 47);
            this.BT_AddCom.TabIndex = 7;
            this.BT_AddCom.UseVisualStyleBackColor = false;
            this.BT_AddCom.Click += new System.EventHandler(this.BT_AddCom_Click);
            this.BT_AddCom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddCom_KeyDown);
            // 
            // BT_AutoGetComCode
            // 
            this.BT_AutoGetComCode.BackColor = System.Drawing.Color.Transparent;
            this.BT_AutoGetComCode.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.自动生成;
            this.BT_AutoGetComCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_AutoGetComCode.FlatAppearance.BorderSize = 0;
            this.BT_AutoGetComCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_AutoGetComCode.ForeColor = System.Drawing.Color.White;
            this.BT_AutoGetComCode.Location = new System.Drawing.Point(162, 49);
            this.BT_AutoGetComCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_AutoGetComCode.Name = "BT_AutoGetComCode";
            this.BT_AutoGetComCode.Size = new System.Drawing.Size(105, 39);
            this.BT_AutoGetComCode.TabIndex = 14;
            this.BT_AutoGetComCode.UseVisualStyleBackColor = false;
            this.BT_AutoGetComCode.Click += new System.EventHandler(this.BT_AutoGetComCode_Click);
            // 
            // AddProduct_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(577, 619);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.TB_ComUnit);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.TB_ComArea);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TB_ComSize);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.BT_AddCom);
            this.Controls.Add(this.TB_ComDesc);
            this.Controls.Add(this.TB_ComQuality);
            this.Controls.Add(this.TB_ComNumber);
            this.Controls.Add(this.TB_ComPrice);
            this.Controls.Add(this.TB_ComCost);
            this.Controls.Add(this.TB_PinYinCode);
            this.Controls.Add(this.TB_ComName);
            this.Controls.Add(this.BT_AutoGetComCode);
            this.Controls.Add(this.TB_ComCode);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_AccountID);
            this.Controls.Add(this.LB_UserLoginName);
            this.Controls.Add(this.LB_ShopID);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "AddProduct_Form";
            this.Opacity = 0.99D;
            this.ShowInTaskbar = false;
            this.Text = "新增商品";
            this.Title = "新增商品";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.AddProduct_Form_Load);
            this.Controls.SetChildIndex(this.LB_ShopID, 0);
            this.Controls.SetChildIndex(this.LB_UserLoginName, 0);
            this.Controls.SetChildIndex(this.LB_AccountID, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.TB_ComCode, 0);
            this.Controls.SetChildIndex(this.BT_AutoGetComCode, 0);
            this.Controls.SetChildIndex(this.TB_ComName, 0);
            this.Controls.SetChildIndex(this.TB_PinYinCode, 0);
            this.Controls.SetChildIndex(this.TB_ComCost, 0);
            this.Controls.SetChildIndex(this.TB_ComPrice, 0);
            this.Controls.SetChildIndex(this.TB_ComNumber, 0);
            this.Controls.SetChildIndex(this.TB_ComQuality, 0);
            this.Controls.SetChildIndex(this.TB_ComDesc, 0);
            this.Controls.SetChildIndex(this.BT_AddCom, 0);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.TB_ComSize, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.TB_ComArea, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.TB_ComUnit, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TB_ComCode;
        private System.Windows.Forms.Button BT_AutoGetComCode;
        private System.Windows.Forms.TextBox TB_ComName;
        private System.Windows.Forms.TextBox TB_PinYinCode;
        private System.Windows.Forms.TextBox TB_ComCost;
        private System.Windows.Forms.TextBox TB_ComPrice;
        private System.Windows.Forms.TextBox TB_ComNumber;
        private System.Windows.Forms.TextBox TB_ComQuality;
        private System.Windows.Forms.RichTextBox TB_ComDesc;
        private System.Windows.Forms.Button BT_AddCom;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TB_ComSize;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TB_ComArea;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox TB_ComUnit;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label LB_ShopID;
    }
}
