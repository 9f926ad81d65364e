/*
 * Takes one share of a combination payment and settles it against the shared sale lines. The share
 * is either cash typed in by the cashier or an 18-character wallet code scanned in. Enter, or the
 * pay button, runs Internal_TB_Insert_KeyDown: it validates the input, updates the customer
 * display and passes a fresh client transaction code to mainCashPay, mainWechatPay or mainAliPay.
 * Each of these first saves a pending record and its lines through RegisterTransDetailBeforeTrans,
 * then pays. On success it starts the stock update, prints, speaks, publishes the record to
 * CommonParameters, reports to the choice window through setTransState and closes. Pending wallet
 * payments are polled on the UI thread, so the window stays blocked until a final state or the
 * poll limit is reached.
 */
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using ClientBusinessBLL.Interface;
using ClientBusinessBLL.Other;
using ClientBusinessBLL.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsUI2.common;
using WindowsFormsUI2.Properties;
using WindowsFormsUI2.MessageForm;
using System.Speech.Synthesis;


namespace WindowsFormsUI2.MainForm
{
    /// <summary>
    /// 组合支付-支付窗口
    /// </summary>
    public class CombinationPayTrade_Form : FFormStyle.fForm
    {
        /// <summary>
        /// The choice window that opened this one. Its position places this window, and its
        /// setTransState receives the result of a successful share, so it must not be null.
        /// </summary>
        private CombinationPayChoice_Form form1 = null;
        /// <summary>
        /// May be null; only its phone is read, into the transaction header, and an empty string is
        /// used when no member is given.
        /// </summary>
        private Member currentTransMember = null;

        /*第几笔交易*/
        private int firstTrans = 0;
        /*待付金额 */
        private double payTotal = 0;
        /*待支付成本金额 */
        private double costTotal = 0;
        /*顾客本次交易的支付渠道信息表*/
        private string paycode = "";

