/*
 * Row class of the CommodityCat table (RetailSysClientDB). Properties are the columns in Field1..Field12 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 商品分类
    /// </summary>
    public class CommodityCat
    {
        /// <summary>
        /// id is the primary key column named in GetTableInfo and the only field declared NOT NULL.
        /// </summary>
        public string id { get; set; }
        public string parentId { get; set; }
        public string name { get; set; }
        /// <summary>
        /// status, sortOrder, isParent and frequency are INT(11) columns, written unquoted at
        /// placeholders {3}, {4}, {5} and {11}, so unset values are stored as 0.
        /// </summary>
        public int status { get; set; }
        public int sortOrder { get; set; }
        public int isParent { get; set; }
        public string icon { get; set; }
        public string remark { get; set; }
        public string createTime { get; set; }
        public string updateTime { get; set; }
        public string accountID { get; set; }
        public int frequency { get; set; }

        /// <summary>
        /// Skipped by Newtonsoft serialization together with the FieldN members, so serialized rows
        /// carry only the twelve column properties.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// The order of these twelve fields must match the argument order in GetAllValues and the
        /// list in GetList_Table_Field, or values are written under the wrong column names.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("id", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("parentId", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("name", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("status", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("sortOrder", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("isParent", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("icon", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("remark", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("createTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("updateTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field11 = new TableField("accountID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field12 = new TableField("frequency", "INT(11)", "NULL");

        public CommodityCat()
        {
            // Field initializers have already run here, so GetTableInfo finds Field1..Field12 set
            // and every new instance starts with TableInfo filled in.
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
            TableInfo.TableName = "CommodityCat";
            TableInfo.PrimaryKey = "id";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // Example: id c1, parentId 0, name Kid's, status 1, sortOrder 2, isParent 0 begin the
            // list as 'c1', '0', 'Kid''s', 1, 2, 0 and it ends with frequency as a bare number
            // such as 5.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', {3}, {4}, {5}, '{6}', '{7}', '{8}', '{9}', '{10}', {11}"
                , EscapeSqlText(this.id), EscapeSqlText(this.parentId), EscapeSqlText(this.name), this.status
                , this.sortOrder, this.isParent, EscapeSqlText(this.icon), EscapeSqlText(this.remark)
                , EscapeSqlText(this.createTime), EscapeSqlText(this.updateTime), EscapeSqlText(this.accountID), this.frequency);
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
            // Builds a new list on every call, in column order Field1 through Field12.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10,
                Field11, Field12
            };
        }
    }
}
