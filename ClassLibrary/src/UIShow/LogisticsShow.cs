using System;

namespace ClassLibrary.UIShow
{
    /// <summary>
    /// 物流信息
    /// </summary>
    public class LogisticsShow
    {
        /// <summary>
        /// 物流类型
        /// </summary>
        public string LogisType { get; set; }

        /// <summary>
        /// 物流类型名称
        /// </summary>
        public string LogisTypeName { get; set; }

        /// <summary>
        /// 子物流单号
        /// </summary>
        public string SubLogisID { get; set; }

        //账户ID
        public string AccountID { get; set; }

        /// <summary>
        /// 单品编号
        /// </summary>
        public string ComCode { get; set; }

        /// <summary>
        /// 单品名称
        /// </summary>
        public string ComName { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public double LogisNO { get; set; }

        /// <summary>
        /// 成本
        /// </summary>
        public double LogisCost { get; set; }

        /// <summary>
        /// 总成本
        /// </summary>
        public double LogisCostTotal { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        public string SupplierID { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName { get; set; }

        /// <summary>
        /// 库存数量
        /// </summary>
        public double StockNO { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string CreateBy { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 编辑人
        /// </summary>
        public string LastEditBy { get; set; }

        
        /// <summary>
        /// 编辑时间
        /// </summary>
        public DateTime LastEditTime { get; set; }

        /// <summary>
        /// 是否退回
        /// </summary>
        public string IsReturn { get; set; }

        /// <summary>
        /// 是否退回名称
        /// </summary>
        public string IsReturnName { get; set; }

        /// <summary>
        /// 源头单号   用于退回入库
        /// </summary>
        public string OrigSubLogisID { get; set; }
    }
}
