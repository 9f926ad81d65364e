/*
 * Keeps commodity records on the server and in the local SQLite store in step, and answers product
 * searches from the local store alone. The add, delete and update methods serialize the
 * commodities to JSON and post them with the session token. Only after a 200 reply do they apply
 * the same change through SQLiteBaseOp, so a rejected call or an exception leaves local data as it
 * was. The query methods build one SQL text holding condition, ORDER BY and LIMIT, pass quoted
 * values through EscapeSqlValue, and hand the text to GetCommodityInfo or GetCommodityInfoCount.
 * Each paged query has a count method with the same filter, and keeping the two identical keeps
 * totals in line with pages. GetProductInfoFromStandard fetches a single commodity from the server
 * and can store it locally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using ClassLibrary.Utilities;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.TableStructure;
using DataDAL.TableOperation;

using ClientBusinessBLL;

namespace ClientBusinessBLL
{
    /// <summary>
    /// 商品信息业务处理
    /// </summary>
    public class ProductManager
    {
        /// <summary>
        /// Posts the whole commodity, serialized with the date-time formatting helper, to the
        /// commodity-add endpoint; on a 200 reply the commodity returned by the server, not the
        /// argument, is what gets written locally.
        /// </summary>
        public bool NewAddProduct(Shop_ComInfo commodityinfo, string accountid, string shopid, string userloginname, String crylevel)
        {
            try
            {
                string mWebUrl = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() +
                    HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping) +
                    HttpConfig.getConfig("Commodity_Add", HttpConfig.Commodity_Add);

                string mContent = JsonUtil.Object2JsonStringWithDateTimeFormat<Shop_ComInfo>(commodityinfo);

                LogHelper.WriteDebug("ProductManager ", "NewAddProduct request : " + mContent);
                string mResponseStr = HttpService.TokenPost(mContent, mWebUrl
                    , GlobalVar.Instance.GetToken()
                    , HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("ProductManager", "NewAddProduct response : " + mResponseStr);
                Respones mResponse = JsonUtil.JsonString2Object<Respones>(mResponseStr);

                if (mResponse.code == 200)
                {
                    // The local row is built from the server's reply parsed as a Shop_ComInfo,
                    // rather than from commodityinfo as passed in.
                    Shop_ComInfo oldcommodityinfo = JsonUtil.JsonString2Object<Shop_ComInfo>(mResponse.result.ToString());
                    SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();

                    // The delete runs before the add so the new record is not removed again;
                    // together they replace any local record the delete matches.
                    _sqlitebase.DeleteCommodityInfo(oldcommodityinfo);
                    _sqlitebase.AddCommodityInfo(oldcommodityinfo);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The logged location is this catch block, and the exception is also queued to the
                // daily log before false is returned.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }

        public bool DeleteProduct(List<Shop_ComInfo> List_Shop_ComInfo, string accountid, string shopid, string userloginname, String crylevel)
        {
            try
            {
                // The list is wrapped in a CommodityList under listCommodity, and that wrapper is
                // what the delete endpoint receives as JSON.
                CommodityList commoditylist = new CommodityList();
                commoditylist.listCommodity = List_Shop_ComInfo;

                string mWebUrl = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() +
                    HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping) +
                    HttpConfig.getConfig("Commodity_Delete", HttpConfig.Commodity_Delete);

                string mContent = JsonUtil.Object2JsonStringWithDateTimeFormat<CommodityList>(commoditylist);

                LogHelper.WriteDebug("ProductManager ", "DeleteProduct request : " + mContent);
                string mResponseStr = HttpService.TokenPost(mContent, mWebUrl
                    , GlobalVar.Instance.GetToken()
                    , HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("ProductManager", "DeleteProduct response : " + mResponseStr);
                Respones mResponse = JsonUtil.JsonString2Object<Respones>(mResponseStr);

                // Local rows are deleted only after the server answers 200, and from the caller's
                // list rather than from anything in the reply; on any other code or an exception
                // the local store is left untouched.
                if (mResponse.code == 200)
                {
                    SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
                    _sqlitebase.DeleteCommodityInfo(List_Shop_ComInfo);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }

        /// <summary>
        /// 更新商品信息
        /// </summary>
        /// <param name="List_Shop_ComInfo"></param>
        /// <param name="accountid"></param>
        /// <param name="shopid"></param>
        /// <param name="userloginname"></param>
        /// <param name="crylevel"></param>
        /// <returns></returns>
        public bool NewUpdateProduct(List<Shop_ComInfo> List_Shop_ComInfo, string accountid, string shopid, string userloginname, String crylevel)
        {
            try
            {
                // Uses the same CommodityList wrapper as DeleteProduct, posted to the update
                // endpoint instead.
                CommodityList commoditylist = new CommodityList();
                commoditylist.listCommodity = List_Shop_ComInfo;

                string mWebUrl = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() +
                    HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping) +
                    HttpConfig.getConfig("Commodity_Update", HttpConfig.Commodity_Update);

                string mContent = JsonUtil.Object2JsonStringWithDateTimeFormat<CommodityList>(commoditylist);

                LogHelper.WriteDebug("ProductManager ", "NewUpdateProduct request : " + mContent);
                string mResponseStr = HttpService.TokenPost(mContent, mWebUrl
                    , GlobalVar.Instance.GetToken()
                    , HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("ProductManager", "NewUpdateProduct response : " + mResponseStr);
                Respones mResponse = JsonUtil.JsonString2Object<Respones>(mResponseStr);

                if (mResponse.code == 200)
                {
                    // The local update applies the caller's list and its return value is not
                    // checked: the method reports true once the server has answered 200.
                    SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
                    _sqlitebase.UpdateCommodityInfo(List_Shop_ComInfo);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }

        /// <summary>
        /// 更新商品信息
        /// </summary>
        /// <param name="commodityinfo"></param>
        /// <param name="accountid"></param>
        /// <param name="shopid"></param>
        /// <param name="userloginname"></param>
        /// <param name="crylevel"></param>
        /// <returns></returns>
        public bool NewUpdateProduct(Shop_ComInfo commodityinfo, string accountid, string shopid, string userloginname, String crylevel)
        {
            // Wraps the single commodity in a one-element list so single and batch updates share
            // one request and one local write path.
            List<Shop_ComInfo> List_Shop_ComInfo = new List<Shop_ComInfo>();
            List_Shop_ComInfo.Add(commodityinfo);
            return NewUpdateProduct(List_Shop_ComInfo, accountid, shopid, userloginname, crylevel);
        }


        /// <summary>
        /// 只更新本地
        /// </summary>
        /// <param name="commodityinfo"></param>
        /// <returns></returns>
        public bool UpdateLocalProduct(Shop_ComInfo commodityinfo)
        {
            // Touches only SQLite, with no server call, and returns UpdateCommodityInfo's own
            // result, unlike the remote update, which does not check it.
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
            List<Shop_ComInfo> List_Shop_ComInfo = new List<Shop_ComInfo>();
            List_Shop_ComInfo.Add(commodityinfo);

            return _sqlitebase.UpdateCommodityInfo(List_Shop_ComInfo);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so a value stays inside its '...' SQL literal, e.g. a'b
            // becomes a''b; null passes through as null, which string.Format then inserts as an
            // empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public List<Shop_ComInfo> GetProductInfoForPag(string shopid,int firstrecord = 0, int recordnumber = 20, string orderField = "cast(shortCode as int)", string sort = "")
        {
            // Returns one page of local commodities for an account: firstrecord is the number of
            // rows skipped and recordnumber the page size, so page 3 at 20 per page starts at
            // firstrecord 40.
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
            List<Shop_ComInfo> List_Shop_ComInfo = new List<Shop_ComInfo>();

            // Placeholders follow the object array: {0} shopid, matched against AccountID, {1}
            // offset, {2} row count, {3} orderField, {4} sort. With S1 and the defaults the text
            // is AccountID = 'S1' ORDER BY cast(shortCode as int)  LIMIT 0, 20, the first 20 rows
            // in numeric short-code order.
            string where = "";
            where = string.Format("AccountID = '{0}' ORDER BY {3} {4} LIMIT {1}, {2}", 
                new object[] { EscapeSqlValue(shopid), firstrecord, recordnumber, orderField, sort });

            // orderField and sort are placed in the SQL text as given, so they must be a valid
            // SQLite ordering expression and ASC, DESC or empty.
            List_Shop_ComInfo = _sqlitebase.GetCommodityInfo(where);

            _sqlitebase = null;

            return List_Shop_ComInfo;
        }

        /// <summary>
        /// 按拼音查询
        /// </summary>
        /// <param name="shopid"></param>
        /// <param name="pinyinkeyword"></param>
        /// <param name="firstrecord"></param>
        /// <param name="recordnumber"></param>
        /// <returns></returns>
        public List<Shop_ComInfo> GetProductInfoForPagByPinYin(string shopid,string pinyinkeyword, int firstrecord = 0, int recordnumber = 20)
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
            List<Shop_ComInfo> List_Shop_ComInfo = new List<Shop_ComInfo>();

            // Substring match on PinYinCode, newest LastEditTime first: keyword zs becomes LIKE
            // '%zs%'. An empty keyword gives '%%', which matches every row whose PinYinCode is not
            // null.
            string where = "";
            where = string.Format("AccountID = '{0}' AND PinYinCode LIKE '%{1}%' ORDER BY LastEditTime DESC LIMIT {2}, {3}", EscapeSqlValue(shopid), EscapeSqlValue(pinyinkeyword), firstrecord, recordnumber);

            List_Shop_ComInfo = _sqlitebase.GetCommodityInfo(where);

            _sqlitebase = null;

            return List_Shop_ComInfo;
        }


        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public List<Shop_ComInfo> GetProductInfoForPagByIDKey(string comcode, string shopid, int firstrecord = 0, int recordnumber = 20)
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
            List<Shop_ComInfo> List_Shop_ComInfo = new List<Shop_ComInfo>();

            // Mind the argument order: comcode comes first and is matched as a substring of
            // ComCode, then the account filter, with {2} and {3} the offset and page size.
            string where = "";
            where = string.Format("ComCode LIKE '%{0}%' AND AccountID = '{1}' ORDER BY LastEditTime DESC LIMIT {2}, {3}", EscapeSqlValue(comcode), EscapeSqlValue(shopid), firstrecord, recordnumber);

            List_Shop_ComInfo = _sqlitebase.GetCommodityInfo(where);

            _sqlitebase = null;

            return List_Shop_ComInfo;
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public List<Shop_ComInfo> GetProductInfoForPagByCom(string shopid, string comnamekeyword, int firstrecord = 0, int recordnumber = 20)
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
            List<Shop_ComInfo> List_Shop_ComInfo = new List<Shop_ComInfo>();

            // Same paging as the pinyin search but matching ComName; GetProductInfoCountByCom uses
            // the identical condition, so a change here must be made there too.
            string where = "";
            where = string.Format("AccountID = '{0}' AND ComName LIKE '%{1}%' ORDER BY LastEditTime DESC LIMIT {2}, {3}", EscapeSqlValue(shopid), EscapeSqlValue(comnamekeyword), firstrecord, recordnumber);

            List_Shop_ComInfo = _sqlitebase.GetCommodityInfo(where);

            _sqlitebase = null;

            return List_Shop_ComInfo;
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public List<Shop_ComInfo> GetProductInfoByCom(string shopid, string comnamekeyword)
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
            List<Shop_ComInfo> List_Shop_ComInfo = new List<Shop_ComInfo>();

            // Unpaged form of GetProductInfoForPagByCom: same condition and order with no LIMIT,
            // so every match is returned at once.
            string where = "";
            where = string.Format("AccountID = '{0}' AND ComName LIKE '%{1}%' ORDER BY LastEditTime DESC", EscapeSqlValue(shopid), EscapeSqlValue(comnamekeyword));

            List_Shop_ComInfo = _sqlitebase.GetCommodityInfo(where);

            return List_Shop_ComInfo;
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public int GetProductInfoCountByCom(string countfield, string shopid, string comnamekeyword)
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();

            // The ORDER BY is kept so the text matches the paged query word for word; ordering
            // does not change how many rows match. countfield names what GetCommodityInfoCount
            // counts.
            string where = "";
            where = string.Format("AccountID = '{0}' AND ComName LIKE '%{1}%' ORDER BY LastEditTime DESC", EscapeSqlValue(shopid), EscapeSqlValue(comnamekeyword));

            // Convert.ToInt32 turns the returned value into an int, and a null result into 0.
            int _count = Convert.ToInt32(_sqlitebase.GetCommodityInfoCount(where, countfield));

            return _count;
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="checkKey">条件关键字</param>
        /// <returns></returns>
        public static int GetProductInfoCountByCheckKey(string countField,string checkKey, string orderField = "cast(shortCode as int)", string sort = "")
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();

            // Searches all accounts with no AccountID test: the same escaped key {0} is tried as a
            // substring of ComCode, shortCode, ComName and PinYinCode, and a match in any one
            // column counts. Key 12 finds short code 12 as well as any name or code containing 12.
            string where = "";
            where = string.Format("ComCode LIKE '%{0}%' or shortCode LIKE '%{0}%' or ComName LIKE '%{0}%' or PinYinCode LIKE '%{0}%' ORDER BY {1} {2}", EscapeSqlValue(checkKey), orderField, sort);
            int _count = Convert.ToInt32(_sqlitebase.GetCommodityInfoCount(where, countField));

            return _count;
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="checkKey">条件关键字</param>
        /// <returns></returns>
        public static List<Shop_ComInfo> GetProductInfoPageByCheckKey(string checkKey, int firstRecord = 0, int recordNumber = 20, string orderField = "cast(shortCode as int)", string sort = "")
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
            List<Shop_ComInfo> List_Shop_ComInfo = new List<Shop_ComInfo>();

            string where = "";
            where = string.Format("ComCode LIKE '%{0}%' or shortCode LIKE '%{0}%' or ComName LIKE '%{0}%' or PinYinCode LIKE '%{0}%' ORDER BY {1} {2} LIMIT {3}, {4}", 
                new object[] { EscapeSqlValue(checkKey), orderField, sort, firstRecord, recordNumber });
            List_Shop_ComInfo = _sqlitebase.GetCommodityInfo(where);

            _sqlitebase = null;

            return List_Shop_ComInfo;
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="checkKey">条件关键字</param>
        /// <returns></returns>
        public static List<Shop_ComInfo> GetProductInfoByCheckKey(string checkKey, string orderField = "cast(shortCode as int)", string sort = "")
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
            List<Shop_ComInfo> List_Shop_ComInfo = new List<Shop_ComInfo>();

            string where = "";
            where = string.Format("ComCode LIKE '%{0}%' or shortCode LIKE '%{0}%' or ComName LIKE '%{0}%' or PinYinCode LIKE '%{0}%' ORDER BY {1} {2}",
                new object[] { EscapeSqlValue(checkKey), orderField, sort });
            List_Shop_ComInfo = _sqlitebase.GetCommodityInfo(where);

            return List_Shop_ComInfo;
        }

        /// <summary>
        /// 查询商品（通过小码）
        /// </summary>
        /// <param name="checkKey">条件关键字</param>
        /// <returns></returns>
        public static List<Shop_ComInfo> GetProductInfoByShortCode(string checkKey, string orderField = "cast(shortCode as int)", string sort = "")
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
            List<Shop_ComInfo> List_Shop_ComInfo = new List<Shop_ComInfo>();

            string where = "";
            where = string.Format("shortCode = '{0}' ORDER BY {1} {2}", EscapeSqlValue(checkKey), orderField, sort);
            List_Shop_ComInfo = _sqlitebase.GetCommodityInfo(where);

            return List_Shop_ComInfo;
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public List<Shop_ComInfo> GetProductInfoByPinYin(string shopid,string pinyinkeyword)
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
            List<Shop_ComInfo> List_Shop_ComInfo = new List<Shop_ComInfo>();

            string where = "";
            where = string.Format("AccountID = '{0}' AND PinYinCode LIKE '%{1}%' ORDER BY LastEditTime DESC", EscapeSqlValue(shopid), EscapeSqlValue(pinyinkeyword));

            List_Shop_ComInfo = _sqlitebase.GetCommodityInfo(where);

            return List_Shop_ComInfo;
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public int GetProductInfoCountByPinYin(string countfield, string shopid, string pinyinkeyword)
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();

            string where = "";
            where = string.Format("AccountID = '{0}' AND PinYinCode LIKE '%{1}%' ORDER BY LastEditTime DESC", EscapeSqlValue(shopid), EscapeSqlValue(pinyinkeyword));

            int _count = Convert.ToInt32(_sqlitebase.GetCommodityInfoCount(where, countfield));

            return _count;
        }

        /// <summary>
        /// 按Shopid查询数量
        /// </summary>
        /// <param name="countfield"></param>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public int GetProductInfoCount(string countfield, string shopid)
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();

            string where = "";
            where = string.Format("AccountID = '{0}' ORDER BY LastEditTime DESC", EscapeSqlValue(shopid));

            int _count = Convert.ToInt32(_sqlitebase.GetCommodityInfoCount(where, countfield));

            return _count;
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="comcode"></param>
        /// <returns></returns>
        public Shop_ComInfo GetProductInfoByID(string comcode)
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();

            // A probe object carrying only ComCode is passed in, and the record
            // GetCommodityInfoByID gives back replaces it; what comes back when no row matches is
            // decided there.
            Shop_ComInfo commodityinfo = new Shop_ComInfo();
            commodityinfo.ComCode = comcode;
            commodityinfo = _sqlitebase.GetCommodityInfoByID(commodityinfo);

            return commodityinfo;
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public int GetProductInfoCountByIDKey(string countfield, string comcode, string shopid)
        {
            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();

            string where = "";
            where = string.Format("ComCode LIKE '%{0}%' AND AccountID = '{1}' ORDER BY LastEditTime DESC", EscapeSqlValue(comcode), EscapeSqlValue(shopid));

            int _count = Convert.ToInt32(_sqlitebase.GetCommodityInfoCount(where, countfield));

            return _count;
        }


        /// <summary>
        /// 从标准通用资料库中获取商品信息
        /// </summary>
        /// <param name="product_ean"></param>
        /// <param name="accountid"></param>
        /// <param name="shopid"></param>
        /// <param name="userloginname"></param>
        /// <param name="crylevel"></param>
        /// <returns></returns>
        public Shop_ComInfo GetProductInfoFromStandard(string product_ean, string accountid, string shopid, string userloginname, String crylevel, bool addtoLocal = true)
        {
            try
            {
                string mWebUrl = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString() +
                    HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping) +
                      HttpConfig.getConfig("CommodityFromStandard_Get", HttpConfig.CommodityFromStandard_Get);

                // product_ean is sent under comCode alongside the account id, e.g.
                // {"accountId":"A1","comCode":"6900000000000"}.
                string mContent = string.Format(
                                "\"accountId\":\"{0}\",\"comCode\":\"{1}\"",
                                accountid, product_ean);
                mContent = "{" + mContent + "}";

                LogHelper.WriteDebug("ProductManager ", "GetProductInfoFromStandard request : " + mContent);
                string mResponseStr = HttpService.TokenPost(mContent, mWebUrl
                    , GlobalVar.Instance.GetToken()
                    , HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("ProductManager", "GetProductInfoFromStandard response : " + mResponseStr);
                Respones mResponse = JsonUtil.JsonString2Object<Respones>(mResponseStr);

                // Both a 200 code and a non-null result are required. Any other reply, a null
                // parse or an exception all return null, so callers cannot tell a missing product
                // from a failed call.
                if (mResponse.code == 200 && mResponse.result != null)
                {
                    Shop_ComInfo commodityinfo = JsonUtil.JsonString2Object<Shop_ComInfo>(mResponse.result.ToString());
                    if (commodityinfo != null)
                    {
                        // With addtoLocal true, the default, the fetched record replaces any
                        // matching local copy by delete then add; with false the caller only
                        // receives it.
                        if (addtoLocal)
                        {
                            SQLiteBaseOp _sqlitebase = new SQLiteBaseOp();
                            _sqlitebase.DeleteCommodityInfo(commodityinfo);
                            _sqlitebase.AddCommodityInfo(commodityinfo);
                        }

                        return commodityinfo;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(String.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), String.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return null;
            }
        }
        
    }
}
