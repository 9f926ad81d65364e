/*
 * 精准营销：会员交易后显示向该会员推荐的项目（套餐）。选中项目后按项目价格收款（ChoicePayMethod_Form 以本窗口为父窗口，
 * 选择的付款方式写入 transpaymethod，现金金额写入 paymentamount，付款码写入 apppaymentcode）。
 * 交易在 otherInfo 中记下 preciseMarket = "1" 及会员、项目、交易号（此类交易不能退款）；成功后把交易号登记到项目
 * （setPreciseTransactionAccess），再按交易号取回品项打印小票（getPreciseTransationItem）。
 */
using ClassLibrary.Entities;
using ClassLibrary.PreciseMarket;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using ClientBusinessBLL.Interface;
using FFormStyle;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsUI2.MainForm;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.PreciseMarketForm
{
    public partial class GetProjectInfo_Form : fForm
    {
        /// <summary>
        /// member supplies the id and phone stored with the transaction and the project
        /// registration. listProjectInfo is the grid's data source and is never null after the
        /// constructor.
        /// </summary>
        private Member member;
        private List<ProjectInfo> listProjectInfo;

        /// <summary>
        /// 付款方式：0 现金，1 微信，2 支付宝，F 取消（由 ChoicePayMethod_Form 写入）
        /// </summary>
        public string transpaymethod = "F";
        /// <summary>
        /// The project price, rounded to two decimals by BT_Buy_Click; GetTotalPrice and
        /// GetTotalFavPrice both return it.
        /// </summary>
        public double totalprice;
        /// <summary>
        /// 现金付款金额
        /// </summary>
        public double paymentamount;
        /// <summary>
        /// 微信/支付宝付款码
        /// </summary>
        public string apppaymentcode = "";

        public GetProjectInfo_Form(Member member, List<ProjectInfo> listProjectInfo)
        {
            InitializeComponent();
            this.member = member;
            // A null list becomes an empty one, so binding in Load still works and BT_Buy_Click
            // just finds no current row.
            this.listProjectInfo = listProjectInfo ?? new List<ProjectInfo>();
        }

        public double GetTotalPrice()
        {
            return totalprice;
        }

        public double GetTotalFavPrice()
        {
            return totalprice;
        }

        private void GetProjectInfo_Form_Load(object sender, EventArgs e)
        {
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            LB_Member.Text = member == null ? "" : member.username + "  " + member.phone;
            dataGridView1.DataSource = listProjectInfo;
            // The columns are generated from ProjectInfo's properties by binding, so these lookups
            // by name require properties id, projectName and price.
            dataGridView1.Columns["id"].Visible = false;
            dataGridView1.Columns["projectName"].HeaderText = "推荐项目";
            dataGridView1.Columns["price"].HeaderText = "价格（元）";
            dataGridView1.Columns["price"].DefaultCellStyle.Format = "f2";
            dataGridView1.Columns["projectName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        //购买选中的项目
        private void BT_Buy_Click(object sender, EventArgs e)
        {
            // The grid's CellDoubleClick is also wired to this handler. With no current row, for
            // instance on an empty list, it does nothing.
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            // The grid is bound straight to listProjectInfo, so the row index picks the matching
            // project.
            ProjectInfo project = listProjectInfo[dataGridView1.CurrentRow.Index];
            // Rounding comes before the zero test: a price of 0.004 rounds to 0 and is refused,
            // while 99.999 is charged as 100.
            totalprice = Math.Round(project.price, 2);
            if (totalprice <= 0)
            {
                SmallMessage_Form snmForm = new SmallMessage_Form("该项目没有价格，无法交易！");
                snmForm.ShowDialog();
                snmForm.Dispose();
                return;
            }
            // The three payment fields are reset before the dialog writes them, so closing it
            // without a choice leaves "F" and the purchase stops at the check below.
            transpaymethod = "F";
            paymentamount = 0;
            apppaymentcode = "";
            ChoicePayMethod_Form choicePayMethod_Form = new ChoicePayMethod_Form(this);
            choicePayMethod_Form.ShowDialog();
            choicePayMethod_Form.Dispose();
            if (transpaymethod != "0" && transpaymethod != "1" && transpaymethod != "2")
            {
                return;
            }

            string message;
            // On success the form closes after a timed message; on failure it stays open so
            // another project or payment can be tried.
            if (ProjectPay(project, out message))
            {
                MediumTimerMessage_Form myForm = new MediumTimerMessage_Form(message, 2000, "green");
                myForm.ShowDialog();
                myForm.Dispose();
                this.Close();
            }
            else
            {
                MediumMessage_Form myForm = new MediumMessage_Form(message, "0", "middle");
                myForm.ShowDialog();
                myForm.Dispose();
            }
        }

        /// <summary>
        /// 按 transpaymethod 收取项目款（现金 paymentamount，移动支付 apppaymentcode）；成功后登记精准营销交易并打印小票
        /// </summary>
        public bool ProjectPay(ProjectInfo project, out string message)
        {
            // BT_Buy_Click only calls this with "0", "1" or "2": "0" maps to the cash code
            // "amount", "1" to "wx", and any other value to "Alipay".
            string paycode = transpaymethod == "0" ? "amount" : (transpaymethod == "1" ? "wx" : "Alipay");
            string paychannel = GlobalVar.Instance.getPayChannelByCode(paycode).payChanelFlag;
            // An empty channel flag stops the purchase before any transaction row is written.
            if (string.IsNullOrEmpty(paychannel))
            {
                message = "本地不存在该支付渠道，无法进行交易！";
                return false;
            }

            // transdetail is stored in state "2" before payment. result starts as the same object,
            // so the cash path prints from it.
            TransDetail transdetail = RegisterTransDetailBeforeTrans(project, paychannel);
            TransDetail result = transdetail;
            string backmessage = "";
            if (transpaymethod == "0")
            {
                double returnamount;
                if (!PaymentManager.CashPay(totalprice, paymentamount, transdetail, out returnamount))
                {
                    // A failed cash payment marks the stored record failed ("1") before returning.
                    transdetail.transState = "1";
                    new ClientBLLBaseOp().UpdateTransDetail(transdetail);
                    message = "交易失败！";
                    return false;
                }
                // Zero change gives a plain success message; otherwise the change is shown with
                // two decimals, so 4.5 appears as "找零：4.50元".
                message = returnamount == 0 ? "交易成功！" : string.Format("交易成功！找零：{0}元", returnamount.ToString("f2"));
            }
            else
            {
                // Both mobile methods, transpaymethod "1" and "2", go through these PaymentManager
                // calls with the scanned apppaymentcode.
                bool isSuccess = PaymentManager.WechatPay(transdetail, apppaymentcode, out result, out backmessage);
                //等待客户支付时循环查询
                int QueryTimes = 0;
                // While the result stays in state "2", the loop polls up to 12 times: 2 seconds
                // before the first query and 5 seconds before each later one. That is at most 2 +
                // 11 × 5 = 57 seconds on this thread.
                while (isSuccess && result != null && result.transState == "2" && QueryTimes < 12)
                {
                    Thread.Sleep(QueryTimes == 0 ? 2000 : 5000);
                    QueryTimes++;
                    isSuccess = PaymentManager.WechatPayQuery(transdetail, QueryTimes.ToString(), out result, out backmessage);
                }
                // A failed call, a missing result or state "1" all mark the local record failed
                // and log its client transaction code.
                if (!isSuccess || result == null || result.transState == "1")
                {
                    transdetail.transState = "1";
                    new ClientBLLBaseOp().UpdateTransDetail(transdetail);
                    LogHelper.WriteError("交易失败！交易流水号：", transdetail.clientTransCode);
                    message = string.Format("交易失败！{0}", backmessage);
                    return false;
                }
                // Otherwise the returned record replaces the local one, so a payment still in
                // state "2" after polling is saved as such and reported for manual checking.
                new ClientBLLBaseOp().UpdateTransDetail(result);
                if (result.transState != "0")
                {
                    message = "交易失败！交易流水号：" + transdetail.clientTransCode + "，循环查询已结束，如确认客户已支付，请手工复查！";
                    return false;
                }
                message = "交易成功！";
            }

            //订单已存在，登记到项目
            if (!PreciseMarketManager.setPreciseTransactionAccess(member.id, project.id, transdetail.clientTransCode))
            {
                // A failed project registration is only logged; the payment has already gone
                // through, so the method still prints and returns true.
                LogHelper.WriteError("精准营销交易登记失败！交易流水号：", transdetail.clientTransCode);
            }
            List<PreciseTransationItem> listPreciseTransationItem;
            string errMessage;
            // Items are looked up by the same client transaction code that was stored as
            // transationId in otherInfo.
            PreciseMarketManager.getPreciseTransationItem(transdetail.clientTransCode, out listPreciseTransationItem, out errMessage);
            PrintSmallTicket(result, listPreciseTransationItem);
            return true;
        }

        /// <summary>
        /// 交易前登记交易（状态 2 待处理）和项目明细
        /// </summary>
        private TransDetail RegisterTransDetailBeforeTrans(ProjectInfo project, string paychannel)
        {
            // One client transaction code keys the main record, its single item and
            // otherInfo.transationId. It is the value later passed to setPreciseTransactionAccess
            // and getPreciseTransationItem.
            string clienttranscode = PaymentManager.GetClientTransCode();
            TransDetailOtherInfo transDetailOtherInfo = new TransDetailOtherInfo();
            transDetailOtherInfo.preciseMarket = "1";
            transDetailOtherInfo.memberId = member.id;
            transDetailOtherInfo.projectId = project.id;
            transDetailOtherInfo.transationId = clienttranscode;

            TransDetail transdetail = new TransDetail();
            transdetail.clientTransCode = clienttranscode;
            transdetail.accountId = GlobalVar.Instance.accountid;
            transdetail.clientId = GlobalVar.Instance.cashclientid;
            transdetail.transDesc = "精准营销";
            transdetail.transTotal = totalprice;
            transdetail.customerPayTotal = totalprice;
            transdetail.transCostTotal = 0;
            transdetail.fee = 0;
            transdetail.payChannel = paychannel;
            transdetail.transPayMeth = "0";
            transdetail.customerPayId = "";
            transdetail.srvTransCode = "";
            transdetail.createUserName = GlobalVar.Instance.userloginname;
            transdetail.clientCreateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            transdetail.transState = "2";
            transdetail.isRefund = "00";
            transdetail.refundTransCode = "";
            transdetail.refundClientTransCode = "";
            transdetail.srvTime = "";
            transdetail.memberPhone = member.phone;
            transdetail.combinationCode = "";
            // otherInfo is stored as a JSON string built from transDetailOtherInfo.
            transdetail.otherInfo = JsonUtil.Object2JsonStringWithDateTimeFormat(transDetailOtherInfo);

            // The single item line uses quantity 1 with every amount equal to totalprice, so its
            // total matches the main record's transTotal.
            SubTransDetail item = new SubTransDetail();
            item.subTransCode = 1;
            item.accountId = transdetail.accountId;
            item.clientTransCode = clienttranscode;
            item.srvTransCode = "";
            item.comCode = project.id;
            item.comName = project.projectName;
            item.transNumber = 1;
            item.transPrice = totalprice;
            item.transTotal = totalprice;
            item.customerPay = totalprice;
            item.customerPayTotal = totalprice;
            item.combinationCode = "";
            item.isRefund = "00";
            item.refundNumber = 0;

            ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
            clientBLLBaseOp.AddTransDetail(transdetail);
            clientBLLBaseOp.AddSubTransDetail(new List<SubTransDetail> { item });
            return transdetail;
        }

        private void PrintSmallTicket(TransDetail transdetail, List<PreciseTransationItem> listPreciseTransationItem)
        {
            // Any printing exception is swallowed, so a completed payment is still reported as a
            // success.
            try
            {
                // Printing happens only when the ifPrint setting is "0", using the configured
                // printer, dialog options and copy count.
                if ("0".Equals(GlobalVar.Instance.ifPrint))
                {
                    PrintManager printmanager = new PrintManager(GlobalVar.Instance.printerName, GlobalVar.Instance.ifprintDialog, GlobalVar.Instance.ifPageSetupDialog, GlobalVar.Instance.ifPrintPreviewDialog);
                    printmanager.GetPrintStr(GlobalVar.Instance.shopid, GlobalVar.Instance.userloginname, transdetail, listPreciseTransationItem);
                    printmanager.NowPrint(GlobalVar.Instance.printNumber);
                    printmanager.Dispose();
                }
            }
            catch { }
        }

        private void BT_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
