/*
 * Table definition: table name, primary-key text and the column list, whose order is the column
 * order.
 */
using System.Collections.Generic;

namespace ClassLibrary.Entities
{
    /// <summary>
    /// 数据表结构：表名、主键(复合主键写作 "A, B")及按列顺序的字段
    /// </summary>
    public class TableInfo
    {
        public string TableName { get; set; }

        public string PrimaryKey { get; set; }

        public List<TableField> Fields { get; set; }
    }
}
