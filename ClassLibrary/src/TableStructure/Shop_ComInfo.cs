/*
 * Row class of the Shop_ComInfo table (RetailSysClientDB). Properties are the columns in Field1..Field34 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 店铺商品信息
    /// </summary>
    public class Shop_ComInfo
    {
        /// <summary>
        /// ComCode alone is the primary key (Field1, NOT NULL). When it is null, GetAllValues
        /// writes ''.
        /// </summary>
        public string ComCode { get; set; }
        public string AccountID { get; set; }
        public string ComName { get; set; }
        public string PinYinCode { get; set; }
        /// <summary>
        /// ComCost, ComPrice, ComMemPrice and ComNumber are DOUBLE columns. They are written
        /// unquoted with invariant culture, so 3.5 is always rendered as 3.5 with a dot.
        /// </summary>
        public double ComCost { get; set; }
        public double ComPrice { get; set; }
        public double ComMemPrice { get; set; }
        public string ComType { get; set; }
        public double ComNumber { get; set; }
        public string ComQuality { get; set; }
        public string ComDesc { get; set; }
        public string ComPicAddr { get; set; }
        public string LastEditBy { get; set; }
        public string IsRule { get; set; }
        public string ComSize { get; set; }
        public string ComUnit { get; set; }
        public string ComArea { get; set; }
        /// <summary>
        /// LastEditTime and CreateTime are stored as text. Their *String companions below only
        /// reformat them for display and never change the stored value.
        /// </summary>
        public string LastEditTime { get; set; }

        /// <summary>
        /// 最后编辑时间(显示用)
        /// </summary>
        [JsonIgnore]
        public string LastEditTimeString { get { return ToTimeString(LastEditTime); } }

        /// <summary>
        /// The property order here runs in step with Field1..Field34 and the GetAllValues
        /// arguments, apart from the two computed display properties placed between them.
        /// </summary>
        public string ShopID { get; set; }
        public string CID { get; set; }
        public string CreateTime { get; set; }

        /// <summary>
        /// 创建时间(显示用)
        /// </summary>
        [JsonIgnore]
        public string CreateTimeString { get { return ToTimeString(CreateTime); } }

        public string shortCode { get; set; }
        public double comUpperLimit { get; set; }
        public double comLowerLimit { get; set; }
        public double comAutoUpperLimit { get; set; }
        public double comAutoLowerLimit { get; set; }
        public string stockAutoWarningStatus { get; set; }
        /// <summary>
        /// channelLocked, chainLocked and frequency are INT(11) columns, written unquoted in slots
        /// {27} to {29}. An unset value writes as 0.
        /// </summary>
        public int channelLocked { get; set; }
        public int chainLocked { get; set; }
        public int frequency { get; set; }
        public string brand { get; set; }
        public string packing { get; set; }
        public string manufacturer { get; set; }
        public string tag { get; set; }

        /// <summary>
        /// JsonIgnore keeps the schema object and all 34 TableField fields out of serialized JSON.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        [JsonIgnore]
        public TableField Field1 = new TableField("ComCode", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("AccountID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("ComName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("PinYinCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("ComCost", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("ComPrice", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("ComMemPrice", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("ComType", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("ComNumber", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("ComQuality", "VARCHAR(128)", "NULL");

        /// <summary>
        /// ComDesc is the only TEXT column in this table, while the other text columns are
        /// VARCHAR(128).
        /// </summary>
        [JsonIgnore]
        public TableField Field11 = new TableField("ComDesc", "TEXT", "NULL");

        [JsonIgnore]
        public TableField Field12 = new TableField("ComPicAddr", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field13 = new TableField("LastEditBy", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field14 = new TableField("IsRule", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field15 = new TableField("ComSize", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field16 = new TableField("ComUnit", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field17 = new TableField("ComArea", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field18 = new TableField("LastEditTime", "VARCHAR(128)", "NULL");

        /// <summary>
        /// The numbering Field1..Field34 is the column order that both GetList_Table_Field and
        /// GetAllValues follow. Inserting a column in the middle shifts every later slot.
        /// </summary>
        [JsonIgnore]
        public TableField Field19 = new TableField("ShopID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field20 = new TableField("CID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field21 = new TableField("CreateTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field22 = new TableField("shortCode", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field23 = new TableField("comUpperLimit", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field24 = new TableField("comLowerLimit", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field25 = new TableField("comAutoUpperLimit", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field26 = new TableField("comAutoLowerLimit", "DOUBLE", "NULL");

        [JsonIgnore]
        public TableField Field27 = new TableField("stockAutoWarningStatus", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field28 = new TableField("channelLocked", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field29 = new TableField("chainLocked", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field30 = new TableField("frequency", "INT(11)", "NULL");

        [JsonIgnore]
        public TableField Field31 = new TableField("brand", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field32 = new TableField("packing", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field33 = new TableField("manufacturer", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field34 = new TableField("tag", "VARCHAR(128)", "NULL");

        public Shop_ComInfo()
        {
            // The field initializers have already run, so GetTableInfo can list all 34 fields and
            // TableInfo is set from construction on.
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            // Creates a new TableInfo on each call, with a new list that holds the same TableField
            // instances.
            TableInfo = new TableInfo();
            TableInfo.TableName = "Shop_ComInfo";
            TableInfo.PrimaryKey = "ComCode";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // There are 34 slots in the format. The unquoted number slots are {4}–{6}, {8},
            // {22}–{25} and {27}–{29}, and all others are quoted escaped text. For example,
            // ComName Jack's and ComPrice 2.5 give 'Jack''s' and 2.5. Any change must keep the
            // placeholder, the argument and the TableField at the same index.
            return string.Format(CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', {4}, {5}, {6}, '{7}', {8}, '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', '{16}', '{17}', '{18}', '{19}', '{20}', '{21}', {22}, {23}, {24}, {25}, '{26}', {27}, {28}, {29}, '{30}', '{31}', '{32}', '{33}'"
                , EscapeSqlText(this.ComCode), EscapeSqlText(this.AccountID), EscapeSqlText(this.ComName), EscapeSqlText(this.PinYinCode)
                , this.ComCost, this.ComPrice, this.ComMemPrice, EscapeSqlText(this.ComType)
                , this.ComNumber, EscapeSqlText(this.ComQuality), EscapeSqlText(this.ComDesc), EscapeSqlText(this.ComPicAddr)
                , EscapeSqlText(this.LastEditBy), EscapeSqlText(this.IsRule), EscapeSqlText(this.ComSize), EscapeSqlText(this.ComUnit)
                , EscapeSqlText(this.ComArea), EscapeSqlText(this.LastEditTime), EscapeSqlText(this.ShopID), EscapeSqlText(this.CID)
                , EscapeSqlText(this.CreateTime), EscapeSqlText(this.shortCode), this.comUpperLimit, this.comLowerLimit
                , this.comAutoUpperLimit, this.comAutoLowerLimit, EscapeSqlText(this.stockAutoWarningStatus), this.channelLocked
                , this.chainLocked, this.frequency, EscapeSqlText(this.brand), EscapeSqlText(this.packing)
                , EscapeSqlText(this.manufacturer), EscapeSqlText(this.tag));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Null becomes an empty string, so the caller writes ''. Only single quotes are
            // doubled, and everything else is copied unchanged.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 14位时间文本(yyyyMMddHHmmss)转为 yyyy-MM-dd HH:mm:ss 显示，其它文本原样返回
        /// </summary>
        private static string ToTimeString(string time)
        {
            // Only an exact 14-digit yyyyMMddHHmmss text parses here. Null, empty text, text with
            // separators or spaces, and out-of-range parts all fail. The method then returns the
            // input unchanged, so already formatted times, and null, pass through as they are.
            System.DateTime dt;
            if (System.DateTime.TryParseExact(time, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                // Puts dashes in the date and colons in the time, so a 14-digit stamp becomes a
                // 19-character display string.
                return dt.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return time;
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // Returns a new list of the 34 fields in column order on each call.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10,
                Field11, Field12, Field13, Field14, Field15, Field16, Field17, Field18, Field19, Field20,
                Field21, Field22, Field23, Field24, Field25, Field26, Field27, Field28, Field29, Field30,
                Field31, Field32, Field33, Field34
            };
        }
    }
}
