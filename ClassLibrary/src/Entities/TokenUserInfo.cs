/*
 * Login user details carried inside the token; only the user name is kept.
 */
namespace ClassLibrary.Entities
{
    /// <summary>
    /// 令牌中的登录用户信息
    /// </summary>
    public class TokenUserInfo
    {
        public string username { get; set; }
    }
}
