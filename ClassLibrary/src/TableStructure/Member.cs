/*
 * Carries one member record: several identifier strings, login fields, profile data, a PIN with
 * its expiration text, source and status strings, and audit stamps. The member's points per
 * account sit in memberIntegrations. The class has only properties, so reading and writing are
 * left to whatever code fills or serializes it.
 */
using System;
using System.Collections.Generic;

namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 会员
    /// </summary>
    public class Member
    {
        public string id { get; set; }
        public string mpAppId { get; set; }
        public string openId { get; set; }
        public string unionId { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string nickname { get; set; }
        public string icon { get; set; }
        public string phone { get; set; }
        public int gender { get; set; }
        public string genderExplain { get; set; }
        /// <summary>
        /// birthday is the only nullable date here, so null means not set; every other time value
        /// in this class is kept as text.
        /// </summary>
        public DateTime? birthday { get; set; }
        public string city { get; set; }
        public string job { get; set; }
        public string personalizedSignature { get; set; }
        public string pin { get; set; }
        public string pinExpirationTime { get; set; }
        public string sourceType { get; set; }
        public string source { get; set; }
        public string status { get; set; }
        public string creator { get; set; }
        public string createTime { get; set; }
        public string updateTime { get; set; }
        public string lastModifiedBy { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// The list has no initializer, so it stays null until a caller assigns it; guard against
        /// null before iterating.
        /// </summary>
        public List<MemberIntegration> memberIntegrations { get; set; }
    }
}
