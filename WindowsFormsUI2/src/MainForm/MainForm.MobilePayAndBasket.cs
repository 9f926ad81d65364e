/*
 * Runs the form's mobile payments and keeps its basket rows and totals in
 * GlobalVar.Instance.List_MainTransShow. A payment first checks that the pay channel has a local
 * flag and that the network is up. It then registers the sale record through
 * RegisterTransDetailBeforeTrans. After that it either charges the customer's scanned code,
 * polling while the reply is pending, or requests a payment QR code and shows it in a modal
 * ShowQrCode_Form. GlobalVar.Instance.mainSwiIntMode is cleared at the start and set back to true
 * on every exit after the channel check. On success the record is registered, stock is deducted, a
 * ticket is printed and the form is fully reset; on failure the record is registered as failed and
 * the form gets the "Partial" reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FFormStyle;
using ClassLibrary;
using ClassLibrary.Entities;
using ClassLibrary.Utilities;
using ClassLibrary.UIShow;
using ClassLibrary.TableStructure;
using WindowsFormsUI2.MessageForm;
using WindowsFormsUI2.common;

namespace WindowsFormsUI2.MainForm
{
    public partial class MainForm : Form
    {
        // 微信支付
        private void mainAliPay(string transcode)
        {
            // a_transdetail is the record registered before payment; it is the one printed on
            // success. transdetail starts null and is filled by the payment and query calls
            // through out.
            TransDetail a_transdetail = null;
            TransDetail transdetail = null;
            string errMessage = "";
            bool result = false;
            GlobalVar.Instance.mainSwiIntMode = false;
            // paycode is a form field, so it keeps this channel code after the method returns. The
            // channel lookup just below reads it.
            paycode = "Alipay";    
            string payChannelFlag = GlobalVar.Instance.getPayChannelByCode(paycode).payChanelFlag;
            // An empty flag stops the sale before any record is registered, so nothing is written
            // for this transcode.
            if (String.IsNullOrEmpty(payChannelFlag))
            {
                richtextmsg.Text = "提示：" + String.Format("本地不存在该支付渠道，无法进行交易！");
                MediumMessage_Form messageform = new MediumMessage_Form(string.Format("本地不存在该支付渠道，无法进行交易！"), "0", "middle");
                messageform.ShowDialog();
                messageform.Dispose();
                MainTrans_FormReSet("Partial");
                return;
            }

            //判断是否有网。没有网时不允许进行此操作
            NetworkConnection linkstruct = ClientBusinessBLL.Utilities.NetworkUtilities.isThereANetworkConnection(false);
            // The whole payment runs only with a connection. Otherwise the branch at the end shows
            // an offline message and resets the form with "Partial".
            if (linkstruct.isThereANetworkConnection == true)
            {
                // The registration call fills this list, and only the stock-deduction calls use
                // it. In this method those calls sit only on success branches, so a failed or
                // pending payment never deducts stock.
                List<SubTransDetail> subtransdetail_list = null;

                // 交易开始前登记先登记流水,“00”零售原始交易
                a_transdetail = RegisterTransDetailBeforeTrans(transcode, "00", "零售", payChannelFlag, "0", out subtransdetail_list);
                // 通联被扫支付开始支付交易
                result = ClientBusinessBLL.PaymentManager.WechatPay(a_transdetail, apppaymentcode, out transdetail, out errMessage);
                // The first reply is dispatched on result plus transState. "0", "1" and "2" each
                // have a branch. Anything else falls to the last else: a false result, a null
                // transdetail, or an unknown state.
                if (result == true && transdetail != null && transdetail.transState == "0")
                {
                    // 交易成功
                    new ClientBusinessBLL.Other.RegisterTransThread(transdetail,
                            GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                    // 扣减库存
                    new ClientBusinessBLL.Other.UpdateCommodityStockThread(5, null, null, null, null, null, subtransdetail_list, null, null).StartThreadUpdateCommodityStock();

                    // Success sequence: status text first. The ticket is then printed from
                    // a_transdetail, the pre-registered record, not the payment reply. A voice
                    // prompt and a 2000 ms green timed message follow before the reset.
                    richtextmsg.Text = "提示：交易成功！";
                    PrintSmallTicket(a_transdetail);
                    speakAsync("交易成功");
                    MediumTimerMessage_Form messageform = new MediumTimerMessage_Form(string.Format("交易成功！"), 2000, "green");
                    messageform.ShowDialog();
                    messageform.Dispose();
                    // The member is read before the full reset, so ShowRecommendActivityForm still
                    // gets this sale's member whatever the reset does to currentTransMember.
                    Member recommendMember = currentTransMember;
                    MainTrans_FormReSet();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    // ShowClientMessage receives the payment reply, not the pre-registered record.
                    ShowClientMessage(transdetail);
                    ShowRecommendActivityForm(recommendMember);
                    return;
                }
                else if (result == true && transdetail != null && transdetail.transState == "1")
                {
                    // 交易失败
                    new ClientBusinessBLL.Other.RegisterTransThread(transdetail,
                            GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();
                    // State "1" registers the reply as returned and logs the transcode. Stock is
                    // left untouched.
                    LogHelper.WriteError("交易失败！交易流水号：", transcode);
                    richtextmsg.Text = "提示：交易失败！交易流水号：" + transcode;
                    MediumMessage_Form messageform = new MediumMessage_Form(string.Format("交易失败！"), "0", "middle");
                    messageform.ShowDialog();
                    messageform.Dispose();
                    MainTrans_FormReSet("Partial");
                    GlobalVar.Instance.mainSwiIntMode = true;
                    return;
                }
                else if (result == true && transdetail != null && transdetail.transState == "2")
                {
                    // 交易处理中
                    richtextmsg.Text = "提示：" + String.Format("交易处理中，请等待，即将开始循环查询交易状态");
                    // Refresh repaints the status now, because the Sleep that follows holds this
                    // thread. Without it the new text would not appear until the wait ends.
                    richtextmsg.Refresh();
                    Thread.Sleep(2000);

                    // The loop condition post-decrements i, so the body runs 11 times. Inside it i
                    // goes 10 down to 0 and j goes 1 up to 11. If every answer stays pending, the
                    // thread sleeps 2 s plus 11 × 5 s = 57 s before the final query.
                    int i = 11; //查询 11 次
                    int j = 0;
                    while (i-- > 0)
                    {
                        j++;
                        // j is sent as the attempt number: "1" to "11" inside the loop, "12" for
                        // the last query after it.
                        result = ClientBusinessBLL.PaymentManager.WechatPayQuery(a_transdetail, j.ToString(), out transdetail, out errMessage);

                        if (result == true && transdetail.transState == "2")
                        {
                            // The shown waiting count is the remaining i. The first pending answer
                            // shows 10 and the eleventh shows 0.
                            richtextmsg.Text = "提示：" + String.Format("交易处理中，请等待：{0}。等待次数：{1}", "等待客户支付", i);
                            richtextmsg.Refresh();
                            Thread.Sleep(5000);
                        }
                        else if (result == true && transdetail.transState == "0")
                        {
                            // 交易成功
                            new ClientBusinessBLL.Other.RegisterTransThread(transdetail,
                                    GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                            // 扣减库存
                            new ClientBusinessBLL.Other.UpdateCommodityStockThread(5, null, null, null, null, null, subtransdetail_list, null, null).StartThreadUpdateCommodityStock();

                            richtextmsg.Text = "提示：交易成功！";
                            PrintSmallTicket(a_transdetail);
                            speakAsync("交易成功");
                            MediumTimerMessage_Form messageform = new MediumTimerMessage_Form(string.Format("交易成功！"), 2000, "green");
                            messageform.ShowDialog();
                            messageform.Dispose();
                            Member recommendMember = currentTransMember;
                            MainTrans_FormReSet();
                            GlobalVar.Instance.mainSwiIntMode = true;
                            ShowClientMessage(transdetail);
                            ShowRecommendActivityForm(recommendMember);
                            return;
                        }
                        else if (result == true && transdetail.transState == "1")
                        {
                            // 交易失败
                            new ClientBusinessBLL.Other.RegisterTransThread(transdetail,
                                    GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();
                            LogHelper.WriteError("交易失败！交易流水号：", transcode);
                            richtextmsg.Text = "提示：交易失败！交易流水号：" + transcode;
                            MediumMessage_Form messageform = new MediumMessage_Form(string.Format("交易失败！"), "0", "middle");
                            messageform.ShowDialog();
                            messageform.Dispose();
                            MainTrans_FormReSet("Partial");
                            GlobalVar.Instance.mainSwiIntMode = true;
                            return;
                        }
                        else
                        {
                            // A failed query or an unknown state leaves the reply unusable. The
                            // pre-registered record is therefore set to "1" and registered
                            // instead, and errMessage is shown.
                            a_transdetail.transState = "1";
                            new ClientBusinessBLL.Other.RegisterTransThread(a_transdetail,
                                                GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();
                            LogHelper.WriteError("交易失败！交易流水号：", transcode);
                            LogHelper.WriteError("交易失败！失败原因：", errMessage);
                            richtextmsg.Text = "提示：交易失败！交易流水号：" + transcode + "失败原因：" + errMessage;
                            MediumMessage_Form messageform = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", errMessage), "0", "middle");
                            messageform.ShowDialog();
                            messageform.Dispose();
                            MainTrans_FormReSet("Partial");
                            GlobalVar.Instance.mainSwiIntMode = true;
                            return;
                        }
                    }

                    // After eleven pending answers one more query decides the sale, and each of
                    // its outcomes returns.
                    j++;
                    result = ClientBusinessBLL.PaymentManager.WechatPayQuery(a_transdetail, j.ToString(), out transdetail, out errMessage);
                    // A reply that is still pending is registered as returned, still in state "2".
                    // The cashier is told to re-check by hand, and no stock is deducted.
                    if (result == true && transdetail.transState == "2")
                    {
                        // 交易失败
                        new ClientBusinessBLL.Other.RegisterTransThread(transdetail,
                                GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();
                        LogHelper.WriteError("交易失败！交易流水号：", transcode);
                        LogHelper.WriteError("交易失败！失败原因：", "循环查询结束，仍等待客户支付中");
                        richtextmsg.Text = "提示：交易失败！交易流水号：" + transcode
                            + "交易失败！失败原因：循环查询结束，仍等待客户支付中";
                        MediumMessage_Form messageform = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", "循环查询已结束，如确认客户已支付，请手工复查！"), "0", "middle");
                        messageform.ShowDialog();
                        messageform.Dispose();
                        MainTrans_FormReSet("Partial");
                        GlobalVar.Instance.mainSwiIntMode = true;
                        return;
                    }
                    else if (result == true && transdetail.transState == "0")
                    {
                        // 交易成功
                        new ClientBusinessBLL.Other.RegisterTransThread(transdetail,
                                GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();

                        // 扣减库存
                        new ClientBusinessBLL.Other.UpdateCommodityStockThread(5, null, null, null, null, null, subtransdetail_list, null, null).StartThreadUpdateCommodityStock();

                        richtextmsg.Text = "提示：交易成功！";
                        // Same success sequence as the first reply: register the reply, deduct
                        // stock, print from a_transdetail, then full reset.
                        PrintSmallTicket(a_transdetail);
                        speakAsync("交易成功");
                        MediumTimerMessage_Form messageform = new MediumTimerMessage_Form(string.Format("交易成功！"), 2000, "green");
                        messageform.ShowDialog();
                        messageform.Dispose();
                        Member recommendMember = currentTransMember;
                        MainTrans_FormReSet();
                        GlobalVar.Instance.mainSwiIntMode = true;
                        ShowClientMessage(transdetail);
                        ShowRecommendActivityForm(recommendMember);
                        return;
                    }
                    else if (result == true && transdetail.transState == "1")
                    {
                        // 交易失败
                        new ClientBusinessBLL.Other.RegisterTransThread(transdetail,
                                GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();
                        LogHelper.WriteError("交易失败！交易流水号：", transcode);
                        richtextmsg.Text = "提示：交易失败！交易流水号：" + transcode;
                        MediumMessage_Form messageform = new MediumMessage_Form(string.Format("交易失败！"), "0", "middle");
                        messageform.ShowDialog();
                        messageform.Dispose();
                        MainTrans_FormReSet("Partial");
                        GlobalVar.Instance.mainSwiIntMode = true;
                        return;
                    }
                    else
                    {
                        // As in the loop, the pre-registered record is marked "1" and registered
                        // when the last query fails or returns an unknown state.
                        a_transdetail.transState = "1";
                        new ClientBusinessBLL.Other.RegisterTransThread(a_transdetail,
                                            GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();
                        LogHelper.WriteError("交易失败！交易流水号：", transcode);
                        LogHelper.WriteError("交易失败！失败原因：", errMessage);
                        richtextmsg.Text = "提示：交易失败！交易流水号：" + transcode + "失败原因：" + errMessage;
                        MediumMessage_Form messageform = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", errMessage), "0", "middle");
                        messageform.ShowDialog();
                        messageform.Dispose();
                        MainTrans_FormReSet("Partial");
                        GlobalVar.Instance.mainSwiIntMode = true;
                        return;
                    }
                }
                else
                {
                    // Reached when the first payment call fails or returns no usable state. The
                    // pre-registered record is registered as failed with errMessage.
                    a_transdetail.transState = "1";
                    new ClientBusinessBLL.Other.RegisterTransThread(a_transdetail,
                                        GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();
                    LogHelper.WriteError("交易失败！交易流水号：", transcode);
                    LogHelper.WriteError("交易失败！失败原因：", errMessage);
                    richtextmsg.Text = "提示：交易失败！交易流水号：" + transcode + "失败原因：" + errMessage;
                    MediumMessage_Form messageform = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", errMessage), "0", "middle");
                    messageform.ShowDialog();
                    messageform.Dispose();
                    MainTrans_FormReSet("Partial");
                    GlobalVar.Instance.mainSwiIntMode = true;
                    return;
                }
            }
            else
            {
                // Offline: no record has been registered yet, so only the message and the partial
                // reset happen.
                richtextmsg.Text = "提示：" + "目前处于断网状态，无法进行移动支付！";
                SmallMessage_Form smallMessageform = new SmallMessage_Form("目前处于断网状态，无法进行移动支付！");
                smallMessageform.ShowDialog();
                smallMessageform.Dispose();
                MainTrans_FormReSet("Partial");
                GlobalVar.Instance.mainSwiIntMode = true;
                return;
            }
        }

        /// <summary>
        /// Requests a QR code URL for the basket and shows it in a modal ShowQrCode_Form in
        /// "aliPay" mode. This method never queries the payment outcome. After the dialog closes it
        /// only sets mainSwiIntMode back to true.
        /// </summary>
        private void mainAliScanningPay(string transcode)
        {
            string codeUrl = "";
            string errMessage = "";

            GlobalVar.Instance.mainSwiIntMode = false;
            paycode = "Alipay";
            string payChannelFlag = GlobalVar.Instance.getPayChannelByCode(paycode).payChanelFlag;
            if (String.IsNullOrEmpty(payChannelFlag))
            {
                richtextmsg.Text = "提示：" + String.Format("本地不存在该支付渠道，无法进行交易！");
                MediumMessage_Form messageform = new MediumMessage_Form(string.Format("本地不存在该支付渠道，无法进行交易！"), "0", "middle");
                messageform.ShowDialog();
                messageform.Dispose();
                MainTrans_FormReSet("Partial");
                return;
            }

            //判断是否有网。没有网时不允许进行此操作
            NetworkConnection linkstruct = ClientBusinessBLL.Utilities.NetworkUtilities.isThereANetworkConnection(false);
            if (linkstruct.isThereANetworkConnection == true)
            {
                // Both shared fields are nulled first, so a failing registration call cannot leave
                // the previous sale's record in place.
                CommonParameters.Instance.scanningPayTransDetail = null;
                CommonParameters.Instance.scanningListSubTransDetail = null;
                // The fifth argument is "1" here but "0" in the scanned-code flow. The out
                // argument writes straight into the shared field, so the item list outlives this
                // method.
                CommonParameters.Instance.scanningPayTransDetail = RegisterTransDetailBeforeTrans(transcode, "00", "零售", payChannelFlag, "1", out CommonParameters.Instance.scanningListSubTransDetail);
                // Both a true result and a non-empty URL are needed. A true result with an empty
                // URL takes the failure branch.
                if (ClientBusinessBLL.PaymentManager.scanningPrePay(CommonParameters.Instance.scanningPayTransDetail, out codeUrl, out errMessage)
                    && !string.IsNullOrEmpty(codeUrl))
                {
                    // An earlier QR form may still be referenced. Any exception from disposing it
                    // is ignored, so the new form is still shown.
                    try
                    {
                        if (CommonParameters.Instance.showQrCodeForm != null)
                        {
                            CommonParameters.Instance.showQrCodeForm.Dispose();
                        }
                    }
                    catch
                    {

                    }

                    // The field keeps referring to the form after it is disposed here. The next
                    // call disposes it again inside the try block.
                    CommonParameters.Instance.showQrCodeForm = new ShowQrCode_Form("aliPay", codeUrl);
                    CommonParameters.Instance.showQrCodeForm.ShowDialog();
                    CommonParameters.Instance.showQrCodeForm.Dispose();
                }
                else
                {
                    // Unlike the scanned-code flow, this failure does not register the record as
                    // failed. It only logs, shows errMessage and resets with "Partial".
                    LogHelper.WriteError("生成收款二维码失败，交易流水号：", transcode);
                    LogHelper.WriteError("生成收款二维码失败：", errMessage);
                    richtextmsg.Text = "提示：生成收款二维码失败：" + errMessage;
                    MediumMessage_Form messageform = new MediumMessage_Form(string.Format("生成收款二维码失败：{0}", errMessage), "0", "middle");
                    messageform.ShowDialog();
                    messageform.Dispose();
                    MainTrans_FormReSet("Partial");
                    GlobalVar.Instance.mainSwiIntMode = true;
                    return;
                }
            }
            else
            {
                richtextmsg.Text = "提示：" + "目前处于断网状态，无法生成收款二维码！";
                SmallMessage_Form smallMessageform = new SmallMessage_Form("目前处于断网状态，无法生成收款二维码！");
                smallMessageform.ShowDialog();
                smallMessageform.Dispose();
                // Falls through to the restore of mainSwiIntMode below the branch.
                MainTrans_FormReSet("Partial");
            }
            GlobalVar.Instance.mainSwiIntMode = true;
        }

        /// <summary>
        /// Same steps as mainAliScanningPay, with paycode "wx" and the QR form opened in "wx" mode.
        /// </summary>
        private void mainWechatScanningPay(string transcode)
        {
            string codeUrl = "";
            string errMessage = "";

            GlobalVar.Instance.mainSwiIntMode = false;
            paycode = "wx";
            string payChannelFlag = GlobalVar.Instance.getPayChannelByCode(paycode).payChanelFlag;
            if (String.IsNullOrEmpty(payChannelFlag))
            {
                richtextmsg.Text = "提示：" + String.Format("本地不存在该支付渠道，无法进行交易！");
                MediumMessage_Form messageform = new MediumMessage_Form(string.Format("本地不存在该支付渠道，无法进行交易！"), "0", "middle");
                messageform.ShowDialog();
                messageform.Dispose();
                MainTrans_FormReSet("Partial");
                return;
            }

            //判断是否有网。没有网时不允许进行此操作
            NetworkConnection linkstruct = ClientBusinessBLL.Utilities.NetworkUtilities.isThereANetworkConnection(false);
            if (linkstruct.isThereANetworkConnection == true)
            {
                CommonParameters.Instance.scanningPayTransDetail = null;
                CommonParameters.Instance.scanningListSubTransDetail = null;
                // Shared record and item list are replaced the same way as in the other QR flow.
                CommonParameters.Instance.scanningPayTransDetail = RegisterTransDetailBeforeTrans(transcode, "00", "零售", payChannelFlag, "1", out CommonParameters.Instance.scanningListSubTransDetail);
                if (ClientBusinessBLL.PaymentManager.scanningPrePay(CommonParameters.Instance.scanningPayTransDetail, out codeUrl, out errMessage)
                    && !string.IsNullOrEmpty(codeUrl))
                {
                    try
                    {
                        if (CommonParameters.Instance.showQrCodeForm != null)
                        {
                            CommonParameters.Instance.showQrCodeForm.Dispose();
                        }
                    }
                    catch
                    {

                    }

                    CommonParameters.Instance.showQrCodeForm = new ShowQrCode_Form("wx", codeUrl);
                    CommonParameters.Instance.showQrCodeForm.ShowDialog();
                    CommonParameters.Instance.showQrCodeForm.Dispose();
                }
                else
                {
                    LogHelper.WriteError("生成收款二维码失败，交易流水号：", transcode);
                    LogHelper.WriteError("生成收款二维码失败：", errMessage);
                    richtextmsg.Text = "提示：生成收款二维码失败：" + errMessage;
                    MediumMessage_Form messageform = new MediumMessage_Form(string.Format("生成收款二维码失败：{0}", errMessage), "0", "middle");
                    messageform.ShowDialog();
                    messageform.Dispose();
                    MainTrans_FormReSet("Partial");
                    GlobalVar.Instance.mainSwiIntMode = true;
                    return;
                }
            }
            else
            {
                richtextmsg.Text = "提示：" + "目前处于断网状态，无法生成收款二维码！";
                SmallMessage_Form smallMessageform = new SmallMessage_Form("目前处于断网状态，无法生成收款二维码！");
                smallMessageform.ShowDialog();
                smallMessageform.Dispose();
                MainTrans_FormReSet("Partial");
            }
            GlobalVar.Instance.mainSwiIntMode = true;
        }

        public void SetHotKeyPrompt()
        {
        }

        /// <summary>
        /// Returns the stored total as it is; the basket rows are not summed here.
        /// </summary>
        public double GetTotalPrice()
        {
            return GlobalVar.Instance.totalprice;
        }

        /// <summary>
        /// Sums FavPrice × ComNumber over all rows and rounds to two decimals. Example: rows 3.50 ×
        /// 2 and 1.99 × 3 give 7.00 + 5.97 = 12.97.
        /// </summary>
        public double GetTotalFavPrice()
        {
            double totalfavprice = GlobalVar.Instance.totalprice;

            // A null or empty basket returns totalprice unchanged instead of 0.
            if (GlobalVar.Instance.List_MainTransShow != null && GlobalVar.Instance.List_MainTransShow.Count > 0)
            {
                totalfavprice = 0.00D;
                for (int i = 0; i < GlobalVar.Instance.List_MainTransShow.Count; i++)
                {
                    // Every row is included in the sum, so any summary row left in the list adds
                    // its own FavPrice × ComNumber.
                    totalfavprice = totalfavprice + GlobalVar.Instance.List_MainTransShow[i].FavPrice * GlobalVar.Instance.List_MainTransShow[i].ComNumber;
                }
                totalfavprice = Math.Round(totalfavprice, 2);
            }
            return totalfavprice;
        }

        //增加商品
        public void AddList_MainTransShow(Shop_ComInfo commodityinfo)
        {
            // Adds one unit of a commodity to the basket. A code already present gets its quantity
            // raised on the first matching row; otherwise a new row is appended.
            if (GlobalVar.Instance.List_MainTransShow == null)
            {
                GlobalVar.Instance.List_MainTransShow = new List<MainTransShow>();
            }
            for (int i = 0; i < GlobalVar.Instance.List_MainTransShow.Count; i++)
            {
                if (commodityinfo.ComCode == GlobalVar.Instance.List_MainTransShow[i].ComCode)
                {
                    // Quantity rises by 1 and is rounded to two decimals, so fractional quantities
                    // such as 0.35 become 1.35.
                    GlobalVar.Instance.List_MainTransShow[i].ComNumber = System.Math.Round(GlobalVar.Instance.List_MainTransShow[i].ComNumber + 1, 2);
                    GlobalVar.Instance.List_MainTransShow[i].strComNumber = GlobalVar.Instance.List_MainTransShow[i].ComNumber.ToString();
                    // The subtotal is formatted to two decimals and the numeric value is parsed
                    // back from that text, so SubTotal always equals the displayed strSubTotal.
                    // Example: 2.35 × 2 gives "4.70", then 4.7.
                    GlobalVar.Instance.List_MainTransShow[i].strSubTotal = (GlobalVar.Instance.List_MainTransShow[i].ComPrice * GlobalVar.Instance.List_MainTransShow[i].ComNumber).ToString("f2");
                    GlobalVar.Instance.List_MainTransShow[i].SubTotal = Convert.ToDouble(GlobalVar.Instance.List_MainTransShow[i].strSubTotal);
                    // Cost subtotal is rounded the same way. FavPrice and the stock figures are
                    // not touched on a merge.
                    GlobalVar.Instance.List_MainTransShow[i].SubCostTotal = Convert.ToDouble((GlobalVar.Instance.List_MainTransShow[i].ComCost * GlobalVar.Instance.List_MainTransShow[i].ComNumber).ToString("f2"));
                    return;
                }
            }

            //删除原来的最后一行,统计汇总用的
            if (GlobalVar.Instance.List_MainTransShow.Count > 0
                && GlobalVar.Instance.List_MainTransShow[GlobalVar.Instance.List_MainTransShow.Count - 1].ComCode == "000000000000000000")
            {
                // Only the last row is checked for the summary code. A matching row elsewhere in
                // the list stays, and the new item is appended where the removed row was.
                GlobalVar.Instance.List_MainTransShow.Remove(GlobalVar.Instance.List_MainTransShow[GlobalVar.Instance.List_MainTransShow.Count - 1]);
            }

            MainTransShow maintransshow = new MainTransShow();
            maintransshow.ComCode = commodityinfo.ComCode;
            maintransshow.ComName = commodityinfo.ComName;
            maintransshow.ComUnit = commodityinfo.ComUnit;
            maintransshow.ComSize = commodityinfo.ComSize;
            maintransshow.PinYinCode = commodityinfo.PinYinCode;
            maintransshow.ComPrice = commodityinfo.ComPrice;
            maintransshow.strComPrice = commodityinfo.ComPrice.ToString("f2");
            maintransshow.ComNumber = 1;
            maintransshow.strComNumber = "1";
            // The numeric subtotal is the raw price, while the string is formatted to two
            // decimals.
            maintransshow.SubTotal = maintransshow.ComPrice;
            maintransshow.strSubTotal = maintransshow.ComPrice.ToString("f2");
            maintransshow.ComCost = commodityinfo.ComCost;
            maintransshow.strComCost = commodityinfo.ComCost.ToString("f2");
            maintransshow.SubCostTotal = maintransshow.ComCost;
            // FavPrice starts equal to the price, so GetTotalFavPrice matches the price total
            // until something changes a row's FavPrice.
            maintransshow.FavPrice = commodityinfo.ComPrice;
            // On the commodity, ComNumber is the stock held. On the row, ComNumber is the quantity
            // sold, so the stock figure is copied into StockNumber.
            maintransshow.StockNumber = commodityinfo.ComNumber;
            maintransshow.strStockNumber = maintransshow.StockNumber.ToString();
            maintransshow.shortCode = commodityinfo.shortCode;
            // The "maximum" figure is fetched once, when the row is created. The display string
            // joins the number and its unit with no separator.
            ComprehensiveStockNumberInfo comprehensiveStockNumber = ClientBusinessBLL.CommodityManager.getComprehensiveStockNumber(commodityinfo, "maximum");
            maintransshow.comprehensiveStockNumber = comprehensiveStockNumber.comprehensiveStockNumber;
            maintransshow.strComprehensiveStockNumber = maintransshow.comprehensiveStockNumber.ToString() + comprehensiveStockNumber.comprehensiveStockNumberUnit;
            GlobalVar.Instance.List_MainTransShow.Add(maintransshow);
        }

        //更新商品数量
        private void UpdateProductNO(string comcode, double curnumber)
        {
            // Writes to the grid's current row, so the caller must have the target row selected.
            // Values are recomputed the same way as in AddList_MainTransShow: cost and price
            // subtotals are formatted to two decimals and then parsed back.
            listprint.CurrentRow.Cells["ComNumber"].Value = curnumber;
            listprint.CurrentRow.Cells["strComNumber"].Value = curnumber.ToString();
            listprint.CurrentRow.Cells["SubCostTotal"].Value = Convert.ToDouble((Convert.ToDouble(listprint.CurrentRow.Cells["ComCost"].Value) * curnumber).ToString("f2"));
            listprint.CurrentRow.Cells["strSubTotal"].Value = (Convert.ToDouble(listprint.CurrentRow.Cells["ComPrice"].Value) * curnumber).ToString("f2");
            listprint.CurrentRow.Cells["SubTotal"].Value = Convert.ToDouble(listprint.CurrentRow.Cells["strSubTotal"].Value);
            // The second screen is refreshed by row index, so its grid must hold the same row
            // order as listprint.
            CommonParameters.Instance.subScreenMainForm.dataGridView1Show(listprint.CurrentRow.Index);
        }

        //在当前界面增加非标准商品（判断非标准商品和标准商品的界面显示规则）
        private void AddList_MainTransShowSpecialGoods(MainTransShow maintransshow)
        {
            // For non-standard goods the incoming row replaces the last row when both have the
            // same ComCode; otherwise it is appended. Earlier rows with that code are left alone.
            // Example: weighing the same item twice in a row keeps one row, the second weighing.
            if (GlobalVar.Instance.List_MainTransShow == null)
            {
                GlobalVar.Instance.List_MainTransShow = new List<MainTransShow>();
            }
            //删除原来的最后一行,统计汇总用的
            if (GlobalVar.Instance.List_MainTransShow.Count > 0
                && maintransshow.ComCode == GlobalVar.Instance.List_MainTransShow[GlobalVar.Instance.List_MainTransShow.Count - 1].ComCode)
            {
                GlobalVar.Instance.List_MainTransShow.Remove(GlobalVar.Instance.List_MainTransShow[GlobalVar.Instance.List_MainTransShow.Count - 1]);
            }
            GlobalVar.Instance.List_MainTransShow.Add(maintransshow);
        }

        //确认是否退出主界面
        public void MakeSureExit(string value)
        {
            // Stores the caller's exit answer as a string; GetExit returns it unchanged.
            IsExit = value;
        }

        //获取确认是否退出主界面
        public string GetExit()
        {
            return IsExit;
        }
     }

}
