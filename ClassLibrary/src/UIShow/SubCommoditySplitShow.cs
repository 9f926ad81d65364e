/*
 * Extends SubCommoditySplit with two display names, one for the big-pack item and one for the
 * small-pack item.
 */
using ClassLibrary.TableStructure;

namespace ClassLibrary.UIShow
{
    public class SubCommoditySplitShow : SubCommoditySplit
    {
        /// <summary>
        /// 大包单品名称
        /// </summary>
        public string bigComName { get; set; }
        /// <summary>
        /// 小包单品名称
        /// </summary>
        public string smallComName { get; set; }
    }
}
