/*
 * Row class of the ChgShiftRecord table (RetailSysClientDB). Properties are the columns in Field1..Field11 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 交接班上传记录
    /// </summary>
    public class ChgShiftRecord
    {
        /// <summary>
        /// ID is the primary key column named in GetTableInfo and the only field declared NOT NULL,
        /// yet GetAllValues still turns a null ID into an empty quoted string.
        /// </summary>
        public string ID { get; set; }
        public string AccountID { get; set; }
        public string ShopID { get; set; }
        public string ClientID { get; set; }
        public string ChgState { get; set; }
        public string UploadTime { get; set; }
        /// <summary>
        /// ChgData maps to a TEXT column rather than VARCHAR(128), so it is the one column here
        /// whose declared type has no 128-character bound.
        /// </summary>
        public string ChgData { get; set; }
        public string CreateBy { get; set; }
        public string CreateTime { get; set; }
        public string LastEditBy { get; set; }
        public string LastEditTime { get; set; }

        /// <summary>
        /// Like the FieldN members it is skipped by Newtonsoft serialization, so serialized rows
        /// carry only the eleven column properties and not the schema metadata.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// Each TableField holds column name, SQL type and nullability; this order must match both
        /// the argument order in GetAllValues and the list in GetList_Table_Field, or values land
        /// in the wrong columns.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("ID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("AccountID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("ShopID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("ClientID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("ChgState", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("UploadTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("ChgData", "TEXT", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("CreateBy", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("CreateTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("LastEditBy", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field11 = new TableField("LastEditTime", "VARCHAR(128)", "NULL");

        public ChgShiftRecord()
        {
            // Field initializers run before this body, so Field1..Field11 already exist when
            // GetTableInfo builds the field list, and a new instance always has TableInfo set.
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
            TableInfo.TableName = "ChgShiftRecord";
            TableInfo.PrimaryKey = "ID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // All eleven columns are text, so every placeholder is quoted; for example ChgState
            // O'K renders as 'O''K'.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}'"
                , EscapeSqlText(this.ID), EscapeSqlText(this.AccountID), EscapeSqlText(this.ShopID), EscapeSqlText(this.ClientID)
                , EscapeSqlText(this.ChgState), EscapeSqlText(this.UploadTime), EscapeSqlText(this.ChgData), EscapeSqlText(this.CreateBy)
                , EscapeSqlText(this.CreateTime), EscapeSqlText(this.LastEditBy), EscapeSqlText(this.LastEditTime));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // A null property becomes an empty string, so the column receives '' rather than SQL
            // NULL; each single quote is doubled, so it's becomes it''s.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // Builds a new list on every call, in column order Field1 through Field11.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10,
                Field11
            };
        }
    }
}
