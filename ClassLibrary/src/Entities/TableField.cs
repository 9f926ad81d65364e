/*
 * One column definition for building a table: column name, SQL type text and the text "NOT NULL"
 * or "NULL", set once through the constructor.
 */
namespace ClassLibrary.Entities
{
    /// <summary>
    /// 数据表字段：列名、SQL类型及 "NOT NULL"/"NULL"
    /// </summary>
    public class TableField
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public string NotNull { get; set; }

        public TableField(string name, string type, string notNull)
        {
            this.Name = name;
            this.Type = type;
            this.NotNull = notNull;
        }
    }
}
