/*
 * Row class of the PrtWareValue table (ClientCapDB). Properties are the columns in Field1..Field10 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.CapTable
{
    /// <summary>
    /// 打印软件取值
    /// </summary>
    public class PrtWareValue
    {
        /// <summary>
        /// Property names are lower-case to match the column names exactly, as given in Field2 to
        /// Field10.
        /// </summary>
        public string ID { get; set; }
        public string propertyValue { get; set; }
        public string code { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// sort is a string column, so GetAllValues quotes it even when it holds digits, for
        /// example '10'.
        /// </summary>
        public string sort { get; set; }
        public string createTime { get; set; }
        public string updateTime { get; set; }
        public string systemVersion { get; set; }
        public string enabled { get; set; }
        public string pid { get; set; }

        /// <summary>
        /// Built in the constructor and replaced by each GetTableInfo call. JsonIgnore excludes it
        /// and every Field from JSON.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// ID is the only NOT NULL column and is the primary key; all ten columns are VARCHAR(128).
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("ID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("propertyValue", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("code", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("remark", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("sort", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("createTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("updateTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("systemVersion", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("enabled", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("pid", "VARCHAR(128)", "NULL");

        /// <summary>
        /// TableInfo is ready on every instance, including ones Json.NET deserializes through this
        /// constructor.
        /// </summary>
        public PrtWareValue()
        {
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            // Creates a new TableInfo on each call; its Fields list reuses this row's TableField
            // objects.
            TableInfo = new TableInfo();
            TableInfo.TableName = "PrtWareValue";
            TableInfo.PrimaryKey = "ID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // All ten values are quoted in property order. For example, remark set to a'b gives
            // 'a''b', and a null pid gives ''. Null is never written as SQL NULL.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}'"
                , EscapeSqlText(this.ID), EscapeSqlText(this.propertyValue), EscapeSqlText(this.code), EscapeSqlText(this.remark)
                , EscapeSqlText(this.sort), EscapeSqlText(this.createTime), EscapeSqlText(this.updateTime), EscapeSqlText(this.systemVersion)
                , EscapeSqlText(this.enabled), EscapeSqlText(this.pid));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Each single quote is doubled so the value stays inside its literal.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // This list must keep the same order as GetAllValues. It is new on each call, but its
            // elements are shared.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10
            };
        }
    }
}
