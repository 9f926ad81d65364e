using System;

namespace WindowsFormsUI2.MainForm
{
    partial class ChoicePayMethod_Form
    {
        /// <summary>
        /// Required designer variable.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoicePayMethod_Form));
            this.BT_CashCheck = new System.Windows.Forms.Button();
            this.BT_WeChatPay = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_AliPay = new System.Windows.Forms.Button();
            this.LB_Message = new System.Windows.Forms.Label();
            this.TB_Insert = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LB_PayMethod = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.LB_TotalPrice = new System.Windows.Forms.Label();
            this.LB_CustomerPayTotal = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.PB_PayMethLogo = new System.Windows.Forms.PictureBox();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Pay = new System.Windows.Forms.Button();
            this.LB_GenerateQrCode = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_PayMethLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // BT_CashCheck
            // 
            this.BT_CashCheck.BackColor = System.Drawing.Color.White;
            this.BT_CashCheck.FlatAppearance.BorderSize = 0;
            this.BT_CashCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_CashCheck.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_CashCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(115)))));
            this.BT_CashCheck.Location = new System.Drawing.Point(24, 11);
            this.BT_CashCheck.Name = "BT_CashCheck";
            this.BT_CashCheck.Size = new System.Drawing.Size(117, 37);
            this.BT_CashCheck.TabIndex = 0;
            this.BT_CashCheck.Text = "现金支付";
            this.BT_CashCheck.UseVisualStyleBackColor = false;
            this.BT_CashCheck.Click += new System.EventHandler(this.BT_CashCheck_Click);
            // 
            // BT_WeChatPay
            // 
            this.BT_WeChatPay.BackColor = System.Drawing.Color.White;
            this.BT_WeChatPay.FlatAppearance.BorderSize = 0;
            this.BT_WeChatPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_WeChatPay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_WeChatPay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(115)))));
            this.BT_WeChatPay.Location = new System.Drawing.Point(167, 11);
            this.BT_WeChatPay.Name = "BT_WeChatPay";
            this.BT_WeChatPay.Size = new System.Drawing.Size(117, 37);
            this.BT_WeChatPay.TabIndex = 1;
            this.BT_WeChatPay.Text = "微信支付";
            this.BT_WeChatPay.UseVisualStyleBackColor = false;
            this.BT_WeChatPay.Click += new System.EventHandler(this.BT_WeChatPay_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BT_AliPay);
            this.panel1.Controls.Add(this.BT_WeChatPay);
            this.panel1.Controls.Add(this.BT_CashCheck);
            this.panel1.Location = new System.Drawing.Point(3, 194);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 60);
            this.panel1.TabIndex = 2;
            // 
            // BT_AliPay
            // 
            this.BT_AliPay.BackColor = System.Drawing.Color.White;
            this.BT_AliPay.FlatAppearance.BorderSize = 0;
            this.BT_AliPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_AliPay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_AliPay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(115)))));
            this.BT_AliPay.Location = new System.Drawing.Point(312, 11);
            this.BT_AliPay.Name = "BT_AliPay";
            this.BT_AliPay.Size = new System.Drawing.Size(117, 37);
            this.BT_AliPay.TabIndex = 2;
            this.BT_AliPay.Text = "支付宝";
            this.BT_AliPay.UseVisualStyleBackColor = false;
            this.BT_AliPay.Click += new System.EventHandler(this.BT_AliPay_Click);
            // 
            // LB_Message
            // 
            this.LB_Message.AutoSize = true;
            this.LB_Message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_Message.Location = new System.Drawing.Point(85, 339);
            this.LB_Message.Name = "LB_Message";
            this.LB_Message.Size = new System.Drawing.Size(272, 27);
            this.LB_Message.TabIndex = 3;
            this.LB_Message.Text = "请输入付款金额后按回车键：";
            // 
            // TB_Insert
            // 
            this.TB_Insert.BackColor = System.Drawing.Color.White;
            this.TB_Insert.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Insert.ForeColor = System.Drawing.Color.Red;
            this.TB_Insert.Location = new System.Drawing.Point(85, 374);
            this.TB_Insert.MaxLength = 18;
            this.TB_Insert.Name = "TB_Insert";
            this.TB_Insert.Size = new System.Drawing.Size(239, 30);
            this.TB_Insert.TabIndex = 0;
            this.TB_Insert.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_Insert_KeyDown);
            this.TB_Insert.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_Insert_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(100, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 27);
            this.label1.TabIndex = 5;
            this.label1.Text = "目前支付方式为：";
            // 
            // LB_PayMethod
            // 
            this.LB_PayMethod.AutoSize = true;
            this.LB_PayMethod.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_PayMethod.Location = new System.Drawing.Point(266, 157);
            this.LB_PayMethod.Name = "LB_PayMethod";
            this.LB_PayMethod.Size = new System.Drawing.Size(52, 27);
            this.LB_PayMethod.TabIndex = 6;
            this.LB_PayMethod.Text = "现金";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(77, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(193, 30);
            this.label7.TabIndex = 62;
            this.label7.Text = "售价总计：￥";
            // 
            // LB_TotalPrice
            // 
            this.LB_TotalPrice.AutoSize = true;
            this.LB_TotalPrice.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_TotalPrice.Location = new System.Drawing.Point(264, 57);
            this.LB_TotalPrice.Name = "LB_TotalPrice";
            this.LB_TotalPrice.Size = new System.Drawing.Size(73, 30);
            this.LB_TotalPrice.TabIndex = 63;
            this.LB_TotalPrice.Text = "0.00";
            // 
            // LB_CustomerPayTotal
            // 
            this.LB_CustomerPayTotal.AutoSize = true;
            this.LB_CustomerPayTotal.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_CustomerPayTotal.Location = new System.Drawing.Point(264, 105);
            this.LB_CustomerPayTotal.Name = "LB_CustomerPayTotal";
            this.LB_CustomerPayTotal.Size = new System.Drawing.Size(73, 30);
            this.LB_CustomerPayTotal.TabIndex = 65;
            this.LB_CustomerPayTotal.Text = "0.00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(77, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(193, 30);
            this.label3.TabIndex = 64;
            this.label3.Text = "顾客支付：￥";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(41, 262);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(372, 27);
            this.label2.TabIndex = 67;
            this.label2.Text = "键盘上的“←”，“→”，切换支付方式";
            // 
            // PB_PayMethLogo
            // 
            this.PB_PayMethLogo.BackColor = System.Drawing.Color.Transparent;
            this.PB_PayMethLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_PayMethLogo.Image = ((System.Drawing.Image)(resources.GetObject("PB_PayMethLogo.Image")));
            this.PB_PayMethLogo.Location = new System.Drawing.Point(332, 373);
            this.PB_PayMethLogo.Name = "PB_PayMethLogo";
            this.PB_PayMethLogo.Size = new System.Drawing.Size(40, 32);
            this.PB_PayMethLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PB_PayMethLogo.TabIndex = 66;
            this.PB_PayMethLogo.TabStop = false;
            this.PB_PayMethLogo.Visible = false;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.取消付款;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(246, 419);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 1;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // BT_Pay
            // 
            this.BT_Pay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(125)))), ((int)(((byte)(118)))));
            this.BT_Pay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Pay.FlatAppearance.BorderSize = 0;
            this.BT_Pay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Pay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Pay.ForeColor = System.Drawing.Color.White;
            this.BT_Pay.Location = new System.Drawing.Point(85, 419);
            this.BT_Pay.Name = "BT_Pay";
            this.BT_Pay.Size = new System.Drawing.Size(126, 47);
            this.BT_Pay.TabIndex = 68;
            this.BT_Pay.Text = "结算";
            this.BT_Pay.UseVisualStyleBackColor = false;
            this.BT_Pay.Click += new System.EventHandler(this.BT_Pay_Click);
            // 
            // LB_GenerateQrCode
            // 
            this.LB_GenerateQrCode.AutoSize = true;
            this.LB_GenerateQrCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LB_GenerateQrCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_GenerateQrCode.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.LB_GenerateQrCode.Location = new System.Drawing.Point(77, 298);
            this.LB_GenerateQrCode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_GenerateQrCode.Name = "LB_GenerateQrCode";
            this.LB_GenerateQrCode.Size = new System.Drawing.Size(298, 27);
            this.LB_GenerateQrCode.TabIndex = 69;
            this.LB_GenerateQrCode.Text = "(点击/F4可生成动态收款二维码)";
            this.LB_GenerateQrCode.Visible = false;
            this.LB_GenerateQrCode.Click += new System.EventHandler(this.LB_GenerateQrCode_Click);
            // 
            // ChoicePayMethod_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(468, 489);
            this.Controls.Add(this.LB_GenerateQrCode);
            this.Controls.Add(this.BT_Pay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PB_PayMethLogo);
            this.Controls.Add(this.LB_CustomerPayTotal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LB_TotalPrice);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.LB_PayMethod);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TB_Insert);
            this.Controls.Add(this.LB_Message);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimizeBox = false;
            this.Name = "ChoicePayMethod_Form";
            this.Opacity = 0.99;
            this.ShowInTaskbar = false;
            this.Text = "支付窗口";
            this.Title = "支付窗口";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.ChoicePayMethod_Form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChoicePayMethod_Form_KeyDown);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.LB_Message, 0);
            this.Controls.SetChildIndex(this.TB_Insert, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.LB_PayMethod, 0);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.LB_TotalPrice, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.LB_CustomerPayTotal, 0);
            this.Controls.SetChildIndex(this.PB_PayMethLogo, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.BT_Pay, 0);
            this.Controls.SetChildIndex(this.LB_GenerateQrCode, 0);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_PayMethLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button BT_AliPay;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_CashCheck;
        private System.Windows.Forms.Button BT_WeChatPay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LB_CustomerPayTotal;
        private System.Windows.Forms.Label LB_Message;
        private System.Windows.Forms.Label LB_PayMethod;
        private System.Windows.Forms.Label LB_TotalPrice;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox PB_PayMethLogo;
        private System.Windows.Forms.TextBox TB_Insert;
        private System.Windows.Forms.Button BT_Pay;
        private System.Windows.Forms.Label LB_GenerateQrCode;
    }
}
