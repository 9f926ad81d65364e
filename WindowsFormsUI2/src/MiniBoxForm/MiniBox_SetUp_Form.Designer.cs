namespace WindowsFormsUI2.MiniBoxForm
{
    partial class MiniBox_SetUp_Form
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiniBox_SetUp_Form));
            this.Panel_TopHead = new System.Windows.Forms.Panel();
            this.LB_ShopID = new System.Windows.Forms.Label();
            this.Panel_AuthSet = new System.Windows.Forms.Panel();
            this.LB_PanAuth = new System.Windows.Forms.Label();
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.Panel_BaseSet = new System.Windows.Forms.Panel();
            this.LB_PanBase = new System.Windows.Forms.Label();
            this.Panel_PaySet = new System.Windows.Forms.Panel();
            this.LB_PanPay = new System.Windows.Forms.Label();
            this.Panel_LeftBack = new System.Windows.Forms.Panel();
            this.Panel_DataAcqSet = new System.Windows.Forms.Panel();
            this.LB_DataAcq = new System.Windows.Forms.Label();
            this.Panel_PrtRedirectSet = new System.Windows.Forms.Panel();
            this.LB_PanPrtRedirect = new System.Windows.Forms.Label();
            this.Panel_HotKeySet = new System.Windows.Forms.Panel();
            this.LB_PanHotKey = new System.Windows.Forms.Label();
            this.Panel_PrintSet = new System.Windows.Forms.Panel();
            this.LB_PanPrint = new System.Windows.Forms.Label();
            this.Panel_Main = new System.Windows.Forms.Panel();
            this.CheckBox_CloseHook = new System.Windows.Forms.CheckBox();
            this.CheckBox_AuthRetCap = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Panel_ScreenCapture = new System.Windows.Forms.Panel();
            this.BT_SaveTimeSpan = new System.Windows.Forms.Button();
            this.TB_ScreenCapNO = new System.Windows.Forms.TextBox();
            this.NumUD_TimeSpan = new System.Windows.Forms.NumericUpDown();
            this.LB_TimeUnit = new System.Windows.Forms.Label();
            this.LB_ScreenCapTimeSpan = new System.Windows.Forms.Label();
            this.dragPictureBox = new System.Windows.Forms.PictureBox();
            this.RadioBT_SerialPort = new System.Windows.Forms.RadioButton();
            this.RadioBT_ScreenCapture = new System.Windows.Forms.RadioButton();
            this.CheckBox_ScreenCapture = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Panel_Main_PrintSet = new System.Windows.Forms.Panel();
            this.BT_SetThirdSoftware = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.BT_SetAutoRun = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.BT_SetPrint = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.Panel_Main_HotKeySet = new System.Windows.Forms.Panel();
            this.TB_UpdateScrCapWhdl = new System.Windows.Forms.TextBox();
            this.LB_UpdateScrCapWhdl = new System.Windows.Forms.Label();
            this.TB_MiniBoxLstTimRedictPrt = new System.Windows.Forms.TextBox();
            this.LB_MiniBoxLstTimRedictPrt = new System.Windows.Forms.Label();
            this.BT_SaveMiniBoxHotKey = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.TB_MiniBoxLstTimPrt = new System.Windows.Forms.TextBox();
            this.LB_MiniBoxLstTimPrt = new System.Windows.Forms.Label();
            this.TB_OpenHook = new System.Windows.Forms.TextBox();
            this.LB_OpenHook = new System.Windows.Forms.Label();
            this.Panel_Main_DataAcqSet = new System.Windows.Forms.Panel();
            this.BT_LstCapData = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Panel_Main_PrtRedirectSet = new System.Windows.Forms.Panel();
            this.BT_SavePrtRedirectType = new System.Windows.Forms.Button();
            this.LB_RedirectType = new System.Windows.Forms.Label();
            this.CB_RedirectType = new System.Windows.Forms.ComboBox();
            this.CheckBox_PrtRedirect = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Panel_TopHead.SuspendLayout();
            this.Panel_AuthSet.SuspendLayout();
            this.Panel_BaseSet.SuspendLayout();
            this.Panel_PaySet.SuspendLayout();
            this.Panel_LeftBack.SuspendLayout();
            this.Panel_DataAcqSet.SuspendLayout();
            this.Panel_PrtRedirectSet.SuspendLayout();
            this.Panel_HotKeySet.SuspendLayout();
            this.Panel_PrintSet.SuspendLayout();
            this.Panel_Main.SuspendLayout();
            this.Panel_ScreenCapture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumUD_TimeSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dragPictureBox)).BeginInit();
            this.Panel_Main_PrintSet.SuspendLayout();
            this.Panel_Main_HotKeySet.SuspendLayout();
            this.Panel_Main_DataAcqSet.SuspendLayout();
            this.Panel_Main_PrtRedirectSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_TopHead
            // 
            this.Panel_TopHead.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Panel_TopHead.Controls.Add(this.LB_ShopID);
            this.Panel_TopHead.Controls.Add(this.Panel_AuthSet);
            this.Panel_TopHead.Controls.Add(this.LB_AccountID);
            this.Panel_TopHead.Controls.Add(this.LB_UserLoginName);
            this.Panel_TopHead.Controls.Add(this.Panel_BaseSet);
            this.Panel_TopHead.Location = new System.Drawing.Point(2, 37);
            this.Panel_TopHead.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_TopHead.Name = "Panel_TopHead";
            this.Panel_TopHead.Size = new System.Drawing.Size(957, 63);
            this.Panel_TopHead.TabIndex = 1;
            // 
            // LB_ShopID
            // 
            this.LB_ShopID.AutoSize = true;
            this.LB_ShopID.Location = new System.Drawing.Point(757, 33);
            this.LB_ShopID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_ShopID.Name = "LB_ShopID";
            this.LB_ShopID.Size = new System.Drawing.Size(83, 27);
            this.LB_ShopID.TabIndex = 14;
            this.LB_ShopID.Text = " shopid";
            this.LB_ShopID.Visible = false;
            // 
            // Panel_AuthSet
            // 
            this.Panel_AuthSet.BackColor = System.Drawing.Color.FromArgb(95, 179, 179);
            this.Panel_AuthSet.Controls.Add(this.LB_PanAuth);
            this.Panel_AuthSet.ForeColor = System.Drawing.Color.White;
            this.Panel_AuthSet.Location = new System.Drawing.Point(147, 12);
            this.Panel_AuthSet.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_AuthSet.Name = "Panel_AuthSet";
            this.Panel_AuthSet.Size = new System.Drawing.Size(112, 42);
            this.Panel_AuthSet.TabIndex = 1;
            this.Panel_AuthSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_AuthSet_MouseClick);
            this.Panel_AuthSet.MouseEnter += new System.EventHandler(this.Panel_AuthSet_MouseEnter);
            this.Panel_AuthSet.MouseLeave += new System.EventHandler(this.Panel_AuthSet_MouseLeave);
            // 
            // LB_PanAuth
            // 
            this.LB_PanAuth.AutoSize = true;
            this.LB_PanAuth.Location = new System.Drawing.Point(2, 8);
            this.LB_PanAuth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_PanAuth.Name = "LB_PanAuth";
            this.LB_PanAuth.Size = new System.Drawing.Size(110, 27);
            this.LB_PanAuth.TabIndex = 0;
            this.LB_PanAuth.Text = "◎ 权限设置";
            this.LB_PanAuth.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LB_PanAuth_MouseClick);
            this.LB_PanAuth.MouseEnter += new System.EventHandler(this.LB_PanAuth_MouseEnter);
            this.LB_PanAuth.MouseLeave += new System.EventHandler(this.LB_PanAuth_MouseLeave);
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(757, 3);
            this.LB_AccountID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
            this.LB_AccountID.TabIndex = 12;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Location = new System.Drawing.Point(757, 18);
            this.LB_UserLoginName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(153, 27);
            this.LB_UserLoginName.TabIndex = 13;
            this.LB_UserLoginName.Text = "userloginname";
            this.LB_UserLoginName.Visible = false;
            // 
            // Panel_BaseSet
            // 
            this.Panel_BaseSet.BackColor = System.Drawing.Color.FromArgb(95, 179, 179);
            this.Panel_BaseSet.Controls.Add(this.LB_PanBase);
            this.Panel_BaseSet.ForeColor = System.Drawing.Color.White;
            this.Panel_BaseSet.Location = new System.Drawing.Point(15, 12);
            this.Panel_BaseSet.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_BaseSet.Name = "Panel_BaseSet";
            this.Panel_BaseSet.Size = new System.Drawing.Size(112, 42);
            this.Panel_BaseSet.TabIndex = 0;
            this.Panel_BaseSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_BaseSet_MouseClick);
            this.Panel_BaseSet.MouseEnter += new System.EventHandler(this.Panel_BaseSet_MouseEnter);
            this.Panel_BaseSet.MouseLeave += new System.EventHandler(this.Panel_BaseSet_MouseLeave);
            // 
            // LB_PanBase
            // 
            this.LB_PanBase.AutoSize = true;
            this.LB_PanBase.Location = new System.Drawing.Point(2, 7);
            this.LB_PanBase.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_PanBase.Name = "LB_PanBase";
            this.LB_PanBase.Size = new System.Drawing.Size(114, 27);
            this.LB_PanBase.TabIndex = 0;
            this.LB_PanBase.Text = "⊕ 基本设置";
            this.LB_PanBase.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LB_PanBase_MouseClick);
            this.LB_PanBase.MouseEnter += new System.EventHandler(this.LB_PanBase_MouseEnter);
            this.LB_PanBase.MouseLeave += new System.EventHandler(this.LB_PanBase_MouseLeave);
            // 
            // Panel_PaySet
            // 
            this.Panel_PaySet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Panel_PaySet.Controls.Add(this.LB_PanPay);
            this.Panel_PaySet.Location = new System.Drawing.Point(0, 0);
            this.Panel_PaySet.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_PaySet.Name = "Panel_PaySet";
            this.Panel_PaySet.Size = new System.Drawing.Size(162, 52);
            this.Panel_PaySet.TabIndex = 2;
            this.Panel_PaySet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_PaySet_MouseClick);
            this.Panel_PaySet.MouseEnter += new System.EventHandler(this.Panel_PaySet_MouseEnter);
            this.Panel_PaySet.MouseLeave += new System.EventHandler(this.Panel_PaySet_MouseLeave);
            // 
            // LB_PanPay
            // 
            this.LB_PanPay.AutoSize = true;
            this.LB_PanPay.Location = new System.Drawing.Point(12, 20);
            this.LB_PanPay.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_PanPay.Name = "LB_PanPay";
            this.LB_PanPay.Size = new System.Drawing.Size(92, 27);
            this.LB_PanPay.TabIndex = 1;
            this.LB_PanPay.Text = "支付配置";
            this.LB_PanPay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LB_PanPay_MouseClick);
            this.LB_PanPay.MouseEnter += new System.EventHandler(this.LB_PanPay_MouseEnter);
            this.LB_PanPay.MouseLeave += new System.EventHandler(this.LB_PanPay_MouseLeave);
            // 
            // Panel_LeftBack
            // 
            this.Panel_LeftBack.BackColor = System.Drawing.Color.Gainsboro;
            this.Panel_LeftBack.Controls.Add(this.Panel_DataAcqSet);
            this.Panel_LeftBack.Controls.Add(this.Panel_PrtRedirectSet);
            this.Panel_LeftBack.Controls.Add(this.Panel_PaySet);
            this.Panel_LeftBack.Controls.Add(this.Panel_HotKeySet);
            this.Panel_LeftBack.Controls.Add(this.Panel_PrintSet);
            this.Panel_LeftBack.Location = new System.Drawing.Point(2, 102);
            this.Panel_LeftBack.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_LeftBack.Name = "Panel_LeftBack";
            this.Panel_LeftBack.Size = new System.Drawing.Size(162, 987);
            this.Panel_LeftBack.TabIndex = 3;
            // 
            // Panel_DataAcqSet
            // 
            this.Panel_DataAcqSet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Panel_DataAcqSet.Controls.Add(this.LB_DataAcq);
            this.Panel_DataAcqSet.Location = new System.Drawing.Point(0, 365);
            this.Panel_DataAcqSet.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_DataAcqSet.Name = "Panel_DataAcqSet";
            this.Panel_DataAcqSet.Size = new System.Drawing.Size(162, 52);
            this.Panel_DataAcqSet.TabIndex = 5;
            this.Panel_DataAcqSet.Visible = false;
            // 
            // LB_DataAcq
            // 
            this.LB_DataAcq.AutoSize = true;
            this.LB_DataAcq.Location = new System.Drawing.Point(12, 20);
            this.LB_DataAcq.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_DataAcq.Name = "LB_DataAcq";
            this.LB_DataAcq.Size = new System.Drawing.Size(132, 27);
            this.LB_DataAcq.TabIndex = 1;
            this.LB_DataAcq.Text = "数据采集配置";
            // 
            // Panel_PrtRedirectSet
            // 
            this.Panel_PrtRedirectSet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Panel_PrtRedirectSet.Controls.Add(this.LB_PanPrtRedirect);
            this.Panel_PrtRedirectSet.Location = new System.Drawing.Point(0, 153);
            this.Panel_PrtRedirectSet.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_PrtRedirectSet.Name = "Panel_PrtRedirectSet";
            this.Panel_PrtRedirectSet.Size = new System.Drawing.Size(162, 52);
            this.Panel_PrtRedirectSet.TabIndex = 5;
            this.Panel_PrtRedirectSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_PrtRedirectSet_MouseClick);
            this.Panel_PrtRedirectSet.MouseEnter += new System.EventHandler(this.Panel_PrtRedirectSet_MouseEnter);
            this.Panel_PrtRedirectSet.MouseLeave += new System.EventHandler(this.Panel_PrtRedirectSet_MouseLeave);
            // 
            // LB_PanPrtRedirect
            // 
            this.LB_PanPrtRedirect.AutoSize = true;
            this.LB_PanPrtRedirect.Location = new System.Drawing.Point(12, 20);
            this.LB_PanPrtRedirect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_PanPrtRedirect.Name = "LB_PanPrtRedirect";
            this.LB_PanPrtRedirect.Size = new System.Drawing.Size(152, 27);
            this.LB_PanPrtRedirect.TabIndex = 1;
            this.LB_PanPrtRedirect.Text = "打印重定向设置";
            this.LB_PanPrtRedirect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LB_PanPrtRedirect_MouseClick);
            this.LB_PanPrtRedirect.MouseEnter += new System.EventHandler(this.LB_PanPrtRedirect_MouseEnter);
            this.LB_PanPrtRedirect.MouseLeave += new System.EventHandler(this.LB_PanPrtRedirect_MouseLeave);
            // 
            // Panel_HotKeySet
            // 
            this.Panel_HotKeySet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Panel_HotKeySet.Controls.Add(this.LB_PanHotKey);
            this.Panel_HotKeySet.Location = new System.Drawing.Point(0, 102);
            this.Panel_HotKeySet.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_HotKeySet.Name = "Panel_HotKeySet";
            this.Panel_HotKeySet.Size = new System.Drawing.Size(162, 52);
            this.Panel_HotKeySet.TabIndex = 4;
            this.Panel_HotKeySet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_HotKeySet_MouseClick);
            this.Panel_HotKeySet.MouseEnter += new System.EventHandler(this.Panel_HotKeySet_MouseEnter);
            this.Panel_HotKeySet.MouseLeave += new System.EventHandler(this.Panel_HotKeySet_MouseLeave);
            // 
            // LB_PanHotKey
            // 
            this.LB_PanHotKey.AutoSize = true;
            this.LB_PanHotKey.Location = new System.Drawing.Point(12, 20);
            this.LB_PanHotKey.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_PanHotKey.Name = "LB_PanHotKey";
            this.LB_PanHotKey.Size = new System.Drawing.Size(92, 27);
            this.LB_PanHotKey.TabIndex = 1;
            this.LB_PanHotKey.Text = "热键设置";
            this.LB_PanHotKey.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LB_PanHotKey_MouseClick);
            this.LB_PanHotKey.MouseEnter += new System.EventHandler(this.LB_PanHotKey_MouseEnter);
            this.LB_PanHotKey.MouseLeave += new System.EventHandler(this.LB_PanHotKey_MouseLeave);
            // 
            // Panel_PrintSet
            // 
            this.Panel_PrintSet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Panel_PrintSet.Controls.Add(this.LB_PanPrint);
            this.Panel_PrintSet.Location = new System.Drawing.Point(0, 52);
            this.Panel_PrintSet.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_PrintSet.Name = "Panel_PrintSet";
            this.Panel_PrintSet.Size = new System.Drawing.Size(162, 52);
            this.Panel_PrintSet.TabIndex = 3;
            this.Panel_PrintSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_PrintSet_MouseClick);
            this.Panel_PrintSet.MouseEnter += new System.EventHandler(this.Panel_PrintSet_MouseEnter);
            this.Panel_PrintSet.MouseLeave += new System.EventHandler(this.Panel_PrintSet_MouseLeave);
            // 
            // LB_PanPrint
            // 
            this.LB_PanPrint.AutoSize = true;
            this.LB_PanPrint.Location = new System.Drawing.Point(12, 20);
            this.LB_PanPrint.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_PanPrint.Name = "LB_PanPrint";
            this.LB_PanPrint.Size = new System.Drawing.Size(92, 27);
            this.LB_PanPrint.TabIndex = 1;
            this.LB_PanPrint.Text = "更多配置";
            this.LB_PanPrint.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LB_PanPrint_MouseClick);
            this.LB_PanPrint.MouseEnter += new System.EventHandler(this.LB_PanPrint_MouseEnter);
            this.LB_PanPrint.MouseLeave += new System.EventHandler(this.LB_PanPrint_MouseLeave);
            // 
            // Panel_Main
            // 
            this.Panel_Main.BackColor = System.Drawing.Color.White;
            this.Panel_Main.Controls.Add(this.CheckBox_CloseHook);
            this.Panel_Main.Controls.Add(this.CheckBox_AuthRetCap);
            this.Panel_Main.Controls.Add(this.label3);
            this.Panel_Main.Controls.Add(this.Panel_ScreenCapture);
            this.Panel_Main.Controls.Add(this.CheckBox_ScreenCapture);
            this.Panel_Main.Controls.Add(this.label1);
            this.Panel_Main.Location = new System.Drawing.Point(162, 102);
            this.Panel_Main.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_Main.Name = "Panel_Main";
            this.Panel_Main.Size = new System.Drawing.Size(797, 237);
            this.Panel_Main.TabIndex = 4;
            this.Panel_Main.Visible = false;
            // 
            // CheckBox_CloseHook
            // 
            this.CheckBox_CloseHook.AutoSize = true;
            this.CheckBox_CloseHook.Location = new System.Drawing.Point(142, 183);
            this.CheckBox_CloseHook.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CheckBox_CloseHook.Name = "CheckBox_CloseHook";
            this.CheckBox_CloseHook.Size = new System.Drawing.Size(374, 31);
            this.CheckBox_CloseHook.TabIndex = 8;
            this.CheckBox_CloseHook.Text = "交易完成后，自动关闭授权码截取开关";
            this.CheckBox_CloseHook.UseVisualStyleBackColor = true;
            this.CheckBox_CloseHook.CheckedChanged += new System.EventHandler(this.CheckBox_CloseHook_CheckedChanged);
            // 
            // CheckBox_AuthRetCap
            // 
            this.CheckBox_AuthRetCap.AutoSize = true;
            this.CheckBox_AuthRetCap.Location = new System.Drawing.Point(142, 157);
            this.CheckBox_AuthRetCap.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CheckBox_AuthRetCap.Name = "CheckBox_AuthRetCap";
            this.CheckBox_AuthRetCap.Size = new System.Drawing.Size(466, 31);
            this.CheckBox_AuthRetCap.TabIndex = 6;
            this.CheckBox_AuthRetCap.Text = "当交易金额大于0时，扫入授权码后自动完成交易";
            this.CheckBox_AuthRetCap.UseVisualStyleBackColor = true;
            this.CheckBox_AuthRetCap.CheckedChanged += new System.EventHandler(this.CheckBox_AuthRetCap_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 157);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 27);
            this.label3.TabIndex = 5;
            this.label3.Text = "授权码：";
            // 
            // Panel_ScreenCapture
            // 
            this.Panel_ScreenCapture.Controls.Add(this.BT_SaveTimeSpan);
            this.Panel_ScreenCapture.Controls.Add(this.TB_ScreenCapNO);
            this.Panel_ScreenCapture.Controls.Add(this.NumUD_TimeSpan);
            this.Panel_ScreenCapture.Controls.Add(this.LB_TimeUnit);
            this.Panel_ScreenCapture.Controls.Add(this.LB_ScreenCapTimeSpan);
            this.Panel_ScreenCapture.Controls.Add(this.dragPictureBox);
            this.Panel_ScreenCapture.Controls.Add(this.RadioBT_SerialPort);
            this.Panel_ScreenCapture.Controls.Add(this.RadioBT_ScreenCapture);
            this.Panel_ScreenCapture.Location = new System.Drawing.Point(142, 47);
            this.Panel_ScreenCapture.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_ScreenCapture.Name = "Panel_ScreenCapture";
            this.Panel_ScreenCapture.Size = new System.Drawing.Size(610, 88);
            this.Panel_ScreenCapture.TabIndex = 4;
            this.Panel_ScreenCapture.Visible = false;
            // 
            // BT_SaveTimeSpan
            // 
            this.BT_SaveTimeSpan.BackColor = System.Drawing.Color.Transparent;
            this.BT_SaveTimeSpan.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.保存;
            this.BT_SaveTimeSpan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_SaveTimeSpan.FlatAppearance.BorderSize = 0;
            this.BT_SaveTimeSpan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SaveTimeSpan.ForeColor = System.Drawing.Color.White;
            this.BT_SaveTimeSpan.Location = new System.Drawing.Point(497, 3);
            this.BT_SaveTimeSpan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BT_SaveTimeSpan.Name = "BT_SaveTimeSpan";
            this.BT_SaveTimeSpan.Size = new System.Drawing.Size(105, 39);
            this.BT_SaveTimeSpan.TabIndex = 9;
            this.BT_SaveTimeSpan.UseVisualStyleBackColor = false;
            this.BT_SaveTimeSpan.Visible = false;
            this.BT_SaveTimeSpan.Click += new System.EventHandler(this.BT_SaveTimeSpan_Click);
            // 
            // TB_ScreenCapNO
            // 
            this.TB_ScreenCapNO.Location = new System.Drawing.Point(162, 7);
            this.TB_ScreenCapNO.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TB_ScreenCapNO.Name = "TB_ScreenCapNO";
            this.TB_ScreenCapNO.ReadOnly = true;
            this.TB_ScreenCapNO.Size = new System.Drawing.Size(69, 34);
            this.TB_ScreenCapNO.TabIndex = 10;
            this.TB_ScreenCapNO.Visible = false;
            // 
            // NumUD_TimeSpan
            // 
            this.NumUD_TimeSpan.BackColor = System.Drawing.Color.White;
            this.NumUD_TimeSpan.Location = new System.Drawing.Point(365, 7);
            this.NumUD_TimeSpan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.NumUD_TimeSpan.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.NumUD_TimeSpan.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NumUD_TimeSpan.Name = "NumUD_TimeSpan";
            this.NumUD_TimeSpan.Size = new System.Drawing.Size(72, 34);
            this.NumUD_TimeSpan.TabIndex = 8;
            this.NumUD_TimeSpan.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NumUD_TimeSpan.Visible = false;
            // 
            // LB_TimeUnit
            // 
            this.LB_TimeUnit.AutoSize = true;
            this.LB_TimeUnit.Location = new System.Drawing.Point(438, 12);
            this.LB_TimeUnit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_TimeUnit.Name = "LB_TimeUnit";
            this.LB_TimeUnit.Size = new System.Drawing.Size(52, 27);
            this.LB_TimeUnit.TabIndex = 7;
            this.LB_TimeUnit.Text = "毫秒";
            this.LB_TimeUnit.Visible = false;
            // 
            // LB_ScreenCapTimeSpan
            // 
            this.LB_ScreenCapTimeSpan.AutoSize = true;
            this.LB_ScreenCapTimeSpan.Location = new System.Drawing.Point(227, 12);
            this.LB_ScreenCapTimeSpan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_ScreenCapTimeSpan.Name = "LB_ScreenCapTimeSpan";
            this.LB_ScreenCapTimeSpan.Size = new System.Drawing.Size(152, 27);
            this.LB_ScreenCapTimeSpan.TabIndex = 5;
            this.LB_ScreenCapTimeSpan.Text = "截取时间间隔：";
            this.LB_ScreenCapTimeSpan.Visible = false;
            // 
            // dragPictureBox
            // 
            this.dragPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dragPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("dragPictureBox.Image")));
            this.dragPictureBox.Location = new System.Drawing.Point(117, 7);
            this.dragPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.dragPictureBox.Name = "dragPictureBox";
            this.dragPictureBox.Size = new System.Drawing.Size(39, 34);
            this.dragPictureBox.TabIndex = 3;
            this.dragPictureBox.TabStop = false;
            this.dragPictureBox.Visible = false;
            this.dragPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragPictureBox_MouseDown);
            this.dragPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragPictureBox_MouseMove);
            this.dragPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragPictureBox_MouseUp);
            // 
            // RadioBT_SerialPort
            // 
            this.RadioBT_SerialPort.AutoSize = true;
            this.RadioBT_SerialPort.Location = new System.Drawing.Point(2, 57);
            this.RadioBT_SerialPort.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.RadioBT_SerialPort.Name = "RadioBT_SerialPort";
            this.RadioBT_SerialPort.Size = new System.Drawing.Size(113, 31);
            this.RadioBT_SerialPort.TabIndex = 2;
            this.RadioBT_SerialPort.TabStop = true;
            this.RadioBT_SerialPort.Text = "串口截取";
            this.RadioBT_SerialPort.UseVisualStyleBackColor = true;
            this.RadioBT_SerialPort.CheckedChanged += new System.EventHandler(this.RadioBT_SerialPort_CheckedChanged);
            // 
            // RadioBT_ScreenCapture
            // 
            this.RadioBT_ScreenCapture.AutoSize = true;
            this.RadioBT_ScreenCapture.Location = new System.Drawing.Point(2, 12);
            this.RadioBT_ScreenCapture.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.RadioBT_ScreenCapture.Name = "RadioBT_ScreenCapture";
            this.RadioBT_ScreenCapture.Size = new System.Drawing.Size(113, 31);
            this.RadioBT_ScreenCapture.TabIndex = 1;
            this.RadioBT_ScreenCapture.TabStop = true;
            this.RadioBT_ScreenCapture.Text = "屏幕截取";
            this.RadioBT_ScreenCapture.UseVisualStyleBackColor = true;
            this.RadioBT_ScreenCapture.CheckedChanged += new System.EventHandler(this.RadioBT_ScreenCapture_CheckedChanged);
            // 
            // CheckBox_ScreenCapture
            // 
            this.CheckBox_ScreenCapture.AutoSize = true;
            this.CheckBox_ScreenCapture.Location = new System.Drawing.Point(142, 17);
            this.CheckBox_ScreenCapture.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CheckBox_ScreenCapture.Name = "CheckBox_ScreenCapture";
            this.CheckBox_ScreenCapture.Size = new System.Drawing.Size(234, 31);
            this.CheckBox_ScreenCapture.TabIndex = 3;
            this.CheckBox_ScreenCapture.Text = "打开交易金额截取功能";
            this.CheckBox_ScreenCapture.UseVisualStyleBackColor = true;
            this.CheckBox_ScreenCapture.CheckedChanged += new System.EventHandler(this.CheckBox_ScreenCapture_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "交易金额：";
            // 
            // Panel_Main_PrintSet
            // 
            this.Panel_Main_PrintSet.BackColor = System.Drawing.Color.White;
            this.Panel_Main_PrintSet.Controls.Add(this.BT_SetThirdSoftware);
            this.Panel_Main_PrintSet.Controls.Add(this.label7);
            this.Panel_Main_PrintSet.Controls.Add(this.BT_SetAutoRun);
            this.Panel_Main_PrintSet.Controls.Add(this.label5);
            this.Panel_Main_PrintSet.Controls.Add(this.BT_SetPrint);
            this.Panel_Main_PrintSet.Controls.Add(this.label2);
            this.Panel_Main_PrintSet.Location = new System.Drawing.Point(162, 347);
            this.Panel_Main_PrintSet.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_Main_PrintSet.Name = "Panel_Main_PrintSet";
            this.Panel_Main_PrintSet.Size = new System.Drawing.Size(797, 167);
            this.Panel_Main_PrintSet.TabIndex = 5;
            this.Panel_Main_PrintSet.Visible = false;
            // 
            // BT_SetThirdSoftware
            // 
            this.BT_SetThirdSoftware.BackColor = System.Drawing.Color.Transparent;
            this.BT_SetThirdSoftware.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.第三方收银软件配置;
            this.BT_SetThirdSoftware.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_SetThirdSoftware.FlatAppearance.BorderSize = 0;
            this.BT_SetThirdSoftware.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SetThirdSoftware.ForeColor = System.Drawing.Color.White;
            this.BT_SetThirdSoftware.Location = new System.Drawing.Point(242, 103);
            this.BT_SetThirdSoftware.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BT_SetThirdSoftware.Name = "BT_SetThirdSoftware";
            this.BT_SetThirdSoftware.Size = new System.Drawing.Size(177, 60);
            this.BT_SetThirdSoftware.TabIndex = 7;
            this.BT_SetThirdSoftware.UseVisualStyleBackColor = false;
            this.BT_SetThirdSoftware.Click += new System.EventHandler(this.BT_SetThirdSoftware_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 117);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(212, 27);
            this.label7.TabIndex = 6;
            this.label7.Text = "第三方收银软件设置：";
            // 
            // BT_SetAutoRun
            // 
            this.BT_SetAutoRun.BackColor = System.Drawing.Color.Transparent;
            this.BT_SetAutoRun.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.登录启动设置;
            this.BT_SetAutoRun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_SetAutoRun.FlatAppearance.BorderSize = 0;
            this.BT_SetAutoRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SetAutoRun.ForeColor = System.Drawing.Color.White;
            this.BT_SetAutoRun.Location = new System.Drawing.Point(242, 53);
            this.BT_SetAutoRun.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BT_SetAutoRun.Name = "BT_SetAutoRun";
            this.BT_SetAutoRun.Size = new System.Drawing.Size(177, 47);
            this.BT_SetAutoRun.TabIndex = 5;
            this.BT_SetAutoRun.UseVisualStyleBackColor = false;
            this.BT_SetAutoRun.Click += new System.EventHandler(this.BT_SetAutoRun_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(83, 65);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 27);
            this.label5.TabIndex = 4;
            this.label5.Text = "登录启动设置：";
            // 
            // BT_SetPrint
            // 
            this.BT_SetPrint.BackColor = System.Drawing.Color.Transparent;
            this.BT_SetPrint.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.小票打印设置;
            this.BT_SetPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_SetPrint.FlatAppearance.BorderSize = 0;
            this.BT_SetPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SetPrint.ForeColor = System.Drawing.Color.White;
            this.BT_SetPrint.Location = new System.Drawing.Point(242, 2);
            this.BT_SetPrint.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BT_SetPrint.Name = "BT_SetPrint";
            this.BT_SetPrint.Size = new System.Drawing.Size(177, 47);
            this.BT_SetPrint.TabIndex = 3;
            this.BT_SetPrint.UseVisualStyleBackColor = false;
            this.BT_SetPrint.Click += new System.EventHandler(this.BT_SetPrint_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(83, 15);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 27);
            this.label2.TabIndex = 0;
            this.label2.Text = "小票打印设置：";
            // 
            // Panel_Main_HotKeySet
            // 
            this.Panel_Main_HotKeySet.BackColor = System.Drawing.Color.White;
            this.Panel_Main_HotKeySet.Controls.Add(this.TB_UpdateScrCapWhdl);
            this.Panel_Main_HotKeySet.Controls.Add(this.LB_UpdateScrCapWhdl);
            this.Panel_Main_HotKeySet.Controls.Add(this.TB_MiniBoxLstTimRedictPrt);
            this.Panel_Main_HotKeySet.Controls.Add(this.LB_MiniBoxLstTimRedictPrt);
            this.Panel_Main_HotKeySet.Controls.Add(this.BT_SaveMiniBoxHotKey);
            this.Panel_Main_HotKeySet.Controls.Add(this.label6);
            this.Panel_Main_HotKeySet.Controls.Add(this.TB_MiniBoxLstTimPrt);
            this.Panel_Main_HotKeySet.Controls.Add(this.LB_MiniBoxLstTimPrt);
            this.Panel_Main_HotKeySet.Controls.Add(this.TB_OpenHook);
            this.Panel_Main_HotKeySet.Controls.Add(this.LB_OpenHook);
            this.Panel_Main_HotKeySet.Location = new System.Drawing.Point(162, 533);
            this.Panel_Main_HotKeySet.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_Main_HotKeySet.Name = "Panel_Main_HotKeySet";
            this.Panel_Main_HotKeySet.Size = new System.Drawing.Size(797, 153);
            this.Panel_Main_HotKeySet.TabIndex = 6;
            this.Panel_Main_HotKeySet.Visible = false;
            // 
            // TB_UpdateScrCapWhdl
            // 
            this.TB_UpdateScrCapWhdl.Location = new System.Drawing.Point(442, 50);
            this.TB_UpdateScrCapWhdl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TB_UpdateScrCapWhdl.Name = "TB_UpdateScrCapWhdl";
            this.TB_UpdateScrCapWhdl.ReadOnly = true;
            this.TB_UpdateScrCapWhdl.Size = new System.Drawing.Size(81, 34);
            this.TB_UpdateScrCapWhdl.TabIndex = 39;
            this.TB_UpdateScrCapWhdl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TB_UpdateScrCapWhdl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_UpdateScrCapWhdl_KeyDown);
            // 
            // LB_UpdateScrCapWhdl
            // 
            this.LB_UpdateScrCapWhdl.AutoSize = true;
            this.LB_UpdateScrCapWhdl.Location = new System.Drawing.Point(307, 53);
            this.LB_UpdateScrCapWhdl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_UpdateScrCapWhdl.Name = "LB_UpdateScrCapWhdl";
            this.LB_UpdateScrCapWhdl.Size = new System.Drawing.Size(132, 27);
            this.LB_UpdateScrCapWhdl.TabIndex = 38;
            this.LB_UpdateScrCapWhdl.Text = "刷新截取句柄";
            // 
            // TB_MiniBoxLstTimRedictPrt
            // 
            this.TB_MiniBoxLstTimRedictPrt.Location = new System.Drawing.Point(442, 17);
            this.TB_MiniBoxLstTimRedictPrt.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TB_MiniBoxLstTimRedictPrt.Name = "TB_MiniBoxLstTimRedictPrt";
            this.TB_MiniBoxLstTimRedictPrt.ReadOnly = true;
            this.TB_MiniBoxLstTimRedictPrt.Size = new System.Drawing.Size(81, 34);
            this.TB_MiniBoxLstTimRedictPrt.TabIndex = 37;
            this.TB_MiniBoxLstTimRedictPrt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TB_MiniBoxLstTimRedictPrt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_MiniBoxLstTimRedictPrt_KeyDown);
            // 
            // LB_MiniBoxLstTimRedictPrt
            // 
            this.LB_MiniBoxLstTimRedictPrt.AutoSize = true;
            this.LB_MiniBoxLstTimRedictPrt.Location = new System.Drawing.Point(287, 20);
            this.LB_MiniBoxLstTimRedictPrt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_MiniBoxLstTimRedictPrt.Name = "LB_MiniBoxLstTimRedictPrt";
            this.LB_MiniBoxLstTimRedictPrt.Size = new System.Drawing.Size(152, 27);
            this.LB_MiniBoxLstTimRedictPrt.TabIndex = 36;
            this.LB_MiniBoxLstTimRedictPrt.Text = "打印最新重定向";
            // 
            // BT_SaveMiniBoxHotKey
            // 
            this.BT_SaveMiniBoxHotKey.BackColor = System.Drawing.Color.Transparent;
            this.BT_SaveMiniBoxHotKey.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.保存;
            this.BT_SaveMiniBoxHotKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_SaveMiniBoxHotKey.FlatAppearance.BorderSize = 0;
            this.BT_SaveMiniBoxHotKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SaveMiniBoxHotKey.ForeColor = System.Drawing.Color.White;
            this.BT_SaveMiniBoxHotKey.Location = new System.Drawing.Point(182, 105);
            this.BT_SaveMiniBoxHotKey.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BT_SaveMiniBoxHotKey.Name = "BT_SaveMiniBoxHotKey";
            this.BT_SaveMiniBoxHotKey.Size = new System.Drawing.Size(105, 39);
            this.BT_SaveMiniBoxHotKey.TabIndex = 35;
            this.BT_SaveMiniBoxHotKey.UseVisualStyleBackColor = false;
            this.BT_SaveMiniBoxHotKey.Click += new System.EventHandler(this.BT_SaveMiniBoxHotKey_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(412, 112);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(379, 27);
            this.label6.TabIndex = 34;
            this.label6.Text = "目前只支持F1-F12以及方向键作为快捷键";
            // 
            // TB_MiniBoxLstTimPrt
            // 
            this.TB_MiniBoxLstTimPrt.Location = new System.Drawing.Point(192, 50);
            this.TB_MiniBoxLstTimPrt.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TB_MiniBoxLstTimPrt.Name = "TB_MiniBoxLstTimPrt";
            this.TB_MiniBoxLstTimPrt.ReadOnly = true;
            this.TB_MiniBoxLstTimPrt.Size = new System.Drawing.Size(81, 34);
            this.TB_MiniBoxLstTimPrt.TabIndex = 10;
            this.TB_MiniBoxLstTimPrt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TB_MiniBoxLstTimPrt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_MiniBoxLstTimPrt_KeyDown);
            // 
            // LB_MiniBoxLstTimPrt
            // 
            this.LB_MiniBoxLstTimPrt.AutoSize = true;
            this.LB_MiniBoxLstTimPrt.Location = new System.Drawing.Point(47, 53);
            this.LB_MiniBoxLstTimPrt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_MiniBoxLstTimPrt.Name = "LB_MiniBoxLstTimPrt";
            this.LB_MiniBoxLstTimPrt.Size = new System.Drawing.Size(132, 27);
            this.LB_MiniBoxLstTimPrt.TabIndex = 9;
            this.LB_MiniBoxLstTimPrt.Text = "打印最新交易";
            // 
            // TB_OpenHook
            // 
            this.TB_OpenHook.Location = new System.Drawing.Point(192, 17);
            this.TB_OpenHook.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TB_OpenHook.Name = "TB_OpenHook";
            this.TB_OpenHook.ReadOnly = true;
            this.TB_OpenHook.Size = new System.Drawing.Size(81, 34);
            this.TB_OpenHook.TabIndex = 8;
            this.TB_OpenHook.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TB_OpenHook.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_OpenHook_KeyDown);
            // 
            // LB_OpenHook
            // 
            this.LB_OpenHook.AutoSize = true;
            this.LB_OpenHook.Location = new System.Drawing.Point(27, 20);
            this.LB_OpenHook.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_OpenHook.Name = "LB_OpenHook";
            this.LB_OpenHook.Size = new System.Drawing.Size(152, 27);
            this.LB_OpenHook.TabIndex = 0;
            this.LB_OpenHook.Text = "授权码截取开关";
            // 
            // Panel_Main_DataAcqSet
            // 
            this.Panel_Main_DataAcqSet.BackColor = System.Drawing.Color.White;
            this.Panel_Main_DataAcqSet.Controls.Add(this.BT_LstCapData);
            this.Panel_Main_DataAcqSet.Controls.Add(this.panel2);
            this.Panel_Main_DataAcqSet.Controls.Add(this.checkBox2);
            this.Panel_Main_DataAcqSet.Controls.Add(this.label8);
            this.Panel_Main_DataAcqSet.Location = new System.Drawing.Point(162, 703);
            this.Panel_Main_DataAcqSet.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_Main_DataAcqSet.Name = "Panel_Main_DataAcqSet";
            this.Panel_Main_DataAcqSet.Size = new System.Drawing.Size(707, 178);
            this.Panel_Main_DataAcqSet.TabIndex = 7;
            this.Panel_Main_DataAcqSet.Visible = false;
            // 
            // BT_LstCapData
            // 
            this.BT_LstCapData.BackColor = System.Drawing.Color.Transparent;
            this.BT_LstCapData.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.前次上传;
            this.BT_LstCapData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_LstCapData.FlatAppearance.BorderSize = 0;
            this.BT_LstCapData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_LstCapData.ForeColor = System.Drawing.Color.White;
            this.BT_LstCapData.Location = new System.Drawing.Point(142, 138);
            this.BT_LstCapData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BT_LstCapData.Name = "BT_LstCapData";
            this.BT_LstCapData.Size = new System.Drawing.Size(105, 39);
            this.BT_LstCapData.TabIndex = 5;
            this.BT_LstCapData.UseVisualStyleBackColor = false;
            this.BT_LstCapData.Click += new System.EventHandler(this.BT_LstCapData_Click);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(167, 47);
            this.panel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(527, 88);
            this.panel2.TabIndex = 4;
            this.panel2.Visible = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(172, 12);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(254, 31);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "允许采集并上传交易数据";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(32, 20);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 27);
            this.label8.TabIndex = 0;
            this.label8.Text = "交易数据：";
            // 
            // Panel_Main_PrtRedirectSet
            // 
            this.Panel_Main_PrtRedirectSet.BackColor = System.Drawing.Color.White;
            this.Panel_Main_PrtRedirectSet.Controls.Add(this.BT_SavePrtRedirectType);
            this.Panel_Main_PrtRedirectSet.Controls.Add(this.LB_RedirectType);
            this.Panel_Main_PrtRedirectSet.Controls.Add(this.CB_RedirectType);
            this.Panel_Main_PrtRedirectSet.Controls.Add(this.CheckBox_PrtRedirect);
            this.Panel_Main_PrtRedirectSet.Controls.Add(this.label4);
            this.Panel_Main_PrtRedirectSet.Location = new System.Drawing.Point(162, 897);
            this.Panel_Main_PrtRedirectSet.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Panel_Main_PrtRedirectSet.Name = "Panel_Main_PrtRedirectSet";
            this.Panel_Main_PrtRedirectSet.Size = new System.Drawing.Size(707, 178);
            this.Panel_Main_PrtRedirectSet.TabIndex = 8;
            this.Panel_Main_PrtRedirectSet.Visible = false;
            // 
            // BT_SavePrtRedirectType
            // 
            this.BT_SavePrtRedirectType.BackColor = System.Drawing.Color.Transparent;
            this.BT_SavePrtRedirectType.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.保存;
            this.BT_SavePrtRedirectType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_SavePrtRedirectType.FlatAppearance.BorderSize = 0;
            this.BT_SavePrtRedirectType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SavePrtRedirectType.ForeColor = System.Drawing.Color.White;
            this.BT_SavePrtRedirectType.Location = new System.Drawing.Point(342, 52);
            this.BT_SavePrtRedirectType.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BT_SavePrtRedirectType.Name = "BT_SavePrtRedirectType";
            this.BT_SavePrtRedirectType.Size = new System.Drawing.Size(80, 32);
            this.BT_SavePrtRedirectType.TabIndex = 10;
            this.BT_SavePrtRedirectType.UseVisualStyleBackColor = false;
            this.BT_SavePrtRedirectType.Click += new System.EventHandler(this.BT_SavePrtRedirectType_Click);
            // 
            // LB_RedirectType
            // 
            this.LB_RedirectType.AutoSize = true;
            this.LB_RedirectType.Location = new System.Drawing.Point(27, 53);
            this.LB_RedirectType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_RedirectType.Name = "LB_RedirectType";
            this.LB_RedirectType.Size = new System.Drawing.Size(132, 27);
            this.LB_RedirectType.TabIndex = 1;
            this.LB_RedirectType.Text = "重定向类型：";
            // 
            // CB_RedirectType
            // 
            this.CB_RedirectType.BackColor = System.Drawing.Color.White;
            this.CB_RedirectType.FormattingEnabled = true;
            this.CB_RedirectType.Location = new System.Drawing.Point(172, 53);
            this.CB_RedirectType.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CB_RedirectType.Name = "CB_RedirectType";
            this.CB_RedirectType.Size = new System.Drawing.Size(151, 35);
            this.CB_RedirectType.TabIndex = 0;
            // 
            // CheckBox_PrtRedirect
            // 
            this.CheckBox_PrtRedirect.AutoSize = true;
            this.CheckBox_PrtRedirect.Location = new System.Drawing.Point(172, 17);
            this.CheckBox_PrtRedirect.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CheckBox_PrtRedirect.Name = "CheckBox_PrtRedirect";
            this.CheckBox_PrtRedirect.Size = new System.Drawing.Size(214, 31);
            this.CheckBox_PrtRedirect.TabIndex = 3;
            this.CheckBox_PrtRedirect.Text = "打开打印重定向功能";
            this.CheckBox_PrtRedirect.UseVisualStyleBackColor = true;
            this.CheckBox_PrtRedirect.CheckedChanged += new System.EventHandler(this.CheckBox_PrtRedirect_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 20);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 27);
            this.label4.TabIndex = 0;
            this.label4.Text = "打印重定向：";
            // 
            // MiniBox_SetUp_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(970, 918);
            this.Controls.Add(this.Panel_Main_PrtRedirectSet);
            this.Controls.Add(this.Panel_Main_DataAcqSet);
            this.Controls.Add(this.Panel_Main_HotKeySet);
            this.Controls.Add(this.Panel_Main_PrintSet);
            this.Controls.Add(this.Panel_Main);
            this.Controls.Add(this.Panel_TopHead);
            this.Controls.Add(this.Panel_LeftBack);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(0, 153, 204);
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(0, 153, 204);
            this.MinimizeBox = false;
            this.Name = "MiniBox_SetUp_Form";
            this.Opacity = 0.99D;
            this.Text = "收款盒子设置";
            this.Title = "收款盒子设置";
            this.TitleColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.Load += new System.EventHandler(this.MiniBox_SetUp_Form_Load);
            this.Shown += new System.EventHandler(this.MiniBox_SetUp_Form_Shown);
            this.Controls.SetChildIndex(this.Panel_LeftBack, 0);
            this.Controls.SetChildIndex(this.Panel_TopHead, 0);
            this.Controls.SetChildIndex(this.Panel_Main, 0);
            this.Controls.SetChildIndex(this.Panel_Main_PrintSet, 0);
            this.Controls.SetChildIndex(this.Panel_Main_HotKeySet, 0);
            this.Controls.SetChildIndex(this.Panel_Main_DataAcqSet, 0);
            this.Controls.SetChildIndex(this.Panel_Main_PrtRedirectSet, 0);
            this.Panel_TopHead.ResumeLayout(false);
            this.Panel_TopHead.PerformLayout();
            this.Panel_AuthSet.ResumeLayout(false);
            this.Panel_AuthSet.PerformLayout();
            this.Panel_BaseSet.ResumeLayout(false);
            this.Panel_BaseSet.PerformLayout();
            this.Panel_PaySet.ResumeLayout(false);
            this.Panel_PaySet.PerformLayout();
            this.Panel_LeftBack.ResumeLayout(false);
            this.Panel_DataAcqSet.ResumeLayout(false);
            this.Panel_DataAcqSet.PerformLayout();
            this.Panel_PrtRedirectSet.ResumeLayout(false);
            this.Panel_PrtRedirectSet.PerformLayout();
            this.Panel_HotKeySet.ResumeLayout(false);
            this.Panel_HotKeySet.PerformLayout();
            this.Panel_PrintSet.ResumeLayout(false);
            this.Panel_PrintSet.PerformLayout();
            this.Panel_Main.ResumeLayout(false);
            this.Panel_Main.PerformLayout();
            this.Panel_ScreenCapture.ResumeLayout(false);
            this.Panel_ScreenCapture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumUD_TimeSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dragPictureBox)).EndInit();
            this.Panel_Main_PrintSet.ResumeLayout(false);
            this.Panel_Main_PrintSet.PerformLayout();
            this.Panel_Main_HotKeySet.ResumeLayout(false);
            this.Panel_Main_HotKeySet.PerformLayout();
            this.Panel_Main_DataAcqSet.ResumeLayout(false);
            this.Panel_Main_DataAcqSet.PerformLayout();
            this.Panel_Main_PrtRedirectSet.ResumeLayout(false);
            this.Panel_Main_PrtRedirectSet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel Panel_TopHead;
        private System.Windows.Forms.Panel Panel_AuthSet;
        private System.Windows.Forms.Label LB_PanAuth;
        private System.Windows.Forms.Panel Panel_BaseSet;
        private System.Windows.Forms.Label LB_PanBase;
        private System.Windows.Forms.Panel Panel_PaySet;
        private System.Windows.Forms.Panel Panel_LeftBack;
        private System.Windows.Forms.Panel Panel_Main;
        private System.Windows.Forms.Label LB_PanPay;
        private System.Windows.Forms.Panel Panel_PrintSet;
        private System.Windows.Forms.Label LB_PanPrint;
        private System.Windows.Forms.Panel Panel_HotKeySet;
        private System.Windows.Forms.Label LB_PanHotKey;
        private System.Windows.Forms.RadioButton RadioBT_ScreenCapture;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox CheckBox_ScreenCapture;
        private System.Windows.Forms.Panel Panel_ScreenCapture;
        private System.Windows.Forms.RadioButton RadioBT_SerialPort;
        private System.Windows.Forms.PictureBox dragPictureBox;
        private System.Windows.Forms.Panel Panel_Main_PrintSet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LB_ShopID;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.Label LB_ScreenCapTimeSpan;
        private System.Windows.Forms.Label LB_TimeUnit;
        private System.Windows.Forms.NumericUpDown NumUD_TimeSpan;
        private System.Windows.Forms.Button BT_SaveTimeSpan;
        private System.Windows.Forms.Panel Panel_DataAcqSet;
        private System.Windows.Forms.Label LB_DataAcq;
        private System.Windows.Forms.Button BT_SetPrint;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox CheckBox_AuthRetCap;
        private System.Windows.Forms.Panel Panel_Main_HotKeySet;
        private System.Windows.Forms.Label LB_OpenHook;
        private System.Windows.Forms.TextBox TB_OpenHook;
        private System.Windows.Forms.TextBox TB_ScreenCapNO;
        private System.Windows.Forms.TextBox TB_MiniBoxLstTimPrt;
        private System.Windows.Forms.Label LB_MiniBoxLstTimPrt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button BT_SaveMiniBoxHotKey;
        private System.Windows.Forms.Panel Panel_Main_DataAcqSet;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox CheckBox_CloseHook;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button BT_LstCapData;
        private System.Windows.Forms.Panel Panel_PrtRedirectSet;
        private System.Windows.Forms.Label LB_PanPrtRedirect;
        private System.Windows.Forms.Panel Panel_Main_PrtRedirectSet;
        private System.Windows.Forms.CheckBox CheckBox_PrtRedirect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CB_RedirectType;
        private System.Windows.Forms.Label LB_RedirectType;
        private System.Windows.Forms.Button BT_SavePrtRedirectType;
        private System.Windows.Forms.TextBox TB_MiniBoxLstTimRedictPrt;
        private System.Windows.Forms.Label LB_MiniBoxLstTimRedictPrt;
        private System.Windows.Forms.TextBox TB_UpdateScrCapWhdl;
        private System.Windows.Forms.Label LB_UpdateScrCapWhdl;
        private System.Windows.Forms.Button BT_SetAutoRun;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BT_SetThirdSoftware;
        private System.Windows.Forms.Label label7;
    }
}
