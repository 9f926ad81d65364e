namespace WindowsFormsUI2.PromotionForm
{
    partial class ChoosePromotionalItem_Form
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
            this.TB_PromotionalItemID = new System.Windows.Forms.TextBox();
            this.BT_Check = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_ProductID = new System.Windows.Forms.TextBox();
            this.BT_Set = new System.Windows.Forms.Button();
            this.LB_Message = new System.Windows.Forms.Label();
            this.BT_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(20, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 30);
            this.label1.Text = "促销项目编号：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_PromotionalItemID
            // 
            this.TB_PromotionalItemID.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_PromotionalItemID.Location = new System.Drawing.Point(175, 58);
            this.TB_PromotionalItemID.Name = "TB_PromotionalItemID";
            this.TB_PromotionalItemID.Size = new System.Drawing.Size(250, 34);
            // 
            // BT_Check
            // 
            this.BT_Check.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_Check.FlatAppearance.BorderSize = 0;
            this.BT_Check.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Check.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Check.ForeColor = System.Drawing.Color.White;
            this.BT_Check.Location = new System.Drawing.Point(440, 53);
            this.BT_Check.Name = "BT_Check";
            this.BT_Check.Size = new System.Drawing.Size(126, 45);
            this.BT_Check.Text = "查询";
            this.BT_Check.UseVisualStyleBackColor = false;
            this.BT_Check.Click += new System.EventHandler(this.BT_Check_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(20, 110);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 28;
            this.dataGridView1.Size = new System.Drawing.Size(546, 220);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(20, 348);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 30);
            this.label2.Text = "商品编码：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_ProductID
            // 
            this.TB_ProductID.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_ProductID.Location = new System.Drawing.Point(175, 348);
            this.TB_ProductID.Name = "TB_ProductID";
            this.TB_ProductID.Size = new System.Drawing.Size(250, 34);
            // 
            // BT_Set
            // 
            this.BT_Set.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.BT_Set.FlatAppearance.BorderSize = 0;
            this.BT_Set.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Set.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Set.ForeColor = System.Drawing.Color.White;
            this.BT_Set.Location = new System.Drawing.Point(440, 343);
            this.BT_Set.Name = "BT_Set";
            this.BT_Set.Size = new System.Drawing.Size(126, 45);
            this.BT_Set.Text = "设为促销品";
            this.BT_Set.UseVisualStyleBackColor = false;
            this.BT_Set.Click += new System.EventHandler(this.BT_Set_Click);
            // 
            // LB_Message
            // 
            this.LB_Message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_Message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(179)))));
            this.LB_Message.Location = new System.Drawing.Point(20, 395);
            this.LB_Message.Name = "LB_Message";
            this.LB_Message.Size = new System.Drawing.Size(546, 30);
            // 
            // BT_Close
            // 
            this.BT_Close.BackColor = System.Drawing.Color.Gray;
            this.BT_Close.FlatAppearance.BorderSize = 0;
            this.BT_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Close.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Close.ForeColor = System.Drawing.Color.White;
            this.BT_Close.Location = new System.Drawing.Point(230, 435);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(126, 45);
            this.BT_Close.Text = "关闭";
            this.BT_Close.UseVisualStyleBackColor = false;
            this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // ChoosePromotionalItem_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(590, 500);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TB_PromotionalItemID);
            this.Controls.Add(this.BT_Check);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_ProductID);
            this.Controls.Add(this.BT_Set);
            this.Controls.Add(this.LB_Message);
            this.Controls.Add(this.BT_Close);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChoosePromotionalItem_Form";
            this.Text = "选择促销商品";
            this.Title = "选择促销商品";
            this.Load += new System.EventHandler(this.ChoosePromotionalItem_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_PromotionalItemID;
        private System.Windows.Forms.Button BT_Check;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_ProductID;
        private System.Windows.Forms.Button BT_Set;
        private System.Windows.Forms.Label LB_Message;
        private System.Windows.Forms.Button BT_Close;
    }
}
