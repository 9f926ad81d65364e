namespace ClassLibrary.UIShow
{
    /// <summary>
    /// 商品信息
    /// </summary>
    public class ProductShow
    {
        /// <summary>
        /// 单品编号
        /// </summary>
        public string ComCode { get; set; }

        //账户ID
        public string AccountID { get; set; }

        /// <summary>
        /// 单品名称
        /// </summary>
        public string ComName { get; set; }

        /// <summary>
        /// 拼音首码
        /// </summary>
        public string PinYinCode { get; set; }

        /// <summary>
        /// 单品成本
        /// </summary>
        public double ComCost { get; set; }

        /// <summary>
        /// 单品零售价
        /// </summary>
        public double ComPrice { get; set; }

        /// <summary>
        /// 单品会员价
        /// </summary>
        public double ComMemPrice { get; set; }

        /// <summary>
        /// 单品数量
        /// </summary>
        public double ComNumber { get; set; }

        /// <summary>
        /// 单品单位
        /// </summary>
        public string ComUnit { get; set; }

        /// <summary>
        /// 单品材质
        /// </summary>
        public string ComQuality { get; set; }

        /// <summary>
        /// 单品描述信息
        /// </summary>
        public string ComDesc { get; set; }

        /// <summary>
        /// 单品规格型号
        /// </summary>
        public string ComSize { get; set; }

        /// <summary>
        /// 面积
        /// </summary>
        public string ComArea { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        public string ComPicAddr { get; set; }
        /// <summary>
        /// 最近一次修改时间
        /// </summary>
        public string LastEditTime { get; set; }

        /// <summary>
        /// 最近一次修改人
        /// </summary>
        public string LastEditBy { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string shortCode { get; set; }
    }
}
