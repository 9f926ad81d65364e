/*
 * Gives callers one object through which they reach sixteen per-table helper classes, one for each
 * table group: system info, accounts, shops, shop types, users, roles, user-role links, global and
 * local parameters, commodities, hot keys, transactions, sub-transactions, staff, areas and
 * logistics records. The constructor creates every helper up front and keeps it in a private
 * field. Each public method then passes its arguments unchanged to the method of the same name on
 * the matching helper and returns that helper's result. This class inspects no argument and
 * catches no exception, so any validation, error handling or meaning of a condition string comes
 * from the helpers. Beyond construction, no call order is required.
 */
using System.Collections.Generic;
using ClassLibrary.TableStructure;

namespace DataDAL.TableOperation
{
    /// <summary>
    /// 数据库基础操作类
    /// </summary>
    public class SQLiteBaseOp
    {
        /// <summary>
        /// Each of the sixteen helper fields starts null and is assigned once in the constructor.
        /// No method here reassigns them, so after construction every forwarding method finds its
        /// helper set. They are instance fields, so two SQLiteBaseOp objects each hold their own
        /// separate set of helpers.
        /// </summary>
        private SQLite_Sys_Info_Op iSys_Info = null;

        /// <summary>
        /// Backs the account region, including CheckAccount, whose whole credential check is done
        /// by this helper.
        /// </summary>
        private SQLite_SysAccount_Info_Op iSysAccount_Info = null;

        /// <summary>
        /// Backs the shop region, whose update takes one record rather than a list.
        /// </summary>
        private SQLite_SysShop_Info_Op iSysShop_Info = null;

        /// <summary>
        /// Backs the shop-type region, which has list-only add, delete and update forms.
        /// </summary>
        private SQLite_SysShopType_Info_Op iSysShopType_Info = null;

        /// <summary>
        /// Backs the user region; both the single-record and the list overloads of add and update
        /// go to this one helper.
        /// </summary>
        private SQLite_SysUser_Info_Op iSysUser_Info = null;

        /// <summary>
        /// Backs the role region, where every write takes a list or a condition string.
        /// </summary>
        private SQLite_SysRole_Info_Op iSysRole_Info = null;

        /// <summary>
        /// Backs the user-role mapping region, including both lookup-by-login-name overloads.
        /// </summary>
        private SQLite_SysUserInRole_Op iSysUserInRole = null;

        /// <summary>
        /// Backs the global-parameter region.
        /// </summary>
        private SQLite_SysGlobalParameter_Op iSysGlobalParameter = null;

        /// <summary>
        /// Backs the local-parameter region, including AddBaseLocalPar, which takes no arguments
        /// and leaves it to the helper to decide what gets inserted.
        /// </summary>
        private SQLite_SysLocalParameter_Op iSysLocalParameter = null;

        /// <summary>
        /// Backs the commodity region; its public methods are named CommodityInfo while the helper
        /// and record type are named Shop_ComInfo.
        /// </summary>
        private SQLite_Shop_ComInfo_Op iShop_ComInfo = null;

        /// <summary>
        /// Backs the hot-key region, whose single lookup is keyed by key name rather than by an ID.
        /// </summary>
        private SQLite_HotKeyTable_Op iHotKeyTable = null;

        /// <summary>
        /// Backs the transaction region, including the count, sum and combined count-and-sums
        /// queries that return strings.
        /// </summary>
        private SQLite_TransDetail_Op iTransDetail = null;

        /// <summary>
        /// Backs the sub-transaction region, which offers no single-record lookup and no count or
        /// sum query here.
        /// </summary>
        private SQLite_SubTransDetail_Op iSubTransDetail = null;

        /// <summary>
        /// Backs the staff region, which has both single-record and list forms of add and update.
        /// </summary>
        private SQLite_Staff_Info_Op iStaff_Info = null;

        /// <summary>
        /// Backs the area region.
        /// </summary>
        private SQLite_Area_Op iArea = null;

        /// <summary>
        /// Backs the logistics region, which has single-record add and delete overloads besides the
        /// list and condition forms.
        /// </summary>
        private SQLite_LogisticsDetail_Op iLogisticsDetail = null;

        /// <summary>
        /// Builds all sixteen helpers eagerly, so every helper constructor runs whenever a
        /// SQLiteBaseOp is created, even if the caller needs only one table. An exception thrown by
        /// any helper constructor aborts creation of the whole object, and the helpers created
        /// before it are not reachable.
        /// </summary>
        public SQLiteBaseOp()
        {
            // Field initializers run before the constructor body, and every field is initialized
            // to null. Each of these checks therefore finds the field null and always creates the
            // helper.
            if (iSys_Info == null)
            {
                iSys_Info = new SQLite_Sys_Info_Op();
            }
            if (iSysAccount_Info == null)
            {
                iSysAccount_Info = new SQLite_SysAccount_Info_Op();
            }
            if (iSysShop_Info == null)
            {
                iSysShop_Info = new SQLite_SysShop_Info_Op();
            }
            if (iSysShopType_Info == null)
            {
                iSysShopType_Info = new SQLite_SysShopType_Info_Op();
            }
            if (iSysUser_Info == null)
            {
                iSysUser_Info = new SQLite_SysUser_Info_Op();
            }
            if (iSysRole_Info == null)
            {
                iSysRole_Info = new SQLite_SysRole_Info_Op();
            }
            if (iSysUserInRole == null)
            {
                iSysUserInRole = new SQLite_SysUserInRole_Op();
            }
            if (iSysGlobalParameter == null)
            {
                iSysGlobalParameter = new SQLite_SysGlobalParameter_Op();
            }
            if (iSysLocalParameter == null)
            {
                iSysLocalParameter = new SQLite_SysLocalParameter_Op();
            }
            if (iShop_ComInfo == null)
            {
                iShop_ComInfo = new SQLite_Shop_ComInfo_Op();
            }
            if (iHotKeyTable == null)
            {
                iHotKeyTable = new SQLite_HotKeyTable_Op();
            }
            if (iTransDetail == null)
            {
                iTransDetail = new SQLite_TransDetail_Op();
            }
            if (iSubTransDetail == null)
            {
                iSubTransDetail = new SQLite_SubTransDetail_Op();
            }
            if (iStaff_Info == null)
            {
                iStaff_Info = new SQLite_Staff_Info_Op();
            }
            if (iArea == null)
            {
                iArea = new SQLite_Area_Op();
            }
            if (iLogisticsDetail == null)
            {
                iLogisticsDetail = new SQLite_LogisticsDetail_Op();
            }
        }

