/*
 * Describes one row of the ClientVersionData table: a data statement that a client version update
 * runs against a named database, linked to its version by versionId. Field1 to Field4 define the
 * columns, and the constructor builds TableInfo through GetTableInfo. GetAllValues renders the
 * four values as quoted SQL text in the same order.
 */
using ClassLibrary.Entities;
using System.Collections.Generic;


namespace ClassLibrary.UpdateTables
{
    /// <summary>
    /// 客户端软件版本更新的数据执行语句
    /// </summary>
    public class ClientVersionData
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 版本Id
        /// </summary>
        public string versionId { get; set; }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public string databaseName { get; set; }

        /// <summary>
        /// 执行语句
        /// </summary>
        public string executeStatement { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public TableInfo TableInfo { get; set; }//数据表结构

        /// <summary>
        /// The order of Field1 to Field4 is the column order that GetList_Table_Field returns and
        /// GetAllValues follows.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public TableField Field1 = new TableField("id", "VARCHAR(128)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field2 = new TableField("versionId", "VARCHAR(128)", "NOT NULL");

        [Newtonsoft.Json.JsonIgnore]
        public TableField Field3 = new TableField("databaseName", "VARCHAR(128)", "NOT NULL");

        /// <summary>
        /// executeStatement is the only nullable column, yet GetAllValues writes '' for a null
        /// value.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public TableField Field4 = new TableField("executeStatement", "TEXT", "NULL");

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientVersionData()
        {
            // Field initializers run first, so GetTableInfo gathers fields that are already set.
            this.GetTableInfo();
        }

        /// <summary>
        /// 表赋值
        /// </summary>
        /// <returns></returns>
        public TableInfo GetTableInfo()
        {
            TableInfo = new TableInfo();
            TableInfo.TableName = "ClientVersionData";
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
            // A null statement is replaced on the object itself, not only in the output.
            if (executeStatement == null)
            {
                executeStatement = "";
            }
            // All four values are text, so each is quoted after its single quotes are doubled; the
            // statement UPDATE t SET a='x' comes out as 'UPDATE t SET a=''x'''.
            string strSql = string.Format("'{0}', '{1}', '{2}', '{3}'"
                , EscapeSqlText(this.id), EscapeSqlText(this.versionId), EscapeSqlText(this.databaseName), EscapeSqlText(this.executeStatement));

            return strSql;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Null becomes empty text, so a missing value is written as ''.
            return value == null ? string.Empty : value.Replace("'", "''");
        }


        /// <summary>
        /// 获取列表字段
        /// </summary>
        public List<TableField> GetList_Table_Field()
        {
            List<TableField> listField = new List<TableField>() {
                Field1, Field2, Field3, Field4
            };
            return listField;
        }
    }
}
