/*
 * Account and shop details exchanged with the backend: returned at login and sent back when the
 * shop is edited.
 */
namespace ClassLibrary.Entities
{
    /// <summary>
    /// 后台的账户与门店信息（登录返回，门店修改上传）
    /// </summary>
    public class SysAccountInfo
    {
        public string accountId { get; set; }
        public string email { get; set; }
        public string phoneNo { get; set; }
        public string ownerName { get; set; }
        public string isDelete { get; set; }
        public string shopName { get; set; }
        public string areaId { get; set; }
        public string contact1 { get; set; }
        public string contact1Phone { get; set; }
        public string contact2 { get; set; }
        public string contact2Phone { get; set; }
        public string shopAddress { get; set; }
        public string tobaccoPermitId { get; set; }
        public string tpCategory { get; set; }
        public string shopBizNum { get; set; }
        /// <summary>
        /// Only shopTypeId and operationArea are numeric here; every other field, including the
        /// isDelete flag, is carried as a string.
        /// </summary>
        public int shopTypeId { get; set; }
        public double operationArea { get; set; }
        public string secretKey { get; set; }
    }
}