        #region 系统信息表

        /// <summary>
        /// 添加系统信息(批量)
        /// </summary>
        /// <param name="List_Sys_Info">系统信息</param>
        /// <returns>操作是否成功</returns>
        public bool AddSysInfo(List<Sys_Info> List_Sys_Info)
        {
            // Passes the list on as it is, whether empty or null, and returns the helper's bool
            // unchanged.
            return iSys_Info.AddSysInfo(List_Sys_Info);
        }

        /// <summary>
        /// 删除系统信息(批量)
        /// </summary>
        /// <param name="List_Sys_Info">系统信息</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysInfo(List<Sys_Info> List_Sys_Info)
        {
            // DeleteSysInfo(null) does not compile, because a null literal converts equally well
            // to List<Sys_Info> and to string. Cast the argument to choose the list form or the
            // condition form.
            return iSys_Info.DeleteSysInfo(List_Sys_Info);
        }

        /// <summary>
        /// 删除系统信息
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysInfo(string condition)
        {
            // The condition string is handed to the helper verbatim; this method neither checks it
            // nor escapes it.
            return iSys_Info.DeleteSysInfo(condition);
        }

        /// <summary>
        /// 更新系统信息
        /// </summary>
        /// <param name="List_Sys_Info">系统信息</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateSysInfo(List<Sys_Info> List_Sys_Info)
        {
            // System-info updates exist only in list form; wrap a single record in a one-element
            // list.
            return iSys_Info.UpdateSysInfo(List_Sys_Info);
        }

        /// <summary>
        /// 通过ID获得系统信息
        /// </summary>
        /// <param name="sys_info">ID信息</param>
        /// <returns>系统信息</returns>
        public Sys_Info GetSysInfoByID(Sys_Info sys_info)
        {
            // The lookup key travels inside a Sys_Info object, and the helper's result object is
            // returned directly.
            return iSys_Info.GetSysInfoByID(sys_info);
        }

        /// <summary>
        /// 按条件获得系统信息
        /// </summary>
        /// <param name="condition">条件内容</param>
        /// <returns>系统信息列表</returns>
        public List<Sys_Info> GetSysInfo(string condition)
        {
            // This method makes no copy of the list the helper returns; the caller receives the
            // same reference.
            return iSys_Info.GetSysInfo(condition);
        }
        #endregion

        #region 系统账户表

        /// <summary>
        /// 添加系统账户信息
        /// </summary>
        /// <param name="List_SysAccount_Info">系统账户信息</param>
        /// <returns>操作是否成功</returns>
        public bool AddSysAccountInfo(List<SysAccount_Info> List_SysAccount_Info)
        {
            // This list overload and the single-record overload below go to separate overloads on
            // the same helper. The compiler picks between them by the argument's static type.
            return iSysAccount_Info.AddSysAccountInfo(List_SysAccount_Info);
        }

        public bool AddSysAccountInfo(SysAccount_Info sysaccount_info)
        {
            // AddSysAccountInfo(null) is ambiguous between this overload and the list overload, so
            // it will not compile without a cast.
            return iSysAccount_Info.AddSysAccountInfo(sysaccount_info);
        }

        /// <summary>
        /// 删除系统账户信息(批量)
        /// </summary>
        /// <param name="List_SysAccount_Info">账户列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysAccountInfo(List<SysAccount_Info> List_SysAccount_Info)
        {
            // Deletes the listed accounts through the helper's list overload; the bool comes back
            // unchanged.
            return iSysAccount_Info.DeleteSysAccountInfo(List_SysAccount_Info);
        }

        /// <summary>
        /// 删除系统账户信息
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysAccountInfo(string condition)
        {
            // Deletes by condition. The string reaches the helper unchanged, so its syntax is
            // whatever the helper expects.
            return iSysAccount_Info.DeleteSysAccountInfo(condition);
        }

        /// <summary>
        /// 更新系统账户信息(批量)
        /// </summary>
        /// <param name="List_SysAccount_Info">账户列表</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateSysAccountInfo(List<SysAccount_Info> List_SysAccount_Info)
        {
            // Account updates here take only a list; one account needs a one-element list.
            return iSysAccount_Info.UpdateSysAccountInfo(List_SysAccount_Info);
        }

        public SysAccount_Info GetSysAccountInfoByID(SysAccount_Info sysaccount_info)
        {
            // The account to find is passed as a SysAccount_Info. The same record type carries the
            // key in and the found record out.
            return iSysAccount_Info.GetSysAccountInfoByID(sysaccount_info);
        }

