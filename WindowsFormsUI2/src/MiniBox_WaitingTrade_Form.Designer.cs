using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Speech.Synthesis;

using FFormStyle;
using ClassLibrary;
using ClassLibrary.UIShow;
using ClassLibrary.TableStructure;
using ClassLibrary.Entities;
using ClassLibrary.CapTable;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;
using ClientBusinessBLL.CaptureInfo;
using ClientBusinessBLL.Other;
using ClientBusinessBLL.Interface;



namespace WindowsFormsUI2
{
    namespace MiniBoxForm
    {
        public partial class MiniBox_WaitingTrade_Form : Form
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

            #region 设计器窗体代码

            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiniBox_WaitingTrade_Form));
                this.LB_MessagePrompt = new System.Windows.Forms.Label();
                this.PB_PayMethLogo = new System.Windows.Forms.PictureBox();
                this.LB_ShopID = new System.Windows.Forms.Label();
                this.LB_AccountID = new System.Windows.Forms.Label();
                this.LB_UserLoginName = new System.Windows.Forms.Label();
                this.timer1 = new System.Windows.Forms.Timer(this.components);
                this.LB_CashClientID = new System.Windows.Forms.Label();
                ((System.ComponentModel.ISupportInitialize)(this.PB_PayMethLogo)).BeginInit();
                this.SuspendLayout();
                // 
                // LB_MessagePrompt
                // 
                this.LB_MessagePrompt.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.LB_MessagePrompt.Location = new System.Drawing.Point(9, 101);
                this.LB_MessagePrompt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.LB_MessagePrompt.Name = "LB_MessagePrompt";
                this.LB_MessagePrompt.Size = new System.Drawing.Size(465, 47);
                this.LB_MessagePrompt.TabIndex = 119;
                this.LB_MessagePrompt.Text = "交易正在进行中，请等待！";
                // 
                // PB_PayMethLogo
                // 
                this.PB_PayMethLogo.Image = ((System.Drawing.Image)(resources.GetObject("PB_PayMethLogo.Image")));
                this.PB_PayMethLogo.Location = new System.Drawing.Point(202, 18);
                this.PB_PayMethLogo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
                this.PB_PayMethLogo.Name = "PB_PayMethLogo";
                this.PB_PayMethLogo.Size = new System.Drawing.Size(60, 58);
                this.PB_PayMethLogo.TabIndex = 120;
                this.PB_PayMethLogo.TabStop = false;
                // 
                // LB_ShopID
                // 
                this.LB_ShopID.AutoSize = true;
                this.LB_ShopID.Location = new System.Drawing.Point(6, 134);
                this.LB_ShopID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.LB_ShopID.Name = "LB_ShopID";
                this.LB_ShopID.Size = new System.Drawing.Size(71, 18);
                this.LB_ShopID.TabIndex = 124;
                this.LB_ShopID.Text = " shopid";
                this.LB_ShopID.Visible = false;
                // 
                // LB_AccountID
                // 
                this.LB_AccountID.AutoSize = true;
                this.LB_AccountID.Location = new System.Drawing.Point(6, 98);
                this.LB_AccountID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.LB_AccountID.Name = "LB_AccountID";
                this.LB_AccountID.Size = new System.Drawing.Size(89, 18);
                this.LB_AccountID.TabIndex = 122;
                this.LB_AccountID.Text = "accountid";
                this.LB_AccountID.Visible = false;
                // 
                // LB_UserLoginName
                // 
                this.LB_UserLoginName.AutoSize = true;
                this.LB_UserLoginName.Location = new System.Drawing.Point(6, 118);
                this.LB_UserLoginName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.LB_UserLoginName.Name = "LB_UserLoginName";
                this.LB_UserLoginName.Size = new System.Drawing.Size(125, 18);
                this.LB_UserLoginName.TabIndex = 123;
                this.LB_UserLoginName.Text = "userloginname";
                this.LB_UserLoginName.Visible = false;
                // 
                // timer1
                // 
                this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
                // 
                // LB_CashClientID
                // 
                this.LB_CashClientID.AutoSize = true;
                this.LB_CashClientID.Location = new System.Drawing.Point(18, 154);
                this.LB_CashClientID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.LB_CashClientID.Name = "LB_CashClientID";
                this.LB_CashClientID.Size = new System.Drawing.Size(116, 18);
                this.LB_CashClientID.TabIndex = 125;
                this.LB_CashClientID.Text = "cashclientid";
                this.LB_CashClientID.Visible = false;
                // 
                // MiniBox_WaitingTrade_Form
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.ClientSize = new System.Drawing.Size(483, 306);
                this.Controls.Add(this.LB_CashClientID);
                this.Controls.Add(this.PB_PayMethLogo);
                this.Controls.Add(this.LB_MessagePrompt);
                this.Controls.Add(this.LB_ShopID);
                this.Controls.Add(this.LB_AccountID);
                this.Controls.Add(this.LB_UserLoginName);
                this.DoubleBuffered = true;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
                this.Name = "MiniBox_WaitingTrade_Form";
                this.TopMost = true;
                this.Load += new System.EventHandler(this.MiniBox_WaitingTrade_Form_Load);
                ((System.ComponentModel.ISupportInitialize)(this.PB_PayMethLogo)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

            }


            private System.Windows.Forms.Label LB_MessagePrompt;
            private PictureBox PB_PayMethLogo;
            private Label LB_ShopID;
            private Label LB_AccountID;
            private Label LB_UserLoginName;
            private MiniBox_Trade_Form minibox_trade_fm1;
            private System.Windows.Forms.Timer timer1;
            private Label LB_CashClientID;
            #endregion
        }
    }
}
