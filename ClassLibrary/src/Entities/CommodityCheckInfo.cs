/*
 * Extends CommodityCheck with a list of SubCommodityCheck rows, so the inherited fields and those
 * rows travel as one object.
 */
using System.Collections.Generic;
using ClassLibrary.TableStructure;

namespace ClassLibrary.Entities
{
    public class CommodityCheckInfo : CommodityCheck
    {
        public List<SubCommodityCheck> listSubCommodityCheck { get; set; }
    }
}
