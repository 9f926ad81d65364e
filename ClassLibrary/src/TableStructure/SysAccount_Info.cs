/*
 * Row class of the SysAccount_Info table (RetailSysClientDB). Properties are the columns in Field1..Field5 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 系统账户信息
    /// </summary>
    public class SysAccount_Info
    {
        /// <summary>
        /// All five columns are strings, so GetAllValues puts quotes around every value it writes.
        /// </summary>
        public string AccountID { get; set; }
        public string Email { get; set; }
        public string PhoneNO { get; set; }
        public string OwnerName { get; set; }
        public string IsDelete { get; set; }

        /// <summary>
        /// JsonIgnore here and on each Field member leaves only the five column properties in
        /// serialized JSON; the constructor fills this property.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// Field initializers run before the constructor body, so Field1..Field5 are already set
        /// when the constructor calls GetTableInfo.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("AccountID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("Email", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("PhoneNO", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("OwnerName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("IsDelete", "VARCHAR(128)", "NULL");

        /// <summary>
        /// Every new instance gets TableInfo through this call; a later call swaps in a fresh
        /// TableInfo whose list still holds the same TableField objects.
        /// </summary>
        public SysAccount_Info()
        {
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            TableInfo = new TableInfo();
            TableInfo.TableName = "SysAccount_Info";
            TableInfo.PrimaryKey = "AccountID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // A null property becomes '' rather than SQL NULL. For example, Email null and
            // OwnerName it's give ..., '', '', 'it''s', ...
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', '{4}'"
                , EscapeSqlText(this.AccountID), EscapeSqlText(this.Email), EscapeSqlText(this.PhoneNO), EscapeSqlText(this.OwnerName)
                , EscapeSqlText(this.IsDelete));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubling each single quote keeps the value inside its quotes, so it's becomes it''s;
            // null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // Each call builds a new list that holds the same TableField instances, and its order
            // must match the value order in GetAllValues.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5
            };
        }
    }
}
