namespace ClassLibrary.Entities
{
    /// <summary>
    /// 登录接口的应答，与 Respones 同形
    /// </summary>
    public class UserLoginResp : Respones
    {
    }
}
