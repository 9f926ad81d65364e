/*
 * Holds the pieces of the backend addresses and a small appSettings reader. An endpoint URL is
 * built by joining ORDERQRY_URL, a module path and an action path, e.g. ORDERQRY_URL +
 * Account_Mapping + Account_Login. Every path constant starts with "/" and none ends with one, so
 * plain concatenation puts exactly one slash between the parts. The const fields are compiled into
 * the code that reads them; only values fetched through getConfig or getInteger can change through
 * the exe's appSettings without a rebuild.
 */
using System.Configuration;

namespace ClassLibrary.Httplib
{
    /// <summary>
    /// 后台接口配置。地址 = ORDERQRY_URL + XXX_Mapping + 动作名，如
    /// "http://127.0.0.1:18080" + "/Account_Mapping" + "/Account_Login"。
    /// 每个键先读 exe 的 appSettings（同名键），没有则用这里的默认值。
    /// </summary>
    public static class HttpConfig
    {
        /// <summary>
        /// 后台主机名（ping 和 "https://" + DomainName 的网页链接用）
        /// </summary>
        public const string DomainName = "127.0.0.1";

        /// <summary>
        /// 后台接口根地址
        /// </summary>
        public const string ORDERQRY_URL = "http://127.0.0.1:18080";

        /// <summary>
        /// 网页自动登录后跳转的页面
        /// </summary>
        public const string SrvLogin_redirectUrl = "/angular-retail/home";

        #region 模块路径
        /// <summary>
        /// Module paths: the middle part of a URL. Each one is sent as written, so spelling and
        /// letter case must match the backend route exactly.
        /// </summary>
        public const string Account_Mapping = "/Account_Mapping";
        public const string CapData_Mapping = "/CapData_Mapping";
        public const string CashClient_Mapping = "/CashClient_Mapping";
        public const string Change_Shifts_Mapping = "/Change_Shifts_Mapping";
        public const string ClientMessage_Mapping = "/ClientMessage_Mapping";
        public const string ClientVersion_Mapping = "/ClientVersion_Mapping";
        public const string Client_Authority_Mapping = "/Client_Authority_Mapping";
        /// <summary>
        /// Commodit_Mapping and Commodity_Mapping are two separate paths, not aliases; an action
        /// has to be joined with the module it is served under, for example Commodit_GetByCid with
        /// Commodit_Mapping.
        /// </summary>
        public const string Commodit_Mapping = "/Commodit_Mapping";
        public const string Commodity_Mapping = "/Commodity_Mapping";
        public const string Commoditycat_Mapping = "/Commoditycat_Mapping";
        public const string DailyLog_Mapping = "/DailyLog_Mapping";
        public const string Member_Mapping = "/Member_Mapping";
        public const string MultimediaMessage_Mapping = "/MultimediaMessage_Mapping";
        public const string Payment_Mapping = "/Payment_Mapping";
        public const string PreciseMarket_Mapping = "/PreciseMarket_Mapping";
        public const string PrtColumnInfo_Mapping = "/PrtColumnInfo_Mapping";
        public const string PrtformatInfo_Mapping = "/PrtformatInfo_Mapping";
        public const string Scanning_Pre_Mapping = "/Scanning_Pre_Mapping";
        public const string Shop_Mapping = "/Shop_Mapping";
        public const string Shop_Type_Mapping = "/Shop_Type_Mapping";
        public const string Staff_Mapping = "/Staff_Mapping";
        public const string SysGlobalParameter_Mapping = "/SysGlobalParameter_Mapping";
        public const string TobaccoLogistics_Mapping = "/TobaccoLogistics_Mapping";
        public const string Token_Mapping = "/Token_Mapping";
        public const string TransDetail_Mapping = "/TransDetail_Mapping";
        public const string UploadData_Mapping = "/UploadData_Mapping";
        /// <summary>
        /// Unlike the other module paths this one begins with a lower-case letter; if the backend
        /// compares paths case-sensitively, changing the case here changes which route is hit.
        /// </summary>
        public const string maintMode_Mapping = "/maintMode_Mapping";
        #endregion

