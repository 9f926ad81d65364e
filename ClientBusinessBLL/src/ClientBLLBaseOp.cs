/*
 * Gives the rest of the client one object through which it reaches manager objects for accounts,
 * hot keys, products, shops, staff, transactions, promotions and system settings. The constructor
 * builds nine managers up front and keeps each in a private field for the life of the instance.
 * Almost every public instance method hands its arguments to one manager and returns that
 * manager's result without further work. GetProductInfoForPag adds fixed query arguments, and the
 * string overload of GetSysLocalParameterByID builds a probe object first. No call order is
 * required beyond constructing the object, and one static helper reads a numeric configuration
 * value without needing an instance.
 */
using ClassLibrary.TableStructure;
using System.Collections.Generic;



namespace ClientBusinessBLL
{
    //外观模式，统一所有数据操作，调用业务实现层
    public class ClientBLLBaseOp
    {


        /// <summary>
        /// Each manager field is set once, in the constructor, and is not reassigned afterwards, so
        /// every call on one facade instance reaches the same manager object.
        /// </summary>
        private AccountManager iAccountManager;
        private HotKeyTableManager iHotKeyTableManager;
        private PaymentManager iPaymentManager;
        private ProductManager iProductManager;
        private ShopManager iShopManager;
        private StaffManager iStaffManager;
        private TransactionManager iTransactionManager;
        private PromotionManager iPromotionManager;
        private SysManager iSysManager;

      
        /// <summary>
        /// Creating the facade creates every manager at once, so an exception from any manager's
        /// constructor surfaces here rather than on the first call that needs that manager; two
        /// facade instances hold separate manager objects.
        /// </summary>
        public ClientBLLBaseOp()
        {
            // On a fresh instance each field is still null when its test runs, so every test
            // passes and all nine managers are created in the order written.
            if (iAccountManager == null) { iAccountManager = new AccountManager(); }
            if (iHotKeyTableManager == null) { iHotKeyTableManager = new HotKeyTableManager(); }
            if (iPaymentManager == null) { iPaymentManager = new PaymentManager(); }
            if (iProductManager == null) { iProductManager = new ProductManager(); }
            if (iShopManager == null) { iShopManager = new ShopManager(); }
            if (iStaffManager == null) { iStaffManager = new StaffManager(); }
            if (iTransactionManager == null) { iTransactionManager = new TransactionManager(); }
            if (iPromotionManager == null) { iPromotionManager = new PromotionManager(); }
            if (iSysManager == null) { iSysManager = new SysManager(); }
 
        }

    

      #region 业务方法
   

        #region 账户Manager
        ///// <summary>
        ///// 获取账户绑定设备信息
        ///// </summary>
        ///// <returns></returns>
        public SysAccount_Info GetLocalAccountInfo()
        {
            // The account manager's result comes back as is; this layer adds no check, default or
            // caching of its own.
            return iAccountManager.GetLocalAccountInfo();
        }
        #endregion

        #region HotKeyTableManager
        ///// <summary>
        ///// HotKeyTable newUpdateHotKeyTable
        ///// </summary>
        ///// <returns></returns>
        public bool UpdateHotKeyTable(List<HotKeyTable> List_HotKeyTable)
        {
            // The whole list goes to the hot key manager in one call, and a single boolean is the
            // only outcome this method reports for it.
            return iHotKeyTableManager.UpdateHotKeyTable(List_HotKeyTable);
        }
        ///// <summary>
        ///// HotKeyTable getHotKeyTableByKeyType
        ///// </summary>
        ///// <returns></returns>
        public List<HotKeyTable> GetHotKeyTableByKeyType(string keytype)
        {
            // keytype reaches the hot key manager untouched; any matching on it happens there, not
            // in this class.
            return iHotKeyTableManager.GetHotKeyTableByKeyType(keytype);
        }
        #endregion

        #region 商品Manager

         /// <summary>
        /// 商品 newAddProduct
        /// </summary>
        /// <returns></returns>
        public bool NewAddProduct(Shop_ComInfo commodityinfo, string accountid, string shopid, string userloginname, string crylevel)
        {
            // Product writes carry accountid, shopid, userloginname and crylevel alongside the
            // product, in that order, so callers need all four context values before adding,
            // deleting or updating.
            return iProductManager.NewAddProduct(commodityinfo, accountid, shopid, userloginname, crylevel);
        }
      
