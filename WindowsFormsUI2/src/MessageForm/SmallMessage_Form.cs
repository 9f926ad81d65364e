/*
 * Shows a themed message dialog that cuts the text into fixed-length lines, one label per line,
 * and sizes itself to fit. It shows either a lone confirm button or a confirm and cancel pair.
 * Each constructor stores the text, the mode flag, the placement and at most one calling screen.
 * It records which screen in useform, then runs one layout method at once, so the size is final
 * before Load. Load centres the form when asked and applies the colour theme. Confirm calls
 * SetIsConfirm(true) on the screen named by useform and then closes; cancel reports false only to
 * the transaction-detail screen.
 */
namespace WindowsFormsUI2.MessageForm {
    using ClassLibrary.Entities;
    using FFormStyle;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WindowsFormsUI2.CommodityForm.CommodityCheck;
    using WindowsFormsUI2.CommodityForm.TobaccoLogistics;
    using WindowsFormsUI2.LoginForm;
    using WindowsFormsUI2.MainForm;
    using WindowsFormsUI2.ProductForm;
    using WindowsFormsUI2.PromotionForm;
    using WindowsFormsUI2.Properties;
    using WindowsFormsUI2.SysForm;
    using WindowsFormsUI2.TranscationForm;

    /// <summary>
    /// Each instance sets at most one caller field, the one whose type name is stored in useform;
    /// every other caller field stays null.
    /// </summary>
    public class SmallMessage_Form : fForm {
        private SysUserLogin_Form sulform;
        private ChoicePayMethod_Form cpmform;
        private SetLocalPar_Form slpform;
        private GetSysShopInfo_Form gssiform;
        private ChoosePromotionalItem_Form cpiform;
        private GetProduct_Form gpform;
        private BindCashClient_Form bccform;
        private AddCashClient_Form accform;
        private GetTransDetail_Form gtdform;
        private CombinationPayChoice_Form cpcform;
        private TransRefund_Form trf;
        private TobaccoLogisticsInfo_Form tliform;
        private TobaccoCommodityCheck_Form tccform;
        /// <summary>
        /// Characters per line, shared by all instances: 24. The text is cut every 24 characters
        /// whatever their pixel width, so lines can differ in width.
        /// </summary>
        private static int doublebyte_labellength = 0x18;
        private Button BT_Cancel;
        private Button BT_Confirm;
        private IContainer components;
        /// <summary>
        /// Type name of the calling screen, which the confirm handler matches on; it stays empty
        /// for the string-only constructors, so confirming then only closes the form.
        /// </summary>
        private string useform = "";
        /// <summary>
        /// Read at Load: "middle" centres the form on the primary screen; null or any other value,
        /// "automaic" included, leaves the position untouched.
        /// </summary>
        private string formlocation = "middle";
        private int labellength = doublebyte_labellength;
        /// <summary>
        /// Mode flag: "0" gives the single-button layout and "1" the confirm/cancel layout. Null or
        /// any other value runs neither, so the form keeps its designer size and both buttons stay
        /// stacked at their designer spot.
        /// </summary>
        private string ischoose = "0";
        /// <summary>
        /// Must not be null by the time a layout method runs, since both read its Length.
        /// </summary>
        private string message = "";

        /// <summary>
        /// Plain notice with the defaults ischoose "0" and formlocation "middle": one confirm
        /// button, centred, and no caller to report to.
        /// </summary>
        public SmallMessage_Form(string msg) {
            this.InitializeComponent();
            this.message = msg;
            this.MessageDisplay();
        }

