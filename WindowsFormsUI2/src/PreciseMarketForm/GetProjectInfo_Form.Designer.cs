namespace WindowsFormsUI2.PreciseMarketForm
{
    partial class GetProjectInfo_Form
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
            this.label1 = new System.Windows.Forms.Label();
            this.LB_Member = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.BT_Buy = new System.Windows.Forms.Button();
            this.BT_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(30, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 30);
            this.label1.Text = "会员：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LB_Member
            // 
            this.LB_Member.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_Member.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.LB_Member.Location = new System.Drawing.Point(130, 55);
            this.LB_Member.Name = "LB_Member";
            this.LB_Member.Size = new System.Drawing.Size(420, 30);
            this.LB_Member.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(30, 95);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 28;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(540, 250);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BT_Buy_Click);
            // 
            // BT_Buy
            // 
            this.BT_Buy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_Buy.FlatAppearance.BorderSize = 0;
            this.BT_Buy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Buy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Buy.ForeColor = System.Drawing.Color.White;
            this.BT_Buy.Location = new System.Drawing.Point(150, 365);
            this.BT_Buy.Name = "BT_Buy";
            this.BT_Buy.Size = new System.Drawing.Size(140, 45);
            this.BT_Buy.Text = "购买并收款";
            this.BT_Buy.UseVisualStyleBackColor = false;
            this.BT_Buy.Click += new System.EventHandler(this.BT_Buy_Click);
            // 
            // BT_Close
            // 
            this.BT_Close.BackColor = System.Drawing.Color.Gray;
            this.BT_Close.FlatAppearance.BorderSize = 0;
            this.BT_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Close.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Close.ForeColor = System.Drawing.Color.White;
            this.BT_Close.Location = new System.Drawing.Point(310, 365);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(140, 45);
            this.BT_Close.Text = "不用了";
            this.BT_Close.UseVisualStyleBackColor = false;
            this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // GetProjectInfo_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(600, 430);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LB_Member);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.BT_Buy);
            this.Controls.Add(this.BT_Close);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetProjectInfo_Form";
            this.Text = "会员推荐项目";
            this.Title = "会员推荐项目";
            this.Load += new System.EventHandler(this.GetProjectInfo_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LB_Member;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button BT_Buy;
        private System.Windows.Forms.Button BT_Close;
    }
}
