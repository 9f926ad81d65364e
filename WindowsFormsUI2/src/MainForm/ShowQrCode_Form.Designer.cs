namespace WindowsFormsUI2.MainForm
{
    partial class ShowQrCode_Form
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowQrCode_Form));
            this.LB_Tips = new System.Windows.Forms.Label();
            this.PB_PayMethLogo = new System.Windows.Forms.PictureBox();
            this.PB_QrCode = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PB_PayMethLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_QrCode)).BeginInit();
            this.SuspendLayout();
            // 
            // LB_Tips
            // 
            this.LB_Tips.AutoSize = true;
            this.LB_Tips.Location = new System.Drawing.Point(194, 76);
            this.LB_Tips.Name = "LB_Tips";
            this.LB_Tips.Size = new System.Drawing.Size(212, 27);
            this.LB_Tips.TabIndex = 4;
            this.LB_Tips.Text = "请使用微信扫码付款：";
            // 
            // PB_PayMethLogo
            // 
            this.PB_PayMethLogo.BackColor = System.Drawing.Color.Transparent;
            this.PB_PayMethLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_PayMethLogo.Image = ((System.Drawing.Image)(resources.GetObject("PB_PayMethLogo.Image")));
            this.PB_PayMethLogo.Location = new System.Drawing.Point(255, 106);
            this.PB_PayMethLogo.Name = "PB_PayMethLogo";
            this.PB_PayMethLogo.Size = new System.Drawing.Size(40, 32);
            this.PB_PayMethLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PB_PayMethLogo.TabIndex = 67;
            this.PB_PayMethLogo.TabStop = false;
            // 
            // PB_QrCode
            // 
            this.PB_QrCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PB_QrCode.Location = new System.Drawing.Point(161, 144);
            this.PB_QrCode.Name = "PB_QrCode";
            this.PB_QrCode.Size = new System.Drawing.Size(240, 240);
            this.PB_QrCode.TabIndex = 68;
            this.PB_QrCode.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 900000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ShowQrCode_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 463);
            this.Controls.Add(this.PB_QrCode);
            this.Controls.Add(this.PB_PayMethLogo);
            this.Controls.Add(this.LB_Tips);
            this.MinimizeBox = false;
            this.Name = "ShowQrCode_Form";
            this.Text = "付款二维码展示";
            this.Title = "付款二维码展示";
            this.Load += new System.EventHandler(this.ShowQrCode_Form_Load);
            this.Controls.SetChildIndex(this.LB_Tips, 0);
            this.Controls.SetChildIndex(this.PB_PayMethLogo, 0);
            this.Controls.SetChildIndex(this.PB_QrCode, 0);
            ((System.ComponentModel.ISupportInitialize)(this.PB_PayMethLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_QrCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label LB_Tips;
        private System.Windows.Forms.PictureBox PB_PayMethLogo;
        private System.Windows.Forms.PictureBox PB_QrCode;
        private System.Windows.Forms.Timer timer1;
    }
}