        /// <summary>
        /// 商品 deleteProduct
        /// </summary>
        /// <returns></returns>
        public bool DeleteProduct(List<Shop_ComInfo> List_CommodityInfo, string accountid, string shopid, string userloginname, string crylevel)
        {
            // Deletion takes a list and reports one boolean for the whole list, so a false result
            // does not identify any particular item.
            return iProductManager.DeleteProduct(List_CommodityInfo, accountid, shopid, userloginname, crylevel);
        }

        /// <summary>
        /// 商品 newUpdateProduct
        /// </summary>
        /// <returns></returns>
        public bool NewUpdateProduct(List<Shop_ComInfo> List_CommodityInfo, string accountid, string shopid, string userloginname, string crylevel)
        {
            // List overload of the product update; the single-object overload below has the same
            // name and context arguments, and the compiler picks between them by the type of the
            // first argument.
            return iProductManager.NewUpdateProduct(List_CommodityInfo, accountid, shopid, userloginname, crylevel);
        }

        /// <summary>
        /// 商品 newUpdateProduct
        /// </summary>
        /// <returns></returns>
        public bool NewUpdateProduct(Shop_ComInfo commodityinfo, string accountid, string shopid, string userloginname, string crylevel)
        {
            return iProductManager.NewUpdateProduct(commodityinfo, accountid, shopid, userloginname, crylevel);
        }

        /// <summary>
        /// 商品 updateLocalProduct
        /// </summary>
        /// <returns></returns>
        public bool UpdateLocalProduct(Shop_ComInfo commodityinfo)
        {
            // Unlike NewUpdateProduct, this path sends only the product object, with no account,
            // shop, user or crylevel values.
            return iProductManager.UpdateLocalProduct(commodityinfo);
        }
    
        /// <summary>
        /// 分页获取商品信息对象
        /// </summary>
        /// <param name="shopid"></param> 
        /// <param name="firstrecord">第一条记录</param>
        /// <param name="recordnumber">每页记录条数</param>   
        /// <returns></returns>
        public List<Shop_ComInfo> GetProductInfoForPag(string shopid, int firstrecord, int recordnumber)
        {
            // The last two arguments are fixed: a SQL expression casting shortCode to an integer
            // and an empty string, so callers of this method cannot vary either; firstrecord and
            // recordnumber pass straight through as the paging window, and GetProductInfoCount
            // takes the same shopid for the total.
            return iProductManager.GetProductInfoForPag(shopid, firstrecord, recordnumber, "cast(shortCode as int)","");
        }

        /// <summary>
        /// 分页获取商品信息对象 拼音查询
        /// </summary>
        /// <param name="shopid"></param> 
        /// <param name="pinyinkeyword"></param>
        /// <param name="firstrecord">第一条记录</param>
        /// <param name="recordnumber">每页记录条数</param>   
        /// <returns></returns>
        public List<Shop_ComInfo> GetProductInfoForPagByPinYin(string shopid, string pinyinkeyword, int firstrecord, int recordnumber)
        {
            // The paged searches come in pairs with count methods; a pager for this search calls
            // GetProductInfoCountByPinYin with the same shopid and pinyinkeyword as the page call.
            return iProductManager.GetProductInfoForPagByPinYin(shopid, pinyinkeyword, firstrecord, recordnumber);
        }

        /// <summary>
        /// 分页获取商品信息对象 IDKey查询
        /// </summary>
        /// <param name="comcode"></param>
        /// <param name="shopid"></param> 
        /// <param name="firstrecord">第一条记录</param>
        /// <param name="recordnumber">每页记录条数</param>   
        /// <returns></returns>
        public List<Shop_ComInfo> GetProductInfoForPagByIDKey(string comcode, string shopid, int firstrecord, int recordnumber)
        {
            // Here comcode comes before shopid, while the pinyin and name searches take shopid
            // first; all are strings, so swapping them still compiles and only changes what is
            // searched.
            return iProductManager.GetProductInfoForPagByIDKey(comcode, shopid, firstrecord, recordnumber);
        }

