namespace ClassLibrary.UIShow
{
    /// <summary>
    /// 门店信息
    /// </summary>
    public class ShopShow
    {
        /// <summary>
        /// 门店编号（编码默认格式 “shop” + yyyymmdd + 6位门店ID）
        /// </summary>
        public string ShopID { get; set; }

        //账户ID
        public string AccountID { get; set; }

        /// <summary>
        /// 门店名称（单店时此字段为零售户名)）
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 门店所在地(参考省政区划通用代码)
        /// </summary>
        public string ShopProvinceID { get; set; }

        /// <summary>
        /// 门店所在地名称
        /// </summary>
        public string ShopProvinceName { get; set; }

        /// <summary>
        /// 门店所在地(参考市政区划通用代码)
        /// </summary>
        public string ShopCityID { get; set; }

        /// <summary>
        /// 门店所在地名称
        /// </summary>
        public string ShopCityName { get; set; }

        /// <summary>
        /// 门店所在地(参考县政区划通用代码)
        /// </summary>
        public string ShopCountyID { get; set; }

        /// <summary>
        /// 门店所在地名称
        /// </summary>
        public string ShopCountyName { get; set; }

        /// <summary>
        /// 门店详细地址
        /// </summary>
        public string ShopAddress { get; set; }

        /// <summary>
        /// 联系人1
        /// </summary>
        public string Contact1 { get; set; }

        /// <summary>
        /// 联系人1电话
        /// </summary>
        public string Phone1 { get; set; }

        /// <summary>
        /// 联系人2
        /// </summary>
        public string Contact2 { get; set; }

        /// <summary>
        /// 联系人2电话
        /// </summary>
        public string Phone2 { get; set; }

        /// <summary>
        /// 烟草专卖零售许可证号(单店时此字段为卷烟零售许可证)
        /// </summary>
        public string TobaccoPermitID { get; set; }

        /// <summary>
        /// 专卖证分类
        /// </summary>
        public string TPCategory { get; set; }

        /// <summary>
        /// 营业执照
        /// </summary>
        public string ShopBizNum { get; set; }

        /// <summary>
        /// 门店类型 0：单店，1:连锁门店
        /// </summary>
        public int ShopTypeID { get; set; }

        /// <summary>
        /// 门店类型名称
        /// </summary>
        public string ShopTypeName { get; set; }

        /// <summary>
        /// 经营面积(平方“米”)
        /// </summary>
        public double OperationArea { get; set; }

        /// <summary>
        /// 门店是否与注册用户绑定
        /// </summary>
        public string IsBind { get; set; }

        /// <summary>
        /// 门店是否与注册用户绑定
        /// </summary>
        public string IsBindName { get; set; }

        /// <summary>
        /// 第二行，备注信息行
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string ReMark { get; set; }
    }
}