        /// <summary>
        /// 按条件查询系统账户信息
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>账户信息</returns>
        public List<SysAccount_Info> GetSysAccountInfo(string condition)
        {
            // Returns the helper's filtered list as it comes back.
            return iSysAccount_Info.GetSysAccountInfo(condition);
        }

        public List<SysAccount_Info> GetAllSysAccountInfo()
        {
            // Takes no condition, so use this for the full set rather than relying on any
            // particular condition string to mean "everything".
            return iSysAccount_Info.GetAllSysAccountInfo();
        }

        public SysAccount_Info CheckAccount(string accountid, string userpwd)
        {
            // Passes accountid and then userpwd, in that order. The returned SysAccount_Info comes
            // entirely from the helper, and this method adds no check before or after the call.
            return iSysAccount_Info.CheckAccount(accountid, userpwd);
        }

        #endregion 系统账户表

        #region 店铺信息表

        public bool AddSysShopInfo(List<SysShop_Info> List_SysShop_Info)
        {
            // Batch add of shops through the helper's list overload.
            return iSysShop_Info.AddSysShopInfo(List_SysShop_Info);
        }

        public bool AddSysShopInfo(SysShop_Info sysshop_info)
        {
            // Single-shop add. A null literal argument is ambiguous with the list overload above.
            return iSysShop_Info.AddSysShopInfo(sysshop_info);
        }

        public bool DeleteSysShopInfo(List<SysShop_Info> List_SysShop_Info)
        {
            // Batch delete of shops; the list is passed through untouched.
            return iSysShop_Info.DeleteSysShopInfo(List_SysShop_Info);
        }

        public bool DeleteSysShopInfo(string condition)
        {
            // Condition-based delete, forwarded verbatim.
            return iSysShop_Info.DeleteSysShopInfo(condition);
        }

        public bool UpdateSysShopInfo(SysShop_Info sysshop_info)
        {
            // The shop region updates one record at a time and has no list form of
            // UpdateSysShopInfo here, so a batch update needs one call per shop.
            return iSysShop_Info.UpdateSysShopInfo(sysshop_info);
        }

        public SysShop_Info GetSysShopInfoByID(SysShop_Info sysshop_info)
        {
            // Key-in-record lookup; the shop found by the helper is returned directly.
            return iSysShop_Info.GetSysShopInfoByID(sysshop_info);
        }

        public List<SysShop_Info> GetSysShopInfo(string condition)
        {
            // Filtered shop list from the helper, returned by reference.
            return iSysShop_Info.GetSysShopInfo(condition);
        }

        public List<SysShop_Info> GetAllSysShopInfo()
        {
            // Unfiltered shop list; no condition is involved.
            return iSysShop_Info.GetAllSysShopInfo();
        }

        #endregion 店铺信息表

        #region 系统店铺类型表

        /// <summary>
        /// 添加系统店铺类型
        /// </summary>
        /// <param name="List_SysShopType_Info">店铺类型列表</param>
        /// <returns>操作是否成功</returns>
        public bool AddSysShopTypeInfo(List<SysShopType_Info> List_SysShopType_Info)
        {
            // Shop types are added only in list form.
            return iSysShopType_Info.AddSysShopTypeInfo(List_SysShopType_Info);
        }

        /// <summary>
        /// 删除系统店铺类型
        /// </summary>
        /// <param name="List_SysShopType_Info">店铺类型列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysShopTypeInfo(List<SysShopType_Info> List_SysShopType_Info)
        {
            // List delete. A null literal argument is ambiguous with the string overload below.
            return iSysShopType_Info.DeleteSysShopTypeInfo(List_SysShopType_Info);
        }

        /// <summary>
        /// 删除系统店铺类型
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysShopTypeInfo(string condition)
        {
            // Condition delete; the string goes through unchanged.
            return iSysShopType_Info.DeleteSysShopTypeInfo(condition);
        }

        /// <summary>
        /// 更新系统店铺类型
        /// </summary>
        /// <param name="List_SysShopType_Info">店铺类型信息</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateSysShopTypeInfo(List<SysShopType_Info> List_SysShopType_Info)
        {
            // List-only update for shop types.
            return iSysShopType_Info.UpdateSysShopTypeInfo(List_SysShopType_Info);
        }

        /// <summary>
        /// Select 系统店铺类型
        /// </summary>
        /// <param name="sysshoptype_info">店铺类型标识</param>
        /// <returns>店铺类型详细信息</returns>
        public SysShopType_Info GetSysShopTypeInfoByID(SysShopType_Info sysshoptype_info)
        {
            // The type to find is identified by fields of the SysShopType_Info passed in.
            return iSysShopType_Info.GetSysShopTypeInfoByID(sysshoptype_info);
        }

        /// <summary>
        /// Select 系统店铺类型
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>店铺类型详细信息</returns>
        public List<SysShopType_Info> GetSysShopTypeInfo(string condition)
        {
            // Filtered shop-type list, returned as the helper gives it.
            return iSysShopType_Info.GetSysShopTypeInfo(condition);
        }

        /// <summary>
        /// Select 系统店铺类型
        /// </summary>
        /// <returns>所有店铺类型详细信息</returns>
        public List<SysShopType_Info> GetAllSysShopTypeInfo()
        {
            // All shop types, without a condition.
            return iSysShopType_Info.GetAllSysShopTypeInfo();
        }

        #endregion 系统店铺类型表

        #region 系统用户表

        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="List_SysUser_Info">用户信息</param>
        /// <returns>操作是否成功</returns>
        public bool AddSysUserInfo(List<SysUser_Info> List_SysUser_Info)
        {
            // List add for users. The single-record overload below shares the same helper.
            return iSysUser_Info.AddSysUserInfo(List_SysUser_Info);
        }

