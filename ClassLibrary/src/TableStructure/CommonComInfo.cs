/*
 * Row class of the CommonComInfo table (RetailSysClientDB). Properties are the columns in Field1..Field6 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 常用商品
    /// </summary>
    public class CommonComInfo
    {
        /// <summary>
        /// id is the primary key column named in GetTableInfo and the only field declared NOT NULL.
        /// </summary>
        public string id { get; set; }
        public string comCode { get; set; }
        public string comName { get; set; }
        public string cid { get; set; }
        /// <summary>
        /// frequency is the only INT(11) column and is written unquoted at placeholder {4}, so an
        /// unset value is stored as 0.
        /// </summary>
        public int frequency { get; set; }
        public string accountID { get; set; }

        /// <summary>
        /// Skipped by Newtonsoft serialization together with the FieldN members, so serialized rows
        /// carry only the six column properties.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// The order of these six fields must match the argument order in GetAllValues and the list
        /// in GetList_Table_Field.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("id", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("comCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("comName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("cid", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("frequency", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("accountID", "VARCHAR(128)", "NULL");

        public CommonComInfo()
        {
            // Field initializers have already run here, so GetTableInfo finds all six fields set
            // and the new instance starts with TableInfo filled in.
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            // Each call replaces TableInfo with a fresh object instead of updating the previous
            // one.
            TableInfo = new TableInfo();
            TableInfo.TableName = "CommonComInfo";
            TableInfo.PrimaryKey = "id";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // Example: id k1, comCode 690, comName Tea's, cid null, frequency 7, accountID a1
            // renders as 'k1', '690', 'Tea''s', '', 7, 'a1'.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', {4}, '{5}'"
                , EscapeSqlText(this.id), EscapeSqlText(this.comCode), EscapeSqlText(this.comName), EscapeSqlText(this.cid)
                , this.frequency, EscapeSqlText(this.accountID));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // A null property becomes an empty string, so the column receives '' rather than SQL
            // NULL; each single quote is doubled.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // Builds a new list on every call, in column order Field1 through Field6.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6
            };
        }
    }
}
