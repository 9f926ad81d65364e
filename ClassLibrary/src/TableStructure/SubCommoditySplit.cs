/*
 * Pairs a bigger commodity code with a smaller one, and holds only these two codes.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 商品拆分明细
    /// </summary>
    public class SubCommoditySplit
    {
        public string bigComCode { get; set; }
        public string smallComCode { get; set; }
    }
}
