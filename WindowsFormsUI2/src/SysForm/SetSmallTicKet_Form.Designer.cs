namespace WindowsFormsUI2.SysForm
{
    partial class SetSmallTicKet_Form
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.BT_Save = new System.Windows.Forms.Button();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.LB_UserLoginName = new System.Windows.Forms.Label();
            this.LB_AccountID = new System.Windows.Forms.Label();
            this.TB_CustomData1 = new System.Windows.Forms.TextBox();
            this.TB_CustomData2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_CustomData3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CB_PrintDialog = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CB_PageSetupDialog = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CB_PrintPreviewDialog = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.CB_IfPrint = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CB_List_Printers = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.TB_printNumber = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(101, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 27);
            this.label1.TabIndex = 67;
            this.label1.Text = "自定义打印内容1：";
            // 
            // BT_Save
            // 
            this.BT_Save.BackColor = System.Drawing.Color.Transparent;
            this.BT_Save.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.保存;
            this.BT_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Save.FlatAppearance.BorderSize = 0;
            this.BT_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Save.ForeColor = System.Drawing.Color.White;
            this.BT_Save.Location = new System.Drawing.Point(208, 441);
            this.BT_Save.Name = "BT_Save";
            this.BT_Save.Size = new System.Drawing.Size(126, 47);
            this.BT_Save.TabIndex = 62;
            this.BT_Save.UseVisualStyleBackColor = false;
            this.BT_Save.Click += new System.EventHandler(this.BT_Save_Click);
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(159)))), ((int)(((byte)(135)))));
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.返回;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(349, 441);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 63;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // LB_UserLoginName
            // 
            this.LB_UserLoginName.AutoSize = true;
            this.LB_UserLoginName.Location = new System.Drawing.Point(7, 63);
            this.LB_UserLoginName.Name = "LB_UserLoginName";
            this.LB_UserLoginName.Size = new System.Drawing.Size(153, 27);
            this.LB_UserLoginName.TabIndex = 65;
            this.LB_UserLoginName.Text = "userloginname";
            this.LB_UserLoginName.Visible = false;
            // 
            // LB_AccountID
            // 
            this.LB_AccountID.AutoSize = true;
            this.LB_AccountID.Location = new System.Drawing.Point(7, 43);
            this.LB_AccountID.Name = "LB_AccountID";
            this.LB_AccountID.Size = new System.Drawing.Size(105, 27);
            this.LB_AccountID.TabIndex = 64;
            this.LB_AccountID.Text = "accountid";
            this.LB_AccountID.Visible = false;
            // 
            // TB_CustomData1
            // 
            this.TB_CustomData1.BackColor = System.Drawing.Color.White;
            this.TB_CustomData1.Location = new System.Drawing.Point(307, 137);
            this.TB_CustomData1.MaxLength = 250;
            this.TB_CustomData1.Name = "TB_CustomData1";
            this.TB_CustomData1.Size = new System.Drawing.Size(272, 34);
            this.TB_CustomData1.TabIndex = 68;
            // 
            // TB_CustomData2
            // 
            this.TB_CustomData2.BackColor = System.Drawing.Color.White;
            this.TB_CustomData2.Location = new System.Drawing.Point(307, 176);
            this.TB_CustomData2.MaxLength = 250;
            this.TB_CustomData2.Name = "TB_CustomData2";
            this.TB_CustomData2.Size = new System.Drawing.Size(272, 34);
            this.TB_CustomData2.TabIndex = 70;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(101, 183);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(184, 27);
            this.label2.TabIndex = 69;
            this.label2.Text = "自定义打印内容2：";
            // 
            // TB_CustomData3
            // 
            this.TB_CustomData3.BackColor = System.Drawing.Color.White;
            this.TB_CustomData3.Location = new System.Drawing.Point(307, 215);
            this.TB_CustomData3.MaxLength = 250;
            this.TB_CustomData3.Name = "TB_CustomData3";
            this.TB_CustomData3.Size = new System.Drawing.Size(272, 34);
            this.TB_CustomData3.TabIndex = 72;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(101, 222);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 27);
            this.label3.TabIndex = 71;
            this.label3.Text = "自定义打印内容3：";
            // 
            // CB_PrintDialog
            // 
            this.CB_PrintDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_PrintDialog.BackColor = System.Drawing.Color.White;
            this.CB_PrintDialog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PrintDialog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_PrintDialog.FormattingEnabled = true;
            this.CB_PrintDialog.Location = new System.Drawing.Point(307, 254);
            this.CB_PrintDialog.Name = "CB_PrintDialog";
            this.CB_PrintDialog.Size = new System.Drawing.Size(151, 35);
            this.CB_PrintDialog.TabIndex = 73;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(153, 261);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 27);
            this.label4.TabIndex = 74;
            this.label4.Text = "打印机设置：";
            // 
            // CB_PageSetupDialog
            // 
            this.CB_PageSetupDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_PageSetupDialog.BackColor = System.Drawing.Color.White;
            this.CB_PageSetupDialog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PageSetupDialog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_PageSetupDialog.FormattingEnabled = true;
            this.CB_PageSetupDialog.Location = new System.Drawing.Point(307, 294);
            this.CB_PageSetupDialog.Name = "CB_PageSetupDialog";
            this.CB_PageSetupDialog.Size = new System.Drawing.Size(151, 35);
            this.CB_PageSetupDialog.TabIndex = 75;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(133, 300);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 27);
            this.label5.TabIndex = 76;
            this.label5.Text = "打印页面设置：";
            // 
            // CB_PrintPreviewDialog
            // 
            this.CB_PrintPreviewDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_PrintPreviewDialog.BackColor = System.Drawing.Color.White;
            this.CB_PrintPreviewDialog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PrintPreviewDialog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_PrintPreviewDialog.FormattingEnabled = true;
            this.CB_PrintPreviewDialog.Location = new System.Drawing.Point(307, 334);
            this.CB_PrintPreviewDialog.Name = "CB_PrintPreviewDialog";
            this.CB_PrintPreviewDialog.Size = new System.Drawing.Size(151, 35);
            this.CB_PrintPreviewDialog.TabIndex = 77;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(173, 339);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 27);
            this.label6.TabIndex = 78;
            this.label6.Text = "打印预览：";
            // 
            // CB_IfPrint
            // 
            this.CB_IfPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_IfPrint.BackColor = System.Drawing.Color.White;
            this.CB_IfPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_IfPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_IfPrint.FormattingEnabled = true;
            this.CB_IfPrint.Location = new System.Drawing.Point(307, 57);
            this.CB_IfPrint.Name = "CB_IfPrint";
            this.CB_IfPrint.Size = new System.Drawing.Size(151, 35);
            this.CB_IfPrint.TabIndex = 79;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(133, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(152, 27);
            this.label7.TabIndex = 80;
            this.label7.Text = "是否打印小票：";
            // 
            // CB_List_Printers
            // 
            this.CB_List_Printers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_List_Printers.BackColor = System.Drawing.Color.White;
            this.CB_List_Printers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_List_Printers.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_List_Printers.FormattingEnabled = true;
            this.CB_List_Printers.Location = new System.Drawing.Point(307, 97);
            this.CB_List_Printers.Name = "CB_List_Printers";
            this.CB_List_Printers.Size = new System.Drawing.Size(272, 35);
            this.CB_List_Printers.TabIndex = 81;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(153, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(132, 27);
            this.label8.TabIndex = 82;
            this.label8.Text = "指定打印机：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(133, 378);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(152, 27);
            this.label9.TabIndex = 83;
            this.label9.Text = "打印小票份数：";
            // 
            // TB_printNumber
            // 
            this.TB_printNumber.BackColor = System.Drawing.Color.White;
            this.TB_printNumber.Location = new System.Drawing.Point(307, 375);
            this.TB_printNumber.MaxLength = 2;
            this.TB_printNumber.Name = "TB_printNumber";
            this.TB_printNumber.Size = new System.Drawing.Size(86, 34);
            this.TB_printNumber.TabIndex = 84;
            this.TB_printNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_printNumber_KeyPress);
            // 
            // SetSmallTicKet_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(682, 510);
            this.Controls.Add(this.TB_printNumber);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.CB_List_Printers);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.CB_IfPrint);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.CB_PrintPreviewDialog);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.CB_PageSetupDialog);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.CB_PrintDialog);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TB_CustomData3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TB_CustomData2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_CustomData1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BT_Save);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.LB_UserLoginName);
            this.Controls.Add(this.LB_AccountID);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "SetSmallTicKet_Form";
            this.Opacity = 0.99D;
            this.Text = "小票打印设置";
            this.Title = "小票打印设置";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.SetSmallTicKet_Form_Load);
            this.Controls.SetChildIndex(this.LB_AccountID, 0);
            this.Controls.SetChildIndex(this.LB_UserLoginName, 0);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.Controls.SetChildIndex(this.BT_Save, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.TB_CustomData1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.TB_CustomData2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.TB_CustomData3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.CB_PrintDialog, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.CB_PageSetupDialog, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.CB_PrintPreviewDialog, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.CB_IfPrint, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.CB_List_Printers, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.TB_printNumber, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_Save;
        private System.Windows.Forms.ComboBox CB_IfPrint;
        private System.Windows.Forms.ComboBox CB_List_Printers;
        private System.Windows.Forms.ComboBox CB_PageSetupDialog;
        private System.Windows.Forms.ComboBox CB_PrintDialog;
        private System.Windows.Forms.ComboBox CB_PrintPreviewDialog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label LB_AccountID;
        private System.Windows.Forms.Label LB_UserLoginName;
        private System.Windows.Forms.TextBox TB_CustomData1;
        private System.Windows.Forms.TextBox TB_CustomData2;
        private System.Windows.Forms.TextBox TB_CustomData3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TB_printNumber;
    }
}
