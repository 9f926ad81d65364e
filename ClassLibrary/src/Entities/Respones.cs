namespace ClassLibrary.Entities
{
    /// <summary>
    /// 后台接口的应答：code 为 200 表示成功，result 为结果（再按需解析），message 为提示信息
    /// </summary>
    public class Respones
    {
        public int code { get; set; }
        public object result { get; set; }
        public string message { get; set; }
    }
}
