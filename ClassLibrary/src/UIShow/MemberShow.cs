using System;

namespace ClassLibrary.UIShow
{
    /// <summary>
    /// 会员信息
    /// </summary>
    public class MemberShow
    {
        /// <summary>
        /// 客户ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 会员名称
        /// </summary>
        public string CustomerTrueName { get; set; }

        /// <summary>
        /// 会员微信名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 性别代码
        /// </summary>
        public Nullable<short> Sex { get; set; }

        /// <summary>
        /// 性别文本
        /// </summary>
        public string SexName { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 电子邮件
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<System.DateTime> CreateTime { get; set; }
    }
}
