/*
 * 交易复查：列出本机近 30 天仍为"处理中"（transState 2）的交易，选中一笔后向后台查询其支付结果
 * （扫码付款 transPayMeth 1 用 scanningPrePayQuery，其余用 WechatPayQuery），按后台结果更新本地交易：
 * 成功则写入后台交易记录并更新商品库存，失败则记为失败，仍在处理中则保持不变。由交易管理的"交易复查"打开。
 */
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using ClientBusinessBLL.Other;
using FFormStyle;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.TranscationForm
{
    public partial class TransOrderQueryReview_Form : fForm
    {
        /// <summary>
        /// Grid rows match this list by index; BT_Review_Click relies on that to find the selected
        /// transaction.
        /// </summary>
        private List<TransDetail> listTransDetail = new List<TransDetail>();

        public TransOrderQueryReview_Form()
        {
            InitializeComponent();
        }

        private void TransOrderQueryReview_Form_Load(object sender, EventArgs e)
        {
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            ListPendingTrans();
        }

        //本机处理中的交易
        private void ListPendingTrans()
        {
            DateTime now = DateTime.Now;
            // The window runs from 30 days ago to now as yyyyMMddHHmmss strings; a null result is
            // treated as no transactions.
            List<TransDetail> list = new ClientBLLBaseOp().GetTransDetail(GlobalVar.Instance.accountid, now.AddDays(-30).ToString("yyyyMMddHHmmss"), now.ToString("yyyyMMddHHmmss"));
            listTransDetail = list == null ? new List<TransDetail>() : list.FindAll(t => t.transState == "2");

            dataGridView1.Rows.Clear();
            foreach (TransDetail trans in listTransDetail)
            {
                // A 14-digit time is laid out as "YYYY-MM-DD hh:mm:ss"; each Insert position
                // counts the characters added before it. Other lengths are shown as stored.
                string time = trans.clientCreateTime != null && trans.clientCreateTime.Length == 14 ? trans.clientCreateTime.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":") : trans.clientCreateTime;
                dataGridView1.Rows.Add(trans.clientTransCode, time, trans.transTotal.ToString("f2"), GlobalVar.Instance.getPayChannelByPayChanelFlag(trans.payChannel).payChanelName);
            }
            LB_Message.Text = listTransDetail.Count == 0 ? "没有处理中的交易。" : string.Format("共有{0}笔处理中的交易，请选中后复查。", listTransDetail.Count);
        }

        private void BT_Review_Click(object sender, EventArgs e)
        {
            // Grid double-clicks also call this handler, so it returns when no row is current or
            // the row has no matching list entry.
            if (dataGridView1.CurrentRow == null || dataGridView1.CurrentRow.Index >= listTransDetail.Count)
            {
                return;
            }
            string message = ReviewTrans(listTransDetail[dataGridView1.CurrentRow.Index]);
            SmallMessage_Form snmForm = new SmallMessage_Form(message);
            snmForm.ShowDialog();
            snmForm.Dispose();
            // The list is rebuilt after each review so transactions that are no longer in state
            // "2" drop out.
            ListPendingTrans();
        }

        /// <summary>
        /// 向后台查询交易结果并更新本地交易，返回给收银员的提示
        /// </summary>
        public string ReviewTrans(TransDetail transdetail)
        {
            TransDetail srvTransDetail;
            string backmessage;
            bool isSuccess;
            if (transdetail.transPayMeth == "1")
            {
                isSuccess = PaymentManager.scanningPrePayQuery(transdetail, out srvTransDetail, out backmessage);
            }
            else
            {
                isSuccess = PaymentManager.WechatPayQuery(transdetail, "", out srvTransDetail, out backmessage);
            }
            // A failed query, or one with no returned record, leaves the local transaction
            // untouched.
            if (!isSuccess || srvTransDetail == null)
            {
                return "查询失败！" + backmessage;
            }

            ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
            if (srvTransDetail.transState == "0")
            {
                // The local transaction is overwritten with the returned record, then its line
                // items are read by clientTransCode and passed to a stock update thread started
                // with 5.
                clientBLLBaseOp.UpdateTransDetail(srvTransDetail);
                List<SubTransDetail> listSubTransDetail = clientBLLBaseOp.GetSubTransDetail(transdetail.accountId, transdetail.clientTransCode);
                new UpdateCommodityStockThread(5, null, null, null, null, null, listSubTransDetail, null, null).StartThreadUpdateCommodityStock();
                return "交易流水号：" + transdetail.clientTransCode + "，客户已支付，交易成功！";
            }
            if (srvTransDetail.transState == "1")
            {
                // A failed payment is recorded locally, with no stock change.
                clientBLLBaseOp.UpdateTransDetail(srvTransDetail);
                return "交易流水号：" + transdetail.clientTransCode + "，客户未支付，交易失败！";
            }
            // Any other state leaves the local record unchanged, so it stays in the list for a
            // later review.
            return "交易流水号：" + transdetail.clientTransCode + "，仍在等待客户支付，请稍后再复查。";
        }

        private void BT_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
