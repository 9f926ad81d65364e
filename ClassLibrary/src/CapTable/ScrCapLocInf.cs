/*
 * Row class of the ScrCapLocInf table (ClientCapDB). Properties are the columns in Field1..Field9 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.CapTable
{
    /// <summary>
    /// 屏幕抓取控件位置
    /// </summary>
    public class ScrCapLocInf
    {
        /// <summary>
        /// Seven string columns followed by two int columns, Hierarchy and SeqNO.
        /// </summary>
        public string ID { get; set; }
        public string AccountID { get; set; }
        public string ShopID { get; set; }
        public string ClientID { get; set; }
        public string ControlID { get; set; }
        public string ClassName { get; set; }
        public string WindowName { get; set; }
        /// <summary>
        /// Hierarchy and SeqNO are ints, so unset values render as 0.
        /// </summary>
        public int Hierarchy { get; set; }
        public int SeqNO { get; set; }

        /// <summary>
        /// Set by the constructor and rebuilt by GetTableInfo. JsonIgnore keeps it and the Field
        /// members out of JSON.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// ID is the only NOT NULL column and serves as the primary key.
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
        public TableField Field5 = new TableField("ControlID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("ClassName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("WindowName", "VARCHAR(128)", "NULL");

        /// <summary>
        /// Field8 and Field9 are INT(11), matching the unquoted {7} and {8} in GetAllValues.
        /// </summary>
        [JsonIgnore]
        public TableField Field8 = new TableField("Hierarchy", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("SeqNO", "INT(11)", "NULL");

        /// <summary>
        /// Gives every instance, including Json.NET-created ones, its TableInfo.
        /// </summary>
        public ScrCapLocInf()
        {
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            // Builds a new TableInfo on each call over this row's TableField objects.
            TableInfo = new TableInfo();
            TableInfo.TableName = "ScrCapLocInf";
            TableInfo.PrimaryKey = "ID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // The last two placeholders have no quotes. InvariantCulture formats the ints
            // culture-neutrally. For example, Hierarchy 2 and SeqNO 5 end the list as , 2, 5,
            // while a null WindowName renders as ''.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', {7}, {8}"
                , EscapeSqlText(this.ID), EscapeSqlText(this.AccountID), EscapeSqlText(this.ShopID), EscapeSqlText(this.ClientID)
                , EscapeSqlText(this.ControlID), EscapeSqlText(this.ClassName), EscapeSqlText(this.WindowName), this.Hierarchy
                , this.SeqNO);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubles single quotes; null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // Nine entries in GetAllValues order, in a new list on each call.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9
            };
        }
    }
}
