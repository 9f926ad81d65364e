/*
 * Row class of the TobaccoProductShow table (RetailSysClientDB). Properties are the columns in Field1..Field17 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 烟草商品(条/包)
    /// </summary>
    public class TobaccoProductShow
    {
        /// <summary>
        /// The six string properties come first and the ten doubles follow, with pinYinCode last;
        /// GetAllValues writes them in this same order.
        /// </summary>
        public string id { get; set; }
        public string accountId { get; set; }
        public string shortCode { get; set; }
        public string bigComCode { get; set; }
        public string smallComCode { get; set; }
        public string comName { get; set; }
        /// <summary>
        /// The ten double columns from here through bigProfitTotal are written without quotes and
        /// use the invariant culture.
        /// </summary>
        public double comprehensiveStockNum { get; set; }
        public double bigStockNum { get; set; }
        public double smallStockNum { get; set; }
        public double bigCost { get; set; }
        public double smallCost { get; set; }
        public double bigPrice { get; set; }
        public double smallPrice { get; set; }
        public double bigCostTotal { get; set; }
        public double bigPriceTotal { get; set; }
        public double bigProfitTotal { get; set; }
        /// <summary>
        /// This is the only text column after the numeric block, so it is the final quoted value in
        /// GetAllValues.
        /// </summary>
        public string pinYinCode { get; set; }

        /// <summary>
        /// 列表中的修改链接文字(显示用)
        /// </summary>
        [JsonIgnore]
        public string update { get { return "修改"; } }


        /// <summary>
        /// Excluded from JSON, like update and every Field member, so serialized products hold only
        /// the seventeen column properties.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// Field initializers run before the constructor body, so all seventeen are set when
        /// GetTableInfo reads them.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("id", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("accountId", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("shortCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("bigComCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("smallComCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("comName", "VARCHAR(128)", "NULL");

        /// <summary>
        /// Fields 7 through 16 are typed DOUBLE to match the double properties, and their values
        /// are written unquoted.
        /// </summary>
        [JsonIgnore]
        public TableField Field7 = new TableField("comprehensiveStockNum", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("bigStockNum", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("smallStockNum", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("bigCost", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field11 = new TableField("smallCost", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field12 = new TableField("bigPrice", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field13 = new TableField("smallPrice", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field14 = new TableField("bigCostTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field15 = new TableField("bigPriceTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field16 = new TableField("bigProfitTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field17 = new TableField("pinYinCode", "VARCHAR(128)", "NULL");

        /// <summary>
        /// Each new instance gets its TableInfo here. The update property is not a column, so it is
        /// in neither the field list nor GetAllValues.
        /// </summary>
        public TobaccoProductShow()
        {
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            TableInfo = new TableInfo();
            TableInfo.TableName = "TobaccoProductShow";
            // This is a single-column key on id.
            TableInfo.PrimaryKey = "id";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // Placeholders {0} to {5} and {16} are quoted text, and {6} to {15} are bare numbers.
            // InvariantCulture keeps the point decimal, so bigCost 12.5 is written as 12.5 and
            // never as 12,5, which would add a value. For example, comName a'b, bigCost 12.5 and
            // pinYinCode null give ..., 'a''b', ..., 12.5, ..., ''.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}', {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, {15}, '{16}'"
                , EscapeSqlText(this.id), EscapeSqlText(this.accountId), EscapeSqlText(this.shortCode), EscapeSqlText(this.bigComCode)
                , EscapeSqlText(this.smallComCode), EscapeSqlText(this.comName), this.comprehensiveStockNum, this.bigStockNum
                , this.smallStockNum, this.bigCost, this.smallCost, this.bigPrice
                , this.smallPrice, this.bigCostTotal, this.bigPriceTotal, this.bigProfitTotal
                , EscapeSqlText(this.pinYinCode));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Each single quote is doubled so it stays inside its literal, and null becomes an
            // empty string, so unset text columns are written as ''.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // The list order must match the seventeen placeholders in GetAllValues. It is a new
            // list each call, built from shared TableField instances.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10,
                Field11, Field12, Field13, Field14, Field15, Field16, Field17
            };
        }
    }
}
