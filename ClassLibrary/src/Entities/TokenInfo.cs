namespace ClassLibrary.Entities
{
    /// <summary>
    /// 登录取得的令牌：access_token 随后台调用发送，userInfo 为登录用户信息（TokenUserInfo）
    /// </summary>
    public class TokenInfo
    {
        public string access_token { get; set; }
        public object userInfo { get; set; }
    }
}
