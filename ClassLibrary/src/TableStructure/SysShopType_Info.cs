/*
 * Row class of the SysShopType_Info table (RetailSysClientDB). Properties are the columns in Field1..Field2 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 店铺类型
    /// </summary>
    public class SysShopType_Info
    {
        public int ShopTypeID { get; set; }
        public string ShopTypeName { get; set; }

        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        [JsonIgnore]
        public TableField Field1 = new TableField("ShopTypeID", "INT(11)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("ShopTypeName", "VARCHAR(128)", "NULL");

        public SysShopType_Info()
        {
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            TableInfo = new TableInfo();
            TableInfo.TableName = "SysShopType_Info";
            TableInfo.PrimaryKey = "ShopTypeID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}, '{1}'"
                , this.ShopTypeID, EscapeSqlText(this.ShopTypeName));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            return new List<TableField>() {
                Field1, Field2
            };
        }
    }
}