        /*交易商品列表*/
        private List<MainTransShow> List_MainTransShow = new List<MainTransShow>();
        // 组合支付Code
        private string combinationCode = "";
        /// <summary>
        /// The constructor normalises this to "Cash", "Wechat" or "AliPay". It selects both the
        /// prompt shown and which input check Internal_TB_Insert_KeyDown applies.
        /// </summary>
        private string payType = "Cash";
        /// <summary>
        /// 组合支付-支付初始化窗口
        /// </summary>
        /// <param name="paytotal">待付总价</param>
        /// <param name="costtotal">待付总成本</param>
        /// <param name="member">交易会员信息</param>
        /// <param name="listMainTransShow">交易商品信息</param>
        /// <param name="paytype">待付方式</param>
        /// <param name="isFirstTrans">是否为首笔交易</param>
        /// <param name="combinationId">组合支付Id</param>
        /// <param name="form">组合支付选择窗口</param>
        public CombinationPayTrade_Form(double paytotal, double costtotal, Member member, List<MainTransShow> listMainTransShow, string paytype, int isFirstTrans, string combinationId, CombinationPayChoice_Form form)
        {
            // Designer setup must run first, because every statement below writes to controls it
            // creates.
            InitializeComponent();
            this.firstTrans = isFirstTrans;
            this.combinationCode = combinationId;
            this.payType = paytype;
            this.payTotal = paytotal;
            this.costTotal = costtotal;
            this.currentTransMember = member;
            this.List_MainTransShow = listMainTransShow;
            this.form1 = form;
            // firstTrans is the ordinal of this share, e.g. 2 shows 组合支付第[2]笔, and the same number
            // is later spoken as 第2笔 on success.
            this.label1.Text = $"组合支付第[{firstTrans.ToString()}]笔";
            // Shown with two decimals, e.g. 35.5 becomes 35.50. The cash path copies this text
            // back as the tendered amount when Enter is pressed on an empty box, so it must stay
            // parseable.
            this.LB_CustomerPayTotal.Text = payTotal.ToString("f2");
            // The match is exact and case-sensitive. Any value other than the three cases falls
            // into default and is rewritten to "Cash", so later checks only ever see one of the
            // three names.
            switch (this.payType)
            {
                case "Cash":
                    this.LB_PayMethod.Text = "现金";
                    this.LB_Message.Text = "请输入付款金额后按回车键：";
                    this.PB_PayMethLogo.Visible = false;
                    break;
                case "Wechat":
                    this.LB_PayMethod.Text = "微信";
                    this.LB_Message.Text = "请扫入微信支付码：";
                    // Image.FromFile loads the logo from the Images folder under the application
                    // base directory and throws if the file is absent, which aborts construction
                    // of the window.
                    this.PB_PayMethLogo.Image = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "Images\\" + "wechatpaymini" + ".png");
                    this.PB_PayMethLogo.Visible = true;
                    break;
                case "AliPay":
                    this.LB_PayMethod.Text = "支付宝";
                    this.LB_Message.Text = "请扫入支付宝支付码：";
                    this.PB_PayMethLogo.Image = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "Images\\" + "alipaymini" + ".png");
                    this.PB_PayMethLogo.Visible = true;
                    break;
                default:
                    // The default branch leaves PB_PayMethLogo as the designer set it, hidden, so
                    // an unknown type looks exactly like a cash share.
                    this.payType = "Cash";
                    this.LB_PayMethod.Text = "现金";
                    this.LB_Message.Text = "请输入付款金额后按回车键：";
                    break;
            }
        }

        private void CombinationPayTrade_Form_Load(object sender, EventArgs e)
        {
            // Centres the window vertically on the primary screen using integer division. For
            // example, screen height 1080 and form height 359 give Top = 540 - 179 = 361.
            // Horizontally it sits 4 pixels to the right of the choice window.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = form1.Location.X + form1.Size.Width + 4;
            this.BackColor = ColorTranslator.FromHtml("#C5DEE9");
            // Focus goes to the input box so that scanner input and the Enter key land there
            // straight away.
            TB_Insert.Focus();
        }

        /// <summary>
        /// 通知交易监控窗体显示顾客交易信息
        /// </summary>
        /// <param name="transdetail">交易详情</param>
        private void ShowClientMessage(TransDetail transdetail)
        {
            // The same object is appended to both shared lists, so a later change to it is seen
            // through either list. Nothing checks for duplicates, so calling this twice records
            // the sale twice.
            CommonParameters.Instance.listTransDetail.Add(transdetail);
            //通知交易监控窗体显示顾客交易信息
            CommonParameters.Instance.listNewTransDetail.Add(transdetail);
        }

        /// <summary>
        /// 异步播报交易成功
        /// </summary>
        /// <param name="tips"></param>
        private void speakAsync(string tips)
        {
            // Speech runs only when the setting equals "0". The synthesizer is created once and
            // kept in CommonParameters, so later shares and windows reuse the same instance.
            if ("0".Equals(GlobalVar.Instance.transactionSpeech))
            {
                try
                {
                    if (CommonParameters.Instance.speak == null)
                        CommonParameters.Instance.speak = new SpeechSynthesizer();
                    // SpeakAsync queues the text and returns at once, so the modal success message
                    // that follows is not delayed. Any exception from creating the synthesizer or
                    // speaking is swallowed, leaving the payment flow unaffected.
                    CommonParameters.Instance.speak.SpeakAsync(tips);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// 打开钱箱
        /// </summary>
        private void OpenCashBox()
        {
            // The drawer is driven only when the setting equals "0", with a new LPTManager opened
            // and closed on each call. Nothing here catches exceptions, so a failure propagates
            // into the calling pay method at the point where it calls OpenCashBox.
            if ("0".Equals(GlobalVar.Instance.openCashBox))
            {
                LPTManager lPTManager = new LPTManager();
                lPTManager.OpenCashBox();
                lPTManager.Close();
            }
        }

        /// <summary>
        /// 小票打印
        /// </summary>
        /// <param name="transdetail"></param>
        private void PrintSmallTicket(TransDetail transdetail)
        {
            try
            {
                // Printing runs only when ifPrint equals "0". The printer name, the three dialog
                // options and the copy count all come from GlobalVar.
                if ("0".Equals(GlobalVar.Instance.ifPrint))
                {
                    PrintManager printManager = new PrintManager(GlobalVar.Instance.printerName, GlobalVar.Instance.ifprintDialog, GlobalVar.Instance.ifPageSetupDialog, GlobalVar.Instance.ifPrintPreviewDialog);

                    // The ticket lines come from the window's List_MainTransShow, not from the
                    // saved sub-records. The header values come from the transaction passed in.
                    printManager.GetPrintStr(GlobalVar.Instance.shopid, GlobalVar.Instance.userloginname, transdetail, List_MainTransShow);

                    // Any exception while building or printing is swallowed by the surrounding
                    // catch, so a printer fault does not stop the sale from completing.
                    printManager.NowPrint(GlobalVar.Instance.printNumber);
                    printManager.Dispose();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 注册交易
        /// </summary>
        /// <param name="clienttranscode">客户端交易流水</param>
        /// <param name="isrefund">是否退单：00否，10是</param>
        /// <param name="transdesc">交易类型描述</param>
        /// <param name="paychannel">交易支付渠道</param>
        /// <param name="transpaymeth">交易支付方式</param>
        /// <param name="listSubTransDetail">交易详情</param>
        /// <returns></returns>
        private TransDetail RegisterTransDetailBeforeTrans(string clienttranscode, string isrefund, string transdesc, string paychannel, string transpaymeth, out List<SubTransDetail> listSubTransDetail)
        {
            // The out list starts null and is replaced only when at least one line was built. For
            // an empty sale, callers therefore pass null on to the stock update.
            listSubTransDetail = null;

            ClientBLLBaseOp clientBLLBaseOp = null;
            TransDetail newTransDetail = new TransDetail();
            List<SubTransDetail> newlistSubTransDetail = new List<SubTransDetail>();
            DateTime now = DateTime.Now;

            // The header carries the whole share: transTotal and customerPayTotal both equal
            // payTotal and fee is zero. A cash overpayment is therefore not stored here; CashPay
            // works out any change later.
            newTransDetail.clientTransCode = clienttranscode;
            newTransDetail.accountId = GlobalVar.Instance.accountid;
            newTransDetail.clientId = GlobalVar.Instance.cashclientid;
            newTransDetail.transDesc = transdesc;
            newTransDetail.transTotal = payTotal;
            newTransDetail.customerPayTotal = payTotal;
            newTransDetail.transCostTotal = costTotal;
            newTransDetail.fee = 0;
            newTransDetail.payChannel = paychannel;
            newTransDetail.transPayMeth = transpaymeth;
            newTransDetail.customerPayId = "";
            newTransDetail.srvTransCode = "";
            newTransDetail.createUserName = GlobalVar.Instance.userloginname;
            // The client time is a 14-character yyyyMMddHHmmss string on a 24-hour clock, taken
            // from the single DateTime.Now read above.
            newTransDetail.clientCreateTime = now.ToString("yyyyMMddHHmmss");
            // Failure paths later set this same object to "1" and push it through
            // RegisterTransThread. Settled wallet paths register the returned record instead.
            newTransDetail.transState = "2"; // 2待处理
            newTransDetail.isRefund = isrefund;
            newTransDetail.refundTransCode = "";
            newTransDetail.srvTime = "";
            newTransDetail.memberPhone = currentTransMember == null ? "" : currentTransMember.phone;
            // Only the header receives the combination code; every sub line below is written with
            // an empty one.
            newTransDetail.combinationCode = this.combinationCode;

            // subTransCode numbers the lines from 1 in list order, e.g. three items get 1, 2 and
            // 3, and each line repeats the header's client transaction code.
            int subTransCodeIndex = 0;

            if (List_MainTransShow != null && List_MainTransShow.Count > 0)
            {
                foreach (MainTransShow mainTransShow in List_MainTransShow)
                {
                    subTransCodeIndex++;
                    SubTransDetail item = new SubTransDetail();

                    item.subTransCode = subTransCodeIndex;
                    item.accountId = GlobalVar.Instance.accountid;
                    item.clientTransCode = newTransDetail.clientTransCode;
                    item.srvTransCode = newTransDetail.srvTransCode;
                    item.comCode = mainTransShow.ComCode;
                    item.comName = mainTransShow.ComName;
                    // Math.Round with two digits rounds a midpoint to the even digit, e.g. 1.236
                    // becomes 1.24 and 0.125 becomes 0.12.
                    item.transNumber = Math.Round(mainTransShow.ComNumber, 2); //只保留小数前2位
                    item.transPrice = Convert.ToDouble(mainTransShow.ComPrice); //这里是折扣价
                    item.transTotal = Convert.ToDouble(mainTransShow.SubTotal);
                    item.transCost = Convert.ToDouble(mainTransShow.ComCost);
                    item.transCostTotal = Convert.ToDouble(mainTransShow.SubCostTotal);

                    // The caller must set paycode before this method runs. All branches copy
                    // transPrice and transTotal, so the customer-paid figures equal the discounted
                    // price and line total whatever the channel.
                    switch (this.paycode)
                    {
                        case "amount":
                            item.customerPay = item.transPrice;
                            item.customerPayTotal = item.transTotal;
                            break;
                        case "wx":
                            item.customerPay = item.transPrice;
                            item.customerPayTotal = item.transTotal;
                            break;
                        default:
                            item.customerPay = item.transPrice;
                            item.customerPayTotal = item.transTotal;
                            break;
                    }

                    item.combinationCode = "";
                    item.isRefund = "00";
                    item.refundNumber = 0;

                    newlistSubTransDetail.Add(item);
                }
            }

            // The header is written before the lines, and both are saved before any money moves. A
            // pending record therefore exists even when the later payment fails.
            clientBLLBaseOp = new ClientBLLBaseOp();
            clientBLLBaseOp.AddTransDetail(newTransDetail);

            if (newlistSubTransDetail.Count > 0)
            {
                clientBLLBaseOp.AddSubTransDetail(newlistSubTransDetail);
                listSubTransDetail = newlistSubTransDetail; //输出给父方法 
            }

            clientBLLBaseOp = null;
            // The header is returned even when no lines were saved. Callers keep using this same
            // object, mutating its transState on failure.
            return newTransDetail; //返回交易信息
        }


        /// <summary>
        /// 现金办理入口
        /// </summary>
        /// <param name="transcode">交易流水</param>
        /// <param name="paymentamount">客户本次交易的付款金额</param>
        private void mainCashPay(string transcode, double paymentamount)
        {
            // paycode is set first because RegisterTransDetailBeforeTrans reads it while building
            // the lines. The channel flag looked up here becomes the record's payChannel.
            this.paycode = "amount";
            string payChannelFlag = GlobalVar.Instance.getPayChannelByCode(this.paycode).payChanelFlag;
            // An empty channel flag stops the sale before anything is saved. The cashier sees a
            // modal message and the window stays open.
            if (string.IsNullOrEmpty(payChannelFlag))
            {
                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("该支付渠道不存在，无法进行交易！"), "0", "middle");
                mediumMessage_Form.ShowDialog();
                mediumMessage_Form.Dispose();
            }
            else
            {
                // Cash shares of a combination payment also need a network connection; when
                // offline, nothing is recorded and only a message is shown.
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {
                    List<SubTransDetail> listSubTransDetail = null;
                    // Cash passes an empty transPayMeth, while the wallet paths pass "0". The
                    // refund flag "00" and the description 零售 are the same for all three paths.
                    TransDetail transDetail = this.RegisterTransDetailBeforeTrans(transcode, "00", "零售", payChannelFlag, "", out listSubTransDetail);
                    double changpaymentamount = 0;
                    string returnedCombinationCode = "";
                    // CashPay receives the due total from the record and the tendered amount. It
                    // fills changpaymentamount and returnedCombinationCode through out;
                    // returnedCombinationCode is what the choice window receives on success.
                    if (CombinationPaymentManager.CashPay(transDetail.customerPayTotal, paymentamount, transDetail, out changpaymentamount, out returnedCombinationCode))
                    {
                        // Stock is updated on a background thread from the saved lines, which are
                        // null for an empty sale.
                        new UpdateCommodityStockThread(5, null, null, null, null, null, listSubTransDetail, null, null).StartThreadUpdateCommodityStock(); //启动线程 进行库存更新 
                        string tips = "交易成功！";
                        // The success message stays for 2000 ms, or for 5000 ms when there is
                        // change, with the amount appended. For example, change of 14.5 gives
                        // 交易成功！找零：14.50元.
                        int time = 2000;
                        if (changpaymentamount != 0)
                        {
                            tips = tips + string.Format("找零：{0}元", changpaymentamount.ToString("f2"));
                            time = 5000;
                        }

                        PrintSmallTicket(transDetail);

                        //打开客户端副屏
                        if (changpaymentamount != 0 && "0".Equals(GlobalVar.Instance.comCustomerScreen))
                        {
                            //打开客户端副屏
                            COMManager comManager = new COMManager();
                            // The customer display shows the change only when it is non-zero and
                            // comCustomerScreen equals "0". The COMManager is disposed straight
                            // after.
                            comManager.DisplayState(4); //打开副屏
                            comManager.CoverDisplayScreen(changpaymentamount.ToString("f2"));
                            comManager.Dispose();
                        }

                        //打开钱箱
                        OpenCashBox();

                        // Speech is queued before the modal message so it plays while the message
                        // is shown, e.g. 第2笔交易成功！找零：14.50元.
                        speakAsync("第" + firstTrans + "笔" + tips);

                        // ShowDialog blocks until the timed message closes, so the monitor update,
                        // the choice-window notification and Close below all wait for it.
                        MediumTimerMessage_Form mediumTimerMessage_Form = new MediumTimerMessage_Form(tips, time, "green");
                        mediumTimerMessage_Form.ShowDialog();
                        mediumTimerMessage_Form.Dispose();

                        ShowClientMessage(transDetail);

                        // Reports state "0" for this share to the choice window together with the
                        // channel text from CashPay. Close follows immediately, so nothing else
                        // should run on this window after it.
                        form1.setTransState("Cash", "0", returnedCombinationCode);
                        this.Close();
                    }
                    else
                    {
                        // On failure the pending record is marked failed and sent through
                        // RegisterTransThread. The window stays open with the entered amount, so
                        // the cashier can retry, and a retry requests a new transaction code.
                        transDetail.transState = "1";  // 将当前状态修改为失败“1”
                        new RegisterTransThread(transDetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                            GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                        MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！"), "0", "middle");
                        mediumMessage_Form.ShowDialog();
                        mediumMessage_Form.Dispose();
                    }
                }
                else
                {
                    SmallMessage_Form smallMessage_Form = new SmallMessage_Form("目前处于断网状态，无法进行组合支付-现金支付！");
                    smallMessage_Form.ShowDialog();
                    smallMessage_Form.Dispose();
                }
            }
        }

        /// <summary>
        /// 微信办理入口
        /// </summary>
        /// <param name="transcode"></param>
        private void mainWechatPay(string transcode)
        {
            // paycode "wx" is used for the channel lookup here and is read again by
            // RegisterTransDetailBeforeTrans while it builds the lines.
            this.paycode = "wx";
            string payChannelFlag = GlobalVar.Instance.getPayChannelByCode(this.paycode).payChanelFlag;
            if (string.IsNullOrEmpty(payChannelFlag))
            {
                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("该支付渠道不存在，无法进行交易！"), "0", "middle");
                mediumMessage_Form.ShowDialog();
                mediumMessage_Form.Dispose();
            }
            else
            {
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {
                    List<SubTransDetail> listSubTransDetail = null;
                    // The pending record is saved before MicroPay, so even a rejected code leaves
                    // a record, which the failure branches then mark "1".
                    TransDetail transDetail = this.RegisterTransDetailBeforeTrans(transcode, "00", "零售", payChannelFlag, "0", out listSubTransDetail);
                    TransDetail returntransdetail = null;
                    string msg = "";
                    // MicroPay receives the trimmed scanned code and returns a result record and a
                    // message through out. The branches below act on the returned transState. A
                    // false result or a null record falls to the final else.
                    bool result = CombinationPaymentManager.MicroPay(transDetail, this.TB_Insert.Text.Trim(), out returntransdetail, out msg);
                    if (result && returntransdetail != null && returntransdetail.transState == "0") //0已结算
                    {
                        // For a settled payment the returned record is the one registered,
                        // published and reported to the choice window. The ticket still prints
                        // from the local transDetail.
                        new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                            GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail(); //启动线程 进行交易结果的更新   
                        new UpdateCommodityStockThread(5, null, null, null, null, null, listSubTransDetail, null, null).StartThreadUpdateCommodityStock(); //启动线程 进行库存更新 
                        PrintSmallTicket(transDetail);
                        speakAsync("第" + firstTrans + "笔交易成功");
                        MediumTimerMessage_Form mediumTimerMessage_Form = new MediumTimerMessage_Form(string.Format("交易成功！"), 2000, "green");
                        mediumTimerMessage_Form.ShowDialog();
                        mediumTimerMessage_Form.Dispose();

                        ShowClientMessage(returntransdetail);

                        // The combination code reported to the choice window is taken from the
                        // returned record, not from the field of this window.
                        form1.setTransState("Wechat", "0", returntransdetail.combinationCode);
                        this.Close();
                    }
                    else if (result && returntransdetail != null && returntransdetail.transState == "1") //1已失败
                    {
                        // An immediate failure registers the returned record as it is and shows a
                        // plain failure message without the reason text.
                        new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                            GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                        LogHelper.WriteError("交易失败！交易流水号：", transcode);

                        MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！"), "0", "middle");
                        mediumMessage_Form.ShowDialog();
                        mediumMessage_Form.Dispose();
                    }
                    else if (result && returntransdetail != null && returntransdetail.transState == "2") //2待处理
                    {
                        #region 交易处理中，循环查询
                        // Polling runs on the UI thread. Refresh repaints the label at once
                        // because Thread.Sleep blocks the message loop, and the window does not
                        // respond until polling ends.
                        LB_TradeMessage.Text = string.Format("交易处理中，请等待，即将开始循环查询交易状态");
                        LB_TradeMessage.Refresh();
                        Thread.Sleep(2000);

                        // The post-decrement test runs the loop at most 11 times, with flag going
                        // from 10 down to 0 inside the body. If all 11 replies are pending, the
                        // last test leaves flag at -1, which the block after the loop checks. A
                        // break leaves flag at 0 or above, so that block is skipped.
                        int flag = 11; //退出循环的开关

                        // tradenoindex counts the queries 1, 2, 3 and so on, and each value is
                        // passed as text to the query. It reaches 12 on the final query after the
                        // loop.
                        int tradenoindex = 0; //交易流水号
                        while (flag-- > 0)
                        {
                            tradenoindex++;
                            result = PaymentManager.WechatPayQuery(transDetail, tradenoindex.ToString(), out returntransdetail, out msg);
                            if (result && returntransdetail.transState == "2") //2待处理
                            {
                                // The label shows the remaining count, 10 on the first pending
                                // reply and 0 on the last. Each pending reply waits 5000 ms, so
                                // full polling lasts about 2 s plus 11 × 5 s, roughly 57 s, plus
                                // query time.
                                LB_TradeMessage.Text = string.Format("交易处理中，请等待：{0}。等待次数：{1}", "等待客户支付", flag);
                                LB_TradeMessage.Refresh();
                                Thread.Sleep(5000);
                            }
                            else if (result && returntransdetail.transState == "0") //0已结算
                            {
                                // A settled reply runs the same success sequence as an immediate
                                // settlement. The break after Close prevents any further query.
                                new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail(); //启动线程 进行交易结果的更新   
                                new UpdateCommodityStockThread(5, null, null, null, null, null, listSubTransDetail, null, null).StartThreadUpdateCommodityStock(); //启动线程 进行库存更新 
                                PrintSmallTicket(transDetail);

                                speakAsync("第" + firstTrans + "笔交易成功");

                                MediumTimerMessage_Form mediumTimerMessage_Form = new MediumTimerMessage_Form(string.Format("交易成功！"), 2000, "green");
                                mediumTimerMessage_Form.ShowDialog();
                                mediumTimerMessage_Form.Dispose();

                                ShowClientMessage(returntransdetail);

                                form1.setTransState("Wechat", "0", returntransdetail.combinationCode);
                                this.Close();
                                break;
                            }
                            else if (result && returntransdetail.transState == "1") //1已失败
                            {
                                // A failed reply registers the returned record unchanged, and
                                // break ends polling with flag still at 0 or above.
                                new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", transcode);

                                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！"), "0", "middle");
                                mediumMessage_Form.ShowDialog();
                                mediumMessage_Form.Dispose();
                                break;
                            }
                            else
                            {
                                // A false result marks the local record failed rather than the
                                // returned one, and shows the reason from msg before ending
                                // polling.
                                transDetail.transState = "1";  // 将当前状态修改为失败“1”
                                new RegisterTransThread(transDetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", transcode);
                                LogHelper.WriteError("交易失败！失败原因：", msg);

                                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", msg), "0", "middle");
                                mediumMessage_Form.ShowDialog();
                                mediumMessage_Form.Dispose();
                                break;
                            }
                        }
                        // Reached only after 11 pending replies, with flag at -1; one last query
                        // decides the outcome.
                        if (flag < 0)
                        {
                            tradenoindex++;
                            result = PaymentManager.WechatPayQuery(transDetail, tradenoindex.ToString(), out returntransdetail, out msg);
                            if (result && returntransdetail.transState == "2") //2待处理
                            {
                                // Still pending after the last query: the returned record is
                                // registered with its pending state unchanged, and the cashier is
                                // told to verify the payment by hand.
                                new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", transcode);
                                LogHelper.WriteError("交易失败！失败原因：", "循环查询结束，仍等待客户支付中");

                                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", "循环查询已结束，如确认客户已支付，请手工复查！"), "0", "middle");
                                mediumMessage_Form.ShowDialog();
                                mediumMessage_Form.Dispose();
                            }
                            else if (result && returntransdetail.transState == "0") //0已结算
                            {
                                // A settlement seen only on the final query completes the share
                                // exactly as inside the loop, including closing this window.
                                new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail(); //启动线程 进行交易结果的更新  
                                new UpdateCommodityStockThread(5, null, null, null, null, null, listSubTransDetail, null, null).StartThreadUpdateCommodityStock(); //启动线程 进行库存更新 
                                PrintSmallTicket(transDetail);

                                speakAsync("第" + firstTrans + "笔交易成功");

                                MediumTimerMessage_Form mediumTimerMessage_Form = new MediumTimerMessage_Form(string.Format("交易成功！"), 2000, "green");
                                mediumTimerMessage_Form.ShowDialog();
                                mediumTimerMessage_Form.Dispose();

                                ShowClientMessage(returntransdetail);

                                form1.setTransState("Wechat", "0", returntransdetail.combinationCode);
                                this.Close();
                            }
                            else if (result && returntransdetail.transState == "1") //1已失败
                            {
                                new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", transcode);

                                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！"), "0", "middle");
                                mediumMessage_Form.ShowDialog();
                                mediumMessage_Form.Dispose();
                            }
                            else
                            {
                                transDetail.transState = "1";  // 将当前状态修改为失败“1”
                                new RegisterTransThread(transDetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", transcode);

                                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", msg), "0", "middle");
                                mediumMessage_Form.ShowDialog();
                                mediumMessage_Form.Dispose();
                            }
                        }
                    }
                        #endregion
                    else
                    {
                        // Covers a false result from MicroPay, a null returned record and any
                        // state other than 0, 1 or 2.
                        transDetail.transState = "1";  // 将当前状态修改为失败“1”
                        new RegisterTransThread(transDetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                            GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                        LogHelper.WriteError("交易失败！交易流水号：", transcode);
                        LogHelper.WriteError("交易失败！失败原因：", msg);

                        MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", msg), "0", "middle");
                        mediumMessage_Form.ShowDialog();
                        mediumMessage_Form.Dispose();
                    }
                }
                else
                {
                    SmallMessage_Form smallMessage_Form = new SmallMessage_Form("目前处于断网状态，无法进行组合支付-微信支付！");
                    smallMessage_Form.ShowDialog();
                    smallMessage_Form.Dispose();
                }
            }
        }

        /// <summary>
        /// Handles an Alipay share with the same sequence as mainWechatPay: channel check, network
        /// check, pending record, MicroPay with the scanned code, then settlement, failure or
        /// polling. Only the lookup code, the name reported to the choice window and the offline
        /// text differ.
        /// </summary>
        private void mainAliPay(string transcode)
        {
            // The channel is looked up with "Alipay". RegisterTransDetailBeforeTrans later sees
            // this value in paycode and handles it in its default branch, which gives the same
            // line amounts.
            this.paycode = "Alipay";
            string payChannelFlag = GlobalVar.Instance.getPayChannelByCode(this.paycode).payChanelFlag;
            if (string.IsNullOrEmpty(payChannelFlag))
            {
                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("该支付渠道不存在，无法进行交易！"), "0", "middle");
                mediumMessage_Form.ShowDialog();
                mediumMessage_Form.Dispose();
            }
            else
            {
                if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {
                    List<SubTransDetail> listSubTransDetail = null;
                    TransDetail transDetail = this.RegisterTransDetailBeforeTrans(transcode, "00", "零售", payChannelFlag, "0", out listSubTransDetail);
                    TransDetail returntransdetail = null;
                    string msg = "";
                    // The scanned code is read from TB_Insert again here. It still holds what
                    // passed the prefix check, because nothing changes the box between the check
                    // and this call.
                    bool result = CombinationPaymentManager.MicroPay(transDetail, this.TB_Insert.Text.Trim(), out returntransdetail, out msg);
                    if (result && returntransdetail != null && returntransdetail.transState == "0") //0已结算
                    {
                        new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                            GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail(); //启动线程 进行交易结果的更新   
                        new UpdateCommodityStockThread(5, null, null, null, null, null, listSubTransDetail, null, null).StartThreadUpdateCommodityStock(); //启动线程 进行库存更新 

                        PrintSmallTicket(transDetail);

                        speakAsync("第" + firstTrans + "笔交易成功");

                        MediumTimerMessage_Form mediumTimerMessage_Form = new MediumTimerMessage_Form(string.Format("交易成功！"), 2000, "green");
                        mediumTimerMessage_Form.ShowDialog();
                        mediumTimerMessage_Form.Dispose();

                        ShowClientMessage(returntransdetail);

                        // Reports "AliPay" to the choice window, the same spelling the constructor
                        // accepts for payType.
                        form1.setTransState("AliPay", "0", returntransdetail.combinationCode);
                        this.Close();
                    }
                    else if (result && returntransdetail != null && returntransdetail.transState == "1") //1已失败
                    {
                        new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                            GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                        LogHelper.WriteError("交易失败！交易流水号：", transcode);

                        MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！"), "0", "middle");
                        mediumMessage_Form.ShowDialog();
                        mediumMessage_Form.Dispose();
                    }
                    else if (result && returntransdetail != null && returntransdetail.transState == "2") //2待处理
                    {
                        #region 交易处理中，循环查询
                        LB_TradeMessage.Text = string.Format("交易处理中，请等待，即将开始循环查询交易状态");
                        LB_TradeMessage.Refresh();
                        Thread.Sleep(2000);

                        // Same limit as the WeChat path: at most 11 queries inside the loop and
                        // one more afterwards, with queryResultByTradeNo_index running from 1 to
                        // 12.
                        int flag = 11; //退出循环的开关

                        int queryResultByTradeNo_index = 0; //交易流水号
                        while (flag-- > 0)
                        {
                            queryResultByTradeNo_index++;
                            result = PaymentManager.WechatPayQuery(transDetail, queryResultByTradeNo_index.ToString(), out returntransdetail, out msg);
                            if (result && returntransdetail.transState == "2") //2待处理
                            {
                                LB_TradeMessage.Text = string.Format("交易处理中，请等待：{0}。等待次数：{1}", "等待客户支付", flag);
                                LB_TradeMessage.Refresh();
                                Thread.Sleep(5000);
                            }
                            else if (result && returntransdetail.transState == "0") //0已结算
                            {
                                new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail(); //启动线程 进行交易结果的更新 
                                new UpdateCommodityStockThread(5, null, null, null, null, null, listSubTransDetail, null, null).StartThreadUpdateCommodityStock(); //启动线程 进行库存更新 

                                PrintSmallTicket(transDetail);

                                speakAsync("第" + firstTrans + "笔交易成功");

                                MediumTimerMessage_Form mediumTimerMessage_Form = new MediumTimerMessage_Form(string.Format("交易成功！"), 2000, "green");
                                mediumTimerMessage_Form.ShowDialog();
                                mediumTimerMessage_Form.Dispose();

                                ShowClientMessage(returntransdetail);

                                form1.setTransState("AliPay", "0", returntransdetail.combinationCode);
                                this.Close();
                                break;
                            }
                            else if (result && returntransdetail.transState == "1") //1已失败
                            {
                                new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", transcode);

                                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！"), "0", "middle");
                                mediumMessage_Form.ShowDialog();
                                mediumMessage_Form.Dispose();
                                break;
                            }
                            else
                            {
                                transDetail.transState = "1";  // 将当前状态修改为失败“1”
                                new RegisterTransThread(transDetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", transcode);
                                LogHelper.WriteError("交易失败！失败原因：", msg);

                                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", msg), "0", "middle");
                                mediumMessage_Form.ShowDialog();
                                mediumMessage_Form.Dispose();
                                break;
                            }
                        }
                        if (flag < 0)
                        {
                            queryResultByTradeNo_index++;
                            result = PaymentManager.WechatPayQuery(transDetail, queryResultByTradeNo_index.ToString(), out returntransdetail, out msg);
                            if (result && returntransdetail.transState == "2") //2待处理
                            {
                                // Still pending after the last query: the record keeps its pending
                                // state and the cashier is asked to verify the payment by hand.
                                new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", transcode);
                                LogHelper.WriteError("交易失败！失败原因：", "循环查询结束，仍等待客户支付中");

                                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", "循环查询已结束，如确认客户已支付，请手工复查！"), "0", "middle");
                                mediumMessage_Form.ShowDialog();
                                mediumMessage_Form.Dispose();
                            }
                            else if (result && returntransdetail.transState == "0") //0已结算
                            {
                                new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail(); //启动线程 进行交易结果的更新  
                                new UpdateCommodityStockThread(5, null, null, null, null, null, listSubTransDetail, null, null).StartThreadUpdateCommodityStock(); //启动线程 进行库存更新 

                                PrintSmallTicket(transDetail);

                                speakAsync("第" + firstTrans + "笔交易成功");

                                MediumTimerMessage_Form mediumTimerMessage_Form = new MediumTimerMessage_Form(string.Format("交易成功！"), 2000, "green");
                                mediumTimerMessage_Form.ShowDialog();
                                mediumTimerMessage_Form.Dispose();

                                ShowClientMessage(returntransdetail);

                                form1.setTransState("AliPay", "0", returntransdetail.combinationCode);
                                this.Close();
                            }
                            else if (result && returntransdetail.transState == "1") //1已失败
                            {
                                new RegisterTransThread(returntransdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", transcode);

                                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！"), "0", "middle");
                                mediumMessage_Form.ShowDialog();
                                mediumMessage_Form.Dispose();
                            }
                            else
                            {
                                transDetail.transState = "1";  // 将当前状态修改为失败“1”
                                new RegisterTransThread(transDetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                                    GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", transcode);
                                LogHelper.WriteError("交易失败！失败原因：", msg);

                                MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", msg), "0", "middle");
                                mediumMessage_Form.ShowDialog();
                                mediumMessage_Form.Dispose();
                            }
                        }
                    }
                        #endregion 
                    else
                    {
                        transDetail.transState = "1";  // 将当前状态修改为失败“1”
                        new RegisterTransThread(transDetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid,
                            GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                        LogHelper.WriteError("交易失败！交易流水号：", transcode);
                        LogHelper.WriteError("交易失败！失败原因：", msg);

                        MediumMessage_Form mediumMessage_Form = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", msg), "0", "middle");
                        mediumMessage_Form.ShowDialog();
                        mediumMessage_Form.Dispose();
                    }
                }
                else
                {
                    SmallMessage_Form smallMessage_Form = new SmallMessage_Form("目前处于断网状态，无法进行组合支付-支付宝支付！");
                    smallMessage_Form.ShowDialog();
                    smallMessage_Form.Dispose();
                }
            }
        }

        private void TB_Insert_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts processing; other keys reach the text box unchanged.
            if (e.KeyCode == Keys.Enter)
            {
                Internal_TB_Insert_KeyDown();
            }
        }

        private void Internal_TB_Insert_KeyDown()
        {
            // An empty box means paying the full due amount in cash. The label text, e.g. 35.50,
            // is copied in and the method calls itself once; the box now holds text, so the
            // recursion stops after one level. For wallet shares an empty box does nothing.
            if (TB_Insert.Text.Trim() == "")
            {
                if ("Cash".Equals(this.payType))
                {
                    //默认现金支付，如果客户没有输入金额，直接按回车键，将付款金额=应付金额
                    TB_Insert.Text = this.LB_CustomerPayTotal.Text;
                    Internal_TB_Insert_KeyDown();
                }
            }
            else
            {
                // Cash input must pass PublicStringHelper.StringCheckChar with "13" before it is
                // parsed. Text that fails this check falls through to the general 输入不正确 message at
                // the end.
                if ("Cash".Equals(this.payType) 
                    && PublicStringHelper.StringCheckChar(TB_Insert.Text.Trim(), "13"))
                {
                    //现金交易
                    double payMoney = 0;
                    try
                    {
                        payMoney = Convert.ToDouble(Convert.ToDouble(TB_Insert.Text.Trim()).ToString("f2"));
                    }
                    catch
                    {
                        SmallMessage_Form smallMessage_Form = new SmallMessage_Form("输入不正确，请重新输入！");
                        smallMessage_Form.ShowDialog();
                        smallMessage_Form.Dispose();
                        return;
                    }

                    //判断金额是否大于等于结算
                    if (this.payTotal > payMoney)
                    {
                        // Reached when the tendered amount is below payTotal. An equal amount is
                        // accepted, e.g. 35.50 due and 35.50 tendered, and so is a larger one,
                        // e.g. 50, which CashPay then settles.
                        SmallMessage_Form smallMessage_Form = new SmallMessage_Form("付款金额小于总价，请重新输入！");
                        smallMessage_Form.ShowDialog();
                        smallMessage_Form.Dispose();
                        return;
                    }

                    // Before paying, the customer display switches to mode 3 and shows the
                    // tendered amount, but only when comCustomerScreen equals "0".
                    if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
                    {
                        //打开客户端副屏
                        COMManager comManager = new COMManager();
                        comManager.DisplayState(3); //打开副屏
                        comManager.CoverDisplayScreen(payMoney.ToString("f2"));
                        comManager.Dispose();
                    }
                   
                    // A transaction code is requested on every attempt, so after a failure a retry
                    // does not reuse the code of the failed record.
                    string transCode = PaymentManager.GetClientTransCode();
                    this.mainCashPay(transCode, payMoney);
                }
                else if ("Wechat".Equals(this.payType)
                    && PublicStringHelper.StringCheckChar(TB_Insert.Text.Trim(), "1"))
                {
                    //微信扫码交易
                    if (TB_Insert.Text.Trim().Length == 18)
                    {
                        // A WeChat code must be exactly 18 characters, pass the "1" check and
                        // start with 10 to 15. Every other case shows the same timed error for
                        // 5000 ms and leaves the text in the box for correction.
                        if (PublicStringHelper.StringCheckChar(this.TB_Insert.Text.Trim(), "1"))
                        {
                            // The prefix test compares only the first two characters, e.g. a code
                            // beginning 13 passes and one beginning 28 fails here.
                            if (this.TB_Insert.Text.Trim().Substring(0, 2) == "10" ||
                                this.TB_Insert.Text.Trim().Substring(0, 2) == "11" ||
                                this.TB_Insert.Text.Trim().Substring(0, 2) == "12" ||
                                this.TB_Insert.Text.Trim().Substring(0, 2) == "13" ||
                                this.TB_Insert.Text.Trim().Substring(0, 2) == "14" ||
                                this.TB_Insert.Text.Trim().Substring(0, 2) == "15")
                            {
                                if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
                                {
                                    //打开客户端副屏
                                    COMManager comManager = new COMManager();
                                    comManager.DisplayState(3); //打开副屏
                                    // Wallet shares show payTotal on the customer display, since
                                    // no amount is tendered.
                                    comManager.CoverDisplayScreen(this.payTotal.ToString("f2"));
                                    comManager.Dispose();
                                }

                                string transCode = PaymentManager.GetClientTransCode();
                                this.mainWechatPay(transCode);
                            }
                            else
                            {
                                SmallTimerMessage_Form smallTimerMessage_Form = new SmallTimerMessage_Form("微信授权码格式不正确！", 5000);
                                smallTimerMessage_Form.ShowDialog();
                                smallTimerMessage_Form.Dispose();
                            }
                        }
                        else
                        {
                            SmallTimerMessage_Form smallTimerMessage_Form = new SmallTimerMessage_Form("微信授权码格式不正确！", 5000);
                            smallTimerMessage_Form.ShowDialog();
                            smallTimerMessage_Form.Dispose();
                        }
                    }
                    else
                    {
                        SmallTimerMessage_Form smallTimerMessage_Form = new SmallTimerMessage_Form("微信授权码格式不正确！", 5000);
                        smallTimerMessage_Form.ShowDialog();
                        smallTimerMessage_Form.Dispose();
                    }
                }
                else if ("AliPay".Equals(this.payType)
                    && PublicStringHelper.StringCheckChar(TB_Insert.Text.Trim(), "1"))
                {
                    //支付宝扫码交易
                    if (TB_Insert.Text.Trim().Length == 18)
                    {
                        // An Alipay code must be 18 characters long and begin with 28; the "1"
                        // check is evaluated again in the same condition.
                        if (PublicStringHelper.StringCheckChar(this.TB_Insert.Text.Trim(), "1") &&
                            this.TB_Insert.Text.Trim().Substring(0, 2) == "28")
                        {
                            if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
                            {
                                //打开客户端副屏
                                COMManager comManager = new COMManager();
                                comManager.DisplayState(3); //打开副屏
                                comManager.CoverDisplayScreen(this.payTotal.ToString("f2"));
                                comManager.Dispose();
                            }

                            string transCode = PaymentManager.GetClientTransCode();
                            this.mainAliPay(transCode);
                        }
                        else
                        {
                            SmallTimerMessage_Form smallTimerMessage_Form = new SmallTimerMessage_Form("支付宝授权码格式不正确！", 5000);
                            smallTimerMessage_Form.ShowDialog();
                            smallTimerMessage_Form.Dispose();
                        }
                    }
                    else
                    {
                        SmallTimerMessage_Form smallTimerMessage_Form = new SmallTimerMessage_Form("支付宝授权码格式不正确！", 5000);
                        smallTimerMessage_Form.ShowDialog();
                        smallTimerMessage_Form.Dispose();
                    }
                }
                else
                {
                    // Reached when the text fails the StringCheckChar test that matches the
                    // current payType.
                    SmallMessage_Form smallMessage_Form = new SmallMessage_Form("输入不正确，请重新输入！");
                    smallMessage_Form.ShowDialog();
                    smallMessage_Form.Dispose();
                }
            }
        }

        private void BT_Pay_Click(object sender, EventArgs e)
        {
            // The pay button follows exactly the Enter path, including the empty-box default for
            // cash.
            Internal_TB_Insert_KeyDown();
        }

        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without calling setTransState, so the choice window receives no result
            // from this window.
            this.Close();
        }

        #region 自动生成
        /// <summary>
        /// Container the designer uses for components; Dispose releases it only when it was
        /// created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Button BT_Pay;
        private PictureBox PB_PayMethLogo;
        private Button BT_Cancel;
        private TextBox TB_Insert;
        private Label LB_Message;
        private Label LB_CustomerPayTotal;
        private Label label3;
        private Label LB_PayMethod;
        private Label label2;
        private Label LB_TradeMessage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. TB_Insert.MaxLength of 18 caps both typed amounts and scanned
        /// codes, which matches the 18-character code check above. The KeyDown, Click and Load
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CombinationPayTrade_Form));
            this.label1 = new System.Windows.Forms.Label();
            this.BT_Pay = new System.Windows.Forms.Button();
            this.PB_PayMethLogo = new System.Windows.Forms.PictureBox();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.TB_Insert = new System.Windows.Forms.TextBox();
            this.LB_Message = new System.Windows.Forms.Label();
            this.LB_CustomerPayTotal = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LB_PayMethod = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LB_TradeMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PB_PayMethLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(182, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 31);
            this.label1.TabIndex = 81;
            this.label1.Text = "组合支付第[1]笔";
            // 
            // BT_Pay
            // 
            this.BT_Pay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(125)))), ((int)(((byte)(118)))));
            this.BT_Pay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BT_Pay.FlatAppearance.BorderSize = 0;
            this.BT_Pay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Pay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_Pay.ForeColor = System.Drawing.Color.White;
            this.BT_Pay.Location = new System.Drawing.Point(138, 262);
            this.BT_Pay.Name = "BT_Pay";
            this.BT_Pay.Size = new System.Drawing.Size(126, 47);
            this.BT_Pay.TabIndex = 87;
            this.BT_Pay.Text = "结算";
            this.BT_Pay.UseVisualStyleBackColor = false;
            this.BT_Pay.Click += new System.EventHandler(this.BT_Pay_Click);
            // 
            // PB_PayMethLogo
            // 
            this.PB_PayMethLogo.BackColor = System.Drawing.Color.Transparent;
            this.PB_PayMethLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_PayMethLogo.Image = ((System.Drawing.Image)(resources.GetObject("PB_PayMethLogo.Image")));
            this.PB_PayMethLogo.Location = new System.Drawing.Point(385, 216);
            this.PB_PayMethLogo.Name = "PB_PayMethLogo";
            this.PB_PayMethLogo.Size = new System.Drawing.Size(40, 32);
            this.PB_PayMethLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PB_PayMethLogo.TabIndex = 86;
            this.PB_PayMethLogo.TabStop = false;
            this.PB_PayMethLogo.Visible = false;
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
            this.BT_Cancel.Location = new System.Drawing.Point(299, 262);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(126, 47);
            this.BT_Cancel.TabIndex = 84;
            this.BT_Cancel.UseVisualStyleBackColor = false;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // TB_Insert
            // 
            this.TB_Insert.BackColor = System.Drawing.Color.White;
            this.TB_Insert.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB_Insert.ForeColor = System.Drawing.Color.Red;
            this.TB_Insert.Location = new System.Drawing.Point(138, 217);
            this.TB_Insert.MaxLength = 18;
            this.TB_Insert.Name = "TB_Insert";
            this.TB_Insert.Size = new System.Drawing.Size(239, 30);
            this.TB_Insert.TabIndex = 0;
            this.TB_Insert.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_Insert_KeyDown);
            // 
            // LB_Message
            // 
            this.LB_Message.AutoSize = true;
            this.LB_Message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_Message.Location = new System.Drawing.Point(138, 182);
            this.LB_Message.Name = "LB_Message";
            this.LB_Message.Size = new System.Drawing.Size(272, 27);
            this.LB_Message.TabIndex = 85;
            this.LB_Message.Text = "请输入付款金额后按回车键：";
            // 
            // LB_CustomerPayTotal
            // 
            this.LB_CustomerPayTotal.AutoSize = true;
            this.LB_CustomerPayTotal.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_CustomerPayTotal.Location = new System.Drawing.Point(325, 98);
            this.LB_CustomerPayTotal.Name = "LB_CustomerPayTotal";
            this.LB_CustomerPayTotal.Size = new System.Drawing.Size(73, 30);
            this.LB_CustomerPayTotal.TabIndex = 89;
            this.LB_CustomerPayTotal.Text = "0.00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(138, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(193, 30);
            this.label3.TabIndex = 88;
            this.label3.Text = "顾客支付：￥";
            // 
            // LB_PayMethod
            // 
            this.LB_PayMethod.AutoSize = true;
            this.LB_PayMethod.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_PayMethod.Location = new System.Drawing.Point(325, 140);
            this.LB_PayMethod.Name = "LB_PayMethod";
            this.LB_PayMethod.Size = new System.Drawing.Size(52, 27);
            this.LB_PayMethod.TabIndex = 91;
            this.LB_PayMethod.Text = "现金";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(159, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(172, 27);
            this.label2.TabIndex = 90;
            this.label2.Text = "目前支付方式为：";
            // 
            // LB_TradeMessage
            // 
            this.LB_TradeMessage.AutoSize = true;
            this.LB_TradeMessage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LB_TradeMessage.Location = new System.Drawing.Point(39, 312);
            this.LB_TradeMessage.Name = "LB_TradeMessage";
            this.LB_TradeMessage.Size = new System.Drawing.Size(0, 27);
            this.LB_TradeMessage.TabIndex = 92;
            // 
            // CombinationPayTrade_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(542, 359);
            this.Controls.Add(this.LB_TradeMessage);
            this.Controls.Add(this.LB_PayMethod);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LB_CustomerPayTotal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BT_Pay);
            this.Controls.Add(this.PB_PayMethLogo);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.TB_Insert);
            this.Controls.Add(this.LB_Message);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "CombinationPayTrade_Form";
            this.Text = "组合支付开始";
            this.Title = "组合支付开始";
            this.Load += new System.EventHandler(this.CombinationPayTrade_Form_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.LB_Message, 0);
            this.Controls.SetChildIndex(this.TB_Insert, 0);
            this.Controls.SetChildIndex(this.BT_Cancel, 0);
            this.Controls.SetChildIndex(this.PB_PayMethLogo, 0);
            this.Controls.SetChildIndex(this.BT_Pay, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.LB_CustomerPayTotal, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.LB_PayMethod, 0);
            this.Controls.SetChildIndex(this.LB_TradeMessage, 0);
            ((System.ComponentModel.ISupportInitialize)(this.PB_PayMethLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
