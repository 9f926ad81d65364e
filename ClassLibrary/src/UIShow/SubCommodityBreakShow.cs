using ClassLibrary.TableStructure;

namespace ClassLibrary.UIShow
{
    public class SubCommodityBreakShow : SubCommodityBreak
    {
        /// <summary>
        /// 单品名称
        /// </summary>
        public string comName { get; set; }
        /// <summary>
        /// 单品单位
        /// </summary>
        public string comUnit { get; set; }
        /// <summary>
        /// 单品尺寸
        /// </summary>
        public string comSize { get; set; }
    }
}
