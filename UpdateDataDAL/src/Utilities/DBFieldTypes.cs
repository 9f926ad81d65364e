/*
 * Four cases, numbered 0 to 3 in declaration order.
 */
namespace UpdateDataDAL.Utilities
{
    public enum DBFieldTypes
    {
        WITH_QUOTATION_TYPE_NULLABLE,
        WITH_TYPE,
        WITH_QUOTATION,
        SIMPLE
    }
}
