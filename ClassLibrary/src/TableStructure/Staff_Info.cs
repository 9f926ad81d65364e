/*
 * Row class of the Staff_Info table (RetailSysClientDB). Properties are the columns in Field1..Field11 order;
 * GetAllValues renders them as an SQL VALUES list in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 员工信息
    /// </summary>
    public class Staff_Info
    {
        /// <summary>
        /// StaffID and AccountID are both NOT NULL (Field1 and Field2) and together form the key.
        /// If either is null, GetAllValues writes '' for it.
        /// </summary>
        public string StaffID { get; set; }
        public string AccountID { get; set; }
        public string StaffName { get; set; }
        public string StaffPhone { get; set; }
        /// <summary>
        /// StaffBirthday, CreateTime and EndTime are plain VARCHAR(128) text. Nothing here parses
        /// or formats them, so any date layout is stored as given.
        /// </summary>
        public string StaffBirthday { get; set; }
        public string StaffAddr { get; set; }
        public string Mark { get; set; }
        public string CreateTime { get; set; }
        public string EndTime { get; set; }
        public string WeEntDepID { get; set; }
        public string WeEntUserID { get; set; }

        /// <summary>
        /// JsonIgnore keeps TableInfo and Field1..Field11 out of JSON, so serialized output holds
        /// only the eleven column properties.
        /// </summary>
        [JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// The TableField entries, in order Field1..Field11, give column name, type and
        /// nullability. They are listed in the same order as the GetAllValues arguments.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("StaffID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("AccountID", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("StaffName", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("StaffPhone", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("StaffBirthday", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("StaffAddr", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("Mark", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("CreateTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("EndTime", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field10 = new TableField("WeEntDepID", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field11 = new TableField("WeEntUserID", "VARCHAR(128)", "NULL");

        public Staff_Info()
        {
            // The field initializers ran before this body, so TableInfo is built with all eleven
            // fields and is never null after construction.
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        public TableInfo GetTableInfo()
        {
            // Each call makes a new TableInfo and stores it in the property. The TableField
            // objects inside are this row's own instances.
            TableInfo = new TableInfo();
            TableInfo.TableName = "Staff_Info";
            // The key is one string that names two columns separated by a comma. Any code reading
            // PrimaryKey has to treat this as a composite key rather than a single column name.
            TableInfo.PrimaryKey = "StaffID, AccountID";
            TableInfo.Fields = this.GetList_Table_Field();
            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值(文本加引号并转义单引号，数字不加引号)
        /// </summary>
        public string GetAllValues()
        {
            // Every column here is text, so all eleven slots are quoted. For example, StaffAddr
            // No.5 O'Neil Rd renders as 'No.5 O''Neil Rd'.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}'"
                , EscapeSqlText(this.StaffID), EscapeSqlText(this.AccountID), EscapeSqlText(this.StaffName), EscapeSqlText(this.StaffPhone)
                , EscapeSqlText(this.StaffBirthday), EscapeSqlText(this.StaffAddr), EscapeSqlText(this.Mark), EscapeSqlText(this.CreateTime)
                , EscapeSqlText(this.EndTime), EscapeSqlText(this.WeEntDepID), EscapeSqlText(this.WeEntUserID));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Null becomes an empty string, and each single quote is doubled. No other character
            // is changed.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // Returns a new list on each call, in column order Field1..Field11.
            return new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10,
                Field11
            };
        }
    }
}
