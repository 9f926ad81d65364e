/*
 * Holds one line of a stock check for a commodity. It carries unit cost, old and new stock counts,
 * the count difference and its cost total, and DateTime create and update stamps.
 * oldComprehensiveStockNum exists both as a double and as a string, and nothing here keeps the two
 * in step, so callers set each one themselves.
 */
using System;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 商品盘点单明细
    /// </summary>
    public class SubCommodityCheck
    {
        public string accountId { get; set; }
        public string comCode { get; set; }
        public string comName { get; set; }
        public double comCost { get; set; }
        public double oldStockNum { get; set; }
        public double newStockNum { get; set; }
        public double differentStockNum { get; set; }
        public double differentCostTotal { get; set; }
        public DateTime createTime { get; set; }
        public DateTime updateTime { get; set; }
        public string lastEditBy { get; set; }
        public double oldComprehensiveStockNum { get; set; }
        public string strOldComprehensiveStockNum { get; set; }
    }
}
