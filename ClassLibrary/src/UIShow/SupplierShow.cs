using ClassLibrary.TableStructure;

namespace ClassLibrary.UIShow
{
    /// <summary>
    /// 供应商信息
    /// </summary>
    public class SupplierShow : Supplier
    {
        /// <summary>
        /// 是否停用标志名称
        /// </summary>
        public string IsUseName { get; set; }
    }
}
