/*
 * Runs one mobile payment for a cashier terminal in a borderless, topmost window and reports the
 * result to the calling MiniBox_Trade_Form. The constructor keeps the IDs in hidden labels and the
 * payment data in fields. Load centres and styles the window and starts timer1, whose first tick
 * disables it and calls BT_Collection_Click synchronously on the UI thread. That method saves a
 * local record in state "2", sends the charge with the customer's code, then queries the status up
 * to twelve times until it reads "0" or "1", handing each settled result to a RegisterTransThread.
 * The shared transstate field is then passed to the caller's SetTransState and the window closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Speech.Synthesis;

using FFormStyle;
using ClassLibrary;
using ClassLibrary.UIShow;
using ClassLibrary.TableStructure;
using ClassLibrary.Entities;
using ClassLibrary.CapTable;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;
using ClientBusinessBLL.CaptureInfo;
using ClientBusinessBLL.Other;
using WindowsFormsUI2.pipline;
using ClientBusinessBLL.Interface;



namespace WindowsFormsUI2
{
    namespace MiniBoxForm
    {
        public partial class MiniBox_WaitingTrade_Form : Form
        {
            /// <summary>
            /// Customer's payment code from the constructor; it is sent with the charge request
            /// only, and the status queries never read it.
            /// </summary>
            private string auth_code = "";//交易授权码，付款码
            /// <summary>
            /// Chooses the branch in BT_Collection_Click and the logo in SetInterfaceStyle: "1" and
            /// "2" run a payment, "3" does nothing, and any other value is overwritten with "1"
            /// without a payment being run.
            /// </summary>
            private string transpaymethod;  //交易帐户类型
            /// <summary>
            /// Result handed to the caller by timer1_Tick, "0" for success and "1" for failure; it
            /// starts at "2" and stays there when the pay method matches no paying branch.
            /// </summary>
            private string transstate;  //交易状态，默认交易处理中
            /// <summary>
            /// Sale amount, written into both transTotal and customerPayTotal of the local record.
            /// </summary>
            private double totalprice;  //交易金额
            /// <summary>
            /// Key passed to GlobalVar.Instance.getPayChannelByCode; BT_Collection_Click replaces
            /// the initial "amount" with "wx" or "Alipay" before the lookup.
            /// </summary>
            private string paycode = "amount";


            /// <summary>
            /// Only builds the controls: auth_code stays empty, transpaymethod and transstate stay
            /// null, and no caller form is set.
            /// </summary>
            public MiniBox_WaitingTrade_Form()
            {
                InitializeComponent();
            }

            /// <summary>
            /// Sets up one payment run; nothing is charged here, because the charge starts on the
            /// first timer tick after Load.
            /// </summary>
            public MiniBox_WaitingTrade_Form(string accountid, string userloginname, string shopid, string authcode, string transtotal, string paymethod, MiniBox_Trade_Form minibox_trade_fm, string cashclientid)
            {
                InitializeComponent();
                // The IDs are kept as text of hidden labels (Visible false in the designer) and
                // read back later by the local record, the receipt and every RegisterTransThread.
                LB_AccountID.Text = accountid;//帐户ID
                LB_UserLoginName.Text = userloginname;//员工编号
                LB_ShopID.Text = shopid;//门店编号
                LB_CashClientID.Text = cashclientid;//钱柜终端编号
                auth_code = authcode;//付款码
                totalprice = Convert.ToDouble(transtotal);//交易金额
                transpaymethod = paymethod;//支付方式
                // Initial processing state; only a settled branch in BT_Collection_Click changes
                // it.
                transstate = "2";//交易状态：交易处理中
                // Caller form that timer1_Tick notifies through SetTransState before closing.
                minibox_trade_fm1 = minibox_trade_fm;
            }

            //显示“送积分”窗口
            public void ShowRecommendActivityForm(string openid)
            {
                // Called after every success with the server result's customerPayId as openid.
                if ("0".Equals(GlobalVar.Instance.ifrecommendactivity))//如果不开启“送积分”活动
                    return;
            }

            /// <summary>
            /// 将抓取到的商品编码关联到交易流水号
            /// </summary>
            /// <param name="trans_createtime">终端交易时间</param>
            /// <param name="transcode">交易流水号</param>
            private void CapComCodeToTransCode(string trans_createtime, string transcode)
            {
                // Links commodity codes to this sale: with a print capture on record, codes are
                // selected by its CreateTime and the sale's terminal time; without one, by the
                // sale's time alone.
                PrintInfoCap lastprintinfo = CapPrintInfoManager.GetPrintInfoCapTheLast();//最后一次抓取的打印信息
                List<ComCodeCap> comcodecaps = new List<ComCodeCap>();
                if (lastprintinfo != null)
                {
                    comcodecaps = CapComCodeManager.GetComCodeCapByGreaterThanCreateTime(lastprintinfo.CreateTime, trans_createtime);
                }
                else
                {
                    comcodecaps = CapComCodeManager.GetComCodeCapByCreateTime(trans_createtime);
                }
                // An empty or null selection writes nothing to the store, but PipeServer.Trancode
                // is still set below.
                if (comcodecaps != null && comcodecaps.Count > 0)
                {
                    for (int i = 0; i < comcodecaps.Count; i++)
                    {
                        // All selected codes receive the same transcode and are saved together in
                        // one UpdateComCodeCap call.
                        comcodecaps[i].TransCode = transcode;
                    }
                    CapComCodeManager.UpdateComCodeCap(comcodecaps);
                }
                // Publishes the transaction code on PipeServer on every call, whether or not any
                // codes matched.
                PipeServer.Trancode = transcode;
            }

            //窗体加载
            private void MiniBox_WaitingTrade_Form_Load(object sender, EventArgs e)
            {
                //界面控件赋值
                this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
                // Together with the Top line above, this centres the form on the primary screen: a
                // 1920×1080 screen and a 483×306 form give Left 960−241=719 and Top 540−153=387,
                // with integer division dropping the halves.
                this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
                // SetInterfaceStyle reads transpaymethod, so the constructor must have set it
                // before Load runs.
                SetInterfaceStyle();
                // Starts the payment indirectly: the Tick handler runs only after Load has
                // returned and the window can paint. The designer sets no Interval, so the default
                // of 100 ms applies.
                timer1.Enabled = true;

                //开启双缓冲
                SetStyle(ControlStyles.UserPaint, true);                //此标志告诉 Control 自行绘制，而不是通过操作系统来绘制。           
                SetStyle(ControlStyles.DoubleBuffer, true);             //如果将此标志和 AllPaintingInWmPaint 位设置为 true，则绘制操作通过缓冲进行，从而产生更流畅的图形和较少的闪烁。
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);     //如果启用此标志并且获得了用于 WM_PAINT 消息的 PAINTSTRUCT 结构，则控件将会忽略 WM_ERASEBKGND 窗口消息，以减少闪烁。
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);  //控件接受 BackColor 中的 alpha 组件值，这样控件即可将其父级的结果像素与其自己的结果像素混合。
                SetStyle(ControlStyles.StandardDoubleClick, false); //将控件设置为像普通控件那样引发 DoubleClick 事件，而不是引发 MouseDoubleClick 事件。
                SetStyle(ControlStyles.Selectable, true);             //如果此标志设置为 true，则控件可以接受焦点。

            }

            /// <summary>
            /// 创建并注册交易信息
            /// </summary>
            /// <param name="clienttranscode">交易流水号</param>
            /// <param name="isrefund">是否退款：退款'01' 非退款'00'</param>
            /// <param name="transdesc">交易说明</param>
            /// <param name="paychannel">支付渠道</param>
            /// <param name="transpaymeth">交易账户类型：现金，餐卡</param>
            /// <returns></returns>
            private TransDetail RegisterTransDetailBeforeTrans(string clienttranscode, string isrefund, string transdesc, string paychannel, string transpaymeth)
            {
                //创建交易对象
                TransDetail tmptransdetail = new TransDetail();
                // Builds the local record for this sale and saves it before returning it to the
                // caller.
                List<SubTransDetail> tmpsubtrans = new List<SubTransDetail>();
                DateTime tmpdatenow = DateTime.Now;
                tmptransdetail.clientTransCode = clienttranscode;//交易流水号
                tmptransdetail.accountId = LB_AccountID.Text;//帐户ID
                tmptransdetail.clientId = LB_CashClientID.Text;//钱柜终端号
                tmptransdetail.transDesc = transdesc;//交易说明
                // Both totals equal the full amount, with zero cost and a zero fee recorded.
                tmptransdetail.transTotal = totalprice;//原价
                tmptransdetail.customerPayTotal = totalprice;//收款金额
                tmptransdetail.transCostTotal = 0;//成本金额
                tmptransdetail.fee = 0.00;//客户手续费
                tmptransdetail.payChannel = paychannel;//支付渠道：在本对象中进行赋值
                tmptransdetail.transPayMeth = transpaymeth;//交易账户类型
                tmptransdetail.customerPayId = "";//客户付款账户
                tmptransdetail.srvTransCode = "";//业务系统交易流水号
                tmptransdetail.createUserName = LB_UserLoginName.Text;//交易员工编号
                // A single DateTime.Now reading gives the 14-digit yyyyMMddHHmmss terminal time,
                // which CapComCodeToTransCode later uses as its time bound.
                tmptransdetail.clientCreateTime = tmpdatenow.ToString("yyyyMMddHHmmss");//终端交易时间
                // Saved as "2" (processing) so the local table holds the sale before the charge is
                // sent; the settled state arrives later through RegisterTransThread.
                tmptransdetail.transState = "2";//交易状态
                tmptransdetail.isRefund = isrefund;//是否退款 退款-"01" 非退款-"00"
                tmptransdetail.refundTransCode = "";//被退货交易流水号
                tmptransdetail.srvTime = "";//服务器返回交易时间
                //交易过程中注册交易信息到本地数据表中
                ClientBLLBaseOp clientbllbaseop = new ClientBLLBaseOp();
                // The row exists before this method returns, so a charge that fails afterwards
                // still has a local record under this clienttranscode.
                clientbllbaseop.AddTransDetail(tmptransdetail);
                //交易信息
                return tmptransdetail;
            }

            //打印交易小票
            private void PrintSmallTicket(TransDetail transdetail)
            {
                // Every exception, from the parameter lookup through printing, is swallowed, so a
                // printer problem never changes transstate or keeps the form from closing.
                try
                {
                    // Printing is on by default: a missing parameter leaves "0", and only a stored
                    // value other than "0" turns the ticket off.
                    string ifPrint = "0";
                    ClientBLLBaseOp clientbllbaseop = new ClientBLLBaseOp();
                    SysLocalParameter tmpsyslocalparameter = new SysLocalParameter();
                    // The value of local parameter "12" becomes ifPrint.
                    tmpsyslocalparameter.ParID = "12";
                    tmpsyslocalparameter = clientbllbaseop.GetSysLocalParameterByID(tmpsyslocalparameter);
                    if (tmpsyslocalparameter != null)
                    {
                        ifPrint = tmpsyslocalparameter.ParValue;
                    }
                    if (ifPrint == "0")
                    {
                        // The PrintManager is disposed by the using block after printing; the
                        // printer name, dialog flags and copy count all come from
                        // GlobalVar.Instance.
                        using (PrintManager printmanager1 = new PrintManager(GlobalVar.Instance.printerName, GlobalVar.Instance.ifprintDialog, GlobalVar.Instance.ifPageSetupDialog, GlobalVar.Instance.ifPrintPreviewDialog))
                        {
                            // Receives the local TransDetail rather than the server result, plus
                            // the shop and staff IDs from the hidden labels.
                            printmanager1.GetPrintStr(LB_ShopID.Text, LB_UserLoginName.Text, transdetail, (List<MainTransShow>)null);//获取打印所需字符串
                            printmanager1.NowPrint(GlobalVar.Instance.printNumber);//直接传入打印份数进行打印
                        }
                    }

                }
                catch 
                {
                }
            }

            /// <summary>
            /// 设置提示文本
            /// </summary>
            /// <param name="message">提示文本</param>
            private void SetLB_MessagePrompt(string message)
            {
                LB_MessagePrompt.Text = message;


                // Sizes the label to its text at 12 characters and 31 pixels per row, with the
                // width fixed at 310.
                int len = LB_MessagePrompt.Text.Length;
                int wdOneRow = 12;  //每行文字数
                int htOneRow = 31;  //每行高度
                // Ceiling of len/12: 15 characters leave remainder 3, giving 2 rows and height 62;
                // 24 characters leave 0, giving exactly 2 rows; an empty message gives 0 rows and
                // a zero-height label.
                int rows = (len - len / wdOneRow * wdOneRow) == 0 ? len / wdOneRow : len / wdOneRow + 1;//行数
                 LB_MessagePrompt.Width = 310;
                LB_MessagePrompt.Height = htOneRow * rows;
                // Refresh paints at once. The payment runs on the UI thread between Thread.Sleep
                // calls, so without it the text would not appear until the handler returns.
                LB_MessagePrompt.Refresh();
               
            }

            #region 付款
            /// <summary>
            /// 付款
            /// </summary>
            private void BT_Collection_Click()
            {
                //根据支付方式进行现金或者微信，支付宝，刷卡三种支付方式的选择
                TransDetail transdetail = new TransDetail();
                // One client transaction code per run, used for the local record, the error logs
                // and CapComCodeToTransCode.
                string clienttranscode = ClientBusinessBLL.PaymentManager.GetClientTransCode();
                TransDetail transresult;
                string mistakecode = "";
                string paychannel = "";
                bool returnresult = false;

                switch (transpaymethod)  //判断交易支付方式
                {
                    case "1":
                        // Each branch first resolves its channel flag; an empty flag ends the run
                        // as a failure before anything is recorded locally.
                        paycode = "wx";
                        paychannel = GlobalVar.Instance.getPayChannelByCode(paycode).payChanelFlag;
                        if (string.IsNullOrEmpty(paychannel))
                        {
                            SetLB_MessagePrompt("该支付渠道不存在，无法进行交易！");
                            transstate = "1";                            
                            return;
                        }
                        // The network check also comes before the local record, so an offline run
                        // leaves no row and only shows a message.
                        if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)//如果有网，调用微信支付
                        {
                            //第一步：预下单（交易开始前，注册交易信息到本地数据表中，初始状态为交易处理中状态）
                            transdetail = RegisterTransDetailBeforeTrans(clienttranscode, "00", "零售", paychannel, "0");//预下单 
                            // Sends the stored record with the customer's code; transresult
                            // receives the server's version and mistakecode the failure reason.
                            // Four outcomes follow: "0", "1", "2" (which starts polling), and
                            // anything else, including a false return or a null result.
                            returnresult = PaymentManager.WechatPay(transdetail, auth_code, out transresult, out mistakecode);//微信支付

                            //上传交易数据  微信
                            if (returnresult && transresult != null && transresult.transState == "0")//交易成功
                            {
                                //调用aop线程去注册交易数据
                                ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                // The thread gets transresult, the server's copy, together with
                                // the four IDs, so the settled state is what gets registered.
                                registerTransThread.StartThreadRegisterTransDetail();

                                // Only successful sales link commodity codes, keyed by the local
                                // record's terminal time.
                                CapComCodeToTransCode(transdetail.clientCreateTime, clienttranscode);
                                LB_MessagePrompt.Text = "交易成功！";
                                // Sets the text without SetLB_MessagePrompt, so the label keeps
                                // its last size; Refresh paints it before the blocking print call.
                                LB_MessagePrompt.Refresh();
                                // The receipt is printed from the local record before transstate
                                // is set.
                                PrintSmallTicket(transdetail);
                                ShowRecommendActivityForm(transresult.customerPayId);
                                transstate = "0";
                            }
                            else if (returnresult && transresult != null && transresult.transState == "1")//交易失败
                            {
                                //调用aop线程去注册交易数据
                                ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                registerTransThread.StartThreadRegisterTransDetail();

                                // Failed sales are logged under the transaction code and get no
                                // receipt and no code linking.
                                LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                SetLB_MessagePrompt("交易失败！");
                                transstate = "1";                                
                            }
                            else if (returnresult && transresult != null && transresult.transState == "2")//交易进行中
                            {
                                SetLB_MessagePrompt("交易处理中，请等待，即将开始循环查询交易状态");                               
                                // Blocks the UI thread for 2 s before the first query; the longest
                                // wait is 2 s plus 11×5 s, that is 57 s, plus the time the queries
                                // take.
                                Thread.Sleep(2000);//2秒
                                // i counts down and j counts up: the test i-- > 0 lets the body
                                // run 11 times, with i shown as 10 down to 0 and j sent as 1 to
                                // 11.
                                int i = 11;
                                int j = 0;
                                while (i-- > 0)
                                {
                                    j++;
                                    // Each query reuses the local record and sends j as text;
                                    // transresult is replaced on every call.
                                    returnresult = PaymentManager.WechatPayQuery(transdetail, j.ToString(), out transresult, out mistakecode);
                                    if (returnresult && transresult.transState == "2")//任在进行中
                                    {
                                        SetLB_MessagePrompt("交易处理中，请等待：" + "等待客户支付" + "。等待次数：" + i);
                                        // Waits 5 s between queries, including after the eleventh,
                                        // so the loop lasts about 55 s when the customer never
                                        // pays.
                                        Thread.Sleep(5000);//5秒
                                    }
                                    else if (returnresult && transresult.transState == "0")//交易成功
                                    {
                                        //调用aop线程去注册交易数据
                                        ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                        registerTransThread.StartThreadRegisterTransDetail();

                                        CapComCodeToTransCode(transdetail.clientCreateTime, clienttranscode);
                                        LB_MessagePrompt.Text = "交易成功！";
                                        LB_MessagePrompt.Refresh();
                                        PrintSmallTicket(transdetail);
                                        ShowRecommendActivityForm(transresult.customerPayId);
                                        transstate = "0";
                                        return;
                                    }
                                    else if (returnresult && transresult.transState == "1")//交易失败
                                    {
                                        //调用aop线程去注册交易数据
                                        ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                        registerTransThread.StartThreadRegisterTransDetail();

                                        LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                        SetLB_MessagePrompt("交易失败！");
                                        transstate = "1";                                        
                                        return;
                                    }
                                    else//查询失败
                                    {
                                        //调用aop线程去注册交易数据
                                        transdetail.transState = "1";
                                        // A query that returns false is treated as a final
                                        // failure: the local record, already set to "1", is
                                        // registered instead of transresult, and mistakecode is
                                        // shown.
                                        ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transdetail, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                        registerTransThread.StartThreadRegisterTransDetail();

                                        LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                        LogHelper.WriteError("交易失败！失败原因：", mistakecode);
                                        SetLB_MessagePrompt("交易失败！失败原因：" + mistakecode);
                                        transstate = "1";                                        
                                        return;
                                    }
                                }
                                // One more query follows the loop with j raised again, giving 12
                                // after all 11 rounds.
                                j++;
                                returnresult = PaymentManager.WechatPayQuery(transdetail, j.ToString(), out transresult, out mistakecode);
                                // A sale still pending at this point is recorded as a failure from
                                // the server copy, and the cashier is told to recheck by hand if
                                // the customer has paid.
                                if (returnresult && transresult.transState == "2")//任在进行中
                                {
                                    //调用aop线程去注册交易数据
                                    ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                    registerTransThread.StartThreadRegisterTransDetail();

                                    LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                    LogHelper.WriteError("交易失败！失败原因：", "循环查询结束，仍等待客户支付中");
                                    SetLB_MessagePrompt("交易失败！失败原因：" + "循环查询已结束，如确认客户已支付，请手工复查！");
                                    transstate = "1";                                    
                                }
                                else if (returnresult && transresult.transState == "0")//交易成功
                                {
                                    //调用aop线程去注册交易数据
                                    ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                    registerTransThread.StartThreadRegisterTransDetail();

                                    CapComCodeToTransCode(transdetail.clientCreateTime, clienttranscode);
                                    LB_MessagePrompt.Text = "交易成功！";
                                    PrintSmallTicket(transdetail);
                                    ShowRecommendActivityForm(transresult.customerPayId);
                                    transstate = "0";
                                }
                                else if (returnresult && transresult.transState == "1")//交易失败
                                {
                                    //调用aop线程去注册交易数据
                                    ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                    registerTransThread.StartThreadRegisterTransDetail();

                                    LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                    SetLB_MessagePrompt("交易失败！");
                                    transstate = "1";                                    
                                }
                                else//查询失败
                                {
                                    //调用aop线程去注册交易数据
                                    transdetail.transState = "1";
                                    ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transdetail, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                    registerTransThread.StartThreadRegisterTransDetail();

                                    LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                    LogHelper.WriteError("交易失败！失败原因：", mistakecode);
                                    SetLB_MessagePrompt("交易失败！失败原因：" + mistakecode);
                                    transstate = "1";
                                }
                            }
                            else//（交易失败）
                            {//如果本次操作中预下单交易结果和状态错误，则修改交易状态为交易失败
                                // Covers a false return, a null result or any state other than
                                // "0", "1" or "2": the local record is forced to "1" and
                                // registered, so the record sent for this sale carries failure
                                // rather than processing.
                                transdetail.transState = "1";
                                ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transdetail, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                registerTransThread.StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                LogHelper.WriteError("交易失败！失败原因：", mistakecode);
                                SetLB_MessagePrompt("交易失败！失败原因：" + mistakecode);
                                transstate = "1";
                            }
                        }
                        else
                        {   //目前处于不在线状态，如果没网，报错修改状态为交易失败
                            // Offline, there is no local record and no charge; the run ends as a
                            // failure.
                            SetLB_MessagePrompt("目前处于断网状态，无法进行微信支付！");
                            transstate = "1";
                        }
                        break;
                    case "2":
                        // Follows the steps of case "1" with the "Alipay" channel flag; the
                        // branches below mirror it outcome for outcome, including the 2 s + 11×5 s
                        // polling.
                        paycode = "Alipay";
                        paychannel = GlobalVar.Instance.getPayChannelByCode(paycode).payChanelFlag;

                        if (string.IsNullOrEmpty(paychannel))
                        {
                            SetLB_MessagePrompt("该支付渠道不存在，无法进行交易！");
                            transstate = "1";
                            return;
                        }

                        if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)//如果有网，调用移动支付
                        {
                            //第一步：预下单
                            transdetail = RegisterTransDetailBeforeTrans(clienttranscode, "00", "零售", paychannel, "0");//预下单
                            returnresult = PaymentManager.WechatPay(transdetail, auth_code, out transresult, out mistakecode);

                            //上传交易数据 支付宝
                            if (returnresult && transresult != null && transresult.transState == "0")//交易成功
                            {
                                //调用aop线程去注册交易数据
                                ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                registerTransThread.StartThreadRegisterTransDetail();

                                CapComCodeToTransCode(transdetail.clientCreateTime, clienttranscode);
                                LB_MessagePrompt.Text = "交易成功！";
                                LB_MessagePrompt.Refresh();
                                PrintSmallTicket(transdetail);
                                ShowRecommendActivityForm(transresult.customerPayId);
                                transstate = "0";
                            }
                            else if (returnresult && transresult != null && transresult.transState == "1")//交易失败
                            {
                                //调用aop线程去注册交易数据
                                ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                registerTransThread.StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                SetLB_MessagePrompt("交易失败！");
                                transstate = "1";
                            }
                            else if (returnresult && transresult != null && transresult.transState == "2")//交易进行中
                            {
                                SetLB_MessagePrompt("交易处理中，请等待，即将开始循环查询交易状态");

                                Thread.Sleep(2000);//2秒
                                // Same countdown as in case "1": 11 loop queries with j from 1 to
                                // 11, then one more.
                                int i = 11;
                                int j = 0;
                                while (i-- > 0)
                                {
                                    j++;
                                    returnresult = PaymentManager.WechatPayQuery(transdetail, j.ToString(), out transresult, out mistakecode);
                                    if (returnresult && transresult.transState == "2")//任在进行中
                                    {
                                        SetLB_MessagePrompt("交易处理中，请等待：" + "等待客户支付" + "。等待次数：" + i);
                                        Thread.Sleep(5000);//5秒
                                    }
                                    else if (returnresult && transresult.transState == "0")//交易成功
                                    {
                                        //调用aop线程去注册交易数据
                                        ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                        registerTransThread.StartThreadRegisterTransDetail();

                                        CapComCodeToTransCode(transdetail.clientCreateTime, clienttranscode);
                                        LB_MessagePrompt.Text = "交易成功！";
                                        LB_MessagePrompt.Refresh();
                                        PrintSmallTicket(transdetail);
                                        ShowRecommendActivityForm(transresult.customerPayId);
                                        transstate = "0";
                                        return;
                                    }
                                    else if (returnresult && transresult.transState == "1")//交易失败
                                    {
                                        //调用aop线程去注册交易数据
                                        ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                        registerTransThread.StartThreadRegisterTransDetail();

                                        LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                        SetLB_MessagePrompt("交易失败！");
                                        transstate = "1";
                                        return;
                                    }
                                    else//查询失败
                                    {
                                        //调用aop线程去注册交易数据
                                        transdetail.transState = "1";
                                        ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transdetail, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                        registerTransThread.StartThreadRegisterTransDetail();

                                        LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                        LogHelper.WriteError("交易失败！失败原因：", mistakecode);
                                        SetLB_MessagePrompt("交易失败！失败原因：" + mistakecode);
                                        transstate = "1";
                                        return;
                                    }
                                }

                                // Final query after the loop, handled like the one in case "1".
                                j++;
                                returnresult = PaymentManager.WechatPayQuery(transdetail, j.ToString(), out transresult, out mistakecode);
                                if (returnresult && transresult.transState == "2")//任在进行中
                                {
                                    //调用aop线程去注册交易数据
                                    ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                    registerTransThread.StartThreadRegisterTransDetail();

                                    LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                    LogHelper.WriteError("交易失败！失败原因：", "循环查询结束，仍等待客户支付中");
                                    SetLB_MessagePrompt("交易失败！失败原因：" + "循环查询已结束，如确认客户已支付，请手工复查！");
                                    transstate = "1";
                                }
                                else if (returnresult && transresult.transState == "0")//交易成功
                                {
                                    //调用aop线程去注册交易数据
                                    ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                    registerTransThread.StartThreadRegisterTransDetail();

                                    CapComCodeToTransCode(transdetail.clientCreateTime, clienttranscode);
                                    LB_MessagePrompt.Text = "交易成功！";
                                    PrintSmallTicket(transdetail);
                                    ShowRecommendActivityForm(transresult.customerPayId);
                                    transstate = "0";
                                }
                                else if (returnresult && transresult.transState == "1")//交易失败
                                {
                                    //调用aop线程去注册交易数据
                                    ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transresult, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                    registerTransThread.StartThreadRegisterTransDetail();

                                    LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                    SetLB_MessagePrompt("交易失败！");
                                    transstate = "1";
                                }
                                else//查询失败
                                {
                                    //调用aop线程去注册交易数据
                                    transdetail.transState = "1";
                                    ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transdetail, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                    registerTransThread.StartThreadRegisterTransDetail();

                                    LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                    LogHelper.WriteError("交易失败！失败原因：", mistakecode);
                                    SetLB_MessagePrompt("交易失败！失败原因：" + mistakecode);
                                    transstate = "1";
                                }
                            }
                            else//交易失败
                            {//如果本次操作中预下单交易结果和状态错误，则修改交易状态为交易失败
                                // Any other first response is recorded as a failure from the local
                                // record, as in case "1".
                                transdetail.transState = "1";
                                ClientBusinessBLL.Other.RegisterTransThread registerTransThread = new ClientBusinessBLL.Other.RegisterTransThread(transdetail, LB_AccountID.Text, LB_ShopID.Text, LB_CashClientID.Text, LB_UserLoginName.Text);
                                registerTransThread.StartThreadRegisterTransDetail();

                                LogHelper.WriteError("交易失败！交易流水号：", clienttranscode);
                                LogHelper.WriteError("交易失败！失败原因：", mistakecode);
                                SetLB_MessagePrompt("交易失败！失败原因：" + mistakecode);
                                transstate = "1";
                            }


                        }
                        else
                        {//目前处于不在线状态，如果没网，报错修改状态为交易失败
                            // Offline here also leaves no local record.
                            SetLB_MessagePrompt("目前处于断网状态，无法进行移动支付！");
                            transstate = "1";
                        }
                        break;
                    // Nothing is charged; transstate keeps "2" and timer1_Tick passes that to the
                    // caller.
                    case "3":
                        break;
                    default:
                        // Only rewrites the field: no payment runs in this call, transstate stays
                        // "2", and the form closes after the tick.
                        transpaymethod = "1";//默认微信支付
                        break;
                }
            }
            #endregion



            /// <summary>
            /// 设置交易界面的样式
            /// </summary>
            private void SetInterfaceStyle()
            {
                // "1" keeps the designer's logo; "2" loads Images\alipay.png from the application
                // base directory, and Image.FromFile throws if that file is missing, which would
                // surface during Load.
                switch (transpaymethod)//根据交易方式设置图标
                {// 微信 支付宝 
                    case "1":
                        break;
                    case "2":
                        PB_PayMethLogo.Image = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "Images\\" + "alipay" + ".png");
                        break;
                    default:
                        break;
                }
                // Style "1" gives a black background and "2" a blue one, both with white text; any
                // other value keeps the designer colours.
                switch (GlobalVar.Instance.interfacestyletype)//1 绑定黑色 2 蓝色
                {
                    case "1":
                        this.BackColor = Color.Black;//底色
                        LB_MessagePrompt.ForeColor = Color.White;
                        break;
                    case "2":
                        this.BackColor = Color.Blue;//底色
                        LB_MessagePrompt.ForeColor = Color.White;
                        break;
                }
            }



            /// <summary>
            /// Runs the whole payment once, then reports the result and closes, all while blocking
            /// the UI thread.
            /// </summary>
            private void timer1_Tick(object sender, EventArgs e)
            {
                // Disabled first so that no later tick can start a second charge after this
                // handler returns.
                timer1.Enabled = false;
                BT_Collection_Click();
                // The caller learns the result before the window closes; "2" is passed when no
                // branch settled the sale.
                minibox_trade_fm1.SetTransState(transstate);
                if (transstate == "0")
                {
                    // Waits 1.2 s on success and 1.6 s otherwise, keeping the result text on
                    // screen before Close.
                    Thread.Sleep(1200);
                    this.Close();
                }
                else
                {
                    Thread.Sleep(1600);
                    this.Close();
                }
            }





        }
    }
}