        /// <summary>
        /// 分页获取商品信息 中文品名关键字查询
        /// </summary>
        /// <param name="shopid"></param>
        /// <param name="comnamekeyword"></param>
        /// <param name="firstrecord"></param>
        /// <param name="recordnumber"></param>
        /// <returns></returns>
        public List<Shop_ComInfo> GetProductInfoForPagByCom(string shopid, string comnamekeyword, int firstrecord, int recordnumber)
        {
            // Its total comes from GetProductInfoCountByCom called with the same shopid and
            // comnamekeyword.
            return iProductManager.GetProductInfoForPagByCom(shopid, comnamekeyword, firstrecord, recordnumber);
        }

        /// <summary>
        /// 根据中文名查询获得商品信息对象
        /// </summary>
        /// <param name="comnamekeyword"></param>
        /// <param name="shopid"></param> 
        /// <returns></returns>
        public List<Shop_ComInfo> GetProductInfoByCom(string shopid, string comnamekeyword)
        {
            // No paging window is passed, unlike GetProductInfoForPagByCom, so the manager alone
            // decides how many rows come back.
            return iProductManager.GetProductInfoByCom(shopid, comnamekeyword);
        }

        /// <summary>
        /// 中文名查询 查询符合条件的总记录数
        /// </summary>
        /// <param name="countfield"></param>
        /// <param name="shopid"></param>
        /// <param name="comnamekeyword"></param>
        /// <returns></returns>
        public int GetProductInfoCountByCom(string countfield, string shopid,string comnamekeyword)
        {
            // countfield goes to the manager beside the filters; this layer neither inspects nor
            // limits its value.
            return iProductManager.GetProductInfoCountByCom(countfield, shopid, comnamekeyword);
        }

        /// <summary>
        /// 根据拼音查询获得商品信息对象
        /// </summary>
        /// <param name="pinyinkeyword"></param>
        /// <param name="shopid"></param> 
        /// <returns></returns>
        public List<Shop_ComInfo> GetProductInfoByPinYin(string shopid, string pinyinkeyword)
        {
            // Unpaged counterpart of GetProductInfoForPagByPinYin; shopid again comes first.
            return iProductManager.GetProductInfoByPinYin(shopid, pinyinkeyword);
        }

        /// <summary>
        /// 拼音查询 查询符合条件的总记录数
        /// </summary>
        /// <param name="countfield"></param>
        /// <param name="shopid"></param>
        /// <param name="pinyinkeyword"></param>
        /// <returns></returns>
        public int GetProductInfoCountByPinYin(string countfield, string shopid, string pinyinkeyword)
        {
            // Takes countfield, shopid and keyword in the same order as GetProductInfoCountByCom,
            // so both counts can be called from shared code.
            return iProductManager.GetProductInfoCountByPinYin(countfield, shopid, pinyinkeyword);
        }

        /// <summary>
        /// 查询符合条件的总记录数
        /// </summary>
        /// <param name="countfield"></param>
        /// <param name="shopid"></param> 
        /// <returns></returns>
        public int GetProductInfoCount(string countfield, string shopid)
        {
            // Counts with no keyword, the companion of GetProductInfoForPag when working out page
            // totals.
            return iProductManager.GetProductInfoCount(countfield, shopid);
        }

        /// <summary>
        /// 根据商品编号获得商品信息对象
        /// </summary>
        /// <param name="comcode"></param>
        /// <param name="shopid"></param> 
        /// <returns></returns>
        public Shop_ComInfo GetProductInfoByID(string comcode, string shopid)
        {
            return iProductManager.GetProductInfoByID(comcode);
        }

        /// <summary>
        /// 根据编号查询 查询符合条件的总记录数
        /// </summary>
        /// <param name="countfield"></param>
        /// <param name="comcode"></param>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public int GetProductInfoCountByIDKey(string countfield, string comcode, string shopid)
        {
            // comcode sits between countfield and shopid, matching the comcode-first order of
            // GetProductInfoForPagByIDKey.
            return iProductManager.GetProductInfoCountByIDKey(countfield, comcode, shopid);
        }

