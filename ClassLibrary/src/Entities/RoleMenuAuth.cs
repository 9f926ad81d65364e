/*
 * One user's role together with the menus and the role-menu rights, delivered as a single object
 * and then written into three local tables.
 */
using System.Collections.Generic;
using ClassLibrary.TableStructure;

namespace ClassLibrary.Entities
{
    /// <summary>
    /// 用户的角色、菜单及角色菜单权限（同步到本地三张表）
    /// </summary>
    public class RoleMenuAuth
    {
        public SysUserInRole sysUserInRole { get; set; }
        public List<FrontMenu_Info> List_FrontMenu_Info { get; set; }
        public List<FrontRoleAuthCtrl> List_FrontRoleAuthCtrl { get; set; }
    }
}
