/*
 * Wraps a list of Shop_ComInfo rows. This class does no sorting, so any order comes from the code
 * that fills the list.
 */
using System.Collections.Generic;
using ClassLibrary.TableStructure;

namespace ClassLibrary.Entities
{
    /// <summary>
    /// 用于返回有销量的门店商品，按销量降序
    /// </summary>
    public class CommodityList
    {
        public List<Shop_ComInfo> listCommodity { get; set; }
    }
}
