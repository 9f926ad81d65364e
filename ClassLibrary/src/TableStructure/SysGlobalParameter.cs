/*
 * Row class of the SysGlobalParameter table (RetailSysClientDB). Properties are the columns in Field1..Field6 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 全局参数(账户级)
    /// </summary>
    public class SysGlobalParameter
    {
        /// <summary>
        /// ParID and AccountID together form the key; all six columns are strings and are written
        /// quoted.
        /// </summary>
        public string ParID { get; set; }
        public string AccountID { get; set; }
        public string ParName { get; set; }
        public string ParValue { get; set; }
        public string ParDesc { get; set; }
        public string IsUse { get; set; }

        /// <summary>
        /// Excluded from JSON, as are the Field members, so a serialized parameter carries only its
        /// six column values.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// Field initializers run before the constructor body, so these are set when GetTableInfo
        /// reads them through GetList_Table_Field.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("ParID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("AccountID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("ParName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("ParValue", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("ParDesc", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("IsUse", "VARCHAR(128)", "NULL");

        /// <summary>
        /// Running GetTableInfo here means TableInfo is never null on a new instance; calling it
        /// again replaces TableInfo but reuses the same TableField objects.
        /// </summary>
        public SysGlobalParameter()
        {
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            TableInfo = new TableInfo();
            TableInfo.TableName = "SysGlobalParameter";
            // The composite key is one comma-separated string of column names, ParID then
            // AccountID. The same pair of values identifies a row.
            TableInfo.PrimaryKey = "ParID, AccountID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // Null properties come out as '' instead of SQL NULL. For example, ParValue null and
            // ParDesc a'b give ..., '', 'a''b', ...
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}'"
                , EscapeSqlText(this.ParID), EscapeSqlText(this.AccountID), EscapeSqlText(this.ParName), EscapeSqlText(this.ParValue)
                , EscapeSqlText(this.ParDesc), EscapeSqlText(this.IsUse));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Each single quote is doubled so it cannot close the literal early, and null becomes
            // an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // A fresh list is built on each call, but it holds shared TableField instances, and
            // its order must stay aligned with GetAllValues.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6
            };
        }
    }
}
