/*
 * Lets a cashier divide the amount due for the current sale among cash, WeChat Pay and Alipay,
 * then runs one trade dialog for each chosen method. Toggle buttons select methods and show their
 * amount boxes. A shared KeyPress filter and one TextChanged handler per box keep each amount a
 * non-negative number with at most two decimals, and keep the running sum in combinationPayTotal.
 * BT_BeginPay_Click checks the split against the total read from the main form, locks the
 * selection, and opens a CombinationPayTrade_Form for every chosen method not yet paid. After each
 * dialog it reads back the state reported through setTransState. When every chosen method
 * succeeds, or the cashier confirms a cancel, the sale on the main form is reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary;
using ClassLibrary.Entities;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.MainForm
{
    public class CombinationPayChoice_Form : FFormStyle.fForm
    {
        #region 全局变量

        /// <summary>
        /// Set from outside through SetIsConfirm. BT_Cancel_Click reads it right after the
        /// confirmation dialog closes and clears it again once it has acted on it.
        /// </summary>
        private bool isconfirm = false;
        /// <summary>
        /// Number of payment methods currently selected, from 0 to 3. SetHighLight keeps it in step
        /// with the three _hl flags, and it must be at least 2 before paying.
        /// </summary>
        private int payTypeNumber = 0;
        /// <summary>
        /// Becomes true on the first payment attempt that passes validation and never goes back.
        /// From then on SetHighLight ignores clicks, so retries keep the same methods.
        /// </summary>
        private bool isBeginPay = false;
        /// <summary>
        /// Main sales form: the source of the amount due, total cost and member, and the target of
        /// the sale reset.
        /// </summary>
        private MainForm form1;
        /// <summary>
        /// Amount due, read once in the constructor. The sum of the entered amounts must equal it
        /// exactly before any trade starts.
        /// </summary>
        private double totalprice = 0.0;
        private double totalfavprice = 0.0;

        #endregion

        #region 按钮（选取与未选取）变量

        /// <summary>
        /// Selection flags for the three methods. True means the button shows swapped colours and
        /// its amount box is visible.
        /// </summary>
        private bool cash_hl = false;
        private bool wechat_hl = false;
        private bool aliPay_hl = false;

        #endregion

        #region 各支付方式支付金额

        /// <summary>
        /// 本次结算使用的现金支付总金额
        /// </summary>
        double cashPayTotal = 0.0;

        /// <summary>
        /// 本次结算使用微信支付总金额
        /// </summary>
        double wechatPayTotal = 0.0;

        /// <summary>
        /// 本次结算使用支付宝支付总金额
        /// </summary>
        double aliPayTotal = 0.0;

        /// <summary>
        /// 本次结算使用组合支付总金额：cashPayTotal+wechatPayTotal+aliPayTotal
        /// </summary>
        double combinationPayTotal = 0.0;

        #endregion

        #region 支付结果状态

        /// <summary>
        /// 现金支付交易状态：0-成功；1-失败；2-未发起；
        /// </summary>
        string cashTransState = "2";

        /// <summary>
        /// 微信支付交易状态：0-成功；1-失败；2-未发起；
        /// </summary>
        string wechatPayTransState = "2";

        /// <summary>
        /// 支付宝支付交易状态：0-成功；1-失败；2-未发起；
        /// </summary>
        string aliPayTransState = "2";

        /// <summary>
        /// Id handed back through setTransState. Trades after the first in a run are given it,
        /// while the first trade starts with an empty one.
        /// </summary>
        string combinationCode = "";

        #endregion

        public CombinationPayChoice_Form(MainForm form)
        {
            InitializeComponent();
            form1 = form;
            // The totals are read once here, so later changes on the main form are not seen by
            // this dialog.
            totalprice = form1.GetTotalPrice();
            totalfavprice = form1.GetTotalFavPrice();
            LB_TotalPrice.Text = totalprice.ToString("f2");
            // The customer-pay label starts at the full total, and nothing in this form changes it
            // later.
            LB_CustomerPayTotal.Text = totalprice.ToString("f2");
        }

        #region 窗体加载
        /// <summary>
        /// 窗体加载-完成窗体信息初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CombinationPayChoice_Form_Load(object sender, EventArgs e)
        {
            //窗口居中
            Top = Screen.PrimaryScreen.Bounds.Height / 2 - Height / 2;
            // Centres the form vertically and centres it horizontally on the line one third of the
            // way across the screen. For example, on a 1920-wide screen a form 500 pixels wide
            // gets Left = 640 - 250 = 390.
            Left = Screen.PrimaryScreen.Bounds.Width / 3 - Width / 2;

            //窗体背景色
            BackColor = ColorTranslator.FromHtml("#C5DEE9");
        }

        #endregion

        #region 辅助方法
        /// <summary>
        /// 关闭父窗口前，是否完成支付
        /// </summary>
        /// <param name="isconf"></param>
        public void SetIsConfirm(bool isconf)
        {
            isconfirm = isconf;
        }

        /// <summary>
        /// 小额支付结果处理
        /// </summary>
        /// <param name="payType">三种支付方式：Cash-现金；Wechat-微信；AliPay-支付宝；</param>
        /// <param name="transState">支付交易状态：0-成功；1-失败；2-未发起</param>
        /// <param name="combinationId">组合支付Id</param>
        public void setTransState(string payType, string transState, string combinationId)
        {
            // The id is stored on every call, even when payType matches none of the three names,
            // so the last trade that reports decides the code used by later trades.
            combinationCode = combinationId;
            // Names are compared case-sensitively, and any other payType leaves all three states
            // unchanged.
            if ("Cash".Equals(payType))
            {
                cashTransState = transState;
            }
            else if ("Wechat".Equals(payType))
            {
                wechatPayTransState = transState;
            }
            else if ("AliPay".Equals(payType))
            {
                aliPayTransState = transState;
            }
        }
        #endregion

        #region 按按钮处理
        /// <summary>
        /// 设置支付方式列表点击的选取与高亮状态
        /// </summary>
        /// <param name="Button"></param>
        private void SetHighLight(string Button)
        {
            //原先已经结算，就不再去设置了
            if (isBeginPay == true)
            {
                // Once payment has begun the selection is frozen, so payTypeNumber and the flags
                // still describe the methods being paid.
                return;
            }
            else if (Button == "Cash")
            {
                // Clearing the box raises TB_CashPayTotal_TextChanged. It fails to parse the empty
                // text, sets cashPayTotal to 0 and rebuilds the sum, so a method switched off
                // stops counting toward combinationPayTotal. If the box was already empty no event
                // fires, and the amount is already 0.
                TB_CashPayTotal.Text = "";
                if (cash_hl == true)
                {
                    // Swapping ForeColor and BackColor both selects and unselects, so a second
                    // click restores the original look.
                    Color cl = BT_CashCheck.ForeColor;
                    BT_CashCheck.ForeColor = BT_CashCheck.BackColor;
                    BT_CashCheck.BackColor = cl;
                    TB_CashPayTotal.Visible = false;
                    cash_hl = false;
                    payTypeNumber--;
                }
                else
                {
                    Color cl = BT_CashCheck.BackColor;
                    BT_CashCheck.BackColor = BT_CashCheck.ForeColor;
                    BT_CashCheck.ForeColor = cl;
                    TB_CashPayTotal.Visible = true;
                    cash_hl = true;
                    payTypeNumber++;
                }
            }
            else if (Button == "Wechat")
            {
                // Same toggle and amount reset as for cash, applied to the WeChat button, box and
                // flag.
                TB_WechatPayTotal.Text = "";
                if (wechat_hl == true)
                {
                    Color cl = BT_WeChatPay.ForeColor;
                    BT_WeChatPay.ForeColor = BT_WeChatPay.BackColor;
                    BT_WeChatPay.BackColor = cl;
                    TB_WechatPayTotal.Visible = false;
                    wechat_hl = false;
                    payTypeNumber--;
                }
                else
                {
                    Color cl = BT_WeChatPay.BackColor;
                    BT_WeChatPay.BackColor = BT_WeChatPay.ForeColor;
                    BT_WeChatPay.ForeColor = cl;
                    TB_WechatPayTotal.Visible = true;
                    wechat_hl = true;
                    payTypeNumber++;
                }
            }
            else if (Button == "AliPay")
            {
                // Same toggle and amount reset as for cash, applied to the Alipay button, box and
                // flag.
                TB_AliPayTotal.Text = "";
                if (aliPay_hl == true)
                {
                    Color cl = BT_AliPay.ForeColor;
                    BT_AliPay.ForeColor = BT_AliPay.BackColor;
                    BT_AliPay.BackColor = cl;
                    TB_AliPayTotal.Visible = false;
                    aliPay_hl = false;
                    payTypeNumber--;
                }
                else
                {
                    Color cl = BT_AliPay.BackColor;
                    BT_AliPay.BackColor = BT_AliPay.ForeColor;
                    BT_AliPay.ForeColor = cl;
                    TB_AliPayTotal.Visible = true;
                    aliPay_hl = true;
                    payTypeNumber++;
                }
            }
        }

        //现金
        private void BT_CashCheck_Click(object sender, EventArgs e)
        {
            SetHighLight("Cash");
        }

        //微信
        private void BT_WeChatPay_Click(object sender, EventArgs e)
        {
            SetHighLight("Wechat");
        }

        //支付宝
        private void BT_AliPay_Click(object sender, EventArgs e)
        {
            SetHighLight("AliPay");
        }

        #endregion

        #region 金额输入相关处理
        /// <summary>
        /// 金额输入格式处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_TotalKeyPress(object sender, KeyPressEventArgs e)
        {
            //按退格键（8）时，如果此时只剩下一个“.”，那么要去掉
            if (e.KeyChar == 8)
            {
                // Backspace with the caret at 1 would delete the only digit in front of the dot,
                // so "5.20" would become ".20"; the key is swallowed instead. With two or more
                // digits before the dot, or the caret elsewhere, backspace goes through.
                if (((TextBox)sender).Text.Length > 1 && ((TextBox)sender).Text.Substring(1, 1) == "." && ((TextBox)sender).SelectionStart == 1)
                {
                    e.Handled = true;
                }
            }
            else
            {
                //键盘只能输入0-9
                if (e.KeyChar < '0' || e.KeyChar > '9') //输入的键不是数字或小数点，禁止输入
                {
                    // Any key other than a digit or a dot is swallowed here; the later checks
                    // narrow digits and dots further.
                    if (e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                }
                //第一个键不能是0。如果第一个已经是0，则不能继续录入数字，只能录入点“.”
                if (e.KeyChar == '0')
                {
                    // Stops a second leading zero: with text "0" and the caret at 0 or 1, typing 0
                    // is ignored. Other digits still go through, and TextChanged then reparses
                    // "05" into "5".
                    if (((TextBox)sender).Text.Length > 0)
                    {
                        if (((TextBox)sender).Text.Substring(0, 1) == "0")
                        {
                            if (((TextBox)sender).SelectionStart == 0 || ((TextBox)sender).SelectionStart == 1)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }
                //确认关键键入的是“.”，且只能出现一个。
                if (e.KeyChar == '.')
                {
                    //第一个键不能是“.“！
                    if (((TextBox)sender).SelectionStart <= 0 || ((TextBox)sender).Text.IndexOf(".") >= 0)
                    {
                        // A dot is refused at the very start and whenever the text already
                        // contains one.
                        e.Handled = true;
                    }
                    //“.”后面最多只能有两位数字
                    if (((TextBox)sender).SelectionStart < ((TextBox)sender).Text.Length - 2)
                    {
                        // A dot is also refused where it would leave more than two digits after
                        // it. In "1234", caret 2 gives "12.34" and is allowed, while caret 1 would
                        // give "1.234" and is swallowed.
                        e.Handled = true;
                    }
                }
                //控制输入的数值最大长度：如果已经有“.”，那么控制“.”后面输入的数字个数最多为2个：如“12.99”格式。
                if (((TextBox)sender).SelectionStart > ((TextBox)sender).Text.IndexOf('.'))
                {
                    if (((TextBox)sender).Text.IndexOf(".") >= 0)
                    {
                        // Once two decimals exist, any key right of the dot is dropped, so "12.34"
                        // refuses a third decimal. Digits typed before the dot still go in.
                        if (((TextBox)sender).Text.Substring(((TextBox)sender).Text.IndexOf(".") + 1).Length >= 2)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// 现金支付金额处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_CashPayTotal_TextChanged(object sender, EventArgs e)
        {
            //把当前TextBox的Text改变的事件去掉，以避免再次引发本Text_Changed，
            //因为后面要做再次动作：如Text.Text=“123”。否则又会再次引发本事件。
            TB_CashPayTotal.TextChanged -= new EventHandler(TB_CashPayTotal_TextChanged);

            double last = 0;
            // endStr keeps a trailing dot, because the number written back drops it: "12." parses
            // to 12 and is shown again as "12." so typing can continue into the decimals.
            string endStr = "";
            if (!string.IsNullOrEmpty(TB_CashPayTotal.Text))
            {
                endStr = TB_CashPayTotal.Text.Substring(TB_CashPayTotal.Text.Length - 1, 1);
                if (!".".Equals(endStr))
                {
                    endStr = "";
                }
            }
            try
            {
                last = Convert.ToDouble(TB_CashPayTotal.Text);
                //如果小于0，当作0处理
                if (last < 0)
                {
                    last = 0;
                    TB_CashPayTotal.Text = "0";
                }
            }
            catch
            {
                last = 0;
                TB_CashPayTotal.Text = "";
            }
            finally
            {
                // finally runs on both paths, so the stored amount and the sum are refreshed even
                // after a parse failure. The amount is rounded to two decimals.
                cashPayTotal = Math.Round(last, 2);
                // A zero amount leaves the text as typed, so "0" or "0." stays and can be
                // continued to "0.5". A non-zero amount is written back in its shortest form, so
                // "05" becomes "5".
                if (cashPayTotal != 0)
                {
                    TB_CashPayTotal.Text = cashPayTotal.ToString() + endStr; //按照固定格式四舍五入
                }
                // The sum is rebuilt from all three stored amounts on every edit, so it always
                // matches the last value each box produced. For example, cash 10 and Alipay 20.5
                // show 30.50.
                combinationPayTotal = Math.Round(cashPayTotal + wechatPayTotal + aliPayTotal, 2);
                LB_CombinationPayTotal.Text = combinationPayTotal.ToString("f2");
            }

            //使用完后，再次绑定刚开始去掉的TextBox的Text改变的事件
            TB_CashPayTotal.TextChanged += new EventHandler(TB_CashPayTotal_TextChanged);
        }

        /// <summary>
        /// 微信支付金额处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_WechatPayTotal_TextChanged(object sender, EventArgs e)
        {
            //把当前TextBox的Text改变的事件去掉，以避免再次引发本Text_Changed，
            //因为后面要做再次动作：如Text.Text=“123”。否则又会再次引发本事件。
            TB_WechatPayTotal.TextChanged -= new EventHandler(TB_WechatPayTotal_TextChanged);

            double last = 0;
            string endStr = "";
            if (!string.IsNullOrEmpty(TB_WechatPayTotal.Text))
            {
                endStr = TB_WechatPayTotal.Text.Substring(TB_WechatPayTotal.Text.Length - 1, 1);
                if (!".".Equals(endStr))
                {
                    endStr = "";
                }
            }
            try
            {
                last = Convert.ToDouble(TB_WechatPayTotal.Text);
                //小于0，当作0处理
                if (last < 0)
                {
                    last = 0;
                    TB_WechatPayTotal.Text = "0";
                }
            }
            catch
            {
                last = 0;
                TB_WechatPayTotal.Text = "";
            }
            finally
            {
                // Same parsing and write-back as the cash box, feeding wechatPayTotal and the
                // shared sum.
                wechatPayTotal = Math.Round(last, 2);
                if (wechatPayTotal != 0)
                {
                    TB_WechatPayTotal.Text = wechatPayTotal.ToString() + endStr; //按照固定格式四舍五入
                }
                combinationPayTotal = Math.Round(cashPayTotal + wechatPayTotal + aliPayTotal, 2);
                LB_CombinationPayTotal.Text = combinationPayTotal.ToString("f2");
            }

            //使用完后，再次绑定刚开始去掉的TextBox的Text改变的事件
            TB_WechatPayTotal.TextChanged += new EventHandler(TB_WechatPayTotal_TextChanged);
        }

        /// <summary>
        /// 支付宝支付金额处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_AliPayTotal_TextChanged(object sender, EventArgs e)
        {
            //把当前TextBox的Text改变的事件去掉，以避免再次引发本Text_Changed，
            //因为后面要做再次动作：如Text.Text=“123”。否则又会再次引发本事件。
            TB_AliPayTotal.TextChanged -= new EventHandler(TB_AliPayTotal_TextChanged);

            double last = 0;
            string endStr = "";
            if (!string.IsNullOrEmpty(TB_AliPayTotal.Text))
            {
                endStr = TB_AliPayTotal.Text.Substring(TB_AliPayTotal.Text.Length - 1, 1);
                if (!".".Equals(endStr))
                {
                    endStr = "";
                }
            }
            try
            {
                last = Convert.ToDouble(TB_AliPayTotal.Text);
                //小于0，当作0处理
                if (last < 0)
                {
                    last = 0;
                    TB_AliPayTotal.Text = "0";
                }
            }
            catch
            {
                last = 0;
                TB_AliPayTotal.Text = "";
            }
            finally
            {
                // Same parsing and write-back as the cash box, feeding aliPayTotal and the shared
                // sum.
                aliPayTotal = Math.Round(last, 2);
                if (aliPayTotal != 0)
                {
                    TB_AliPayTotal.Text = aliPayTotal.ToString() + endStr; //按照固定格式四舍五入
                }
                combinationPayTotal = Math.Round(cashPayTotal + wechatPayTotal + aliPayTotal, 2);
                LB_CombinationPayTotal.Text = combinationPayTotal.ToString("f2");
            }

            //使用完后，再次绑定刚开始去掉的TextBox的Text改变的事件
            TB_AliPayTotal.TextChanged += new EventHandler(TB_AliPayTotal_TextChanged);
        }

        #endregion

        #region 底部按钮

        /// <summary>
        /// 开始结算按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_BeginPay_Click(object sender, EventArgs e)
        {
            //组合支付，必须至少选择两种支付方式
            if (payTypeNumber < 2)
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form mb1 = new WindowsFormsUI2.MessageForm.SmallMessage_Form("组合支付需要至少选取两种支付方式！");
                mb1.ShowDialog();
                mb1.Dispose();
                return;
            }
            else if (cash_hl == true && cashPayTotal <= 0)
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form mb1 = new WindowsFormsUI2.MessageForm.SmallMessage_Form("现金支付金额不正确，请重新输入！");
                mb1.ShowDialog();
                mb1.Dispose();
                TB_CashPayTotal.Focus();
                return;
            }
            else if (wechat_hl == true && wechatPayTotal <= 0)
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form mb1 = new WindowsFormsUI2.MessageForm.SmallMessage_Form("微信支付金额不正确，请重新输入！");
                mb1.ShowDialog();
                mb1.Dispose();
                TB_WechatPayTotal.Focus();
                return;
            }
            else if (aliPay_hl == true && aliPayTotal <= 0)
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form mb1 = new WindowsFormsUI2.MessageForm.SmallMessage_Form("支付宝金额不正确，请重新输入！");
                mb1.ShowDialog();
                mb1.Dispose();
                TB_AliPayTotal.Focus();
                return;
            }
            else if (combinationPayTotal <= 0)
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form mb1 = new WindowsFormsUI2.MessageForm.SmallMessage_Form("合计总支付金额不正确，请重新输入各支付方式的金额！");
                mb1.ShowDialog();
                mb1.Dispose();
                return;
            }
            else if (combinationPayTotal != totalprice)
            {
                WindowsFormsUI2.MessageForm.SmallMessage_Form mb1 = new WindowsFormsUI2.MessageForm.SmallMessage_Form("合计总支付金额不等于顾客需要支付的总金额，请重新输入各支付方式的金额！");
                mb1.ShowDialog();
                mb1.Dispose();
                return;
            }

            if (isBeginPay == false)
            {
                // From here the selection stays locked even if a trade below fails. A later click
                // re-runs this validation and resumes with the unpaid methods.
                isBeginPay = true;
            }

            //所有输入都OK后，按选中的支付方式，且未支付成功的支付方式，依次发起交易
            int cashCount = 0;
            //1.使用-现金支付
            if (cash_hl == true)
            {
                CombinationPayTrade_Form ct = null;
                // cashCount counts every selected method in cash, WeChat, Alipay order, paid or
                // not, so it holds the method's position in the run. With WeChat and Alipay
                // selected, WeChat is 1 and Alipay 2, and a retry after Alipay fails still passes
                // 2.
                cashCount++;
                if ("0".Equals(cashTransState))
                {
                    //已做过支付处理且成功
                }
                else//现金支付未发起，或支付失败
                {
                    // Only position 1 starts the combined payment, with the main form's total
                    // cost, the sale lines and an empty code. Later positions pass 0, no lines,
                    // and the code an earlier trade stored through setTransState.
                    if (cashCount == 1)//第一种支付
                    {                        
                        ct = new CombinationPayTrade_Form(this.cashPayTotal, this.form1.totalcost, this.form1.currentTransMember, GlobalVar.Instance.List_MainTransShow, "Cash", cashCount, "", this);
                    }
                    else
                    {
                        ct = new CombinationPayTrade_Form(this.cashPayTotal, 0, this.form1.currentTransMember, null, "Cash", cashCount, combinationCode, this);
                    }

                    if (ct != null)
                    {
                        // ShowDialog blocks until the trade dialog closes. cashTransState is read
                        // only afterwards, so whatever setTransState stored by then decides
                        // whether the run goes on.
                        ct.ShowDialog();
                        ct.Dispose();
                        // A trade that did not report 0 stops the run here. Methods already paid
                        // keep state 0 and their amount, and are skipped on the next click.
                        if ("0".Equals(cashTransState))
                        {
                            TB_CashPayTotal.ReadOnly = true;
                            LB_CashPayState.Visible = true;
                            LB_CashPayState.Refresh();
                        }
                        else
                        {
                            //合并支付处理失败
                            return;
                        }
                    }
                }
            }

            //2.使用-微信支付
            if (wechat_hl == true)
            {
                CombinationPayTrade_Form ct = null;
                cashCount++;
                // A method already paid is skipped but was still counted above, so the positions
                // of the methods after it stay the same.
                if ("0".Equals(wechatPayTransState))
                {
                    //已做过支付处理且成功
                }
                else //微信支付未发起，或支付失败
                {
                    if (cashCount == 1)//第一种支付
                    {
                        ct = new CombinationPayTrade_Form(this.wechatPayTotal, this.form1.totalcost, this.form1.currentTransMember, GlobalVar.Instance.List_MainTransShow, "Wechat", cashCount, "", this);
                    }
                    else
                    {
                        ct = new CombinationPayTrade_Form(this.wechatPayTotal, 0, this.form1.currentTransMember, null, "Wechat", cashCount, combinationCode, this);
                    }

                    if (ct != null)
                    {
                        ct.ShowDialog();
                        ct.Dispose();
                        // As with cash, any state other than 0 after the dialog ends the run and
                        // leaves the remaining methods for a retry.
                        if ("0".Equals(wechatPayTransState))
                        {
                            TB_WechatPayTotal.ReadOnly = true;
                            LB_WechatPayState.Visible = true;
                            LB_WechatPayState.Refresh();
                        }
                        else
                        {
                            //合并支付处理失败
                            return;
                        }
                    }
                }
            }

            //3.使用-支付宝支付
            if (aliPay_hl == true)
            {
                CombinationPayTrade_Form ct = null;
                cashCount++;
                if ("0".Equals(aliPayTransState))
                {
                    //已做过支付处理且成功
                }
                else//支付宝支付未发起，或支付失败
                {
                    if (cashCount == 1)//第一种支付
                    {
                        ct = new CombinationPayTrade_Form(this.aliPayTotal, this.form1.totalcost, this.form1.currentTransMember, GlobalVar.Instance.List_MainTransShow, "AliPay", cashCount, "", this);
                    }
                    else
                    {
                        ct = new CombinationPayTrade_Form(this.aliPayTotal, 0, this.form1.currentTransMember, null, "AliPay", cashCount, combinationCode, this);
                    }

                    if (ct != null)
                    {
                        ct.ShowDialog();
                        ct.Dispose();
                        // As with cash, any state other than 0 after the dialog ends the run
                        // before the success message.
                        if ("0".Equals(aliPayTransState))
                        {
                            TB_AliPayTotal.ReadOnly = true;
                            LB_AliPayState.Visible = true;
                            LB_AliPayState.Refresh();
                        }
                        else
                        {
                            //合并支付处理失败
                            return;
                        }
                    }
                }
            }

            // Unselected methods count as done, so this holds once every selected method has
            // reported 0.
            if ((cash_hl == false || "0".Equals(cashTransState)) &&
                (wechat_hl == false || "0".Equals(wechatPayTransState)) &&
                (aliPay_hl == false || "0".Equals(aliPayTransState)))
            {
                WindowsFormsUI2.MessageForm.MediumTimerMessage_Form sm = new WindowsFormsUI2.MessageForm.MediumTimerMessage_Form("组合支付成功！", 2000, "green");
                sm.ShowDialog();
                sm.Dispose();
                //清空当前交易
                this.form1.MainTrans_FormReSet();
                Close();
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            // Same completeness test as after payment; when it holds, the dialog closes without
            // touching the sale. It holds when nothing is selected. A selected method without a
            // reported success leads to the confirmation even if no trade has run yet.
            if ((cash_hl == false || "0".Equals(cashTransState)) &&
                (wechat_hl == false || "0".Equals(wechatPayTransState)) &&
                (aliPay_hl == false || "0".Equals(aliPayTransState)))
            {
                Close();
            }
            else
            {
                // The message dialog receives this form. isconfirm is read after it closes, so
                // only a confirmation stored through SetIsConfirm leads to the reset.
                WindowsFormsUI2.MessageForm.SmallMessage_Form ts = new WindowsFormsUI2.MessageForm.SmallMessage_Form("组合支付未完全成功，是否确认退出（若已有部分支付成功，请退出后在[交易管理]手工对其进行退款）？", "1", this, "middle");
                ts.ShowDialog();
                ts.Dispose();
                if (isconfirm)
                {
                    isconfirm = false;
                    // Resets the sale with the "Partial" argument, unlike the reset without
                    // arguments after full success.
                    this.form1.MainTrans_FormReSet("Partial");
                    Close();
                }
            }
        }

        /// <summary>
        /// 右上角 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void FF_BT_Close_Click(object sender, EventArgs e)
        {
            // The title-bar close goes through the same check, so a dialog with unpaid selected
            // methods is not dismissed without the confirmation.
            this.BT_Cancel_Click(sender, e);
        }
        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose releases the
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the amount boxes start hidden with MaxLength 18, share TB_TotalKeyPress and each
        /// has its own TextChanged handler. The three state labels start hidden until their trade
        /// succeeds.
        /// </summary>
        private void InitializeComponent()
        {
            this.LB_CustomerPayTotal = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LB_TotalPrice = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TB_CashPayTotal = new System.Windows.Forms.TextBox();
            this.TB_WechatPayTotal = new System.Windows.Forms.TextBox();
            this.TB_AliPayTotal = new System.Windows.Forms.TextBox();
            this.LB_CombinationPayTotal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BT_BeginPay = new System.Windows.Forms.Button();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_AliPay = new System.Windows.Forms.Button();
            this.BT_WeChatPay = new System.Windows.Forms.Button();
            this.BT_CashCheck = new System.Windows.Forms.Button();
            this.LB_CashPayState = new System.Windows.Forms.Label();
            this.LB_WechatPayState = new System.Windows.Forms.Label();
            this.LB_AliPayState = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LB_CustomerPayTotal
            // 
            this.LB_CustomerPayTotal.AutoSize = true;
            this.LB_CustomerPayTotal.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_CustomerPayTotal.Location = new System.Drawing.Point(264, 105);
            this.LB_CustomerPayTotal.Name = "LB_CustomerPayTotal";
            this.LB_CustomerPayTotal.Size = new System.Drawing.Size(73, 30);
            this.LB_CustomerPayTotal.TabIndex = 69;
            this.LB_CustomerPayTotal.Text = "0.00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(77, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(193, 30);
            this.label3.TabIndex = 68;
            this.label3.Text = "顾客支付：￥";
            // 
            // LB_TotalPrice
            // 
            this.LB_TotalPrice.AutoSize = true;
            this.LB_TotalPrice.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_TotalPrice.Location = new System.Drawing.Point(264, 57);
            this.LB_TotalPrice.Name = "LB_TotalPrice";
            this.LB_TotalPrice.Size = new System.Drawing.Size(73, 30);
            this.LB_TotalPrice.TabIndex = 67;
            this.LB_TotalPrice.Text = "0.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(77, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(193, 30);
            this.label7.TabIndex = 66;
            this.label7.Text = "售价总计：￥";
            // 
            // TB_CashPayTotal
            // 
            this.TB_CashPayTotal.BackColor = System.Drawing.Color.White;
            this.TB_CashPayTotal.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_CashPayTotal.ForeColor = System.Drawing.Color.Red;
            this.TB_CashPayTotal.Location = new System.Drawing.Point(27, 298);
            this.TB_CashPayTotal.MaxLength = 18;
            this.TB_CashPayTotal.Name = "TB_CashPayTotal";
            this.TB_CashPayTotal.Size = new System.Drawing.Size(117, 30);
            this.TB_CashPayTotal.TabIndex = 73;
            this.TB_CashPayTotal.Visible = false;
            this.TB_CashPayTotal.TextChanged += new System.EventHandler(this.TB_CashPayTotal_TextChanged);
            this.TB_CashPayTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_TotalKeyPress);
            // 
            // TB_WechatPayTotal
            // 
            this.TB_WechatPayTotal.BackColor = System.Drawing.Color.White;
            this.TB_WechatPayTotal.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_WechatPayTotal.ForeColor = System.Drawing.Color.Red;
            this.TB_WechatPayTotal.Location = new System.Drawing.Point(170, 298);
            this.TB_WechatPayTotal.MaxLength = 18;
            this.TB_WechatPayTotal.Name = "TB_WechatPayTotal";
            this.TB_WechatPayTotal.Size = new System.Drawing.Size(117, 30);
            this.TB_WechatPayTotal.TabIndex = 74;
            this.TB_WechatPayTotal.Visible = false;
            this.TB_WechatPayTotal.TextChanged += new System.EventHandler(this.TB_WechatPayTotal_TextChanged);
            this.TB_WechatPayTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_TotalKeyPress);
            // 
            // TB_AliPayTotal
            // 
            this.TB_AliPayTotal.BackColor = System.Drawing.Color.White;
            this.TB_AliPayTotal.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_AliPayTotal.ForeColor = System.Drawing.Color.Red;
            this.TB_AliPayTotal.Location = new System.Drawing.Point(315, 298);
            this.TB_AliPayTotal.MaxLength = 18;
            this.TB_AliPayTotal.Name = "TB_AliPayTotal";
            this.TB_AliPayTotal.Size = new System.Drawing.Size(117, 30);
            this.TB_AliPayTotal.TabIndex = 75;
            this.TB_AliPayTotal.Visible = false;
            this.TB_AliPayTotal.TextChanged += new System.EventHandler(this.TB_AliPayTotal_TextChanged);
            this.TB_AliPayTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TB_TotalKeyPress);
            // 
            // LB_CombinationPayTotal
            // 
            this.LB_CombinationPayTotal.AutoSize = true;
            this.LB_CombinationPayTotal.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_CombinationPayTotal.Location = new System.Drawing.Point(264, 376);
            this.LB_CombinationPayTotal.Name = "LB_CombinationPayTotal";
            this.LB_CombinationPayTotal.Size = new System.Drawing.Size(73, 30);
            this.LB_CombinationPayTotal.TabIndex = 77;
            this.LB_CombinationPayTotal.Text = "0.00";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(77, 376);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(193, 30);
            this.label2.TabIndex = 76;
            this.label2.Text = "合计支付：￥";
            // 
            // BT_BeginPay
            // 
            this.BT_BeginPay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(125)))), ((int)(((byte)(118)))));
            this.BT_BeginPay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_BeginPay.FlatAppearance.BorderSize = 0;
            this.BT_BeginPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_BeginPay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_BeginPay.ForeColor = System.Drawing.Color.White;
            this.BT_BeginPay.Location = new System.Drawing.Point(85, 419);
            this.BT_BeginPay.Name = "BT_BeginPay";
            this.BT_BeginPay.Size = new System.Drawing.Size(126, 47);
            this.BT_BeginPay.TabIndex = 78;
            this.BT_BeginPay.Text = "开始结算";
            this.BT_BeginPay.UseVisualStyleBackColor = false;
            this.BT_BeginPay.Click += new System.EventHandler(this.BT_BeginPay_Click);
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.BackgroundImage = global::WindowsFormsUI2.Properties.Resources.取消付款;
            this.BT_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Cancel.FlatAppearance.BorderSize = 0;
            this.BT_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Cancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Cancel.ForeColor = System.Drawing.Color.White;
            this.BT_Cancel.Location = new System.Drawing.Point(246, 419);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 79;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(77, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(252, 27);
            this.label1.TabIndex = 80;
            this.label1.Text = "请至少勾选两种支付方式：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(77, 260);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(272, 27);
            this.label4.TabIndex = 81;
            this.label4.Text = "请输入每种方式的支付金额：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BT_AliPay);
            this.panel1.Controls.Add(this.BT_WeChatPay);
            this.panel1.Controls.Add(this.BT_CashCheck);
            this.panel1.Location = new System.Drawing.Point(3, 194);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 60);
            this.panel1.TabIndex = 82;
            // 
            // BT_AliPay
            // 
            this.BT_AliPay.BackColor = System.Drawing.Color.White;
            this.BT_AliPay.FlatAppearance.BorderSize = 0;
            this.BT_AliPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_AliPay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_AliPay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(115)))));
            this.BT_AliPay.Location = new System.Drawing.Point(312, 11);
            this.BT_AliPay.Name = "BT_AliPay";
            this.BT_AliPay.Size = new System.Drawing.Size(117, 37);
            this.BT_AliPay.TabIndex = 2;
            this.BT_AliPay.Text = "支付宝";
            this.BT_AliPay.UseVisualStyleBackColor = false;
            this.BT_AliPay.Click += new System.EventHandler(this.BT_AliPay_Click);
            // 
            // BT_WeChatPay
            // 
            this.BT_WeChatPay.BackColor = System.Drawing.Color.White;
            this.BT_WeChatPay.FlatAppearance.BorderSize = 0;
            this.BT_WeChatPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_WeChatPay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_WeChatPay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(115)))));
            this.BT_WeChatPay.Location = new System.Drawing.Point(167, 11);
            this.BT_WeChatPay.Name = "BT_WeChatPay";
            this.BT_WeChatPay.Size = new System.Drawing.Size(117, 37);
            this.BT_WeChatPay.TabIndex = 1;
            this.BT_WeChatPay.Text = "微信支付";
            this.BT_WeChatPay.UseVisualStyleBackColor = false;
            this.BT_WeChatPay.Click += new System.EventHandler(this.BT_WeChatPay_Click);
            // 
            // BT_CashCheck
            // 
            this.BT_CashCheck.BackColor = System.Drawing.Color.White;
            this.BT_CashCheck.FlatAppearance.BorderSize = 0;
            this.BT_CashCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_CashCheck.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_CashCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(115)))));
            this.BT_CashCheck.Location = new System.Drawing.Point(24, 11);
            this.BT_CashCheck.Name = "BT_CashCheck";
            this.BT_CashCheck.Size = new System.Drawing.Size(117, 37);
            this.BT_CashCheck.TabIndex = 0;
            this.BT_CashCheck.Text = "现金支付";
            this.BT_CashCheck.UseVisualStyleBackColor = false;
            this.BT_CashCheck.Click += new System.EventHandler(this.BT_CashCheck_Click);
            // 
            // LB_CashPayState
            // 
            this.LB_CashPayState.AutoSize = true;
            this.LB_CashPayState.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_CashPayState.ForeColor = System.Drawing.Color.Green;
            this.LB_CashPayState.Location = new System.Drawing.Point(49, 331);
            this.LB_CashPayState.Name = "LB_CashPayState";
            this.LB_CashPayState.Size = new System.Drawing.Size(69, 26);
            this.LB_CashPayState.TabIndex = 83;
            this.LB_CashPayState.Text = "已完成";
            this.LB_CashPayState.Visible = false;
            // 
            // LB_WechatPayState
            // 
            this.LB_WechatPayState.AutoSize = true;
            this.LB_WechatPayState.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_WechatPayState.ForeColor = System.Drawing.Color.Green;
            this.LB_WechatPayState.Location = new System.Drawing.Point(192, 331);
            this.LB_WechatPayState.Name = "LB_WechatPayState";
            this.LB_WechatPayState.Size = new System.Drawing.Size(69, 26);
            this.LB_WechatPayState.TabIndex = 84;
            this.LB_WechatPayState.Text = "已完成";
            this.LB_WechatPayState.Visible = false;
            // 
            // LB_AliPayState
            // 
            this.LB_AliPayState.AutoSize = true;
            this.LB_AliPayState.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_AliPayState.ForeColor = System.Drawing.Color.Green;
            this.LB_AliPayState.Location = new System.Drawing.Point(335, 331);
            this.LB_AliPayState.Name = "LB_AliPayState";
            this.LB_AliPayState.Size = new System.Drawing.Size(69, 26);
            this.LB_AliPayState.TabIndex = 85;
            this.LB_AliPayState.Text = "已完成";
            this.LB_AliPayState.Visible = false;
            // 
            // CombinationPayChoice_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(468, 489);
            this.Controls.Add(this.LB_AliPayState);
            this.Controls.Add(this.LB_WechatPayState);
            this.Controls.Add(this.LB_CashPayState);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.BT_BeginPay);
            this.Controls.Add(this.LB_CombinationPayTotal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_AliPayTotal);
            this.Controls.Add(this.TB_WechatPayTotal);
            this.Controls.Add(this.TB_CashPayTotal);
            this.Controls.Add(this.LB_CustomerPayTotal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LB_TotalPrice);
            this.Controls.Add(this.label7);
            this.MinimizeBox = false;
            this.Name = "CombinationPayChoice_Form";
            this.Text = "组合支付";
            this.Title = "组合支付";
            this.Load += new System.EventHandler(this.CombinationPayChoice_Form_Load);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.LB_TotalPrice, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.LB_CustomerPayTotal, 0);
            this.Controls.SetChildIndex(this.TB_CashPayTotal, 0);
            this.Controls.SetChildIndex(this.TB_WechatPayTotal, 0);
            this.Controls.SetChildIndex(this.TB_AliPayTotal, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.LB_CombinationPayTotal, 0);
            this.Controls.SetChildIndex(this.BT_BeginPay, 0);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.LB_CashPayState, 0);
            this.Controls.SetChildIndex(this.LB_WechatPayState, 0);
            this.Controls.SetChildIndex(this.LB_AliPayState, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LB_CustomerPayTotal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LB_TotalPrice;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Visible only while their method is selected. Their text follows the format kept by
        /// TB_TotalKeyPress and the TextChanged handlers.
        /// </summary>
        private System.Windows.Forms.TextBox TB_CashPayTotal;
        private System.Windows.Forms.TextBox TB_WechatPayTotal;
        private System.Windows.Forms.TextBox TB_AliPayTotal;
        private System.Windows.Forms.Label LB_CombinationPayTotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BT_BeginPay;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BT_AliPay;
        private System.Windows.Forms.Button BT_WeChatPay;
        private System.Windows.Forms.Button BT_CashCheck;
        /// <summary>
        /// Made visible once the matching trade reports state 0, and never hidden again by this
        /// form.
        /// </summary>
        private System.Windows.Forms.Label LB_CashPayState;
        private System.Windows.Forms.Label LB_WechatPayState;
        private System.Windows.Forms.Label LB_AliPayState;

        #endregion
    }
}