        public bool AddSysUserInfo(SysUser_Info sysuser_info)
        {
            // Single-user add. AddSysUserInfo(null) is ambiguous between the two overloads.
            return iSysUser_Info.AddSysUserInfo(sysuser_info);
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="List_SysUser_Info">用户列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysUserInfo(List<SysUser_Info> List_SysUser_Info)
        {
            // List delete for users.
            return iSysUser_Info.DeleteSysUserInfo(List_SysUser_Info);
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysUserInfo(string condition)
        {
            // Condition delete for users, forwarded verbatim.
            return iSysUser_Info.DeleteSysUserInfo(condition);
        }

        /// <summary>
        /// 更新用户
        /// </summary>
        /// <param name="List_SysUser_Info">用户信息</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateSysUserInfo(List<SysUser_Info> List_SysUser_Info)
        {
            // List update for users.
            return iSysUser_Info.UpdateSysUserInfo(List_SysUser_Info);
        }

        public bool UpdateSysUserInfo(SysUser_Info sysuser_info)
        {
            // Single-user update. As with add, a null literal argument needs a cast to pick an
            // overload.
            return iSysUser_Info.UpdateSysUserInfo(sysuser_info);
        }

        /// <summary>
        /// Select 用户信息
        /// </summary>
        /// <param name="userloginname">用户名</param>
        /// <param name="accountid">账户</param>
        /// <returns>用户详细信息</returns>
        public SysUser_Info GetSysUserInfoByID(string userloginname, string accountid)
        {
            // The order here is userloginname first, then accountid, while
            // GetSysUserInRoleByUserLoginName takes accountid first. Both are strings, so a
            // swapped call compiles and silently looks up the wrong pair.
            return iSysUser_Info.GetSysUserInfoByID(userloginname, accountid);
        }

        #endregion

        #region 系统角色表

        /// <summary>
        /// 添加用户角色
        /// </summary>
        /// <param name="List_SysRole_Info">角色信息</param>
        /// <returns>操作是否成功</returns>
        public bool AddSysRoleInfo(List<SysRole_Info> List_SysRole_Info)
        {
            // Roles are added only as a list.
            return iSysRole_Info.AddSysRoleInfo(List_SysRole_Info);
        }

        /// <summary>
        /// 删除用户角色
        /// </summary>
        /// <param name="List_SysRole_Info">角色列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysRoleInfo(List<SysRole_Info> List_SysRole_Info)
        {
            // List delete for roles. A null literal argument is ambiguous with the condition
            // overload.
            return iSysRole_Info.DeleteSysRoleInfo(List_SysRole_Info);
        }

        /// <summary>
        /// 删除用户角色
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysRoleInfo(string condition)
        {
            // Condition delete for roles.
            return iSysRole_Info.DeleteSysRoleInfo(condition);
        }

        /// <summary>
        /// 更新用户角色
        /// </summary>
        /// <param name="List_SysRole_Info">角色列表</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateSysRoleInfo(List<SysRole_Info> List_SysRole_Info)
        {
            // List-only update for roles.
            return iSysRole_Info.UpdateSysRoleInfo(List_SysRole_Info);
        }

        /// <summary>
        /// Select 用户角色信息
        /// </summary>
        /// <param name="sysrole_info">角色名</param>
        /// <returns>角色详细信息</returns>
        public SysRole_Info GetSysRoleInfoByID(SysRole_Info sysrole_info)
        {
            // Looks up one role from the key fields of the SysRole_Info passed in.
            return iSysRole_Info.GetSysRoleInfoByID(sysrole_info);
        }

        /// <summary>
        /// Select 用户角色信息
        /// </summary>
        /// <param name="condition">角色信息</param>
        /// <returns>角色详细信息</returns>
        public List<SysRole_Info> GetSysRoleInfo(string condition)
        {
            // Returns the helper's filtered role list directly.
            return iSysRole_Info.GetSysRoleInfo(condition);
        }

        #endregion

        #region 用户和角色对应表

        /// <summary>
        /// 添加用户角色对应
        /// </summary>
        /// <param name="List_SysUserInRole">角色信息</param>
        /// <returns>操作是否成功</returns>
        public bool AddSysUserInRole(List<SysUserInRole> List_SysUserInRole)
        {
            // Adds user-role links as a list; there is no update method for this region here.
            return iSysUserInRole.AddSysUserInRole(List_SysUserInRole);
        }

        /// <summary>
        /// 删除用户角色
        /// </summary>
        /// <param name="List_SysUserInRole">角色列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysUserInRole(List<SysUserInRole> List_SysUserInRole)
        {
            // List delete of links. A null literal argument is ambiguous with the string overload.
            return iSysUserInRole.DeleteSysUserInRole(List_SysUserInRole);
        }

        /// <summary>
        /// 删除用户角色
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysUserInRole(string condition)
        {
            // Condition delete of links, forwarded unchanged.
            return iSysUserInRole.DeleteSysUserInRole(condition);
        }

        public SysUserInRole GetSysUserInRoleByID(SysUserInRole sysuserinrole)
        {
            // Lookup keyed by the fields of the SysUserInRole passed in.
            return iSysUserInRole.GetSysUserInRoleByID(sysuserinrole);
        }

        public SysUserInRole GetSysUserInRoleByUserLoginName(SysUserInRole sysuserinrole)
        {
            // Record-based form of the login-name lookup. The overload below takes the two strings
            // directly.
            return iSysUserInRole.GetSysUserInRoleByUserLoginName(sysuserinrole);
        }

        public SysUserInRole GetSysUserInRoleByUserLoginName(string accountid, string userloginname)
        {
            // Takes accountid before userloginname, the reverse of GetSysUserInfoByID. Both are
            // strings, so swapped arguments still compile.
            return iSysUserInRole.GetSysUserInRoleByUserLoginName(accountid, userloginname);
        }

        public List<SysUserInRole> GetSysUserInRole(string condition)
        {
            // Filtered link list from the helper.
            return iSysUserInRole.GetSysUserInRole(condition);
        }

        #endregion

        #region 全局变量表

        /// <summary>
        /// 添加全局变量
        /// </summary>
        /// <param name="List_SysGlobalParameter">全局变量列表</param>
        /// <returns>操作是否成功</returns>
        public bool AddSysGlobalParameter(List<SysGlobalParameter> List_SysGlobalParameter)
        {
            // Adds global parameters as a list.
            return iSysGlobalParameter.AddSysGlobalParameter(List_SysGlobalParameter);
        }

        /// <summary>
        /// 删除全局变量
        /// </summary>
        /// <param name="List_SysGlobalParameter">全局变量列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysGlobalParameter(List<SysGlobalParameter> List_SysGlobalParameter)
        {
            // List delete for global parameters.
            return iSysGlobalParameter.DeleteSysGlobalParameter(List_SysGlobalParameter);
        }

        /// <summary>
        /// 删除全局变量
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysGlobalParameter(string condition)
        {
            // Condition delete for global parameters.
            return iSysGlobalParameter.DeleteSysGlobalParameter(condition);
        }

        /// <summary>
        /// 更新全局变量
        /// </summary>
        /// <param name="List_SysGlobalParameter">全局变量列表</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateSysGlobalParameter(List<SysGlobalParameter> List_SysGlobalParameter)
        {
            // List-only update for global parameters.
            return iSysGlobalParameter.UpdateSysGlobalParameter(List_SysGlobalParameter);
        }

        public SysGlobalParameter GetSysGlobalParameterByID(SysGlobalParameter sysglobalparameter)
        {
            // Looks up one global parameter from the key fields of the record passed in.
            return iSysGlobalParameter.GetSysGlobalParameterByID(sysglobalparameter);
        }

        public List<SysGlobalParameter> GetSysGlobalParameter(string condition)
        {
            // Filtered global-parameter list, returned by reference.
            return iSysGlobalParameter.GetSysGlobalParameter(condition);
        }

        #endregion 全局变量表

        #region 本机全局变量表

        /// <summary>
        /// 添加本地变量
        /// </summary>
        /// <param name="List_SysLocalParameter">本地变量列表</param>
        /// <returns>操作是否成功</returns>
        public bool AddSysLocalParameter(List<SysLocalParameter> List_SysLocalParameter)
        {
            // Adds local parameters as a list.
            return iSysLocalParameter.AddSysLocalParameter(List_SysLocalParameter);
        }

        public bool AddBaseLocalPar()
        {
            // Has no parameters, so the helper alone decides which base rows to add; the bool
            // reports its outcome.
            return iSysLocalParameter.AddBaseLocalPar();
        }

        /// <summary>
        /// 删除本地变量
        /// </summary>
        /// <param name="List_SysLocalParameter">本地变量列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysLocalParameter(List<SysLocalParameter> List_SysLocalParameter)
        {
            // List delete for local parameters.
            return iSysLocalParameter.DeleteSysLocalParameter(List_SysLocalParameter);
        }

        /// <summary>
        /// 删除本地变量
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysLocalParameter(string condition)
        {
            // Condition delete for local parameters.
            return iSysLocalParameter.DeleteSysLocalParameter(condition);
        }

        /// <summary>
        /// 更新本地变量
        /// </summary>
        /// <param name="List_SysLocalParameter">本地变量列表</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateSysLocalParameter(List<SysLocalParameter> List_SysLocalParameter)
        {
            // List-only update for local parameters.
            return iSysLocalParameter.UpdateSysLocalParameter(List_SysLocalParameter);
        }

        public SysLocalParameter GetSysLocalParameterByID(SysLocalParameter syslocalparameter)
        {
            // Looks up one local parameter from the record passed in.
            return iSysLocalParameter.GetSysLocalParameterByID(syslocalparameter);
        }

        public List<SysLocalParameter> GetSysLocalParameter(string condition)
        {
            // Filtered local-parameter list.
            return iSysLocalParameter.GetSysLocalParameter(condition);
        }

        #endregion 本机全局变量表

        #region 商品信息表

        /// <summary>
        /// 添加商品信息
        /// </summary>
        /// <param name="List_CommodityInfo">商品信息</param>
        /// <returns>操作是否成功</returns>
        public bool AddCommodityInfo(List<Shop_ComInfo> List_CommodityInfo)
        {
            // List add of commodities through the helper's list overload.
            return iShop_ComInfo.AddCommodityInfo(List_CommodityInfo);
        }

        public bool AddCommodityInfo(Shop_ComInfo shop_cominfo)
        {
            // Single-commodity add, chosen by the compiler when the argument's static type is
            // Shop_ComInfo.
            return iShop_ComInfo.AddCommodityInfo(shop_cominfo);
        }

        /// <summary>
        /// 删除商品信息
        /// </summary>
        /// <param name="List_CommodityInfo">商品信息列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteCommodityInfo(List<Shop_ComInfo> List_CommodityInfo)
        {
            // List delete of commodities.
            return iShop_ComInfo.DeleteCommodityInfo(List_CommodityInfo);
        }

        public bool DeleteCommodityInfo(Shop_ComInfo shop_cominfo)
        {
            // DeleteCommodityInfo has three overloads: a list, a single Shop_ComInfo and a
            // condition string. A null literal argument fits all three and will not compile
            // without a cast.
            return iShop_ComInfo.DeleteCommodityInfo(shop_cominfo);
        }

        /// <summary>
        /// 删除商品信息
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteCommodityInfo(string condition)
        {
            // Condition delete of commodities, forwarded verbatim.
            return iShop_ComInfo.DeleteCommodityInfo(condition);
        }

        /// <summary>
        /// 更新商品信息
        /// </summary>
        /// <param name="List_CommodityInfo">商品信息列表</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateCommodityInfo(List<Shop_ComInfo> List_CommodityInfo)
        {
            // List-only update for commodities.
            return iShop_ComInfo.UpdateCommodityInfo(List_CommodityInfo);
        }

        /// <summary>
        /// 使用商品ID查询一个商品信息
        /// </summary>
        /// <param name="commodityinfo">商品ID</param>
        /// <returns>一个商品信息</returns>
        public Shop_ComInfo GetCommodityInfoByID(Shop_ComInfo commodityinfo)
        {
            // The commodity to find is identified by fields of the Shop_ComInfo passed in.
            return iShop_ComInfo.GetCommodityInfoByID(commodityinfo);
        }

        /// <summary>
        /// 查询一组商品信息
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>一组商品信息</returns>
        public List<Shop_ComInfo> GetCommodityInfo(string condition)
        {
            // Filtered commodity list from the helper.
            return iShop_ComInfo.GetCommodityInfo(condition);
        }

        /// <summary>
        /// ,使用Count查询商品已存在的商品数量
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="countfield">Count列</param>
        /// <returns>已存在的商品数量</returns>
        public string GetCommodityInfoCount(string condition, string countfield)
        {
            // Returns the count as a string, not a number, so callers must parse it. The condition
            // and countfield arguments are both passed on unchecked.
            return iShop_ComInfo.GetCommodityInfoCount(condition, countfield);
        }

        #endregion 商品信息表

        #region 快捷键表

        /// <summary>
        /// 添加快捷键
        /// </summary>
        /// <param name="List_HotKeyTable">快捷键列表</param>
        /// <returns>操作是否成功</returns>
        public bool AddHotKeyTable(List<HotKeyTable> List_HotKeyTable)
        {
            // Adds hot keys as a list.
            return iHotKeyTable.AddHotKeyTable(List_HotKeyTable);
        }

        /// <summary>
        /// 删除快捷键
        /// </summary>
        /// <param name="List_HotKeyTable">快捷键列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteHotKeyTable(List<HotKeyTable> List_HotKeyTable)
        {
            // List delete of hot keys.
            return iHotKeyTable.DeleteHotKeyTable(List_HotKeyTable);
        }

        /// <summary>
        /// 删除快捷键
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteHotKeyTable(string condition)
        {
            // Condition delete of hot keys.
            return iHotKeyTable.DeleteHotKeyTable(condition);
        }

        /// <summary>
        /// 更新快捷键
        /// </summary>
        /// <param name="List_HotKeyTable">快捷键列表</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateHotKeyTable(List<HotKeyTable> List_HotKeyTable)
        {
            // List-only update of hot keys.
            return iHotKeyTable.UpdateHotKeyTable(List_HotKeyTable);
        }

        /// <summary>
        /// 使用 KeyName 查询一个快捷键
        /// </summary>
        /// <param name="hotkeytable">快捷键名</param>
        /// <returns>一个快捷键</returns>
        public HotKeyTable GetHotKeyTableByKeyName(HotKeyTable hotkeytable)
        {
            // The lookup is keyed by key name, taken from the HotKeyTable record passed in.
            return iHotKeyTable.GetHotKeyTableByKeyName(hotkeytable);
        }

        /// <summary>
        /// 按条件查询一组快捷键
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>一组快捷键</returns>
        public List<HotKeyTable> GetHotKeyTable(string condition)
        {
            // Filtered hot-key list.
            return iHotKeyTable.GetHotKeyTable(condition);
        }

        /// <summary>
        /// 查询一组快捷键
        /// </summary>
        /// <returns>一组快捷键</returns>
        public List<HotKeyTable> GetAllHotKeyTable()
        {
            // All hot keys, without a condition.
            return iHotKeyTable.GetAllHotKeyTable();
        }

        #endregion 快捷键表

        #region 交易详细表

        /// <summary>
        /// 添加交易详细
        /// </summary>
        /// <param name="List_TransDetail">交易详细列表</param>
        /// <returns>操作是否成功</returns>
        public bool AddTransDetail(List<TransDetail> List_TransDetail)
        {
            // Adds transaction details as a list; there is no single-record add here.
            return iTransDetail.AddTransDetail(List_TransDetail);
        }

        /// <summary>
        /// 删除交易详细
        /// </summary>
        /// <param name="List_TransDetail">交易详细列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteTransDetail(List<TransDetail> List_TransDetail)
        {
            // List delete of transaction details.
            return iTransDetail.DeleteTransDetail(List_TransDetail);
        }

        /// <summary>
        /// 删除交易详细
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteTransDetail(string condition)
        {
            // Condition delete of transaction details.
            return iTransDetail.DeleteTransDetail(condition);
        }

        /// <summary>
        /// 更新交易详细
        /// </summary>
        /// <param name="transdetail">交易详细</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateTransDetail(TransDetail transdetail)
        {
            // Transactions are the region where update has both a single-record form and a list
            // form. This single form goes to the helper's matching overload.
            return iTransDetail.UpdateTransDetail(transdetail);
        }

        /// <summary>
        /// 更新交易详细
        /// </summary>
        /// <param name="List_TransDetail">交易详细列表</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateTransDetail(List<TransDetail> List_TransDetail)
        {
            // List update of transaction details.
            return iTransDetail.UpdateTransDetail(List_TransDetail);
        }

        /// <summary>
        /// 查询一个交易详细
        /// </summary>
        /// <param name="clientTransCode">交易编码</param>
        /// <returns>一个交易详细</returns>
        public TransDetail GetTransDetailByID(string clientTransCode)
        {
            // Unlike most lookups here, the key is a plain string, clientTransCode, rather than a
            // record object.
            return iTransDetail.GetTransDetailByID(clientTransCode);
        }

        /// <summary>
        /// 查询一组交易详细
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>一组交易详细</returns>
        public List<TransDetail> GetTransDetail(string condition)
        {
            // Filtered transaction list, returned by reference.
            return iTransDetail.GetTransDetail(condition);
        }

        /// <summary>
        /// 查询一个交易详细的数量
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>一个交易详细的数量</returns>
        public string GetTransDetailCount(string condition, string countfield)
        {
            // The count comes back as a string. The countfield argument is forwarded beside the
            // condition, unchecked.
            return iTransDetail.GetTransDetailCount(condition, countfield);
        }

        /// <summary>
        /// 查询一个交易详细的金额合计
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>一个交易详细的金额合计</returns>
        public string GetTransDetailSum(string condition, string sumfield)
        {
            // The sum is also returned as a string. sumfield names the column being summed.
            return iTransDetail.GetTransDetailSum(condition, sumfield);
        }

        /// <summary>
        /// 查询交易详细条数,应收，实收合计
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="sum1">应收</param>
        /// <param name="sum2">实收</param>
        /// <returns>交易详细条数</returns>
        public string GetTransDetailCntSumTalSumFee(string condition, out string sum1, out string sum2)
        {
            // The out arguments are passed straight through, so sum1 and sum2 are assigned
            // whenever the helper returns normally. The returned string is the detail count, and
            // the two out values carry the totals in the order documented above, all as strings.
            return iTransDetail.GetTransDetailCntSumTalSumFee(condition, out sum1, out sum2);
        }

        #endregion 交易详细表

        #region 交易详细子表

        /// <summary>
        /// 添加交易详细子表
        /// </summary>
        /// <param name="List_SubTransDetail">交易详细子表列表</param>
        /// <returns>操作是否成功</returns>
        public bool AddSubTransDetail(List<SubTransDetail> List_SubTransDetail)
        {
            // Adds sub-transaction rows as a list.
            return iSubTransDetail.AddSubTransDetail(List_SubTransDetail);
        }

        /// <summary>
        /// 删除交易详细
        /// </summary>
        /// <param name="List_SubTransDetail">交易详细子表列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSubTransDetail(List<SubTransDetail> List_SubTransDetail)
        {
            // List delete of sub-transaction rows.
            return iSubTransDetail.DeleteSubTransDetail(List_SubTransDetail);
        }

        /// <summary>
        /// 删除交易详细
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSubTransDetail(string condition)
        {
            // Condition delete of sub-transaction rows.
            return iSubTransDetail.DeleteSubTransDetail(condition);
        }

        /// <summary>
        /// 更新交易详细
        /// </summary>
        /// <param name="List_SubTransDetail">交易详细列表</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateSubTransDetail(List<SubTransDetail> List_SubTransDetail)
        {
            // List-only update of sub-transaction rows.
            return iSubTransDetail.UpdateSubTransDetail(List_SubTransDetail);
        }

        /// <summary>
        /// 查询一组交易详细子表
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>一组交易详细子表</returns>
        public List<SubTransDetail> GetSubTransDetail(string condition)
        {
            // The only query for sub-transactions here, a filtered list.
            return iSubTransDetail.GetSubTransDetail(condition);
        }

        #endregion 交易详细子表

        #region 员工信息表

        /// <summary>
        /// 添加员工信息
        /// </summary>
        /// <param name="List_Staff_Info">员工信息列表</param>
        /// <returns>操作是否成功</returns>
        public bool AddStaff_Info(List<Staff_Info> List_Staff_Info)
        {
            // List add of staff.
            return iStaff_Info.AddStaff_Info(List_Staff_Info);
        }

        public bool AddStaff_Info(Staff_Info staff_info)
        {
            // Single-staff add; a null literal argument is ambiguous with the list form.
            return iStaff_Info.AddStaff_Info(staff_info);
        }

        /// <summary>
        /// 删除员工信息
        /// </summary>
        /// <param name="List_Staff_Info">员工信息列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteStaff_Info(List<Staff_Info> List_Staff_Info)
        {
            // List delete of staff.
            return iStaff_Info.DeleteStaff_Info(List_Staff_Info);
        }

        /// <summary>
        /// 删除员工信息
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteStaff_Info(string condition)
        {
            // Condition delete of staff.
            return iStaff_Info.DeleteStaff_Info(condition);
        }

        /// <summary>
        /// 更新员工信息
        /// </summary>
        /// <param name="List_Staff_Info">员工信息列表</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateStaff_Info(List<Staff_Info> List_Staff_Info)
        {
            // List update of staff.
            return iStaff_Info.UpdateStaff_Info(List_Staff_Info);
        }

        public bool UpdateStaff_Info(Staff_Info staff_info)
        {
            // Single-staff update on the same helper.
            return iStaff_Info.UpdateStaff_Info(staff_info);
        }

        /// <summary>
        /// 查询一个员工信息
        /// </summary>
        /// <param name="staff_info">员工工号</param>
        /// <returns>一个员工信息</returns>
        public Staff_Info GetStaff_InfoByID(Staff_Info staff_info)
        {
            // Looks up one staff record from the fields of the Staff_Info passed in.
            return iStaff_Info.GetStaff_InfoByID(staff_info);
        }

        /// <summary>
        /// 查询一组员工信息
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>一组员工信息</returns>
        public List<Staff_Info> GetStaff_Info(string condition)
        {
            // Filtered staff list.
            return iStaff_Info.GetStaff_Info(condition);
        }

        #endregion 员工信息表

        #region 地区表

        /// <summary>
        /// 添加地区
        /// </summary>
        /// <param name="List_Area">地区列表</param>
        /// <returns>操作是否成功</returns>
        public bool AddArea(List<Area> List_Area)
        {
            // Adds areas as a list.
            return iArea.AddArea(List_Area);
        }

        /// <summary>
        /// 删除地区信息
        /// </summary>
        /// <param name="List_Area">地区信息列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteArea(List<Area> List_Area)
        {
            // List delete of areas.
            return iArea.DeleteArea(List_Area);
        }

        /// <summary>
        /// 删除地区信息
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteArea(string condition)
        {
            // Condition delete of areas.
            return iArea.DeleteArea(condition);
        }

        /// <summary>
        /// 更新地区信息
        /// </summary>
        /// <param name="List_Area">地区信息列表</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateArea(List<Area> List_Area)
        {
            // List-only update of areas.
            return iArea.UpdateArea(List_Area);
        }

        /// <summary>
        /// 查询一个地区
        /// </summary>
        /// <param name="area">一个地区</param>
        /// <returns>一个地区</returns>
        public Area GetAreaByID(Area area)
        {
            // Looks up one area from the Area record passed in.
            return iArea.GetAreaByID(area);
        }

        /// <summary>
        /// 查询一组地区
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>一组地区</returns>
        public List<Area> GetArea(string condition)
        {
            // Filtered area list.
            return iArea.GetArea(condition);
        }

        #endregion 地区表

        #region 物流单信息表

        /// <summary>
        /// 添加物流单信息
        /// </summary>
        /// <param name="List_LogisticsDetail">物流单信息列表</param>
        /// <returns>操作是否成功</returns>
        public bool AddLogisticsDetail(List<LogisticsDetail> List_LogisticsDetail)
        {
            // List add of logistics records.
            return iLogisticsDetail.AddLogisticsDetail(List_LogisticsDetail);
        }

        public bool AddLogisticsDetail(LogisticsDetail logisticsdetail)
        {
            // Single-record add; a null literal argument is ambiguous with the list overload.
            return iLogisticsDetail.AddLogisticsDetail(logisticsdetail);
        }

        /// <summary>
        /// 删除物流单信息
        /// </summary>
        /// <param name="List_LogisticsDetail">物流单信息列表</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteLogisticsDetail(List<LogisticsDetail> List_LogisticsDetail)
        {
            // List delete of logistics records.
            return iLogisticsDetail.DeleteLogisticsDetail(List_LogisticsDetail);
        }

        public bool DeleteLogisticsDetail(LogisticsDetail logisticsdetail)
        {
            // Single-record delete. With the list and condition forms there are three overloads,
            // so a null literal argument needs a cast.
            return iLogisticsDetail.DeleteLogisticsDetail(logisticsdetail);
        }

        /// <summary>
        /// 删除物流单信息
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteLogisticsDetail(string condition)
        {
            // Condition delete of logistics records.
            return iLogisticsDetail.DeleteLogisticsDetail(condition);
        }

        /// <summary>
        /// 更新物流单信息
        /// </summary>
        /// <param name="List_LogisticsDetail">物流单信息列表</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateLogisticsDetail(List<LogisticsDetail> List_LogisticsDetail)
        {
            // Logistics records are updated only in list form here.
            return iLogisticsDetail.UpdateLogisticsDetail(List_LogisticsDetail);
        }

        /// <summary>
        /// 查询一个物流单信息
        /// </summary>
        /// <param name="logisticsdetail">查询条件</param>
        /// <returns>一个物流单信息</returns>
        public LogisticsDetail GetLogisticsDetailByID(LogisticsDetail logisticsdetail)
        {
            // Looks up one logistics record from the fields of the record passed in.
            return iLogisticsDetail.GetLogisticsDetailByID(logisticsdetail);
        }

        /// <summary>
        /// 查询一组物流单信息
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>一组物流单信息</returns>
        public List<LogisticsDetail> GetLogisticsDetail(string condition)
        {
            // Filtered logistics list from the helper.
            return iLogisticsDetail.GetLogisticsDetail(condition);
        }

        /// <summary>
        /// 查询一个物流单信息的数量
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>一个物流单信息的数量</returns>
        public string GetLogisticsDetailCount(string condition, string countfield)
        {
            // Returns the count as a string; countfield and condition are forwarded without
            // checks.
            return iLogisticsDetail.GetLogisticsDetailCount(condition, countfield);
        }

        /// <summary>
        /// 查询物流单信息的金额合计
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>物流单信息的金额合计</returns>
        public string GetLogisticsDetailSum(string condition, string sumfield)
        {
            // The sum is returned as a string, and sumfield names the column being summed.
            return iLogisticsDetail.GetLogisticsDetailSum(condition, sumfield);
        }

        #endregion 物流单信息表
    }
}
