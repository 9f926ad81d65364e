namespace WindowsFormsUI2.MemberForm
{
    partial class FindMember_Form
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
            this.TB_FindKey = new System.Windows.Forms.TextBox();
            this.BT_FindMember = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(192, 27);
            this.label1.TabIndex = 107;
            this.label1.Text = "请输入会员手机号：";
            // 
            // TB_FindKey
            // 
            this.TB_FindKey.Location = new System.Drawing.Point(248, 76);
            this.TB_FindKey.Name = "TB_FindKey";
            this.TB_FindKey.Size = new System.Drawing.Size(314, 34);
            this.TB_FindKey.TabIndex = 108;
            this.TB_FindKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_FindKey_KeyDown);
            // 
            // BT_FindMember
            // 
            this.BT_FindMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_FindMember.BackColor = System.Drawing.Color.Transparent;
            this.BT_FindMember.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.查询;
            this.BT_FindMember.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_FindMember.FlatAppearance.BorderSize = 0;
            this.BT_FindMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_FindMember.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_FindMember.ForeColor = System.Drawing.Color.White;
            this.BT_FindMember.Location = new System.Drawing.Point(580, 70);
            this.BT_FindMember.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_FindMember.Name = "BT_FindMember";
            this.BT_FindMember.Size = new System.Drawing.Size(126, 47);
            this.BT_FindMember.TabIndex = 109;
            this.BT_FindMember.UseVisualStyleBackColor = false;
            this.BT_FindMember.Click += new System.EventHandler(this.BT_FindMember_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridView1.Location = new System.Drawing.Point(0, 167);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 28;
            this.dataGridView1.Size = new System.Drawing.Size(771, 358);
            this.dataGridView1.TabIndex = 110;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.label2.Location = new System.Drawing.Point(110, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(596, 27);
            this.label2.TabIndex = 111;
            this.label2.Text = "请回车或双击选定交易会员 / 请F2或点击会员手机号查看会员详情";
            // 
            // FindMember_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(771, 525);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.BT_FindMember);
            this.Controls.Add(this.TB_FindKey);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "FindMember_Form";
            this.Text = "查找会员";
            this.Title = "查找会员";
            this.TopMost = false;
            this.Load += new System.EventHandler(this.FindMember_Form_Load);
            this.Shown += new System.EventHandler(this.FindMember_Form_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FindMember_Form_KeyDown);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.TB_FindKey, 0);
            this.Controls.SetChildIndex(this.BT_FindMember, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_FindKey;
        private System.Windows.Forms.Button BT_FindMember;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label2;
    }
}
