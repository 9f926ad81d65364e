namespace ClassLibrary.UIShow
{
    public class SubTransDetailShowExt : SubTransDetailShow
    {
        /// <summary>
        /// (退款编辑页面用到的字段是中转) 当前退款产品数量
        /// </summary>
        public double nowRefundNumber { get; set; }

        /// <summary>
        /// (退款编辑页面用到的字段是中转) 当前退款产品总额
        /// </summary>
        public double nowRefundSubTotal { get; set; }
    }
}