        /// <summary>
        /// 从云平台查找商品信息 监控扫描触发时 使用
        /// </summary>
        /// <returns></returns>
        public Shop_ComInfo GetProductInfoFromStandard(string product_ean, string accountid, string shopid, string userloginname, string crylevel,bool addtoLocal=true)
        {
            // addtoLocal defaults to true when omitted, so a caller wanting the other behaviour
            // must pass false explicitly; it is forwarded after the same four context strings the
            // product writes use.
            return iProductManager.GetProductInfoFromStandard(product_ean, accountid, shopid, userloginname, crylevel, addtoLocal);
        }

        #endregion

        #region  Shop店铺Manager
        ///// <summary>
        ///// 更新店铺信息
        ///// </summary>
        ///// <returns></returns>
        public bool UpdateShopInfo(ClassLibrary.Entities.SysAccountInfo sysaccountinfo, SysShop_Info sysshop_info, string accountid, string shopid, string userloginname, string crylevel)
        {
            // Takes an account object from ClassLibrary.Entities and a shop object from
            // ClassLibrary.TableStructure together with the context strings, and the shop manager
            // receives all of them in one call.
            return iShopManager.UpdateShopInfo(sysaccountinfo, sysshop_info, accountid, shopid, userloginname, crylevel);
        }

        ///// <summary>
        ///// 获取本地店铺信息
        ///// </summary>
        ///// <returns></returns>
        public SysShop_Info GetLocalShopInfo()
        {
            // Takes no key, so which shop counts as local is decided entirely by the shop manager.
            return iShopManager.GetLocalShopInfo();
        }
        ///// <summary>
        ///// 获取店铺类别信息
        ///// </summary>
        ///// <returns></returns>
        public List<SysShopType_Info> GetAllShopTypeInfo() 
        {
            return iShopManager.GetAllShopTypeInfo();
        }
        ///// <summary>
        ///// 根据ID获取对应类别信息
        ///// </summary>
        ///// <returns></returns>
        public SysShopType_Info GetShopTypeInfoByID(SysShopType_Info sysshoptype)
        {
            // The id travels inside a SysShopType_Info probe object, the same style used by the
            // area and parameter lookups further down.
            return iShopManager.GetShopTypeInfoByID(sysshoptype);
        }
        #endregion

        #region  StaffManager
        /// <summary>
        /// 用户-login 用户登录验证 本地验证
        /// </summary>
        ///  <param name="userloginname"></param>
        ///  <param name="userpwd"></param> 
        /// <returns></returns>
        public bool UserLocalLogin(string userloginname, string userpwd, string localAccountId, out string errMessage, out string outAccountId,out string outShopName)
        {
            // errMessage, outAccountId and outShopName are filled by the staff manager; the
            // language requires them to be assigned whenever the call returns normally, so they
            // hold values even when the result is false.
            return iStaffManager.UserLocalLogin(userloginname, userpwd, localAccountId, out errMessage, out outAccountId, out outShopName);
        }


        /// <summary>
        /// 用户-login 用户登录验证 远程验证
        /// </summary>
        ///  <param name="userloginname"></param>
        ///  <param name="userpwd"></param> 
        /// <returns></returns>
        public bool UserRemoteLogin(string userloginname, string userpwd, string localAccountId, out string errMessage, out string outAccountId,out string outShopName)
        {
            // Shares the local login's signature, so a caller can switch between the two checks by
            // changing only the method name and keep the same out variables.
            return iStaffManager.UserRemoteLogin(userloginname, userpwd, localAccountId, out errMessage, out outAccountId, out outShopName);
        }

        /// <summary>
        /// 增加交班记录
        /// </summary>
        /// <param name="accountid"></param>
        /// <param name="userloginname"></param>
        /// <param name="shopid"></param>
        /// <param name="clientid"></param>
        /// <param name="clientChangeShifts"></param>
        /// <returns></returns>
        public bool AddClientChangeShifts(string accountid, string userloginname, string shopid, string clientid,ClientChangeShifts clientChangeShifts) {
            // Argument order here is accountid, userloginname, shopid, clientid, which differs
            // from the accountid, shopid, userloginname order of the product and shop writes; all
            // are strings, so a swap is not caught at compile time.
            return iStaffManager.AddClientChangeShifts(accountid, userloginname, shopid, clientid, clientChangeShifts);
        }


