namespace WindowsFormsUI2.SysForm
{
    partial class ClearSpace_Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理界面中使用的所有资源。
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
            this.CheckBox_ClearLog = new System.Windows.Forms.CheckBox();
            this.CheckBox_ClearTempFile = new System.Windows.Forms.CheckBox();
            this.CheckBox_ClearRedundantData = new System.Windows.Forms.CheckBox();
            this.BT_ClearSpace = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CheckBox_ClearLog
            // 
            this.CheckBox_ClearLog.AutoSize = true;
            this.CheckBox_ClearLog.Checked = true;
            this.CheckBox_ClearLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox_ClearLog.Location = new System.Drawing.Point(81, 76);
            this.CheckBox_ClearLog.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CheckBox_ClearLog.Name = "CheckBox_ClearLog";
            this.CheckBox_ClearLog.Size = new System.Drawing.Size(154, 31);
            this.CheckBox_ClearLog.TabIndex = 13;
            this.CheckBox_ClearLog.Text = "清理日志文件";
            this.CheckBox_ClearLog.UseVisualStyleBackColor = true;
            // 
            // CheckBox_ClearTempFile
            // 
            this.CheckBox_ClearTempFile.AutoSize = true;
            this.CheckBox_ClearTempFile.Location = new System.Drawing.Point(81, 115);
            this.CheckBox_ClearTempFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CheckBox_ClearTempFile.Name = "CheckBox_ClearTempFile";
            this.CheckBox_ClearTempFile.Size = new System.Drawing.Size(154, 31);
            this.CheckBox_ClearTempFile.TabIndex = 14;
            this.CheckBox_ClearTempFile.Text = "清理临时文件";
            this.CheckBox_ClearTempFile.UseVisualStyleBackColor = true;
            // 
            // CheckBox_ClearRedundantData
            // 
            this.CheckBox_ClearRedundantData.AutoSize = true;
            this.CheckBox_ClearRedundantData.Location = new System.Drawing.Point(81, 154);
            this.CheckBox_ClearRedundantData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CheckBox_ClearRedundantData.Name = "CheckBox_ClearRedundantData";
            this.CheckBox_ClearRedundantData.Size = new System.Drawing.Size(154, 31);
            this.CheckBox_ClearRedundantData.TabIndex = 15;
            this.CheckBox_ClearRedundantData.Text = "清理多余数据";
            this.CheckBox_ClearRedundantData.UseVisualStyleBackColor = true;
            // 
            // BT_ClearSpace
            // 
            this.BT_ClearSpace.BackColor = System.Drawing.Color.Transparent;
            this.BT_ClearSpace.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.空间清理;
            this.BT_ClearSpace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_ClearSpace.FlatAppearance.BorderSize = 0;
            this.BT_ClearSpace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_ClearSpace.ForeColor = System.Drawing.Color.White;
            this.BT_ClearSpace.Location = new System.Drawing.Point(70, 215);
            this.BT_ClearSpace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_ClearSpace.Name = "BT_ClearSpace";
            this.BT_ClearSpace.Size = new System.Drawing.Size(168, 62);
            this.BT_ClearSpace.TabIndex = 84;
            this.BT_ClearSpace.UseVisualStyleBackColor = false;
            this.BT_ClearSpace.Click += new System.EventHandler(this.BT_ClearSpace_Click);
            // 
            // ClearSpace_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 316);
            this.Controls.Add(this.BT_ClearSpace);
            this.Controls.Add(this.CheckBox_ClearRedundantData);
            this.Controls.Add(this.CheckBox_ClearTempFile);
            this.Controls.Add(this.CheckBox_ClearLog);
            this.MinimizeBox = false;
            this.Name = "ClearSpace_Form";
            this.Text = "硬盘空间清理";
            this.Title = "硬盘空间清理";
            this.Load += new System.EventHandler(this.ClearSpace_Form_Load);
            this.Controls.SetChildIndex(this.CheckBox_ClearLog, 0);
            this.Controls.SetChildIndex(this.CheckBox_ClearTempFile, 0);
            this.Controls.SetChildIndex(this.CheckBox_ClearRedundantData, 0);
            this.Controls.SetChildIndex(this.BT_ClearSpace, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox CheckBox_ClearLog;
        private System.Windows.Forms.CheckBox CheckBox_ClearTempFile;
        private System.Windows.Forms.CheckBox CheckBox_ClearRedundantData;
        private System.Windows.Forms.Button BT_ClearSpace;
    }
}
