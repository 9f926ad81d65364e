/*
 * Row class of the ShopCashClient table (RetailSysClientDB). Properties are the columns in Field1..Field6 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 店铺收银客户端
    /// </summary>
    public class ShopCashClient
    {
        /// <summary>
        /// ClientID is the primary key and is NOT NULL in Field1. If it is null, GetAllValues still
        /// writes '' for it.
        /// </summary>
        public string ClientID { get; set; }
        public string AccountID { get; set; }
        public string ClientCode { get; set; }
        public string ClientName { get; set; }
        public string ReMark { get; set; }
        /// <summary>
        /// IsBind is stored as VARCHAR(128) text, like every column of this table, so GetAllValues
        /// quotes all six values.
        /// </summary>
        public string IsBind { get; set; }

        /// <summary>
        /// JsonIgnore keeps this schema object and Field1..Field6 out of JSON, so only the six
        /// column properties are serialized.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// The TableField entries, in order Field1..Field6, give column name, type and nullability.
        /// Their order must match the order of the GetAllValues arguments.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("ClientID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("AccountID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("ClientCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("ClientName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("ReMark", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("IsBind", "VARCHAR(128)", "NULL");

        public ShopCashClient()
        {
            // The fields are already initialized by the time this runs, so TableInfo is ready as
            // soon as the object exists.
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            // Builds a new TableInfo on each call and stores it in the property, replacing any
            // earlier one. The TableField objects in it are this row's own field instances.
            TableInfo = new TableInfo();
            TableInfo.TableName = "ShopCashClient";
            TableInfo.PrimaryKey = "ClientID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // All six slots are quoted. For example, ClientName Joe's and a null ReMark give
            // 'Joe''s' and ''.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}'"
                , EscapeSqlText(this.ClientID), EscapeSqlText(this.AccountID), EscapeSqlText(this.ClientCode), EscapeSqlText(this.ClientName)
                , EscapeSqlText(this.ReMark), EscapeSqlText(this.IsBind));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Null becomes an empty string, and each single quote becomes two, so a quote inside
            // the value cannot close the surrounding literal.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // Returns a new list on each call, in column order Field1..Field6.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6
            };
        }
    }
}
