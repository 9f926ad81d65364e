/*
 * One page of a paged query; recordList is typed as object, so the caller must convert it to the
 * real record type.
 */
namespace ClassLibrary.Entities
{
    /// <summary>
    /// 分页查询结果：recordList 为当前页的记录（再按需解析）
    /// </summary>
    public class PageBean
    {
        public int currentPage { get; set; }
        public int pageCount { get; set; }
        public int totalCount { get; set; }
        public object recordList { get; set; }
    }
}
