namespace WindowsFormsUI2.LoginForm
{
    partial class SysUserLogin_Form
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysUserLogin_Form));
            this.panel1 = new System.Windows.Forms.Panel();
            this.LB_ShopName = new System.Windows.Forms.Label();
            this.LB_AccountId = new System.Windows.Forms.Label();
            this.CheckBox_AutoRun = new System.Windows.Forms.CheckBox();
            this.CheckBox_SaveLoginPwd = new System.Windows.Forms.CheckBox();
            this.CheckBox_SaveLoginId = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.TB_Password = new System.Windows.Forms.TextBox();
            this.TB_UserLoginName = new System.Windows.Forms.TextBox();
            this.BT_UserLogin = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.BT_Delete_User1 = new System.Windows.Forms.Button();
            this.BT_User1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.NotifyIcon_Login = new System.Windows.Forms.NotifyIcon(this.components);
            this.ContextMenuStrip_Login = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMenuItem_Switch = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_Mini_IfShow = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_Mini_Collect = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_Trans = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_Mini_Set = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_Mini_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BT_Delete_User10 = new System.Windows.Forms.Button();
            this.BT_User10 = new System.Windows.Forms.Button();
            this.BT_Delete_User9 = new System.Windows.Forms.Button();
            this.BT_User9 = new System.Windows.Forms.Button();
            this.BT_Delete_User8 = new System.Windows.Forms.Button();
            this.BT_User8 = new System.Windows.Forms.Button();
            this.BT_Delete_User7 = new System.Windows.Forms.Button();
            this.BT_User7 = new System.Windows.Forms.Button();
            this.BT_Delete_User6 = new System.Windows.Forms.Button();
            this.BT_User6 = new System.Windows.Forms.Button();
            this.BT_Delete_User5 = new System.Windows.Forms.Button();
            this.BT_User5 = new System.Windows.Forms.Button();
            this.BT_Delete_User4 = new System.Windows.Forms.Button();
            this.BT_User4 = new System.Windows.Forms.Button();
            this.BT_Delete_User3 = new System.Windows.Forms.Button();
            this.BT_User3 = new System.Windows.Forms.Button();
            this.BT_Delete_User2 = new System.Windows.Forms.Button();
            this.BT_User2 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.LB_ForgotPassword = new System.Windows.Forms.Label();
            this.LB_NoPing = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.ContextMenuStrip_Login.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.LB_ShopName);
            this.panel1.Controls.Add(this.LB_AccountId);
            this.panel1.Controls.Add(this.CheckBox_AutoRun);
            this.panel1.Controls.Add(this.CheckBox_SaveLoginPwd);
            this.panel1.Controls.Add(this.CheckBox_SaveLoginId);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.BT_Cancel);
            this.panel1.Controls.Add(this.TB_Password);
            this.panel1.Controls.Add(this.TB_UserLoginName);
            this.panel1.Controls.Add(this.BT_UserLogin);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(514, 122);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(591, 468);
            this.panel1.TabIndex = 0;
            // 
            // LB_ShopName
            // 
            this.LB_ShopName.AutoSize = true;
            this.LB_ShopName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_ShopName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(161)))), ((int)(((byte)(251)))));
            this.LB_ShopName.Location = new System.Drawing.Point(222, 130);
            this.LB_ShopName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_ShopName.Name = "LB_ShopName";
            this.LB_ShopName.Size = new System.Drawing.Size(72, 27);
            this.LB_ShopName.TabIndex = 11;
            this.LB_ShopName.Text = "店铺名";
            // 
            // LB_AccountId
            // 
            this.LB_AccountId.AutoSize = true;
            this.LB_AccountId.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_AccountId.Location = new System.Drawing.Point(235, 158);
            this.LB_AccountId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_AccountId.Name = "LB_AccountId";
            this.LB_AccountId.Size = new System.Drawing.Size(52, 27);
            this.LB_AccountId.TabIndex = 10;
            this.LB_AccountId.Text = "账号";
            this.LB_AccountId.Visible = false;
            // 
            // CheckBox_AutoRun
            // 
            this.CheckBox_AutoRun.AutoSize = true;
            this.CheckBox_AutoRun.Location = new System.Drawing.Point(98, 332);
            this.CheckBox_AutoRun.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.CheckBox_AutoRun.Name = "CheckBox_AutoRun";
            this.CheckBox_AutoRun.Size = new System.Drawing.Size(114, 31);
            this.CheckBox_AutoRun.TabIndex = 9;
            this.CheckBox_AutoRun.Text = "开机启动";
            this.CheckBox_AutoRun.UseVisualStyleBackColor = true;
            this.CheckBox_AutoRun.CheckedChanged += new System.EventHandler(this.CheckBox_AutoRun_CheckedChanged);
            // 
            // CheckBox_SaveLoginPwd
            // 
            this.CheckBox_SaveLoginPwd.AutoSize = true;
            this.CheckBox_SaveLoginPwd.Location = new System.Drawing.Point(420, 332);
            this.CheckBox_SaveLoginPwd.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.CheckBox_SaveLoginPwd.Name = "CheckBox_SaveLoginPwd";
            this.CheckBox_SaveLoginPwd.Size = new System.Drawing.Size(114, 31);
            this.CheckBox_SaveLoginPwd.TabIndex = 8;
            this.CheckBox_SaveLoginPwd.Text = "保存密码";
            this.CheckBox_SaveLoginPwd.UseVisualStyleBackColor = true;
            this.CheckBox_SaveLoginPwd.CheckedChanged += new System.EventHandler(this.CheckBox_SaveLoginPwd_CheckedChanged);
            // 
            // CheckBox_SaveLoginId
            // 
            this.CheckBox_SaveLoginId.AutoSize = true;
            this.CheckBox_SaveLoginId.Location = new System.Drawing.Point(229, 332);
            this.CheckBox_SaveLoginId.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.CheckBox_SaveLoginId.Name = "CheckBox_SaveLoginId";
            this.CheckBox_SaveLoginId.Size = new System.Drawing.Size(174, 31);
            this.CheckBox_SaveLoginId.TabIndex = 7;
            this.CheckBox_SaveLoginId.Text = "保存登录用户名";
            this.CheckBox_SaveLoginId.UseVisualStyleBackColor = true;
            this.CheckBox_SaveLoginId.CheckedChanged += new System.EventHandler(this.CheckBox_SaveLoginId_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(272, 88);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 27);
            this.label6.TabIndex = 5;
            this.label6.Text = "收银主界面";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(141, 88);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 27);
            this.label5.TabIndex = 4;
            this.label5.Text = "界面模式：";
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(131)))), ((int)(((byte)(250)))));
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(318, 382);
            this.BT_Cancel.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(152, 42);
            this.BT_Cancel.TabIndex = 3;
            this.BT_Cancel.Text = "退出";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // TB_Password
            // 
            this.TB_Password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_Password.BackColor = System.Drawing.Color.White;
            this.TB_Password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_Password.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Password.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TB_Password.Location = new System.Drawing.Point(258, 265);
            this.TB_Password.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.TB_Password.MaxLength = 32;
            this.TB_Password.Name = "TB_Password";
            this.TB_Password.PasswordChar = '*';
            this.TB_Password.Size = new System.Drawing.Size(270, 34);
            this.TB_Password.TabIndex = 1;
            this.TB_Password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_UserLogin_KeyDown);
            // 
            // TB_UserLoginName
            // 
            this.TB_UserLoginName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_UserLoginName.BackColor = System.Drawing.Color.White;
            this.TB_UserLoginName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_UserLoginName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_UserLoginName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TB_UserLoginName.Location = new System.Drawing.Point(258, 204);
            this.TB_UserLoginName.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.TB_UserLoginName.MaxLength = 32;
            this.TB_UserLoginName.Name = "TB_UserLoginName";
            this.TB_UserLoginName.Size = new System.Drawing.Size(270, 34);
            this.TB_UserLoginName.TabIndex = 0;
            this.TB_UserLoginName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_UserLogin_KeyDown);
            // 
            // BT_UserLogin
            // 
            this.BT_UserLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(193)))), ((int)(((byte)(54)))));
            this.BT_UserLogin.FlatAppearance.BorderSize = 0;
            this.BT_UserLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_UserLogin.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_UserLogin.ForeColor = System.Drawing.Color.White;
            this.BT_UserLogin.Location = new System.Drawing.Point(108, 382);
            this.BT_UserLogin.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.BT_UserLogin.Name = "BT_UserLogin";
            this.BT_UserLogin.Size = new System.Drawing.Size(152, 42);
            this.BT_UserLogin.TabIndex = 2;
            this.BT_UserLogin.Text = "登录";
            this.BT_UserLogin.UseVisualStyleBackColor = false;
            this.BT_UserLogin.Click += new System.EventHandler(this.BT_UserLogin_Click);
            this.BT_UserLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_UserLogin_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label3.Location = new System.Drawing.Point(108, 269);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 27);
            this.label3.TabIndex = 2;
            this.label3.Text = "用户密码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(88, 208);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 27);
            this.label2.TabIndex = 1;
            this.label2.Text = "员工用户名：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(222, 28);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "员工登录";
            // 
            // BT_Delete_User1
            // 
            this.BT_Delete_User1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_Delete_User1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_Delete_User1.FlatAppearance.BorderSize = 0;
            this.BT_Delete_User1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Delete_User1.Image = global::WindowsFormsUI2.Properties.Resources.删除1;
            this.BT_Delete_User1.Location = new System.Drawing.Point(122, 68);
            this.BT_Delete_User1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.BT_Delete_User1.Name = "BT_Delete_User1";
            this.BT_Delete_User1.Size = new System.Drawing.Size(32, 35);
            this.BT_Delete_User1.TabIndex = 17;
            this.BT_Delete_User1.UseVisualStyleBackColor = false;
            this.BT_Delete_User1.Click += new System.EventHandler(this.BT_Delete_User1_Click);
            // 
            // BT_User1
            // 
            this.BT_User1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_User1.FlatAppearance.BorderSize = 0;
            this.BT_User1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_User1.Location = new System.Drawing.Point(8, 62);
            this.BT_User1.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.BT_User1.Name = "BT_User1";
            this.BT_User1.Size = new System.Drawing.Size(152, 62);
            this.BT_User1.TabIndex = 3;
            this.BT_User1.Text = "10000000000";
            this.BT_User1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BT_User1.UseVisualStyleBackColor = false;
            this.BT_User1.Click += new System.EventHandler(this.BT_User1_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(131)))), ((int)(((byte)(250)))));
            this.label4.Location = new System.Drawing.Point(485, 72);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(272, 27);
            this.label4.TabIndex = 4;
            this.label4.Text = "欢迎使用零售终端收银客户端";
            // 
            // NotifyIcon_Login
            // 
            this.NotifyIcon_Login.ContextMenuStrip = this.ContextMenuStrip_Login;
            this.NotifyIcon_Login.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyIcon_Login.Icon")));
            this.NotifyIcon_Login.Text = "收银客户端";
            this.NotifyIcon_Login.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_Login_MouseClick);
            // 
            // ContextMenuStrip_Login
            // 
            this.ContextMenuStrip_Login.BackColor = System.Drawing.SystemColors.Control;
            this.ContextMenuStrip_Login.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ContextMenuStrip_Login.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMenuItem_Switch,
            this.TSMenuItem_Mini_IfShow,
            this.TSMenuItem_Mini_Collect,
            this.TSMenuItem_Trans,
            this.TSMenuItem_Mini_Set,
            this.TSMenuItem_Mini_Exit});
            this.ContextMenuStrip_Login.Name = "ContextMenuStrip_Login";
            this.ContextMenuStrip_Login.Size = new System.Drawing.Size(169, 148);
            // 
            // TSMenuItem_Switch
            // 
            this.TSMenuItem_Switch.Name = "TSMenuItem_Switch";
            this.TSMenuItem_Switch.Size = new System.Drawing.Size(168, 24);
            this.TSMenuItem_Switch.Text = "切换界面模式";
            this.TSMenuItem_Switch.Click += new System.EventHandler(this.TSMenuItem_Switch_Click);
            // 
            // TSMenuItem_Mini_IfShow
            // 
            this.TSMenuItem_Mini_IfShow.Name = "TSMenuItem_Mini_IfShow";
            this.TSMenuItem_Mini_IfShow.Size = new System.Drawing.Size(168, 24);
            this.TSMenuItem_Mini_IfShow.Text = "隐藏悬浮窗";
            this.TSMenuItem_Mini_IfShow.Visible = false;
            this.TSMenuItem_Mini_IfShow.Click += new System.EventHandler(this.TSMenuItem_Mini_IfShow_Click);
            // 
            // TSMenuItem_Mini_Collect
            // 
            this.TSMenuItem_Mini_Collect.Name = "TSMenuItem_Mini_Collect";
            this.TSMenuItem_Mini_Collect.Size = new System.Drawing.Size(168, 24);
            this.TSMenuItem_Mini_Collect.Text = "收款";
            this.TSMenuItem_Mini_Collect.Visible = false;
            this.TSMenuItem_Mini_Collect.Click += new System.EventHandler(this.TSMenuItem_Mini_Collect_Click);
            // 
            // TSMenuItem_Trans
            // 
            this.TSMenuItem_Trans.Name = "TSMenuItem_Trans";
            this.TSMenuItem_Trans.Size = new System.Drawing.Size(168, 24);
            this.TSMenuItem_Trans.Text = "交易管理";
            this.TSMenuItem_Trans.Visible = false;
            this.TSMenuItem_Trans.Click += new System.EventHandler(this.TSMenuItem_Trans_Click);
            // 
            // TSMenuItem_Mini_Set
            // 
            this.TSMenuItem_Mini_Set.Name = "TSMenuItem_Mini_Set";
            this.TSMenuItem_Mini_Set.Size = new System.Drawing.Size(168, 24);
            this.TSMenuItem_Mini_Set.Text = "设置";
            this.TSMenuItem_Mini_Set.Visible = false;
            this.TSMenuItem_Mini_Set.Click += new System.EventHandler(this.TSMenuItem_Mini_Set_Click);
            // 
            // TSMenuItem_Mini_Exit
            // 
            this.TSMenuItem_Mini_Exit.Name = "TSMenuItem_Mini_Exit";
            this.TSMenuItem_Mini_Exit.Size = new System.Drawing.Size(168, 24);
            this.TSMenuItem_Mini_Exit.Text = "退出";
            this.TSMenuItem_Mini_Exit.Visible = false;
            this.TSMenuItem_Mini_Exit.Click += new System.EventHandler(this.TSMenuItem_Mini_Exit_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.BT_Delete_User10);
            this.panel2.Controls.Add(this.BT_User10);
            this.panel2.Controls.Add(this.BT_Delete_User9);
            this.panel2.Controls.Add(this.BT_User9);
            this.panel2.Controls.Add(this.BT_Delete_User8);
            this.panel2.Controls.Add(this.BT_User8);
            this.panel2.Controls.Add(this.BT_Delete_User7);
            this.panel2.Controls.Add(this.BT_User7);
            this.panel2.Controls.Add(this.BT_Delete_User6);
            this.panel2.Controls.Add(this.BT_User6);
            this.panel2.Controls.Add(this.BT_Delete_User5);
            this.panel2.Controls.Add(this.BT_User5);
            this.panel2.Controls.Add(this.BT_Delete_User4);
            this.panel2.Controls.Add(this.BT_User4);
            this.panel2.Controls.Add(this.BT_Delete_User3);
            this.panel2.Controls.Add(this.BT_User3);
            this.panel2.Controls.Add(this.BT_Delete_User2);
            this.panel2.Controls.Add(this.BT_User2);
            this.panel2.Controls.Add(this.BT_Delete_User1);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.BT_User1);
            this.panel2.Location = new System.Drawing.Point(172, 122);
            this.panel2.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(332, 468);
            this.panel2.TabIndex = 5;
            // 
            // BT_Delete_User10
            // 
            this.BT_Delete_User10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_Delete_User10.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_Delete_User10.FlatAppearance.BorderSize = 0;
            this.BT_Delete_User10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Delete_User10.Image = ((System.Drawing.Image)(resources.GetObject("BT_Delete_User10.Image")));
            this.BT_Delete_User10.Location = new System.Drawing.Point(288, 355);
            this.BT_Delete_User10.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.BT_Delete_User10.Name = "BT_Delete_User10";
            this.BT_Delete_User10.Size = new System.Drawing.Size(32, 35);
            this.BT_Delete_User10.TabIndex = 35;
            this.BT_Delete_User10.UseVisualStyleBackColor = false;
            this.BT_Delete_User10.Click += new System.EventHandler(this.BT_Delete_User10_Click);
            // 
            // BT_User10
            // 
            this.BT_User10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_User10.FlatAppearance.BorderSize = 0;
            this.BT_User10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_User10.Location = new System.Drawing.Point(171, 350);
            this.BT_User10.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.BT_User10.Name = "BT_User10";
            this.BT_User10.Size = new System.Drawing.Size(152, 62);
            this.BT_User10.TabIndex = 34;
            this.BT_User10.Text = "10000000000";
            this.BT_User10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BT_User10.UseVisualStyleBackColor = false;
            this.BT_User10.Click += new System.EventHandler(this.BT_User10_Click);
            // 
            // BT_Delete_User9
            // 
            this.BT_Delete_User9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_Delete_User9.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_Delete_User9.FlatAppearance.BorderSize = 0;
            this.BT_Delete_User9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Delete_User9.Image = ((System.Drawing.Image)(resources.GetObject("BT_Delete_User9.Image")));
            this.BT_Delete_User9.Location = new System.Drawing.Point(122, 355);
            this.BT_Delete_User9.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.BT_Delete_User9.Name = "BT_Delete_User9";
            this.BT_Delete_User9.Size = new System.Drawing.Size(32, 35);
            this.BT_Delete_User9.TabIndex = 33;
            this.BT_Delete_User9.UseVisualStyleBackColor = false;
            this.BT_Delete_User9.Click += new System.EventHandler(this.BT_Delete_User9_Click);
            // 
            // BT_User9
            // 
            this.BT_User9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_User9.FlatAppearance.BorderSize = 0;
            this.BT_User9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_User9.Location = new System.Drawing.Point(8, 350);
            this.BT_User9.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.BT_User9.Name = "BT_User9";
            this.BT_User9.Size = new System.Drawing.Size(152, 62);
            this.BT_User9.TabIndex = 32;
            this.BT_User9.Text = "10000000000";
            this.BT_User9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BT_User9.UseVisualStyleBackColor = false;
            this.BT_User9.Click += new System.EventHandler(this.BT_User9_Click);
            // 
            // BT_Delete_User8
            // 
            this.BT_Delete_User8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_Delete_User8.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_Delete_User8.FlatAppearance.BorderSize = 0;
            this.BT_Delete_User8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Delete_User8.Image = ((System.Drawing.Image)(resources.GetObject("BT_Delete_User8.Image")));
            this.BT_Delete_User8.Location = new System.Drawing.Point(288, 282);
            this.BT_Delete_User8.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.BT_Delete_User8.Name = "BT_Delete_User8";
            this.BT_Delete_User8.Size = new System.Drawing.Size(32, 35);
            this.BT_Delete_User8.TabIndex = 31;
            this.BT_Delete_User8.UseVisualStyleBackColor = false;
            this.BT_Delete_User8.Click += new System.EventHandler(this.BT_Delete_User8_Click);
            // 
            // BT_User8
            // 
            this.BT_User8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_User8.FlatAppearance.BorderSize = 0;
            this.BT_User8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_User8.Location = new System.Drawing.Point(171, 278);
            this.BT_User8.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.BT_User8.Name = "BT_User8";
            this.BT_User8.Size = new System.Drawing.Size(152, 62);
            this.BT_User8.TabIndex = 30;
            this.BT_User8.Text = "10000000000";
            this.BT_User8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BT_User8.UseVisualStyleBackColor = false;
            this.BT_User8.Click += new System.EventHandler(this.BT_User8_Click);
            // 
            // BT_Delete_User7
            // 
            this.BT_Delete_User7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_Delete_User7.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_Delete_User7.FlatAppearance.BorderSize = 0;
            this.BT_Delete_User7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Delete_User7.Image = ((System.Drawing.Image)(resources.GetObject("BT_Delete_User7.Image")));
            this.BT_Delete_User7.Location = new System.Drawing.Point(122, 282);
            this.BT_Delete_User7.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.BT_Delete_User7.Name = "BT_Delete_User7";
            this.BT_Delete_User7.Size = new System.Drawing.Size(32, 35);
            this.BT_Delete_User7.TabIndex = 29;
            this.BT_Delete_User7.UseVisualStyleBackColor = false;
            this.BT_Delete_User7.Click += new System.EventHandler(this.BT_Delete_User7_Click);
            // 
            // BT_User7
            // 
            this.BT_User7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_User7.FlatAppearance.BorderSize = 0;
            this.BT_User7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_User7.Location = new System.Drawing.Point(8, 278);
            this.BT_User7.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.BT_User7.Name = "BT_User7";
            this.BT_User7.Size = new System.Drawing.Size(152, 62);
            this.BT_User7.TabIndex = 28;
            this.BT_User7.Text = "10000000000";
            this.BT_User7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BT_User7.UseVisualStyleBackColor = false;
            this.BT_User7.Click += new System.EventHandler(this.BT_User7_Click);
            // 
            // BT_Delete_User6
            // 
            this.BT_Delete_User6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_Delete_User6.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_Delete_User6.FlatAppearance.BorderSize = 0;
            this.BT_Delete_User6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Delete_User6.Image = ((System.Drawing.Image)(resources.GetObject("BT_Delete_User6.Image")));
            this.BT_Delete_User6.Location = new System.Drawing.Point(288, 212);
            this.BT_Delete_User6.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.BT_Delete_User6.Name = "BT_Delete_User6";
            this.BT_Delete_User6.Size = new System.Drawing.Size(32, 35);
            this.BT_Delete_User6.TabIndex = 27;
            this.BT_Delete_User6.UseVisualStyleBackColor = false;
            this.BT_Delete_User6.Click += new System.EventHandler(this.BT_Delete_User6_Click);
            // 
            // BT_User6
            // 
            this.BT_User6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_User6.FlatAppearance.BorderSize = 0;
            this.BT_User6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_User6.Location = new System.Drawing.Point(171, 206);
            this.BT_User6.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.BT_User6.Name = "BT_User6";
            this.BT_User6.Size = new System.Drawing.Size(152, 62);
            this.BT_User6.TabIndex = 26;
            this.BT_User6.Text = "10000000000";
            this.BT_User6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BT_User6.UseVisualStyleBackColor = false;
            this.BT_User6.Click += new System.EventHandler(this.BT_User6_Click);
            // 
            // BT_Delete_User5
            // 
            this.BT_Delete_User5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_Delete_User5.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_Delete_User5.FlatAppearance.BorderSize = 0;
            this.BT_Delete_User5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Delete_User5.Image = ((System.Drawing.Image)(resources.GetObject("BT_Delete_User5.Image")));
            this.BT_Delete_User5.Location = new System.Drawing.Point(122, 212);
            this.BT_Delete_User5.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.BT_Delete_User5.Name = "BT_Delete_User5";
            this.BT_Delete_User5.Size = new System.Drawing.Size(32, 35);
            this.BT_Delete_User5.TabIndex = 25;
            this.BT_Delete_User5.UseVisualStyleBackColor = false;
            this.BT_Delete_User5.Click += new System.EventHandler(this.BT_Delete_User5_Click);
            // 
            // BT_User5
            // 
            this.BT_User5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_User5.FlatAppearance.BorderSize = 0;
            this.BT_User5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_User5.Location = new System.Drawing.Point(8, 206);
            this.BT_User5.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.BT_User5.Name = "BT_User5";
            this.BT_User5.Size = new System.Drawing.Size(152, 62);
            this.BT_User5.TabIndex = 24;
            this.BT_User5.Text = "10000000000";
            this.BT_User5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BT_User5.UseVisualStyleBackColor = false;
            this.BT_User5.Click += new System.EventHandler(this.BT_User5_Click);
            // 
            // BT_Delete_User4
            // 
            this.BT_Delete_User4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_Delete_User4.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_Delete_User4.FlatAppearance.BorderSize = 0;
            this.BT_Delete_User4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Delete_User4.Image = ((System.Drawing.Image)(resources.GetObject("BT_Delete_User4.Image")));
            this.BT_Delete_User4.Location = new System.Drawing.Point(288, 138);
            this.BT_Delete_User4.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.BT_Delete_User4.Name = "BT_Delete_User4";
            this.BT_Delete_User4.Size = new System.Drawing.Size(32, 35);
            this.BT_Delete_User4.TabIndex = 23;
            this.BT_Delete_User4.UseVisualStyleBackColor = false;
            this.BT_Delete_User4.Click += new System.EventHandler(this.BT_Delete_User4_Click);
            // 
            // BT_User4
            // 
            this.BT_User4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_User4.FlatAppearance.BorderSize = 0;
            this.BT_User4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_User4.Location = new System.Drawing.Point(171, 132);
            this.BT_User4.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.BT_User4.Name = "BT_User4";
            this.BT_User4.Size = new System.Drawing.Size(152, 62);
            this.BT_User4.TabIndex = 22;
            this.BT_User4.Text = "10000000000";
            this.BT_User4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BT_User4.UseVisualStyleBackColor = false;
            this.BT_User4.Click += new System.EventHandler(this.BT_User4_Click);
            // 
            // BT_Delete_User3
            // 
            this.BT_Delete_User3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_Delete_User3.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_Delete_User3.FlatAppearance.BorderSize = 0;
            this.BT_Delete_User3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Delete_User3.Image = global::WindowsFormsUI2.Properties.Resources.删除1;
            this.BT_Delete_User3.Location = new System.Drawing.Point(122, 138);
            this.BT_Delete_User3.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.BT_Delete_User3.Name = "BT_Delete_User3";
            this.BT_Delete_User3.Size = new System.Drawing.Size(32, 35);
            this.BT_Delete_User3.TabIndex = 21;
            this.BT_Delete_User3.UseVisualStyleBackColor = false;
            this.BT_Delete_User3.Click += new System.EventHandler(this.BT_Delete_User3_Click);
            // 
            // BT_User3
            // 
            this.BT_User3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_User3.FlatAppearance.BorderSize = 0;
            this.BT_User3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_User3.Location = new System.Drawing.Point(8, 132);
            this.BT_User3.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.BT_User3.Name = "BT_User3";
            this.BT_User3.Size = new System.Drawing.Size(152, 62);
            this.BT_User3.TabIndex = 20;
            this.BT_User3.Text = "10000000000";
            this.BT_User3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BT_User3.UseVisualStyleBackColor = false;
            this.BT_User3.Click += new System.EventHandler(this.BT_User3_Click);
            // 
            // BT_Delete_User2
            // 
            this.BT_Delete_User2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_Delete_User2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_Delete_User2.FlatAppearance.BorderSize = 0;
            this.BT_Delete_User2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Delete_User2.Image = ((System.Drawing.Image)(resources.GetObject("BT_Delete_User2.Image")));
            this.BT_Delete_User2.Location = new System.Drawing.Point(288, 68);
            this.BT_Delete_User2.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.BT_Delete_User2.Name = "BT_Delete_User2";
            this.BT_Delete_User2.Size = new System.Drawing.Size(32, 35);
            this.BT_Delete_User2.TabIndex = 19;
            this.BT_Delete_User2.UseVisualStyleBackColor = false;
            this.BT_Delete_User2.Click += new System.EventHandler(this.BT_Delete_User2_Click);
            // 
            // BT_User2
            // 
            this.BT_User2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.BT_User2.FlatAppearance.BorderSize = 0;
            this.BT_User2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_User2.Location = new System.Drawing.Point(171, 62);
            this.BT_User2.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.BT_User2.Name = "BT_User2";
            this.BT_User2.Size = new System.Drawing.Size(152, 62);
            this.BT_User2.TabIndex = 18;
            this.BT_User2.Text = "10000000000";
            this.BT_User2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BT_User2.UseVisualStyleBackColor = false;
            this.BT_User2.Click += new System.EventHandler(this.BT_User2_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("楷体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(2, 18);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(169, 19);
            this.label7.TabIndex = 7;
            this.label7.Text = "请点击选择用户：";
            this.label7.Visible = false;
            // 
            // LB_ForgotPassword
            // 
            this.LB_ForgotPassword.AutoSize = true;
            this.LB_ForgotPassword.BackColor = System.Drawing.Color.Transparent;
            this.LB_ForgotPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LB_ForgotPassword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_ForgotPassword.ForeColor = System.Drawing.Color.MediumBlue;
            this.LB_ForgotPassword.Location = new System.Drawing.Point(643, 595);
            this.LB_ForgotPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_ForgotPassword.Name = "LB_ForgotPassword";
            this.LB_ForgotPassword.Size = new System.Drawing.Size(102, 27);
            this.LB_ForgotPassword.TabIndex = 11;
            this.LB_ForgotPassword.Text = "忘记密码?";
            this.LB_ForgotPassword.Click += new System.EventHandler(this.LB_ForgotPassword_Click);
            // 
            // LB_NoPing
            // 
            this.LB_NoPing.AutoSize = true;
            this.LB_NoPing.BackColor = System.Drawing.Color.Transparent;
            this.LB_NoPing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LB_NoPing.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_NoPing.ForeColor = System.Drawing.Color.MediumBlue;
            this.LB_NoPing.Location = new System.Drawing.Point(858, 595);
            this.LB_NoPing.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_NoPing.Name = "LB_NoPing";
            this.LB_NoPing.Size = new System.Drawing.Size(105, 27);
            this.LB_NoPing.TabIndex = 12;
            this.LB_NoPing.Text = "ping不通?";
            this.LB_NoPing.Click += new System.EventHandler(this.LB_NoPing_Click);
            // 
            // SysUserLogin_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.登录界面_bg;
            this.ClientSize = new System.Drawing.Size(1272, 688);
            this.CloseBox = false;
            this.CloseBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.LB_NoPing);
            this.Controls.Add(this.LB_ForgotPassword);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "SysUserLogin_Form";
            this.Opacity = 0.99D;
            this.Text = "";
            this.Title = "";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.TopMost = false;
            this.Load += new System.EventHandler(this.SysUserLogin_Form_Load);
            this.Shown += new System.EventHandler(this.SysUserLogin_Form_Shown);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.LB_ForgotPassword, 0);
            this.Controls.SetChildIndex(this.LB_NoPing, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ContextMenuStrip_Login.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label LB_ShopName;
        private System.Windows.Forms.Label LB_AccountId;
        private System.Windows.Forms.CheckBox CheckBox_AutoRun;
        private System.Windows.Forms.CheckBox CheckBox_SaveLoginPwd;
        private System.Windows.Forms.CheckBox CheckBox_SaveLoginId;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.TextBox TB_Password;
        private System.Windows.Forms.TextBox TB_UserLoginName;
        private System.Windows.Forms.Button BT_UserLogin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BT_Delete_User1;
        private System.Windows.Forms.Button BT_User1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NotifyIcon NotifyIcon_Login;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip_Login;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItem_Switch;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItem_Mini_IfShow;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItem_Mini_Collect;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItem_Trans;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItem_Mini_Set;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItem_Mini_Exit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button BT_Delete_User10;
        private System.Windows.Forms.Button BT_User10;
        private System.Windows.Forms.Button BT_Delete_User9;
        private System.Windows.Forms.Button BT_User9;
        private System.Windows.Forms.Button BT_Delete_User8;
        private System.Windows.Forms.Button BT_User8;
        private System.Windows.Forms.Button BT_Delete_User7;
        private System.Windows.Forms.Button BT_User7;
        private System.Windows.Forms.Button BT_Delete_User6;
        private System.Windows.Forms.Button BT_User6;
        private System.Windows.Forms.Button BT_Delete_User5;
        private System.Windows.Forms.Button BT_User5;
        private System.Windows.Forms.Button BT_Delete_User4;
        private System.Windows.Forms.Button BT_User4;
        private System.Windows.Forms.Button BT_Delete_User3;
        private System.Windows.Forms.Button BT_User3;
        private System.Windows.Forms.Button BT_Delete_User2;
        private System.Windows.Forms.Button BT_User2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LB_ForgotPassword;
        private System.Windows.Forms.Label LB_NoPing;
    }
}
