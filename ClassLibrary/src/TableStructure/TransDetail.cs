/*
 * Row class of the TransDetail table (RetailSysClientDB). Properties are the columns in Field1..Field22 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 销售交易
    /// </summary>
    public class TransDetail
    {
        /// <summary>
        /// Primary key of the row (Field1, NOT NULL); GetAllValues writes a null value as an empty
        /// quoted string '', so the key column then receives '' rather than SQL NULL.
        /// </summary>
        public string clientTransCode { get; set; }
        public string accountId { get; set; }
        public string clientId { get; set; }
        public string transDesc { get; set; }
        /// <summary>
        /// The four double columns (transTotal, customerPayTotal, transCostTotal, fee) are written
        /// unquoted by GetAllValues with the invariant culture, so 12.5 appears as 12.5 and never
        /// with a comma as decimal separator.
        /// </summary>
        public double transTotal { get; set; }
        public double customerPayTotal { get; set; }
        public double transCostTotal { get; set; }
        public double fee { get; set; }
        public string payChannel { get; set; }
        public string transPayMeth { get; set; }
        public string customerPayId { get; set; }
        public string srvTransCode { get; set; }
        public string createUserName { get; set; }
        /// <summary>
        /// Kept as text; when it holds exactly 14 digits in yyyyMMddHHmmss form, CreateTimeString
        /// shows it as yyyy-MM-dd HH:mm:ss, otherwise the raw text is shown.
        /// </summary>
        public string clientCreateTime { get; set; }

        /// <summary>
        /// 交易时间(显示用)
        /// </summary>
        [JsonIgnore]
        public string CreateTimeString { get { return ToTimeString(clientCreateTime); } }

        public string transState { get; set; }
        public string isRefund { get; set; }
        public string refundTransCode { get; set; }
        public string refundClientTransCode { get; set; }
        /// <summary>
        /// Server-side time text, formatted for display by SrvCreateTimeString under the same
        /// 14-digit rule as clientCreateTime.
        /// </summary>
        public string srvTime { get; set; }

        /// <summary>
        /// 服务器时间(显示用)
        /// </summary>
        [JsonIgnore]
        public string SrvCreateTimeString { get { return ToTimeString(srvTime); } }

        public string memberPhone { get; set; }
        public string combinationCode { get; set; }
        public string otherInfo { get; set; }

        /// <summary>
        /// Table metadata, rebuilt by the constructor through GetTableInfo; JsonIgnore keeps it,
        /// like the FieldN definitions and the two display strings, out of the JSON form, which
        /// then carries only the 22 column properties.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// Column definitions are instance field initializers, which run before the constructor
        /// body, so GetTableInfo called from the constructor already sees all 22 of them set;
        /// Newtonsoft would serialize these public fields without JsonIgnore.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("clientTransCode", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("accountId", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("clientId", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("transDesc", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("transTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("customerPayTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("transCostTotal", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("fee", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("payChannel", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("transPayMeth", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field11 = new TableField("customerPayId", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field12 = new TableField("srvTransCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field13 = new TableField("createUserName", "VARCHAR(128)", "NULL");

        /// <summary>
        /// Times are stored as VARCHAR text, not a date type; as long as every value keeps the
        /// fixed 14-digit yyyyMMddHHmmss form, text order matches time order.
        /// </summary>
        [JsonIgnore]
        public TableField Field14 = new TableField("clientCreateTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field15 = new TableField("transState", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field16 = new TableField("isRefund", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field17 = new TableField("refundTransCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field18 = new TableField("refundClientTransCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field19 = new TableField("srvTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field20 = new TableField("memberPhone", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field21 = new TableField("combinationCode", "VARCHAR(128)", "NULL");

        /// <summary>
        /// otherInfo is the only TEXT column; every other text column here is VARCHAR(128).
        /// </summary>
        [JsonIgnore]
        public TableField Field22 = new TableField("otherInfo", "TEXT", "NULL");

        /// <summary>
        /// Every instance, including one built through this public parameterless constructor during
        /// JSON deserialization, gets its TableInfo here.
        /// </summary>
        public TransDetail()
        {
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            // Each call replaces TableInfo with a new object; the table name and primary key must
            // match the TransDetail table and Field1's column name.
            TableInfo = new TableInfo();
            TableInfo.TableName = "TransDetail";
            TableInfo.PrimaryKey = "clientTransCode";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // Placeholders {0}-{3} and {8}-{21} are quoted text and {4}-{7} are the bare doubles,
            // matching Field1..Field22; for example a transDesc of it's becomes 'it''s' and a null
            // payChannel becomes ''. Adding a column means changing this format, the argument list
            // and GetList_Table_Field together.
            return string.Format(CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', {4}, {5}, {6}, {7}, '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', '{16}', '{17}', '{18}', '{19}', '{20}', '{21}'"
                , EscapeSqlText(this.clientTransCode), EscapeSqlText(this.accountId), EscapeSqlText(this.clientId), EscapeSqlText(this.transDesc)
                , this.transTotal, this.customerPayTotal, this.transCostTotal, this.fee
                , EscapeSqlText(this.payChannel), EscapeSqlText(this.transPayMeth), EscapeSqlText(this.customerPayId), EscapeSqlText(this.srvTransCode)
                , EscapeSqlText(this.createUserName), EscapeSqlText(this.clientCreateTime), EscapeSqlText(this.transState), EscapeSqlText(this.isRefund)
                , EscapeSqlText(this.refundTransCode), EscapeSqlText(this.refundClientTransCode), EscapeSqlText(this.srvTime), EscapeSqlText(this.memberPhone)
                , EscapeSqlText(this.combinationCode), EscapeSqlText(this.otherInfo));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubling each single quote keeps a quote inside the value from ending the SQL
            // literal; null maps to an empty string, so null and empty text cannot be told apart
            // once stored.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 生成上传/支付用的交易变更数据(子交易由调用者另行设置)
        /// </summary>
        public TransChgData ToTransChgData()
        {
            // Copies the 22 column properties one by one; TableInfo and the FieldN definitions are
            // not carried over, and a column added to this class has to be added here as well.
            TransChgData transChgData = new TransChgData();
            transChgData.clientTransCode = this.clientTransCode;
            transChgData.accountId = this.accountId;
            transChgData.clientId = this.clientId;
            transChgData.transDesc = this.transDesc;
            transChgData.transTotal = this.transTotal;
            transChgData.customerPayTotal = this.customerPayTotal;
            transChgData.transCostTotal = this.transCostTotal;
            transChgData.fee = this.fee;
            transChgData.payChannel = this.payChannel;
            transChgData.transPayMeth = this.transPayMeth;
            transChgData.customerPayId = this.customerPayId;
            transChgData.srvTransCode = this.srvTransCode;
            transChgData.createUserName = this.createUserName;
            transChgData.clientCreateTime = this.clientCreateTime;
            transChgData.transState = this.transState;
            transChgData.isRefund = this.isRefund;
            transChgData.refundTransCode = this.refundTransCode;
            transChgData.refundClientTransCode = this.refundClientTransCode;
            transChgData.srvTime = this.srvTime;
            transChgData.memberPhone = this.memberPhone;
            transChgData.combinationCode = this.combinationCode;
            transChgData.otherInfo = this.otherInfo;
            return transChgData;
        }

        /// <summary>
        /// 14位时间文本(yyyyMMddHHmmss)转为 yyyy-MM-dd HH:mm:ss 显示，其它文本原样返回
        /// </summary>
        private static string ToTimeString(string time)
        {
            System.DateTime dt;
            // Exact parse with the invariant culture and no styles: null, surrounding spaces,
            // other lengths or an impossible value such as month 13 fail, and the input is then
            // returned unchanged.
            if (System.DateTime.TryParseExact(time, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return dt.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return time;
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // A new list per call, in column order; GetTableInfo takes its Fields from here, and
            // this order must stay the same as the value order in GetAllValues.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10,
                Field11, Field12, Field13, Field14, Field15, Field16, Field17, Field18, Field19, Field20,
                Field21, Field22
            };
        }
    }
}