        /// <summary>
        /// 根据员工编号获取员工信息
        /// </summary>
        /// <param name="staffid"></param>
        /// <param name="sysaccountid"></param>
        /// <returns></returns>
        public Staff_Info GetStaffInfoByID(string staffid, string sysaccountid)
        {
            // staffid comes first and sysaccountid second, while GetSysUserInfoByID below is keyed
            // by login name instead of staff id.
            return iStaffManager.GetStaffInfoByID(staffid, sysaccountid);
        }


        /// <summary>
        /// 获取员工角色对象
        /// </summary>
        /// <param name="userloginname"></param>
        /// <param name="sysaccountid"></param>
        /// <returns></returns>
        public SysUser_Info GetSysUserInfoByID(string userloginname, string sysaccountid)
        {
            return iStaffManager.GetSysUserInfoByID(userloginname, sysaccountid);
        }

        /// <summary>
        /// 通过账户更新对应员工的原始信息
        /// </summary>
        /// <param name="sysstaffinfo"></param>
        /// <param name="upstaff_info"></param>
        public bool NewUpdateUserStaff(ClassLibrary.Entities.SysStaffInfo sysstaffinfo, Staff_Info upstaff_info, string accountid, string shopid, string userloginname, string crylevel)
        {
            // Sends a SysStaffInfo from ClassLibrary.Entities and a Staff_Info from
            // ClassLibrary.TableStructure in one call, followed by the four context strings.
            return iStaffManager.NewUpdateUserStaff(sysstaffinfo,upstaff_info,accountid,shopid,userloginname,crylevel);
        }

        /// <summary>
        /// 通过账户更新对应员工的密码
        /// </summary>
        /// <param name="userloginname"></param>
        /// <param name="accountid"></param>
        public bool NewUpdateUserStaffPwd(string userloginname, string accountid, string oldpwd, string userpwd, string shopid, string crylevel)
        {
            // oldpwd precedes userpwd, and shopid follows the passwords rather than sitting after
            // accountid as in other writes, so positional calls need care.
            return iStaffManager.NewUpdateUserStaffPwd(userloginname, accountid, oldpwd, userpwd, shopid, crylevel);
        }
        #endregion

        #region TransactionManager
        //交易

        /// <summary>
        /// 添加支付交易方法
        /// </summary>
        /// <param name="transdetail"></param>
        /// <returns></returns>
        public bool AddTransDetail(TransDetail transdetail)
        {
            // Only the TransDetail reaches the manager; unlike product and shop writes, no
            // separate account, shop or user arguments are passed.
            return iTransactionManager.AddTransDetail(transdetail);
        }


        /// <summary>
        /// transState sits between accountId and combinationCode;
        /// GetSubTransDetailByCombinationCode takes the same account and code and returns
        /// SubTransDetail rows for it.
        /// </summary>
        public List<TransDetail> GetTransDetailByCombinationCode(string accountId, string transState, string combinationCode)
        {
            return iTransactionManager.GetTransDetailByCombinationCode(accountId, transState, combinationCode);
        }

         /// <summary>
        /// 获取交易方法集合
        /// </summary>
        /// <param name="accountid"></param>
        /// <param name="transpaymeth"></param>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>  
        /// <returns></returns>
         public List<TransDetail> GetTransDetail(string accountid, string transpaymeth, string begintime, string endtime)
        {
            // begintime and endtime are strings, so their format is whatever the transaction
            // manager expects; nothing here parses or checks them.
            return iTransactionManager.GetTransDetail(accountid, transpaymeth, begintime, endtime);
        }

         /// <summary>
        /// 获取交易集合总数
        /// </summary>
        /// <param name="countfield"></param>
        /// <param name="accountid"></param>
        /// <param name="transpaymeth"></param>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns> 
        public int GetTransDetailCount(string countfield, string accountid, string transpaymeth, string begintime, string endtime)
        {
            // Five strings with countfield first; the four-string overload further down drops
            // transpaymeth, so the number of arguments decides which filter set applies.
            return iTransactionManager.GetTransDetailCount(countfield, accountid, transpaymeth, begintime, endtime);
        }

