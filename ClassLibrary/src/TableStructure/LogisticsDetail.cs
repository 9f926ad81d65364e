/*
 * Row class of the LogisticsDetail table (RetailSysClientDB). Properties are the columns in Field1..Field15 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 进退货明细
    /// </summary>
    public class LogisticsDetail
    {
        public string SubLogisID { get; set; }
        public string AccountID { get; set; }
        public string LogisType { get; set; }
        public string ComCode { get; set; }
        public double LogisNO { get; set; }
        public double LogisCost { get; set; }
        public double LogisCostTotal { get; set; }
        public string SupplierID { get; set; }
        public double StockNO { get; set; }
        public string CreateBy { get; set; }
        public string CreateTime { get; set; }
        public string LastEditBy { get; set; }
        public string LastEditTime { get; set; }
        public string IsReturn { get; set; }
        public string OrigSubLogisID { get; set; }

        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        [JsonIgnore]
        public TableField Field1 = new TableField("SubLogisID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("AccountID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("LogisType", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("ComCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("LogisNO", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("LogisCost", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("LogisCostTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("SupplierID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("StockNO", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("CreateBy", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field11 = new TableField("CreateTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field12 = new TableField("LastEditBy", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field13 = new TableField("LastEditTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field14 = new TableField("IsReturn", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field15 = new TableField("OrigSubLogisID", "VARCHAR(128)", "NULL");

        public LogisticsDetail()
        {
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            TableInfo = new TableInfo();
            TableInfo.TableName = "LogisticsDetail";
            TableInfo.PrimaryKey = "SubLogisID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', {4}, {5}, {6}, '{7}', {8}, '{9}', '{10}', '{11}', '{12}', '{13}', '{14}'"
                , EscapeSqlText(this.SubLogisID), EscapeSqlText(this.AccountID), EscapeSqlText(this.LogisType), EscapeSqlText(this.ComCode)
                , this.LogisNO, this.LogisCost, this.LogisCostTotal, EscapeSqlText(this.SupplierID)
                , this.StockNO, EscapeSqlText(this.CreateBy), EscapeSqlText(this.CreateTime), EscapeSqlText(this.LastEditBy)
                , EscapeSqlText(this.LastEditTime), EscapeSqlText(this.IsReturn), EscapeSqlText(this.OrigSubLogisID));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10,
                Field11, Field12, Field13, Field14, Field15
            };
        }
    }
}
