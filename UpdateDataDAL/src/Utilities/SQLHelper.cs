/*
 * Builds SQL text by joining strings for creating, dropping and indexing tables, and for select,
 * count, sum, delete and single-field update statements. Conditions and values are inserted word
 * for word, so callers pass condition text that is already formatted, such as "id = 3". Many
 * builders lower-case the table name or the whole statement. Lower-casing the whole statement also
 * lower-cases any literal values inside the pieces passed in.
 */
using System.Collections.Generic;
using ClassLibrary.Entities;
using System;

namespace UpdateDataDAL.Utilities
{
    public class SQLHelper
    {
        public static string CreateTableSQL(TableInfo tbl)
        {
            // Example: table "Files" with primary key "Name" gives "create table files (<field
            // list>,constraint primary_key_files primary key (name));". The whole statement is
            // lower-cased.
            return ("CREATE TABLE " + tbl.TableName + " (" + FieldsString(tbl.Fields, DBFieldTypes.WITH_QUOTATION_TYPE_NULLABLE) + "," + PrimaryKey(tbl.TableName, tbl.PrimaryKey) + ");")
                .ToLower();
        }
        public static string DropTableSQL(string table)
        {
            // The whole statement, table name included, is lower-cased.
            return ("DROP TABLE IF EXISTS " + table ?? "")
                .ToLower();
        }
        public static string SimpleSelectSQL(string table, string condition)
        {
            // Only the table name is lower-cased, so the condition keeps its case; a null table
            // throws NullReferenceException from ToLower.
            return "Select * from " + table.ToLower() + " where " + condition + ";";
        }
        public static string SimpleDeleteSQL(string table, string condition)
        {
            return "Delete from " + table.ToLower() + " where " + condition + ";";
        }
        public static string AllSelectSQL(string table)
        {
            return "Select * from " + table.ToLower() + ";";
        }
        public static string AllSelectSQLOrderBy(string table, string field)
        {
            return "Select * from " + table.ToLower() + " order by "+ field +";";
        }
        public static string AllSelectSQLOrderByDesc(string table, string field)
        {
            return "Select * from " + table.ToLower() + " order by " + field + " desc;";
        }
        public static string SumSelectSQL(string table, string condition, string sumfield)
        {
            // Only the field and table are lower-cased, and this builder adds no trailing
            // semicolon; CountSelectSQL below works the same way.
            return string.Format("Select sum({0}) from {1} where {2}", sumfield.ToLower(), table.ToLower(), condition);
        }
        public static string CountSelectSQL(string table, string condition, string countfield)
        {
            return string.Format("Select count({0}) from {1} where {2}", countfield.ToLower(), table.ToLower(), condition);
        }
        public static string SimpleTableUpdateSQL(string updatetablename, string updatefield, string updatevalue, string condition)
        {
            // Nothing here is lower-cased or quoted. updatevalue is inserted as it is, so a string
            // value must already carry its own quotes.
            return string.Format("update {0} set {1} = {2} where {3}", updatetablename, updatefield, updatevalue, condition);
        }
        public static string AddIndexSQL(string table, string field)
        {
            // Example: AddIndexSQL("Files", "Size") gives: create index index_files_size on
            // "files"("size"), with the table and column in double quotes.
            return string.Format(@"CREATE INDEX index_{0} ON ""{1}""(""{2}"")", table + "_" + field, table, field)
                .ToLower();
        }
        public static string SelectDistinctSubStr(string table, string field, int nStart, int nLength)
        {
            return ("select distinct substring(" + field + "," + System.Convert.ToString(nStart) + "," + System.Convert.ToString(nLength) + ") from " + table + ";")
                .ToLower();
        }
        private static string PrimaryKey(string strTableName, string strPKName)
        {
            // The constraint name is built from the table name, for example "Files" and "Name"
            // give "constraint primary_key_files primary key (name)".
            return ("CONSTRAINT Primary_Key_" + strTableName + " PRIMARY KEY (" + strPKName + ")")
                .ToLower();
        }

        /// <summary>
        /// Each field adds its text followed by a comma, and the final comma is cut off afterwards.
        /// WITH_QUOTATION and SIMPLE both write just the field name.
        /// </summary>
        public static string FieldsString(List<TableField> listFields, DBFieldTypes type)
        {
            string str = "";
            foreach (TableField listField in listFields)
            {
                switch (type)
                {
                    case DBFieldTypes.WITH_QUOTATION_TYPE_NULLABLE:
                        // Writes the name, type and NotNull text separated by spaces, for example
                        // "size int <NotNull text>,".
                        str += $"{listField.Name} {listField.Type} {listField.NotNull},";
                        break;
                    case DBFieldTypes.WITH_TYPE:
                        str += listField.Name + " " + listField.Type + ",";
                        break;
                    case DBFieldTypes.WITH_QUOTATION:
                        str += $"{listField.Name},";
                        break;
                    case DBFieldTypes.SIMPLE:
                        str += listField.Name + ",";
                        break;
                }
            }
            // An empty field list, or a type value not handled above, leaves str empty;
            // Substring(0, -1) then throws ArgumentOutOfRangeException.
            str = str.Substring(0, str.Length - 1); // 去掉末尾的“，”
            return str.ToLower();
        }
    }
}
