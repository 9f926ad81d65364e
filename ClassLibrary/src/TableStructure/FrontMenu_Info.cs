/*
 * Row class of the FrontMenu_Info table (RetailSysClientDB). Properties are the columns in Field1..Field4 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 前台菜单
    /// </summary>
    public class FrontMenu_Info
    {
        /// <summary>
        /// MenuID is the primary key column named in GetTableInfo and the only field declared NOT
        /// NULL.
        /// </summary>
        public string MenuID { get; set; }
        public string MenuName { get; set; }
        public string ReMark { get; set; }
        /// <summary>
        /// IsUse is held and stored as text (VARCHAR(128)), so it is quoted in GetAllValues like
        /// every other column here.
        /// </summary>
        public string IsUse { get; set; }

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
        public TableField Field1 = new TableField("MenuID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("MenuName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("ReMark", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("IsUse", "VARCHAR(128)", "NULL");

        public FrontMenu_Info()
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
            TableInfo.TableName = "FrontMenu_Info";
            TableInfo.PrimaryKey = "MenuID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // All four columns are quoted text; for example MenuName Boss's with a null ReMark
            // gives 'Boss''s' and '' in the second and third positions.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}'"
                , EscapeSqlText(this.MenuID), EscapeSqlText(this.MenuName), EscapeSqlText(this.ReMark), EscapeSqlText(this.IsUse));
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
