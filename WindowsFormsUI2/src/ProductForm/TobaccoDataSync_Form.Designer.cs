namespace WindowsFormsUI2.ProductForm
{
    partial class TobaccoDataSync_Form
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
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.TB_ProgressBar = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 50);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(460, 26);
            // 
            // TB_ProgressBar
            // 
            this.TB_ProgressBar.Location = new System.Drawing.Point(20, 86);
            this.TB_ProgressBar.Multiline = true;
            this.TB_ProgressBar.Name = "TB_ProgressBar";
            this.TB_ProgressBar.ReadOnly = true;
            this.TB_ProgressBar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TB_ProgressBar.Size = new System.Drawing.Size(460, 130);
            // 
            // TobaccoDataSync_Form
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 232);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.TB_ProgressBar);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "TobaccoDataSync_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Title = "卷烟数据同步";
            this.Shown += new System.EventHandler(this.TobaccoDataSync_Form_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox TB_ProgressBar;
    }
}
