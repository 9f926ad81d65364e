/*
 * 卷烟物流订单详情：订单头与商品清单（ObdatroOrderInfoShow）。未入库的订单可“确认入库”
 * （TobaccoLogisticsManager.updateTobaccoLogisticsOrderInfo，云端按条码加库存）或标为“其他方式入库”
 * （updateOrderOperateState，操作状态 "1"，库存不动）；已入库或已标记的可“取消入库”
 * （cancelUpdateOrderInfo）。每步先经 SmallMessage_Form 确认（SetIsConfirm），改了库存的再启动库存
 * 刷新线程（类型 7），然后重新取订单。
 */
using System;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClientBusinessBLL;
using ClientBusinessBLL.Other;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.CommodityForm.TobaccoLogistics
{
    public partial class TobaccoLogisticsInfo_Form : FFormStyle.fForm
    {
        private ObdatroOrderInfoShow obdatroOrderInfoShow;

        /// <summary>
        /// 确认框的结果，由 SmallMessage_Form 经 SetIsConfirm 设置
        /// </summary>
        private bool isconfirm = false;

        public TobaccoLogisticsInfo_Form(ObdatroOrderInfoShow orderInfoShow)
        {
            InitializeComponent();
            obdatroOrderInfoShow = orderInfoShow;
        }

        //窗体显示时才生成网格的列
        private void TobaccoLogisticsInfo_Form_Load(object sender, EventArgs e)
        {
            ShowOrder(obdatroOrderInfoShow);
        }

        public void SetIsConfirm(bool isconf)
        {
            this.isconfirm = isconf;
        }

        //显示订单头、商品清单与可做的操作
        private void ShowOrder(ObdatroOrderInfoShow orderInfoShow)
        {
            obdatroOrderInfoShow = orderInfoShow;
            ObdatroOrderInfo order = orderInfoShow.orderDetail ?? new ObdatroOrderInfo();
            LB_OrderInfo.Text = string.Format("订单号：{0}    订货日期：{1}    状态：{2}\r\n金额：{3}    数量：{4}    预计送达：{5}\r\n送货员：{6} {7}    车辆：{8}\r\n供货单位：{9} {10}\r\n客户：{11}（{12}） {13} {14}\r\n地址：{15}",
                order.orderNo, order.orderDate, order.operateState == "1" ? "其他方式入库" : order.stockConfirmStatusExplain,
                order.amountTradeOrder, order.quantOrder, order.estimatedTime,
                order.delevererName, order.delevererTel, order.vehicleSign,
                order.supplierDesc, order.supplierTel,
                order.customerName, order.customerCode, order.consignorName, order.customerTel,
                order.customerAddr);
            dataGridView1.DataSource = null;
            if (orderInfoShow.productList != null && orderInfoShow.productList.Count > 0)
            {
                dataGridView1.DataSource = orderInfoShow.productList;
                dataGridView1.Columns["barcodeLoaf"].HeaderText = "条码";
                dataGridView1.Columns["productName"].HeaderText = "商品名称";
                dataGridView1.Columns["quantity"].HeaderText = "数量（条）";
                dataGridView1.Columns["price"].HeaderText = "单价";
                dataGridView1.Columns["amount"].HeaderText = "金额";
            }
            bool stocked = order.stockConfirmStatus == "1" || order.operateState == "1";
            BT_StockIn.Visible = !stocked;
            BT_OtherStockIn.Visible = !stocked;
            BT_CancelStockIn.Visible = stocked;
        }

        //先确认，再调用云端操作；成功后重新取订单
        private void Operate(string question, Func<string, string, bool> operation, bool stockChanged)
        {
            isconfirm = false;
            SmallMessage_Form sm = new SmallMessage_Form(question, "1", this);
            sm.ShowDialog();
            sm.Dispose();
            if (!isconfirm)
            {
                return;
            }
            string orderNo = obdatroOrderInfoShow.orderDetail.orderNo;
            if (operation(GlobalVar.Instance.accountid, orderNo))
            {
                if (stockChanged)
                {
                    //更新商品库存
                    new UpdateCommodityStockThread(7, null, null, null, null, null, null, null, obdatroOrderInfoShow.productList).StartThreadUpdateCommodityStock();
                }
                ObdatroOrderInfoShow orderInfoShow;
                if (TobaccoLogisticsManager.getTobaccoLogisticsOrderInfo(orderNo, out orderInfoShow) && orderInfoShow != null)
                {
                    ShowOrder(orderInfoShow);
                }
                sm = new SmallMessage_Form("操作成功！");
            }
            else
            {
                sm = new SmallMessage_Form("操作失败，请重试！");
            }
            sm.ShowDialog();
            sm.Dispose();
        }

        //确认入库
        private void BT_StockIn_Click(object sender, EventArgs e)
        {
            Operate("确认该订单的商品入库吗？", TobaccoLogisticsManager.updateTobaccoLogisticsOrderInfo, true);
        }

        //其他方式入库（只改操作状态，不动库存）
        private void BT_OtherStockIn_Click(object sender, EventArgs e)
        {
            Operate("确认该订单已用其他方式入库吗？", (accountId, orderNo) => TobaccoLogisticsManager.updateOrderOperateState(accountId, orderNo, "1"), false);
        }

        //取消入库
        private void BT_CancelStockIn_Click(object sender, EventArgs e)
        {
            bool stocked = obdatroOrderInfoShow.orderDetail.stockConfirmStatus == "1";
            Operate("确认取消该订单的入库吗？", TobaccoLogisticsManager.cancelUpdateOrderInfo, stocked);
        }

        private void BT_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
