namespace ClassLibrary.UIShow
{
    public class SubTransDetailShow
    {
        /// <summary>
        /// 一次销售明细单ID
        /// </summary>
        public int subTransCode { get; set; }

        //账户ID
        public string accountId { get; set; }

        /// <summary>
        /// 一次销售单ID
        /// </summary>
        public string clientTransCode { get; set; }

        /// <summary>
        /// 单品编号
        /// </summary>
        public string comCode { get; set; }

        /// <summary>
        /// 单品名称
        /// </summary>
        public string comName { get; set; }

        /// <summary>
        /// 单品单位
        /// </summary>
        public string comUnit { get; set; }

        /// <summary>
        /// 单品尺寸
        /// </summary>
        public string comSize { get; set; }

        /// <summary>
        /// 销售数量
        /// </summary>
        public double transNumber { get; set; }

        /// <summary>
        /// 销售数量
        /// </summary>
        public string strTransNumber { get; set; }

        /// <summary>
        /// 单品单价
        /// </summary>
        public double transPrice { get; set; }

        /// <summary>
        /// 单品单价
        /// </summary>
        public string strTransPrice { get; set; }

        /// <summary>
        /// 销售总额
        /// </summary>
        public double transTotal { get; set; }

        /// <summary>
        /// 销售总额
        /// </summary>
        public string strTransTotal { get; set; }

        /// <summary>
        /// 单品成本价
        /// </summary>
        public double transCost { get; set; }

        /// <summary>
        /// 单品成本价
        /// </summary>
        public string strTransCost { get; set; }

        /// <summary>
        /// 总成本
        /// </summary>
        public double transCostTotal { get; set; }

        /// <summary>
        /// 总成本
        /// </summary>
        public string strTransCostTotal { get; set; }

        /// <summary>
        /// 关联商品编码
        /// </summary>
        public string combinationCode { get; set; }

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
        /// 退款数量
        /// </summary>
        public double refundNumber { get; set; }

        /// <summary>
        /// 退款数量
        /// </summary>
        public string strRefundNumber { get; set; }
    }
}
