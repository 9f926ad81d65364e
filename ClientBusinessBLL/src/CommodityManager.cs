/*
 * Connects a client's commodity screens to a remote order service and to a local SQLite store. The
 * add and get methods wrap a header and its detail rows as JSON. They post it with the session
 * token from GlobalVar to a URL built from three HttpConfig parts, and count a reply code of 200
 * as success. Their failures are logged, queued through GlobalVar and reported as false. Local
 * queries build SQL filter text, pass text values through escapeSql, and read commodities and
 * assemble/split rules, each rule linking a big unit to a small unit with a conversion number.
 * Recursive helpers walk these rule chains to list related products and total stock across units,
 * and generateTobaccoProductShows writes the display rows that the paging, count and sum methods
 * read.
 */
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClassLibrary.Utilities;
using DataDAL.TableOperation;
using DataDAL.TableOperation.SQLiteOperation;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ClientBusinessBLL
{
    /// <summary>
    /// All members are static and the class has no fields, so each call works only from its
    /// arguments, GlobalVar and the backing stores; nothing needs to be set up first.
    /// </summary>
    public class CommodityManager
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string escapeSql(string value)
        {
            // Doubling each single quote keeps the value inside the quoted SQL literal it is
            // formatted into; for example O'Hara becomes O''Hara, which SQLite reads back as
            // O'Hara. A null value comes back as null, and string.Format then renders it as
            // nothing, so a null code yields a filter such as ComCode = ''.
            return null == value ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 新增物流返货单信息
        /// </summary>
        /// <returns></returns>
        public static bool addLogisticsReturnInfo(LogisticsReturn logisticsReturn, List<SubLogisticsReturnShow> listSubLogisticsReturnShow)
        {
            // Everything up to the reply check runs inside the try. A null header, a serialization
            // error, a failed post or an unparseable reply all end in the catch below and reach
            // the caller only as false.
            try
            {
                List<SubLogisticsReturn> listSubLogisticsReturn = null;
                // A null or empty detail list leaves listSubLogisticsReturn null rather than
                // empty, so the request carries whatever JsonUtil writes for a null list instead
                // of an empty array.
                if (null != listSubLogisticsReturnShow && listSubLogisticsReturnShow.Count > 0)
                {
                    listSubLogisticsReturn = new List<SubLogisticsReturn>();
                    for (int i = 0; i < listSubLogisticsReturnShow.Count; i++)
                    {
                        // Each display row is assigned straight to a SubLogisticsReturn variable,
                        // which compiles only because the show type converts to that type; rows
                        // keep their input order.
                        SubLogisticsReturn subLogisticsReturn = listSubLogisticsReturnShow[i];
                        listSubLogisticsReturn.Add(subLogisticsReturn);
                    }
                }

                // Header fields are copied one by one into the request object, so a field added to
                // LogisticsReturn reaches the server only if it is also copied here.
                LogisticsReturnInfo logisticsReturnInfo = new LogisticsReturnInfo();
                logisticsReturnInfo.accountId = logisticsReturn.accountId;
                // comCostTotal is sent as the caller computed it; it is not summed from the detail
                // rows here.
                logisticsReturnInfo.comCostTotal = logisticsReturn.comCostTotal;
                logisticsReturnInfo.createTime = logisticsReturn.createTime;
                logisticsReturnInfo.createUserName = logisticsReturn.createUserName;
                logisticsReturnInfo.id = logisticsReturn.id;
                logisticsReturnInfo.remark = logisticsReturn.remark;
                logisticsReturnInfo.listSubLogisticsReturn = listSubLogisticsReturn;

                // The endpoint is three configured pieces joined together: the service base, the
                // commodity mapping segment and the return-order path. Each is read through
                // HttpConfig.getConfig with the HttpConfig constant as fallback. Every remote call
                // in this class builds its URL this way and differs only in the last key.
                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                    + HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping).ToString()
                    + HttpConfig.getConfig("LogisticsReturn_Add", HttpConfig.LogisticsReturn_Add).ToString();

                // Dates go through the date-time-format variant of the JSON helper. The same body
                // text is logged at debug level before sending, so the log holds the full order
                // contents.
                string messageBody = JsonUtil.Object2JsonStringWithDateTimeFormat<LogisticsReturnInfo>(logisticsReturnInfo);
                LogHelper.WriteDebug("CommodityManager ", "addLogisticsReturnInfo request : " + messageBody);
                // The post carries the session token from GlobalVar and a JSON content type that
                // the Con_Type_Json setting can override. The last two arguments are the same in
                // every remote call in this class.
                string response = HttpService.TokenPost(messageBody, url, GlobalVar.Instance.GetToken(),
                    HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("CommodityManager", "addLogisticsReturnInfo response : " + response);
                // Only the code field of the reply decides the result: 200 gives true and any
                // other value gives false with no detail. If the parser yields null, reading code
                // throws and the catch returns false.
                Respones respones = JsonUtil.JsonString2Object<Respones>(response);
                if (respones.code == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A StackFrame built with true captures file and line data for the current method,
                // and GetFrame(0) of a trace made from that single frame returns it, so the error
                // log names this method. Without debug symbols the file name is null and the line
                // number is 0.
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name,
                    frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                //把显示异常信息添加到错误日志队列中
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                // This is the same false a non-200 reply gives, so the error log and the queued
                // entry are the only record of which case happened.
                return false;
            }
        }

        /// <summary>
        /// 新增物流进货单信息
        /// </summary>
        /// <returns></returns>
        public static bool addLogisticsPurchaseInfo(LogisticsPurchase logisticsPurchase, List<SubLogisticsPurchaseShow> listSubLogisticsPurchaseShow)
        {
            // Follows the same steps as addLogisticsReturnInfo: convert the detail rows, copy the
            // header, post to the LogisticsPurchase_Add path and check the reply code.
            try
            {
                List<SubLogisticsPurchase> listSubLogisticsPurchase = null;
                if (null != listSubLogisticsPurchaseShow && listSubLogisticsPurchaseShow.Count > 0)
                {
                    listSubLogisticsPurchase = new List<SubLogisticsPurchase>();
                    for (int i = 0; i < listSubLogisticsPurchaseShow.Count; i++)
                    {
                        SubLogisticsPurchase subLogisticsPurchase = listSubLogisticsPurchaseShow[i];
                        listSubLogisticsPurchase.Add(subLogisticsPurchase);
                    }
                }

                LogisticsPurchaseInfo logisticsPurchaseInfo = new LogisticsPurchaseInfo();
                logisticsPurchaseInfo.accountId = logisticsPurchase.accountId;
                logisticsPurchaseInfo.comCostTotal = logisticsPurchase.comCostTotal;
                // Unlike the return and breakage requests, the purchase header also carries
                // totalNumber, copied as given; nothing here recomputes it from the detail rows.
                logisticsPurchaseInfo.totalNumber = logisticsPurchase.totalNumber;
                logisticsPurchaseInfo.createTime = logisticsPurchase.createTime;
                logisticsPurchaseInfo.createUserName = logisticsPurchase.createUserName;
                logisticsPurchaseInfo.id = logisticsPurchase.id;
                logisticsPurchaseInfo.remark = logisticsPurchase.remark;
                logisticsPurchaseInfo.listSubLogisticsPurchase = listSubLogisticsPurchase;

                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                    + HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping).ToString()
                    + HttpConfig.getConfig("LogisticsPurchase_Add", HttpConfig.LogisticsPurchase_Add).ToString();

                string messageBody = JsonUtil.Object2JsonStringWithDateTimeFormat<LogisticsPurchaseInfo>(logisticsPurchaseInfo);
                LogHelper.WriteDebug("CommodityManager ", "addLogisticsPurchaseInfo request : " + messageBody);
                string response = HttpService.TokenPost(messageBody, url, GlobalVar.Instance.GetToken(),
                    HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("CommodityManager", "addLogisticsPurchaseInfo response : " + response);
                Respones respones = JsonUtil.JsonString2Object<Respones>(response);
                if (respones.code == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name,
                    frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                //把显示异常信息添加到错误日志队列中
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }

        /// <summary>
        /// 新增商品报损单信息
        /// </summary>
        /// <returns></returns>
        public static bool addCommodityBreakInfo(CommodityBreak commodityBreak, List<SubCommodityBreakShow> listSubCommodityBreakShow)
        {
            // Same flow as the other add methods, posting to the CommodityBreak_Add path; a null
            // or empty detail list is sent as a null list.
            try
            {
                List<SubCommodityBreak> listSubCommodityBreak = null;
                if (null != listSubCommodityBreakShow && listSubCommodityBreakShow.Count > 0)
                {
                    listSubCommodityBreak = new List<SubCommodityBreak>();
                    for (int i = 0; i < listSubCommodityBreakShow.Count; i++)
                    {
                        SubCommodityBreak subCommodityBreak = listSubCommodityBreakShow[i];
                        listSubCommodityBreak.Add(subCommodityBreak);
                    }
                }

                CommodityBreakInfo commodityBreakInfo = new CommodityBreakInfo();
                commodityBreakInfo.accountId = commodityBreak.accountId;
                commodityBreakInfo.comCostTotal = commodityBreak.comCostTotal;
                commodityBreakInfo.createTime = commodityBreak.createTime;
                commodityBreakInfo.createUserName = commodityBreak.createUserName;
                commodityBreakInfo.id = commodityBreak.id;
                commodityBreakInfo.remark = commodityBreak.remark;
                commodityBreakInfo.listSubCommodityBreak = listSubCommodityBreak;

                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                    + HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping).ToString()
                    + HttpConfig.getConfig("CommodityBreak_Add", HttpConfig.CommodityBreak_Add).ToString();

                string messageBody = JsonUtil.Object2JsonStringWithDateTimeFormat<CommodityBreakInfo>(commodityBreakInfo);
                LogHelper.WriteDebug("CommodityManager ", "addCommodityBreakInfo request : " + messageBody);
                string response = HttpService.TokenPost(messageBody, url, GlobalVar.Instance.GetToken(),
                    HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("CommodityManager", "addCommodityBreakInfo response : " + response);
                Respones respones = JsonUtil.JsonString2Object<Respones>(response);
                if (respones.code == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name,
                    frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                //把显示异常信息添加到错误日志队列中
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }

        /// <summary>
        /// 新增盘点单信息
        /// </summary>
        /// <param name="commodityCheck"></param>
        /// <param name="listSubCommodityCheck"></param>
        /// <returns></returns>
        public static bool addCommodityCheckInfo(CommodityCheck commodityCheck, List<SubCommodityCheck> listSubCommodityCheck)
        {
            // The detail list is passed on as received, with no conversion and no null check. An
            // empty list is sent as empty and null as null, unlike the other add methods, which
            // turn an empty list into null.
            try
            {
                CommodityCheckInfo commodityCheckInfo = new CommodityCheckInfo();
                commodityCheckInfo.id = commodityCheck.id;
                commodityCheckInfo.accountId = commodityCheck.accountId;
                commodityCheckInfo.createTime = commodityCheck.createTime;
                // Besides the common header fields, the check request carries the category name,
                // mode and missNum as the caller set them; none of them is validated here.
                commodityCheckInfo.comCatName = commodityCheck.comCatName;
                commodityCheckInfo.createUserName = commodityCheck.createUserName;
                commodityCheckInfo.mode = commodityCheck.mode;
                commodityCheckInfo.missNum = commodityCheck.missNum;
                commodityCheckInfo.remark = commodityCheck.remark;
                commodityCheckInfo.listSubCommodityCheck = listSubCommodityCheck;


                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                    + HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping).ToString()
                    + HttpConfig.getConfig("CommodityCheck_Add", HttpConfig.CommodityCheck_Add).ToString();

                string messageBody = JsonUtil.Object2JsonStringWithDateTimeFormat<CommodityCheckInfo>(commodityCheckInfo);
                LogHelper.WriteDebug("CommodityManager ", "addCommodityCheckInfo request : " + messageBody);
                string response = HttpService.TokenPost(messageBody, url, GlobalVar.Instance.GetToken(),
                    HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("CommodityManager", "addCommodityCheckInfo response : " + response);
                Respones respones = JsonUtil.JsonString2Object<Respones>(response);
                if (respones.code == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name,
                    frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                //把显示异常信息添加到错误日志队列中
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }

        /// <summary>
        /// 商品拆分
        /// </summary>
        /// <param name="listSubCommoditySplitShow"></param>
        /// <returns></returns>
        public static bool addCommoditySplitInfo(List<SubCommoditySplitShow> listSubCommoditySplitShow)
        {
            // Only detail rows are sent: there is no header object, and the JSON body is the bare
            // array of split rows.
            try
            {
                List<SubCommoditySplit> listSubCommoditySplit = null;
                if (null != listSubCommoditySplitShow && listSubCommoditySplitShow.Count > 0)
                {
                    listSubCommoditySplit = new List<SubCommoditySplit>();
                    for (int i = 0; i < listSubCommoditySplitShow.Count; i++)
                    {
                        SubCommoditySplit subCommoditySplit = listSubCommoditySplitShow[i];
                        listSubCommoditySplit.Add(subCommoditySplit);
                    }
                }

                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                    + HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping).ToString()
                    + HttpConfig.getConfig("CommoditySplit_Add", HttpConfig.CommoditySplit_Add).ToString();

                // With a null or empty input the serialized value is null, and the post is still
                // made with that body rather than skipped.
                string messageBody = JsonUtil.Object2JsonStringWithDateTimeFormat<List<SubCommoditySplit>>(listSubCommoditySplit);
                LogHelper.WriteDebug("CommodityManager ", "addCommoditySplitInfo request : " + messageBody);
                string response = HttpService.TokenPost(messageBody, url, GlobalVar.Instance.GetToken(),
                    HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("CommodityManager", "addCommoditySplitInfo response : " + response);
                Respones respones = JsonUtil.JsonString2Object<Respones>(response);
                if (respones.code == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name,
                    frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                //把显示异常信息添加到错误日志队列中
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }
        /// <summary>
        /// 获取供应商信息
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="listSupplier"></param>
        /// <returns></returns>
        public static bool getSupplier(string accountId, out List<Supplier> listSupplier)
        {
            // The out list is set to null before the try, so every return path, the catch
            // included, leaves it assigned, and callers see null on any failure.
            listSupplier = null;
            try
            {
                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                    + HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping).ToString()
                    + HttpConfig.getConfig("SupplierInfo_Get", HttpConfig.SupplierInfo_Get).ToString();

                // The body is built by hand around the given value; accountId A1 produces
                // {"accountId":"A1"}.
                string messageBody = string.Format("\"accountId\":\"{0}\"", accountId);
                messageBody = "{" + messageBody + "}";
                LogHelper.WriteDebug("CommodityManager ", "getSupplier request : " + messageBody);
                string response = HttpService.TokenPost(messageBody, url, GlobalVar.Instance.GetToken(),
                    HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("CommodityManager", "getSupplier response : " + response);
                Respones respones = JsonUtil.JsonString2Object<Respones>(response);
                // A 200 reply with a null result still returns true and leaves listSupplier null,
                // so callers must treat null as success without data. A non-null result is turned
                // into text with ToString and parsed again as a supplier list.
                if (respones.code == 200)
                {
                    if (null != respones.result)
                    {
                        listSupplier = JsonUtil.JsonString2Object<List<Supplier>>(respones.result.ToString());
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name,
                    frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                //把显示异常信息添加到错误日志队列中
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }

        /// <summary>
        /// 获取报损原因信息
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="listBreakReason"></param>
        /// <returns></returns>
        public static bool getBreakReason(string accountId, out List<BreakReason> listBreakReason)
        {
            // Same request shape as getSupplier, posted to the BreakReason_Get path; a 200 reply
            // with no result returns true with a null list.
            listBreakReason = null;
            try
            {
                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                    + HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping).ToString()
                    + HttpConfig.getConfig("BreakReason_Get", HttpConfig.BreakReason_Get).ToString();

                string messageBody = string.Format("\"accountId\":\"{0}\"", accountId);
                messageBody = "{" + messageBody + "}";
                LogHelper.WriteDebug("CommodityManager ", "getBreakReason request : " + messageBody);
                string response = HttpService.TokenPost(messageBody, url, GlobalVar.Instance.GetToken(),
                    HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("CommodityManager", "getBreakReason response : " + response);
                Respones respones = JsonUtil.JsonString2Object<Respones>(response);
                if (respones.code == 200)
                {
                    if (null != respones.result)
                    {
                        listBreakReason = JsonUtil.JsonString2Object<List<BreakReason>>(respones.result.ToString());
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name,
                    frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                //把显示异常信息添加到错误日志队列中
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }

        /// <summary>
        /// 获取本地拆零规则信息集合
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="listAssembleSplitRule"></param>
        /// <returns></returns>
        public static bool getLocalAssembleSplitRule(string accountId, out List<AssembleSplitRule> listAssembleSplitRule)
        {
            // Reads the rules already stored in SQLite for the account, with no server call and no
            // try. A database exception therefore reaches the caller, and the method has no path
            // that returns false.
            listAssembleSplitRule = SQLite_AssembleSplitRule_Op.GetByWhere(string.Format("accountId = '{0}'", escapeSql(accountId)));
            return true;
        }

        /// <summary>
        /// 获取拆零规则信息集合
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="listAssembleSplitRule"></param>
        /// <returns></returns>
        public static bool getAssembleSplitRule(string accountId, out List<AssembleSplitRule> listAssembleSplitRule)
        {
            // Fetches the account's rules from the server and stores them locally on success. This
            // is how the rule table read by the local lookups and the recursive helpers below gets
            // filled.
            listAssembleSplitRule = null;
            try
            {
                string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                    + HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping).ToString()
                    + HttpConfig.getConfig("AssembleSplitRule_Get", HttpConfig.AssembleSplitRule_Get).ToString();

                string messageBody = string.Format("\"accountId\":\"{0}\"", accountId);
                messageBody = "{" + messageBody + "}";
                LogHelper.WriteDebug("CommodityManager ", "getAssembleSplitRule request : " + messageBody);
                string response = HttpService.TokenPost(messageBody, url, GlobalVar.Instance.GetToken(),
                    HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                LogHelper.WriteDebug("CommodityManager", "getAssembleSplitRule response : " + response);
                Respones respones = JsonUtil.JsonString2Object<Respones>(response);
                if (respones.code == 200)
                {
                    // A 200 reply without a result becomes an empty list rather than null, so the
                    // caller gets a usable list and the import below still runs with no rows.
                    listAssembleSplitRule = null != respones.result ? JsonUtil.JsonString2Object<List<AssembleSplitRule>>(respones.result.ToString()) : new List<AssembleSplitRule>();
                    // The import runs inside the try, so an exception from it makes the method
                    // return false even though the server reported success.
                    SQLite_AssembleSplitRule_Op.importAssembleSplitRuleInfo(listAssembleSplitRule);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name,
                    frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                //把显示异常信息添加到错误日志队列中
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                return false;
            }
        }

        /// <summary>
        /// 获取本地拆零规则信息
        /// </summary>
        /// <param name="comCode"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static AssembleSplitRule getLocalRelatedAssembleSplitRule(string comCode, string type = "all")
        {
            // type picks which side of a rule comCode must match: big finds a rule where it is the
            // big unit, small one where it is the small unit, and all tries big first, then small.
            // Only the first matching rule is returned; an unknown type or no match gives null.
            switch (type)
            {
                case "all":
                    {
                        // In the all case, a code that is big in one rule and small in another
                        // resolves to the rule where it is big, because that lookup runs first.
                        List<AssembleSplitRule> listAssembleSplitRule1 = SQLite_AssembleSplitRule_Op.GetByWhere(string.Format("bigComCode = '{0}'", escapeSql(comCode)));
                        if (null != listAssembleSplitRule1 && listAssembleSplitRule1.Count > 0)
                        {
                            return listAssembleSplitRule1[0];
                        }
                        List<AssembleSplitRule> listAssembleSplitRule4 = SQLite_AssembleSplitRule_Op.GetByWhere(string.Format("smallComCode = '{0}'", escapeSql(comCode)));
                        if (null != listAssembleSplitRule4 && listAssembleSplitRule4.Count > 0)
                        {
                            return listAssembleSplitRule4[0];
                        }
                        break;
                    }
                case "big":
                    {
                        List<AssembleSplitRule> listAssembleSplitRule2 = SQLite_AssembleSplitRule_Op.GetByWhere(string.Format("bigComCode = '{0}'", escapeSql(comCode)));
                        if (null != listAssembleSplitRule2 && listAssembleSplitRule2.Count > 0)
                        {
                            return listAssembleSplitRule2[0];
                        }
                        break;
                    }
                case "small":
                    {
                        List<AssembleSplitRule> listAssembleSplitRule3 = SQLite_AssembleSplitRule_Op.GetByWhere(string.Format("smallComCode = '{0}'", escapeSql(comCode)));
                        if (null != listAssembleSplitRule3 && listAssembleSplitRule3.Count > 0)
                        {
                            return listAssembleSplitRule3[0];
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // Reached from the default case, from a known type whose lookup found no rows, or from
            // the all case when both lookups came back empty.
            return null;
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="comCode"></param>
        /// <returns></returns>
        public static Shop_ComInfo GetProductInfoByID(string comCode)
        {
            // A null or empty code skips the query and returns null. Otherwise the first commodity
            // whose ComCode equals the code is returned, or null when none is stored.
            if (!string.IsNullOrEmpty(comCode))
            {
                SQLiteBaseOp sqLiteBaseOp = new SQLiteBaseOp();
                string wherelist = string.Format("ComCode = '{0}'", escapeSql(comCode));
                List<Shop_ComInfo> listShop_ComInfo = sqLiteBaseOp.GetCommodityInfo(wherelist);
                if (listShop_ComInfo != null && listShop_ComInfo.Count > 0)
                {
                    return listShop_ComInfo[0];
                }
            }
            return null;
        }

        /// <summary>
        /// 获取综合采购量
        /// </summary>
        /// <param name="comCode"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        public static double getComprehensiveBuyNumber(string comCode, double number)
        {
            // Converts a quantity of comCode into the units of the largest product above it by
            // dividing by each rule's number in turn. Example: with a rule carton over pack of 10
            // and a rule case over carton of 5, 25 packs give 25 / 10 = 2.5 cartons, then 2.5 / 5
            // = 0.5 cases.
            if (!string.IsNullOrEmpty(comCode))
            {
                AssembleSplitRule assembleSplitRule = getLocalRelatedAssembleSplitRule(comCode, "small");

                // A rule counts only when both codes are set and differ, which stops a rule that
                // points a product at itself from recursing forever. The walk ends when no rule is
                // found or the big product is not stored locally, and returns the quantity reached
                // so far.
                if (null != assembleSplitRule && !string.IsNullOrEmpty(assembleSplitRule.bigComCode) && !string.IsNullOrEmpty(assembleSplitRule.smallComCode) && !assembleSplitRule.bigComCode.Equals(assembleSplitRule.smallComCode))
                {
                    Shop_ComInfo bigShop_ComInfo = GetProductInfoByID(assembleSplitRule.bigComCode);
                    if (null != bigShop_ComInfo)
                    {
                        // Rounding to 4 decimals happens at every step, so a long chain can differ
                        // slightly from one division by the product of all numbers. A rule number
                        // of 0 gives infinity rather than an exception, because this is
                        // floating-point division.
                        number = Math.Round((number / assembleSplitRule.number), 4);
                        return getComprehensiveBuyNumber(bigShop_ComInfo.ComCode, number);
                    }
                }
            }
            return number;
        }

        /// <summary>
        /// 获取综合库存递归
        /// </summary>
        /// <param name="comCode"></param>
        /// <returns></returns>
        private static double getComprehensiveStockNumberRecursion(string comCode, double comprehensiveStockNumber, string type)
        {
            // The accumulator carries stock already gathered further along the chain. On the way
            // back out, each level adds the neighbouring product's stock and converts the sum into
            // the units of the level below. The starting product's own stock is never added here;
            // callers add it.
            if (!string.IsNullOrEmpty(comCode))
            {
                AssembleSplitRule assembleSplitRule = getLocalRelatedAssembleSplitRule(comCode, type);

                if (null != assembleSplitRule && !string.IsNullOrEmpty(assembleSplitRule.bigComCode) && !string.IsNullOrEmpty(assembleSplitRule.smallComCode) && !assembleSplitRule.bigComCode.Equals(assembleSplitRule.smallComCode))
                {
                    // small walks towards bigger products: the parent's chain is resolved first,
                    // then the parent's stock is added and multiplied by the rule number into
                    // comCode's units. Example: case stock 2 over carton by 10, carton stock 3
                    // over pack by 20; for the pack this gives (0 + 2) * 10 = 20 cartons, then (20
                    // + 3) * 20 = 460 packs.
                    if (type.Equals("small"))
                    {
                        comprehensiveStockNumber = getComprehensiveStockNumberRecursion(assembleSplitRule.bigComCode, comprehensiveStockNumber, type);
                        Shop_ComInfo bigShop_ComInfo = GetProductInfoByID(assembleSplitRule.bigComCode);
                        // When the bigger product is not stored locally, the value gathered from
                        // further up is passed on unconverted.
                        if (null != bigShop_ComInfo)
                        {
                            comprehensiveStockNumber = Math.Round((comprehensiveStockNumber + bigShop_ComInfo.ComNumber) * assembleSplitRule.number, 4);
                        }
                    }
                    else
                    {
                        // big walks towards smaller products and divides instead. Example: a
                        // carton over packs by 20 and packs over pieces by 5, with piece stock 10
                        // and pack stock 4, give (0 + 10) / 5 = 2 packs, then (2 + 4) / 20 = 0.3
                        // cartons.
                        comprehensiveStockNumber = getComprehensiveStockNumberRecursion(assembleSplitRule.smallComCode, comprehensiveStockNumber, type);
                        Shop_ComInfo smallShop_ComInfo = GetProductInfoByID(assembleSplitRule.smallComCode);
                        if (null != smallShop_ComInfo)
                        {
                            comprehensiveStockNumber = Math.Round((comprehensiveStockNumber + smallShop_ComInfo.ComNumber) / assembleSplitRule.number, 4);
                        }
                    }
                }
            }
            return comprehensiveStockNumber;
        }

        /// <summary>
        /// 获取关联商品信息递归
        /// </summary>
        /// <param name="comCode"></param>
        /// <param name="listShop_ComInfo"></param>
        /// <param name="type">
        /// small : 小件向大件查询  big : 大件向小件查询
        /// </param>
        /// <returns></returns>
        private static List<Shop_ComInfo> getRelatedComInfoaRecursion(string comCode, List<Shop_ComInfo> listShop_ComInfo, string type)
        {
            // A null list is replaced by a new one on the first call. Deeper calls receive and
            // return that same list object, so every level appends into one shared list.
            if (null == listShop_ComInfo)
            {
                listShop_ComInfo = new List<Shop_ComInfo>();
            }

            if (!string.IsNullOrEmpty(comCode))
            {
                AssembleSplitRule assembleSplitRule = getLocalRelatedAssembleSplitRule(comCode, type);

                if (null != assembleSplitRule && !string.IsNullOrEmpty(assembleSplitRule.bigComCode) && !string.IsNullOrEmpty(assembleSplitRule.smallComCode) && !assembleSplitRule.bigComCode.Equals(assembleSplitRule.smallComCode))
                {
                    // In the small direction the recursion runs before the add, so the list fills
                    // from the largest product down to comCode's direct parent. In the big
                    // direction the child is added before recursing, giving the direct child first
                    // and the smallest product last.
                    if (type.Equals("small"))
                    {
                        listShop_ComInfo = getRelatedComInfoaRecursion(assembleSplitRule.bigComCode, listShop_ComInfo, type);
                        Shop_ComInfo bigShop_ComInfo = GetProductInfoByID(assembleSplitRule.bigComCode);
                        if (null != bigShop_ComInfo)
                        {
                            listShop_ComInfo.Add(bigShop_ComInfo);
                        }
                    }
                    else
                    {
                        // A child missing from the local commodities is left out of the list, but
                        // the walk still continues to its own child through the rule's code.
                        Shop_ComInfo smallShop_ComInfo = GetProductInfoByID(assembleSplitRule.smallComCode);
                        if (null != smallShop_ComInfo)
                        {
                            listShop_ComInfo.Add(smallShop_ComInfo);
                        }
                        listShop_ComInfo = getRelatedComInfoaRecursion(assembleSplitRule.smallComCode, listShop_ComInfo, type);
                    }
                }
            }
            return listShop_ComInfo;
        }

        /// <summary>
        ///获取关联商品信息
        /// </summary>
        /// <param name="comCode"></param>
        /// <returns></returns>
        public static List<Shop_ComInfo> getAllLocalRelatedComInfo(string comCode)
        {
            // Returns null both for an empty code and for a code with no stored commodity;
            // otherwise it delegates to the overload that takes the product.
            if (!string.IsNullOrEmpty(comCode))
            {
                Shop_ComInfo shop_ComInfo = GetProductInfoByID(comCode);
                if (null != shop_ComInfo)
                {
                    return getAllLocalRelatedComInfo(shop_ComInfo);
                }
            }

            return null;
        }

        /// <summary>
        /// 获取关联商品信息
        /// </summary>
        /// <param name="shop_ComInfo"></param>
        /// <returns></returns>
        public static List<Shop_ComInfo> getAllLocalRelatedComInfo(Shop_ComInfo shop_ComInfo)
        {
            // The result runs from the largest related product, through the given one, to the
            // smallest. Example: for a carton between a case and a pack, the small walk yields
            // [case], the big walk yields [pack], and the result is [case, carton, pack]. The
            // given product is always included, so a non-null argument never yields an empty list.
            if (null != shop_ComInfo)
            {
                //拆零商品组成的集合
                List<Shop_ComInfo> listShop_ComInfo1 = getRelatedComInfoaRecursion(shop_ComInfo.ComCode, null, "small");
                //组零商品组成的集合
                List<Shop_ComInfo> listShop_ComInfo2 = getRelatedComInfoaRecursion(shop_ComInfo.ComCode, null, "big");
                //排序
                List<Shop_ComInfo> listShop_ComInfo = new List<Shop_ComInfo>();
                if (null != listShop_ComInfo1 && listShop_ComInfo1.Count > 0)
                {
                    listShop_ComInfo.AddRange(listShop_ComInfo1);
                }
                listShop_ComInfo.Add(shop_ComInfo);
                if (null != listShop_ComInfo2 && listShop_ComInfo2.Count > 0)
                {
                    listShop_ComInfo.AddRange(listShop_ComInfo2);
                }
                return listShop_ComInfo;
            }
            // A null product gives null, not an empty list.
            return null;
        }

        /// <summary>
        /// 获取综合库存
        /// </summary>
        /// <param name="shop_ComInfo"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static ComprehensiveStockNumberInfo getComprehensiveStockNumber(Shop_ComInfo shop_ComInfo, string type = "normal")
        {
            // The result starts at 0 with an empty unit, and that is what a null product or an
            // empty code returns.
            ComprehensiveStockNumberInfo comprehensiveStockNumberInfo = new ComprehensiveStockNumberInfo();
            comprehensiveStockNumberInfo.comprehensiveStockNumber = 0d;
            comprehensiveStockNumberInfo.comprehensiveStockNumberUnit = "";

            if (null != shop_ComInfo && !string.IsNullOrEmpty(shop_ComInfo.ComCode))
            {
                // normal, like any type other than maximum, takes the default branch. It adds
                // stock of bigger products converted down, the product's own stock, and stock of
                // smaller products converted up, all in the product's own unit. Example: a carton
                // with stock 3 under a case with stock 2 by 10, and over packs with stock 40 by
                // 20, gives 20 + 3 + 2 = 25 cartons.
                switch (type)
                {
                    // maximum reports the total in the unit of the first product in the related
                    // list, the largest one found, so a whole chain gives one figure in its top
                    // unit. For the example above the case gives 0 + 2 + (3 + 40 / 20) / 10 = 2.5
                    // cases.
                    case "maximum":
                        {
                            List<Shop_ComInfo> listShopComInfo = getAllLocalRelatedComInfo(shop_ComInfo);
                            if (null != listShopComInfo && listShopComInfo.Count > 0)
                            {
                                comprehensiveStockNumberInfo.comprehensiveStockNumberUnit = string.IsNullOrEmpty(listShopComInfo[0].ComUnit) ? "" : listShopComInfo[0].ComUnit;
                                double small = getComprehensiveStockNumberRecursion(listShopComInfo[0].ComCode, 0d, "small");
                                double big = getComprehensiveStockNumberRecursion(listShopComInfo[0].ComCode, 0d, "big");
                                // The three parts are added without more rounding; each recursive
                                // part is already rounded to 4 decimals.
                                comprehensiveStockNumberInfo.comprehensiveStockNumber = small + listShopComInfo[0].ComNumber + big;
                                return comprehensiveStockNumberInfo;
                            }
                            break;
                        }

                    default:
                        {
                            comprehensiveStockNumberInfo.comprehensiveStockNumberUnit = string.IsNullOrEmpty(shop_ComInfo.ComUnit) ? "" : shop_ComInfo.ComUnit;
                            double small = getComprehensiveStockNumberRecursion(shop_ComInfo.ComCode, 0d, "small");
                            double big = getComprehensiveStockNumberRecursion(shop_ComInfo.ComCode, 0d, "big");
                            comprehensiveStockNumberInfo.comprehensiveStockNumber = small + shop_ComInfo.ComNumber + big;
                            return comprehensiveStockNumberInfo;
                        }
                }
            }


            return comprehensiveStockNumberInfo;
        }

        /// <summary>
        /// 获取拆零规则关联的商品信息
        /// </summary>
        /// <param name="assembleSplitRule"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Shop_ComInfo getLocalRelatedComInfo(AssembleSplitRule assembleSplitRule, string type = "big")
        {
            // type names the side of the rule the caller's product sits on, and the product on the
            // opposite side is returned: big returns the small product, small returns the big one.
            // Any other type leaves the code empty and returns null. So does a rule with a missing
            // or self-referencing code.
            if (null != assembleSplitRule && !string.IsNullOrEmpty(assembleSplitRule.bigComCode) && !string.IsNullOrEmpty(assembleSplitRule.smallComCode) && !assembleSplitRule.bigComCode.Equals(assembleSplitRule.smallComCode))
            {
                string relatedComCode = "";
                switch (type)
                {
                    case "big":
                        {
                            relatedComCode = assembleSplitRule.smallComCode;
                            break;
                        }
                    case "small":
                        {
                            relatedComCode = assembleSplitRule.bigComCode;
                            break;
                        }
                }
                if (!string.IsNullOrEmpty(relatedComCode))
                {
                    SQLiteBaseOp sqLiteBaseOp = new SQLiteBaseOp();
                    string wherelist = string.Format("ComCode = '{0}'", escapeSql(relatedComCode));
                    List<Shop_ComInfo> listShop_ComInfo = sqLiteBaseOp.GetCommodityInfo(wherelist);
                    if (listShop_ComInfo != null && listShop_ComInfo.Count > 0)
                    {
                        return listShop_ComInfo[0];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 获取拆零规则关联的商品信息
        /// </summary>
        /// <param name="comCode"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Shop_ComInfo getLocalRelatedComInfoByComCode(string comCode, string type = "big")
        {
            // The same type both finds the rule and picks the partner, so big looks up the rule
            // where comCode is big and returns its small product. Passing all can find a rule, but
            // getLocalRelatedComInfo has no all case and returns null.
            return getLocalRelatedComInfo(getLocalRelatedAssembleSplitRule(comCode, type), type);
        }

        /// <summary>
        /// 生成烟草品显示信息
        /// </summary>
        /// <returns></returns>
        public static bool generateTobaccoProductShows(string orderField = "cast(shortCode as int), ComCost", string sort = "")
        {
            // Builds one display row per short code from the local commodities, hands the whole
            // set to importTobaccoProductShowInfo and returns that call's result.
            SQLiteBaseOp sqLiteBaseOp = new SQLiteBaseOp();
            string wherelist = "";
            // orderField and sort are placed into the clause as SQL text, so callers pass column
            // expressions like the default. In SQL a NULL shortCode does not satisfy != '', so
            // rows without a short code are left out along with empty ones, which keeps the
            // shortCode.Equals call below from meeting null.
            wherelist = string.Format("shortCode != '' ORDER BY {0} {1}", orderField, sort);
            List<Shop_ComInfo> listShop_ComInfo = sqLiteBaseOp.GetCommodityInfo(wherelist);
            // The short-code list is read with the same clause as the commodities, and each entry
            // drives one pass of the loop below.
            List<string> listShortCode = SQLite_Shop_ComInfo_Op.getShortCodeList(wherelist);
            List<TobaccoProductShow> listTobaccoProductShow = new List<TobaccoProductShow>();
            if (null != listShop_ComInfo && listShop_ComInfo.Count > 0
                && null != listShortCode && listShortCode.Count > 0)
            {
                for (int i = 0; i < listShortCode.Count; i++)
                {
                    // The default order sorts by ComCost within equal short codes, so the cheaper
                    // product of a pair comes first. The code below treats index 0 as the small
                    // item and index 1 as the big one, so a different order clause changes which
                    // product counts as big.
                    List<Shop_ComInfo> listShop_ComInfo1 = listShop_ComInfo.Where<Shop_ComInfo>(a => a.shortCode.Equals(listShortCode[i])).ToList();
                    if (null != listShop_ComInfo1)
                    {
                        // A short code with a single product becomes a row with only a big side:
                        // empty small code, small stock, cost and price of 0, and comprehensive
                        // stock equal to the product's own stock.
                        if (listShop_ComInfo1.Count == 1)
                        {
                            TobaccoProductShow tobaccoProductShow = new TobaccoProductShow();
                            // Format N gives 32 hex digits without hyphens, and a new GUID is made
                            // for each row, so ids differ from one run to the next.
                            tobaccoProductShow.id = Guid.NewGuid().ToString("N");//设置一个GUID做ID
                            tobaccoProductShow.accountId = GlobalVar.Instance.accountid;
                            tobaccoProductShow.shortCode = listShortCode[i];
                            tobaccoProductShow.bigComCode = listShop_ComInfo1[0].ComCode;
                            tobaccoProductShow.smallComCode = "";
                            tobaccoProductShow.comName = listShop_ComInfo1[0].ComName;
                            tobaccoProductShow.comprehensiveStockNum = listShop_ComInfo1[0].ComNumber;
                            tobaccoProductShow.bigStockNum = listShop_ComInfo1[0].ComNumber;
                            tobaccoProductShow.smallStockNum = 0;
                            tobaccoProductShow.bigCost = listShop_ComInfo1[0].ComCost;
                            tobaccoProductShow.smallCost = 0;
                            tobaccoProductShow.bigPrice = listShop_ComInfo1[0].ComPrice;
                            tobaccoProductShow.smallPrice = 0;
                            // Totals are rounded to 2 decimals. Example: cost 100, price 120 and
                            // comprehensive stock 2.5 give a cost total of 250, a price total of
                            // 300 and a profit of 50.
                            tobaccoProductShow.bigCostTotal = Math.Round(tobaccoProductShow.bigCost * tobaccoProductShow.comprehensiveStockNum, 2);
                            tobaccoProductShow.bigPriceTotal = Math.Round(tobaccoProductShow.bigPrice * tobaccoProductShow.comprehensiveStockNum, 2);
                            tobaccoProductShow.bigProfitTotal = Math.Round(tobaccoProductShow.bigPriceTotal - tobaccoProductShow.bigCostTotal, 2);
                            tobaccoProductShow.pinYinCode = listShop_ComInfo1[0].PinYinCode;

                            listTobaccoProductShow.Add(tobaccoProductShow);
                        }
                        else if (listShop_ComInfo1.Count > 1)
                        {
                            TobaccoProductShow tobaccoProductShow = new TobaccoProductShow();
                            tobaccoProductShow.id = Guid.NewGuid().ToString("N");//设置一个GUID做ID
                            tobaccoProductShow.accountId = GlobalVar.Instance.accountid;
                            tobaccoProductShow.shortCode = listShortCode[i];
                            tobaccoProductShow.bigComCode = listShop_ComInfo1[1].ComCode;
                            tobaccoProductShow.smallComCode = listShop_ComInfo1[0].ComCode;
                            tobaccoProductShow.comName = listShop_ComInfo1[1].ComName;
                            // Comprehensive stock comes from getComprehensiveStockNumber on the
                            // big product, which follows its rule chains, not from the two listed
                            // products alone.
                            tobaccoProductShow.comprehensiveStockNum = getComprehensiveStockNumber(listShop_ComInfo1[1]).comprehensiveStockNumber;
                            tobaccoProductShow.bigStockNum = listShop_ComInfo1[1].ComNumber;
                            tobaccoProductShow.smallStockNum = listShop_ComInfo1[0].ComNumber;
                            tobaccoProductShow.bigCost = listShop_ComInfo1[1].ComCost;
                            tobaccoProductShow.smallCost = listShop_ComInfo1[0].ComCost;
                            tobaccoProductShow.bigPrice = listShop_ComInfo1[1].ComPrice;
                            tobaccoProductShow.smallPrice = listShop_ComInfo1[0].ComPrice;
                            tobaccoProductShow.bigCostTotal = Math.Round(tobaccoProductShow.bigCost * tobaccoProductShow.comprehensiveStockNum, 2);
                            tobaccoProductShow.bigPriceTotal = Math.Round(tobaccoProductShow.bigPrice * tobaccoProductShow.comprehensiveStockNum, 2);
                            tobaccoProductShow.bigProfitTotal = Math.Round(tobaccoProductShow.bigPriceTotal - tobaccoProductShow.bigCostTotal, 2);
                            tobaccoProductShow.pinYinCode = listShop_ComInfo1[1].PinYinCode;

                            listTobaccoProductShow.Add(tobaccoProductShow);
                        }
                    }
                }
            }
            //新增商品显示信息
            return SQLite_TobaccoProductShow_Op.importTobaccoProductShowInfo(listTobaccoProductShow);
        }

        /// <summary>
        /// 获取商品集合count
        /// </summary>
        /// <param name="countfield"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static int getTobaccoProductShowCount(string countfield = "id", string orderField = "cast(shortCode as int)", string sort = "")
        {
            // Counts rows of the generated display table, not the commodities. countfield names
            // the column counted, and the ORDER BY text travels inside the filter passed to
            // GetCount.
            return Convert.ToInt32(SQLite_TobaccoProductShow_Op.GetCount(string.Format("shortCode != '' ORDER BY {0} {1}", orderField, sort), countfield));
        }

        /// <summary>
        /// 获取分页集合
        /// </summary>
        /// <param name="firstrecord"></param>
        /// <param name="recordnumber"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static List<TobaccoProductShow> getTobaccoProductShowForPage(int firstrecord = 0, int recordnumber = 20, string orderField = "cast(shortCode as int)", string sort = "")
        {
            // LIMIT a, b in SQLite skips a rows and returns the next b. Example: firstrecord 40
            // and recordnumber 20 return the third page of 20, rows 41 to 60.
            return SQLite_TobaccoProductShow_Op.GetByWhere(string.Format("shortCode != '' ORDER BY {0} {1} LIMIT {2}, {3}", orderField, sort, firstrecord, recordnumber));
        }

        /// <summary>
        /// 获取分页集合
        /// </summary>
        /// <param name="firstrecord"></param>
        /// <param name="recordnumber"></param>
        /// <param name="checkKey"></param>
        /// <param name="stockNumberType"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static List<TobaccoProductShow> getTobaccoProductShowForPageV2(string checkKey, string stockNumberType, int firstrecord = 0, int recordnumber = 20, string orderField = "cast(a.shortCode as int)", string sort = "")
        {
            // Reads the live commodity and rule tables instead of the generated display table.
            // Each row is a big product a joined to its small partner b through a rule where a is
            // the big code. Comprehensive stock is a's stock plus b's stock divided by the rule
            // number; the cost, price and profit totals multiply that by a's cost and price,
            // rounded to 2 decimals. Example: a stock 3, b stock 40, number 20 and cost 10 give 5
            // and 50.
            string checkSql = "select a.ComCode as id,  a.AccountID as accountId,  a.shortCode as shortCode, a.ComCode as bigComCode, ifnull(b.ComCode, '') as smallComCode, a.ComName as comName, a.ComNumber + ifnull(( b.ComNumber / b.number ),0) as comprehensiveStockNum, a.ComNumber as bigStockNum, ifnull(b.ComNumber, 0) as smallStockNum, a.ComCost as bigCost, ifnull(b.ComCost, 0) as smallCost, a.ComPrice as bigPrice, ifnull(b.ComPrice, 0) as smallPrice, round(((a.ComNumber + ifnull( b.ComNumber / b.number ,0)) * a.ComCost), 2 ) as bigCostTotal, round(((a.ComNumber + ifnull( b.ComNumber / b.number ,0)) * a.ComPrice), 2 ) as bigPriceTotal, round(((a.ComNumber + ifnull( b.ComNumber / b.number ,0)) * a.ComPrice) - ((a.ComNumber + ifnull( b.ComNumber / b.number ,0)) * a.ComCost),2 ) as bigProfitTotal, a.PinYinCode as pinYinCode ";
            // The left join keeps big products without a partner, whose b columns are null; ifnull
            // turns those into 0 or an empty code. A product that is the big code in several rules
            // appears once per rule.
            checkSql += string.Format("from Shop_ComInfo as a left outer join(SELECT s.*, c.bigComCode, c.number as number FROM AssembleSplitRule as c left outer join Shop_ComInfo as s ON s.AccountID = c.accountId AND c.smallComCode = s.ComCode WHERE c.accountId = '{0}') as b ON a.AccountID = b.AccountID AND a.ComCode = b.bigComCode ", GlobalVar.Instance.accountid);
            // Products that are the small code of any rule for the account are left out, so a
            // small item appears only as the b side of its big product's row. The id column is the
            // big product's code, not a generated GUID.
            checkSql += string.Format("where a.shortCode is not null and a.shortCode != '' and a.AccountID = '{0}' and not exists (select 1 from AssembleSplitRule where smallComCode = a.ComCode and accountId = '{0}') ", GlobalVar.Instance.accountid);

            if (!string.IsNullOrEmpty(checkKey))
            {
                // checkKey is escaped and matched as a substring against the short code, name,
                // pinyin code and both product codes.
                checkSql += string.Format("and (a.shortCode LIKE '%{0}%' or a.ComName LIKE '%{0}%' or a.PinYinCode LIKE '%{0}%' or a.ComCode LIKE '%{0}%' or b.ComCode LIKE '%{0}%') ", escapeSql(checkKey));
            }
            if (!string.IsNullOrEmpty(stockNumberType))
            {
                // stockNumberType is appended after the comprehensive-stock expression as SQL
                // text, so it must be a complete comparison such as > 0 or = 0.
                checkSql += string.Format("and (a.ComNumber + ifnull(( b.ComNumber / b.number ),0)) {0} ", stockNumberType);
            }

            // Sorting and paging come last, after every filter, in the same LIMIT offset, count
            // form as the other page queries.
            checkSql += string.Format("ORDER BY {0} {1} LIMIT {2}, {3};", orderField, sort, firstrecord, recordnumber);

            return SQLite_TobaccoProductShow_Op.ListForPage(checkSql);
        }

        /// <summary>
        /// 获取分页数据的总量
        /// </summary>
        ///  <param name="checkKey"></param>
        /// <param name="stockNumberType"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static List<string> getTobaccoProductShowSumV2(string checkKey, string stockNumberType, string orderField = "cast(shortCode as int)", string sort = "")
        {
            // Totals the same joined rows under the same filters as
            // getTobaccoProductShowForPageV2. The columns are, in order, count, comprehensive
            // stock, cost, price and profit, each rounded to 4 decimals; ifnull makes an empty
            // result report 0 instead of null. Keeping the joins and filters identical to the page
            // query keeps the totals in line with the rows shown.
            string checkSql = "SELECT ifnull(count(a.ComCode), 0), ifnull(round(sum(a.ComNumber + ifnull( b.ComNumber / b.number ,0)),4), 0) as comNumberAll, ifnull(round(sum((a.ComNumber + ifnull( b.ComNumber / b.number ,0)) * a.ComCost),4), 0) as comCostAll, ifnull(round(sum((a.ComNumber + ifnull( b.ComNumber / b.number ,0)) * a.ComPrice),4), 0) as comPriceAll, ifnull(round(sum(((a.ComNumber + ifnull( b.ComNumber / b.number ,0)) * a.ComPrice) - ((a.ComNumber + ifnull( b.ComNumber / b.number ,0)) * a.ComCost)),4), 0) as comProfitAll ";
            checkSql += string.Format("from Shop_ComInfo as a left outer join(SELECT s.*, c.bigComCode, c.number as number FROM AssembleSplitRule as c left outer join Shop_ComInfo as s ON s.AccountID = c.accountId AND c.smallComCode = s.ComCode WHERE c.accountId = '{0}') as b ON a.AccountID = b.AccountID AND a.ComCode = b.bigComCode ", GlobalVar.Instance.accountid);
            checkSql += string.Format("where a.shortCode is not null and a.shortCode != '' and a.AccountID = '{0}' and not exists (select 1 from AssembleSplitRule where smallComCode = a.ComCode and accountId = '{0}') ", GlobalVar.Instance.accountid);
            if (!string.IsNullOrEmpty(checkKey))
            {
                checkSql += string.Format("and (a.shortCode LIKE '%{0}%' or a.ComName LIKE '%{0}%' or a.PinYinCode LIKE '%{0}%' or a.ComCode LIKE '%{0}%' or b.ComCode LIKE '%{0}%') ", escapeSql(checkKey));
            }
            if (!string.IsNullOrEmpty(stockNumberType))
            {
                checkSql += string.Format("and (a.ComNumber + ifnull(( b.ComNumber / b.number ),0)) {0} ;", stockNumberType);
            }
            return SQLite_TobaccoProductShow_Op.GetSumForNumberCostPriceProfitV2(checkSql);
        }

        /// <summary>
        /// 获取分页数据的总量
        /// </summary>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static List<string> getTobaccoProductShowSum(string orderField = "cast(shortCode as int)", string sort = "")
        {
            // These sums come from the generated display table, so they reflect the rows
            // generateTobaccoProductShows has imported, not the current commodities.
            return SQLite_TobaccoProductShow_Op.GetSumForNumberCostPriceProfit(string.Format("shortCode != '' ORDER BY {0} {1}", orderField, sort));
        }

        /// <summary>
        /// 获取分页数据的总量
        /// </summary>
        /// <param name="checkKey"></param>
        /// <param name="stockNumberType"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static List<string> getTobaccoProductShowSumByCheckKeyNumber(string checkKey, string stockNumberType, string orderField = "cast(shortCode as int)", string sort = "")
        {
            // The format slots are out of order: {3} is stockNumberType, placed right after
            // comprehensiveStockNum, while {0} is the escaped search key and {1} and {2} give the
            // ordering.
            return SQLite_TobaccoProductShow_Op.GetSumForNumberCostPriceProfit(string.Format("shortCode != '' and comprehensiveStockNum {3} and (shortCode LIKE '%{0}%' or comName LIKE '%{0}%' or pinYinCode LIKE '%{0}%' or bigComCode LIKE '%{0}%' or smallComCode LIKE '%{0}%') ORDER BY {1} {2}", escapeSql(checkKey), orderField, sort, stockNumberType));
        }

        /// <summary>
        /// 获取分页数据的总量
        /// </summary>
        /// <param name="checkKey"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static List<string> getTobaccoProductShowSumByCheckKey(string checkKey, string orderField = "cast(shortCode as int)", string sort = "")
        {
            // An empty checkKey makes every LIKE pattern %%, which matches any non-null value, so
            // the filter then narrows almost only by short code.
            return SQLite_TobaccoProductShow_Op.GetSumForNumberCostPriceProfit(string.Format("shortCode != '' and (shortCode LIKE '%{0}%' or comName LIKE '%{0}%' or pinYinCode LIKE '%{0}%' or bigComCode LIKE '%{0}%' or smallComCode LIKE '%{0}%') ORDER BY {1} {2}", escapeSql(checkKey), orderField, sort));
        }

        /// <summary>
        /// 获取分页数据的总量
        /// </summary>
        /// <param name="stockNumberType"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static List<string> getTobaccoProductShowSumByNumber(string stockNumberType, string orderField = "cast(shortCode as int)", string sort = "")
        {
            // Filters only by the comprehensive-stock comparison, which must be a complete SQL
            // comparison such as < 0.
            return SQLite_TobaccoProductShow_Op.GetSumForNumberCostPriceProfit(string.Format("shortCode != '' and comprehensiveStockNum {0} ORDER BY {1} {2}", stockNumberType, orderField, sort));
        }

        /// <summary>
        /// 获取分页线上商品信息count
        /// </summary>
        /// <param name="checkKey"></param>
        /// <param name="stockNumberType"></param>
        /// <param name="countfield"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static int getTobaccoProductShowCountByCheckKeyNumber(string checkKey, string stockNumberType, string countfield = "id", string orderField = "cast(shortCode as int)", string sort = "")
        {
            // Uses the same filter text as the sum and page methods for a key plus a stock
            // comparison, so the count matches the rows those return before paging.
            return Convert.ToInt32(SQLite_TobaccoProductShow_Op.GetCount(string.Format("shortCode != '' and comprehensiveStockNum {3} and (shortCode LIKE '%{0}%' or comName LIKE '%{0}%' or pinYinCode LIKE '%{0}%' or bigComCode LIKE '%{0}%' or smallComCode LIKE '%{0}%') ORDER BY {1} {2}", escapeSql(checkKey), orderField, sort, stockNumberType), countfield));
        }

        /// <summary>
        ///  获取分页商品信息list
        /// </summary>
        /// <param name="firstrecord"></param>
        /// <param name="recordnumber"></param>
        /// <param name="checkKey"></param>
        /// <param name="stockNumberType"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static List<TobaccoProductShow> getTobaccoProductShowForPageByCheckKeyNumber(string checkKey, string stockNumberType, int firstrecord = 0, int recordnumber = 20, string orderField = "cast(shortCode as int)", string sort = "")
        {
            // Here {5} carries stockNumberType and {3} and {4} the paging values; the filter must
            // stay in step with the matching count method for page totals to be right.
            return SQLite_TobaccoProductShow_Op.GetByWhere(string.Format("shortCode != '' and comprehensiveStockNum {5} and (shortCode LIKE '%{0}%' or comName LIKE '%{0}%' or pinYinCode LIKE '%{0}%' or bigComCode LIKE '%{0}%' or smallComCode LIKE '%{0}%') ORDER BY {1} {2} LIMIT {3}, {4}", escapeSql(checkKey), orderField, sort, firstrecord, recordnumber, stockNumberType));
        }

        /// <summary>
        /// 获取分页线上商品信息count
        /// </summary>
        /// <param name="stockNumberType"></param>
        /// <param name="countfield"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static int getTobaccoProductShowCountByNumber(string stockNumberType, string countfield = "id", string orderField = "cast(shortCode as int)", string sort = "")
        {
            // Counts with the same stock-only filter that getTobaccoProductShowForPageByNumber
            // pages through.
            return Convert.ToInt32(SQLite_TobaccoProductShow_Op.GetCount(string.Format("shortCode != '' and comprehensiveStockNum {0} ORDER BY {1} {2}", stockNumberType, orderField, sort), countfield));

        }

        /// <summary>
        ///  获取分页商品信息list
        /// </summary>
        /// <param name="stockNumberType"></param>
        /// <param name="firstrecord"></param>
        /// <param name="recordnumber"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static List<TobaccoProductShow> getTobaccoProductShowForPageByNumber(string stockNumberType, int firstrecord = 0, int recordnumber = 20, string orderField = "cast(shortCode as int)", string sort = "")
        {
            // Same filter as getTobaccoProductShowCountByNumber, followed by paging in LIMIT
            // offset, count form.
            return SQLite_TobaccoProductShow_Op.GetByWhere(string.Format("shortCode != '' and comprehensiveStockNum {0} ORDER BY {1} {2} LIMIT {3}, {4}", stockNumberType, orderField, sort, firstrecord, recordnumber));
        }

        /// <summary>
        /// 获取分页线上商品信息count
        /// </summary>
        /// <param name="checkKey"></param>
        /// <param name="countfield"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static int getTobaccoProductShowCountByCheckKey(string checkKey, string countfield = "id", string orderField = "cast(shortCode as int)", string sort = "")
        {
            // Counts with the same key-only filter that getTobaccoProductShowForPageByCheckKey
            // pages through; the escaped key fills {0}.
            return Convert.ToInt32(SQLite_TobaccoProductShow_Op.GetCount(string.Format("shortCode != '' and (shortCode LIKE '%{0}%' or comName LIKE '%{0}%' or pinYinCode LIKE '%{0}%' or bigComCode LIKE '%{0}%' or smallComCode LIKE '%{0}%') ORDER BY {1} {2}", escapeSql(checkKey), orderField, sort), countfield));

        }

        /// <summary>
        ///  获取分页商品信息list
        /// </summary>
        /// <param name="checkKey"></param>
        /// <param name="firstrecord"></param>
        /// <param name="recordnumber"></param>
        /// <param name="orderField"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static List<TobaccoProductShow> getTobaccoProductShowForPageByCheckKey(string checkKey, int firstrecord = 0, int recordnumber = 20, string orderField = "cast(shortCode as int)", string sort = "")
        {
            // Same filter as getTobaccoProductShowCountByCheckKey, followed by paging in LIMIT
            // offset, count form.
            return SQLite_TobaccoProductShow_Op.GetByWhere(string.Format("shortCode != '' and (shortCode LIKE '%{0}%' or comName LIKE '%{0}%' or pinYinCode LIKE '%{0}%' or bigComCode LIKE '%{0}%' or smallComCode LIKE '%{0}%') ORDER BY {1} {2} LIMIT {3}, {4}", escapeSql(checkKey), orderField, sort, firstrecord, recordnumber));

        }

        /// <summary>
        /// 获取商品显示信息
        /// </summary>
        /// <param name="comCode"></param>
        /// <returns></returns>
        public static Shop_ComInfo getComInfoByComCode(string comCode)
        {
            // Same lookup as GetProductInfoByID: a null or empty code and no match both return
            // null, and only the first match is used.
            if (!string.IsNullOrEmpty(comCode))
            {
                SQLiteBaseOp sqLiteBaseOp = new SQLiteBaseOp();
                string wherelist = string.Format("ComCode ='{0}'", escapeSql(comCode));
                List<Shop_ComInfo> shop_ComInfo = sqLiteBaseOp.GetCommodityInfo(wherelist);
                if (null != shop_ComInfo && shop_ComInfo.Count > 0)
                {
                    return shop_ComInfo[0];
                }
            }
            return null;
        }

        /// <summary>
        /// 是否能删除商品
        /// </summary>
        /// <param name="comCode"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool isCanDeleteCom(string comCode, out string message)
        {
            // message stays empty when the answer is true and is filled only when it is false.
            message = "";
            try
            {
                Shop_ComInfo shop_ComInfo = getComInfoByComCode(comCode);
                if (null != shop_ComInfo)
                {
                    int channelLocked = shop_ComInfo.channelLocked;
                    int chainLocked = shop_ComInfo.chainLocked;

                    // Bit value 8 in either lock field blocks deletion; both fields are checked
                    // the same way, and one set flag is enough. Example: channelLocked 9 has bits
                    // 1 and 8, and 9 & 8 = 8, so the product cannot be deleted.
                    if ((channelLocked & 8) == 8 || (chainLocked & 8) == 8)
                    {
                        message = "该商品删除权限已被锁定，无法删除";
                        return false;
                    }
                    // With neither delete bit set, other lock bits such as those for price or name
                    // do not prevent deletion.
                    return true;
                }
                else
                {
                    // A code with no stored product is refused with its own message rather than
                    // treated as deletable.
                    message = "该商品不存在，无法删除";
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name,
                    frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                //把显示异常信息添加到错误日志队列中
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                message = "在判断是否能删除商品时遇到错误！";
                return false;
            }
        }

        /// <summary>
        /// 是否能修改商品
        /// </summary>
        /// <param name="comCode"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool isCanUpdateCom(string comCode, Shop_ComInfo newShop_ComInfo, out string message)
        {
            // Checks lock bits only for fields whose values differ from the stored product, in the
            // order cost (bit 1), price (bit 2), name (bit 4). The first blocked change returns
            // false with its message.
            message = "";
            try
            {
                Shop_ComInfo shop_ComInfo = getComInfoByComCode(comCode);
                if (null != shop_ComInfo)
                {
                    int channelLocked = shop_ComInfo.channelLocked;
                    int chainLocked = shop_ComInfo.chainLocked;

                    // Example: with chainLocked 2, a price change is refused, while a change to
                    // the name alone is allowed.
                    if (shop_ComInfo.ComCost != newShop_ComInfo.ComCost)
                    {
                        if ((channelLocked & 1) == 1 || (chainLocked & 1) == 1)
                        {
                            message = "商品成本已被锁定，无法修改";
                            return false;
                        }
                    }
                    if (shop_ComInfo.ComPrice != newShop_ComInfo.ComPrice)
                    {
                        if ((channelLocked & 2) == 2 || (chainLocked & 2) == 2)
                        {
                            message = "商品售价已被锁定，无法修改";
                            return false;
                        }
                    }
                    // A stored product with a null ComName makes Equals throw, which lands in the
                    // catch and returns the error message. A null newShop_ComInfo does the same at
                    // the first comparison.
                    if (!shop_ComInfo.ComName.Equals(newShop_ComInfo.ComName))
                    {
                        if ((channelLocked & 4) == 4 || (chainLocked & 4) == 4)
                        {
                            message = "商品名称已被锁定，无法修改";
                            return false;
                        }
                    }

                    // Reached when every changed field passed its lock check, or when nothing
                    // differs.
                    return true;
                }
                else
                {
                    message = "该商品不存在，无法修改";
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name,
                    frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                //把显示异常信息添加到错误日志队列中
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                message = "在判断是否能修改商品时遇到错误！";
                return false;
            }
        }

        /// <summary>
        /// 提交烟草品显示信息
        /// </summary>
        /// <param name="tobaccoProductShow"></param>
        /// <returns></returns>
        public static bool updateTobaccoProductShowInfo(TobaccoProductShow tobaccoProductShow, out string message)
        {
            // Writes a display row's edited stock and price back to the products it stands for.
            // The server is updated first, and SQLite only after a 200 reply, so a rejected or
            // failed post leaves the local records unchanged.
            message = "";
            try
            {
                //提交信息
                List<Shop_ComInfo> listShop_ComInfo = new List<Shop_ComInfo>();
                // The big product's price change is checked against bit 2 of its lock fields
                // before anything is changed or sent, and a block returns at once.
                Shop_ComInfo shop_ComInfoBig = getComInfoByComCode(tobaccoProductShow.bigComCode);
                if (null != shop_ComInfoBig)
                {
                    int channelLocked = shop_ComInfoBig.channelLocked;
                    int chainLocked = shop_ComInfoBig.chainLocked;
                    if (shop_ComInfoBig.ComPrice != tobaccoProductShow.bigPrice)
                    {
                        if ((channelLocked & 2) == 2 || (chainLocked & 2) == 2)
                        {
                            message = "大件商品售价已被锁定，无法修改";
                            return false;
                        }
                    }
                    // Stock and price are overwritten on the loaded objects, and these same
                    // objects are then sent and written locally; stock changes are not checked
                    // against any lock.
                    shop_ComInfoBig.ComNumber = tobaccoProductShow.bigStockNum;
                    shop_ComInfoBig.ComPrice = tobaccoProductShow.bigPrice;
                    listShop_ComInfo.Add(shop_ComInfoBig);
                }

                // For a single-product row the small code is empty, so this lookup returns null
                // and only the big product is sent. If both lookups fail, nothing is posted.
                Shop_ComInfo shop_ComInfoSmall = getComInfoByComCode(tobaccoProductShow.smallComCode);
                if (null != shop_ComInfoSmall)
                {
                    int channelLocked = shop_ComInfoSmall.channelLocked;
                    int chainLocked = shop_ComInfoSmall.chainLocked;
                    // The small product's price is guarded by its own lock fields with the same
                    // bit.
                    if (shop_ComInfoSmall.ComPrice != tobaccoProductShow.smallPrice)
                    {
                        if ((channelLocked & 2) == 2 || (chainLocked & 2) == 2)
                        {
                            message = "小件商品售价已被锁定，无法修改";
                            return false;
                        }
                    }
                    shop_ComInfoSmall.ComNumber = tobaccoProductShow.smallStockNum;
                    shop_ComInfoSmall.ComPrice = tobaccoProductShow.smallPrice;
                    listShop_ComInfo.Add(shop_ComInfoSmall);
                }

                if (null != listShop_ComInfo && listShop_ComInfo.Count > 0)
                {
                    // Both products travel in one CommodityList body posted to the
                    // Commodity_Update path.
                    CommodityList commodityList = new CommodityList();
                    commodityList.listCommodity = listShop_ComInfo;

                    string url = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL).ToString()
                        + HttpConfig.getConfig("Commodity_Mapping", HttpConfig.Commodity_Mapping).ToString()
                        + HttpConfig.getConfig("Commodity_Update", HttpConfig.Commodity_Update).ToString();

                    string messageBody = JsonUtil.Object2JsonStringWithDateTimeFormat<CommodityList>(commodityList);
                    LogHelper.WriteDebug("CommodityManager ", "updateTobaccoProductShowInfo request : " + messageBody);
                    string response = HttpService.TokenPost(messageBody, url, GlobalVar.Instance.GetToken(),
                        HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8").ToString(), false, 50);
                    LogHelper.WriteDebug("CommodityManager", "updateTobaccoProductShowInfo response : " + response);
                    Respones respones = JsonUtil.JsonString2Object<Respones>(response);
                    // Only the reply code decides; any other code sets a message saying the
                    // backend answered with failure.
                    if (respones.code == 200)
                    {
                        //修改数据库
                        SQLiteBaseOp sqLiteBaseOp = new SQLiteBaseOp();
                        // The local update runs only after a 200 reply. If it throws, the catch
                        // returns false even though the server has already answered 200.
                        sqLiteBaseOp.UpdateCommodityInfo(listShop_ComInfo);
                        return true;
                    }
                    else
                    {
                        message = "后台应答返回失败！";
                        return false;
                    }
                }
                else
                {
                    message = "没有查找到商品信息！";
                    return false;
                }

            }
            catch (Exception ex)
            {
                StackFrame frame = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", frame.GetFileName(), frame.GetMethod().Name,
                    frame.GetFileLineNumber()), string.Format(" {0} ", ex.Message));
                //把显示异常信息添加到错误日志队列中
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                message = "在修改烟草商品时遇到错误！";
                return false;
            }
        }
    }
}
