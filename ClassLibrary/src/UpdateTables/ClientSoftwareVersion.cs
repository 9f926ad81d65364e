/*
 * Describes one row of the ClientSoftwareVersion table. The properties hold a release's version
 * parts, update flags and descriptions, and Field1 to Field17 give each column's name, SQL type
 * and nullability. The constructor calls GetTableInfo, which packs the table name, the primary key
 * id and the field list into TableInfo. GetAllValues renders the properties as a comma-separated
 * SQL value list in the same column order. The release time is stored as 14-digit text in
 * publicTime, while JSON carries it as a DateTime named publicTime through publicTimeString.
 */
using ClassLibrary.Entities;
using System;
using System.Collections.Generic;


namespace ClassLibrary.UpdateTables
{
    public class ClientSoftwareVersion
    {
        public string id { get; set; }//主键

        /// <summary>
        /// 主版本号
        /// </summary>
        public int majorNumber { get; set; }

        /// <summary>
        /// 次版本号
        /// </summary>
        public int secondaryNumber { get; set; }

        /// <summary>
        /// 内部版本号
        /// </summary>
        public int internalNumber { get; set; }

        /// <summary>
        /// 修订版本号
        /// </summary>
        public int reviseNumber { get; set; }

        /// <summary>
        /// 排序的版本号
        /// </summary>
        public int sortNumber { get; set; }

        /// <summary>
        /// 是否更新可执行文件
        /// </summary>
        public string ifFileUpdate { get; set; }

        /// <summary>
        /// 是否更新数据库语句
        /// </summary>
        public string ifDataUpdate { get; set; }

        /// <summary>
        /// 是否更新激活值
        /// </summary>
        public string ifRegisterUpdate { get; set; }

        /// <summary>
        /// 系统是32位还是64位
        /// </summary>
        public string systemBit { get; set; }

        /// <summary>
        /// 这是测试版本还是正式版本
        /// </summary>
        public string versionType { get; set; }

        /// <summary>
        /// 软件名称
        /// </summary>
        public string softwareName { get; set; }

        /// <summary>
        /// 主要描述
        /// </summary>
        public string mainDescription { get; set; }

        /// <summary>
        /// 发布时间
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string publicTime { get; set; }

        /// <summary>
        /// 最低版本限制
        /// </summary>
        public int oldestVersion { get; set; }

        /// <summary>
        /// 软件开发者
        /// </summary>
        public string softwareDeveloper { get; set; }

        /// <summary>
        /// 版本描述
        /// </summary>
        public string detailedDescription { get; set; }

        /// <summary>
        /// 发布时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "publicTime")]
        public DateTime publicTimeString
        {
            // The getter never throws: a null or badly formed publicTime returns the fixed value
            // in the catch, so reading this property for JSON always succeeds.
            get
            {
                try
                {
                    // The 14 digits split into 4 for the year and 2 each for month, day, hour,
                    // minute and second. Shorter or non-numeric text throws here and falls to the
                    // catch.
                    return DateTime.ParseExact(publicTime, "yyyyMMddHHmmss", System.Globalization.CultureInfo.CurrentCulture);
                }
                catch
                {
                    return Convert.ToDateTime("2000-01-01 00:00:00");
                }
            }
            set
            {
                try
                {
                    // The DateTime is written back in the same 14-digit form the getter parses,
                    // which fits the VARCHAR(14) column in Field16.
                    publicTime = value.ToString("yyyyMMddHHmmss");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The constructor fills this through GetTableInfo. JsonIgnore keeps the schema out of the
        /// JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// Field1 to Field17 are per-instance column definitions. GetList_Table_Field returns them
        /// in this order, and GetAllValues must write its values in the same order.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public TableField Field1 = new TableField("id", "VARCHAR(128)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field2 = new TableField("majorNumber", "INT(11)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field3 = new TableField("secondaryNumber", "INT(11)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field4 = new TableField("internalNumber", "INT(11)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field5 = new TableField("reviseNumber", "INT(11)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field6 = new TableField("sortNumber", "INT(11)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field7 = new TableField("ifFileUpdate", "VARCHAR(2)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field8 = new TableField("ifDataUpdate", "VARCHAR(2)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field9 = new TableField("ifRegisterUpdate", "VARCHAR(2)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field10 = new TableField("systemBit", "VARCHAR(32)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field11 = new TableField("versionType", "VARCHAR(2)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field12 = new TableField("softwareName", "VARCHAR(128)", "NOT NULL");

        /// <summary>
        /// softwareDeveloper and detailedDescription (Field15) are the only nullable columns, yet
        /// GetAllValues writes empty text for them, never NULL.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public TableField Field13 = new TableField("softwareDeveloper", "TEXT", "NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field14 = new TableField("mainDescription", "VARCHAR(128)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field15 = new TableField("detailedDescription", "TEXT", "NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field16 = new TableField("publicTime", "VARCHAR(14)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field17 = new TableField("oldestVersion", "INT(11)", "NOT NULL");

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientSoftwareVersion()
        {
            // Field initializers run before the constructor body, so the list gathered here never
            // holds unset fields.
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        /// <returns></returns>
        public TableInfo GetTableInfo()
        {
            // Each call replaces TableInfo with a new object built from the same Field members.
            TableInfo = new TableInfo();
            TableInfo.TableName = "ClientSoftwareVersion";
            TableInfo.PrimaryKey = "id";

            TableInfo.Fields = this.GetList_Table_Field();

            return TableInfo;
        }

        /// <summary>
        /// 获取所有的属性值
        /// </summary>
        /// <returns></returns>
        public string GetAllValues()
        {
            // Nulls in the two nullable text columns are replaced on the object itself, so calling
            // this method changes those properties to empty strings.
            if (softwareDeveloper == null)
            {
                softwareDeveloper = "";
            }
            if (detailedDescription == null)
            {
                detailedDescription = "";
            }
            // Text columns are quoted after their single quotes are doubled, and numbers go in
            // bare. With id abc, version parts 1, 2, 3, 4 and sortNumber 5, the output starts
            // 'abc', 1, 2, 3, 4, 5, and it ends with the bare oldestVersion.
            string strSql = string.Format("'{0}', {1}, {2}, {3}, {4}, {5}, '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', {16}"
                , EscapeSqlText(this.id), this.majorNumber, this.secondaryNumber, this.internalNumber, this.reviseNumber, this.sortNumber, EscapeSqlText(this.ifFileUpdate), EscapeSqlText(this.ifDataUpdate), EscapeSqlText(this.ifRegisterUpdate), EscapeSqlText(this.systemBit), EscapeSqlText(this.versionType), EscapeSqlText(this.softwareName), EscapeSqlText(this.softwareDeveloper), EscapeSqlText(this.mainDescription), EscapeSqlText(this.detailedDescription), EscapeSqlText(this.publicTime), this.oldestVersion);

            return strSql;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Null becomes empty text, and each ' becomes '', so a'b is written as a''b inside the
            // quotes.
            return value == null ? string.Empty : value.Replace("'", "''");
        }


        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            // A new list is built on each call, from the Field members in column order.
            List<TableField> listField = new List<TableField>() {
                Field1, Field2, Field3, Field4, Field5, Field6, Field7, Field8, Field9, Field10, Field11, Field12, Field13, Field14, Field15, Field16, Field17 
            };
            return listField;
        }
    }
}
