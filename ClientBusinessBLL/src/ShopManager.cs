/*
 * Handles merchant shop settings. It posts account information to the server and stores the shop
 * record locally only after the server accepts it, and it reads shop and shop-type records from
 * the local SQLite database through a new SQLiteBaseOp on each call. The server update returns
 * false on a non-200 code or on any exception, which is logged and queued to the daily log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using ClassLibrary.Entities;
using ClassLibrary.Utilities;
using ClassLibrary.TableStructure;

using ClassLibrary.Httplib;

using DataDAL.TableOperation.SQLiteOperation;
using DataDAL.TableOperation;

namespace ClientBusinessBLL
{
    #region 商户设置
    /// <summary>
    /// 商户设置
    /// </summary>
    public class ShopManager
    {


        /// <summary>
        /// 更新商户信息
        /// </summary>
        /// <param name="sysaccountinfo"></param>
        /// <param name="sysshop_info"></param>
        /// <param name="accountid"></param>
        /// <param name="shopid"></param>
        /// <param name="userloginname"></param>
        /// <param name="crylevel"></param>
        /// <returns></returns>
        public bool UpdateShopInfo(SysAccountInfo sysaccountinfo, SysShop_Info sysshop_info,
                                                string accountid, string shopid, string userloginname, string crylevel)
        {
            try
            {
                string targeturlstr = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() +
                                               HttpConfig.getConfig("Shop_Mapping", HttpConfig.Shop_Mapping).ToString() +
                                        HttpConfig.getConfig("Shop_Update", HttpConfig.Shop_Update).ToString();

                // Only sysaccountinfo is serialized into the request body, with dates in a fixed
                // format; sysshop_info is not sent.
                string requeststr = JsonUtil.Object2JsonStringWithDateTimeFormat<SysAccountInfo>(sysaccountinfo);
                LogHelper.WriteDebug("ShopManager ", "UpdateShopInfo request : " + requeststr);

                string resultstr = HttpService.TokenPost(requeststr, targeturlstr, GlobalVar.Instance.GetToken(),
                    HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(),
                false, 50);
                LogHelper.WriteDebug("ShopManager", "UpdateShopInfo response : " + resultstr);
                Respones response = JsonUtil.JsonString2Object<ClassLibrary.Entities.Respones>(resultstr);
                // The local shop record is updated only after a 200 response, so a rejected or
                // failed request leaves local data unchanged.
                if (response.code == 200)
                {
                    var op = new SQLiteBaseOp();
                    op.UpdateSysShopInfo(sysshop_info);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                // The log entry records this method's location and the exception message before
                // the exception is queued and false is returned.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }


        /// <summary>
        /// 获取门店信息
        /// </summary>
        /// <returns></returns>
        public SysShop_Info GetLocalShopInfo()
        {
            SQLiteBaseOp op = new SQLiteBaseOp();
            List<SysShop_Info> sysshop_info = new List<SysShop_Info>();
            SysShop_Info shop_info = new SysShop_Info();
            // Only the first stored shop is returned; null means no row exists.
            sysshop_info = op.GetAllSysShopInfo();
            if (sysshop_info != null && sysshop_info.Count > 0)
            {
                return sysshop_info[0];
            }
            else
                return null;
        }

        public List<SysShopType_Info> GetAllShopTypeInfo()
        {
            SQLiteBaseOp op = new SQLiteBaseOp();
            List<SysShopType_Info> sysshop_info = new List<SysShopType_Info>();
            SysShopType_Info shop_info = new SysShopType_Info();
            sysshop_info = op.GetAllSysShopTypeInfo();
            // Null from the database is passed through as null; an empty list is returned as is.
            if (sysshop_info != null)
            {
                return sysshop_info;
            }
            else
                return null;
        }

        public SysShopType_Info GetShopTypeInfoByID(SysShopType_Info sysshoptype)
        {
            SQLiteBaseOp op = new SQLiteBaseOp();

            // The lookup is driven by the identifier inside the passed object, and the result
            // replaces that argument. A null ShopTypeName in the result is treated as no match and
            // gives null.
            sysshoptype = op.GetSysShopTypeInfoByID(sysshoptype);
            if (sysshoptype.ShopTypeName != null)
            {
                return sysshoptype;
            }
            else
                return null;
        }

       
    }

    #endregion


}