        #region 接口路径
        /// <summary>
        /// Action paths: the last part of a URL. An action is only valid under its own module path,
        /// so a value taken from here must be paired with the matching module path above.
        /// </summary>
        public const string Account_Login = "/Account_Login";
        public const string Account_PayChannel = "/Account_PayChannel";
        public const string Account_SrvTime = "/Account_SrvTime";
        public const string AssembleSplitRule_Get = "/AssembleSplitRule_Get";
        public const string BreakReason_Get = "/BreakReason_Get";
        public const string CapData_Push = "/CapData_Push";
        public const string CashClient_Add = "/CashClient_Add";
        public const string CashClient_Get = "/CashClient_Get";
        public const string CashClient_Update = "/CashClient_Update";
        public const string Change_Shifts_Add = "/Change_Shifts_Add";
        public const string ClientMessage_Get = "/ClientMessage_Get";
        /// <summary>
        /// The ClientVersion actions are separate routes for version data, file lists, incremental
        /// changes, the latest version and the file download; each is joined with
        /// ClientVersion_Mapping.
        /// </summary>
        public const string ClientVersion_DownloadFile = "/ClientVersion_DownloadFile";
        public const string ClientVersion_GetData = "/ClientVersion_GetData";
        public const string ClientVersion_GetFiles = "/ClientVersion_GetFiles";
        public const string ClientVersion_GetIncremental = "/ClientVersion_GetIncremental";
        public const string ClientVersion_GetLatest = "/ClientVersion_GetLatest";
        public const string Client_Authority_Get = "/Client_Authority_Get";
        public const string Client_MainMenu_Get = "/Client_MainMenu_Get";
        public const string Client_Role_Get = "/Client_Role_Get";
        public const string Combination_Pay = "/Combination_Pay";
        public const string Commodit_GetByCid = "/Commodit_GetByCid";
        public const string CommodityBreak_Add = "/CommodityBreak_Add";
        public const string CommodityCheck_Add = "/CommodityCheck_Add";
        public const string CommodityFromStandard_Get = "/CommodityFromStandard_Get";
        public const string CommoditySplit_Add = "/CommoditySplit_Add";
        public const string Commodity_Add = "/Commodity_Add";
        public const string Commodity_Delete = "/Commodity_Delete";
        public const string Commodity_Get = "/Commodity_Get";
        public const string Commodity_List_ByComCodes = "/Commodity_List_ByComCodes";
        public const string Commodity_Update = "/Commodity_Update";
        public const string Commoditycat_Get = "/Commoditycat_Get";
        public const string DailyLog_Upload = "/DailyLog_Upload";
        public const string LogisticsPurchase_Add = "/LogisticsPurchase_Add";
        public const string LogisticsReturn_Add = "/LogisticsReturn_Add";
        public const string Member_Add = "/Member_Add";
        public const string Member_Exchange = "/Member_Exchange";
        public const string Member_GetByPage = "/Member_GetByPage";
        public const string Member_PreExchange = "/Member_PreExchange";
        public const string Member_SendVerifyCode = "/Member_SendVerifyCode";
        public const string MultimediaMessage_Get = "/MultimediaMessage_Get";
        public const string Payment_Pay = "/Payment_Pay";
        public const string Payment_Query = "/Payment_Query";
        public const string PreciseTransaction_Set = "/PreciseTransaction_Set";
        public const string PromotionalProduct_GetByPage = "/PromotionalProduct_GetByPage";
        public const string ProjectUserList_Get = "/ProjectUserList_Get";
        public const string PrtColumnInfo_Delete = "/PrtColumnInfo_Delete";
        public const string PrtColumnInfo_Get = "/PrtColumnInfo_Get";
        public const string PrtColumnInfo_Save = "/PrtColumnInfo_Save";
        public const string PrtWareValue_Get = "/PrtWareValue_Get";
        public const string PrtformatInfo_Get = "/PrtformatInfo_Get";
        public const string PrtformatInfo_Save = "/PrtformatInfo_Save";
        public const string Restriction_Get = "/Restriction_Get";
        public const string Restriction_Save = "/Restriction_Save";
        /// <summary>
        /// Scanning_Pre_Pay and Scanning_Pre_Pay_Query are two separate routes under
        /// Scanning_Pre_Mapping, one to place the QR-code order and one to query it.
        /// </summary>
        public const string Scanning_Pre_Pay = "/Scanning_Pre_Pay";
        public const string Scanning_Pre_Pay_Query = "/Scanning_Pre_Pay_Query";
        /// <summary>
        /// Sent exactly as spelled, because the value is part of the URL; altering the spelling
        /// here would point the call at a different route.
        /// </summary>
        public const string ScrrenFiles_DownloadFile = "/ScrrenFiles_DownloadFile";
        public const string ScrrenFiles_Get = "/ScrrenFiles_Get";
        public const string Shop_Type_List = "/Shop_Type_List";
        public const string Shop_Update = "/Shop_Update";
        public const string SrvLoginCode_Get = "/SrvLoginCode_Get";
        public const string Staff_Edit_Password = "/Staff_Edit_Password";
        public const string Staff_Update = "/Staff_Update";
        public const string SupplierInfo_Get = "/SupplierInfo_Get";
        public const string SysGlobalParameter_Get = "/SysGlobalParameter_Get";
        public const string SysGlobalParameter_Update = "/SysGlobalParameter_Update";
        public const string TobaccoLogistics_Cancel = "/TobaccoLogistics_Cancel";
        public const string TobaccoLogistics_GetInfo = "/TobaccoLogistics_GetInfo";
        public const string TobaccoLogistics_GetList = "/TobaccoLogistics_GetList";
        public const string TobaccoLogistics_UpOperateState = "/TobaccoLogistics_UpOperateState";
        public const string TobaccoLogistics_update = "/TobaccoLogistics_update";
        public const string Token_Get = "/Token_Get";
        public const string TransDetail_Add = "/TransDetail_Add";
        public const string TransDetail_Update = "/TransDetail_Update";
        public const string TransactionItem_Get = "/TransactionItem_Get";
        public const string UploadData_Add = "/UploadData_Add";
        public const string maintMode_Get = "/maintMode_Get";
        #endregion

        /// <summary>
        /// 读取配置：appSettings 中有该键则取其值，否则取默认值
        /// </summary>
        public static string getConfig(string key, string defaultValue)
        {
            // ConfigurationManager.AppSettings gives null for a missing key, and only that case
            // falls back to the default. A key that is present but empty returns "", not the
            // default.
            string value = ConfigurationManager.AppSettings[key];
            return value ?? defaultValue;
        }

        /// <summary>
        /// 读取整数配置（毫秒），未配置时为 50000
        /// </summary>
        public static int getInteger(string key)
        {
            // With no such key the text "50000" is parsed. A value that is not a whole number
            // throws FormatException, and a number beyond int range throws OverflowException; a
            // present but empty key also throws FormatException, because "" does not fall back to
            // the default.
            return int.Parse(getConfig(key, "50000"));
        }
    }
}
