using System;

namespace ClassLibrary.UIShow
{
    public class TobaccoSubCommodityCheckShow
    {
        //账户ID
        public string id { get; set; }
        //账户ID
        public string accountId { get; set; }

        /// <summary>
        /// 一次盘点ID
        /// </summary>
        public string parId { get; set; }

        /// <summary>
        /// 单品编号
        /// </summary>
        public string comCode { get; set; }

        /// <summary>
        /// 单品名称
        /// </summary>
        public string comName { get; set; }

        /// <summary>
        /// 单品成本
        /// </summary>
        public double comCost { get; set; }

        /// <summary>
        /// 旧库存数量
        /// </summary>
        public long oldStockNum { get; set; }

        /// <summary>
        /// 新库存数
        /// </summary>
        public long newStockNum { get; set; }

        /// <summary>
        /// 差异库存数量
        /// </summary>
        public double differentStockNum { get; set; }

        /// <summary>
        /// 差异库存成本总计
        /// </summary>
        public double differentCostTotal { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createTime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime updateTime { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public string lastEditBy { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string comment { get; set; }

        #region 综合库存数量
        /// <summary>
        /// 旧综合库存
        /// </summary>
        public double oldComprehensiveStockNum { get; set; }

        /// <summary>
        /// 旧综合库存
        /// </summary>
        public string strOldComprehensiveStockNum { get; set; }

        /// <summary>
        /// 新综合库存
        /// </summary>
        public double newComprehensiveStockNum { get; set; }
        #endregion

    }
}
