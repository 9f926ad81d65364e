/*
 * Request body for the token login; all five values are strings, and the client id and client
 * secret are sent together with the user's credentials.
 */
namespace ClassLibrary.Entities
{
    /// <summary>
    /// 取令牌的登录请求：sysretail 登录名，syspwd 密码的 MD5
    /// </summary>
    public class UserLoginInfo
    {
        public string sysretail { get; set; }
        public string syspwd { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }
        public string loginScope { get; set; }
    }
}
