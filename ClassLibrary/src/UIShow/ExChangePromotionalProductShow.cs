using ClassLibrary.TableStructure;

namespace ClassLibrary.UIShow
{
    /// <summary>
    /// 兑换的赠品数据实体类
    /// </summary>
    public class ExChangePromotionalProductShow : PromotionalProduct
    {
        /// <summary>
        /// 市场价格总计
        /// </summary>
        public double marketValueTotal { get; set; }

        /// <summary>
        /// 成本总计
        /// </summary>
        public double costPriceTotal { get; set; }

        #region 订单兑换赠品的线下库存

        /// <summary>
        /// 订单兑换赠品的线下，由于赠品的每一次兑换价格不同，会导致赠品的线下成本价格总计不同。
        /// 此字段是用来计算线下赠品库存成本
        /// </summary>
        public double exchangeCostTotal { get; set; }
        /// <summary>
        /// 订单兑换赠品线下库存数量
        /// </summary>
        public double exchangeNum { get; set; }
        #endregion
    }
}
