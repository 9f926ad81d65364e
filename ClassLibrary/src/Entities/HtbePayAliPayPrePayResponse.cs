namespace ClassLibrary.Entities
{
    /// <summary>
    /// 扫码预下单应答（htbepay 渠道）：codeUrl 为付款二维码内容
    /// </summary>
    public class HtbePayAliPayPrePayResponse
    {
        public string codeUrl { get; set; }
    }
}
