namespace WindowsFormsUI2.SysForm
{
    partial class SetCapPrintInfo_Form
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
            this.CB_PrtWareValue = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_HdTlDlmter = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TB_BodyDlmter = new System.Windows.Forms.TextBox();
            this.DGV_PrtColumn = new System.Windows.Forms.DataGridView();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IfPrt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.BT_Save = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_PrtColumn)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "第三方收银软件：";
            // 
            // CB_PrtWareValue
            // 
            this.CB_PrtWareValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PrtWareValue.Location = new System.Drawing.Point(190, 56);
            this.CB_PrtWareValue.Name = "CB_PrtWareValue";
            this.CB_PrtWareValue.Size = new System.Drawing.Size(300, 35);
            this.CB_PrtWareValue.TabIndex = 1;
            this.CB_PrtWareValue.SelectedIndexChanged += new System.EventHandler(this.CB_PrtWareValue_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 27);
            this.label2.TabIndex = 2;
            this.label2.Text = "头尾分隔符：";
            // 
            // TB_HdTlDlmter
            // 
            this.TB_HdTlDlmter.Location = new System.Drawing.Point(190, 102);
            this.TB_HdTlDlmter.Name = "TB_HdTlDlmter";
            this.TB_HdTlDlmter.Size = new System.Drawing.Size(300, 34);
            this.TB_HdTlDlmter.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 27);
            this.label3.TabIndex = 4;
            this.label3.Text = "明细分隔符：";
            // 
            // TB_BodyDlmter
            // 
            this.TB_BodyDlmter.Location = new System.Drawing.Point(190, 148);
            this.TB_BodyDlmter.Name = "TB_BodyDlmter";
            this.TB_BodyDlmter.Size = new System.Drawing.Size(300, 34);
            this.TB_BodyDlmter.TabIndex = 5;
            // 
            // DGV_PrtColumn
            // 
            this.DGV_PrtColumn.BackgroundColor = System.Drawing.Color.White;
            this.DGV_PrtColumn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_PrtColumn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColName,
            this.IfPrt});
            this.DGV_PrtColumn.Location = new System.Drawing.Point(30, 196);
            this.DGV_PrtColumn.Name = "DGV_PrtColumn";
            this.DGV_PrtColumn.RowHeadersWidth = 30;
            this.DGV_PrtColumn.Size = new System.Drawing.Size(460, 220);
            this.DGV_PrtColumn.TabIndex = 6;
            // 
            // ColName
            // 
            this.ColName.HeaderText = "明细列名";
            this.ColName.Name = "ColName";
            this.ColName.Width = 300;
            // 
            // IfPrt
            // 
            this.IfPrt.HeaderText = "打印";
            this.IfPrt.Name = "IfPrt";
            this.IfPrt.Width = 100;
            // 
            // BT_Save
            // 
            this.BT_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.BT_Save.FlatAppearance.BorderSize = 0;
            this.BT_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Save.ForeColor = System.Drawing.Color.White;
            this.BT_Save.Location = new System.Drawing.Point(200, 430);
            this.BT_Save.Name = "BT_Save";
            this.BT_Save.Size = new System.Drawing.Size(120, 44);
            this.BT_Save.TabIndex = 7;
            this.BT_Save.Text = "保存";
            this.BT_Save.UseVisualStyleBackColor = false;
            this.BT_Save.Click += new System.EventHandler(this.BT_Save_Click);
            // 
            // SetCapPrintInfo_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 490);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CB_PrtWareValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_HdTlDlmter);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TB_BodyDlmter);
            this.Controls.Add(this.DGV_PrtColumn);
            this.Controls.Add(this.BT_Save);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetCapPrintInfo_Form";
            this.Text = "第三方收银软件设置";
            this.Title = "第三方收银软件设置";
            this.Load += new System.EventHandler(this.SetCapPrintInfo_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_PrtColumn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CB_PrtWareValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_HdTlDlmter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TB_BodyDlmter;
        private System.Windows.Forms.DataGridView DGV_PrtColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IfPrt;
        private System.Windows.Forms.Button BT_Save;
    }
}
