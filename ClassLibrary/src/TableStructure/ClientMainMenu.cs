/*
 * Row class of the ClientMainMenu table (RetailSysClientDB). Properties are the columns in Field1..Field10 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 客户端主菜单
    /// </summary>
    public class ClientMainMenu
    {
        /// <summary>
        /// id is the primary key column named in GetTableInfo and the only field declared NOT NULL.
        /// </summary>
        public string id { get; set; }
        public string accountId { get; set; }
        public string menuCode { get; set; }
        public string menuName { get; set; }
        /// <summary>
        /// sortNumber is the only non-text column (INT(11)) and is written unquoted at placeholder
        /// {4}, so an unset value is stored as 0, never as NULL.
        /// </summary>
        public int sortNumber { get; set; }
        public string createTime { get; set; }
        public string updateTime { get; set; }
        public string comment { get; set; }
        public string creator { get; set; }
        public string lastModifiedBy { get; set; }

        /// <summary>
        /// Skipped by Newtonsoft serialization together with the FieldN members, so serialized rows
        /// carry only the ten column properties.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// The order of these ten fields must match the argument order in GetAllValues and the list
        /// in GetList_Table_Field, or values are written under the wrong column names.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("id", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("accountId", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("menuCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("menuName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("sortNumber", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("createTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("updateTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("comment", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("creator", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("lastModifiedBy", "VARCHAR(128)", "NULL");

        public ClientMainMenu()
        {
            // Field initializers have already run here, so GetTableInfo finds Field1..Field10 set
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
            TableInfo.TableName = "ClientMainMenu";
            TableInfo.PrimaryKey = "id";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // Example: id m1, accountId null, menuCode 01, menuName Sale's and sortNumber 3 begin
            // the list as 'm1', '', '01', 'Sale''s', 3 and continue with the five quoted text
            // columns.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', {4}, '{5}', '{6}', '{7}', '{8}', '{9}'"
                , EscapeSqlText(this.id), EscapeSqlText(this.accountId), EscapeSqlText(this.menuCode), EscapeSqlText(this.menuName)
                , this.sortNumber, EscapeSqlText(this.createTime), EscapeSqlText(this.updateTime), EscapeSqlText(this.comment)
                , EscapeSqlText(this.creator), EscapeSqlText(this.lastModifiedBy));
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
            // Builds a new list on every call, in column order Field1 through Field10.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10
            };
        }
    }
}
