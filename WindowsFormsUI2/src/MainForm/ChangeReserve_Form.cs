/*
 * Shows the current change float and, when the amount box is editable, saves a new value to local
 * settings. The constructor puts the account, login and shop ids in hidden labels and formats
 * GlobalVar's cashReserve to two decimals, so 100 shows as "100.00". Load centres the form and
 * applies the colour scheme. Enter in the box or on the button runs the same handler as a click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary.Utilities;
using WindowsFormsUI2.MessageForm;
using ClientBusinessBLL;
using ClassLibrary.Entities;
using FFormStyle;


namespace WindowsFormsUI2.MainForm
{
    public class ChangeReserve_Form : fForm
    {
        public ChangeReserve_Form(string accountid, string userloginname, string shopid)
        {
            InitializeComponent();
            LB_AccountID.Text = accountid;
            LB_UserLoginName.Text = userloginname;
            LB_ShopID.Text = shopid;
            TB_ChangeReserve.Text = GlobalVar.Instance.cashReserve.ToString("f2");

        }

        private void BT_Enter_Click(object sender, EventArgs e)
        {
            // The designer makes the box read-only; while it stays so, the button only closes the
            // form without saving.
            if (TB_ChangeReserve.ReadOnly == true)
            {
                this.Close();
                return;
            }

            double f = 0;
            // Only an exactly empty string is caught here; a box holding just spaces trims to
            // empty below, fails to parse and lands in the catch.
            if (TB_ChangeReserve.Text == "")
            {
                using (SmallMessage_Form msg = new SmallMessage_Form("请输入找零准备金！"))
                {
                    msg.ShowDialog();
                }
                return;
            }
            else
            {
                try
                {
                    f = Convert.ToDouble(Convert.ToDouble(TB_ChangeReserve.Text.Trim()).ToString("f2"));
                }
                catch
                {
                    using (SmallMessage_Form msg = new SmallMessage_Form("找零准备金必须为数字！"))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }
            }

            ClientBLLBaseOp bllSLP = new ClientBLLBaseOp();
            // Local parameter "20" receives the rounded amount as text and is saved before the
            // form closes; this form only reads GlobalVar's cashReserve.
            ClassLibrary.TableStructure.SysLocalParameter slp = bllSLP.GetSysLocalParameterByID("20");
            if (slp != null)
            {
                slp.ParValue = f.ToString();
            }
            bllSLP.UpdateSysLocalParameter(slp);
            this.Close();
        }

        private void ChangeReserve_Form_Load(object sender, EventArgs e)
        {
            // Integer centring: a 1080-pixel-high screen and a 341-pixel-high form give 540 - 170
            // = 370.
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;

            SetInterfaceStyle();
        }

        /// <summary>
        /// Handles KeyDown for both the amount box and the button; other keys are ignored.
        /// </summary>
        private void Enter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            BT_Enter_Click(sender, e);
        }


        private void SetInterfaceStyle()
        {
            // Style "1" gives a black scheme and "2" a blue one; any other value keeps the
            // designer colours.
            switch (GlobalVar.Instance.interfacestyletype)
            {
                case "1":
                    this.BackColor = Color.Black;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Black;
                    this.CloseBoxForeColor = Color.White;
                    this.MaxiBoxBackColor = Color.Black;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Black;
                    this.MiniBoxForeColor = Color.White;
                    label1.ForeColor = Color.White;
                    label2.ForeColor = Color.White;
                    label7.ForeColor = Color.White;
                    TB_ChangeReserve.ForeColor = Color.White;
                    TB_ChangeReserve.BackColor = Color.Black;
                    BT_Enter.BackColor = Color.Black;
                    BT_Enter.ForeColor = Color.White;
                    break;
                case "2":
                    this.BackColor = Color.Blue;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Blue;
                    this.CloseBoxForeColor = Color.White;
                    this.MaxiBoxBackColor = Color.Blue;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Blue;
                    this.MiniBoxForeColor = Color.White;
                    label1.ForeColor = Color.White;
                    label2.ForeColor = Color.White;
                    label7.ForeColor = Color.White;
                    TB_ChangeReserve.ForeColor = Color.White;
                    TB_ChangeReserve.BackColor = Color.Blue;
                    BT_Enter.BackColor = Color.Blue;
                    BT_Enter.ForeColor = Color.White;
                    break;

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

        /// <summary>
        /// The amount box starts read-only with MaxLength 8, so at most eight characters fit when
        /// it is editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.LB_ShopID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TB_ChangeReserve = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BT_Enter = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(-1, 65);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
            this.LB_AccountID.TabIndex = 0;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Location = new System.Drawing.Point(1, 84);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(153, 27);
            this.LB_UserLoginName.TabIndex = 1;
            this.LB_UserLoginName.Text = "userloginname";
            this.LB_UserLoginName.Visible = false;
            // 
            // LB_ShopID
            // 
            this.LB_ShopID.AutoSize = true;
            this.LB_ShopID.Location = new System.Drawing.Point(1, 104);
            this.LB_ShopID.Name = "LB_ShopID";
            this.LB_ShopID.Size = new System.Drawing.Size(77, 27);
            this.LB_ShopID.TabIndex = 2;
            this.LB_ShopID.Text = "shopid";
            this.LB_ShopID.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 27);
            this.label1.TabIndex = 3;
            this.label1.Text = "找零准备金：";
            // 
            // TB_ChangeReserve
            // 
            this.TB_ChangeReserve.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_ChangeReserve.Location = new System.Drawing.Point(142, 93);
            this.TB_ChangeReserve.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_ChangeReserve.MaxLength = 8;
            this.TB_ChangeReserve.Name = "TB_ChangeReserve";
            this.TB_ChangeReserve.ReadOnly = true;
            this.TB_ChangeReserve.Size = new System.Drawing.Size(124, 30);
            this.TB_ChangeReserve.TabIndex = 0;
            this.TB_ChangeReserve.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(275, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 27);
            this.label2.TabIndex = 5;
            this.label2.Text = "元";
            // 
            // BT_Enter
            // 
            this.BT_Enter.BackColor = System.Drawing.Color.Transparent;
            this.BT_Enter.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.确定;
            this.BT_Enter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Enter.FlatAppearance.BorderSize = 0;
            this.BT_Enter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Enter.ForeColor = System.Drawing.Color.White;
            this.BT_Enter.Location = new System.Drawing.Point(132, 189);
            this.BT_Enter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_Enter.Name = "BT_Enter";
            this.BT_Enter.Size = new System.Drawing.Size(126, 47);
            this.BT_Enter.TabIndex = 1;
            this.BT_Enter.UseVisualStyleBackColor = false;
            this.BT_Enter.Click += new System.EventHandler(this.BT_Enter_Click);
            this.BT_Enter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(31, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(127, 15);
            this.label7.TabIndex = 62;
            this.label7.Text = "找零准备金确认：";
            this.label7.Visible = false;
            // 
            // ChangeReserve_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(365, 341);
            this.CloseBox = false;
            this.CloseBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.label7);
            this.Controls.Add(this.BT_Enter);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_ChangeReserve);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_ShopID);
            this.Controls.Add(this.LB_UserLoginName);
            this.Controls.Add(this.LB_AccountID);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "ChangeReserve_Form";
            this.Opacity = 0.99D;
            this.ShowInTaskbar = false;
            this.Text = "找零准备金确认";
            this.Title = "找零准备金确认";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.ChangeReserve_Form_Load);
            this.Controls.SetChildIndex(this.LB_AccountID, 0);
            this.Controls.SetChildIndex(this.LB_UserLoginName, 0);
            this.Controls.SetChildIndex(this.LB_ShopID, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.TB_ChangeReserve, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.BT_Enter, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BT_Enter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Label LB_ShopID;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.TextBox TB_ChangeReserve;
    }
}
