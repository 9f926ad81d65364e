/*
 * Row class of the HotKeyTable table (RetailSysClientDB). Properties are the columns in Field1..Field4 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 热键备忘录
    /// </summary>
    public class HotKeyTable
    {
        /// <summary>
        /// KeyName is the primary key column named in GetTableInfo and the only field declared NOT
        /// NULL.
        /// </summary>
        public string KeyName { get; set; }
        public string KeyValue { get; set; }
        public string KeyType { get; set; }
        public string KeyDesc { get; set; }

        /// <summary>
        /// Skipped by Newtonsoft serialization together with the FieldN members, so serialized rows
        /// carry only the four column properties.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// The order of these four fields must match the argument order in GetAllValues and the
        /// list in GetList_Table_Field.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("KeyName", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("KeyValue", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("KeyType", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("KeyDesc", "VARCHAR(128)", "NULL");

        public HotKeyTable()
        {
            // Field initializers have already run here, so GetTableInfo finds all four fields set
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
            TableInfo.TableName = "HotKeyTable";
            TableInfo.PrimaryKey = "KeyName";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // All four columns are quoted text; for example KeyName F1 with KeyValue null renders
            // as 'F1', '' followed by KeyType and KeyDesc.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}'"
                , EscapeSqlText(this.KeyName), EscapeSqlText(this.KeyValue), EscapeSqlText(this.KeyType), EscapeSqlText(this.KeyDesc));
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
            // Builds a new list on every call, in column order Field1 through Field4.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4
            };
        }
    }
}
