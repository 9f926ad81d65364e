/*
 * Holds the rows of many table types in one object that XmlSerializer can write to and read from a
 * single XML document. Each list becomes a run of repeated child elements named after its row
 * type, directly under the root, with no wrapping list element. The constructor starts every list
 * empty, so code can add rows at once without null checks. The static types array names the same
 * seventeen row types as the seventeen list properties, in the same order.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.TableStructure;
using System.Xml.Serialization;

namespace ClassLibrary.Entities
{
    /// <summary>
    /// Any XML read back into this class must have a root element named root; a different root name
    /// makes XmlSerializer throw when deserializing.
    /// </summary>
    [XmlRoot("root")]
    public class AllTableInfo
    {
        /// <summary>
        /// On a list property, XmlElement writes each item as its own Area element under root.
        /// IsNullable true means a null item is written as an element marked nil rather than being
        /// left out.
        /// </summary>
        [XmlElement("Area", IsNullable = true)]
        public List<Area> List_Area { get; set; }
        [XmlElement("Shop_ComInfo", IsNullable = true)]
        public List<Shop_ComInfo> List_Shop_ComInfo { get; set; }
        [XmlElement("LogisticsDetail", IsNullable = true)]
        public List<LogisticsDetail> List_LogisticsDetail { get; set; }
        [XmlElement("Staff_Info", IsNullable = true)]
        public List<Staff_Info> List_Staff_Info { get; set; }
        [XmlElement("SubTransDetail", IsNullable = true)]
        public List<SubTransDetail> List_SubTransDetail { get; set; }
        [XmlElement("Sys_Info", IsNullable = true)]
        public List<Sys_Info> List_Sys_Info { get; set; }
        [XmlElement("SysAccount_Info", IsNullable = true)]
        public List<SysAccount_Info> List_SysAccount_Info { get; set; }
        [XmlElement("SysGlobalParameter", IsNullable = true)]
        public List<SysGlobalParameter> List_SysGlobalParameter { get; set; }
        [XmlElement("SysRole_Info", IsNullable = true)]
        public List<SysRole_Info> List_SysRole_Info { get; set; }
        [XmlElement("SysShop_Info", IsNullable = true)]
        public List<SysShop_Info> List_SysShop_Info { get; set; }
        [XmlElement("SysShopType_Info", IsNullable = true)]
        public List<SysShopType_Info> List_SysShopType_Info { get; set; }
        [XmlElement("SysUser_Info", IsNullable = true)]
        public List<SysUser_Info> List_SysUser_Info { get; set; }
        [XmlElement("SysUserInRole", IsNullable = true)]
        public List<SysUserInRole> List_SysUserInRole { get; set; }
        [XmlElement("TransDetail", IsNullable = true)]
        public List<TransDetail> List_TransDetail { get; set; }
        //前台菜单
        [XmlElement("FrontMenu_Info", IsNullable = true)]
        public List<FrontMenu_Info> List_FrontMenu_Info { get; set; }
        //前台权限表
        [XmlElement("FrontRoleAuthCtrl", IsNullable = true)]
        public List<FrontRoleAuthCtrl> List_FrontRoleAuthCtrl { get; set; }
        //客户端验证管理
        [XmlElement("ShopCashClient", IsNullable = true)]
        public List<ShopCashClient> List_ShopCashClient { get; set; }
        /// <summary>
        /// XmlIgnore keeps this array out of the XML, and XmlSerializer skips static fields anyway.
        /// It gives callers all the row types of this class as one set.
        /// </summary>
        [XmlIgnore]
        public static Type[] types = { typeof(Area), typeof(Shop_ComInfo), typeof(LogisticsDetail), typeof(Staff_Info), typeof(SubTransDetail), typeof(Sys_Info), typeof(SysAccount_Info), 
                                      typeof(SysGlobalParameter), typeof(SysRole_Info), typeof(SysShop_Info), typeof(SysShopType_Info), typeof(SysUser_Info), typeof(SysUserInRole), typeof(TransDetail)
                                     , typeof(FrontMenu_Info), typeof(FrontRoleAuthCtrl), typeof(ShopCashClient) };

        /// <summary>
        /// Empty lists, not null ones, let rows be added right away, and an instance with no rows
        /// serializes as a bare root element.
        /// </summary>
        public AllTableInfo()
        {
            List_Area = new List<Area>();
            List_Shop_ComInfo = new List<Shop_ComInfo>();
            List_LogisticsDetail = new List<LogisticsDetail>();
            List_Staff_Info = new List<Staff_Info>();
            List_SubTransDetail = new List<SubTransDetail>();
            List_Sys_Info = new List<Sys_Info>();
            List_SysAccount_Info = new List<SysAccount_Info>();
            List_SysGlobalParameter = new List<SysGlobalParameter>();
            List_SysRole_Info = new List<SysRole_Info>();
            List_SysShop_Info = new List<SysShop_Info>();
            List_SysShopType_Info = new List<SysShopType_Info>();
            List_SysUser_Info = new List<SysUser_Info>();
            List_SysUserInRole = new List<SysUserInRole>();
            List_TransDetail = new List<TransDetail>();
            List_FrontMenu_Info = new List<FrontMenu_Info>();
            List_FrontRoleAuthCtrl = new List<FrontRoleAuthCtrl>();
            List_ShopCashClient = new List<ShopCashClient>();
        }
    }
}
