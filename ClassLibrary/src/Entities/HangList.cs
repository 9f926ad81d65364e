/*
 * A suspended sale: the time it was hung up serves as its key, and the goods rows it held are kept
 * with it.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.UIShow;

namespace ClassLibrary.Entities
{
    /// <summary>
    /// 挂单：挂单时间（挂单列表的第一列，作为挂单的键）和挂起的商品列表
    /// </summary>
    public class HangList
    {
        public DateTime hangTime { get; set; }
        public List<MainTransShow> listMainTransShow { get; set; }
    }
}
