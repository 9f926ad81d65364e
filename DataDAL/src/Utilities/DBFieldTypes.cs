using ClassLibrary.Utilities;


using System.Data.SQLite;
using ClassLibrary.Entities;
using DataDAL.Entities;


namespace DataDAL.Utilities
{
    public enum DBFieldTypes
    {
        WITH_QUOTATION_TYPE_NULLABLE,  //带数据类型,ID varchar(128)、Value int 、ValueEdit int
        WITH_TYPE,                     //带数据类型,ID varchar 、Value int
        WITH_QUOTATION,                //不带数据类型,但带引号：[ID] 、[Value]
        SIMPLE                         //不带数据类型,不带引号
    }
}
