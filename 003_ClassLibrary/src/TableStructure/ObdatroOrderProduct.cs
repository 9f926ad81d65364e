namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 烟草物流订单的商品
    /// </summary>
    public class ObdatroOrderProduct
    {
        public string barcodeLoaf { get; set; }
    }
}
