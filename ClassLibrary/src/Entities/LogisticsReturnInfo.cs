/*
 * Extends a return-order header row with its detail lines, so one object carries the whole return
 * order.
 */
using System.Collections.Generic;
using ClassLibrary.TableStructure;

namespace ClassLibrary.Entities
{
    public class LogisticsReturnInfo : LogisticsReturn
    {
        /// <summary>
        /// 退货单的明细
        /// </summary>
        public List<SubLogisticsReturn> listSubLogisticsReturn { get; set; }
    }
}
