/*
 * Declares and lays out the panel: four flat buttons of 215×60 stacked at the same x (collect,
 * transaction management, settings, exit) and four hidden labels holding session identifiers. It
 * also sets up a borderless, topmost window that stays out of the taskbar.
 */
namespace WindowsFormsUI2.MiniBoxForm
{
    partial class MiniBox_Body_Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each of the four buttons is recolored by SetInterfaceStyle when the style type is "1" or
        /// "2", and DoubleBuffer also double buffers each one, because its runtime type name is
        /// exactly Button.
        /// </summary>
        private System.Windows.Forms.Button BT_Collection;
        private System.Windows.Forms.Button BT_TranscationManager;
        private System.Windows.Forms.Button BT_Exit;
        /// <summary>
        /// These four labels stay hidden. The constructor writes session identifiers into their
        /// Text, and the transaction and settings handlers read them back as arguments to the
        /// dialogs they open.
        /// </summary>
        private System.Windows.Forms.Label LB_ShopID;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.Button BT_MiniParSet;
        private System.Windows.Forms.Label LB_CashClientID;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing shown here ever assigns components, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether disposing is true or false, after any owned components have been
            // released.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.BT_Collection = new System.Windows.Forms.Button();
            this.BT_TranscationManager = new System.Windows.Forms.Button();
            this.BT_Exit = new System.Windows.Forms.Button();
            this.LB_ShopID = new System.Windows.Forms.Label();
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.BT_MiniParSet = new System.Windows.Forms.Button();
            this.LB_CashClientID = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BT_Collection
            // 
            this.BT_Collection.BackColor = System.Drawing.Color.DarkOrange;
            this.BT_Collection.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_Collection.FlatAppearance.BorderSize = 0;
            this.BT_Collection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Collection.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Collection.ForeColor = System.Drawing.Color.White;
            this.BT_Collection.Location = new System.Drawing.Point(34, 27);
            this.BT_Collection.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.BT_Collection.Name = "BT_Collection";
            this.BT_Collection.Size = new System.Drawing.Size(215, 60);
            this.BT_Collection.TabIndex = 0;
            this.BT_Collection.Text = "收款";
            this.BT_Collection.UseVisualStyleBackColor = false;
            this.BT_Collection.Click += new System.EventHandler(this.BT_Collection_Click);
            // 
            // BT_TranscationManager
            // 
            this.BT_TranscationManager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(72)))), ((int)(((byte)(86)))));
            this.BT_TranscationManager.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_TranscationManager.FlatAppearance.BorderSize = 0;
            this.BT_TranscationManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_TranscationManager.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_TranscationManager.ForeColor = System.Drawing.Color.White;
            this.BT_TranscationManager.Location = new System.Drawing.Point(34, 110);
            this.BT_TranscationManager.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.BT_TranscationManager.Name = "BT_TranscationManager";
            this.BT_TranscationManager.Size = new System.Drawing.Size(215, 60);
            this.BT_TranscationManager.TabIndex = 1;
            this.BT_TranscationManager.Text = "交易管理";
            this.BT_TranscationManager.UseVisualStyleBackColor = false;
            this.BT_TranscationManager.Click += new System.EventHandler(this.BT_TranscationManager_Click);
            // 
            // BT_Exit
            // 
            this.BT_Exit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.BT_Exit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_Exit.FlatAppearance.BorderSize = 0;
            this.BT_Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Exit.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Exit.ForeColor = System.Drawing.Color.Black;
            this.BT_Exit.Location = new System.Drawing.Point(34, 276);
            this.BT_Exit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.BT_Exit.Name = "BT_Exit";
            this.BT_Exit.Size = new System.Drawing.Size(215, 60);
            this.BT_Exit.TabIndex = 2;
            this.BT_Exit.Text = "退出";
            this.BT_Exit.UseVisualStyleBackColor = false;
            this.BT_Exit.Click += new System.EventHandler(this.BT_Exit_Click);
            // 
            // LB_ShopID
            // 
            this.LB_ShopID.AutoSize = true;
            this.LB_ShopID.Location = new System.Drawing.Point(18, 49);
            this.LB_ShopID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LB_ShopID.Name = "LB_ShopID";
            this.LB_ShopID.Size = new System.Drawing.Size(71, 18);
            this.LB_ShopID.TabIndex = 11;
            this.LB_ShopID.Text = " shopid";
            this.LB_ShopID.Visible = false;
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(18, 13);
            this.LB_AccountID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(89, 18);
            this.LB_AccountID.TabIndex = 9;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Location = new System.Drawing.Point(18, 31);
            this.LB_UserLoginName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(125, 18);
            this.LB_UserLoginName.TabIndex = 10;
            this.LB_UserLoginName.Text = "userloginname";
            this.LB_UserLoginName.Visible = false;
            // 
            // BT_MiniParSet
            // 
            this.BT_MiniParSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(112)))), ((int)(((byte)(175)))));
            this.BT_MiniParSet.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_MiniParSet.FlatAppearance.BorderSize = 0;
            this.BT_MiniParSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_MiniParSet.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_MiniParSet.ForeColor = System.Drawing.Color.White;
            this.BT_MiniParSet.Location = new System.Drawing.Point(34, 193);
            this.BT_MiniParSet.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.BT_MiniParSet.Name = "BT_MiniParSet";
            this.BT_MiniParSet.Size = new System.Drawing.Size(215, 60);
            this.BT_MiniParSet.TabIndex = 12;
            this.BT_MiniParSet.Text = "设置";
            this.BT_MiniParSet.UseVisualStyleBackColor = false;
            this.BT_MiniParSet.Click += new System.EventHandler(this.BT_MiniParSet_Click);
            // 
            // LB_CashClientID
            // 
            this.LB_CashClientID.AutoSize = true;
            this.LB_CashClientID.Location = new System.Drawing.Point(4, 67);
            this.LB_CashClientID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LB_CashClientID.Name = "LB_CashClientID";
            this.LB_CashClientID.Size = new System.Drawing.Size(116, 18);
            this.LB_CashClientID.TabIndex = 122;
            this.LB_CashClientID.Text = "cashclientid";
            this.LB_CashClientID.Visible = false;
            // 
            // MiniBox_Body_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.ClientSize = new System.Drawing.Size(284, 361);
            this.Controls.Add(this.BT_MiniParSet);
            this.Controls.Add(this.BT_Exit);
            this.Controls.Add(this.BT_TranscationManager);
            this.Controls.Add(this.BT_Collection);
            this.Controls.Add(this.LB_ShopID);
            this.Controls.Add(this.LB_AccountID);
            this.Controls.Add(this.LB_UserLoginName);
            this.Controls.Add(this.LB_CashClientID);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "MiniBox_Body_Form";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MiniBox_Body_Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
