/*
 * Collects a digits-only verification code for a member's point exchange and submits it, or asks
 * for a fresh code. The phone, batch id and calling GetPromotionalProducts_Form come from the
 * constructor and are checked in Shown. Both buttons check the network before calling
 * MemberManager. A successful exchange sets the caller's isExchange and closes; failures and
 * resends leave the dialog open for another try.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ClassLibrary.Utilities;
using System.Windows.Forms;
using System.Media;
using ClassLibrary.Entities;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;
using FFormStyle;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.MemberForm
{
    public class PointExchangeProduct_Form : fForm
    {
        private GetPromotionalProducts_Form form1;
        /// <summary>
        /// Both fields start as empty strings, so a null or empty constructor argument fails the
        /// same check in Shown; the pair goes with every MemberManager call.
        /// </summary>
        private string memberPhone = "";
        private string batchId = "";
       
        public PointExchangeProduct_Form(string phone, string batId, GetPromotionalProducts_Form fm)
        {
            InitializeComponent();
            memberPhone = phone;
            batchId = batId;
            form1 = fm;
        }

        private void PointExchangeProduct_Form_Load(object sender, EventArgs e)
        {
            // Centres on the primary screen with integer division: a 1080-pixel-high screen and a
            // 300-pixel-high form give Top = 540 - 150 = 390.
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
        }

        private void PointExchangeProduct_Form_Shown(object sender, EventArgs e)
        {
            // Runs once the form is visible: a missing phone, batch id or caller shows a timed
            // message and closes the dialog before a code can be entered.
            if (string.IsNullOrEmpty(memberPhone) || string.IsNullOrEmpty(batchId) || form1 == null)
            {
                using (SmallTimerMessage_Form msg = new SmallTimerMessage_Form("参数不正确！", 1000))
                {
                    msg.ShowDialog();
                }
                this.Close();
                return;
            }
        }

        private void TB_VerifyCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) passes so digits can be deleted; any other character outside '0'
            // to '9' is marked handled and never reaches the box.
            if (e.KeyChar == (char)8)
            {
                return;
            }

            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
            }

        }

        private bool InputCheck()
        {
            // The key filter acts only on typed characters, so the trimmed text is checked again
            // here; on failure the box regains focus and nothing is sent.
            if (!PublicStringHelper.StringCheckChar(TB_VerifyCode.Text.Trim(), "1"))
            {
                using (SmallTimerMessage_Form msg = new SmallTimerMessage_Form("验证码只能为数字，请重新输入！", 5000))
                {
                    msg.ShowDialog();
                }
                TB_VerifyCode.Focus();
                return false;
            }
            return true;
        }

        private void BT_PointExchange_Click(object sender, EventArgs e)
        {
            if (InputCheck())
            {
                var network = NetworkUtilities.isThereANetworkConnection(false);
                if (!network.isThereANetworkConnection)
                {
                    using (SmallTimerMessage_Form msg = new SmallTimerMessage_Form("当前网络不可用，请稍后再试！", 2000))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }

                string mgs = "";
                // mgs receives the reason text; success marks the calling form's isExchange before
                // closing, failure keeps this dialog open and shows the reason.
                if (MemberManager.exchangeCommodity(memberPhone, batchId, TB_VerifyCode.Text.Trim(), ref mgs))
                {
                    form1.isExchange = true;
                    this.Close();
                }
                else
                {
                    using (SmallTimerMessage_Form msg = new SmallTimerMessage_Form(string.Format("兑换失败：{0}", mgs), 10000))
                    {
                        msg.ShowDialog();
                    }
                }
            }
        }

        private void BT_ResendVerifyCode_Click(object sender, EventArgs e)
        {
            // Same network guard as the exchange button; a resend never closes the dialog.
            var network = NetworkUtilities.isThereANetworkConnection(false);
            if (!network.isThereANetworkConnection)
            {
                using (SmallTimerMessage_Form msg = new SmallTimerMessage_Form("当前网络不可用，请稍后再试！", 2000))
                {
                    msg.ShowDialog();
                }
                return;
            }

            string mgs = "";
            if (MemberManager.sendVerifyCodeToExchangeCommodity(memberPhone, batchId, ref mgs))
            {
                using (SmallTimerMessage_Form msg = new SmallTimerMessage_Form("新的验证码已发送，请在手机上查看！", 5000))
                {
                    msg.ShowDialog();
                }
            }
            else
            {
                using (SmallTimerMessage_Form msg = new SmallTimerMessage_Form(string.Format("重新发送验证码失败：{0}", mgs), 10000))
                {
                    msg.ShowDialog();
                }
            }
        }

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
            this.TB_VerifyCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BT_PointExchange = new System.Windows.Forms.Button();
            this.BT_ResendVerifyCode = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TB_VerifyCode
            // 
            this.TB_VerifyCode.Location = new System.Drawing.Point(165, 83);
            this.TB_VerifyCode.Name = "TB_VerifyCode";
            this.TB_VerifyCode.Size = new System.Drawing.Size(88, 34);
            this.TB_VerifyCode.TabIndex = 112;
            this.TB_VerifyCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_VerifyCode_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 27);
            this.label1.TabIndex = 132;
            this.label1.Text = "请输入验证码：";
            // 
            // BT_PointExchange
            // 
            this.BT_PointExchange.BackColor = System.Drawing.Color.Orange;
            this.BT_PointExchange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BT_PointExchange.FlatAppearance.BorderSize = 0;
            this.BT_PointExchange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_PointExchange.Font = new System.Drawing.Font("微软雅黑", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_PointExchange.ForeColor = System.Drawing.Color.White;
            this.BT_PointExchange.Location = new System.Drawing.Point(127, 136);
            this.BT_PointExchange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_PointExchange.Name = "BT_PointExchange";
            this.BT_PointExchange.Size = new System.Drawing.Size(153, 47);
            this.BT_PointExchange.TabIndex = 133;
            this.BT_PointExchange.Text = "积分兑换";
            this.BT_PointExchange.UseVisualStyleBackColor = false;
            this.BT_PointExchange.Click += new System.EventHandler(this.BT_PointExchange_Click);
            // 
            // BT_ResendVerifyCode
            // 
            this.BT_ResendVerifyCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(130)))), ((int)(((byte)(250)))));
            this.BT_ResendVerifyCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BT_ResendVerifyCode.FlatAppearance.BorderSize = 0;
            this.BT_ResendVerifyCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_ResendVerifyCode.Font = new System.Drawing.Font("微软雅黑 Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_ResendVerifyCode.ForeColor = System.Drawing.Color.White;
            this.BT_ResendVerifyCode.Location = new System.Drawing.Point(264, 81);
            this.BT_ResendVerifyCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_ResendVerifyCode.Name = "BT_ResendVerifyCode";
            this.BT_ResendVerifyCode.Size = new System.Drawing.Size(130, 38);
            this.BT_ResendVerifyCode.TabIndex = 134;
            this.BT_ResendVerifyCode.Text = "重新发送";
            this.BT_ResendVerifyCode.UseVisualStyleBackColor = false;
            this.BT_ResendVerifyCode.Click += new System.EventHandler(this.BT_ResendVerifyCode_Click);
            // 
            // PointExchangeProduct_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(416, 222);
            this.Controls.Add(this.BT_ResendVerifyCode);
            this.Controls.Add(this.BT_PointExchange);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TB_VerifyCode);
            this.MinimizeBox = false;
            this.Name = "PointExchangeProduct_Form";
            this.Text = "请输入兑换验证码";
            this.Title = "请输入兑换验证码";
            this.TopMost = false;
            this.Load += new System.EventHandler(this.PointExchangeProduct_Form_Load);
            this.Shown += new System.EventHandler(this.PointExchangeProduct_Form_Shown);
            this.Controls.SetChildIndex(this.TB_VerifyCode, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.BT_PointExchange, 0);
            this.Controls.SetChildIndex(this.BT_ResendVerifyCode, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox TB_VerifyCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BT_PointExchange;
        private System.Windows.Forms.Button BT_ResendVerifyCode;
    }
}
