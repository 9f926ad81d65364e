/*
 * Groups an account id, a member phone number and a list of ExChangePromotionalProductShow items
 * in one object.
 */
using System.Collections.Generic;
using ClassLibrary.UIShow;

namespace ClassLibrary.Entities
{
    public class CommodityExchangeParam
    {
        public string accountId { get; set; }
        public string memberPhone { get; set; }
        public List<ExChangePromotionalProductShow> exchangList { get; set; }
 
    }
}
