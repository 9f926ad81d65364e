/*
 * Pairs an account key (integrationSubject) with a member's point balance, which is stored as a
 * double.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 会员在某账户(integrationSubject)下的积分
    /// </summary>
    public class MemberIntegration
    {
        public string integrationSubject { get; set; }
        public double integration { get; set; }
    }
}
