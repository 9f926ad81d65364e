/*
 * Groups an account record, a staff record and a token so they travel together.
 */
namespace ClassLibrary.Entities
{
    public class ClientLoginInfo
    {
        public SysAccountInfo sysAccountInfo { get; set; }
        public SysStaffInfo sysStaffInfo { get; set; }
        public TokenInfo tokenInfo { get; set; }
    }
}