        /// <summary>
        /// Notice or question with no caller attached; useform stays empty, so neither button
        /// reports an outcome.
        /// </summary>
        public SmallMessage_Form(string msg, string choose, string form_location) {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.formlocation = form_location;
            // Null takes this branch and then fails the inner test, so a null flag lays out
            // nothing.
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        /// <summary>
        /// The screen passed in is told the outcome, and it is the only caller that also hears a
        /// cancel, through SetIsConfirm(false).
        /// </summary>
        public SmallMessage_Form(string msg, string choose, GetTransDetail_Form fm, string form_location = "middle") {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.gtdform = fm;
            this.useform = "GetTransDetail_Form";
            this.formlocation = form_location;
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        public SmallMessage_Form(string msg, string choose, CombinationPayChoice_Form fm, string form_location = "middle") {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.cpcform = fm;
            this.useform = "CombinationPayChoice_Form";
            this.formlocation = form_location;
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        public SmallMessage_Form(string msg, string choose, TransRefund_Form fm, string form_location = "middle") {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.trf = fm;
            this.useform = "TransRefund_Form";
            this.formlocation = form_location;
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        public SmallMessage_Form(string msg, string choose, TobaccoLogisticsInfo_Form fm, string form_location = "middle") {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.tliform = fm;
            this.useform = "TobaccoLogisticsInfo_Form";
            this.formlocation = form_location;
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        public SmallMessage_Form(string msg, string choose, TobaccoCommodityCheck_Form fm, string form_location = "middle") {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.tccform = fm;
            this.useform = "TobaccoCommodityCheck_Form";
            this.formlocation = form_location;
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        /// <summary>
        /// There is no placement argument here, so formlocation keeps "middle" and the form is
        /// centred; the same holds for every constructor without form_location.
        /// </summary>
        public SmallMessage_Form(string msg, string choose, AddCashClient_Form fm) {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.accform = fm;
            this.useform = "AddCashClient_Form";
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        public SmallMessage_Form(string msg, string choose, SysUserLogin_Form fm, string form_location = "middle") {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.formlocation = form_location;
            this.sulform = fm;
            this.useform = "SysUserLogin_Form";
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        /// <summary>
        /// Same effect as the earlier GetTransDetail_Form overload, with the placement argument
        /// ahead of the form and therefore required.
        /// </summary>
        public SmallMessage_Form(string msg, string choose, string form_location, GetTransDetail_Form fm) {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.formlocation = form_location;
            this.gtdform = fm;
            this.useform = "GetTransDetail_Form";
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        /// <summary>
        /// Uses a switch instead of the nested ifs, with the same meaning for "0" and "1".
        /// </summary>
        public SmallMessage_Form(string msg, string choose, string form_location, ChoicePayMethod_Form fm) {
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.formlocation = form_location;
            this.cpmform = fm;
            this.useform = "ChoicePayMethod_Form";
            // A switch on a null string matches no case, so null lays out nothing here, as in the
            // other constructors.
            switch (this.ischoose) {
                case "0":
                    this.MessageDisplay();
                    break;

                case "1":
                    this.MessageConfirmDisplay();
                    break;
            }
            // Set only in this overload; it keeps the dialog above windows that are not topmost.
            this.TopMost = true;
        }

        public SmallMessage_Form(string msg, string choose, BindCashClient_Form fm) {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.bccform = fm;
            this.useform = "BindCashClient_Form";
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        public SmallMessage_Form(string msg, string choose, GetProduct_Form fm) {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.gpform = fm;
            this.useform = "GetProduct_Form";
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        public SmallMessage_Form(string msg, string choose, ChoosePromotionalItem_Form fm) {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.cpiform = fm;
            this.useform = "ChoosePromotionalItem_Form";
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        public SmallMessage_Form(string msg, string choose, GetSysShopInfo_Form fm) {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.gssiform = fm;
            this.useform = "GetSysShopInfo_Form";
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        public SmallMessage_Form(string msg, string choose, SetLocalPar_Form fm) {
            string str;
            this.InitializeComponent();
            this.message = msg;
            this.ischoose = choose;
            this.slpform = fm;
            this.useform = "SetLocalPar_Form";
            if (((str = this.ischoose) == null) || !(str == "0")) {
                if ((str != null) && (str == "1")) {
                    this.MessageConfirmDisplay();
                }
            }
            else {
                this.MessageDisplay();
            }
        }

        /// <summary>
        /// Only the transaction-detail caller is told about a cancel; the other callers get no call
        /// at all before the form closes.
        /// </summary>
        private void BT_Cancel_Click(object sender, EventArgs e) {
            string str;
            if (((str = this.useform) != null) && (str == "GetTransDetail_Form")) {
                this.gtdform.SetIsConfirm(false);
            }
            base.Close();
        }

        /// <summary>
        /// Matches useform against each caller type and calls SetIsConfirm(true) on the one field
        /// this instance was built with. With useform empty it only closes. The matched field is
        /// used without a null check, so the screen given to the constructor must not be null.
        /// </summary>
        private void BT_Confirm_Click(object sender, EventArgs e) {
            string useform = this.useform;
            if (useform != null) {
                if (!(useform == "SysUserLogin_Form")) {
                    if (!(useform == "TobaccoCommodityCheck_Form")) {
                        if (!(useform == "TobaccoLogisticsInfo_Form")) {
                            if (!(useform == "GetTransDetail_Form")) {
                                if (!(useform == "BindCashClient_Form")) {
                                    if (!(useform == "CombinationPayChoice_Form")) {
                                        if (!(useform == "TransRefund_Form")) {
                                            if (!(useform == "AddCashClient_Form")) {
                                                if (!(useform == "GetProduct_Form")) {
                                                    if (!(useform == "ChoosePromotionalItem_Form")) {
                                                        if (!(useform == "GetSysShopInfo_Form")) {
                                                            if (!(useform == "SetLocalPar_Form")) {
                                                                if (useform == "ChoicePayMethod_Form") {
                                                                    this.cpmform.SetIsConfirm(true);
                                                                }
                                                            }
                                                            else {
                                                                this.slpform.SetIsConfirm(true);
                                                            }
                                                        }
                                                        else {
                                                            this.gssiform.SetIsConfirm(true);
                                                        }
                                                    }
                                                    else {
                                                        this.cpiform.SetIsConfirm(true);
                                                    }
                                                }
                                                else {
                                                    this.gpform.SetIsConfirm(true);
                                                }
                                            }
                                            else {
                                                this.accform.SetIsConfirm(true);
                                            }
                                        }
                                        else {
                                            this.trf.SetIsConfirm(true);
                                        }
                                    }
                                    else {
                                        this.cpcform.SetIsConfirm(true);
                                    }
                                }
                                else {
                                    this.bccform.SetIsConfirm(true);
                                }
                            }
                            else {
                                this.gtdform.SetIsConfirm(true);
                            }
                        }
                        else {
                            this.tliform.SetIsConfirm(true);
                        }
                    }
                    else {
                        this.tccform.SetIsConfirm(true);
                    }
                }
                else {
                    this.sulform.SetIsConfirm(true);
                }
            }
            // Closing comes after the report, so the caller's confirm state is already set when
            // control returns to it.
            base.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both buttons start at the same designer position and size, and the layout methods move
        /// them later. Confirm is anchored top-right and cancel top only, which decides how each
        /// one shifts when a layout method changes the form's width.
        /// </summary>
        private void InitializeComponent() {
            this.BT_Confirm = new Button();
            this.BT_Cancel = new Button();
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
            this.BT_Cancel.Anchor = AnchorStyles.Top;
            this.BT_Cancel.BackColor = Color.Transparent;
            this.BT_Cancel.BackgroundImage = Resources.取消;
            this.BT_Cancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = FlatStyle.Flat;
            this.BT_Cancel.ForeColor = Color.White;
            this.BT_Cancel.Location = new Point(0x193, 0xee);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new Size(0x7e, 0x2f);
            this.BT_Cancel.TabIndex = 1;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new EventHandler(this.BT_Cancel_Click);
            base.AutoScaleDimensions = new SizeF(120f, 120f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(550, 350);
            base.Controls.Add(this.BT_Confirm);
            base.Controls.Add(this.BT_Cancel);
            this.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            base.Margin = new Padding(5, 7, 5, 7);
            base.MaxiBoxBackColor = Color.FromArgb(0, 0x99, 0xcc);
            base.MiniBoxBackColor = Color.FromArgb(0, 0x99, 0xcc);
            base.MinimizeBox = false;
            base.Name = "SmallMessage_Form";
            base.Opacity = 0.99;
            base.Text = "消息窗口";
            this.Title = "消息窗口";
            base.TitleColor = Color.FromArgb(0xff, 0xff, 0xff);
            base.Load += new EventHandler(this.SmallMessage_Form_Load);
            base.Controls.SetChildIndex(this.BT_Cancel, 0);
            base.Controls.SetChildIndex(this.BT_Confirm, 0);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Adds one auto-sized label per 24-character slice, 30 px apart from y 60, then widens the
        /// form to the widest line or to the button pair, centres both buttons under the last line
        /// and sets the height. Example: a 50-character message gives 3 passes of 24, 24 and 2
        /// characters; the last label sits at y 120, the buttons at y 170, and the form is 260
        /// tall.
        /// </summary>
        private void MessageConfirmDisplay() {
            // Upper bound on the pass count. For a length that is an exact multiple, e.g. 48, this
            // gives 3 passes and the check below skips the third. An empty message gives one pass
            // and no labels.
            int width = this.message.Length / this.labellength + 1;
            int totalleftbyte = this.message.Length;
            string totaltempmessage = this.message;
            int labelwidth = 0x1cc;
            int totalwidth = 0;
            int totalheight = 0;
            for (int i = 0; i < width; i++)
            {
                // Drops by 24 each pass and can go negative after a short final slice; once it is
                // not positive, the remaining passes add nothing.
                if (totalleftbyte > 0) {
                    Label l = new Label();
                    l.AutoSize = true;
                    l.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
                    l.Location = new Point(0x1b, (i + 2) * 30);
                    l.Name = "label" + i.ToString();
                    // Each slice is taken from the full message at i*24. The shrinking remainder
                    // in totaltempmessage only caps the slice length, which keeps the final
                    // Substring in range.
                    int rightindex = i * this.labellength;
                    int len = this.labellength;
                    if (len > totaltempmessage.Length) {
                        len = totaltempmessage.Length;
                    }
                    l.Text = this.message.Substring(rightindex, len);
                    l.Size = new Size(l.Width, 12);
                    // Both dark themes need white text; under any other theme the label inherits
                    // the form's dark grey ForeColor.
                    switch (GlobalVar.Instance.interfacestyletype) {
                        case "1":
                            l.ForeColor = Color.White;
                            break;

                        case "2":
                            l.ForeColor = Color.White;
                            break;
                    }
                    base.Controls.Add(l);
                    // Line width plus a 54 px margin, but never less than the button pair (both
                    // widths plus the 20 px gap) plus that margin. With designer-sized 126 px
                    // buttons the floor is 326 px. totalwidth keeps the largest value across all
                    // lines.
                    labelwidth = ((((this.BT_Confirm.Width + this.BT_Cancel.Width) + 20) + 0x36) > (l.Width + 0x36)) ? (((this.BT_Confirm.Width + this.BT_Cancel.Width) + 20) + 0x36) : (l.Width + 0x36);
                    totalwidth = (labelwidth > totalwidth) ? labelwidth : totalwidth;
                    // Overwritten on every pass, so it ends as the last label's y plus 50, which
                    // becomes the top of the button row.
                    totalheight = l.Location.Y + 50;
                    totalleftbyte -= this.labellength;
                    // Removes the slice just used, so the next pass's length cap sees only the
                    // unconsumed text.
                    totaltempmessage = totaltempmessage.Substring(len);
                }
            }
            // Width is set before the buttons are placed: resizing moves the right-anchored
            // confirm button, and doing it first keeps the explicit positions below from being
            // shifted. With no labels, totalwidth and totalheight both stay 0.
            base.Size = new Size(totalwidth, base.Height);
            // Centres the pair. Example: a form 454 wide and a pair 126+126+20 = 272 wide give x =
            // 227 - 136 = 91, so cancel starts at 91 + 126 + 20 = 237.
            this.BT_Confirm.Location = new Point(totalwidth / 2 - ((this.BT_Confirm.Width + this.BT_Cancel.Width) + 20) / 2, totalheight);
            this.BT_Cancel.Location = new Point((this.BT_Confirm.Location.X + this.BT_Confirm.Size.Width) + 20, this.BT_Confirm.Location.Y);
            // Only the height changes here, so the top-anchored buttons keep the positions just
            // set; the form ends 90 px below the top of the button row.
            base.Size = new Size(totalwidth, this.BT_Confirm.Location.Y + 90);
        }

        /// <summary>
        /// Uses the same line breaking as MessageConfirmDisplay, but keeps only the confirm button
        /// visible. The width floor is still sized for two buttons, so a one-line notice is as wide
        /// as a one-line question.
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
                    l.Location = new Point(0x1b, (i + 2) * 30);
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
                    // 2 × confirm width + 54 + 20 equals the two-button floor of the confirm
                    // layout when both buttons have the designer size.
                    labelwidth = ((this.BT_Confirm.Width * 2) + 0x36 + 20) > (l.Width + 0x36) ? (((this.BT_Confirm.Width * 2) + 0x36) + 20) : (l.Width + 0x36);
                    totalwidth = (labelwidth > totalwidth) ? labelwidth : totalwidth;
                    totalheight = l.Location.Y + 50;
                    totalleftbyte -= this.labellength;
                    totaltempmessage = totaltempmessage.Substring(len);
                }
            }
            base.Size = new Size(totalwidth, base.Height);
            // Only y is set. x is where the top-right anchor left the button after the width
            // change, so it keeps the designer's gap to the right edge and is not centred.
            this.BT_Confirm.Location = new Point(this.BT_Confirm.Location.X, totalheight);
            // Cancel is parked on top of confirm, hidden and taken out of the tab order, so it can
            // be neither clicked nor focused.
            this.BT_Cancel.Location = new Point(this.BT_Confirm.Location.X, this.BT_Confirm.Location.Y);
            this.BT_Cancel.TabStop = false;
            this.BT_Cancel.Visible = false;
            base.Size = new Size(totalwidth, this.BT_Confirm.Location.Y + 90);
        }

        /// <summary>
        /// Reads the global theme at Load. "1" paints the form, the title-bar boxes and the buttons
        /// black with white text, and "2" does the same in blue. Null or any other value keeps the
        /// designer colours. Label colours were already set from this same setting during
        /// construction.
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
                    this.BT_Cancel.BackColor = Color.Blue;
                    this.BT_Cancel.ForeColor = Color.White;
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
                this.BT_Cancel.BackColor = Color.Black;
                this.BT_Cancel.ForeColor = Color.White;
                this.BT_Confirm.BackColor = Color.Black;
                this.BT_Confirm.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Runs after the constructor has fixed the size, so centring uses the final Height and
        /// Width. Example: a 454×260 form on a 1920×1080 primary screen gets Top 410 and Left 733.
        /// The theme is applied whatever the placement value.
        /// </summary>
        private void SmallMessage_Form_Load(object sender, EventArgs e) {
            string str;
            if (((str = this.formlocation) != null) && (str != "automaic")) {
                if (str == "middle") {
                    base.Top = (Screen.PrimaryScreen.Bounds.Height / 2) - (base.Height / 2);
                    base.Left = (Screen.PrimaryScreen.Bounds.Width / 2) - (base.Width / 2);
                }
            }
            this.SetInterfaceStyle();
        }
    }
}
