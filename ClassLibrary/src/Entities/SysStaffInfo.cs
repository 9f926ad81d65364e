/*
 * Staff details exchanged with the backend: returned at login and sent back when a staff member is
 * edited.
 */
using System;

namespace ClassLibrary.Entities
{
    /// <summary>
    /// 后台的员工信息（登录返回，员工修改上传）
    /// </summary>
    public class SysStaffInfo
    {
        public string id { get; set; }
        public string userName { get; set; }
        public string accountId { get; set; }
        public string staffName { get; set; }
        public string state { get; set; }
        public string staffPhone { get; set; }
        /// <summary>
        /// staffBirthday, createTime and unuseTime are non-nullable DateTime values, so a value
        /// that was never set reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime staffBirthday { get; set; }
        public string staffAddr { get; set; }
        public string mark { get; set; }
        public DateTime createTime { get; set; }
        public DateTime unuseTime { get; set; }
        public string weEntDepId { get; set; }
        public string weEntUserId { get; set; }
    }
}