        /// <summary>
        /// 根据交易门店流水查询获取交易方法集合
        /// </summary>
        /// <param name="accountid"></param>
        /// <param name="transcodekeyword"></param> 
        /// <param name="begintime"></param>
        /// <param name="endtime"></param> 
        /// <returns></returns>
         public List<TransDetail> GetTransDetailByIDKey(string accountid, string transcodekeyword, string begintime, string endtime)
        {
            // Four-string keyword search; the five-string overload below inserts transpaymeth
            // between transcodekeyword and begintime, so moving a call from one to the other
            // shifts the time arguments.
            return iTransactionManager.GetTransDetailByIDKey(accountid, transcodekeyword, begintime, endtime);
        }

         /// <summary>
        /// 根据交易门店流水查询获取交易集合总数
        /// </summary>
        /// <param name="countfield"></param>
        /// <param name="accountid"></param>
        /// <param name="transcodekeyword"></param>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns> 
        public int GetTransDetailCountByIDKey(string countfield, string accountid, string transcodekeyword, string begintime, string endtime)
        {
            // Count companion of the four-string keyword search, with countfield prepended.
            return iTransactionManager.GetTransDetailCountByIDKey(countfield, accountid, transcodekeyword, begintime, endtime);
        }

        /// <summary>
        /// 根据交易门店流水 交易方式查询获取交易方法集合
        /// </summary>
        /// <param name="accountid"></param>
        /// <param name="transcodekeyword"></param>
        /// <param name="transpaymeth"></param>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param> 
        /// <returns></returns>
        public List<TransDetail> GetTransDetailByIDKey(string accountid, string transcodekeyword, string transpaymeth, string begintime, string endtime)
        {
            return iTransactionManager.GetTransDetailByIDKey(accountid, transcodekeyword,transpaymeth, begintime, endtime);
        }

        /// <summary>
        /// 根据交易门店流水 交易方式查询获取交易集合总数
        /// </summary>
        /// <param name="countfield"></param>
        /// <param name="accountid"></param>
        /// <param name="transcodekeyword"></param>
        /// <param name="transpaymeth"></param>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns> 
        public int GetTransDetailCountByIDKey(string countfield, string accountid, string transcodekeyword,string transpaymeth, string begintime, string endtime)
        {
            // Count companion of the five-string keyword search; its six strings keep the same
            // order with countfield in front.
            return iTransactionManager.GetTransDetailCountByIDKey(countfield, accountid, transcodekeyword, transpaymeth, begintime, endtime);
        }

        /// <summary>
        /// Three-string overload that filters by account and time window only, with no pay method.
        /// </summary>
        public List<TransDetail> GetTransDetail(string accountid,string begintime, string endtime)
        {
            return iTransactionManager.GetTransDetail(accountid, begintime, endtime);
        }

        /// <summary>
        /// Adds shopid and cashclientid after the time window, narrowing the three-string form to
        /// one shop and one cash client.
        /// </summary>
        public List<TransDetail> GetTransDetail(string accountid, string begintime, string endtime, string shopid, string cashclientid)
        {
            return iTransactionManager.GetTransDetail(accountid, begintime, endtime,shopid,cashclientid);
        }


        /// <summary>
        /// Count companion of the three-string GetTransDetail, with countfield prepended.
        /// </summary>
        public int GetTransDetailCount(string countfield,string accountid, string begintime, string endtime)
        {
            return iTransactionManager.GetTransDetailCount(countfield, accountid, begintime, endtime);
        }

        /// <summary>
        ///获取交易集合笔数 合计金额 门店实际合计金额
        /// </summary>
        /// <param name="accountid"></param>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <param name="sum1">合计金额</param>
        /// <param name="sum2">门店实际合计金额</param>
        /// <returns></returns> 
        public double GetTransDetailCntSumTalSumFee(string accountid, string begintime, string endtime, string transcodekey, string transpaymeth, out double sum1, out double sum2)
        {
            // The double return value and both out sums come back from one manager call, so a
            // single request yields the whole summary for the account, window, transcodekey and
            // transpaymeth given.
            return iTransactionManager.GetTransDetailCntSumTalSumFee(accountid, begintime, endtime, transcodekey, transpaymeth, out sum1, out sum2);
        }

