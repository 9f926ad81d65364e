/*
 * Row class of the SysShop_Info table (RetailSysClientDB). Properties are the columns in Field1..Field14 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 店铺信息
    /// </summary>
    public class SysShop_Info
    {
        /// <summary>
        /// The first twelve columns are strings and are written quoted; only ShopTypeID and
        /// OperationArea are numeric.
        /// </summary>
        public string ShopID { get; set; }
        public string AccountID { get; set; }
        public string ShopName { get; set; }
        public string AreaID { get; set; }
        public string Contact1 { get; set; }
        public string Phone1 { get; set; }
        public string Contact2 { get; set; }
        public string Phone2 { get; set; }
        public string ShopAddress { get; set; }
        public string TobaccoPermitID { get; set; }
        public string TPCategory { get; set; }
        public string ShopBizNum { get; set; }
        /// <summary>
        /// An int cannot be null, so an unset value is written as 0 even though Field13 allows
        /// NULL.
        /// </summary>
        public int ShopTypeID { get; set; }
        /// <summary>
        /// A double is formatted with the invariant culture in GetAllValues, so 12.5 is written as
        /// 12.5 in every locale.
        /// </summary>
        public double OperationArea { get; set; }

        /// <summary>
        /// Excluded from JSON along with every Field member, so a serialized shop holds only its
        /// fourteen column properties.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// Field initializers run before the constructor body, so all fourteen are set when
        /// GetTableInfo reads them.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("ShopID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("AccountID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("ShopName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("AreaID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("Contact1", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("Phone1", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("Contact2", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("Phone2", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("ShopAddress", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("TobaccoPermitID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field11 = new TableField("TPCategory", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field12 = new TableField("ShopBizNum", "VARCHAR(128)", "NULL");

        /// <summary>
        /// This column is typed INT(11) to match the int property, and its value is written without
        /// quotes.
        /// </summary>
        [JsonIgnore]
        public TableField Field13 = new TableField("ShopTypeID", "INT(11)", "NULL");

        /// <summary>
        /// This column is typed DOUBLE to match the double property, and its value is written
        /// without quotes.
        /// </summary>
        [JsonIgnore]
        public TableField Field14 = new TableField("OperationArea", "DOUBLE", "NULL");

        /// <summary>
        /// Each new instance gets its TableInfo here; a later GetTableInfo call replaces it but
        /// reuses the same TableField objects.
        /// </summary>
        public SysShop_Info()
        {
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            TableInfo = new TableInfo();
            TableInfo.TableName = "SysShop_Info";
            // ShopID and AccountID are joined into one comma-separated key string, in column
            // order.
            TableInfo.PrimaryKey = "ShopID, AccountID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // Placeholders {12} and {13} carry no quotes, so numbers reach SQL as numbers.
            // InvariantCulture keeps the decimal point, so OperationArea 12.5 is not written as
            // 12,5, which would split into two values. For example, ShopTypeID 3 and ShopName A'B
            // give ..., 'A''B', ..., 3, 12.5.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', {12}, {13}"
                , EscapeSqlText(this.ShopID), EscapeSqlText(this.AccountID), EscapeSqlText(this.ShopName), EscapeSqlText(this.AreaID)
                , EscapeSqlText(this.Contact1), EscapeSqlText(this.Phone1), EscapeSqlText(this.Contact2), EscapeSqlText(this.Phone2)
                , EscapeSqlText(this.ShopAddress), EscapeSqlText(this.TobaccoPermitID), EscapeSqlText(this.TPCategory), EscapeSqlText(this.ShopBizNum)
                , this.ShopTypeID, this.OperationArea);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubling single quotes keeps text such as A'B inside its literal, and null becomes
            // an empty string, so unset text columns are written as ''.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // The list order must match the placeholder order in GetAllValues. It is a new list on
            // each call, built from shared TableField instances.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10,
                Field11, Field12, Field13, Field14
            };
        }
    }
}
