/*
 * Runs the checkout screen through one sale: it resets the sale state, records the sale and its
 * lines before payment, polls a QR-code payment until it settles, and refreshes the recent-sales
 * grid and the network label. Sale state is spread over shared singletons (GlobalVar.Instance,
 * CommonParameters.Instance) and form fields such as paycode, totalcost and paymentamount, so a
 * full or partial reset must follow every outcome. RegisterTransDetailBeforeTrans stores the sale
 * with state "2" before any money moves. scanningPayQuery later reads the pending sale from
 * CommonParameters and asks PaymentManager for its state; on success it registers the result,
 * updates stock, prints, speaks and resets. Both public refresh methods move themselves onto the
 * UI thread with Invoke before touching controls.
 */
using ClassLibrary.Entities;
using ClassLibrary.UIShow;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using ClientBusinessBLL.Interface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsUI2.common;
using System.Threading;
using ClassLibrary.TableStructure;
using FFormStyle;
using ThoughtWorks.QRCode.Codec;
using System.Speech.Synthesis;
using WindowsFormsUI2.MessageForm;
using ClientBusinessBLL.Other;

namespace WindowsFormsUI2.MainForm
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 重置交易
        /// </summary>
        public void MainTrans_FormReSet()
        {
            // Full reset for the next sale. It clears the member, empties the shared item list and
            // redraws the grid from it, zeroes every total and payment field, hides the secondary
            // screen and returns focus to the search box. scanningPayQuery calls this only after a
            // successful payment, because unlike the one-argument overload it drops the items.
            BT_CleanMemberInfo_Click(null, null);
            // Replaces the shared list with a new empty one before dataGridView1Show redraws, so
            // the grid is rebuilt from no items.
            GlobalVar.Instance.List_MainTransShow = new List<MainTransShow>();
            dataGridView1Show(-1);
            TB_FindCom.Text = "";
            // The amount is written straight into the collection button text with leading spaces,
            // separately from whatever GetLB_TotalPrice updates below.
            BT_Collection.Text = "                ￥0.00 元";
            GlobalVar.Instance.totalprice = 0.0;
            totalcost = 0.0;
            transpaymethod = "0";// 普通
            // "amount" is one of the values RegisterTransDetailBeforeTrans switches on when it
            // fills each line's customer price.
            paycode = "amount";
            paymentamount = 0.0;
            apppaymentcode = "";
            CB_RelatedComTemp.Visible = false;
            
            // subScreenMainForm 隐藏
            CommonParameters.Instance.subScreenMainForm?.Hide();
            // Runs after totalprice and totalcost are zeroed above, so anything it derives from
            // them sees the cleared sale.
            GetLB_TotalPrice();
            TB_FindCom.Focus();
            // The customer display is reinitialised only when comCustomerScreen is "0". The
            // COMManager is created and disposed inside this block, so nothing from it is kept
            // between calls.
            if ("0".Equals(GlobalVar.Instance.comCustomerScreen))
            {
                COMManager cOMManager = new COMManager();
                cOMManager.InitScreen();
                cOMManager.Dispose();
            }
        }

        /// <summary>
        /// 重置交易
        /// </summary>
        public void MainTrans_FormReSet(string resetrange)
        {
            // Partial reset, used after a failed or abandoned QR payment. Only the search box and
            // the payment-mode fields return to their defaults. The item list, totals, member and
            // customer screen stay as they were, so the same sale can be paid again.
            TB_FindCom.Text = "";
            transpaymethod = "0";// 普通
            paycode = "amount";
            paymentamount = 0.0;
            apppaymentcode = "";
            TB_FindCom.Focus();
        }

        /// <summary>
        /// 语音播报
        /// </summary>
        /// <param name="tips">提示</param>
        private void speakAsync(string tips)
        {
            // Speech runs only when transactionSpeech is "0". The synthesizer is created on first
            // use and kept in CommonParameters, so later calls reuse one instance.
            if ("0".Equals(GlobalVar.Instance.transactionSpeech))
            {
                try
                {
                    if (CommonParameters.Instance.speak == null)
                    {
                        CommonParameters.Instance.speak = new SpeechSynthesizer();
                    }

                    // SpeakAsync returns at once, so the caller goes on while the text is spoken.
                    // Any exception, including one from creating the synthesizer, is swallowed so
                    // speech never stops the checkout flow.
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
            // The drawer opens only when openCashBox is "0". A fresh LPTManager is created and
            // closed on every call.
            if ("0".Equals(GlobalVar.Instance.openCashBox))
            {
                LPTManager lPTManager = new LPTManager();
                lPTManager.OpenCashBox();
                lPTManager.Close();
            }
        }

        private void PrintSmallTicket(TransDetail transdetail)
        {
            // Every exception from building or printing the receipt is caught and ignored, so a
            // printer fault cannot interrupt the payment flow that calls this.
            try
            {
                if ("0".Equals(GlobalVar.Instance.ifPrint))
                {
                    // Printer name and the three dialog flags come from GlobalVar. The receipt is
                    // built from the sale header plus the current List_MainTransShow, so this must
                    // run before a full reset empties that list.
                    PrintManager printmanager = new PrintManager(GlobalVar.Instance.printerName, GlobalVar.Instance.ifprintDialog, GlobalVar.Instance.ifPageSetupDialog, GlobalVar.Instance.ifPrintPreviewDialog);
                    printmanager.GetPrintStr(GlobalVar.Instance.shopid, GlobalVar.Instance.userloginname, transdetail, GlobalVar.Instance.List_MainTransShow);
                    printmanager.NowPrint(GlobalVar.Instance.printNumber);
                    printmanager.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// 交易处理之前，登记交易，将交易状态置为进行中
        /// </summary>
        /// <param name="clienttranscode"></param>
        /// <param name="transdesc"></param>
        /// <param name="listSubTransDetail"></param>
        /// <returns></returns>
        private TransDetail RegisterTransDetailBeforeTrans(string clienttranscode,
                                                                     string isrefund,
                                                                     string transdesc,
                                                                     string paychannel,
                                                                     string transpaymeth,
                                                                     out List<SubTransDetail> listSubTransDetail)
        {
            // The out list starts as null and is set only when at least one line is stored, so
            // callers get null for a sale with no items.
            listSubTransDetail = null;
            // Running sum of the lines' customer totals; it replaces customerPayTotal once the
            // loop ends.
            double actualPrice = 0.0;
            ClientBLLBaseOp clientBLLBaseOp = null;

            //获取交易信息
            TransDetail transdetail = new TransDetail();
            List<SubTransDetail> transdetail_details = new List<SubTransDetail>();

            // The time is read once, so the stored client time is a single instant. Its
            // yyyyMMddHHmmss format puts 14:05:09 as the last six digits, 140509.
            DateTime createtime = System.DateTime.Now;
            //返回商品列表
            transdetail.clientTransCode = clienttranscode;// 
            transdetail.accountId = GlobalVar.Instance.accountid;// 
            transdetail.clientId = GlobalVar.Instance.cashclientid;// 。本机系统在服务器端注册服务器代码，本机服务器id
            transdetail.transDesc = transdesc;//交易说明：自定义
            transdetail.transTotal = GlobalVar.Instance.totalprice;// 
            // Provisional value. When there are lines it is overwritten with the rounded sum of
            // the line totals, which can differ from transTotal by rounding.
            transdetail.customerPayTotal = GlobalVar.Instance.totalprice;// TransDetailCreate.totalprice客户支付总价等于交易总价 

            transdetail.transCostTotal = totalcost;
            transdetail.fee = 0;
            // payChannel and transPayMeth are stored exactly as the caller passes them; no check
            // is made here.
            transdetail.payChannel = paychannel;// payMent==0  PayChannel（支付渠道） "Cash"（现金支付）   payMent==7 (联联支付)  PayChannel 设为   "PAYBYBANK"（银行卡支付）
            transdetail.transPayMeth = transpaymeth;
            transdetail.customerPayId = "";
            transdetail.srvTransCode = "";
            transdetail.createUserName = GlobalVar.Instance.userloginname;
            transdetail.clientCreateTime = createtime.ToString("yyyyMMddHHmmss");// confirm
            // State "2" marks the sale as in progress. scanningPayQuery treats a returned "2" as
            // still waiting, "0" as paid and "1" as failed.
            transdetail.transState = "2";// confirm
            transdetail.isRefund = isrefund;// 退款标志
            transdetail.refundTransCode = "";// 退款交易编号
            transdetail.srvTime = "";
            // Empty string, not null, when no member is attached to the sale.
            transdetail.memberPhone = currentTransMember == null ? "" : currentTransMember.phone;

            // Line numbers start at 1 and follow the order of List_MainTransShow.
            int i = 0;
            if (GlobalVar.Instance.List_MainTransShow != null && GlobalVar.Instance.List_MainTransShow.Count > 0)
            {
                foreach (MainTransShow ev in GlobalVar.Instance.List_MainTransShow)
                {
                    i++;
                    SubTransDetail subTransDetail = new SubTransDetail();
                    subTransDetail.subTransCode = i;
                    subTransDetail.accountId = GlobalVar.Instance.accountid;
                    subTransDetail.clientTransCode = transdetail.clientTransCode;
                    // Copies the empty srvTransCode set on the header above.
                    subTransDetail.srvTransCode = transdetail.srvTransCode;
                    subTransDetail.comCode = ev.ComCode;// 
                    subTransDetail.comName = ev.ComName;
                    subTransDetail.transNumber = Math.Round(ev.ComNumber, 2);// 
                    subTransDetail.transPrice = Convert.ToDouble(ev.ComPrice);// 
                    subTransDetail.transTotal = Convert.ToDouble(ev.SubTotal);// 
                    subTransDetail.transCost = Convert.ToDouble(ev.ComCost);
                    subTransDetail.transCostTotal = Convert.ToDouble(ev.SubCostTotal);
                    // Every paycode branch, the default included, copies the unit price and line
                    // subtotal unchanged. The customer therefore pays the listed amounts whatever
                    // paycode holds.
                    switch (this.paycode)
                    {
                        case "amount":
                            subTransDetail.customerPay = subTransDetail.transPrice; //priceweixin
                            subTransDetail.customerPayTotal = subTransDetail.transTotal; //totalweixin
                            break;
                        case "wx":
                            subTransDetail.customerPay = subTransDetail.transPrice; //priceweixin
                            subTransDetail.customerPayTotal = subTransDetail.transTotal; //totalweixin
                            break;
                        default:
                            subTransDetail.customerPay = subTransDetail.transPrice; //priceweixin
                            subTransDetail.customerPayTotal = subTransDetail.transTotal; //totalweixin

                            break;

                    }

                    subTransDetail.combinationCode = "";
                    // Each line starts as not refunded ("00") with zero refunded quantity,
                    // whatever isrefund was passed for the header.
                    subTransDetail.isRefund = "00"; //退款标志，默认为不退款
                    subTransDetail.refundNumber = 0;// 退单商品数量
                    // Example: lines of 3.50 and 2.25 add up to 5.75. The sum is rounded to two
                    // decimals after the loop to drop floating-point residue such as 5.7500000001.
                    actualPrice += subTransDetail.customerPayTotal;
                    transdetail_details.Add(subTransDetail);
                }
                actualPrice = Math.Round(actualPrice, 2);
                // Reached only when the list has items. For an empty sale, customerPayTotal keeps
                // the totalprice value set above.
                transdetail.customerPayTotal = actualPrice;
            }

            clientBLLBaseOp = new ClientBLLBaseOp();
            // The header is stored before the lines, which carry the same clientTransCode that
            // links them to it.
            clientBLLBaseOp.AddTransDetail(transdetail);

            if (transdetail_details.Count > 0)
            {
                // Lines are stored only when there are any, so an empty sale leaves only the
                // header.
                clientBLLBaseOp.AddSubTransDetail(transdetail_details);
                listSubTransDetail = transdetail_details;
            }
            clientBLLBaseOp = null;
            return transdetail;
        }

        private void listprintstyleForShowTrans()
        {
            // Sets only the look and editing behaviour of the recent-sales grid; no data is
            // touched.
            this.dataGridViewShowTrans.RowHeadersVisible = false;// 
            this.dataGridViewShowTrans.EnableHeadersVisualStyles = false;
            // The header size mode is assigned three times in this method. The last value,
            // DisableResizing, is the one that stays, so users cannot drag the 38-pixel header
            // height set below.
            this.dataGridViewShowTrans.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            //禁止列标题折行
            this.dataGridViewShowTrans.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            //禁止cell折行
            this.dataGridViewShowTrans.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewShowTrans.ShowCellToolTips = true;//  datagridview鼠标经过出现tooltip 

            // Colours are given as hex strings. Rows alternate between the two back colours set
            // below.
            this.dataGridViewShowTrans.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");
            this.dataGridViewShowTrans.GridColor = ColorTranslator.FromHtml("#E5E5E5");
            this.dataGridViewShowTrans.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#E7EAED");
            this.dataGridViewShowTrans.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");
            this.dataGridViewShowTrans.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 10, FontStyle.Bold);
            this.dataGridViewShowTrans.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#6E7DF4");

            this.dataGridViewShowTrans.RowsDefaultCellStyle.Font = new Font("微软雅黑", 9, FontStyle.Regular);
            this.dataGridViewShowTrans.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");

            this.dataGridViewShowTrans.BorderStyle = BorderStyle.None;
            this.dataGridViewShowTrans.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            this.dataGridViewShowTrans.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewShowTrans.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // Fill makes the columns share the grid width. dataGridViewShowTransShow later sets
            // widths on three columns within that space.
            this.dataGridViewShowTrans.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            this.dataGridViewShowTrans.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dataGridViewShowTrans.ColumnHeadersHeight = 38;
            this.dataGridViewShowTrans.RowTemplate.Height = 38;
            this.dataGridViewShowTrans.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.dataGridViewShowTrans.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Centres the header cells of the columns that exist when this runs. Columns created
            // later by data binding rely on the ColumnHeadersDefaultCellStyle alignment set above.
            for (int i = 0; i < this.dataGridViewShowTrans.ColumnCount; i++)
            {
                this.dataGridViewShowTrans.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            this.dataGridViewShowTrans.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


            this.dataGridViewShowTrans.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Read-only with no blank new-row, so the grid only displays sales and never takes
            // input.
            this.dataGridViewShowTrans.ReadOnly = true;//
            this.dataGridViewShowTrans.AllowUserToAddRows = false;
            this.dataGridViewShowTrans.AllowUserToResizeColumns = true;//


            this.dataGridViewShowTrans.AllowUserToResizeRows = false;//
            // Vertical only: the Fill columns never need a horizontal bar, and under Mono one that
            // comes and goes with the fill widths keeps the grid repainting.
            this.dataGridViewShowTrans.ScrollBars = ScrollBars.Vertical;//


            this.dataGridViewShowTrans.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }

        private void dataGridViewShowTransShow()
        {
            // The grid is hidden and unbound first. An empty listNewTransShow therefore leaves it
            // hidden with no rows.
            this.dataGridViewShowTrans.Visible = false;
            this.dataGridViewShowTrans.DataSource = null;

            if (listNewTransShow.Count > 0)
            {
                this.dataGridViewShowTrans.Visible = true;
                this.dataGridViewShowTrans.DataSource = listNewTransShow;
                // Columns are looked up by the property names of the bound item type. If a name is
                // not there, the indexer returns null and the property access throws.
                this.dataGridViewShowTrans.Columns["clientTransCode"].HeaderText = "订单号";
                this.dataGridViewShowTrans.Columns["transTotal"].HeaderText = "交易金额";
                this.dataGridViewShowTrans.Columns["CreateTimeString"].HeaderText = "交易时间";

                // Only order code, amount and time stay visible. Every other property of the item
                // type is hidden one by one here.
                this.dataGridViewShowTrans.Columns["accountId"].Visible = false;
                this.dataGridViewShowTrans.Columns["clientId"].Visible = false;
                this.dataGridViewShowTrans.Columns["transDesc"].Visible = false;
                this.dataGridViewShowTrans.Columns["customerPayTotal"].Visible = false;
                this.dataGridViewShowTrans.Columns["transCostTotal"].Visible = false;
                this.dataGridViewShowTrans.Columns["fee"].Visible = false;
                this.dataGridViewShowTrans.Columns["payChannel"].Visible = false;
                this.dataGridViewShowTrans.Columns["transPayMeth"].Visible = false;
                this.dataGridViewShowTrans.Columns["customerPayId"].Visible = false;
                this.dataGridViewShowTrans.Columns["srvTransCode"].Visible = false;
                this.dataGridViewShowTrans.Columns["createUserName"].Visible = false;
                this.dataGridViewShowTrans.Columns["clientCreateTime"].Visible = false;
                this.dataGridViewShowTrans.Columns["transState"].Visible = false;
                this.dataGridViewShowTrans.Columns["isRefund"].Visible = false;
                this.dataGridViewShowTrans.Columns["refundTransCode"].Visible = false;
                this.dataGridViewShowTrans.Columns["refundClientTransCode"].Visible = false;

                this.dataGridViewShowTrans.Columns["srvTime"].Visible = false;
                this.dataGridViewShowTrans.Columns["SrvCreateTimeString"].Visible = false;
                this.dataGridViewShowTrans.Columns["memberPhone"].Visible = false;
                this.dataGridViewShowTrans.Columns["combinationCode"].Visible = false;

                /***** 以下为扩展 *****/
                this.dataGridViewShowTrans.Columns["otherInfo"].Visible = false;
                this.dataGridViewShowTrans.Columns["TableInfo"].Visible = false;

                this.dataGridViewShowTrans.Columns["transTotal"].Width = 120;
                this.dataGridViewShowTrans.Columns["CreateTimeString"].Width = 120;
                // The order-code column takes the width that is left. For a 600-pixel grid: 600 -
                // 120 - 120 - 20 = 340 pixels.
                this.dataGridViewShowTrans.Columns["clientTransCode"].Width = (this.dataGridViewShowTrans.Width - this.dataGridViewShowTrans.Columns["transTotal"].Width - this.dataGridViewShowTrans.Columns["CreateTimeString"].Width - 20);

                // In each row, the first cell by position is drawn underlined in blue, with a new
                // Font built for each row.
                for (int i = 0; i < this.dataGridViewShowTrans.RowCount; i++)
                {
                    this.dataGridViewShowTrans.Rows[i].Cells[0].Style.Font = new Font("宋体", 9, FontStyle.Underline);
                    this.dataGridViewShowTrans.Rows[i].Cells[0].Style.ForeColor = Color.Blue;
                }
                this.dataGridViewShowTrans.ReadOnly = true;//
            }
        }

        /// <summary>
        /// 扫码支付轮询
        /// </summary>
        public void scanningPayQuery()
        {
            // Called from a worker thread, the method re-enters itself on the UI thread through
            // Invoke, which blocks until that run finishes, and then returns.
            if (this.InvokeRequired)
            {
                ScanningPayQueryDelegate sptd = new ScanningPayQueryDelegate(scanningPayQuery);
                this.Invoke(sptd);
                return;
            }

            // Runs only while a QR code is shown and a pending sale is stored; otherwise nothing
            // happens.
            if (CommonParameters.Instance.isShowQrCode)
            {
                if (CommonParameters.Instance.scanningPayTransDetail != null)
                {
                    var transdetail = CommonParameters.Instance.scanningPayTransDetail;
                    string failreason = "";
                    bool ifSucc = false;

                    TransDetail updateTransVar;
                    // queryNum-- > 0 runs the loop 11 times, and the count shown to the cashier
                    // falls from 10 to 0. With a 5-second wait after each pending answer, polling
                    // lasts at most about 55 seconds.
                    int queryNum = 11;
                    while (queryNum-- > 0)
                    {
                        // If the query itself fails, ifSucc is false and the loop waits 5 seconds
                        // before the next attempt.
                        ifSucc = PaymentManager.scanningPrePayQuery(transdetail, out updateTransVar, out failreason); //扫码预支付查询
                        if (ifSucc)
                        {
                            if (updateTransVar.transState == "2")
                            {
                                // Refresh paints the message now. The 5-second wait runs on the UI
                                // thread, so it handles the window messages every 50 ms to keep
                                // the register and the QR form drawn and answering.
                                this.richtextmsg.Text = "提示：" + string.Format("交易处理中，请等待：{0}。等待次数：{1}", "等待客户支付", queryNum);
                                this.richtextmsg.Refresh();
                                for (int wait = 0; wait < 100; wait++) { Application.DoEvents(); Thread.Sleep(50); }// 同步执行
                            }
                            else if (updateTransVar.transState == "0")
                            {
                                // Paid. The server's record is registered, stock is updated from
                                // the stored sale lines and the QR form closes. The receipt then
                                // prints from the local header while List_MainTransShow still
                                // holds the items.
                                new RegisterTransThread(updateTransVar, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();// 更新交易状态
                                new UpdateCommodityStockThread(5, null, null, null, null, null, CommonParameters.Instance.scanningListSubTransDetail, null,null).StartThreadUpdateCommodityStock();// 
                                CommonParameters.Instance.showQrCodeForm.Close();
                                this.richtextmsg.Text = "提示：" + "交易成功！";
                                PrintSmallTicket(transdetail);
                                speakAsync("交易成功");
                                MediumTimerMessage_Form flushinfor = new MediumTimerMessage_Form(string.Format("交易成功！"), 2000, "green");
                                flushinfor.ShowDialog();
                                flushinfor.Dispose();
                                // The member is read before the full reset, so
                                // ShowRecommendActivityForm receives the member who made this
                                // sale.
                                Member tmpmenber = currentTransMember; //

                                MainTrans_FormReSet();

                                // After every outcome, mainSwiIntMode goes back to true and the
                                // three CommonParameters fields are cleared, so the next call
                                // finds no pending QR sale.
                                GlobalVar.Instance.mainSwiIntMode = true;
                                ShowClientMessage(updateTransVar);
                                ShowRecommendActivityForm(tmpmenber);
                                CommonParameters.Instance.scanningPayTransDetail = null;
                                CommonParameters.Instance.scanningListSubTransDetail = null;
                                CommonParameters.Instance.isShowQrCode = false;
                                return;
                            }
                            else if (updateTransVar.transState == "1")
                            {
                                // State "1" from the server means failure. The returned record is
                                // registered and only a partial reset runs, so the items stay on
                                // screen for another try.
                                new RegisterTransThread(updateTransVar, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();// 更新交易状态

                                LogHelper.WriteError("交易失败！交易流水号："   , transdetail.clientTransCode );

                                CommonParameters.Instance.showQrCodeForm.Close();
                                this.richtextmsg.Text = "提示：" + "交易失败！" + "交易流水号："
                                    + transdetail.clientTransCode  ;
                                MediumMessage_Form flushinfor = new MediumMessage_Form(string.Format("交易失败！"), "0", "middle");
                                flushinfor.ShowDialog();
                                flushinfor.Dispose();

                                MainTrans_FormReSet("Partial");
                                GlobalVar.Instance.mainSwiIntMode = true;
                                CommonParameters.Instance.scanningPayTransDetail = null;
                                CommonParameters.Instance.scanningListSubTransDetail = null;
                                CommonParameters.Instance.isShowQrCode = false;
                                return;
                            }
                            else
                            {
                                // Any other state is treated as a failure. The local record is set
                                // to "1" before it is registered, and failreason is both logged
                                // and shown.
                                transdetail.transState = "1";
                                new RegisterTransThread(transdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();// 更新交易状态

                                LogHelper.WriteError("交易失败！交易流水号：" , transdetail.clientTransCode  );
                                LogHelper.WriteError("交易失败！失败原因："  , failreason );


                                CommonParameters.Instance.showQrCodeForm.Close();
                                this.richtextmsg.Text = "提示：" + "交易失败！" + "交易流水号："
                                    + transdetail.clientTransCode  
                                    + "失败原因："  + failreason  ;
                                MediumMessage_Form flushinfor = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", failreason), "0", "middle");
                                flushinfor.ShowDialog();
                                flushinfor.Dispose();

                                MainTrans_FormReSet("Partial");
                                GlobalVar.Instance.mainSwiIntMode = true;
                                CommonParameters.Instance.scanningPayTransDetail = null;
                                CommonParameters.Instance.scanningListSubTransDetail = null;
                                CommonParameters.Instance.isShowQrCode = false;
                                return;
                            }
                        }
                        else
                        {
                            for (int wait = 0; wait < 100; wait++) { Application.DoEvents(); Thread.Sleep(50); }// 同步执行
                        }
                    }

                    // One last query after the loop. Here a still-pending "2" ends the sale as
                    // failed, and the cashier is told to check by hand if the customer may have
                    // paid.
                    ifSucc = PaymentManager.scanningPrePayQuery(transdetail, out updateTransVar, out failreason); //扫码预支付查询
                    if (ifSucc)
                    {
                        if (updateTransVar.transState == "2")
                        {
                            new RegisterTransThread(updateTransVar, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();// 更新交易状态

                            LogHelper.WriteError("交易失败！交易流水号：" , transdetail.clientTransCode );
                            LogHelper.WriteError("交易失败！失败原因："  , "循环查询结束，仍等待客户支付中"  );

                            CommonParameters.Instance.showQrCodeForm.Close();
                            this.richtextmsg.Text = "提示：" + "交易失败！"
                                + "交易流水号：" + transdetail.clientTransCode + "交易失败！"
                                + "失败原因：循环查询结束，仍等待客户支付中";
                            MediumMessage_Form flushinfor = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", "循环查询已结束，如确认客户已支付，请手工复查！"), "0", "middle");
                            flushinfor.ShowDialog();
                            flushinfor.Dispose();

                            MainTrans_FormReSet("Partial");
                            GlobalVar.Instance.mainSwiIntMode = true;
                            CommonParameters.Instance.scanningPayTransDetail = null;
                            CommonParameters.Instance.scanningListSubTransDetail = null;
                            CommonParameters.Instance.isShowQrCode = false;
                            return;
                        }
                        else if (updateTransVar.transState == "0")
                        {
                            // Same steps as the paid branch inside the loop: register, update
                            // stock, print, speak, full reset, then clear the pending sale.
                            new RegisterTransThread(updateTransVar, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();// 更新交易状态
                            new UpdateCommodityStockThread(5, null, null, null, null, null, CommonParameters.Instance.scanningListSubTransDetail, null, null).StartThreadUpdateCommodityStock();// 
                            CommonParameters.Instance.showQrCodeForm.Close();
                            this.richtextmsg.Text = "提示：" + "交易成功！";
                            PrintSmallTicket(transdetail);
                            speakAsync("交易成功");
                            MediumTimerMessage_Form flushinfor = new MediumTimerMessage_Form(string.Format("交易成功！"), 2000, "green");
                            flushinfor.ShowDialog();
                            flushinfor.Dispose();
                            Member tmpmenber = currentTransMember; //

                            MainTrans_FormReSet();

                            GlobalVar.Instance.mainSwiIntMode = true;
                            ShowClientMessage(updateTransVar);
                            ShowRecommendActivityForm(tmpmenber);
                            CommonParameters.Instance.scanningPayTransDetail = null;
                            CommonParameters.Instance.scanningListSubTransDetail = null;
                            CommonParameters.Instance.isShowQrCode = false;
                            return;
                        }
                        else if (updateTransVar.transState == "1")
                        {
                            new RegisterTransThread(updateTransVar, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();// 更新交易状态

                            LogHelper.WriteError("交易失败！交易流水号：", transdetail.clientTransCode);

                            CommonParameters.Instance.showQrCodeForm.Close();
                            this.richtextmsg.Text = "提示：" + "交易失败！" + "交易流水号："
                                + transdetail.clientTransCode;
                            MediumMessage_Form flushinfor = new MediumMessage_Form(string.Format("交易失败！"), "0", "middle");
                            flushinfor.ShowDialog();
                            flushinfor.Dispose();

                            MainTrans_FormReSet("Partial");
                            GlobalVar.Instance.mainSwiIntMode = true;
                            CommonParameters.Instance.scanningPayTransDetail = null;
                            CommonParameters.Instance.scanningListSubTransDetail = null;
                            CommonParameters.Instance.isShowQrCode = false;
                            return;
                        }
                        else
                        {
                            // Same handling as the unknown-state branch inside the loop: the local
                            // record is marked "1", registered and logged with failreason.
                            transdetail.transState = "1";
                            new RegisterTransThread(transdetail, GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, GlobalVar.Instance.userloginname).StartThreadRegisterTransDetail();// 更新交易状态

                            LogHelper.WriteError("交易失败！交易流水号：" , transdetail.clientTransCode );
                            LogHelper.WriteError("交易失败！失败原因：" , failreason );


                            CommonParameters.Instance.showQrCodeForm.Close();

                            this.richtextmsg.Text = "提示：" + "交易失败！" + "交易流水号："
                                + transdetail.clientTransCode  
                                + "失败原因：" + failreason  ;
                            MediumMessage_Form flushinfor = new MediumMessage_Form(string.Format("交易失败！失败原因：{0}", failreason), "0", "middle");
                            flushinfor.ShowDialog();
                            flushinfor.Dispose();

                            MainTrans_FormReSet("Partial");
                            GlobalVar.Instance.mainSwiIntMode = true;
                            CommonParameters.Instance.scanningPayTransDetail = null;
                            CommonParameters.Instance.scanningListSubTransDetail = null;
                            CommonParameters.Instance.isShowQrCode = false;
                            return;
                        }
                    }

                    // Reached only when the final query itself fails. The pending sale is dropped
                    // with a partial reset. The log falls back to fixed text when no order number
                    // can be read.
                    LogHelper.WriteError("展示收款二维码失败，交易流水号：" , CommonParameters.Instance.scanningPayTransDetail != null && 
                        !string.IsNullOrEmpty(CommonParameters.Instance.scanningPayTransDetail.clientTransCode) ? 
                        CommonParameters.Instance.scanningPayTransDetail.clientTransCode : "无法获取到客户端交易订单号");
                    CommonParameters.Instance.showQrCodeForm.Close();
                    this.richtextmsg.Text = "提示：" + "展示收款二维码失败！";
                    MediumMessage_Form flushinf = new MediumMessage_Form(string.Format("展示收款二维码失败，请重试"), "0", "middle");
                    flushinf.ShowDialog();
                    flushinf.Dispose();

                    MainTrans_FormReSet("Partial");
                    GlobalVar.Instance.mainSwiIntMode = true;
                    CommonParameters.Instance.scanningPayTransDetail = null;
                    CommonParameters.Instance.scanningListSubTransDetail = null;
                    CommonParameters.Instance.isShowQrCode = false;
                }
            }
        }

        /// <summary>
        /// 刷新windows表List_MainNewTransShow，进入后台服务进度3：交易服务
        /// </summary>
        public void dataGridViewShowTransShowForInvoke()
        {
            // Same Invoke pattern: a call from a background service runs again on the UI thread.
            if (this.InvokeRequired)
            {
                ShowTransDelegate sptd = new ShowTransDelegate(dataGridViewShowTransShowForInvoke);
                this.Invoke(sptd);
                return;
            }
            // The grid is rebound only when addListNewTransShow returns true, so it is not redrawn
            // when nothing was added.
            if (addListNewTransShow())
            {
                dataGridViewShowTransShow();
            }

            if (GlobalVar.Instance.networkConnectionExt.hasItBeenUpdated)
            {
                // The flag is cleared before the label is set, so the label changes only when a
                // new network status has been posted.
                GlobalVar.Instance.networkConnectionExt.hasItBeenUpdated = false;
                // Checked in this order: a live connection, then isPing (maintenance text plus an
                // optional shortMessage), then unreachable.
                if (GlobalVar.Instance.networkConnectionExt.isThereANetworkConnection)
                {
                    LB_NetworkStatus.Text = "网络正常";
                    LB_NetworkStatus.ForeColor = Color.Blue;
                }
                else if (GlobalVar.Instance.networkConnectionExt.isPing)
                {
                    LB_NetworkStatus.Text = "维护模式" + (string.IsNullOrEmpty(GlobalVar.Instance.networkConnectionExt.shortMessage) ? "" : "：" + GlobalVar.Instance.networkConnectionExt.shortMessage);
                    LB_NetworkStatus.ForeColor = Color.MediumVioletRed;
                }
                else
                {
                    LB_NetworkStatus.Text = "网络中断，无法ping通后台";
                    LB_NetworkStatus.ForeColor = Color.Red;
                }
            }
        }


    }
}
