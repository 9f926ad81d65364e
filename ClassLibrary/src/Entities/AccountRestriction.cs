/*
 * Holds one nullable cut-off time, so a missing value can stay null.
 */
using System;

namespace ClassLibrary.Entities
{
    /// <summary>
    /// 账户的交易查询限制：restrictionTime 之前的交易不可查询
    /// </summary>
    public class AccountRestriction
    {
        public DateTime? restrictionTime { get; set; }
    }
}
