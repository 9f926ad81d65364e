/*
 * Calls the backend member endpoints: adding a member, paging members by phone, paging redeemable
 * products, and the exchange flow. That flow is pre-exchange, then resending a code if needed,
 * then confirming with the code. Every public method serialises its request to JSON and goes
 * through MemberPost. MemberPost builds the URL, posts with the session token and maps a code 200
 * reply to true plus the raw result. Callers that need data parse that result again from its text.
 * The batch id that preExchange returns is what the resend and confirm calls take with the same
 * phone.
 */
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClassLibrary.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ClientBusinessBLL
{
    /// <summary>
    /// 会员业务：新增会员、按手机号查会员、积分兑换品列表、积分兑换（预兑换、短信验证码、确认兑换），均为后台接口调用
    /// </summary>
    public class MemberManager
    {
        /// <summary>
        /// 新增会员
        /// </summary>
        public static bool AddMember(Member member)
        {
            string message;
            object result;
            // Both outputs are discarded, so the caller learns only whether the backend replied
            // with code 200.
            return MemberPost(HttpConfig.getConfig("Member_Add", HttpConfig.Member_Add), JsonUtil.Object2JsonStringWithDateTimeFormat(member), out result, out message);
        }

        /// <summary>
        /// 按手机号分页查询会员；成功但无结果时 pageBean 为 null
        /// </summary>
        public static bool GetMemberByPage(string accountId, string phone, int pageNum, int numPerPage, out PageBean pageBean)
        {
            pageBean = null;
            string message;
            object result;
            if (!MemberPost(HttpConfig.getConfig("Member_GetByPage", HttpConfig.Member_GetByPage), JsonUtil.Object2JsonStringWithDateTimeFormat(new { accountId = accountId, phone = phone, pageNum = pageNum, numPerPage = numPerPage }), out result, out message))
                return false;
            // The raw result object is turned back into text and deserialised as a PageBean.
            if (result != null)
                pageBean = JsonUtil.JsonString2Object<PageBean>(result.ToString());
            return true;
        }

        /// <summary>
        /// 分页查询本账户的积分兑换品，keyWord 为空时查全部
        /// </summary>
        public static bool getPromotionalProductsByPage(int pageNum, int numPerPage, string keyWord, out PageBean pageBean, out string errorMsg)
        {
            pageBean = null;
            object result;
            // The account id comes from the global session here, while GetMemberByPage takes it as
            // a parameter.
            if (!MemberPost(HttpConfig.getConfig("PromotionalProduct_GetByPage", HttpConfig.PromotionalProduct_GetByPage), JsonUtil.Object2JsonStringWithDateTimeFormat(new { accountId = GlobalVar.Instance.accountid, pageNum = pageNum, numPerPage = numPerPage, keyWord = keyWord }), out result, out errorMsg))
                return false;
            if (result != null)
                pageBean = JsonUtil.JsonString2Object<PageBean>(result.ToString());
            return true;
        }

        /// <summary>
        /// 预兑换：提交会员和兑换品，后台向会员手机发送验证码，content 返回兑换批次号
        /// </summary>
        public static bool preExchange(string phone, List<ExChangePromotionalProductShow> listExChangePromotionalProductShow, out string errorMsg, out string content)
        {
            content = "";
            object result;
            if (!MemberPost(HttpConfig.getConfig("Member_PreExchange", HttpConfig.Member_PreExchange), JsonUtil.Object2JsonStringWithDateTimeFormat(new { accountId = GlobalVar.Instance.accountid, phone = phone, userName = GlobalVar.Instance.userloginname, listExChangePromotionalProduct = listExChangePromotionalProductShow }), out result, out errorMsg))
                return false;
            // A null result gives an empty string rather than null.
            content = result == null ? "" : result.ToString();
            return true;
        }

        /// <summary>
        /// 确认兑换：凭短信验证码完成该批次的兑换
        /// </summary>
        public static bool exchangeCommodity(string phone, string batchId, string verifyCode, ref string msg)
        {
            object result;
            // msg is a ref parameter passed as the out argument, so its incoming value is always
            // overwritten: empty on success, backend or exception text on failure.
            return MemberPost(HttpConfig.getConfig("Member_Exchange", HttpConfig.Member_Exchange), JsonUtil.Object2JsonStringWithDateTimeFormat(new { accountId = GlobalVar.Instance.accountid, phone = phone, batchId = batchId, verifyCode = verifyCode }), out result, out msg);
        }

        /// <summary>
        /// 重新发送该批次兑换的短信验证码
        /// </summary>
        public static bool sendVerifyCodeToExchangeCommodity(string phone, string batchId, ref string msg)
        {
            object result;
            return MemberPost(HttpConfig.getConfig("Member_SendVerifyCode", HttpConfig.Member_SendVerifyCode), JsonUtil.Object2JsonStringWithDateTimeFormat(new { accountId = GlobalVar.Instance.accountid, phone = phone, batchId = batchId }), out result, out msg);
        }

        /// <summary>
        /// 向会员接口发送请求：code 为 200 时返回 true 和 result，否则返回 false 和后台的提示信息
        /// </summary>
        private static bool MemberPost(string action, string data, out object result, out string message)
        {
            // Both outputs are reset first so every return path leaves them defined.
            result = null;
            message = "";
            try
            {
                // Base address, then the member mapping, then the caller's action segment; each
                // config value falls back to its HttpConfig constant.
                string addr = HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL) + HttpConfig.getConfig("Member_Mapping", HttpConfig.Member_Mapping) + action;
                LogHelper.WriteDebug("MemberManager ", action + " request : " + data);
                // The session token is fetched on each call rather than cached here.
                string re = HttpService.TokenPost(data, addr, GlobalVar.Instance.GetToken(), HttpConfig.getConfig("Con_Type_Json", "application/json;charset=UTF-8"), false, 50);
                LogHelper.WriteDebug("MemberManager", action + " response : " + re);
                Respones s = JsonUtil.JsonString2Object<Respones>(re);
                // Only code 200 is success; any other code returns false with the backend's
                // message.
                if (s.code == 200)
                {
                    result = s.result;
                    return true;
                }
                // An empty backend message is replaced by a fixed text, so this path never hands
                // back a blank error.
                message = string.IsNullOrEmpty(s.message) ? "后台未传回具体错误信息" : s.message;
                return false;
            }
            catch (Exception e)
            {
                // Frame 0 of a trace built from the current frame is this method, so the log
                // records its file, method name and line.
                StackFrame sf = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber()), string.Format(" {0} ", e.Message));
                GlobalVar.Instance.addDailyLogToQueue(e, 1);
                // On an exception the exception's own message becomes the failure text returned to
                // the caller.
                message = e.Message;
                return false;
            }
        }
    }
}
