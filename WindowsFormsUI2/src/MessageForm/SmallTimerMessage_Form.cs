/*
 * Shows a themed notice that cuts the text into 16-character lines, one label each, and sizes
 * itself around them and a single confirm button. It closes when its timer fires or when the
 * button is clicked. InitializeComponent creates and enables the timer with a designer interval,
 * which the two-argument constructor replaces. Load then centres the form on the primary screen
 * and applies the theme.
 */
namespace WindowsFormsUI2.MessageForm {
    using ClassLibrary.Entities;
    using FFormStyle;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WindowsFormsUI2.Properties;

    public class SmallTimerMessage_Form : fForm {
        /// <summary>
        /// 16 characters per line, fewer than the two-button dialog's 24; lines here are also 40 px
        /// apart instead of 30.
        /// </summary>
        private static int doublebyte_labellength = 0x10;
        private Button BT_Confirm;
        private IContainer components;
        private int labellength = doublebyte_labellength;
        private string message = "";
        /// <summary>
        /// Created with components as its container, so Dispose releases it together with the form.
        /// </summary>
        private Timer timer1;

        public SmallTimerMessage_Form(string msg) {
            this.InitializeComponent();
            this.message = msg;
            this.MessageDisplay();
        }

        /// <summary>
        /// triggertime is in milliseconds, as Timer.Interval expects, and a value below 1 makes the
        /// setter throw. The timer is already enabled from InitializeComponent when this is set.
        /// </summary>
        public SmallTimerMessage_Form(string msg, int triggertime) {
            this.InitializeComponent();
            this.message = msg;
            this.timer1.Interval = triggertime;
            this.MessageDisplay();
        }

        private void BT_Confirm_Click(object sender, EventArgs e) {
            base.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.BT_Confirm = new Button();
            this.timer1 = new Timer(this.components);
            base.SuspendLayout();
            this.BT_Confirm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BT_Confirm.BackColor = Color.Transparent;
            this.BT_Confirm.BackgroundImage = Resources.确定;
            this.BT_Confirm.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_Confirm.FlatAppearance.BorderSize = 0;
            this.BT_Confirm.FlatStyle = FlatStyle.Flat;
            this.BT_Confirm.ForeColor = Color.White;
            this.BT_Confirm.Location = new Point(0x193, 0xee);
            this.BT_Confirm.Name = "BT_Confirm";
            this.BT_Confirm.Size = new Size(0x7e, 0x2f);
            this.BT_Confirm.TabIndex = 0;
            this.BT_Confirm.UseVisualStyleBackColor = false;
            this.BT_Confirm.Click += new EventHandler(this.BT_Confirm_Click);
            this.timer1.Enabled = true;
            this.timer1.Interval = 0x1388;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            base.AutoScaleDimensions = new SizeF(120f, 120f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(550, 350);
            base.Controls.Add(this.BT_Confirm);
            this.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            base.Margin = new Padding(5, 7, 5, 7);
            base.MinimizeBox = false;
            base.Name = "SmallTimerMessage_Form";
            base.Opacity = 0.99;
            base.Text = "消息窗口";
            this.Title = "消息窗口";
            base.TitleColor = Color.FromArgb(0xff, 0xff, 0xff);
            base.Load += new EventHandler(this.SmallTimerMessage_Form_Load);
            base.Controls.SetChildIndex(this.BT_Confirm, 0);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Example: a 40-character message gives 40/16+1 = 3 lines of 16, 16 and 8 characters. The
        /// last label sits at y 160, the button at y 210, and the form is 300 tall. The width floor
        /// leaves room for two buttons though only one is shown.
        /// </summary>
        private void MessageDisplay() {
            int width = this.message.Length / this.labellength + 1;
            int totalleftbyte = this.message.Length;
            string totaltempmessage = this.message;
            int labelwidth = 0x1cc;
            int totalwidth = 0;
            int totalheight = 0;
            for (int i = 0; i < width; i++)
            {
                if (totalleftbyte > 0) {
                    Label l = new Label();
                    l.AutoSize = true;
                    l.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
                    l.Location = new Point(0x1b, (i + 2) * 40);
                    l.Name = "label" + i.ToString();
                    int rightindex = i * this.labellength;
                    int len = this.labellength;
                    if (len > totaltempmessage.Length) {
                        len = totaltempmessage.Length;
                    }
                    l.Text = this.message.Substring(rightindex, len);
                    l.Size = new Size(l.Width, 12);
                    switch (GlobalVar.Instance.interfacestyletype) {
                        case "1":
                            l.ForeColor = Color.White;
                            break;

                        case "2":
                            l.ForeColor = Color.White;
                            break;
                    }
                    base.Controls.Add(l);
                    labelwidth = ((this.BT_Confirm.Width * 2) + 0x36 + 20) > (l.Width + 0x36) ? (((this.BT_Confirm.Width * 2) + 0x36) + 20) : (l.Width + 0x36);
                    totalwidth = (labelwidth > totalwidth) ? labelwidth : totalwidth;
                    totalheight = l.Location.Y + 50;
                    totalleftbyte -= this.labellength;
                    totaltempmessage = totaltempmessage.Substring(len);
                }
            }
            base.Size = new Size(totalwidth, base.Height);
            // Only y is set; x comes from the top-right anchor after the width change above, so
            // the button keeps the designer's gap to the right edge.
            this.BT_Confirm.Location = new Point(this.BT_Confirm.Location.X, totalheight);
            base.Size = new Size(totalwidth, this.BT_Confirm.Location.Y + 90);
        }

        /// <summary>
        /// Same theme mapping as the two-button dialog, without a cancel button to colour.
        /// </summary>
        private void SetInterfaceStyle() {
            string interfacestyletype = GlobalVar.Instance.interfacestyletype;
            if (interfacestyletype == null) {
                return;
            }
            if (!(interfacestyletype == "1")) {
                if (interfacestyletype == "2") {
                    this.BackColor = Color.Blue;
                    base.TitleColor = Color.White;
                    base.CloseBoxBackColor = Color.Blue;
                    base.CloseBoxForeColor = Color.White;
                    base.MaxiBoxBackColor = Color.Blue;
                    base.MaxiBoxForeColor = Color.White;
                    base.MiniBoxBackColor = Color.Blue;
                    base.MiniBoxForeColor = Color.White;
                    this.BT_Confirm.BackColor = Color.Blue;
                    this.BT_Confirm.ForeColor = Color.White;
                }
            }
            else {
                this.BackColor = Color.Black;
                base.TitleColor = Color.White;
                base.CloseBoxBackColor = Color.Black;
                base.CloseBoxForeColor = Color.White;
                base.MaxiBoxBackColor = Color.Black;
                base.MaxiBoxForeColor = Color.White;
                base.MiniBoxBackColor = Color.Black;
                base.MiniBoxForeColor = Color.White;
                this.BT_Confirm.BackColor = Color.Black;
                this.BT_Confirm.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Always centres on the primary screen, using the size fixed during construction, whatever
        /// caller opened it.
        /// </summary>
        private void SmallTimerMessage_Form_Load(object sender, EventArgs e) {
            base.Top = (Screen.PrimaryScreen.Bounds.Height / 2) - (base.Height / 2);
            base.Left = (Screen.PrimaryScreen.Bounds.Width / 2) - (base.Width / 2);
            this.SetInterfaceStyle();
        }

        /// <summary>
        /// Disables the timer before closing so it cannot tick again while the form closes; after
        /// that it takes the same close path as the confirm button.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            this.timer1.Enabled = false;
            base.Close();
        }
    }
}
