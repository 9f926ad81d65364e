using ClassLibrary.TableStructure;

namespace ClassLibrary.UIShow
{
    public class SubLogisticsReturnShow : SubLogisticsReturn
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

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string supplierName { get; set; }
    }
}
