namespace WindowsFormsUI2.CommodityForm.TobaccoLogistics
{
    partial class TobaccoLogistics_Form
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

        #region 项目设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_FindCom = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.CB_Status = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TB_OrderNo = new System.Windows.Forms.TextBox();
            this.TP_EndTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.TP_BeginTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.LB_PageExplain = new System.Windows.Forms.Label();
            this.LB_RecordExplain = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TB_CurrentPage = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CB_PageSize = new System.Windows.Forms.ComboBox();
            this.BT_JumpPage = new System.Windows.Forms.Button();
            this.BT_LastPage = new System.Windows.Forms.Button();
            this.BT_NextPage = new System.Windows.Forms.Button();
            this.BT_PreviousPage = new System.Windows.Forms.Button();
            this.BT_FirstPage = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.返回;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(11, 59);
            this.BT_Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 1;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // BT_FindCom
            // 
            this.BT_FindCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_FindCom.BackColor = System.Drawing.Color.Transparent;
            this.BT_FindCom.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.查询;
            this.BT_FindCom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_FindCom.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BT_FindCom.FlatAppearance.BorderSize = 0;
            this.BT_FindCom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_FindCom.ForeColor = System.Drawing.Color.White;
            this.BT_FindCom.Location = new System.Drawing.Point(902, 64);
            this.BT_FindCom.Margin = new System.Windows.Forms.Padding(2);
            this.BT_FindCom.Name = "BT_FindCom";
            this.BT_FindCom.Size = new System.Drawing.Size(126, 47);
            this.BT_FindCom.TabIndex = 6;
            this.BT_FindCom.UseVisualStyleBackColor = false;
            this.BT_FindCom.Click += new System.EventHandler(this.BT_FindCom_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(733, 50);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 27);
            this.label2.TabIndex = 17;
            this.label2.Text = "状态：";
            // 
            // CB_Status
            // 
            this.CB_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_Status.BackColor = System.Drawing.Color.White;
            this.CB_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Status.FormattingEnabled = true;
            this.CB_Status.Location = new System.Drawing.Point(733, 76);
            this.CB_Status.Margin = new System.Windows.Forms.Padding(2);
            this.CB_Status.Name = "CB_Status";
            this.CB_Status.Size = new System.Drawing.Size(140, 35);
            this.CB_Status.TabIndex = 18;
            this.CB_Status.DropDown += new System.EventHandler(this.CB_Status_DropDown);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(531, 50);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 27);
            this.label4.TabIndex = 25;
            this.label4.Text = "物流订单号：";
            this.label4.Visible = false;
            // 
            // TB_OrderNo
            // 
            this.TB_OrderNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_OrderNo.BackColor = System.Drawing.Color.White;
            this.TB_OrderNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TB_OrderNo.Location = new System.Drawing.Point(531, 76);
            this.TB_OrderNo.Margin = new System.Windows.Forms.Padding(2);
            this.TB_OrderNo.MaxLength = 32;
            this.TB_OrderNo.Name = "TB_OrderNo";
            this.TB_OrderNo.Size = new System.Drawing.Size(196, 34);
            this.TB_OrderNo.TabIndex = 26;
            this.TB_OrderNo.Visible = false;
            this.TB_OrderNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_OrderNo_KeyDown);
            // 
            // TP_EndTime
            // 
            this.TP_EndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TP_EndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.TP_EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TP_EndTime.Location = new System.Drawing.Point(348, 76);
            this.TP_EndTime.Margin = new System.Windows.Forms.Padding(2);
            this.TP_EndTime.Name = "TP_EndTime";
            this.TP_EndTime.Size = new System.Drawing.Size(176, 34);
            this.TP_EndTime.TabIndex = 27;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(316, 79);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 27);
            this.label3.TabIndex = 28;
            this.label3.Text = "--";
            // 
            // TP_BeginTime
            // 
            this.TP_BeginTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TP_BeginTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.TP_BeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TP_BeginTime.Location = new System.Drawing.Point(137, 76);
            this.TP_BeginTime.Margin = new System.Windows.Forms.Padding(2);
            this.TP_BeginTime.Name = "TP_BeginTime";
            this.TP_BeginTime.Size = new System.Drawing.Size(176, 34);
            this.TP_BeginTime.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(136, 50);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 27);
            this.label1.TabIndex = 30;
            this.label1.Text = "起止时间段：";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(10, 112);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1012, 525);
            this.dataGridView1.TabIndex = 31;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // LB_PageExplain
            // 
            this.LB_PageExplain.AutoSize = true;
            this.LB_PageExplain.Location = new System.Drawing.Point(504, 649);
            this.LB_PageExplain.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_PageExplain.Name = "LB_PageExplain";
            this.LB_PageExplain.Size = new System.Drawing.Size(88, 27);
            this.LB_PageExplain.TabIndex = 93;
            this.LB_PageExplain.Text = "共500页";
            // 
            // LB_RecordExplain
            // 
            this.LB_RecordExplain.AutoSize = true;
            this.LB_RecordExplain.Location = new System.Drawing.Point(598, 649);
            this.LB_RecordExplain.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LB_RecordExplain.Name = "LB_RecordExplain";
            this.LB_RecordExplain.Size = new System.Drawing.Size(268, 27);
            this.LB_RecordExplain.TabIndex = 92;
            this.LB_RecordExplain.Text = "显示1到20，共10000条记录";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(392, 649);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 27);
            this.label5.TabIndex = 91;
            this.label5.Text = "页";
            // 
            // TB_CurrentPage
            // 
            this.TB_CurrentPage.BackColor = System.Drawing.Color.White;
            this.TB_CurrentPage.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TB_CurrentPage.Location = new System.Drawing.Point(327, 642);
            this.TB_CurrentPage.Margin = new System.Windows.Forms.Padding(2);
            this.TB_CurrentPage.MaxLength = 7;
            this.TB_CurrentPage.Name = "TB_CurrentPage";
            this.TB_CurrentPage.Size = new System.Drawing.Size(57, 34);
            this.TB_CurrentPage.TabIndex = 88;
            this.TB_CurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_CurrentPage_KeyDown);
            this.TB_CurrentPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_CurrentPage_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(301, 649);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 27);
            this.label8.TabIndex = 90;
            this.label8.Text = "第";
            // 
            // CB_PageSize
            // 
            this.CB_PageSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(130)))), ((int)(((byte)(250)))));
            this.CB_PageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PageSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB_PageSize.ForeColor = System.Drawing.Color.White;
            this.CB_PageSize.FormattingEnabled = true;
            this.CB_PageSize.Location = new System.Drawing.Point(12, 642);
            this.CB_PageSize.Margin = new System.Windows.Forms.Padding(2);
            this.CB_PageSize.Name = "CB_PageSize";
            this.CB_PageSize.Size = new System.Drawing.Size(62, 35);
            this.CB_PageSize.TabIndex = 83;
            this.CB_PageSize.SelectedIndexChanged += new System.EventHandler(this.CB_PageSize_SelectedIndexChanged);
            // 
            // BT_JumpPage
            // 
            this.BT_JumpPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_JumpPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.跳转;
            this.BT_JumpPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_JumpPage.FlatAppearance.BorderSize = 0;
            this.BT_JumpPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_JumpPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_JumpPage.ForeColor = System.Drawing.Color.White;
            this.BT_JumpPage.Location = new System.Drawing.Point(421, 642);
            this.BT_JumpPage.Margin = new System.Windows.Forms.Padding(2);
            this.BT_JumpPage.Name = "BT_JumpPage";
            this.BT_JumpPage.Size = new System.Drawing.Size(78, 38);
            this.BT_JumpPage.TabIndex = 89;
            this.BT_JumpPage.UseVisualStyleBackColor = false;
            this.BT_JumpPage.Click += new System.EventHandler(this.BT_JumpPage_Click);
            // 
            // BT_LastPage
            // 
            this.BT_LastPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_LastPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.最后页;
            this.BT_LastPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_LastPage.FlatAppearance.BorderSize = 0;
            this.BT_LastPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_LastPage.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_LastPage.ForeColor = System.Drawing.Color.White;
            this.BT_LastPage.Location = new System.Drawing.Point(255, 642);
            this.BT_LastPage.Margin = new System.Windows.Forms.Padding(2);
            this.BT_LastPage.Name = "BT_LastPage";
            this.BT_LastPage.Size = new System.Drawing.Size(38, 38);
            this.BT_LastPage.TabIndex = 87;
            this.BT_LastPage.UseVisualStyleBackColor = false;
            this.BT_LastPage.Click += new System.EventHandler(this.BT_LastPage_Click);
            // 
            // BT_NextPage
            // 
            this.BT_NextPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_NextPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.下一页;
            this.BT_NextPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_NextPage.FlatAppearance.BorderSize = 0;
            this.BT_NextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_NextPage.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_NextPage.ForeColor = System.Drawing.Color.White;
            this.BT_NextPage.Location = new System.Drawing.Point(202, 642);
            this.BT_NextPage.Margin = new System.Windows.Forms.Padding(2);
            this.BT_NextPage.Name = "BT_NextPage";
            this.BT_NextPage.Size = new System.Drawing.Size(38, 38);
            this.BT_NextPage.TabIndex = 86;
            this.BT_NextPage.UseVisualStyleBackColor = false;
            this.BT_NextPage.Click += new System.EventHandler(this.BT_NextPage_Click);
            // 
            // BT_PreviousPage
            // 
            this.BT_PreviousPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_PreviousPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.上一页;
            this.BT_PreviousPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_PreviousPage.FlatAppearance.BorderSize = 0;
            this.BT_PreviousPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_PreviousPage.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_PreviousPage.ForeColor = System.Drawing.Color.White;
            this.BT_PreviousPage.Location = new System.Drawing.Point(148, 642);
            this.BT_PreviousPage.Margin = new System.Windows.Forms.Padding(2);
            this.BT_PreviousPage.Name = "BT_PreviousPage";
            this.BT_PreviousPage.Size = new System.Drawing.Size(38, 38);
            this.BT_PreviousPage.TabIndex = 85;
            this.BT_PreviousPage.UseVisualStyleBackColor = false;
            this.BT_PreviousPage.Click += new System.EventHandler(this.BT_PreviousPage_Click);
            // 
            // BT_FirstPage
            // 
            this.BT_FirstPage.BackColor = System.Drawing.Color.Transparent;
            this.BT_FirstPage.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.最前页;
            this.BT_FirstPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_FirstPage.FlatAppearance.BorderSize = 0;
            this.BT_FirstPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_FirstPage.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_FirstPage.ForeColor = System.Drawing.Color.White;
            this.BT_FirstPage.Location = new System.Drawing.Point(88, 642);
            this.BT_FirstPage.Margin = new System.Windows.Forms.Padding(2);
            this.BT_FirstPage.Name = "BT_FirstPage";
            this.BT_FirstPage.Size = new System.Drawing.Size(38, 38);
            this.BT_FirstPage.TabIndex = 84;
            this.BT_FirstPage.UseVisualStyleBackColor = false;
            this.BT_FirstPage.Click += new System.EventHandler(this.BT_FirstPage_Click);
            // 
            // TobaccoLogistics_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1032, 765);
            this.Controls.Add(this.LB_PageExplain);
            this.Controls.Add(this.BT_JumpPage);
            this.Controls.Add(this.LB_RecordExplain);
            this.Controls.Add(this.BT_LastPage);
            this.Controls.Add(this.BT_NextPage);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TB_CurrentPage);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.BT_PreviousPage);
            this.Controls.Add(this.CB_PageSize);
            this.Controls.Add(this.BT_FirstPage);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TP_BeginTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TP_EndTime);
            this.Controls.Add(this.TB_OrderNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CB_Status);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BT_FindCom);
            this.Controls.Add(this.BT_Cancel);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimizeBox = false;
            this.Name = "TobaccoLogistics_Form";
            this.Text = "烟草物流单";
            this.Title = "烟草物流单";
            this.TopMost = false;
            this.Load += new System.EventHandler(this.TobaccoLogistics_Form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TobaccoLogistics_Form_KeyDown);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.Controls.SetChildIndex(this.BT_FindCom, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.CB_Status, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.TB_OrderNo, 0);
            this.Controls.SetChildIndex(this.TP_EndTime, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.TP_BeginTime, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.BT_FirstPage, 0);
            this.Controls.SetChildIndex(this.CB_PageSize, 0);
            this.Controls.SetChildIndex(this.BT_PreviousPage, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.TB_CurrentPage, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.BT_NextPage, 0);
            this.Controls.SetChildIndex(this.BT_LastPage, 0);
            this.Controls.SetChildIndex(this.LB_RecordExplain, 0);
            this.Controls.SetChildIndex(this.BT_JumpPage, 0);
            this.Controls.SetChildIndex(this.LB_PageExplain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_FindCom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CB_Status;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TB_OrderNo;
        private System.Windows.Forms.DateTimePicker TP_EndTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker TP_BeginTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label LB_PageExplain;
        private System.Windows.Forms.Button BT_JumpPage;
        private System.Windows.Forms.Label LB_RecordExplain;
        private System.Windows.Forms.Button BT_LastPage;
        private System.Windows.Forms.Button BT_NextPage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TB_CurrentPage;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button BT_PreviousPage;
        private System.Windows.Forms.ComboBox CB_PageSize;
        private System.Windows.Forms.Button BT_FirstPage;
    }
}
