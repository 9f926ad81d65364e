namespace WindowsFormsUI2.LogoutForm
{
    partial class ClientChangeShifts_Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_LoginTime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_LogoutTime = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.PayMethod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.TB_CashReserve = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TB_CashTakeOut = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TB_CashCheck = new System.Windows.Forms.TextBox();
            this.BT_Exit = new System.Windows.Forms.Button();
            this.BT_BackLogin = new System.Windows.Forms.Button();
            this.BT_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 30);
            this.label1.Text = "收银员：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.Location = new System.Drawing.Point(140, 50);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(240, 30);
            this.LB_UserLoginName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 30);
            this.label2.Text = "上班时间：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_LoginTime
            // 
            this.TB_LoginTime.Location = new System.Drawing.Point(140, 88);
            this.TB_LoginTime.Name = "TB_LoginTime";
            this.TB_LoginTime.ReadOnly = true;
            this.TB_LoginTime.Size = new System.Drawing.Size(240, 34);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 30);
            this.label3.Text = "交班时间：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_LogoutTime
            // 
            this.TB_LogoutTime.Location = new System.Drawing.Point(140, 128);
            this.TB_LogoutTime.Name = "TB_LogoutTime";
            this.TB_LogoutTime.ReadOnly = true;
            this.TB_LogoutTime.Size = new System.Drawing.Size(240, 34);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.PayMethod, this.TransNumber, this.TransTotal });
            this.dataGridView1.Location = new System.Drawing.Point(20, 172);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(480, 200);
            // 
            // PayMethod
            // 
            this.PayMethod.HeaderText = "支付方式";
            this.PayMethod.Name = "PayMethod";
            // 
            // TransNumber
            // 
            this.TransNumber.HeaderText = "笔数";
            this.TransNumber.Name = "TransNumber";
            // 
            // TransTotal
            // 
            this.TransTotal.HeaderText = "金额";
            this.TransTotal.Name = "TransTotal";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 385);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 30);
            this.label4.Text = "备用金：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_CashReserve
            // 
            this.TB_CashReserve.Location = new System.Drawing.Point(140, 385);
            this.TB_CashReserve.Name = "TB_CashReserve";
            this.TB_CashReserve.ReadOnly = true;
            this.TB_CashReserve.Size = new System.Drawing.Size(240, 34);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 425);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 30);
            this.label5.Text = "取出现金：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_CashTakeOut
            // 
            this.TB_CashTakeOut.Location = new System.Drawing.Point(140, 425);
            this.TB_CashTakeOut.MaxLength = 12;
            this.TB_CashTakeOut.Name = "TB_CashTakeOut";
            this.TB_CashTakeOut.Size = new System.Drawing.Size(240, 34);
            this.TB_CashTakeOut.TabIndex = 0;
            this.TB_CashTakeOut.TextChanged += new System.EventHandler(this.TB_CashTakeOut_TextChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(20, 465);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 30);
            this.label6.Text = "应留现金：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_CashCheck
            // 
            this.TB_CashCheck.Location = new System.Drawing.Point(140, 465);
            this.TB_CashCheck.Name = "TB_CashCheck";
            this.TB_CashCheck.ReadOnly = true;
            this.TB_CashCheck.Size = new System.Drawing.Size(240, 34);
            // 
            // BT_Exit
            // 
            this.BT_Exit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_Exit.FlatAppearance.BorderSize = 0;
            this.BT_Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Exit.ForeColor = System.Drawing.Color.White;
            this.BT_Exit.Location = new System.Drawing.Point(20, 515);
            this.BT_Exit.Name = "BT_Exit";
            this.BT_Exit.Size = new System.Drawing.Size(150, 45);
            this.BT_Exit.TabIndex = 1;
            this.BT_Exit.Text = "交班退出";
            this.BT_Exit.UseVisualStyleBackColor = false;
            this.BT_Exit.Click += new System.EventHandler(this.BT_Exit_Click);
            // 
            // BT_BackLogin
            // 
            this.BT_BackLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_BackLogin.FlatAppearance.BorderSize = 0;
            this.BT_BackLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_BackLogin.ForeColor = System.Drawing.Color.White;
            this.BT_BackLogin.Location = new System.Drawing.Point(185, 515);
            this.BT_BackLogin.Name = "BT_BackLogin";
            this.BT_BackLogin.Size = new System.Drawing.Size(150, 45);
            this.BT_BackLogin.TabIndex = 2;
            this.BT_BackLogin.Text = "交班返回登录";
            this.BT_BackLogin.UseVisualStyleBackColor = false;
            this.BT_BackLogin.Click += new System.EventHandler(this.BT_BackLogin_Click);
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.Gray;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(350, 515);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(150, 45);
            this.BT_Cancel.TabIndex = 3;
            this.BT_Cancel.Text = "取消";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // ClientChangeShifts_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(520, 580);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_UserLoginName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_LoginTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TB_LogoutTime);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TB_CashReserve);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TB_CashTakeOut);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TB_CashCheck);
            this.Controls.Add(this.BT_Exit);
            this.Controls.Add(this.BT_BackLogin);
            this.Controls.Add(this.BT_Cancel);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClientChangeShifts_Form";
            this.Text = "交接班";
            this.Title = "交接班";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ClientChangeShifts_Form_FormClosed);
            this.Load += new System.EventHandler(this.ClientChangeShifts_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_LoginTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TB_LogoutTime;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayMethod;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransTotal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TB_CashReserve;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TB_CashTakeOut;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TB_CashCheck;
        private System.Windows.Forms.Button BT_Exit;
        private System.Windows.Forms.Button BT_BackLogin;
        private System.Windows.Forms.Button BT_Cancel;
    }
}
