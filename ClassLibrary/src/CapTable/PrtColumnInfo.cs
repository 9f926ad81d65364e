/*
 * Row class of the PrtColumnInfo table (ClientCapDB). Properties are the columns in Field1..Field15 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.CapTable
{
    /// <summary>
    /// 打印列信息
    /// </summary>
    public class PrtColumnInfo
    {
        /// <summary>
        /// All columns are strings except ColSeqNO, which GetAllValues writes as a bare number.
        /// </summary>
        public string ID { get; set; }
        public string AccountID { get; set; }
        public string ShopID { get; set; }
        public string ClientID { get; set; }
        public string PrtID { get; set; }
        public string ColName { get; set; }
        /// <summary>
        /// An int, so a row whose ColSeqNO was never set renders as 0, not NULL.
        /// </summary>
        public int ColSeqNO { get; set; }
        public string IfPrt { get; set; }
        public string CreateBy { get; set; }
        public string CreateTime { get; set; }
        public string LstEditBy { get; set; }
        public string LstEditTime { get; set; }
        public string Edition { get; set; }
        public string VersionNo { get; set; }
        public string ColCode { get; set; }

        /// <summary>
        /// Set by the constructor and rebuilt by GetTableInfo; JsonIgnore keeps it and the Field
        /// members out of JSON.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// ID is the only NOT NULL column and the key named in GetTableInfo.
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
        public TableField Field5 = new TableField("PrtID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("ColName", "VARCHAR(128)", "NULL");

        /// <summary>
        /// INT(11) is the one numeric column; it lines up with the unquoted {6} in GetAllValues.
        /// </summary>
        [JsonIgnore]
        public TableField Field7 = new TableField("ColSeqNO", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("IfPrt", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("CreateBy", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("CreateTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field11 = new TableField("LstEditBy", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field12 = new TableField("LstEditTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field13 = new TableField("Edition", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field14 = new TableField("VersionNo", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field15 = new TableField("ColCode", "VARCHAR(128)", "NULL");

        /// <summary>
        /// Every instance, including one Json.NET creates, gets its TableInfo here.
        /// </summary>
        public PrtColumnInfo()
        {
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            // A fresh TableInfo on each call, sharing this row's TableField objects.
            TableInfo = new TableInfo();
            TableInfo.TableName = "PrtColumnInfo";
            TableInfo.PrimaryKey = "ID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // Placeholder {6} has no quotes, so ColSeqNO is written as a number. InvariantCulture
            // keeps its digits culture-neutral. For example, ColSeqNO 3 with ColName Qty' gives
            // 'Qty''', 3. Null strings render as ''.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}', {6}, '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}'"
                , EscapeSqlText(this.ID), EscapeSqlText(this.AccountID), EscapeSqlText(this.ShopID), EscapeSqlText(this.ClientID)
                , EscapeSqlText(this.PrtID), EscapeSqlText(this.ColName), this.ColSeqNO, EscapeSqlText(this.IfPrt)
                , EscapeSqlText(this.CreateBy), EscapeSqlText(this.CreateTime), EscapeSqlText(this.LstEditBy), EscapeSqlText(this.LstEditTime)
                , EscapeSqlText(this.Edition), EscapeSqlText(this.VersionNo), EscapeSqlText(this.ColCode));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Only single quotes are escaped; null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // There are fifteen entries in the same order as the GetAllValues placeholders. A new
            // list is built on each call from the shared field objects.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10,
                Field11, Field12, Field13, Field14, Field15
            };
        }
    }
}
