/*
 * Keeps a local SQLite cache of a merchant's frequently used commodity categories and, per
 * category, frequently used commodity details, refreshing both from the order-query server.
 * getLocalCommonUsedCommodityCat only reads the cache. getCommonUsedCommodityCat requests one page
 * of 25 categories, replaces that account's cached categories and empties the whole detail table.
 * That makes later getByCatId calls miss the cache and fetch from the server. getByCatId serves
 * details from the cache first and only falls back to the network when nothing is cached for the
 * category. Both network methods return true for a 200 response even when no records arrive, and
 * false otherwise.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.Httplib;
using ClassLibrary.Utilities;

using ClientBusinessBLL.Utilities;

using DataDAL.TableOperation.SQLiteOperation;

namespace ClientBusinessBLL
{
    /// <summary>
    /// 常用商品信息管理类
    /// </summary>
    public class CommonUsedComInfoManager
    {
        public static List<CommodityCat> getLocalCommonUsedCommodityCat(string accountID)
        {
            // Doubling each single quote keeps an apostrophe inside the SQL string literal: O'Neil
            // becomes O''Neil. A null ID is treated as an empty string.
            string safeAccountID = (accountID ?? string.Empty).Replace("'", "''");
            // The condition string also carries the ordering and limit, so at most 25 rows come
            // back, highest frequency first; this matches the server page size used below.
            return SQLite_CommodityCat_Op.Get(string.Format("accountID = '{0}' ORDER BY frequency desc limit 25", safeAccountID));
        }

        /// <summary>
        /// 获取常用商品大类信息
        /// </summary>
        /// <param name="accountId">商家ID</param>
        /// <param name="listCommodityCat">查询结果</param>
        /// <returns></returns>
        public static bool getCommonUsedCommodityCat(string accountId, out List<CommodityCat> listCommodityCat)
        {
            // The out value stays null on every false path and on a 200 response that carries no
            // record list, so callers must check it as well as the return value.
            listCommodityCat = null;
            try
            {
                // Without a connection the method returns false at once and leaves the cache
                // untouched.
                if (ClientBusinessBLL.Utilities.NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                {
                    //读取服务器端地址
                    string targeturlstr = HttpConfig.getConfig("ORDERQRY_URL",HttpConfig.ORDERQRY_URL).ToString() +
                                               HttpConfig.getConfig("Commoditycat_Mapping",HttpConfig.Commoditycat_Mapping).ToString() +
                            HttpConfig.getConfig("Commoditycat_Get",HttpConfig.Commoditycat_Get).ToString();

                    // The body is formatted without its outer braces because literal braces in a
                    // format string would need escaping; they are added afterwards. With accountId
                    // A1 the result is {"accountId":"A1","pageNum":1,"numPerPage":25}.
                    string requeststr = string.Format( 
                            //商家ID
                                "\"accountId\":\"{0}\"," +
                            //查询页数
                                "\"pageNum\":{1}," +
                            //每页数量
                                "\"numPerPage\":{2}"
                            , accountId
                            , 1
                            , 25
                            );
                    requeststr = "{" + requeststr + "}";

                    LogHelper.WriteDebug("CommonUsedComInfoManager ", "getCommonUsedCommodityCat request : " + requeststr);

                    //发送查询指令
                    string resultstr = HttpService.TokenPost(requeststr, targeturlstr, GlobalVar.Instance.GetToken(),
                                HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                    LogHelper.WriteDebug("CommonUsedComInfoManager", "getCommonUsedCommodityCat response : " + resultstr);

                    // Any exception from the post or from parsing is caught below, so a bad or
                    // missing response yields false rather than propagating.
                    Respones response = JsonUtil.JsonString2Object<ClassLibrary.Entities.Respones>(resultstr);
                    if (response.code == 200)
                    {
                        if (response.result != null)
                        {
                            // The payload is parsed in stages: the envelope, then its result
                            // re-serialized as a PageBean, then the recordList re-serialized as
                            // the category list.
                            ClassLibrary.Entities.PageBean pb = JsonUtil.JsonString2Object<ClassLibrary.Entities.PageBean>(response.result.ToString());

                            if (pb != null && pb.recordList != null)
                            {
                                listCommodityCat = JsonUtil.JsonString2Object<List<CommodityCat>>(pb.recordList.ToString());

                                // The cache is rewritten only when at least one category arrived,
                                // so an empty page keeps the previous rows. The account's
                                // categories are deleted before the new ones are added. The
                                // condition 1 = 1 then matches every row of the detail table, for
                                // all accounts.
                                if (listCommodityCat != null && listCommodityCat.Count > 0)
                                {
                                    //删除对应商品表记录
                                    SQLite_CommodityCat_Op.Delete(string.Format("accountID = '{0}'", (accountId ?? string.Empty).Replace("'", "''")));
                                    //增加本次获取记录
                                    SQLite_CommodityCat_Op.Add(listCommodityCat);

                                    //删除对应常用商品详情商品表记录
                                    SQLite_CommonComInfo_Op.Delete("1 = 1");
                                }
                            }
                        }
                        // A 200 response counts as success even with no usable list.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // The frame created here is this method's own, so the log names this file, method
                // and line; file name and line number depend on debug symbols being available.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                // Besides the error log, the exception is queued for the daily log before false is
                // returned.
                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }

        /// <summary>
        /// 根据商品类目ID获取常用商品详细信息
        /// </summary>
        /// <param name="accountId">商家ID</param>
        /// <param name="cid">商品类目ID</param>
        /// <param name="listCommonComInfo">查询结果</param>
        /// <returns></returns>
        public static bool getByCatId(string accountId, string cid, out List<CommonComInfo> listCommonComInfo)
        {
            listCommonComInfo = null;
            try
            {
                //先直接从本地数据库进行查询，如果查询不到，再通过向服务器发送请求去获取
                string safeCid = (cid ?? string.Empty).Replace("'", "''");
                // The cache lookup filters on cid alone, not on accountId, and returns at most 15
                // rows by descending frequency.
                List<CommonComInfo> listLocalCommondComInfo = SQLite_CommonComInfo_Op.Get(string.Format("cid = '{0}' ORDER BY frequency desc limit 15", safeCid));

                // A cache hit returns immediately with no network call; only an empty or null
                // result goes on to the server.
                if (listLocalCommondComInfo != null && listLocalCommondComInfo.Count > 0)
                {
                    listCommonComInfo = listLocalCommondComInfo;
                    return true;
                }
                else
                {
                    if (ClientBusinessBLL.Utilities.NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                    {
                        //读取服务器端地址
                        string targeturlstr = HttpConfig.getConfig("ORDERQRY_URL",HttpConfig.ORDERQRY_URL).ToString() +
                                                   HttpConfig.getConfig("Commodit_Mapping",HttpConfig.Commodit_Mapping).ToString() +
                                HttpConfig.getConfig("Commodit_GetByCid",HttpConfig.Commodit_GetByCid).ToString();
                        
                        // The server is asked for page 1 of 15 rows for this cid, sorted by
                        // frequency with desc set to 1. For accountId A1 and cid 7 the body is
                        // {"accountId":"A1","pageNum":1,"numPerPage":15,"cid":"7","orderBy":"frequency","desc":1}.
                        string requeststr = string.Format( 
                            //商家ID
                                "\"accountId\":\"{0}\"," +
                            //查询页数
                                "\"pageNum\":{1}," +
                            //每页数量
                                "\"numPerPage\":{2}," +
                            //商品类目ID
                                "\"cid\":\"{3}\"," +
                            //排序关键字
                                "\"orderBy\":\"{4}\"," +
                             //是否降序(1表示是，0表示否)
                                "\"desc\":{5}", 
                                accountId,
                                1,
                                15,
                                cid,
                                "frequency",
                                1
                            );
                        requeststr = "{" + requeststr + "}";
                        
                        LogHelper.WriteDebug("CommonUsedComInfoManager ", "getByCatId request : " + requeststr);

                        //发送查询指令
                        string resultstr = HttpService.TokenPost(requeststr, targeturlstr, GlobalVar.Instance.GetToken(), 
                            HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                        LogHelper.WriteDebug("CommonUsedComInfoManager", "getByCatId response : " + resultstr);

                        Respones response = JsonUtil.JsonString2Object<ClassLibrary.Entities.Respones>(resultstr);
                        if (response.code == 200)
                        {
                            if (response.result != null)
                            {
                                ClassLibrary.Entities.PageBean pb = JsonUtil.JsonString2Object<ClassLibrary.Entities.PageBean>(response.result.ToString());

                                if (pb != null && pb.recordList != null)
                                {
                                    // The record list is parsed in the same staged way as the
                                    // categories.
                                    listCommonComInfo = JsonUtil.JsonString2Object<List<CommonComInfo>>(pb.recordList.ToString());

                                    // Deleting the returned items before adding them again avoids
                                    // duplicate cached rows. Once stored, the next call for this
                                    // cid is answered from the cache.
                                    if (listCommonComInfo != null && listCommonComInfo.Count > 0)
                                    {
                                        //每次根据商品类目ID查询常用商品信息结果的时候都先删除，然后再插入
                                        SQLite_CommonComInfo_Op.Delete(listCommonComInfo);
                                        SQLite_CommonComInfo_Op.Add(listCommonComInfo);
                                    }
                                }
                            }

                            // A 200 response returns true even when the list is null or empty.
                            return true;
                        }

                        else
                        {
                            return false;
                        }
                    }

                    else
                    {
                        return false;
                    }
                }

            }
            catch (Exception e)
            {
                // The log entry records this method's file, name and line, then the message; the
                // exception is also queued to the daily log.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                return false;
            }
        }
    }
}
