/*
 * Row class of the ClientChangeShifts table (RetailSysClientDB). Properties are the columns in Field1..Field19 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 收银交接班
    /// </summary>
    public class ClientChangeShifts
    {
        /// <summary>
        /// clientId is the primary key column named in GetTableInfo and the only field declared NOT
        /// NULL.
        /// </summary>
        public string clientId { get; set; }
        public string accountId { get; set; }
        public string cashClientId { get; set; }
        public string createUserName { get; set; }
        public string createTime { get; set; }
        public string endTime { get; set; }
        /// <summary>
        /// Counts such as transNumber are held as double to match the DOUBLE column type given in
        /// Field7, and are written unquoted.
        /// </summary>
        public double transNumber { get; set; }
        public double transTotal { get; set; }
        public double transCashNumber { get; set; }
        public double transCashTotal { get; set; }
        public double cashReserve { get; set; }
        public double cashCheck { get; set; }
        public double cashTakeOut { get; set; }
        public double transWechatNumber { get; set; }
        public double transWechatTotal { get; set; }
        public double transAlipayNumber { get; set; }
        public double transAlipayTotal { get; set; }
        public double transOtherNumber { get; set; }
        public double transOtherTotal { get; set; }

        /// <summary>
        /// Skipped by Newtonsoft serialization together with the FieldN members, so serialized rows
        /// carry only the nineteen column properties.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// The order of these nineteen fields must match the argument order in GetAllValues and the
        /// list in GetList_Table_Field, or values are written under the wrong column names.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("clientId", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("accountId", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("cashClientId", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("createUserName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("createTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("endTime", "VARCHAR(128)", "NULL");

        /// <summary>
        /// From Field7 through Field19 every column is DOUBLE, and GetAllValues leaves exactly
        /// those thirteen placeholders, {6} to {18}, unquoted.
        /// </summary>
        [JsonIgnore]
        public TableField Field7 = new TableField("transNumber", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("transTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("transCashNumber", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("transCashTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field11 = new TableField("cashReserve", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field12 = new TableField("cashCheck", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field13 = new TableField("cashTakeOut", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field14 = new TableField("transWechatNumber", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field15 = new TableField("transWechatTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field16 = new TableField("transAlipayNumber", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field17 = new TableField("transAlipayTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field18 = new TableField("transOtherNumber", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field19 = new TableField("transOtherTotal", "DOUBLE", "NULL");

        public ClientChangeShifts()
        {
            // Field initializers have already run by this point, so GetTableInfo finds all
            // nineteen fields set and the new instance starts with TableInfo filled in.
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
            TableInfo.TableName = "ClientChangeShifts";
            TableInfo.PrimaryKey = "clientId";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // InvariantCulture matters for the thirteen bare numbers: under a culture that writes
            // 1234,5 a total would add an extra comma and shift every later value in the list,
            // while with it transTotal 1234.5 renders as 1234.5 and cashReserve 0 as 0.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}', {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, {15}, {16}, {17}, {18}"
                , EscapeSqlText(this.clientId), EscapeSqlText(this.accountId), EscapeSqlText(this.cashClientId), EscapeSqlText(this.createUserName)
                , EscapeSqlText(this.createTime), EscapeSqlText(this.endTime), this.transNumber, this.transTotal
                , this.transCashNumber, this.transCashTotal, this.cashReserve, this.cashCheck
                , this.cashTakeOut, this.transWechatNumber, this.transWechatTotal, this.transAlipayNumber
                , this.transAlipayTotal, this.transOtherNumber, this.transOtherTotal);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // A null property becomes an empty string, so the column receives '' rather than SQL
            // NULL; each single quote is doubled, so Li's becomes Li''s.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // Builds a new list on every call, in column order Field1 through Field19.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10,
                Field11, Field12, Field13, Field14, Field15, Field16, Field17, Field18, Field19
            };
        }
    }
}
