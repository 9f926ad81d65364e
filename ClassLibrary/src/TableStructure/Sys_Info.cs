/*
 * Row class of the Sys_Info table (RetailSysClientDB). Properties are the columns in Field1..Field6 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 系统信息
    /// </summary>
    public class Sys_Info
    {
        /// <summary>
        /// SysInfoID alone is the key; every column, including CreateTime, is a string and is
        /// written quoted.
        /// </summary>
        public string SysInfoID { get; set; }
        public string SysName { get; set; }
        public string SysVersion { get; set; }
        public string SysDomainName { get; set; }
        public string SysDeveloper { get; set; }
        public string CreateTime { get; set; }

        /// <summary>
        /// Excluded from JSON along with every Field member, so serialized rows contain only the
        /// six column properties.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// Field initializers run before the constructor body, so these are set when GetTableInfo
        /// builds its field list.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("SysInfoID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("SysName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("SysVersion", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("SysDomainName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("SysDeveloper", "VARCHAR(128)", "NULL");

        /// <summary>
        /// CreateTime is stored as VARCHAR text rather than a date type, so its string is written
        /// exactly as held, only escaped.
        /// </summary>
        [JsonIgnore]
        public TableField Field6 = new TableField("CreateTime", "VARCHAR(128)", "NULL");

        /// <summary>
        /// TableInfo is set for every new instance here; another GetTableInfo call replaces it with
        /// a new object around the same fields.
        /// </summary>
        public Sys_Info()
        {
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            TableInfo = new TableInfo();
            TableInfo.TableName = "Sys_Info";
            // This is a single-column key, so one SysInfoID identifies a row.
            TableInfo.PrimaryKey = "SysInfoID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // Null properties become '' rather than SQL NULL. For example, SysVersion null and
            // SysName a'b give 'x', 'a''b', '', ... when SysInfoID is x.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}'"
                , EscapeSqlText(this.SysInfoID), EscapeSqlText(this.SysName), EscapeSqlText(this.SysVersion), EscapeSqlText(this.SysDomainName)
                , EscapeSqlText(this.SysDeveloper), EscapeSqlText(this.CreateTime));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubling single quotes keeps embedded quotes inside the literal, and null maps to an
            // empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // A fresh list is built on each call, but it holds shared TableField instances, in the
            // same order GetAllValues uses.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6
            };
        }
    }
}
