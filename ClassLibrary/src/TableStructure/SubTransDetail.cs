/*
 * Row class of the SubTransDetail table (RetailSysClientDB). Properties are the columns in Field1..Field16 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 销售交易明细
    /// </summary>
    public class SubTransDetail
    {
        /// <summary>
        /// subTransCode, accountId and clientTransCode together form the composite primary key set
        /// in GetTableInfo, and their Field1 to Field3 definitions are the only NOT NULL columns.
        /// </summary>
        public int subTransCode { get; set; }
        public string accountId { get; set; }
        public string clientTransCode { get; set; }
        public string srvTransCode { get; set; }
        public string comCode { get; set; }
        public double transNumber { get; set; }
        public double transPrice { get; set; }
        public double transTotal { get; set; }
        public double transCost { get; set; }
        public double transCostTotal { get; set; }
        public double customerPay { get; set; }
        public double customerPayTotal { get; set; }
        public string comName { get; set; }
        public string combinationCode { get; set; }
        public string isRefund { get; set; }
        public double refundNumber { get; set; }

        /// <summary>
        /// Marked JsonIgnore so that JSON serialization carries only the sixteen column properties
        /// and not the schema objects; the constructor fills it.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// Each TableField holds a column name, SQL type and nullability; Field1 to Field16 follow
        /// the property order, which GetAllValues must also follow.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("subTransCode", "INT(11)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("accountId", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("clientTransCode", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("srvTransCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("comCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("transNumber", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("transPrice", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("transTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("transCost", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("transCostTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field11 = new TableField("customerPay", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field12 = new TableField("customerPayTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field13 = new TableField("comName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field14 = new TableField("combinationCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field15 = new TableField("isRefund", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field16 = new TableField("refundNumber", "DOUBLE", "NULL");

        public SubTransDetail()
        {
            // Field initializers run before this constructor body, so Field1 to Field16 already
            // exist when GetTableInfo collects them.
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            // Each call builds and stores a new TableInfo, replacing the previous one rather than
            // updating it.
            TableInfo = new TableInfo();
            TableInfo.TableName = "SubTransDetail";
            // The key is a single comma-separated string of three column names, not a list.
            TableInfo.PrimaryKey = "subTransCode, accountId, clientTransCode";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // InvariantCulture makes the doubles render with a dot separator, so 2.5 becomes 2.5
            // and not 2,5 under a comma-decimal culture, which would split one value into two.
            // Placeholders 1 to 4 and 12 to 14 are quoted text and the rest are bare numbers. For
            // example, accountId a'b becomes 'a''b'.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}, '{1}', '{2}', '{3}', '{4}', {5}, {6}, {7}, {8}, {9}, {10}, {11}, '{12}', '{13}', '{14}', {15}"
                , this.subTransCode, EscapeSqlText(this.accountId), EscapeSqlText(this.clientTransCode), EscapeSqlText(this.srvTransCode)
                , EscapeSqlText(this.comCode), this.transNumber, this.transPrice, this.transTotal
                , this.transCost, this.transCostTotal, this.customerPay, this.customerPayTotal
                , EscapeSqlText(this.comName), EscapeSqlText(this.combinationCode), EscapeSqlText(this.isRefund), this.refundNumber);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // A null string becomes an empty string, so GetAllValues writes '' for it rather than
            // SQL NULL, even in nullable columns.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // Each call returns a new list that holds the same TableField instances, in the column
            // order of GetAllValues.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10,
                Field11, Field12, Field13, Field14, Field15, Field16
            };
        }
    }
}
