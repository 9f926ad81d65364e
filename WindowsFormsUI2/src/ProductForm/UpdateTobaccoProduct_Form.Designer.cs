namespace WindowsFormsUI2.ProductForm
{
    partial class UpdateTobaccoProduct_Form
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
            this.LB_ComName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LB_BigComCode = new System.Windows.Forms.Label();
            this.LB_SmallComCode = new System.Windows.Forms.Label();
            this.TB_BigStockNum = new System.Windows.Forms.TextBox();
            this.TB_BigPrice = new System.Windows.Forms.TextBox();
            this.TB_SmallStockNum = new System.Windows.Forms.TextBox();
            this.TB_SmallPrice = new System.Windows.Forms.TextBox();
            this.BT_UpdateCom = new System.Windows.Forms.Button();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LB_ComName
            // 
            this.LB_ComName.Location = new System.Drawing.Point(20, 48);
            this.LB_ComName.Name = "LB_ComName";
            this.LB_ComName.Size = new System.Drawing.Size(520, 30);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 92);
            this.label1.Name = "label1";
            this.label1.Text = "编码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 92);
            this.label2.Name = "label2";
            this.label2.Text = "库存";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(400, 92);
            this.label3.Name = "label3";
            this.label3.Text = "售价";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 130);
            this.label4.Name = "label4";
            this.label4.Text = "条：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 176);
            this.label5.Name = "label5";
            this.label5.Text = "包：";
            // 
            // LB_BigComCode
            // 
            this.LB_BigComCode.AutoSize = true;
            this.LB_BigComCode.Location = new System.Drawing.Point(64, 130);
            this.LB_BigComCode.Name = "LB_BigComCode";
            // 
            // LB_SmallComCode
            // 
            this.LB_SmallComCode.AutoSize = true;
            this.LB_SmallComCode.Location = new System.Drawing.Point(64, 176);
            this.LB_SmallComCode.Name = "LB_SmallComCode";
            // 
            // TB_BigStockNum
            // 
            this.TB_BigStockNum.Location = new System.Drawing.Point(250, 126);
            this.TB_BigStockNum.Name = "TB_BigStockNum";
            this.TB_BigStockNum.Size = new System.Drawing.Size(130, 34);
            this.TB_BigStockNum.TabIndex = 0;
            // 
            // TB_BigPrice
            // 
            this.TB_BigPrice.Location = new System.Drawing.Point(400, 126);
            this.TB_BigPrice.Name = "TB_BigPrice";
            this.TB_BigPrice.Size = new System.Drawing.Size(130, 34);
            this.TB_BigPrice.TabIndex = 1;
            // 
            // TB_SmallStockNum
            // 
            this.TB_SmallStockNum.Location = new System.Drawing.Point(250, 172);
            this.TB_SmallStockNum.Name = "TB_SmallStockNum";
            this.TB_SmallStockNum.Size = new System.Drawing.Size(130, 34);
            this.TB_SmallStockNum.TabIndex = 2;
            // 
            // TB_SmallPrice
            // 
            this.TB_SmallPrice.Location = new System.Drawing.Point(400, 172);
            this.TB_SmallPrice.Name = "TB_SmallPrice";
            this.TB_SmallPrice.Size = new System.Drawing.Size(130, 34);
            this.TB_SmallPrice.TabIndex = 3;
            // 
            // BT_UpdateCom
            // 
            this.BT_UpdateCom.Location = new System.Drawing.Point(300, 226);
            this.BT_UpdateCom.Name = "BT_UpdateCom";
            this.BT_UpdateCom.Size = new System.Drawing.Size(110, 44);
            this.BT_UpdateCom.TabIndex = 4;
            this.BT_UpdateCom.Text = "保存修改";
            this.BT_UpdateCom.UseVisualStyleBackColor = true;
            this.BT_UpdateCom.Click += new System.EventHandler(this.BT_UpdateCom_Click);
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.Location = new System.Drawing.Point(420, 226);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(110, 44);
            this.BT_Cancel.TabIndex = 5;
            this.BT_Cancel.Text = "取消";
            this.BT_Cancel.UseVisualStyleBackColor = true;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // UpdateTobaccoProduct_Form
            // 
            this.AcceptButton = this.BT_UpdateCom;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.BT_Cancel;
            this.ClientSize = new System.Drawing.Size(552, 286);
            this.Controls.Add(this.LB_ComName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.LB_BigComCode);
            this.Controls.Add(this.LB_SmallComCode);
            this.Controls.Add(this.TB_BigStockNum);
            this.Controls.Add(this.TB_BigPrice);
            this.Controls.Add(this.TB_SmallStockNum);
            this.Controls.Add(this.TB_SmallPrice);
            this.Controls.Add(this.BT_UpdateCom);
            this.Controls.Add(this.BT_Cancel);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UpdateTobaccoProduct_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Title = "修改卷烟商品";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LB_ComName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LB_BigComCode;
        private System.Windows.Forms.Label LB_SmallComCode;
        private System.Windows.Forms.TextBox TB_BigStockNum;
        private System.Windows.Forms.TextBox TB_BigPrice;
        private System.Windows.Forms.TextBox TB_SmallStockNum;
        private System.Windows.Forms.TextBox TB_SmallPrice;
        private System.Windows.Forms.Button BT_UpdateCom;
        private System.Windows.Forms.Button BT_Cancel;
    }
}
