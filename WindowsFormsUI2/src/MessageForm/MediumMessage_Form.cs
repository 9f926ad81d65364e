/*
 * Shows a message as label lines built at run time, in one of three layouts chosen by the choose
 * argument, and can pass the user's answer back to a calling form. The constructor stores the
 * text, layout mode and position mode, then runs MessageDisplay, MessageConfirmDisplay or
 * MessageNoBTDisplay. Each of these slices the text into 18-character labels, sizes the form and
 * places the buttons below the text. Load then positions the already-sized form and applies the
 * GlobalVar theme. Both click handlers switch on useform to decide which caller's SetIsConfirm
 * receives the answer, then close the window.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;

using ClassLibrary.Entities;
namespace WindowsFormsUI2.MessageForm
{
	public partial class MediumMessage_Form : FFormStyle.fForm
    {      
        /// <summary>
        /// Names the calling form type, which the click handlers match against. The empty default
        /// matches no case, so the buttons only close the window.
        /// </summary>
        private string useform = "";
        /// <summary>
        /// "middle" makes Load centre the window on the primary screen. "automaic" or any other
        /// value leaves the position as Windows Forms chooses it.
        /// </summary>
        private string formlocation = "middle";
        /// <summary>
        /// "0" shows the confirm button only, "1" shows confirm and cancel, "2" uses
        /// MessageNoBTDisplay.
        /// </summary>
        private string ischoose = "0";

        //构造函数
        public MediumMessage_Form(string msg)
        {
            InitializeComponent();
            this.message = msg;
            // The one-argument form always gets the confirm-only layout, centred on screen.
            MessageDisplay();
        }
        public MediumMessage_Form(string msg, string choose,string form_location)
        {
            InitializeComponent();
            this.message = msg;
            ischoose = choose;
            this.formlocation = form_location;
            switch (ischoose)
            {
                case "0":
                    MessageDisplay();
                    break;
                case "1":
                    MessageConfirmDisplay();
                    break;
                case "2":
                    MessageNoBTDisplay();
                    break;
                // An unrecognised choose value adds no labels. The window keeps its 550x350
                // designer client size with both buttons at their designer positions.
                default:
                    break;
            }   
        }

        /// <summary>
        /// 窗体加载时的事件和调用
        /// </summary>
        private void MediumMessage_Form_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor has sized the form, so the centring uses the final
            // Width and Height.
            switch (formlocation)
            {
                case "automaic":
                    break;
                case "middle":
                    this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
                    this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
                    break;
            }

            // The theme covers only the form and its buttons. Label colours are set separately
            // while the labels are created.
            SetInterfaceStyle();
        }

        /// <summary>
        /// Number of characters per label line, read from the static shared with the designer part.
        /// </summary>
        private int labellength = MediumMessage_Form.doublebyte_labellength;
        private string message = "";
        /// <summary>
        /// 生成标记显示消息
        /// </summary>
        private void MessageDisplay()
        {
            // The +1 covers a partial last line. A 20-character message gives 20/18+1 = 2 lines of
            // 18 and 2 characters. An exact multiple of 18 leaves one spare pass, which the guard
            // below skips.
            int num = (message.Length / labellength) + 1;
            int surplus_length = message.Length;
            string new_msg = message;
            int form_new_width = 490;
            int form_widthmax = 0;
            int sheight = 0;
            for (int i = 0; i < num; i++)
            {
                if (surplus_length > 0)
                {
                    Label l = new Label();
                    l.AutoSize = true;
                    l.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // Lines sit 40 px apart from y = 80 downward.
                    l.Location = new System.Drawing.Point(27,((i+2)*40));
                    l.Name = "label" + i;
                    int start_index = i*labellength;
                    int count=labellength;
                    // new_msg is always the untaken tail. Capping count by its length keeps the
                    // Substring on message in range for the last line.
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
                    // With 126-px buttons the floor is 126*2+54+20 = 326. Only a label wider than
                    // 272 px widens the form beyond that.
                    form_new_width = (this.BT_Confirm.Width * 2 + 54 + 20) > (l.Width + 54) ? (this.BT_Confirm.Width * 2 + 54 + 20) : (l.Width + 54);
                    form_widthmax = form_new_width > form_widthmax ? form_new_width : form_widthmax;
                    // Ends 50 px below the last label and marks where the buttons go.
                    sheight = l.Location.Y+50;
                    surplus_length = surplus_length - labellength;
                    new_msg = new_msg.Substring(count);
                }
            }
            // The width is set first because the buttons are anchored Top|Right. Changing the
            // width after placing them would slide them sideways.
            this.Size = new Size(form_widthmax, this.Height);
            BT_Confirm.Location = new System.Drawing.Point(BT_Confirm.Location.X, sheight);
            // Cancel is moved onto the confirm button's spot, hidden and taken out of tab order,
            // so only confirm can be reached.
            BT_Cancel.Location = new System.Drawing.Point(BT_Confirm.Location.X,BT_Confirm.Location.Y);
            BT_Cancel.TabStop = false;
            BT_Cancel.Visible = false;
            // Height is the button's top plus 100. Two lines give 120+50+100 = 270.
            this.Size = new System.Drawing.Size(form_widthmax, BT_Confirm.Location.Y + 100);
        }
        /// <summary>
        /// 生成没有按钮的标签显示消息
        /// </summary>
        private void MessageNoBTDisplay()
        {
            int num = (message.Length / labellength) + 1;
            int surplus_length = message.Length;
            string new_msg = message;
            int form_new_width = 490;
            int form_widthmax = 0;
            int sheight = 0;
            for (int i = 0; i < num; i++)
            {
                if (surplus_length > 0)
                {
                    Label l = new Label();
                    l.AutoSize = true;
                    l.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    l.Location = new System.Drawing.Point(27, ((i + 2) * 40));
                    l.Name = "label" + i;
                    int start_index = i * labellength;
                    int count = labellength;
                    if (count > new_msg.Length)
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
                    // With two 126-px buttons this is 126+126+20+54 = 326, the same floor as the
                    // single-button layout.
                    form_new_width = (this.BT_Confirm.Width + this.BT_Cancel.Width + 20 + 54) > (l.Width + 54) ? (this.BT_Confirm.Width + this.BT_Cancel.Width + 20 + 54) : (l.Width + 54);
                    form_widthmax = form_new_width > form_widthmax ? form_new_width : form_widthmax;
                    sheight = l.Location.Y + 50;
                    surplus_length = surplus_length - labellength;
                    new_msg = new_msg.Substring(count);
                }
            }
            this.Size = new Size(form_widthmax, this.Height);
            BT_Confirm.Location = new System.Drawing.Point(BT_Confirm.Location.X, sheight);
            BT_Confirm.TabStop = false;
            BT_Confirm.Visible = false;
            BT_Cancel.Location = new System.Drawing.Point(BT_Confirm.Location.X, BT_Confirm.Location.Y);
            BT_Cancel.TabStop = false;
            BT_Cancel.Visible = false;
            this.Size = new System.Drawing.Size(form_widthmax, BT_Confirm.Location.Y + 100);
        }
        /// <summary>
        /// 生成包括确认取消标签显示的消息
        /// </summary>
        private void MessageConfirmDisplay()
        {
            int num = (message.Length / labellength) + 1;
            int surplus_length = message.Length;
            string new_msg = message;
            int form_new_width = 490;
            int form_widthmax = 0;
            int sheight = 0;
            for (int i = 0; i < num; i++)
            {
                if (surplus_length > 0)
                {
                    Label l = new Label();
                    l.AutoSize = true;
                    l.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    l.Location = new System.Drawing.Point(27, ((i + 2) * 40));
                    l.Name = "label" + i;
                    int start_index = i * labellength;
                    int count = labellength;
                    if (count > new_msg.Length)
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
                    // The floor reserves both buttons, the 20 px gap and 54 px of margins, so the
                    // centred pair below always fits.
                    form_new_width = (this.BT_Confirm.Width + this.BT_Cancel.Width + 20 + 54) > (l.Width + 54) ? (this.BT_Confirm.Width + this.BT_Cancel.Width + 20 + 54) : (l.Width + 54);
                    form_widthmax = form_new_width > form_widthmax ? form_new_width : form_widthmax;
                    sheight = l.Location.Y + 50;
                    surplus_length = surplus_length - labellength;
                    new_msg = new_msg.Substring(count);
                }
            }
            this.Size = new Size(form_widthmax, this.Height);
            // The pair is centred on the form width. With width 326 and two 126-px buttons,
            // Confirm goes to x = 163 - 272/2 = 27.
            BT_Confirm.Location = new System.Drawing.Point((form_widthmax)/2-(BT_Confirm.Width+BT_Cancel.Width+20)/2, sheight);
            // Cancel follows 20 px to the right, at 27+126+20 = 173 in the same example.
            BT_Cancel.Location = new System.Drawing.Point(BT_Confirm.Location.X + BT_Confirm.Size.Width + 20, BT_Confirm.Location.Y);
            this.Size = new System.Drawing.Size(form_widthmax, BT_Confirm.Location.Y + 100);
        }
        #region "　　标签控件事件处理"
        private void BT_Confirm_Click(object sender, EventArgs e)
        {
            // Reports a confirmation to the caller named by useform through that form's
            // SetIsConfirm. The window closes whether or not a case matches.
            switch (useform)
            {
                case "GetTransDetail_Form":
                    gtdform.SetIsConfirm(true);
                    break;
                case "GetProduct_Form":
                    gpform.SetIsConfirm(true);
                    break;                
                case "ChoosePromotionalItem_Form":
                    cpiform.SetIsConfirm(true);
                    break;
                case "GetSysShopInfo_Form":
                    gssiform.SetIsConfirm(true);
                    break;
                case "SetLocalPar_Form":
                    slpform.SetIsConfirm(true);
                    break;
                case "ChoicePayMethod_Form":
                    cpmform.SetIsConfirm(true);
                    break;
            }
            this.Close();
        }
        /// <summary>
        /// Only a GetTransDetail_Form caller receives an explicit false. Other callers get no call
        /// and the window just closes.
        /// </summary>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            switch (useform)
            {
                case "GetTransDetail_Form":
                    gtdform.SetIsConfirm(false);
                    break;
            }
            this.Close();
        }
        #endregion     
        /// <summary>
        /// 全局参数 界面样式色彩渲染
        /// </summary>
        private void SetInterfaceStyle()
        {
            // Theme "1" is black, "2" is blue, both with white text. Any other value leaves the
            // designer colours in place.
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
                    this.BT_Cancel.BackColor = Color.Black;
                    this.BT_Cancel.ForeColor = Color.White;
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
                    BT_Cancel.BackColor = Color.Blue;
                    BT_Cancel.ForeColor = Color.White;
                    BT_Confirm.BackColor = Color.Blue;
                    BT_Confirm.ForeColor = Color.White;             
                    break;
            }
        }
    }
}
