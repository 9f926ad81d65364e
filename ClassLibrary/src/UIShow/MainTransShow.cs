namespace ClassLibrary.UIShow
{
    /// <summary>
    /// 商品销售情况
    /// </summary>
    public class MainTransShow
    {
        /// <summary>
        /// 单品编号
        /// </summary>
        public string ComCode { get; set; }

        /// <summary>
        /// 单品名称
        /// </summary>
        public string ComName { get; set; }

        /// <summary>
        /// 单品单位
        /// </summary>
        public string ComUnit { get; set; }

        /// <summary>
        /// 单品尺寸
        /// </summary>
        public string ComSize { get; set; }

        /// <summary>
        /// 单品拼音
        /// </summary>
        public string PinYinCode { get; set; }

        /// <summary>
        /// 单品成本
        /// </summary>
        public double ComCost { get; set; }

        /// <summary>
        /// 单品成本
        /// </summary>
        public string strComCost { get; set; }

        /// <summary>
        /// 单品售价
        /// </summary>
        public double ComPrice { get; set; }

        /// <summary>
        /// 单品售价
        /// </summary>
        public string strComPrice { get; set; }

        /// <summary>
        /// 销售数量
        /// </summary>
        public double ComNumber { get; set; }

        /// <summary>
        /// 销售数量
        /// </summary>
        public string strComNumber { get; set; }

        /// <summary>
        /// 总成本
        /// </summary>
        public double SubCostTotal { get; set; }

        /// <summary>
        /// 总销售额
        /// </summary>
        public double SubTotal { get; set; }

        /// <summary>
        /// 总销售额
        /// </summary>
        public string strSubTotal { get; set; }

        /// <summary>
        /// 优惠价格
        /// </summary>
        public double FavPrice { get; set; }

        /// <summary>
        /// 库存数量
        /// </summary>
        public double StockNumber { get; set; }

        /// <summary>
        /// 库存数量
        /// </summary>
        public string strStockNumber { get; set; }

        /// <summary>
        /// 综合库存数量
        /// </summary>
        public double comprehensiveStockNumber { get; set; }

        /// <summary>
        /// 综合库存数量
        /// </summary>
        public string strComprehensiveStockNumber { get; set; }

        /// <summary>
        /// 拼音码
        /// </summary>
        public string shortCode { get; set; }
    }
}
