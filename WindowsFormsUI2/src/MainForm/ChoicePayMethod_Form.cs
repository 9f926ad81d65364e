/*
 * Runs the payment-method dialog that a sale form opens. It caches the totals from whichever
 * parent constructed it and preselects a method from a stored local parameter. The cashier can
 * then switch between cash, WeChat and Alipay by button or by arrow key. Every method change
 * writes a code into paymethod and pushes it to the parent's transpaymethod, so the parent can
 * read the choice after the dialog closes. Enter, the pay button, the QR link and the quick-pay
 * constructors all lead into Internal_TB_Insert_KeyDown. That method validates the entry, writes
 * the paid amount or wallet code back to the parent, updates the customer display and closes;
 * cancelling writes "F" instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsUI2.MessageForm;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using ClientBusinessBLL.Interface;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;

namespace WindowsFormsUI2.MainForm
{
    public partial class ChoicePayMethod_Form : FFormStyle.fForm
    {
        /// <summary>
        /// Parent when the dialog is opened from the precise-marketing form, and null otherwise.
        /// The handlers choose between this field and form1 by testing FormType, never by checking
        /// for null.
        /// </summary>
        private PreciseMarketForm.GetProjectInfo_Form gpiForm;
        /// <summary>
        /// Parent when the dialog is opened from MainForm; it is null when FormType is
        /// "PreciseMarket".
        /// </summary>
        private MainForm form1;
        /// <summary>
        /// Highlight flags for the three method buttons. Each flag records whether that button's
        /// colours are currently swapped, and SetHighLight keeps at most one of them true.
        /// </summary>
        private bool aliPay_hl;
        private bool cash_hl;
        private bool isconfirm;
        /// <summary>
        /// Keyboard position among the methods: 0 cash, 1 WeChat, 2 Alipay. Each method's button
        /// handler sets it, and the arrow-key handler steps it within 0..2.
        /// </summary>
        private int payMethodValue = 0;
        /// <summary>
        /// Both totals are read once from the parent at construction. totalprice feeds the price
        /// labels, and totalfavprice feeds the customer-pay label for the wallet methods.
        /// </summary>
        private double totalprice;
        private double totalfavprice;
        private bool wechat_hl;

        public void SetIsConfirm(bool isconf)
        {
            this.isconfirm = isconf;
        }

        /// <summary>
        /// Besides these three codes, LB_GenerateQrCode_Click sets "11" or "21" for the QR variants
        /// and cancelling sets "F".
        /// </summary>
        public string paymethod = "0";//0 - 现金，1 - 微信，2 - 支付宝
        /// <summary>
        /// Only the GetProjectInfo_Form constructor changes this to "PreciseMarket"; every branch
        /// that touches a parent tests it first.
        /// </summary>
        private string FormType = "Main";//默认为main

        /// <summary>
        /// The totals must be cached before SetPayMethod runs, because the button handlers it calls
        /// write them into the labels.
        /// </summary>
        public ChoicePayMethod_Form(PreciseMarketForm.GetProjectInfo_Form form)
        {
            InitializeComponent();
            this.gpiForm = form;
            this.totalprice = this.gpiForm.GetTotalPrice();
            this.totalfavprice = this.gpiForm.GetTotalFavPrice();
            this.FormType = "PreciseMarket";
            SetPayMethod();
        }

        public ChoicePayMethod_Form(MainForm form)
        {
            InitializeComponent();
            this.form1 = form;
            this.totalprice = this.form1.GetTotalPrice();
            this.totalfavprice = this.form1.GetTotalFavPrice();
            SetPayMethod();
        }

        //快捷支付方式启动窗口
        public ChoicePayMethod_Form(MainForm form, string quick_paymeth)
        {
            // SetPayMethod runs first and applies the stored default, and the quick code then
            // overrides it. A code other than "0", "1" or "2" leaves the stored default in place.
            InitializeComponent();
            this.form1 = form;
            this.totalprice = this.form1.GetTotalPrice();
            this.totalfavprice = this.form1.GetTotalFavPrice();
            SetPayMethod();

            if (quick_paymeth == "0")
            {
                BT_CashCheck_Click(null, null);
                return;
            }
            if (quick_paymeth == "1")
            {
                BT_WeChatPay_Click(null, null);
                return;
            }
            if (quick_paymeth == "2")
            {
                BT_AliPay_Click(null, null);
                return;
            }
        }

        //快捷支付方式启动窗口
        public ChoicePayMethod_Form(MainForm form, string quick_paymeth, string authcode)
        {
            // Works like the quick-pay constructor, but for the wallet methods the given authcode
            // is put into the text box and submitted at once, just as if Enter had been pressed.
            // For cash the authcode is ignored.
            InitializeComponent();
            this.form1 = form;
            this.totalprice = this.form1.GetTotalPrice();
            this.totalfavprice = this.form1.GetTotalFavPrice();
            SetPayMethod();

            if (quick_paymeth == "0")
            {
                BT_CashCheck_Click(null, null);
                return;
            }
            if (quick_paymeth == "1")
            {
                BT_WeChatPay_Click(null, null);
                TB_Insert.Text = authcode;
                Internal_TB_Insert_KeyDown();
                return;
            }
            if (quick_paymeth == "2")
            {
                BT_AliPay_Click(null, null);
                TB_Insert.Text = authcode;
                Internal_TB_Insert_KeyDown();
                return;
            }
        }

        /// <summary>
        /// Selects cash: it highlights the button, publishes "0" to the parent and resets the entry
        /// box as an amount field. Cash shows the full totalprice in both labels, so a total of
        /// 12.5 reads "12.50" twice.
        /// </summary>
        private void BT_CashCheck_Click(object sender, EventArgs e)
        {
            this.SetHighLight("Cash");
            this.paymethod = "0";
            this.payMethodValue = 0;
            if ("Main".Equals(this.FormType))
            {
                // The QR link is shown only for wallet methods in Main mode. In PreciseMarket mode
                // it keeps its hidden designer state, so F4 never reaches the QR path there.
                LB_GenerateQrCode.Visible = false;
                this.form1.transpaymethod = this.paymethod;
            }
            else if ("PreciseMarket".Equals(this.FormType))
            {
                this.gpiForm.transpaymethod = this.paymethod;
            }
            
            LB_TotalPrice.Text = this.totalprice.ToString("f2");
            LB_CustomerPayTotal.Text = this.totalprice.ToString("f2");

            LB_PayMethod.Text = "现金";
            PB_PayMethLogo.Visible = false;

            LB_Message.Text = "请输入付款金额后按回车键：";
            TB_Insert.Text = "";
            // Six characters limits a cash entry to amounts such as "999.99" or "123456".
            TB_Insert.MaxLength = 6;
            TB_Insert.Focus();
        }

        /// <summary>
        /// Selects WeChat with the same steps as cash, except that the customer-pay label shows
        /// totalfavprice and the box takes an 18-character code.
        /// </summary>
        private void BT_WeChatPay_Click(object sender, EventArgs e)
        {
            this.SetHighLight("Wechat");
            this.paymethod = "1";
            this.payMethodValue = 1;
            if ("Main".Equals(this.FormType))
            {
                LB_GenerateQrCode.Visible = true;
                this.form1.transpaymethod = this.paymethod;
            }
            else if ("PreciseMarket".Equals(this.FormType))
            {
                this.gpiForm.transpaymethod = this.paymethod;
            }

            LB_TotalPrice.Text = this.totalprice.ToString("f2");
            LB_CustomerPayTotal.Text = this.totalfavprice.ToString("f2");

            LB_PayMethod.Text = "微信";
            // The logo is loaded from the Images folder under the application base directory on
            // every selection; Image.FromFile throws if the file is missing.
            Image oldLogo = PB_PayMethLogo.Image;
            PB_PayMethLogo.Image = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "Images\\" + "wechatpaymini" + ".png");
            if (oldLogo != null) oldLogo.Dispose();
            PB_PayMethLogo.Visible = true;

            LB_Message.Text = "请扫入微信支付码：";
            TB_Insert.Text = "";
            TB_Insert.MaxLength = 18;
            TB_Insert.Focus();
        }

        /// <summary>
        /// Marks the chosen button by swapping its BackColor and ForeColor, after first swapping
        /// back any other highlighted button. The flags make each swap happen only once, so a
        /// second call with the same key changes nothing. Keys are case-sensitive ("aliPay"), and
        /// any other string does nothing.
        /// </summary>
        private void SetHighLight(string Button)
        {
            switch (Button)
            {
                case "Cash":
                    if (this.wechat_hl)
                    {
                        Color color = this.BT_WeChatPay.BackColor;
                        this.BT_WeChatPay.BackColor = this.BT_WeChatPay.ForeColor;
                        this.BT_WeChatPay.ForeColor = color;
                        this.wechat_hl = false;
                    }
                    if (this.aliPay_hl)
                    {
                        Color color = this.BT_AliPay.BackColor;
                        this.BT_AliPay.BackColor = this.BT_AliPay.ForeColor;
                        this.BT_AliPay.ForeColor = color;
                        this.aliPay_hl = false;
                    }
                    if (!this.cash_hl)
                    {
                        Color color = this.BT_CashCheck.BackColor;
                        this.BT_CashCheck.BackColor = this.BT_CashCheck.ForeColor;
                        this.BT_CashCheck.ForeColor = color;
                        this.cash_hl = true;
                    }
                    break;
                case "Wechat":
                    if (this.cash_hl)
                    {
                        Color color = this.BT_CashCheck.BackColor;
                        this.BT_CashCheck.BackColor = this.BT_CashCheck.ForeColor;
                        this.BT_CashCheck.ForeColor = color;
                        this.cash_hl = false;
                    }
                    if (this.aliPay_hl)
                    {
                        Color color = this.BT_AliPay.BackColor;
                        this.BT_AliPay.BackColor = this.BT_AliPay.ForeColor;
                        this.BT_AliPay.ForeColor = color;
                        this.aliPay_hl = false;
                    }
                    if (!this.wechat_hl)
                    {
                        Color color = this.BT_WeChatPay.BackColor;
                        this.BT_WeChatPay.BackColor = this.BT_WeChatPay.ForeColor;
                        this.BT_WeChatPay.ForeColor = color;
                        this.wechat_hl = true;
                    }
                    break;
                case "aliPay":
                    if (this.cash_hl)
                    {
                        Color color = this.BT_CashCheck.BackColor;
                        this.BT_CashCheck.BackColor = this.BT_CashCheck.ForeColor;
                        this.BT_CashCheck.ForeColor = color;
                        this.cash_hl = false;
                    }
                    if (this.wechat_hl)
                    {
                        Color color = this.BT_WeChatPay.BackColor;
                        this.BT_WeChatPay.BackColor = this.BT_WeChatPay.ForeColor;
                        this.BT_WeChatPay.ForeColor = color;
                        this.wechat_hl = false;
                    }
                    if (!this.aliPay_hl)
                    {
                        Color color = this.BT_AliPay.BackColor;
                        this.BT_AliPay.BackColor = this.BT_AliPay.ForeColor;
                        this.BT_AliPay.ForeColor = color;
                        this.aliPay_hl = true;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only Enter submits here; other keys are filtered by TB_Insert_KeyPress.
        /// </summary>
        private void TB_Insert_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Internal_TB_Insert_KeyDown();
            }
        }

        /// <summary>
        /// Single submit path for Enter, the pay button, the QR link and the quick-pay constructor,
        /// branching on paymethod. Cash parses and checks an amount, the wallet methods check the
        /// prefix of an 18-digit code, and the QR codes "11" and "21" close without any input. Each
        /// success stores its result on the parent, updates the customer display when
        /// comCustomerScreen is "0", and closes; each failure shows a message and leaves the dialog
        /// open.
        /// </summary>
        private void Internal_TB_Insert_KeyDown()
        {
            // With empty input, cash either fills in the total or does nothing, and the QR codes
            // finish at once. The plain wallet methods return without showing a message.
            if (this.TB_Insert.Text.Trim() == "")
            {
                if (this.paymethod == "0")
                {
                    // When cashPayMode is "1", an empty cash entry means exact payment. The
                    // displayed total is copied into the box and the method runs again, this time
                    // taking the non-empty cash path.
                    if ("1".Equals(GlobalVar.Instance.cashPayMode))
                    {
                        this.TB_Insert.Text = LB_TotalPrice.Text;
                        this.Internal_TB_Insert_KeyDown(); 
                        return;
                    }
                }
                else if (this.paymethod == "11")
                {
                    if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
                    {
                        COMManager comManager = new COMManager();
                        comManager.DisplayState(3);
                        comManager.CoverDisplayScreen(this.LB_TotalPrice.Text);
                        comManager.Dispose();
                    }
                    this.Close();
                    return;
                }
                else if (this.paymethod == "21")
                {
                    if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
                    {
                        COMManager comManager = new COMManager();
                        comManager.DisplayState(3);
                        comManager.CoverDisplayScreen(this.LB_TotalPrice.Text);
                        comManager.Dispose();
                    }
                    this.Close();
                    return;
                }
                return;
            }
            // Cash text that fails the "13" check falls through to the generic error at the end.
            if ((this.paymethod == "0"))
            {
                if (PublicStringHelper.StringCheckChar(this.TB_Insert.Text.Trim(), "13"))
                {
                    double chargefee = 0;
                    try
                    {
                        chargefee = Convert.ToDouble(Convert.ToDouble(this.TB_Insert.Text.Trim()).ToString("f2"));
                    }
                    catch
                    {
                        SmallMessage_Form snmForm = new SmallMessage_Form("输入不正确，请重新输入！");
                        snmForm.ShowDialog();
                        snmForm.Dispose();
                        return;
                    }
                    if (this.FormType == "Main")
                    {
                        #region 检查付款金额是否小于总价
                        // In Main mode the comparison uses GlobalVar.Instance.totalprice, not the
                        // cached totalprice field. An equal amount passes, so paying 12.50 on a
                        // 12.50 total is accepted.
                        if (GlobalVar.Instance.totalprice > chargefee)
                        {
                            SmallMessage_Form snmForm = new SmallMessage_Form("付款金额小于总价，请重新输入！");
                            snmForm.ShowDialog();
                            snmForm.Dispose();
                            return;
                        }
                        #endregion

                        // The parent reads paymentamount after the dialog closes, and the customer
                        // display then shows the amount paid rather than the total.
                        this.form1.paymentamount = chargefee;
                        if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
                        {
                            ClientBusinessBLL.Interface.COMManager comManager = new ClientBusinessBLL.Interface.COMManager();
                            comManager.DisplayState(3);
                            comManager.CoverDisplayScreen(chargefee.ToString("f2"));
                            comManager.Dispose();
                        }
                        this.Close();
                    }
                    else if (this.FormType == "PreciseMarket")
                    {
                        #region 检查付款金额是否小于总价
                        // The PreciseMarket branch compares against the parent's own totalprice
                        // field.
                        if (this.gpiForm.totalprice > chargefee)
                        {
                            SmallMessage_Form snmForm = new SmallMessage_Form("付款金额小于总价，请重新输入！");
                            snmForm.ShowDialog();
                            snmForm.Dispose();
                            return;
                        }
                        #endregion
                        
                        this.gpiForm.paymentamount = chargefee;
                        if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
                        {
                            ClientBusinessBLL.Interface.COMManager comManager = new ClientBusinessBLL.Interface.COMManager();
                            comManager.DisplayState(3);
                            comManager.CoverDisplayScreen(chargefee.ToString("f2"));
                            comManager.Dispose();
                        }
                        this.Close();
                    }
                    return;
                }
            }
            else
            {
                // Wallet text that fails the "1" check falls through to the generic error. Text
                // that passes but has the wrong length or prefix gets a wallet-specific message,
                // which closes itself after 5000 ms.
                if ((this.paymethod == "1"))
                {
                    #region 微收款
                    if (PublicStringHelper.StringCheckChar(this.TB_Insert.Text.Trim(), "1"))
                    {
                        if (this.TB_Insert.Text.Trim().Length == 18)
                        {
                            #region 检查是否符合微信码格式
                            if (PublicStringHelper.StringCheckChar(this.TB_Insert.Text.Trim(), "1"))
                            {
                                // Only codes starting with 10 to 15 are taken as WeChat codes. An
                                // 18-digit code beginning "13" passes, while one beginning "28" is
                                // rejected here.
                                if ((this.TB_Insert.Text.Trim().Substring(0, 2) == "10") ||
                                    (this.TB_Insert.Text.Trim().Substring(0, 2) == "11") ||
                                    (this.TB_Insert.Text.Trim().Substring(0, 2) == "12") ||
                                    (this.TB_Insert.Text.Trim().Substring(0, 2) == "13") ||
                                    (this.TB_Insert.Text.Trim().Substring(0, 2) == "14") ||
                                    (this.TB_Insert.Text.Trim().Substring(0, 2) == "15"))
                                {
                                    if (this.FormType == "Main")
                                    {
                                        // The code is stored on the parent as apppaymentcode, and
                                        // the display shows the total because no amount was
                                        // entered.
                                        this.form1.apppaymentcode = this.TB_Insert.Text.Trim();
                                    }
                                    else if (this.FormType == "PreciseMarket")
                                    {
                                        this.gpiForm.apppaymentcode = this.TB_Insert.Text.Trim();
                                    }
                                    if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
                                    {
                                        ClientBusinessBLL.Interface.COMManager comManager = new ClientBusinessBLL.Interface.COMManager();
                                        comManager.DisplayState(3);
                                        comManager.CoverDisplayScreen(LB_TotalPrice.Text);
                                        comManager.Dispose();
                                    }
                                    this.Close();
                                    return;
                                }
                            }
                            #endregion

                            SmallTimerMessage_Form snmForm = new SmallTimerMessage_Form("微信授权码格式不正确！", 5000);
                            snmForm.ShowDialog();
                            snmForm.Dispose();
                            return;
                        }
                        SmallTimerMessage_Form snmForm1 = new SmallTimerMessage_Form("微信授权码格式不正确！", 5000);
                        snmForm1.ShowDialog();
                        snmForm1.Dispose();
                        return;
                    }
                    #endregion
                }
                else if ((this.paymethod == "2"))
                {
                    #region 支收款
                    if (PublicStringHelper.StringCheckChar(this.TB_Insert.Text.Trim(), "1"))
                    {
                        if (this.TB_Insert.Text.Trim().Length == 18)
                        {
                            #region 检查是否符合支付宝码格式
                            // Alipay codes must start with "28"; any other prefix gets the Alipay
                            // format message.
                            if (PublicStringHelper.StringCheckChar(this.TB_Insert.Text.Trim(), "1") &&
                                this.TB_Insert.Text.Trim().Substring(0, 2) == "28")
                            {
                                if (this.FormType == "Main")
                                {
                                    this.form1.apppaymentcode = this.TB_Insert.Text.Trim();
                                }
                                else if (this.FormType == "PreciseMarket")
                                {
                                    this.gpiForm.apppaymentcode = this.TB_Insert.Text.Trim();
                                }
                                if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
                                {
                                    ClientBusinessBLL.Interface.COMManager comManager = new ClientBusinessBLL.Interface.COMManager();
                                    comManager.DisplayState(3);
                                    comManager.CoverDisplayScreen(LB_TotalPrice.Text);
                                    comManager.Dispose();
                                }
                                this.Close();
                                return;
                            }
                            #endregion

                            SmallTimerMessage_Form snmForm = new SmallTimerMessage_Form("支付宝授权码格式不正确！", 5000);
                            snmForm.ShowDialog();
                            snmForm.Dispose();
                            return;
                        }
                        SmallTimerMessage_Form snmForm1 = new SmallTimerMessage_Form("支付宝授权码格式不正确！", 5000);
                        snmForm1.ShowDialog();
                        snmForm1.Dispose();
                        return;
                    }
                    #endregion
                }
                else if (this.paymethod == "11")
                {
                    // In QR mode any typed text is ignored, and the dialog closes exactly as it
                    // does for empty text.
                    if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
                    {
                        ClientBusinessBLL.Interface.COMManager comManager = new ClientBusinessBLL.Interface.COMManager();
                        comManager.DisplayState(3);
                        comManager.CoverDisplayScreen(LB_TotalPrice.Text);
                        comManager.Dispose();
                    }
                    this.Close();
                    return;
                }
                else if (this.paymethod == "21")
                {
                    if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
                    {
                        ClientBusinessBLL.Interface.COMManager comManager = new ClientBusinessBLL.Interface.COMManager();                        
                        comManager.DisplayState(3);
                        comManager.CoverDisplayScreen(LB_TotalPrice.Text);
                        comManager.Dispose();
                    }
                    this.Close();
                    return;
                }
            }
            // Reached by cash or wallet text that fails its character check, and by any paymethod
            // value not handled above.
            SmallMessage_Form snmForm2 = new SmallMessage_Form("输入不正确，请重新输入！");
            snmForm2.ShowDialog();
            snmForm2.Dispose();
        }

        /// <summary>
        /// Centres the dialog on the primary screen using its own size and sets the background
        /// colour. It then focuses the entry box so that input goes straight into it.
        /// </summary>
        private void ChoicePayMethod_Form_Load(object sender, EventArgs e)
        {
            this.Top = (Screen.PrimaryScreen.Bounds.Height) / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            this.BackColor = ColorTranslator.FromHtml("#C5DEE9");

            this.TB_Insert.Focus();
        }

        /// <summary>
        /// Publishes "F" to the parent as the cancelled state, then closes.
        /// </summary>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            this.paymethod = "F";
            if ("Main".Equals(this.FormType))
            {
                this.form1.transpaymethod = this.paymethod;
            }
            else if ("PreciseMarket".Equals(this.FormType))
            {
                this.gpiForm.transpaymethod = this.paymethod;
            }
            this.Close();
        }

        /// <summary>
        /// Reads local parameter "1" through ClientBLLBaseOp and clicks the matching method button,
        /// falling back to cash for unknown values. If no parameter comes back, no handler runs, so
        /// paymethod stays "0" and the labels keep their designer text.
        /// </summary>
        private void SetPayMethod()
        {
            ClientBLLBaseOp op = new ClientBLLBaseOp();
            SysLocalParameter slp = new SysLocalParameter();
            slp.ParID = "1";
            slp = op.GetSysLocalParameterByID(slp);
            if (slp != null)
            {
                switch (slp.ParValue)
                { 
                    case "0":
                        BT_CashCheck_Click(null, null);
                        return;
                    case "1":
                        BT_WeChatPay_Click(null, null);
                        return;
                    case "2":
                        BT_AliPay_Click(null, null);
                        return;
                    default:
                        BT_CashCheck_Click(null, null);
                        return;
                }
            }
        }

        /// <summary>
        /// Filters typing by method. Backspace (8) always passes; cash allows the digits 48–57 and
        /// the dot 0x2E, and the wallet methods allow digits only.
        /// </summary>
        private void TB_Insert_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)//除去退格键（删除键）的其他按键  
            {
                if (this.paymethod == "0")
                {
                    if (((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 0x2E)) //按键不是数字或小数点
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if ((e.KeyChar < 48 || e.KeyChar > 57)) //按键不是数字  
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Left and Right step payMethodValue within 0..2 and call the matching button handler; at
        /// either end the current method is simply selected again. F4 opens the QR path only when
        /// the link is visible, that is, for wallet methods in Main mode.
        /// </summary>
        private void ChoicePayMethod_Form_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    e.Handled = true;
                    this.payMethodValue = (this.payMethodValue > 0) ? (this.payMethodValue - 1) : 0;
                    switch (this.payMethodValue)
                    {
                        case 0:
                            this.BT_CashCheck_Click(sender, e);
                            break;
                        case 1:
                            this.BT_WeChatPay_Click(sender, e);
                            break;
                        case 2:
                            this.BT_AliPay_Click(sender, e);
                            break;
                    }
                    break;
                case Keys.Right:
                    e.Handled = true;
                    this.payMethodValue = (this.payMethodValue < 2) ? (this.payMethodValue + 1) : 2;
                    switch (this.payMethodValue)
                    {
                        case 0:
                            this.BT_CashCheck_Click(sender, e);
                            break;
                        case 1:
                            this.BT_WeChatPay_Click(sender, e);
                            break;
                        case 2:
                            this.BT_AliPay_Click(sender, e);
                            break;
                    }
                    break;
                case Keys.F4:
                    e.Handled = true;
                    if (LB_GenerateQrCode.Visible)
                    {
                        LB_GenerateQrCode_Click(sender, e);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Selects Alipay with the same steps as WeChat, using the Alipay logo and prompt.
        /// </summary>
        private void BT_AliPay_Click(object sender, EventArgs e)
        {
            this.SetHighLight("aliPay");
            this.paymethod = "2";
            this.payMethodValue = 2;
            if ("Main".Equals(this.FormType))
            {
                LB_GenerateQrCode.Visible = true;
                this.form1.transpaymethod = this.paymethod;
            }
            else if ("PreciseMarket".Equals(this.FormType))
            {
                this.gpiForm.transpaymethod = this.paymethod;
            }

            LB_TotalPrice.Text = this.totalprice.ToString("f2");
            LB_CustomerPayTotal.Text = this.totalfavprice.ToString("f2");

            LB_PayMethod.Text = "支付宝";
            Image oldLogo = PB_PayMethLogo.Image;
            PB_PayMethLogo.Image = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "Images\\" + "alipaymini" + ".png");
            if (oldLogo != null) oldLogo.Dispose();
            PB_PayMethLogo.Visible = true;

            LB_Message.Text = "请扫入支付宝支付码：";
            TB_Insert.Text = "";
            TB_Insert.MaxLength = 18;
            TB_Insert.Focus();
        }

        /// <summary>
        /// The pay button submits exactly as Enter would.
        /// </summary>
        private void BT_Pay_Click(object sender, EventArgs e)
        {
            this.Internal_TB_Insert_KeyDown();
        }

        /// <summary>
        /// Switches a wallet method to its QR variant ("1" to "11", "2" to "21"), publishes it to
        /// the parent and submits, which closes the dialog. From cash or from an already switched
        /// code it does nothing.
        /// </summary>
        private void LB_GenerateQrCode_Click(object sender, EventArgs e)
        {
            if (this.paymethod == "1")
            {
                this.paymethod = "11";
            }
            else if (this.paymethod == "2")
            {
                this.paymethod = "21";
            }
            else
            {
                return;
            }
            if ("Main".Equals(this.FormType))
            {
                this.form1.transpaymethod = this.paymethod;
            }
            else if ("PreciseMarket".Equals(this.FormType))
            {
                this.gpiForm.transpaymethod = this.paymethod;
            }
            this.Internal_TB_Insert_KeyDown();
        }

        /// <summary>
        /// The title-bar close button is handled as a cancel, so the parent sees "F" rather than
        /// the last selected method.
        /// </summary>
        public override void FF_BT_Close_Click(object sender, EventArgs e)
        {
            this.BT_Cancel_Click(sender, e);
        }
    }
}
