/*
 * Wraps a list of Shop_ComInfo rows; the list stays null until assigned.
 */
using System.Collections.Generic;
using ClassLibrary.TableStructure;

namespace ClassLibrary.Entities
{
    public class CommodityAndType
    {
        public List<Shop_ComInfo> List_Shop_ComInfo { get; set; }
    }
}
