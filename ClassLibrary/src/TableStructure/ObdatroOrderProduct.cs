/*
 * Holds one product line of an order: barcodeLoaf and name as text, and quantity, price and amount
 * as doubles. Nothing here computes amount from quantity and price.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 烟草物流订单的商品
    /// </summary>
    public class ObdatroOrderProduct
    {
        public string barcodeLoaf { get; set; }
        public string productName { get; set; }
        public double quantity { get; set; }
        public double price { get; set; }
        public double amount { get; set; }
    }
}
