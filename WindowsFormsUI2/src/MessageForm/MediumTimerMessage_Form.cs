/*
 * Shows a message as a stack of labels built at run time, in a window that closes itself when
 * timer1 fires, or sooner when the confirm button is pressed. A constructor stores the text and
 * calls MessageDisplay at once. That method slices the text into fixed-length lines, adds one
 * label per line, widens the form to fit and moves the button below the last line. Load then
 * centres the already-sized form on the primary screen and applies the GlobalVar theme colours.
 * The timer is enabled inside InitializeComponent, so it is running from construction with its
 * designer interval unless a constructor replaces it.
 */
using ClassLibrary.Entities;
using FFormStyle;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsUI2.MessageForm
{
    public class MediumTimerMessage_Form : fForm
    {      
        //构造函数
        public MediumTimerMessage_Form(string msg)
        {
            // This constructor keeps the designer interval of 5000 ms and the default green text.
            InitializeComponent();
            message = msg;
            MessageDisplay();
        }
        public MediumTimerMessage_Form(string msg,int triggertime,string colorGreen="green")
        {
            InitializeComponent();
            message = msg;   
            // Interval is in milliseconds. The Windows Forms timer rejects values below 1, so
            // triggertime must be positive.
            this.timer1.Interval = triggertime;
            // Any colorGreen other than "green" leaves the labels in the form's default dark-grey
            // foreground.
            MessageDisplay(colorGreen);
        }

        /// <summary>
        /// Number of characters per label line. Slicing counts string Length, so a Chinese
        /// character and a Latin letter each take one of these slots.
        /// </summary>
        private int labellength = MediumTimerMessage_Form.doublebyte_labellength;
        private string message = "";
        /// <summary>
        /// 生成标记显示消息
        /// </summary>
        private void MessageDisplay(string colorGreen="green")
        {
            // The +1 covers a partial last line. A 40-character message gives 40/18+1 = 3 passes
            // (18, 18 and 4 characters). A 36-character message also gives 3 passes, and the guard
            // below skips the third.
            int num = (message.Length / labellength) + 1;
            int surplus_length = message.Length;
            string new_msg = message;
            int form_new_width = 490;
            int form_widthmax = 0;
            int sheight = 0;
            for (int i = 0; i < num; i++)
            {
                // surplus_length goes to zero or below once the text is used up. Any remaining
                // passes then add nothing. An empty message adds no label and leaves form_widthmax
                // and sheight at 0.
                if (surplus_length > 0)
                {
                    Label l = new Label();
                    l.AutoSize = true;
                    l.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // Lines sit 40 px apart starting at y = 80, so the 3-line example uses y = 80,
                    // 120 and 160.
                    l.Location = new System.Drawing.Point(27,((i+2)*40));
                    l.Name = "label" + i;
                    // This green is overwritten by the theme switch below when the theme is "1" or
                    // "2", because that switch runs later.
                    if("green".Equals(colorGreen))
                    {
                        l.ForeColor = System.Drawing.Color.Green;
                    }                    
                    // new_msg always holds the untaken tail, so its length equals message.Length -
                    // start_index. Capping count by it keeps the Substring on message in range for
                    // the short last line.
                    int start_index = i*labellength;
                    int count=labellength;
                    if(count > new_msg.Length)
                    {
                        count = new_msg.Length;
                    }
                    l.Text = message.Substring(start_index, count);
                    l.Size = new Size(l.Width, 21);
                    //全局参数 样式标记
                    switch (GlobalVar.Instance.interfacestyletype)
                    {
                        case "1":
                            l.ForeColor = System.Drawing.Color.White;
                            break;
                        case "2":
                            l.ForeColor = System.Drawing.Color.White;
                            break;
                    }
                    this.Controls.Add(l);
                    // Width is the larger of room for two buttons plus margins and the label plus
                    // margins. With a 126-px button that is 126*2+54+20 = 326, so any label wider
                    // than 272 px sets the width instead.
                    form_new_width = (this.BT_Confirm.Width * 2 + 54 + 20) > (l.Width + 54) ? (this.BT_Confirm.Width * 2 + 54 + 20) : (l.Width + 54);
                    // Keeps the widest line seen so far, so one long line sets the width for the
                    // whole form.
                    form_widthmax = form_new_width > form_widthmax ? form_new_width : form_widthmax;
                    // After the loop this is 50 px below the last label: 160+50 = 210 in the
                    // 3-line example.
                    sheight = l.Location.Y+50;
                    surplus_length = surplus_length - labellength;
                    new_msg = new_msg.Substring(count);
                }
            }
            // The width is set before the button moves because BT_Confirm is anchored Top|Right. A
            // later width change would shift it sideways.
            this.Size = new Size(form_widthmax, this.Height);
            BT_Confirm.Location = new System.Drawing.Point(BT_Confirm.Location.X, sheight);
            // Height is the button's top plus 100: 310 in the 3-line example.
            this.Size = new System.Drawing.Size(form_widthmax, BT_Confirm.Location.Y + 100);
        }
         
        /// <summary>
        /// 全局参数 界面样式色彩渲染
        /// </summary>
        private void SetInterfaceStyle()
        {
            switch (GlobalVar.Instance.interfacestyletype)
            {
                case "1":
                    this.BackColor = Color.Black;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Black;
                    this.CloseBoxForeColor = Color.White;
                    this.MaxiBoxBackColor = Color.Black;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Black;
                    this.MiniBoxForeColor = Color.White;
                    this.BT_Confirm.BackColor = Color.Black;
                    this.BT_Confirm.ForeColor = Color.White;
                    break;
                case "2":
                    this.BackColor = Color.Blue;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Blue;
                    this.CloseBoxForeColor = Color.White;
                    this.MaxiBoxBackColor = Color.Blue;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Blue;
                    this.MiniBoxForeColor = Color.White;
                    BT_Confirm.BackColor = Color.Blue;
                    BT_Confirm.ForeColor = Color.White;             
                    break;
            }
        }
        #region "　　标签控件事件处理"
        private void BT_Confirm_Click(object sender, EventArgs e)
        {
            this.Close();
        
        }
        #endregion
        #region "　　窗体加载事件处理"
        /// <summary>
        /// 窗体加载时的事件和调用
        /// </summary>
        private void MediumTimerMessage_Form_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor's sizing, so these values centre the final window
            // rather than the designer size.
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            // Only theme values "1" and "2" change colours. Any other value keeps the designer
            // colours.
            this.SetInterfaceStyle();
        }
        #endregion
        /// <summary>
        /// 一个汉字替代2个字符长度
        /// </summary>
        private static int doublebyte_labellength = 18;
        #region "　　Windows 窗体设计器生成的代码"

        /// <summary>
        /// components owns timer1, so disposing it also stops and releases the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // 注意: 以下过程是 Windows 窗体设计器必需的
        // 可以使用 Windows 窗体设计器修改它
        // 不要使用代码编辑器修改它。
        private System.Windows.Forms.Button BT_Confirm;
        private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Timer timer1;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BT_Confirm = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // BT_Confirm
            // 
            this.BT_Confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Confirm.BackColor = System.Drawing.Color.Transparent;
            this.BT_Confirm.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.确定;
            this.BT_Confirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Confirm.FlatAppearance.BorderSize = 0;
            this.BT_Confirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Confirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Confirm.ForeColor = System.Drawing.Color.White;
            this.BT_Confirm.Location = new System.Drawing.Point(377, 217);
            this.BT_Confirm.Name = "BT_Confirm";
            this.BT_Confirm.Size = new System.Drawing.Size(126, 47);
            this.BT_Confirm.TabIndex = 2;
            this.BT_Confirm.UseVisualStyleBackColor = false;
            this.BT_Confirm.Click += new System.EventHandler(this.BT_Confirm_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MediumTimerMessage_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(550, 350);
            this.Controls.Add(this.BT_Confirm);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.MaxiBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MiniBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.Name = "MediumTimerMessage_Form";
            this.Opacity = 0.99D;
            this.Text = "消息窗口";
            this.Title = "消息窗口";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.MediumTimerMessage_Form_Load);
            this.Controls.SetChildIndex(this.BT_Confirm, 0);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The timer is still running while the form is open, so this fires once per interval until
        /// it is disabled.
        /// </summary>
        private void timer1_Tick(Object sender, EventArgs e)
        {
            // The timer is stopped before Close so that no second tick tries to close the form
            // again.
            this.timer1.Enabled = false;
            this.Close();
        }
    }
}
