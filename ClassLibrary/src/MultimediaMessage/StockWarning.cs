/*
 * Groups a warning count, kept as text, with a list of Shop_ComInfo rows; nothing ties count to
 * the list's length.
 */
using ClassLibrary.TableStructure;
using System.Collections.Generic;

namespace ClassLibrary.MultimediaMessage
{
    /// <summary>
    /// 库存预警
    /// </summary>
    public class StockWarning
    {
        /// <summary>
        /// 库存预警个数
        /// </summary>
        public string count {get;set;}

        public List<Shop_ComInfo> commodityInfo { get; set; }
    }
}
