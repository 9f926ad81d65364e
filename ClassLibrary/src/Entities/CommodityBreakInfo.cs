/*
 * Extends CommodityBreak with a list of SubCommodityBreak rows, so the inherited fields and those
 * rows travel as one object.
 */
using System.Collections.Generic;
using ClassLibrary.TableStructure;

namespace ClassLibrary.Entities
{
    public class CommodityBreakInfo : CommodityBreak
    {
        public List<SubCommodityBreak> listSubCommodityBreak { get; set; }
    }
}
