namespace WindowsFormsUI2.MiniBoxForm
{
    partial class MiniBox_Head_Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                k_hook.Stop();
                minibox_body_fm.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LB_Title = new System.Windows.Forms.Label();
            this.LB_TransTotal = new System.Windows.Forms.Label();
            this.LB_HookState = new System.Windows.Forms.Label();
            this.timer_ScreenCap = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // LB_Title
            // 
            this.LB_Title.AutoSize = true;
            this.LB_Title.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_Title.ForeColor = System.Drawing.Color.White;
            this.LB_Title.Location = new System.Drawing.Point(8, 8);
            this.LB_Title.Name = "LB_Title";
            this.LB_Title.Size = new System.Drawing.Size(72, 14);
            this.LB_Title.TabIndex = 0;
            this.LB_Title.Text = "收款盒子";
            this.LB_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Head_MouseDown);
            this.LB_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Head_MouseMove);
            this.LB_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Head_MouseUp);
            // 
            // LB_TransTotal
            // 
            this.LB_TransTotal.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_TransTotal.ForeColor = System.Drawing.Color.DarkOrange;
            this.LB_TransTotal.Location = new System.Drawing.Point(8, 28);
            this.LB_TransTotal.Name = "LB_TransTotal";
            this.LB_TransTotal.Size = new System.Drawing.Size(236, 36);
            this.LB_TransTotal.TabIndex = 1;
            this.LB_TransTotal.Text = "￥0.00";
            this.LB_TransTotal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Head_MouseDown);
            this.LB_TransTotal.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Head_MouseMove);
            this.LB_TransTotal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Head_MouseUp);
            // 
            // LB_HookState
            // 
            this.LB_HookState.AutoSize = true;
            this.LB_HookState.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_HookState.ForeColor = System.Drawing.Color.White;
            this.LB_HookState.Location = new System.Drawing.Point(8, 72);
            this.LB_HookState.Name = "LB_HookState";
            this.LB_HookState.Size = new System.Drawing.Size(96, 12);
            this.LB_HookState.TabIndex = 2;
            this.LB_HookState.Text = "授权码截取：开";
            this.LB_HookState.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Head_MouseDown);
            this.LB_HookState.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Head_MouseMove);
            this.LB_HookState.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Head_MouseUp);
            // 
            // timer_ScreenCap
            // 
            this.timer_ScreenCap.Interval = 500;
            this.timer_ScreenCap.Tick += new System.EventHandler(this.timer_ScreenCap_Tick);
            // 
            // MiniBox_Head_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(91)))), ((int)(((byte)(106)))));
            this.ClientSize = new System.Drawing.Size(252, 96);
            this.Controls.Add(this.LB_Title);
            this.Controls.Add(this.LB_TransTotal);
            this.Controls.Add(this.LB_HookState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MiniBox_Head_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "收款盒子";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MiniBox_Head_Form_Load);
            this.LocationChanged += new System.EventHandler(this.MiniBox_Head_Form_LocationChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Head_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Head_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Head_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LB_Title;
        private System.Windows.Forms.Label LB_TransTotal;
        private System.Windows.Forms.Label LB_HookState;
        private System.Windows.Forms.Timer timer_ScreenCap;
    }
}
