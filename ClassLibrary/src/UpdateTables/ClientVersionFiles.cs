/*
 * A row model for the ClientVersionFiles table that also describes the table itself. Its nine
 * TableField members give each column's name, SQL type and nullability in insert order. The
 * constructor builds TableInfo from these fields, and GetAllValues renders the current property
 * values as a matching SQL values fragment. JsonIgnore keeps the schema objects out of JSON, so
 * only the nine data properties are serialized.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using ClassLibrary.Entities;
using Newtonsoft.Json;

namespace ClassLibrary.UpdateTables
{
    public class ClientVersionFiles
    {
        public string id { get; set; }

        public string versionId { get; set; }

        public int sortNumber { get; set; }

        public string fileType { get; set; }

        public string relativePath { get; set; }

        public string fileName { get; set; }

        public string fileMd5 { get; set; }

        public string fileSize { get; set; }

        public int versionNo { get; set; }

        [JsonIgnore]
        public TableInfo TableInfo { get; set; }

        /// <summary>
        /// Newtonsoft.Json serializes public fields by default, which is why each TableField
        /// carries JsonIgnore.
        /// </summary>
        [JsonIgnore]
        public TableField Field1 = new TableField("id", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field2 = new TableField("versionId", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field3 = new TableField("sortNumber", "INT(11)", "NOT NULL");

        [JsonIgnore]
        public TableField Field4 = new TableField("fileType", "VARCHAR(2)", "NOT NULL");

        [JsonIgnore]
        public TableField Field5 = new TableField("relativePath", "VARCHAR(256)", "NULL");

        [JsonIgnore]
        public TableField Field6 = new TableField("fileName", "VARCHAR(128)", "NOT NULL");

        [JsonIgnore]
        public TableField Field7 = new TableField("fileMd5", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field8 = new TableField("fileSize", "VARCHAR(128)", "NULL");

        [JsonIgnore]
        public TableField Field9 = new TableField("versionNo", "INT(11)", "NOT NULL");

        /// <summary>
        /// Field initializers run before this body, so GetTableInfo finds all nine fields already
        /// built.
        /// </summary>
        public ClientVersionFiles()
        {
            GetTableInfo();
        }

        //建表语句工厂方法
        public TableInfo GetTableInfo()
        {
            TableInfo = new TableInfo();
            TableInfo.TableName = "ClientVersionFiles";
            TableInfo.PrimaryKey = "id";
            TableInfo.Fields = GetList_Table_Field();
            return TableInfo;
        }

        //数据插入时所有values
        public string GetAllValues()
        {
            // The nullable columns turn null into an empty string, and the property itself is
            // overwritten as a side effect.
            if (relativePath == null) { relativePath = ""; }
            if (fileMd5 == null) { fileMd5 = ""; }
            if (fileSize == null) { fileSize = ""; }
            // The placeholders follow the Field1 to Field9 order, and the two INT columns are left
            // unquoted. Example: id a, versionId v, sortNumber 3, fileType 1, fileName x.dll,
            // versionNo 7 and the rest null give 'a', 'v', 3, '1', '', 'x.dll', '', '', 7.
            string value = "'{0}', '{1}', {2}, '{3}', '{4}', '{5}', '{6}', '{7}', {8}";
            return String.Format(value, SqlEscape(id), SqlEscape(versionId), sortNumber, SqlEscape(fileType), SqlEscape(relativePath), SqlEscape(fileName), SqlEscape(fileMd5), SqlEscape(fileSize), versionNo);
        }

        //字符串值转义
        private static string SqlEscape(string value)
        {
            if (value == null) { return value; }
            // Doubles backslashes and single quotes, so O'Neil becomes O''Neil. A null passes
            // through, and string.Format then writes it as empty.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        //所有字段 构成List
        public List<TableField> GetList_Table_Field()
        {
            // Each call returns a new list that holds the same TableField instances.
            List<TableField> list = new List<TableField>() { 
                Field1, 
                Field2, 
                Field3, 
                Field4, 
                Field5, 
                Field6, 
                Field7, 
                Field8, 
                Field9 
            };
            return list;
        }
    }
}
