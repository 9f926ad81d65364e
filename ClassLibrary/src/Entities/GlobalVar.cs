/*
 * Keeps one process-wide session object with login data, UI and print settings, cached lists and
 * the pending log queue. Code reaches it through Instance. Only listDailylog is guarded by a lock,
 * taken in addDailyLogToQueue. The payment-channel lookups return a fresh empty PayChannelInfo on
 * a miss instead of null, while the hang-list lookups return null. takeOutHangListByHangTime
 * reuses getHangListByHangTime and then removes the match.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.CapTable;
using ClassLibrary.HotKey;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClassLibrary.UpdateTables;

namespace ClassLibrary.Entities
{
    /// <summary>
    /// 全局变量：进程内唯一的会话信息（登录账户、门店、收银台、参数开关、缓存的列表等）
    /// </summary>
    public class GlobalVar
    {
        /// <summary>
        /// The static initializer creates it before first use, so Instance never returns null.
        /// </summary>
        private static readonly GlobalVar instance = new GlobalVar();

        public static GlobalVar Instance
        {
            get { return instance; }
        }

        #region 登录信息
        public string accountid;
        public string shopid;
        public string shopName;
        public string userloginname;
        public string cashclientid;
        public string pwd;
        public DateTime loginTime;
        public string loginMode;
        public string loginState;
        public string secret_key;
        public string client_id;
        public string client_secret;
        /// <summary>
        /// GetToken reads access_token from this.
        /// </summary>
        public TokenInfo tokenInfo;
        public long old_timeStamp;
        public string restrictionTimeStr;
        public ClientSoftwareVersion currentClientSoftwareVersion;
        #endregion

        #region 界面与参数
        public string interfacemode;
        public string interfacestyletype;
        public bool mainSwiIntMode;
        public string scanCodeOpenForm;
        public string cashPayMode;
        public int sintranslimit;
        public double cashReserve;
        public string ifdisplaycost;
        public string ifrecommendactivity;
        public string comCustomerScreen;
        public string subScreen;
        public string openCashBox;
        public string transactionSpeech;
        public string miniIfShow;
        public string miniHeadIfSaveSize;
        public int miniHeadSizeWidth;
        public int miniHeadSizeHeight;
        public int miniLocationX;
        public int miniLocationY;
        public int autoTransUploadStatus;
        #endregion

        #region 打印
        public string ifPrint;
        public string printerName;
        public string ifprintDialog;
        public string ifPageSetupDialog;
        public string ifPrintPreviewDialog;
        public short printNumber;
        public string customPrintContent1;
        public string customPrintContent2;
        public string customPrintContent3;
        public string prtFomtType;
        public PrtformatInfo PrtFomtInfo;
        /// <summary>
        /// The list fields start as empty lists, so the lookups below can search them before
        /// anything is loaded.
        /// </summary>
        public List<PrtColumnInfo> List_PrtColumnInfo = new List<PrtColumnInfo>();
        #endregion

        #region 交易
        public double totalprice;
        public List<MainTransShow> List_MainTransShow = new List<MainTransShow>();
        public List<HangList> HangLists = new List<HangList>();
        public List<PayChannelInfo> List_PayChannelInfo = new List<PayChannelInfo>();
        #endregion

        #region 权限、菜单、快捷键、网络、日志
        public List<FrontMenu_Info> List_FrontMenu_Info = new List<FrontMenu_Info>();
        public List<ClientMainMenu> listClientMainMenu = new List<ClientMainMenu>();
        public HotKeyManager hotkeymanager = new HotKeyManager();
        public NetworkConnectionExt networkConnectionExt = new NetworkConnectionExt();
        public List<Dailylog> listDailylog = new List<Dailylog>();
        #endregion

        /// <summary>
        /// 后台调用使用的访问令牌（登录取得）
        /// </summary>
        public string GetToken()
        {
            // Returns "" rather than null before login, so callers can append it to a request
            // without a null check.
            return tokenInfo == null ? "" : tokenInfo.access_token;
        }

        /// <summary>
        /// 异常加入日志上传队列（DailyLogUploadThread 逐条上传）
        /// </summary>
        public void addDailyLogToQueue(Exception ex, int recordType = 1)
        {
            // A null ex throws a NullReferenceException at ex.ToString(). The default recordType 1
            // is DailyLogRecordType.SysError.
            Dailylog dailylog = new Dailylog();
            dailylog.accountId = accountid;
            dailylog.clientId = cashclientid;
            dailylog.userName = userloginname;
            dailylog.recordType = recordType;
            dailylog.content = ex.ToString();
            dailylog.createTime = DateTime.Now;
            // Only the Add is locked, since the new entry is not shared until then. Any reader
            // must lock the same list object.
            lock (listDailylog)
            {
                listDailylog.Add(dailylog);
            }
        }

        /// <summary>
        /// 按支付渠道编码（amount、wx、Alipay…）取支付渠道；没有（或渠道列表未加载）时返回空的渠道对象
        /// </summary>
        public PayChannelInfo getPayChannelByCode(string code)
        {
            // Find returns the first match, so duplicate codes resolve to the earliest entry. A
            // miss returns a new empty object, so callers detect it by its fields, not by null.
            PayChannelInfo payChannelInfo = List_PayChannelInfo == null ? null : List_PayChannelInfo.Find(p => p.code == code);
            return payChannelInfo ?? new PayChannelInfo();
        }

        /// <summary>
        /// 按支付渠道标志（交易记录中的 payChannel）取支付渠道；没有时返回空的渠道对象
        /// </summary>
        public PayChannelInfo getPayChannelByPayChanelFlag(string payChanelFlag)
        {
            // Matches on payChanelFlag instead of code; otherwise it behaves like
            // getPayChannelByCode.
            PayChannelInfo payChannelInfo = List_PayChannelInfo == null ? null : List_PayChannelInfo.Find(p => p.payChanelFlag == payChanelFlag);
            return payChannelInfo ?? new PayChannelInfo();
        }

        /// <summary>
        /// 当前用户是否有该菜单的权限（List_FrontMenu_Info 为本地 FrontMenu/FrontRoleAuthCtrl 表中该用户角色可用的菜单）
        /// </summary>
        public bool IfHaveMenuAuth(string menuId)
        {
            // A null or empty menu list yields false, so no menu is allowed until the list is
            // loaded.
            return List_FrontMenu_Info != null && List_FrontMenu_Info.Exists(m => m.MenuID == menuId);
        }

        /// <summary>
        /// 取缓存的快捷键
        /// </summary>
        public List<HotKey.HotKey> GetCacheHotKey()
        {
            // Returns the live list, not a copy, so a caller's edits change the cache.
            return hotkeymanager.List_HotKey;
        }

        /// <summary>
        /// 更新缓存的快捷键（保存设置后立即生效）
        /// </summary>
        public void SetCacheHotKey(List<HotKey.HotKey> listHotKey)
        {
            // Replaces the reference; a list obtained earlier from GetCacheHotKey keeps its old
            // contents.
            hotkeymanager.List_HotKey = listHotKey;
        }

        /// <summary>
        /// 按挂单时间取挂单
        /// </summary>
        public HangList getHangListByHangTime(DateTime hangTime)
        {
            // Compare returning 0 means equal ticks. If two hang entries share a time, the first
            // one in the list is returned; a miss returns null.
            return HangLists.Find(h => DateTime.Compare(h.hangTime, hangTime) == 0);
        }

        /// <summary>
        /// 按挂单时间取出挂单（从挂单列表中移除）
        /// </summary>
        public HangList takeOutHangListByHangTime(DateTime hangTime)
        {
            // Remove works by reference, so exactly the found entry leaves the list. On a miss the
            // list is unchanged and null is returned.
            HangList hangList = getHangListByHangTime(hangTime);
            if (hangList != null)
            {
                HangLists.Remove(hangList);
            }
            return hangList;
        }
    }
}
