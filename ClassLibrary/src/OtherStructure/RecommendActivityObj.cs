/*
 * Holds one activity's ID, name and description as three plain strings.
 */
namespace ClassLibrary.OtherStructure
{
    /// <summary>
    /// 满送活动
    /// </summary>
    public class RecommendActivityObj
    {
        public string RecActID { get; set; }
        public string RecActName { get; set; }
        public string RecActDesc { get; set; }

    }
}
