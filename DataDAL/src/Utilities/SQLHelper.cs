/*
 * Builds SQL statement text for creating, dropping, selecting, counting, summing, updating and
 * indexing tables. It does this by concatenating the given table names, field names and condition
 * strings. Every method is static and returns a string without executing it. CreateTableSQL
 * combines the column list from FieldsString with the constraint from PrimaryKey into one
 * statement. Some methods lowercase the whole result and others only the table or field, so case
 * survives only in the parts left untouched, such as conditions and update values.
 */
using ClassLibrary.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataDAL.Utilities
{
    public class SQLHelper
    {
        /// <summary>
        /// 建表Sql
        /// </summary>
        /// <param name="tbl">表对象</param>
        /// <returns></returns>
        public static String CreateTableSQL(TableInfo tbl)
        {
            // The whole statement is lowercased after assembly, column types included; for table
            // Users with primary key Id the tail becomes ",constraint primary_key_users primary
            // key (id));". FieldsString throws on an empty field list, so a table needs at least
            // one field.
            return ("CREATE TABLE " + tbl.TableName + " (" + FieldsString(tbl.Fields, DBFieldTypes.WITH_QUOTATION_TYPE_NULLABLE) + "," + PrimaryKey(tbl.TableName, tbl.PrimaryKey) + ");").ToLower();
        }

        /// <summary>
        /// 删除Sql
        /// </summary>
        /// <param name="table">表名</param>
        /// <returns></returns>
        public static String DropTableSQL(String table)
        {
            // IF EXISTS makes dropping a missing table a no-op rather than an error; no semicolon
            // is appended.
            return ("DROP TABLE IF EXISTS " + table).ToLower();
        }

        /// <summary>
        /// SELECT SQL无排序
        /// </summary>
        /// <param name="table"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static String SimpleSelectSQL(String table, String condition)
        {
            // Only the table name is lowercased; condition goes in verbatim, so any literals in it
            // keep their case and must already carry their quotes.
            return ("Select * from " + table.ToLower() + " where " + condition + ";");
        }

        /// <summary>
        /// 删除SQL
        /// </summary>
        /// <param name="table"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static String SimpleDeleteSQL(String table, String condition)
        {
            return ("Delete from " + table.ToLower() + " where " + condition + ";");
        }

        /// <summary>
        /// 获取全部SQL
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static String AllSelectSQL(String table)
        {
            return ("Select * from " + table.ToLower() + ";");
        }

        /// <summary>
        /// 获取全部SQL
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static String AllSelectSQLOrderBy(String table, String field)
        {
            // field is inserted as given, not lowercased like the table name.
            return ("Select * from " + table.ToLower() + " order by " + field + ";");
        }

        /// <summary>
        /// 获取全部SQL
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static String AllSelectSQLOrderByDesc(String table, String field)
        {
            return ("Select * from " + table.ToLower() + " order by " + field + " desc;");
        }

        /// <summary>
        /// 获取SUM SQL
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static String SumSelectSQL(String table, String condition, String sumfield)
        {
            // Unlike the other select builders no semicolon is appended; the summed field and the
            // table are lowercased while condition is kept verbatim.
            return string.Format("Select sum({0}) from {1} where {2}", sumfield.ToLower(), table.ToLower(), condition);
        }

        /// <summary>
        /// 获取COUNT SQL
        /// </summary>
        /// <returns></returns>
        public static String CountSelectSQL(String table, String condition, String countfield)
        {
            return string.Format("Select count({0}) from {1} where {2}", countfield.ToLower(), table.ToLower(), condition);
        }

        /// <summary>
        /// 指定条件更新
        /// </summary>
        /// <returns></returns>
        public static String SimpleTableUpdateSQL(String updatetablename, String updatefield, String updatevalue, String condition)
        {
            // Nothing is lowercased and updatevalue is placed after = as given, so a text value
            // needs its quotes from the caller: ("t","name","'a'","id=1") gives "update t set name
            // = 'a' where id=1".
            return string.Format("update {0} set {1} = {2} where {3}", updatetablename, updatefield, updatevalue, condition);
        }

        /// <summary>
        /// 创建索引
        /// CREATE INDEX index_name ON table_name (column_name,...)
        /// </summary>
        /// <param name="table"></param>
        /// <param name="field"></param>
        /// <returns></returns>
        public static String AddIndexSQL(String table, String field)
        {
            // The index name joins table and field with underscores, and lowercasing runs after
            // quoting, so the quoted identifiers are lowercase too: ("Orders","Code") gives create
            // index index_orders_code on "orders"("code").
            return string.Format("CREATE INDEX index_{0} ON \"{1}\"(\"{2}\")", table + "_" + field, table, field).ToLower();
        }

        /// <summary>
        /// 按照指定字段截取指定的字串
        /// </summary>
        /// <returns></returns>
        public static String SelectDistinctSubStr(String table, String field, int nStart, int nLength)
        {
            // nStart and nLength are written as decimal text, and the whole statement, field and
            // table included, is lowercased.
            return ("select distinct substring(" + field + "," + System.Convert.ToString(nStart) + "," + System.Convert.ToString(nLength) + ") from " + table + ";").ToLower();
        }

        /// <summary>
        /// 引拼成新序列
        /// </summary>
        /// <param name="listFields">原始字段名称</param>
        /// <param name="type">模式</param>
        /// <returns></returns>
        public static String FieldsString(List<TableField> listFields, DBFieldTypes type)
        {
            // Every mode appends a comma after each field so that a single Substring call can drop
            // the last one.
            String strRet = "";
            foreach (TableField field in listFields)
            {
                switch (type)
                {
                    case DBFieldTypes.WITH_QUOTATION_TYPE_NULLABLE:
                        // field.NotNull is written in its string form into the third slot.
                        strRet += String.Format("{0} {1} {2},", field.Name, field.Type, field.NotNull);
                        break;
                    case DBFieldTypes.WITH_TYPE:
                        strRet += (field.Name + " " + field.Type + ",");
                        break;
                    // This mode emits only the field name and a comma, the same text SIMPLE
                    // produces.
                    case DBFieldTypes.WITH_QUOTATION:
                        strRet += String.Format("{0},", field.Name);
                        break;
                    case DBFieldTypes.SIMPLE:
                        strRet += (field.Name + ",");
                        break;
                    // An unmatched type appends nothing.
                    default:
                        break;
                }
            }
            // Drops the final comma: WITH_TYPE over Id/INTEGER and Name/TEXT builds "Id
            // INTEGER,Name TEXT," and keeps "Id INTEGER,Name TEXT". When nothing was appended,
            // because the list was empty or the type unmatched, strRet is empty and Substring with
            // length -1 throws ArgumentOutOfRangeException.
            strRet = strRet.Substring(0, strRet.Length - 1);

            return strRet.ToLower();
        }

        /// <summary>
        /// 创建主键约束
        /// </summary>
        /// <param name="strTableName">表名称</param>
        /// <param name="strPKName">主键名称</param>
        /// <returns></returns>
        private static String PrimaryKey(String strTableName, String strPKName)
        {
            // The constraint name is built from the table name so each table gets its own, e.g.
            // Users gives primary_key_users.
            return ("CONSTRAINT Primary_Key_" + strTableName + " PRIMARY KEY (" + strPKName + ")").ToLower();
        }
    }
}
