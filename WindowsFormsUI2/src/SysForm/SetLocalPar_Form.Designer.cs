namespace WindowsFormsUI2.SysForm
{
    partial class SetLocalPar_Form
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CB_InterfaceStyle = new System.Windows.Forms.ComboBox();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Save = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.CB_PayMethod = new System.Windows.Forms.ComboBox();
            this.CB_PayChannel = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CB_CashPayMode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CB_CashBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CB_DisplayCost = new System.Windows.Forms.ComboBox();
            this.CB_InterfaceMode = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CB_TransMgrDisplayCost = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TB_EveryTimes = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.CB_ScanCodeOpenForm = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.CB_subScreen = new System.Windows.Forms.ComboBox();
            this.CB_comCustomerScreen = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.BT_localParameterReset = new System.Windows.Forms.Button();
            this.CB_TransactionSpeech = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 27);
            this.label1.TabIndex = 45;
            this.label1.Text = "本地参数设置：";
            this.label1.Visible = false;
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Location = new System.Drawing.Point(7, 69);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(153, 27);
            this.LB_UserLoginName.TabIndex = 44;
            this.LB_UserLoginName.Text = "userloginname";
            this.LB_UserLoginName.Visible = false;
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(7, 49);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
            this.LB_AccountID.TabIndex = 43;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(162, 157);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 27);
            this.label2.TabIndex = 46;
            this.label2.Text = "界面风格：";
            // 
            // CB_InterfaceStyle
            // 
            this.CB_InterfaceStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_InterfaceStyle.BackColor = System.Drawing.Color.White;
            this.CB_InterfaceStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_InterfaceStyle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_InterfaceStyle.FormattingEnabled = true;
            this.CB_InterfaceStyle.Location = new System.Drawing.Point(319, 157);
            this.CB_InterfaceStyle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_InterfaceStyle.Name = "CB_InterfaceStyle";
            this.CB_InterfaceStyle.Size = new System.Drawing.Size(151, 35);
            this.CB_InterfaceStyle.TabIndex = 0;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(159)))), ((int)(((byte)(135)))));
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.返回;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(546, 428);
            this.BT_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 3;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // BT_Save
            // 
            this.BT_Save.BackColor = System.Drawing.Color.Transparent;
            this.BT_Save.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.保存;
            this.BT_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Save.FlatAppearance.BorderSize = 0;
            this.BT_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Save.ForeColor = System.Drawing.Color.White;
            this.BT_Save.Location = new System.Drawing.Point(414, 428);
            this.BT_Save.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_Save.Name = "BT_Save";
            this.BT_Save.Size = new System.Drawing.Size(126, 47);
            this.BT_Save.TabIndex = 2;
            this.BT_Save.UseVisualStyleBackColor = false;
            this.BT_Save.Click += new System.EventHandler(this.BT_Save_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(122, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 27);
            this.label3.TabIndex = 50;
            this.label3.Text = "默认支付方式：";
            // 
            // CB_PayMethod
            // 
            this.CB_PayMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_PayMethod.BackColor = System.Drawing.Color.White;
            this.CB_PayMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PayMethod.Enabled = false;
            this.CB_PayMethod.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_PayMethod.FormattingEnabled = true;
            this.CB_PayMethod.Location = new System.Drawing.Point(319, 66);
            this.CB_PayMethod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_PayMethod.Name = "CB_PayMethod";
            this.CB_PayMethod.Size = new System.Drawing.Size(151, 35);
            this.CB_PayMethod.TabIndex = 1;
            this.CB_PayMethod.SelectedIndexChanged += new System.EventHandler(this.CB_PayMethod_SelectedIndexChanged);
            // 
            // CB_PayChannel
            // 
            this.CB_PayChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_PayChannel.BackColor = System.Drawing.Color.White;
            this.CB_PayChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PayChannel.Enabled = false;
            this.CB_PayChannel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_PayChannel.FormattingEnabled = true;
            this.CB_PayChannel.Location = new System.Drawing.Point(738, 66);
            this.CB_PayChannel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_PayChannel.Name = "CB_PayChannel";
            this.CB_PayChannel.Size = new System.Drawing.Size(151, 35);
            this.CB_PayChannel.TabIndex = 53;
            this.CB_PayChannel.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(601, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 27);
            this.label4.TabIndex = 52;
            this.label4.Text = "支付通道：";
            // 
            // CB_CashPayMode
            // 
            this.CB_CashPayMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_CashPayMode.BackColor = System.Drawing.Color.White;
            this.CB_CashPayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_CashPayMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_CashPayMode.FormattingEnabled = true;
            this.CB_CashPayMode.Location = new System.Drawing.Point(319, 112);
            this.CB_CashPayMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_CashPayMode.Name = "CB_CashPayMode";
            this.CB_CashPayMode.Size = new System.Drawing.Size(151, 35);
            this.CB_CashPayMode.TabIndex = 54;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(122, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 27);
            this.label5.TabIndex = 55;
            this.label5.Text = "回车现金收款：";
            // 
            // CB_CashBox
            // 
            this.CB_CashBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_CashBox.BackColor = System.Drawing.Color.White;
            this.CB_CashBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_CashBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_CashBox.FormattingEnabled = true;
            this.CB_CashBox.Location = new System.Drawing.Point(738, 112);
            this.CB_CashBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_CashBox.Name = "CB_CashBox";
            this.CB_CashBox.Size = new System.Drawing.Size(151, 35);
            this.CB_CashBox.TabIndex = 56;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(561, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(152, 27);
            this.label6.TabIndex = 57;
            this.label6.Text = "自动打开钱箱：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(521, 157);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(192, 27);
            this.label7.TabIndex = 58;
            this.label7.Text = "收银界面成本显示：";
            // 
            // CB_DisplayCost
            // 
            this.CB_DisplayCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_DisplayCost.BackColor = System.Drawing.Color.White;
            this.CB_DisplayCost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_DisplayCost.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_DisplayCost.FormattingEnabled = true;
            this.CB_DisplayCost.Location = new System.Drawing.Point(738, 157);
            this.CB_DisplayCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_DisplayCost.Name = "CB_DisplayCost";
            this.CB_DisplayCost.Size = new System.Drawing.Size(151, 35);
            this.CB_DisplayCost.TabIndex = 59;
            // 
            // CB_InterfaceMode
            // 
            this.CB_InterfaceMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_InterfaceMode.BackColor = System.Drawing.Color.White;
            this.CB_InterfaceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_InterfaceMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_InterfaceMode.FormattingEnabled = true;
            this.CB_InterfaceMode.Location = new System.Drawing.Point(319, 203);
            this.CB_InterfaceMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_InterfaceMode.Name = "CB_InterfaceMode";
            this.CB_InterfaceMode.Size = new System.Drawing.Size(151, 35);
            this.CB_InterfaceMode.TabIndex = 61;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(102, 203);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(172, 27);
            this.label8.TabIndex = 60;
            this.label8.Text = "登录后界面模式：";
            // 
            // CB_TransMgrDisplayCost
            // 
            this.CB_TransMgrDisplayCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_TransMgrDisplayCost.BackColor = System.Drawing.Color.White;
            this.CB_TransMgrDisplayCost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_TransMgrDisplayCost.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_TransMgrDisplayCost.FormattingEnabled = true;
            this.CB_TransMgrDisplayCost.Location = new System.Drawing.Point(738, 203);
            this.CB_TransMgrDisplayCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_TransMgrDisplayCost.Name = "CB_TransMgrDisplayCost";
            this.CB_TransMgrDisplayCost.Size = new System.Drawing.Size(151, 35);
            this.CB_TransMgrDisplayCost.TabIndex = 63;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(481, 203);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(232, 27);
            this.label9.TabIndex = 62;
            this.label9.Text = "交易管理成本利润显示：";
            // 
            // TB_EveryTimes
            // 
            this.TB_EveryTimes.BackColor = System.Drawing.Color.White;
            this.TB_EveryTimes.Location = new System.Drawing.Point(130, 313);
            this.TB_EveryTimes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_EveryTimes.MaxLength = 3;
            this.TB_EveryTimes.Name = "TB_EveryTimes";
            this.TB_EveryTimes.Size = new System.Drawing.Size(63, 34);
            this.TB_EveryTimes.TabIndex = 64;
            this.TB_EveryTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_EveryTimes_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(83, 319);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 27);
            this.label10.TabIndex = 65;
            this.label10.Text = "每";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(217, 319);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(358, 27);
            this.label11.TabIndex = 66;
            this.label11.Text = "次登录时数据全更新(为0时不做全更新)";
            // 
            // CB_ScanCodeOpenForm
            // 
            this.CB_ScanCodeOpenForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_ScanCodeOpenForm.BackColor = System.Drawing.Color.White;
            this.CB_ScanCodeOpenForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_ScanCodeOpenForm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_ScanCodeOpenForm.FormattingEnabled = true;
            this.CB_ScanCodeOpenForm.Location = new System.Drawing.Point(319, 361);
            this.CB_ScanCodeOpenForm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_ScanCodeOpenForm.Name = "CB_ScanCodeOpenForm";
            this.CB_ScanCodeOpenForm.Size = new System.Drawing.Size(151, 35);
            this.CB_ScanCodeOpenForm.TabIndex = 68;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(122, 364);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(152, 27);
            this.label12.TabIndex = 67;
            this.label12.Text = "自动扫码弹窗：";
            // 
            // CB_subScreen
            // 
            this.CB_subScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_subScreen.BackColor = System.Drawing.Color.White;
            this.CB_subScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_subScreen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_subScreen.FormattingEnabled = true;
            this.CB_subScreen.Location = new System.Drawing.Point(738, 246);
            this.CB_subScreen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_subScreen.Name = "CB_subScreen";
            this.CB_subScreen.Size = new System.Drawing.Size(151, 35);
            this.CB_subScreen.TabIndex = 72;
            // 
            // CB_comCustomerScreen
            // 
            this.CB_comCustomerScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_comCustomerScreen.BackColor = System.Drawing.Color.White;
            this.CB_comCustomerScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_comCustomerScreen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_comCustomerScreen.FormattingEnabled = true;
            this.CB_comCustomerScreen.Location = new System.Drawing.Point(319, 246);
            this.CB_comCustomerScreen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_comCustomerScreen.Name = "CB_comCustomerScreen";
            this.CB_comCustomerScreen.Size = new System.Drawing.Size(151, 35);
            this.CB_comCustomerScreen.TabIndex = 70;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(102, 246);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(172, 27);
            this.label14.TabIndex = 69;
            this.label14.Text = "串口顾客显示屏：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(481, 246);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(232, 27);
            this.label13.TabIndex = 71;
            this.label13.Text = "双面屏收银机副屏显示：";
            // 
            // BT_localParameterReset
            // 
            this.BT_localParameterReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(130)))), ((int)(((byte)(250)))));
            this.BT_localParameterReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_localParameterReset.FlatAppearance.BorderSize = 0;
            this.BT_localParameterReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_localParameterReset.ForeColor = System.Drawing.Color.White;
            this.BT_localParameterReset.Location = new System.Drawing.Point(282, 428);
            this.BT_localParameterReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_localParameterReset.Name = "BT_localParameterReset";
            this.BT_localParameterReset.Size = new System.Drawing.Size(126, 47);
            this.BT_localParameterReset.TabIndex = 73;
            this.BT_localParameterReset.Text = "参数初始化";
            this.BT_localParameterReset.UseVisualStyleBackColor = false;
            this.BT_localParameterReset.Click += new System.EventHandler(this.BT_localParameterReset_Click);
            // 
            // CB_TransactionSpeech
            // 
            this.CB_TransactionSpeech.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_TransactionSpeech.BackColor = System.Drawing.Color.White;
            this.CB_TransactionSpeech.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_TransactionSpeech.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_TransactionSpeech.FormattingEnabled = true;
            this.CB_TransactionSpeech.Location = new System.Drawing.Point(738, 364);
            this.CB_TransactionSpeech.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_TransactionSpeech.Name = "CB_TransactionSpeech";
            this.CB_TransactionSpeech.Size = new System.Drawing.Size(151, 35);
            this.CB_TransactionSpeech.TabIndex = 75;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(521, 364);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(192, 27);
            this.label15.TabIndex = 74;
            this.label15.Text = "交易成功语音播报：";
            // 
            // SetLocalPar_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(958, 502);
            this.Controls.Add(this.CB_TransactionSpeech);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.BT_localParameterReset);
            this.Controls.Add(this.CB_subScreen);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.CB_comCustomerScreen);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.CB_ScanCodeOpenForm);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.TB_EveryTimes);
            this.Controls.Add(this.CB_TransMgrDisplayCost);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.CB_InterfaceMode);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.CB_DisplayCost);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.CB_CashBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.CB_CashPayMode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.CB_PayChannel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CB_PayMethod);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BT_Save);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.CB_InterfaceStyle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_UserLoginName);
            this.Controls.Add(this.LB_AccountID);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "SetLocalPar_Form";
            this.Opacity = 0.99D;
            this.ShowInTaskbar = false;
            this.Text = "本地参数设置";
            this.Title = "本地参数设置";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.SetLocalPar_Form_Load);
            this.Controls.SetChildIndex(this.LB_AccountID, 0);
            this.Controls.SetChildIndex(this.LB_UserLoginName, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.CB_InterfaceStyle, 0);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.Controls.SetChildIndex(this.BT_Save, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.CB_PayMethod, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.CB_PayChannel, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.CB_CashPayMode, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.CB_CashBox, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.CB_DisplayCost, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.CB_InterfaceMode, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.CB_TransMgrDisplayCost, 0);
            this.Controls.SetChildIndex(this.TB_EveryTimes, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.CB_ScanCodeOpenForm, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.CB_comCustomerScreen, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.CB_subScreen, 0);
            this.Controls.SetChildIndex(this.BT_localParameterReset, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.CB_TransactionSpeech, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CB_InterfaceStyle;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_Save;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CB_PayMethod;
        private System.Windows.Forms.ComboBox CB_PayChannel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CB_CashPayMode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CB_CashBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CB_DisplayCost;
        private System.Windows.Forms.ComboBox CB_InterfaceMode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox CB_TransMgrDisplayCost;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TB_EveryTimes;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox CB_ScanCodeOpenForm;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox CB_subScreen;
        private System.Windows.Forms.ComboBox CB_comCustomerScreen;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button BT_localParameterReset;
        private System.Windows.Forms.ComboBox CB_TransactionSpeech;
        private System.Windows.Forms.Label label15;
    }
}
