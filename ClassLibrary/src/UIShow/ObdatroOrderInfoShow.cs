using ClassLibrary.TableStructure;
using System.Collections.Generic;

namespace ClassLibrary.UIShow
{
    /// <summary>
    /// 金沙订单信息
    /// </summary>
    public class ObdatroOrderInfoShow
    {
        /// <summary>
        /// 订单详细信息
        /// </summary>
        public ObdatroOrderInfo orderDetail { get; set; }

        /// <summary>
        /// 订单的产品列表
        /// </summary>
        public List<ObdatroOrderProduct> productList { get; set; }
    }
}
