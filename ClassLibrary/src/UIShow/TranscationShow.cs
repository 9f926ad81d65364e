using System;

namespace ClassLibrary.UIShow
{
    public class TranscationShow
    {
        /// <summary>
        /// 一次销售单号
        /// </summary>
        public string clientTransCode { get; set; }

        /// <summary>
        /// 客户端编号
        /// </summary>
        public string accountId { get; set; }

        /// <summary>
        /// 客户端编号
        /// </summary>
        public string clientId { get; set; }

        /// <summary>
        /// 客户端编号名称
        /// </summary>
        public string clientIdName { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string transDesc { get; set; }

        /// <summary>
        /// 交易金额
        /// </summary>
        public double transTotal { get; set; }

        /// <summary>
        /// 交易金额
        /// </summary>
        public string strTransTotal { get; set; }

        /// <summary>
        /// 成本金额
        /// </summary>
        public double transCostTotal { get; set; }

        /// <summary>
        /// 成本金额
        /// </summary>
        public string strTransCostTotal { get; set; }

        /// <summary>
        /// 客户端RMB收银
        /// </summary>
        public double fee { get; set; }

        /// <summary>
        /// 客户端RMB收银
        /// </summary>
        public string strFee { get; set; }

        /// <summary>
        /// 支付渠道
        /// </summary>
        public string payChannel { get; set; }

        /// <summary>
        /// 支付渠道
        /// </summary>
        public string payChannelName { get; set; }

        /// <summary>
        /// 交易支付方式
        /// </summary>
        public string transPayMeth { get; set; }

        /// <summary>
        /// 交易支付方式名称
        /// </summary>
        public string transPayMethName { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        public string customerPayId { get; set; }

        /// <summary>
        /// 后台交易流水
        /// </summary>
        public string srvTransCode { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string createUserName { get; set; }

        /// <summary>
        /// 客户端创建时间
        /// </summary>
        public DateTime clientCreateTime { get; set; }

        /// <summary>
        /// 交易状态标识符
        /// </summary>
        public string transState { get; set; }

        /// <summary>
        /// 交易状态标识符名称
        /// </summary>
        public string transStateName { get; set; }

        /// <summary>
        /// 是否是退款标识符
        /// </summary>
        public string isRefund { get; set; }

        /// <summary>
        /// 是否是退款标识符名称
        /// </summary>
        public string isRefundNO1Name { get; set; }

        /// <summary>
        /// 是否是退款标识符名称
        /// </summary>
        public string isRefundNO2Name { get; set; }

        /// <summary>
        /// 退款单号，指向的是原单的一次销售单号，其他单的次字段为空
        /// </summary>
        public string refundTransCode { get; set; }

        /// <summary>
        /// 会员手机号码，用于报表统计，不同于客户端编码中的会员手机号码
        /// </summary>
        public string memberPhone { get; set; }

        /// <summary>
        /// 关联商品编码
        /// </summary>
        public string combinationCode { get; set; }
    }
}