        /// <summary>
        /// 根据 交易门店流水 获取交易方法集合
        /// </summary>
        /// <param name="transcode"></param>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public TransDetail GetTransDetailByID(string transcode, string accountid)
        {
            // transcode comes before accountid here, the reverse of GetSubTransDetail's accountid,
            // transcode order.
            return iTransactionManager.GetTransDetailByID(transcode, accountid);
        }

        /// <summary>
        /// 获取最近时间点的交易记录
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public TransDetail GetLstTimTransDetail(string accountid)
        {
            return iTransactionManager.GetLstTimTransDetail(accountid);
        }

        /// <summary>
        /// 修改交易方法
        /// </summary>
        /// <param name="transdetail"></param>
        /// <returns></returns>
        public bool UpdateTransDetail(TransDetail transdetail)
        {
            // The manager receives the whole TransDetail object as given; nothing here copies or
            // merges fields.
            return iTransactionManager.UpdateTransDetail(transdetail);
        }

        /// <summary>
        /// 批量添加交易信息方法
        /// </summary>
        /// <param name="List_SubTransDetail"></param>
        /// <returns></returns>
        public bool AddSubTransDetail(List<SubTransDetail> List_SubTransDetail)
        {
            // A list of SubTransDetail goes in one call and one boolean covers all of it.
            return iTransactionManager.AddSubTransDetail(List_SubTransDetail);
        }

        /// <summary>
        /// 获取当前支付流水的交易详细，获取交易方法集合
        /// </summary>
        /// <param name="accountid"></param>
        /// <param name="transcode"></param>
        /// <returns></returns>
        public List<SubTransDetail> GetSubTransDetail(string accountid, string transcode)
        {
            return iTransactionManager.GetSubTransDetail(accountid, transcode);
        }

        /// <summary>
        /// Looks rows up by combinationCode rather than transcode and, unlike
        /// GetTransDetailByCombinationCode, takes no transState filter.
        /// </summary>
        public List<SubTransDetail> GetSubTransDetailByCombinationCode(string accountId, string combinationCode)
        {
            return iTransactionManager.GetSubTransDetailByCombinationCode(accountId, combinationCode);
        }

        #endregion

        #region 促销模式 PromotionManager
        /// <summary>
        /// 促销模式id检查
        /// </summary>
        /// <returns></returns> 
        public List<Shop_ComInfo> CheckPromotionalItemID(string promotionalitemid, string accountid)
        {
            // The result is a list of Shop_ComInfo, not a flag, so the caller decides from the
            // returned items what the check found.
            return iPromotionManager.CheckPromotionalItemID(promotionalitemid, accountid);
        }

         /// <summary>
        /// 设置普通商品为促销商品
        /// </summary>
        /// <returns></returns>
        public bool SetPromotionalItem(string promotionalitemid, string productid, string accountid, string shopid)
        {
            // The surrounding parentheses change nothing; the promotion manager's boolean is
            // returned directly.
            return (iPromotionManager.SetPromotionalItem(promotionalitemid, productid, accountid, shopid));
        }
        #endregion

        #region  系统管理SysManager下的  系统参数Sys_info
        /// <summary>
        /// 获取系统参数对象
        /// </summary>
        /// <returns></returns> 
        public Sys_Info GetSys_Info()
        {
            // Takes no key, unlike the global and local parameter lookups below that take probe
            // objects.
            return iSysManager.GetSys_Info();
        }
        #endregion

        #region  系统管理SysManager下的  全局参数SysGlobalParameter 删除客户端本地数据
        ///// <summary>
        ///// 获取全局参数SysGlobalParameter
        ///// </summary>
        ///// <returns></returns> 
        public SysGlobalParameter GetSysGlobalParameterByID(SysGlobalParameter sysglobpar)
        {
            // The id to find is carried inside a SysGlobalParameter probe rather than passed as a
            // string.
            return iSysManager.GetSysGlobalParameterByID(sysglobpar);
        }

