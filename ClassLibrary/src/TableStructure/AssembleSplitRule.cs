/*
 * Row class of the AssembleSplitRule table (RetailSysClientDB). Properties are the columns in Field1..Field5 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 拆装分规则
    /// </summary>
    public class AssembleSplitRule
    {
        /// <summary>
        /// Property order matches the Field1 to Field5 order and the value order in GetAllValues,
        /// so a new column has to be added in all three places to keep them aligned.
        /// </summary>
        public string id { get; set; }
        public string accountId { get; set; }
        public string bigComCode { get; set; }
        public int number { get; set; }
        public string smallComCode { get; set; }

        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// The column definitions are public fields marked JsonIgnore, so they are left out of the
        /// JSON of a rule; each instance builds its own TableField objects.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("id", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("accountId", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("bigComCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("number", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("smallComCode", "VARCHAR(128)", "NULL");

        public AssembleSplitRule()
        {
            // Built in the constructor, so TableInfo is set on every new row object before it is
            // used.
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            // Each call replaces TableInfo with a new object and a new field list; id is the only
            // NOT NULL column because it is the primary key.
            TableInfo = new TableInfo();
            TableInfo.TableName = "AssembleSplitRule";
            TableInfo.PrimaryKey = "id";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // Text values are quoted with each ' doubled, null text becomes '' rather than SQL
            // NULL, and number is written unquoted in invariant culture. For example id "r1",
            // accountId null, bigComCode "B", number 10, smallComCode "S" gives 'r1', '', 'B', 10,
            // 'S'.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', {3}, '{4}'"
                , EscapeSqlText(this.id), EscapeSqlText(this.accountId), EscapeSqlText(this.bigComCode), this.number
                , EscapeSqlText(this.smallComCode));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // A single quote is doubled so the value cannot close the quoted SQL string early:
            // "a'b" becomes "a''b".
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // The list order is the column order that GetAllValues must follow.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5
            };
        }
    }
}
