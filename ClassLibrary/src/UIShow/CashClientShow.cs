/*
 * Carries one client's ID, account ID, code, name, two binding fields and a remark, each a string,
 * for display.
 */
namespace ClassLibrary.UIShow
{
    public class CashClientShow
    {
        //客户端ID
        public string ClientID { get; set; }

        //账户ID
        public string AccountID { get; set; }

        //客户端编号
        public string ClientCode { get; set; }

        //客户端名称
        public string ClientName { get; set; }

        //是否绑定
        public string IsBind { get; set; }

        //是否绑定
        public string IsBindName { get; set; }

        //备注
        public string ReMark { get; set; }
    }
}
