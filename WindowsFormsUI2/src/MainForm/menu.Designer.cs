namespace WindowsFormsUI2.MainForm
{
    partial class menu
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(menu));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PB_AddMember = new System.Windows.Forms.PictureBox();
            this.PB_ComInfoManager = new System.Windows.Forms.PictureBox();
            this.PB_SystemInfo = new System.Windows.Forms.PictureBox();
            this.PB_TransDetailManager = new System.Windows.Forms.PictureBox();
            this.PB_EditPassword = new System.Windows.Forms.PictureBox();
            this.PB_TobaccoProduct = new System.Windows.Forms.PictureBox();
            this.PB_CommoditySplit = new System.Windows.Forms.PictureBox();
            this.PB_TobaccoLogistics = new System.Windows.Forms.PictureBox();
            this.PB_CommodityLost = new System.Windows.Forms.PictureBox();
            this.PB_TobaccoCheck = new System.Windows.Forms.PictureBox();
            this.PB_LogisticsReturn = new System.Windows.Forms.PictureBox();
            this.PB_CommodityCheck = new System.Windows.Forms.PictureBox();
            this.PB_LogiticsPurchanse = new System.Windows.Forms.PictureBox();
            this.PB_MemberPointsExchange = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_AddMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ComInfoManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_SystemInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TransDetailManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_EditPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TobaccoProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CommoditySplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TobaccoLogistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CommodityLost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TobaccoCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_LogisticsReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CommodityCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_LogiticsPurchanse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MemberPointsExchange)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.PB_AddMember, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.PB_ComInfoManager, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.PB_SystemInfo, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.PB_TransDetailManager, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.PB_EditPassword, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.PB_TobaccoProduct, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.PB_CommoditySplit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.PB_TobaccoLogistics, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.PB_CommodityLost, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.PB_TobaccoCheck, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.PB_LogisticsReturn, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.PB_CommodityCheck, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.PB_LogiticsPurchanse, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.PB_MemberPointsExchange, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(921, 751);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // PB_AddMember
            // 
            this.PB_AddMember.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_AddMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_AddMember.Image = global::WindowsFormsUI2.Properties.Resources.addMemberEnter;
            this.PB_AddMember.Location = new System.Drawing.Point(5, 563);
            this.PB_AddMember.Name = "PB_AddMember";
            this.PB_AddMember.Padding = new System.Windows.Forms.Padding(2);
            this.PB_AddMember.Size = new System.Drawing.Size(223, 180);
            this.PB_AddMember.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_AddMember.TabIndex = 14;
            this.PB_AddMember.TabStop = false;
            this.PB_AddMember.Click += new System.EventHandler(this.PB_AddMember_Click);
            this.PB_AddMember.MouseEnter += new System.EventHandler(this.PB_AddMember_MouseEnter);
            this.PB_AddMember.MouseLeave += new System.EventHandler(this.PB_AddMember_MouseLeave);
            // 
            // PB_ComInfoManager
            // 
            this.PB_ComInfoManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_ComInfoManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_ComInfoManager.Image = global::WindowsFormsUI2.Properties.Resources._1;
            this.PB_ComInfoManager.Location = new System.Drawing.Point(5, 5);
            this.PB_ComInfoManager.Name = "PB_ComInfoManager";
            this.PB_ComInfoManager.Padding = new System.Windows.Forms.Padding(2);
            this.PB_ComInfoManager.Size = new System.Drawing.Size(223, 180);
            this.PB_ComInfoManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_ComInfoManager.TabIndex = 1;
            this.PB_ComInfoManager.TabStop = false;
            this.PB_ComInfoManager.Click += new System.EventHandler(this.PB_ComInfoManager_Click);
            this.PB_ComInfoManager.MouseEnter += new System.EventHandler(this.PB_ComInfoManager_MouseEnter);
            this.PB_ComInfoManager.MouseLeave += new System.EventHandler(this.PB_ComInfoManager_MouseLeave);
            // 
            // PB_SystemInfo
            // 
            this.PB_SystemInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_SystemInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_SystemInfo.Image = global::WindowsFormsUI2.Properties.Resources._12;
            this.PB_SystemInfo.Location = new System.Drawing.Point(692, 377);
            this.PB_SystemInfo.Name = "PB_SystemInfo";
            this.PB_SystemInfo.Padding = new System.Windows.Forms.Padding(2);
            this.PB_SystemInfo.Size = new System.Drawing.Size(224, 180);
            this.PB_SystemInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_SystemInfo.TabIndex = 12;
            this.PB_SystemInfo.TabStop = false;
            this.PB_SystemInfo.Click += new System.EventHandler(this.PB_SystemInfo_Click);
            this.PB_SystemInfo.MouseEnter += new System.EventHandler(this.PB_SystemInfo_MouseEnter);
            this.PB_SystemInfo.MouseLeave += new System.EventHandler(this.PB_SystemInfo_MouseLeave);
            // 
            // PB_TransDetailManager
            // 
            this.PB_TransDetailManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_TransDetailManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_TransDetailManager.Image = global::WindowsFormsUI2.Properties.Resources._2;
            this.PB_TransDetailManager.Location = new System.Drawing.Point(234, 5);
            this.PB_TransDetailManager.Name = "PB_TransDetailManager";
            this.PB_TransDetailManager.Padding = new System.Windows.Forms.Padding(2);
            this.PB_TransDetailManager.Size = new System.Drawing.Size(223, 180);
            this.PB_TransDetailManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_TransDetailManager.TabIndex = 2;
            this.PB_TransDetailManager.TabStop = false;
            this.PB_TransDetailManager.Click += new System.EventHandler(this.PB_TransDetailManager_Click);
            this.PB_TransDetailManager.MouseEnter += new System.EventHandler(this.PB_TransDetailManager_MouseEnter);
            this.PB_TransDetailManager.MouseLeave += new System.EventHandler(this.PB_TransDetailManager_MouseLeave);
            // 
            // PB_EditPassword
            // 
            this.PB_EditPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_EditPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_EditPassword.Image = global::WindowsFormsUI2.Properties.Resources._11;
            this.PB_EditPassword.Location = new System.Drawing.Point(463, 377);
            this.PB_EditPassword.Name = "PB_EditPassword";
            this.PB_EditPassword.Padding = new System.Windows.Forms.Padding(2);
            this.PB_EditPassword.Size = new System.Drawing.Size(223, 180);
            this.PB_EditPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_EditPassword.TabIndex = 11;
            this.PB_EditPassword.TabStop = false;
            this.PB_EditPassword.Click += new System.EventHandler(this.PB_EditPassword_Click);
            this.PB_EditPassword.MouseEnter += new System.EventHandler(this.PB_EditPassword_MouseEnter);
            this.PB_EditPassword.MouseLeave += new System.EventHandler(this.PB_EditPassword_MouseLeave);
            // 
            // PB_TobaccoProduct
            // 
            this.PB_TobaccoProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_TobaccoProduct.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_TobaccoProduct.Image = global::WindowsFormsUI2.Properties.Resources._3;
            this.PB_TobaccoProduct.Location = new System.Drawing.Point(463, 5);
            this.PB_TobaccoProduct.Name = "PB_TobaccoProduct";
            this.PB_TobaccoProduct.Padding = new System.Windows.Forms.Padding(2);
            this.PB_TobaccoProduct.Size = new System.Drawing.Size(223, 180);
            this.PB_TobaccoProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_TobaccoProduct.TabIndex = 3;
            this.PB_TobaccoProduct.TabStop = false;
            this.PB_TobaccoProduct.Click += new System.EventHandler(this.PB_TobaccoProduct_Click);
            this.PB_TobaccoProduct.MouseEnter += new System.EventHandler(this.PB_TobaccoProduct_MouseEnter);
            this.PB_TobaccoProduct.MouseLeave += new System.EventHandler(this.PB_TobaccoProduct_MouseLeave);
            // 
            // PB_CommoditySplit
            // 
            this.PB_CommoditySplit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CommoditySplit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_CommoditySplit.Image = global::WindowsFormsUI2.Properties.Resources._10;
            this.PB_CommoditySplit.Location = new System.Drawing.Point(234, 377);
            this.PB_CommoditySplit.Name = "PB_CommoditySplit";
            this.PB_CommoditySplit.Padding = new System.Windows.Forms.Padding(2);
            this.PB_CommoditySplit.Size = new System.Drawing.Size(223, 180);
            this.PB_CommoditySplit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_CommoditySplit.TabIndex = 10;
            this.PB_CommoditySplit.TabStop = false;
            this.PB_CommoditySplit.Click += new System.EventHandler(this.PB_CommoditySplit_Click);
            this.PB_CommoditySplit.MouseEnter += new System.EventHandler(this.PB_CommoditySplit_MouseEnter);
            this.PB_CommoditySplit.MouseLeave += new System.EventHandler(this.PB_CommoditySplit_MouseLeave);
            // 
            // PB_TobaccoLogistics
            // 
            this.PB_TobaccoLogistics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_TobaccoLogistics.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_TobaccoLogistics.Image = global::WindowsFormsUI2.Properties.Resources._4;
            this.PB_TobaccoLogistics.Location = new System.Drawing.Point(692, 5);
            this.PB_TobaccoLogistics.Name = "PB_TobaccoLogistics";
            this.PB_TobaccoLogistics.Padding = new System.Windows.Forms.Padding(2);
            this.PB_TobaccoLogistics.Size = new System.Drawing.Size(224, 180);
            this.PB_TobaccoLogistics.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_TobaccoLogistics.TabIndex = 4;
            this.PB_TobaccoLogistics.TabStop = false;
            this.PB_TobaccoLogistics.Click += new System.EventHandler(this.PB_TobaccoLogistics_Click);
            this.PB_TobaccoLogistics.MouseEnter += new System.EventHandler(this.PB_TobaccoLogistics_MouseEnter);
            this.PB_TobaccoLogistics.MouseLeave += new System.EventHandler(this.PB_TobaccoLogistics_MouseLeave);
            // 
            // PB_CommodityLost
            // 
            this.PB_CommodityLost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CommodityLost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_CommodityLost.Image = global::WindowsFormsUI2.Properties.Resources._9;
            this.PB_CommodityLost.Location = new System.Drawing.Point(5, 377);
            this.PB_CommodityLost.Name = "PB_CommodityLost";
            this.PB_CommodityLost.Padding = new System.Windows.Forms.Padding(2);
            this.PB_CommodityLost.Size = new System.Drawing.Size(223, 180);
            this.PB_CommodityLost.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_CommodityLost.TabIndex = 9;
            this.PB_CommodityLost.TabStop = false;
            this.PB_CommodityLost.Click += new System.EventHandler(this.PB_CommodityLost_Click);
            this.PB_CommodityLost.MouseEnter += new System.EventHandler(this.PB_CommodityLost_MouseEnter);
            this.PB_CommodityLost.MouseLeave += new System.EventHandler(this.PB_CommodityLost_MouseLeave);
            // 
            // PB_TobaccoCheck
            // 
            this.PB_TobaccoCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_TobaccoCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_TobaccoCheck.Image = global::WindowsFormsUI2.Properties.Resources._5;
            this.PB_TobaccoCheck.Location = new System.Drawing.Point(5, 191);
            this.PB_TobaccoCheck.Name = "PB_TobaccoCheck";
            this.PB_TobaccoCheck.Padding = new System.Windows.Forms.Padding(2);
            this.PB_TobaccoCheck.Size = new System.Drawing.Size(223, 180);
            this.PB_TobaccoCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_TobaccoCheck.TabIndex = 5;
            this.PB_TobaccoCheck.TabStop = false;
            this.PB_TobaccoCheck.Click += new System.EventHandler(this.PB_TobaccoCheck_Click);
            this.PB_TobaccoCheck.MouseEnter += new System.EventHandler(this.PB_TobaccoCheck_MouseEnter);
            this.PB_TobaccoCheck.MouseLeave += new System.EventHandler(this.PB_TobaccoCheck_MouseLeave);
            // 
            // PB_LogisticsReturn
            // 
            this.PB_LogisticsReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_LogisticsReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_LogisticsReturn.Image = global::WindowsFormsUI2.Properties.Resources._8;
            this.PB_LogisticsReturn.Location = new System.Drawing.Point(692, 191);
            this.PB_LogisticsReturn.Name = "PB_LogisticsReturn";
            this.PB_LogisticsReturn.Padding = new System.Windows.Forms.Padding(2);
            this.PB_LogisticsReturn.Size = new System.Drawing.Size(224, 180);
            this.PB_LogisticsReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_LogisticsReturn.TabIndex = 8;
            this.PB_LogisticsReturn.TabStop = false;
            this.PB_LogisticsReturn.Click += new System.EventHandler(this.PB_LogisticsReturn_Click);
            this.PB_LogisticsReturn.MouseEnter += new System.EventHandler(this.PB_LogisticsReturn_MouseEnter);
            this.PB_LogisticsReturn.MouseLeave += new System.EventHandler(this.PB_LogisticsReturn_MouseLeave);
            // 
            // PB_CommodityCheck
            // 
            this.PB_CommodityCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CommodityCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_CommodityCheck.Image = global::WindowsFormsUI2.Properties.Resources._6;
            this.PB_CommodityCheck.Location = new System.Drawing.Point(234, 191);
            this.PB_CommodityCheck.Name = "PB_CommodityCheck";
            this.PB_CommodityCheck.Padding = new System.Windows.Forms.Padding(2);
            this.PB_CommodityCheck.Size = new System.Drawing.Size(223, 180);
            this.PB_CommodityCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_CommodityCheck.TabIndex = 6;
            this.PB_CommodityCheck.TabStop = false;
            this.PB_CommodityCheck.Click += new System.EventHandler(this.PB_CommodityCheck_Click);
            this.PB_CommodityCheck.MouseEnter += new System.EventHandler(this.PB_CommodityCheck_MouseEnter);
            this.PB_CommodityCheck.MouseLeave += new System.EventHandler(this.PB_CommodityCheck_MouseLeave);
            // 
            // PB_LogiticsPurchanse
            // 
            this.PB_LogiticsPurchanse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_LogiticsPurchanse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_LogiticsPurchanse.Image = global::WindowsFormsUI2.Properties.Resources._7;
            this.PB_LogiticsPurchanse.Location = new System.Drawing.Point(463, 191);
            this.PB_LogiticsPurchanse.Name = "PB_LogiticsPurchanse";
            this.PB_LogiticsPurchanse.Padding = new System.Windows.Forms.Padding(2);
            this.PB_LogiticsPurchanse.Size = new System.Drawing.Size(223, 180);
            this.PB_LogiticsPurchanse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_LogiticsPurchanse.TabIndex = 7;
            this.PB_LogiticsPurchanse.TabStop = false;
            this.PB_LogiticsPurchanse.Click += new System.EventHandler(this.PB_LogiticsPurchanse_Click);
            this.PB_LogiticsPurchanse.MouseEnter += new System.EventHandler(this.PB_LogiticsPurchanse_MouseEnter);
            this.PB_LogiticsPurchanse.MouseLeave += new System.EventHandler(this.PB_LogiticsPurchanse_MouseLeave);
            // 
            // PB_MemberPointsExchange
            // 
            this.PB_MemberPointsExchange.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_MemberPointsExchange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_MemberPointsExchange.Image = global::WindowsFormsUI2.Properties.Resources._131;
            this.PB_MemberPointsExchange.Location = new System.Drawing.Point(234, 563);
            this.PB_MemberPointsExchange.Name = "PB_MemberPointsExchange";
            this.PB_MemberPointsExchange.Padding = new System.Windows.Forms.Padding(2);
            this.PB_MemberPointsExchange.Size = new System.Drawing.Size(223, 180);
            this.PB_MemberPointsExchange.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_MemberPointsExchange.TabIndex = 13;
            this.PB_MemberPointsExchange.TabStop = false;
            this.PB_MemberPointsExchange.Click += new System.EventHandler(this.PB_MemberPointsExchange_Click);
            this.PB_MemberPointsExchange.MouseEnter += new System.EventHandler(this.PB_MemberPointsExchange_MouseEnter);
            this.PB_MemberPointsExchange.MouseLeave += new System.EventHandler(this.PB_MemberPointsExchange_MouseLeave);
            // 
            // menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(921, 751);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "menu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统菜单中心";
            this.Load += new System.EventHandler(this.menu_Load);
            this.ResizeEnd += new System.EventHandler(this.menu_ResizeEnd);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.menu_PreviewKeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_AddMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ComInfoManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_SystemInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TransDetailManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_EditPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TobaccoProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CommoditySplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TobaccoLogistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CommodityLost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TobaccoCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_LogisticsReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CommodityCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_LogiticsPurchanse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MemberPointsExchange)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox PB_ComInfoManager;
        private System.Windows.Forms.PictureBox PB_CommoditySplit;
        private System.Windows.Forms.PictureBox PB_EditPassword;
        private System.Windows.Forms.PictureBox PB_SystemInfo;
        private System.Windows.Forms.PictureBox PB_TransDetailManager;
        private System.Windows.Forms.PictureBox PB_TobaccoProduct;
        private System.Windows.Forms.PictureBox PB_TobaccoLogistics;
        private System.Windows.Forms.PictureBox PB_TobaccoCheck;
        private System.Windows.Forms.PictureBox PB_CommodityCheck;
        private System.Windows.Forms.PictureBox PB_LogiticsPurchanse;
        private System.Windows.Forms.PictureBox PB_LogisticsReturn;
        private System.Windows.Forms.PictureBox PB_CommodityLost;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox PB_MemberPointsExchange;
        private System.Windows.Forms.PictureBox PB_AddMember;
    }
}
