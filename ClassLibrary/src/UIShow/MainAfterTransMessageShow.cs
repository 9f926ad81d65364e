/*
 * Wraps a single message string so it can travel as an object.
 */
namespace ClassLibrary.UIShow
{
    public class MainAfterTransMessageShow
    {
        /// <summary>
        /// 提示信息
        /// </summary>
        public string message { get; set; }
    }
}
