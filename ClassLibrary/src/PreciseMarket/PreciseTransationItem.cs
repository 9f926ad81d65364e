/*
 * One goods line of a precise-marketing transaction as printed on the receipt: name, quantity,
 * unit price and line total.
 */
namespace ClassLibrary.PreciseMarket
{
    /// <summary>
    /// 精准营销交易的商品明细（打印在小票上）
    /// </summary>
    public class PreciseTransationItem
    {
        public string comName { get; set; }
        public double transNumber { get; set; }
        public double transPrice { get; set; }
        public double transTotal { get; set; }
    }
}
