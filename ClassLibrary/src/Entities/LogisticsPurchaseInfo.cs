/*
 * Extends a purchase-order header row with its detail lines, so one object carries the whole
 * purchase order.
 */
using System.Collections.Generic;
using ClassLibrary.TableStructure;

namespace ClassLibrary.Entities
{
    public class LogisticsPurchaseInfo : LogisticsPurchase
    {
        /// <summary>
        /// 进货单的明细
        /// </summary>
        public List<SubLogisticsPurchase> listSubLogisticsPurchase { get; set; }
    }
}
