/*
 * Row class of the PayChannelInfo table (RetailSysClientDB). Properties are the columns in Field1..Field11 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 支付渠道
    /// </summary>
    public class PayChannelInfo
    {
        /// <summary>
        /// id is the primary key that GetTableInfo sets. Field1 declares it NOT NULL, but
        /// GetAllValues turns a null id into '' and never into SQL NULL.
        /// </summary>
        public string id { get; set; }
        public string payChanelFlag { get; set; }
        /// <summary>
        /// isSys, ifMicroPay and ifBarPay map to the INT(11) columns Field3, Field7 and Field8.
        /// GetAllValues writes them without quotes, and an unset value writes as 0.
        /// </summary>
        public int isSys { get; set; }
        public string payChanelName { get; set; }
        public string payChanelDesc { get; set; }
        public string payChanelOwn { get; set; }
        public int ifMicroPay { get; set; }
        public int ifBarPay { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string merPayFlag { get; set; }

        /// <summary>
        /// JsonIgnore keeps TableInfo and the Field1..Field11 schema objects out of JSON, so
        /// serialized output carries only the eleven column properties.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// Each TableField holds a column name, a SQL type and a nullability. The order
        /// Field1..Field11 sets the column order of GetList_Table_Field, and it must match the
        /// argument order in GetAllValues.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("id", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("payChanelFlag", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("isSys", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("payChanelName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("payChanelDesc", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("payChanelOwn", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("ifMicroPay", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("ifBarPay", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("name", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("code", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field11 = new TableField("merPayFlag", "VARCHAR(128)", "NULL");

        public PayChannelInfo()
        {
            // Field initializers run before this body, so Field1..Field11 already exist when
            // GetTableInfo builds the list. This also means TableInfo is never null after
            // construction.
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            // Each call replaces TableInfo with a new object and a new list, but the list holds
            // the same TableField instances, so editing a field object is seen through every
            // TableInfo built from this row.
            TableInfo = new TableInfo();
            TableInfo.TableName = "PayChannelInfo";
            TableInfo.PrimaryKey = "id";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // Text values are quoted and escaped, and the integer slots {2}, {6} and {7} are not.
            // For example, payChanelName O'Pay with isSys 1 gives 'O''Pay' in slot 3 and 1 in slot
            // 2. A new column needs a placeholder, an argument and a TableField, all in the same
            // position.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', {2}, '{3}', '{4}', '{5}', {6}, {7}, '{8}', '{9}', '{10}'"
                , EscapeSqlText(this.id), EscapeSqlText(this.payChanelFlag), this.isSys, EscapeSqlText(this.payChanelName)
                , EscapeSqlText(this.payChanelDesc), EscapeSqlText(this.payChanelOwn), this.ifMicroPay, this.ifBarPay
                , EscapeSqlText(this.name), EscapeSqlText(this.code), EscapeSqlText(this.merPayFlag));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // A null value becomes an empty string, which the caller wraps as ''. Only single
            // quotes are doubled; other characters pass through unchanged.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // Returns a new list on each call. Its order is the column order that GetAllValues
            // follows.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10,
                Field11
            };
        }
    }
}
