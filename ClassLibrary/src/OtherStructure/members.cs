/*
 * Holds one member record that mixes social-profile fields, such as openid, headimgurl and
 * subscribe, with customer account fields, such as customerName and pwd. Every value-type member
 * except id is nullable, so a missing birthday, sex or group stays null instead of taking a
 * default.
 */
using System;

namespace ClassLibrary.OtherStructure
{
    /// <summary>
    /// 微信信息与客户信息
    /// </summary>
    public class members
    {
        /// <summary>
        /// id is the only non-nullable number, so an unset record reports 0 here.
        /// </summary>
        public int id { get; set; }
        public string name { get; set; }
        public string address { get; set; }
        public DateTime? birthday { get; set; }
        public string phone { get; set; }
        public short? sex { get; set; }
        public short? maritalstatus { get; set; }
        public DateTime? createtime { get; set; }
        public string qq { get; set; }
        public string weixinno { get; set; }
        public string openid { get; set; }
        public string untilid { get; set; }
        public string headimgurl { get; set; }
        public string email { get; set; }
        public string leavels { get; set; }
        public int? typeid { get; set; }
        public int? groupid { get; set; }
        public DateTime? subscribe_time { get; set; }
        public string remark { get; set; }
        public string language { get; set; }
        public string province { get; set; }
        public string country { get; set; }
        public string city { get; set; }
        public int? subscribe { get; set; }
        public string customerName { get; set; }
        /// <summary>
        /// customerPass, paypwd and pwd are stored exactly as assigned; this class does not
        /// transform them.
        /// </summary>
        public string customerPass { get; set; }
        public string paypwd { get; set; }
        public string pwd { get; set; }
        public string customerTrueName { get; set; }
        public string customerQuestion { get; set; }
        public string cunstomerAnswer { get; set; }
        public int? weixinID { get; set; }

    }
}
