/*
 * Plain data holder for one breakage reason: an id plus its description text.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 报损原因
    /// </summary>
    public class BreakReason
    {
        public string id { get; set; }
        public string reasonDescribe { get; set; }
    }
}
