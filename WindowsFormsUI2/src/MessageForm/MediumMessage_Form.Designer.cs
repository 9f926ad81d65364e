using FFormStyle;
using System;
using System.Drawing;
namespace WindowsFormsUI2.MessageForm
{   
	public partial class MediumMessage_Form : fForm
	{
        /// <summary>
        /// 一个汉字替代2个字符长度
        /// </summary>
        private static int doublebyte_labellength = 18;
        #region 　Windows 窗体设计器生成的代码
        //注意: 以下过程是 Windows 窗体设计器必需的
        //可以使用 Windows 窗体设计器修改它
        //不要使用代码编辑器修改它。
        private System.Windows.Forms.Button BT_Confirm;
        private System.Windows.Forms.Button BT_Cancel;
        private System.ComponentModel.IContainer components;
        WindowsFormsUI2.MainForm.ChoicePayMethod_Form cpmform;
        WindowsFormsUI2.SysForm.SetLocalPar_Form slpform;
        WindowsFormsUI2.SysForm.GetSysShopInfo_Form gssiform;
        WindowsFormsUI2.PromotionForm.ChoosePromotionalItem_Form cpiform;
        WindowsFormsUI2.ProductForm.GetProduct_Form gpform;
        WindowsFormsUI2.TranscationForm.GetTransDetail_Form gtdform;
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            this.BT_Confirm = new System.Windows.Forms.Button();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BT_Confirm
            // 
            this.BT_Confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Confirm.BackColor = System.Drawing.Color.Transparent;
            this.BT_Confirm.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.确定;
            this.BT_Confirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Confirm.FlatAppearance.BorderSize = 0;
            this.BT_Confirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Confirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Confirm.ForeColor = System.Drawing.Color.White;
            this.BT_Confirm.Location = new System.Drawing.Point(377, 217);
            this.BT_Confirm.Name = "BT_Confirm";
            this.BT_Confirm.Size = new System.Drawing.Size(126, 47);
            this.BT_Confirm.TabIndex = 2;
            this.BT_Confirm.UseVisualStyleBackColor = false;
            this.BT_Confirm.Click += new System.EventHandler(this.BT_Confirm_Click);
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.取消;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Cancel.Location = new System.Drawing.Point(377, 217);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 3;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // MediumMessage_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(550, 350);
            this.Controls.Add(this.BT_Confirm);
            this.Controls.Add(this.BT_Cancel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "MediumMessage_Form";
            this.Opacity = 0.99D;
            this.Text = "消息窗口";
            this.Title = "消息窗口";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.MediumMessage_Form_Load);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.Controls.SetChildIndex(this.BT_Confirm, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