        /// <summary>
        /// 修改全局参数
        /// </summary>
        /// <param name="sysglobpar"></param>
        /// <returns></returns>
        public bool UpdateSysGlobalParameter(SysGlobalParameter sysglobpar,string accountid, string shopid, string userloginname, string crylevel)
        {
            // Global parameter updates carry the four context strings, while the local parameter
            // writes below carry none.
            return iSysManager.UpdateSysGlobalParameter(sysglobpar,accountid,shopid,userloginname,crylevel);
        }

        /// <summary>
        /// 用ID获取地区数据
        /// </summary>
        /// <param name="area"></param>
        /// <returns></returns>
        public Area GetAreaByID(Area area)
        {
            // Area lookups use the same probe style, with the key carried inside an Area object.
            return iSysManager.GetAreaByID(area);
        }
        /// <summary>
        /// 根据层级获得城市对象
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        public List<Area> GetAreaByLayer(int layer)
        {
            // layer alone picks the level; the overload below also passes prid to narrow the
            // result.
            return iSysManager.GetAreaByLayer(layer);
        }

        /// <summary>
        ///  根据层级获得城市对象
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="prid"></param>
        /// <returns></returns>
        public List<Area> GetAreaByLayer(int layer, string prid)
        {
            return iSysManager.GetAreaByLayer(layer, prid);
        }

        /// <summary>
        /// 初始化操作－删除客户端本地所有数据
        /// </summary>
        /// <returns></returns>
        public bool DeleteAllLocalData()
        {
            // Takes no arguments and passes straight to the system manager; this layer adds no
            // confirmation or guard before the call.
            return iSysManager.DeleteAllLocalData();
        }
        #endregion

        #region  系统管理SysManager下的  本地参数设置

        /// <summary>
        /// 获取设置客户端本地参数值
        /// </summary>
        /// <returns></returns> 
        public SysLocalParameter GetSysLocalParameterByID(SysLocalParameter syslocalpar)
        {
            // Object form of the lookup; the string overload below builds this probe for callers
            // that hold only an id.
            return iSysManager.GetSysLocalParameterByID(syslocalpar);
        }

        /// <summary>
        /// 获取设置客户端本地参数值
        /// </summary>
        /// <returns></returns> 
        public SysLocalParameter GetSysLocalParameterByID(string parId)
        {
            // Only ParID is set on the probe, so every other member keeps the value the
            // parameterless constructor gives it when the system manager receives it.
            SysLocalParameter syslocalpar = new SysLocalParameter();
            syslocalpar.ParID = parId;
            return iSysManager.GetSysLocalParameterByID(syslocalpar);
        }

        /// <summary>
        /// 增加客户端本地参数操作
        /// </summary>
        /// <param name="syslocalpar"></param>
        /// <returns></returns>
        public bool AddSysLocalParameter(SysLocalParameter syslocalpar)
        {
            return iSysManager.AddSysLocalParameter(syslocalpar);
        }

        /// <summary>
        /// 修改客户端本地参数操作
        /// </summary>
        /// <param name="syslocalpar"></param>
        /// <returns></returns>
        public bool UpdateSysLocalParameter(SysLocalParameter syslocalpar)
        {
            return iSysManager.UpdateSysLocalParameter(syslocalpar);
        }

        /// <summary>
        /// 批量修改客户端本地参数操作
        /// </summary>
        /// <param name="List_SysLocalParameter"></param>
        /// <returns></returns>
        public bool UpdateSysLocalParameter(List<SysLocalParameter> List_SysLocalParameter)
        {
            // Batch form; the list reaches the manager in one call and one boolean reports the
            // result, while the single-object overload above covers one parameter.
            return iSysManager.UpdateSysLocalParameter(List_SysLocalParameter);
        }

        /// <summary>
        /// 读取配置项的长整数值（如 ALLOWED_TIMEGAP_SYNCSSERVER 允许的时间差秒数），未配置时为 300
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public static long GetLongItemValue(string itemName)
        {
            // Static, so it needs no facade instance; getConfig is given "300" as its fallback and
            // the value goes through Convert.ToInt64, so a configured "60" yields 60, while text
            // that is not a whole number or lies beyond the long range makes Convert throw.
            return System.Convert.ToInt64(ClassLibrary.Httplib.HttpConfig.getConfig(itemName, "300"));
        }

        #endregion

        #endregion
    }
}
