/*
 * 业务层（ClientBusinessBLL）的各项业务，经各 Manager 按程序自身的串联方式，对测试内启动的云端替身
 * （stubs/CloudServer）和测试输出目录下 Database\ 的本地库完成：登录、现金交易、退款、商品、库存单据、
 * 烟草订单、收银台、数据同步、会员、交易查询、抓取上送。本地库、GlobalVar 与云端替身都是进程内共享的，
 * 所以放进不并行的 "CloudServer" 集合；每个测试重新启动替身（状态回到 seed.json）并重新登录。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ClassLibrary.CapTable;
using ClassLibrary.Entities;
using ClassLibrary.SynevexSign;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using ClientBusinessBLL.CaptureInfo;
using ClientBusinessBLL.Other;
using ClientBusinessBLL.Utilities;
using DataDAL.Utilities;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    [Collection("CloudServer")]
    public class BLLTests : IDisposable
    {
        /// <summary>
        /// The path is built from the test assembly's base directory, so seed.json has to sit in
        /// the test output folder for every Start call to find it.
        /// </summary>
        private static readonly string Seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
        /// <summary>
        /// This field is not readonly because the offline tests stop this server and assign a
        /// freshly started one. Dispose then stops whichever instance is current at the end of the
        /// test.
        /// </summary>
        private CloudServer.Server server = CloudServer.Server.Start(Seed);
        private readonly ClientBLLBaseOp op = new ClientBLLBaseOp();

        /// <summary>
        /// The local databases are set up before Login, because Login reads the local account and
        /// shop right after the remote login. xUnit builds a new instance for each test, so this
        /// runs once per test.
        /// </summary>
        public BLLTests()
        {
            DatabaseInit.CreateDatabases();
            Login();
        }

        /// <summary>
        /// This stops the server held in the field at the end of each test, including one a test
        /// has restarted and put in its place.
        /// </summary>
        public void Dispose()
        {
            server.Stop();
        }

        /// <summary>在线登录，并像登录窗体那样取本地账户、门店和收银台，同步支付渠道和商品</summary>
        private void Login()
        {
            string err, account, shop;
            // The account argument is empty on this first login. The err text is the assertion
            // message, so a refused login reports its reason.
            Assert.True(op.UserRemoteLogin("admin", "123456", "", out err, out account, out shop), err);
            // The account and shop ids are read back from the local store after the remote login.
            // The cash client id is fixed, and Register stamps it on every transaction it creates.
            GlobalVar.Instance.accountid = op.GetLocalAccountInfo().AccountID;
            GlobalVar.Instance.shopid = op.GetLocalShopInfo().ShopID;
            GlobalVar.Instance.cashclientid = "CC0001";
            // Pay channels and commodity types are synced with the same four arguments that every
            // sync call in these tests uses.
            Assert.True(LocalDataSyncUtilities.SyncPayChannelInfo(GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, "admin", "3"));
            Assert.True(LocalDataSyncUtilities.SyncComInfoTypeInfo(GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, "admin", "3"));
        }

        /// <summary>
        /// This locks server.State while it searches, then returns a deep clone. Asserts therefore
        /// read a snapshot that later server changes cannot alter. It returns null when no row
        /// matches, which the delete checks rely on.
        /// </summary>
        private JObject Cloud(string collection, string field, string value)
        {
            lock (server.State)
            {
                JObject row = server.State.Find(collection, field, value);
                return row == null ? null : (JObject)row.DeepClone();
            }
        }

        /// <summary>像收银界面那样先登记一笔交易（交易状态 "2"）和它的明细</summary>
        private TransDetail Register(string comCode, double number, string payChannel = "0", string createTime = null)
        {
            // Price, cost and name come from the local product row. A code with no local product
            // gives null here, and reading com.ComPrice would then throw.
            Shop_ComInfo com = op.GetProductInfoByID(comCode, GlobalVar.Instance.shopid);
            // All totals are the unit price times number, and customerPayTotal equals transTotal
            // with a fee of 0. createTime lets the query test pin a sale into a fixed 2020 window;
            // otherwise the current time is used.
            TransDetail trans = new TransDetail { clientTransCode = PaymentManager.GetClientTransCode(), accountId = GlobalVar.Instance.accountid, clientId = GlobalVar.Instance.cashclientid,
                transDesc = "零售", transTotal = com.ComPrice * number, customerPayTotal = com.ComPrice * number, transCostTotal = com.ComCost * number, fee = 0, payChannel = payChannel,
                transPayMeth = "0", customerPayId = "", srvTransCode = "", createUserName = "admin", clientCreateTime = createTime ?? DateTime.Now.ToString("yyyyMMddHHmmss"),
                transState = "2", isRefund = "00", refundTransCode = "", refundClientTransCode = "", srvTime = "", memberPhone = "", combinationCode = "", otherInfo = "" };
            // The header row is stored first, then its single line with subTransCode 1. The line's
            // totals are copied from the header so the two agree.
            Assert.True(op.AddTransDetail(trans));
            Assert.True(op.AddSubTransDetail(new List<SubTransDetail> { new SubTransDetail { subTransCode = 1, accountId = trans.accountId, clientTransCode = trans.clientTransCode,
                srvTransCode = "", comCode = comCode, comName = com.ComName, transNumber = number, transPrice = com.ComPrice, transTotal = trans.transTotal, transCost = com.ComCost,
                transCostTotal = trans.transCostTotal, customerPay = com.ComPrice, customerPayTotal = trans.transTotal, combinationCode = "", isRefund = "00", refundNumber = 0 } }));
            // The returned object still holds transState "2". Tests reload it through op when they
            // need the settled values.
            return trans;
        }

        /// <summary>
        /// This polls up to 50 times at 100 ms, about five seconds, for the background stock
        /// threads. The final Assert calls done once more, so a timeout fails as a plain assertion.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 50 && !done(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(done());
        }

        [Fact]
        public void OnlineLogin_FillsTheLocalAccountAndStaff_AndAWrongPasswordIsRefused()
        {
            Assert.Equal("A10001", op.GetLocalAccountInfo().AccountID);
            // The local user row holds the password as SynevexSign.StringMd5Encryption of the
            // plain text, not the plain text itself.
            Assert.Equal(SynevexSign.StringMd5Encryption("123456"), op.GetSysUserInfoByID("admin", "A10001").UserPwd);
            Assert.Equal("王建国", op.GetStaffInfoByID("ST01", "A10001").StaffName);

            string err, account, shop;
            // A wrong password with the account id given returns false and fills err with a
            // non-empty reason.
            Assert.False(op.UserRemoteLogin("admin", "654321", "A10001", out err, out account, out shop));
            Assert.NotEqual("", err);
        }

        [Fact]
        public void OfflineLogin_TakesTheSavedPasswordOnly()
        {
            // 登录窗体勾选“保存密码”时保存的加密密码
            AccountManager.DeleteUserNamePwdSave(new UserNamePwdSave { UserLoginName = "admin" });
            // Any saved row for admin is deleted first so this add does not meet an existing one.
            // The stored password is EncryptHandler.Encrypt keyed with the login name.
            Assert.True(AccountManager.AddUserNamePwdSave(new UserNamePwdSave { UserLoginName = "admin", UserName = "admin", IfSavePwd = "1",
                UserPwd = EncryptHandler.Encrypt("admin", "123456"), LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss") }));
            // With the server stopped, only the saved local password can be checked.
            server.Stop();

            string err, account, shop;
            Assert.True(op.UserLocalLogin("admin", "123456", "A10001", out err, out account, out shop), err);
            Assert.Equal("A10001", account);
            Assert.False(op.UserLocalLogin("admin", "000000", "A10001", out err, out account, out shop));
        }

        [Fact]
        public void CashSale_Online_IsSettledByTheCloud_AndTheStockRefreshFollows()
        {
            TransDetail trans = Register("6920000000017", 2);
            double change;
            Assert.True(PaymentManager.CashPay(trans.transTotal, 10, trans, out change));
            // Register made a total of 4 for the two units, and paying 10 leaves the asserted
            // change of 6.
            Assert.Equal(6, change);

            TransDetail local = op.GetTransDetailByID(trans.clientTransCode, "A10001");
            // A settled sale has local state "0" and carries the srvTransCode the cloud gave its
            // record.
            Assert.Equal("0", local.transState);
            Assert.Equal((string)Cloud("sales", "clientTransCode", trans.clientTransCode)["srvTransCode"], local.srvTransCode);
            Assert.NotEqual("", local.srvTransCode);

            // Mode 5 takes the sale's lines in the seventh argument, with every other slot null.
            // It runs on its own thread, hence the WaitFor. The target of 46 is the stock the
            // refresh must bring into the local row.
            new UpdateCommodityStockThread(5, null, null, null, null, null, op.GetSubTransDetail("A10001", trans.clientTransCode), null, null).StartThreadUpdateCommodityStock();
            WaitFor(() => op.GetProductInfoByID("6920000000017", "A10001").ComNumber == 46);
        }

        [Fact]
        public void CashSale_Offline_IsQueued_AndUploadedOnceOnlineAgain()
        {
            // The server is stopped before the sale is registered, so CashPay cannot reach the
            // cloud. It still returns true, settles the local state to "0" and leaves a change
            // record naming the transaction.
            server.Stop();
            TransDetail trans = Register("6920000000024", 1);
            double change;
            Assert.True(PaymentManager.CashPay(trans.transTotal, trans.transTotal, trans, out change));
            Assert.Equal("0", op.GetTransDetailByID(trans.clientTransCode, "A10001").transState);
            Assert.Contains(LocalDataSyncUtilities.GetTransUpData(), r => r.ChgData.Contains(trans.clientTransCode));

            // The restarted server starts from seed.json again, so this sale is absent there until
            // UploadTrans sends it. Login is repeated against the new server.
            server = CloudServer.Server.Start(Seed);
            Login();
            Assert.True(LocalDataSyncUtilities.UploadTrans("A10001", "A10001", "admin", "3"));
            // After the upload no queued record names the sale. The ?? covers a null result from
            // GetTransUpData.
            Assert.DoesNotContain(LocalDataSyncUtilities.GetTransUpData() ?? new List<TransChgRecord>(), r => r.ChgData.Contains(trans.clientTransCode));
            // The upload also writes the cloud's srvTransCode back onto the local row.
            Assert.Equal((string)Cloud("sales", "clientTransCode", trans.clientTransCode)["srvTransCode"], op.GetTransDetailByID(trans.clientTransCode, "A10001").srvTransCode);
        }

        [Fact]
        public void OfflineSale_TwoLinesOfOneProduct_BothComeOffTheLocalStock()
        {
            double before = op.GetProductInfoByID("6920000000024", "A10001").ComNumber;
            // Two lines of the same product, 1 and 2 units, must both count. "down" takes 3 off
            // the local stock and "up" puts the same 3 back. No cloud call is involved.
            List<SubTransDetail> lines = new List<SubTransDetail> { new SubTransDetail { comCode = "6920000000024", transNumber = 1 }, new SubTransDetail { comCode = "6920000000024", transNumber = 2 } };
            new UpdateLocalComStockThread(lines, "down").StartThreadUpdateLocalComStock();
            WaitFor(() => op.GetProductInfoByID("6920000000024", "A10001").ComNumber == before - 3);
            new UpdateLocalComStockThread(lines, "up").StartThreadUpdateLocalComStock();
            WaitFor(() => op.GetProductInfoByID("6920000000024", "A10001").ComNumber == before);
        }

        [Fact]
        public void Refund_IsUploadedWithTheOriginalSale()
        {
            TransDetail sale = Register("6920000000017", 3);
            double change;
            Assert.True(PaymentManager.CashPay(sale.transTotal, sale.transTotal, sale, out change));
            // The sale is reloaded so it carries the srvTransCode the cloud assigned, which the
            // refund's refundTransCode needs.
            sale = op.GetTransDetailByID(sale.clientTransCode, "A10001");

            // 退款窗体的整单退款：退款交易 isRefund "10"，原交易标为 "01"
            List<SubTransDetail> lines = op.GetSubTransDetail("A10001", sale.clientTransCode);
            // Every line is marked refunded in full, with refundNumber equal to its transNumber.
            lines.ForEach(l => { l.isRefund = "01"; l.refundNumber = l.transNumber; });
            // The refund copies the sale's totals and points back to it through both
            // refundClientTransCode and refundTransCode.
            TransDetail refund = new TransDetail { clientTransCode = PaymentManager.GetClientTransCode(), accountId = "A10001", clientId = "CC0001", transDesc = "退款",
                transTotal = sale.transTotal, customerPayTotal = sale.transTotal, transCostTotal = sale.transCostTotal, payChannel = "0", transPayMeth = "0", customerPayId = "",
                srvTransCode = "", createUserName = "admin", clientCreateTime = DateTime.Now.ToString("yyyyMMddHHmmss"), transState = "2", isRefund = "10",
                refundClientTransCode = sale.clientTransCode, refundTransCode = sale.srvTransCode, combinationCode = "", memberPhone = "", otherInfo = "", srvTime = "" };
            // Like Register, the refund row is stored locally before payment handles it.
            Assert.True(op.AddTransDetail(refund));
            Assert.True(PaymentManager.CashPayRefund("01", refund, lines, sale, lines));

            // The cloud marks the original sale "01", and its refund record carries the sale's
            // srvTransCode.
            Assert.Equal("01", (string)Cloud("sales", "clientTransCode", sale.clientTransCode)["isRefund"]);
            Assert.Equal(sale.srvTransCode, (string)Cloud("sales", "clientTransCode", refund.clientTransCode)["refundTransCode"]);
            Assert.NotEqual("", op.GetTransDetailByID(refund.clientTransCode, "A10001").srvTransCode);
            // Locally, the refund gets its own srvTransCode and the original sale is marked "01".
            Assert.Equal("01", op.GetTransDetailByID(sale.clientTransCode, "A10001").isRefund);
        }

        [Fact]
        public void Product_IsAddedUpdatedAndDeleted_OnTheCloudAndLocally()
        {
            Shop_ComInfo com = new Shop_ComInfo { ComCode = "6930000000015", AccountID = "A10001", ShopID = "A10001", ComName = "测试饼干", PinYinCode = "CSBG", ComUnit = "包",
                ComPrice = 5, ComCost = 3, ComMemPrice = 5, ComNumber = 20, shortCode = "", CreateTime = DateTime.Now.ToString("yyyyMMddHHmmss"), LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss") };
            // A new product is written both locally and to the cloud's commodities.
            Assert.True(op.NewAddProduct(com, "A10001", "A10001", "admin", "3"));
            Assert.Equal("测试饼干", op.GetProductInfoByID(com.ComCode, "A10001").ComName);
            Assert.NotNull(Cloud("commodities", "ComCode", com.ComCode));

            // The product is reloaded so that every field besides the price comes from the store.
            com = op.GetProductInfoByID(com.ComCode, "A10001");
            com.ComPrice = 6;
            string message;
            // The check runs before the update, and its message is the assertion text.
            Assert.True(CommodityManager.isCanUpdateCom(com.ComCode, com, out message), message);
            Assert.True(op.NewUpdateProduct(com, "A10001", "A10001", "admin", "3"));
            Assert.Equal(6, op.GetProductInfoByID(com.ComCode, "A10001").ComPrice);
            Assert.Equal(6, (double)Cloud("commodities", "ComCode", com.ComCode)["ComPrice"]);

            Assert.True(CommodityManager.isCanDeleteCom(com.ComCode, out message), message);
            // Deleting removes the product from both places: the local lookup and the cloud lookup
            // each give null afterwards.
            Assert.True(op.DeleteProduct(new List<Shop_ComInfo> { com }, "A10001", "A10001", "admin", "3"));
            Assert.Null(CommodityManager.getComInfoByComCode(com.ComCode));
            Assert.Null(Cloud("commodities", "ComCode", com.ComCode));

            // 标准商品库：只查不存（addtoLocal = false）时本地不添加
            Assert.Equal("软毛牙刷", op.GetProductInfoFromStandard("6920000000055", "A10001", "A10001", "admin", "3", false).ComName);
            Assert.Null(CommodityManager.getComInfoByComCode("6920000000055"));
        }

        [Fact]
        public void StockDocuments_ChangeTheCloudStock_AndTheRefreshBringsItHome()
        {
            List<SubLogisticsPurchaseShow> purchase = new List<SubLogisticsPurchaseShow> { new SubLogisticsPurchaseShow { accountId = "A10001", comCode = "6920000000031",
                purchaseNum = 12, purchaseCost = 0.4, purchaseCostTotal = 4.8, supplierId = "SUP02", comName = "一次性打火机" } };
            // The purchase is 12 units at 0.4, 4.8 in all, and the break is 2 units at 0.4, 0.8 in
            // all.
            Assert.True(CommodityManager.addLogisticsPurchaseInfo(new LogisticsPurchase { accountId = "A10001", comCostTotal = 4.8, createUserName = "admin", remark = "" }, purchase));
            List<SubCommodityBreakShow> breaks = new List<SubCommodityBreakShow> { new SubCommodityBreakShow { accountId = "A10001", comCode = "6920000000031", breakNum = 2,
                breakReasonId = "BR02", breakReasonDescribe = "破损", comCost = 0.4, comCostTotal = 0.8 } };
            Assert.True(CommodityManager.addCommodityBreakInfo(new CommodityBreak { accountId = "A10001", comCostTotal = 0.8, createUserName = "admin", remark = "" }, breaks));
            // The cloud's 18 implies 8 units before the two documents: 8 + 12 − 2.
            Assert.Equal(18, (double)Cloud("commodities", "ComCode", "6920000000031")["ComNumber"]);

            // Mode 2 takes the purchase lines in the fourth argument. The local stock reaches 18
            // only once the refresh brings the cloud figure down.
            new UpdateCommodityStockThread(2, null, null, purchase, null, null, null, null, null).StartThreadUpdateCommodityStock();
            WaitFor(() => op.GetProductInfoByID("6920000000031", "A10001").ComNumber == 18);
        }

        [Fact]
        public void TobaccoOrders_AreListedByStatus_AndShownWithTheirProducts()
        {
            PageBean page;
            // This asks for page 1 of 10 with status "2", and exactly one order matches.
            Assert.True(TobaccoLogisticsManager.getTobaccoLogisticsOrderList("A10001", 1, 10, "2", "", "", out page));
            // recordList is written back to a JSON string and parsed into a typed list.
            List<ObdatroOrderInfo> orders = JsonUtil.JsonString2Object<List<ObdatroOrderInfo>>(page.recordList.ToString());
            Assert.Equal(new[] { "TO20240601001" }, orders.Select(o => o.orderNo));

            ObdatroOrderInfoShow show;
            Assert.True(TobaccoLogisticsManager.getTobaccoLogisticsOrderInfo("TO20240601001", out show));
            // The order's detail lists its two products in this order.
            Assert.Equal(new[] { "6901000000011", "6901000000021" }, show.productList.Select(p => p.barcodeLoaf));
        }

        [Fact]
        public void CashClient_AddedOnTheCloud_IsBoundLocally()
        {
            // The cloud holds two cash clients before the add.
            Assert.Equal(2, CashClientManager.GetRemoteAllCashClient("A10001", "A10001", "admin", "3").Count);
            string clientId;
            // The new client's ClientID is returned through the out argument.
            Assert.True(CashClientManager.NewAddShopCashClient(new ShopCashClient { AccountID = "A10001", ClientCode = "003", ClientName = "3号收银台", ReMark = "", IsBind = "0" },
                "A10001", "A10001", "admin", "3", out clientId));
            // Single fails if the new id is missing from the remote list or appears twice.
            ShopCashClient added = CashClientManager.GetRemoteAllCashClient("A10001", "A10001", "admin", "3").Single(c => c.ClientID == clientId);

            added.IsBind = "1";
            // Binding sends IsBind "1" to the cloud and stores the client locally, where it is
            // then found by id.
            Assert.True(CashClientManager.BindShopCashClient(added, "A10001", "A10001", "admin", "3"));
            Assert.Equal("3号收银台", CashClientManager.GetShopCashClientByID(clientId).ClientName);
            Assert.Equal("1", (string)Cloud("cashClients", "ClientID", clientId)["IsBind"]);
        }

        [Fact]
        public void DataSync_FillsTheLocalTables_AndTheGlobalParameterToggleIsSaved()
        {
            // Roles, front authorities and global parameters are synced first, then the
            // assemble-split rules and main menus are fetched.
            Assert.True(LocalDataSyncUtilities.SyncSysRole_Info("A10001", "A10001", "admin", "3"));
            Assert.True(LocalDataSyncUtilities.SyncFrontAuthInfo("A10001", "A10001", "admin", "3"));
            Assert.True(LocalDataSyncUtilities.SyncSysGlobalParameter("A10001", "A10001", "admin", "3"));
            List<AssembleSplitRule> rules;
            Assert.True(CommodityManager.getAssembleSplitRule("A10001", out rules));
            List<ClientMainMenu> menus;
            Assert.True(AuthControlManager.getClientMainMenus("A10001", out menus));

            // After the sync, admin has 14 front menu entries.
            Assert.Equal(14, AuthControlManager.GetFrontMenu_InfoByUserLoginName("A10001", "admin").Count);
            // The local rule links the smaller commodity code to its bigger one.
            Assert.Equal("6901000000011", CommodityManager.getLocalRelatedAssembleSplitRule("6901000000012").bigComCode);
            SysGlobalParameter par = op.GetSysGlobalParameterByID(new SysGlobalParameter { ParID = "1", AccountID = "A10001" });
            Assert.Equal("1", par.ParValue);

            // 全局参数设置窗体的开关
            par.ParValue = "0";
            // The toggle is saved locally and on the cloud, and both are read back.
            Assert.True(op.UpdateSysGlobalParameter(par, "A10001", "A10001", "admin", "3"));
            Assert.Equal("0", op.GetSysGlobalParameterByID(new SysGlobalParameter { ParID = "1", AccountID = "A10001" }).ParValue);
            Assert.Equal("0", (string)Cloud("globalParameters", "ParID", "1")["ParValue"]);
        }

        [Fact]
        public void Member_AddedIsFoundByPhone_AndAKnownMemberShowsThisShopsPoints()
        {
            // This phone number is new, so the add succeeds.
            Assert.True(MemberManager.AddMember(new Member { username = "测试会员", phone = "13600001234", gender = 2, nickname = "", personalizedSignature = "", city = "昆明" }));
            PageBean page;
            Assert.True(MemberManager.GetMemberByPage("A10001", "13600001234", 1, 10, out page));
            Assert.Equal("测试会员", JsonUtil.JsonString2Object<List<Member>>(page.recordList.ToString()).Single().username);

            Assert.True(MemberManager.GetMemberByPage("A10001", "13912345678", 1, 10, out page));
            Member member = JsonUtil.JsonString2Object<List<Member>>(page.recordList.ToString()).Single();
            // The points are filtered by integrationSubject, here the account id, to show this
            // shop's share.
            Assert.Equal(500, member.memberIntegrations.Single(i => i.integrationSubject == "A10001").integration);
            // A phone that already belongs to a member is refused.
            Assert.False(MemberManager.AddMember(new Member { username = "重复", phone = "13912345678", gender = 1 }));
        }

        [Fact]
        public void TransactionQuery_FiltersByModeTobaccoStateAndCash_AsTheTransactionWindowAsks()
        {
            // The window covers only 1 January 2020.
            string begin = "20200101000000", end = "20200101235959";
            // Earlier rows whose times start with 2020010 are deleted so reruns do not add to the
            // sums. The pattern also matches 2 to 9 January.
            new DataDAL.TableOperation.SQLiteBaseOp().DeleteTransDetail("clientCreateTime like '2020010%'");
            // This creates a cash sale at 10:00 with channel "0", which stays in state "2", and a
            // sale at 11:00 with channel "1", moved to state "0". A third sale on 2 January falls
            // outside the window.
            TransDetail cash = Register("6920000000017", 1, "0", "20200101100000");
            TransDetail tobacco = Register("6901000000011", 1, "1", "20200101110000");
            tobacco.transState = "0";
            Assert.True(op.UpdateTransDetail(tobacco));
            Register("6920000000024", 1, "1", "20200102100000");

            List<string> all = TransactionManager.GetSumForTransTotalTransCostTotalFee(0, false, false, "", "A10001", "", null, begin, end);
            // Both sales in the window count: 2 sales, total 232, cost 201.2, fee 0.
            Assert.Equal(new[] { "2", "232", "201.2", "0" }, all);
            // Setting either flag leaves one of the two sales.
            Assert.Equal("1", TransactionManager.GetSumForTransTotalTransCostTotalFee(0, false, true, "", "A10001", "", null, begin, end)[0]);
            Assert.Equal("1", TransactionManager.GetSumForTransTotalTransCostTotalFee(0, true, false, "", "A10001", "", null, begin, end)[0]);
            // "noCash" leaves a total of 230, so the cash sale alone contributed 232 − 230 = 2.
            Assert.Equal("230", TransactionManager.GetSumForTransTotalTransCostTotalFee(0, false, false, "noCash", "A10001", "", null, begin, end)[1]);
            // Mode 3 searches by the code from index 25 on with channel "0", and finds only the
            // cash sale. The code must be longer than 25 characters for Substring not to throw.
            Assert.Equal(new[] { cash.clientTransCode }, TransactionManager.GetTransDetailForPag(3, false, "A10001", cash.clientTransCode.Substring(25), "0", begin, end, 0, 10).Select(t => t.clientTransCode));
            // Mode 0 lists the 11:00 sale ahead of the 10:00 one.
            Assert.Equal(new[] { tobacco.clientTransCode, cash.clientTransCode }, TransactionManager.GetTransDetailForPag(0, false, "A10001", "", null, begin, end, 0, 10).Select(t => t.clientTransCode));

            // 退款单（"10"）与被退的原单（"01"）不计入合计与日结小票
            TransDetail refunded = Register("6920000000024", 1, "1", "20200101120000"), refund = Register("6920000000024", 1, "1", "20200101121000");
            // Both new rows fall inside the window in state "0". One is marked as the refunded
            // original ("01") and the other as its refund ("10").
            refunded.transState = refund.transState = "0";
            refunded.isRefund = "01";
            refund.isRefund = "10";
            Assert.True(op.UpdateTransDetail(refunded) && op.UpdateTransDetail(refund));
            // The count and total stay at 1 and 230, the 11:00 sale alone, as they were before the
            // refund pair was added.
            Assert.Equal(new[] { "1", "230" }, TransactionManager.GetSumForTransTotalTransCostTotalFee(0, false, true, "", "A10001", "", null, begin, end).Take(2));

            // 日结小票：笔数、交易总额、手续费
            double total, fee;
            // Only the 11:00 sale is in state "0" and unrefunded, so the daily figure is one sale
            // for 230.
            Assert.Equal(1, op.GetTransDetailCntSumTalSumFee("A10001", begin, end, "", "", out total, out fee));
            Assert.Equal(230, total);
        }

        [Fact]
        public void CapturedReceipt_IsPushed_AndTheCloudAnswersWithPriceComparisons()
        {
            string now = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Each captured row gets a new Guid as its ID, and every text part except CapPrtInfo
            // is empty.
            Assert.True(CapPrintInfoManager.AddPrintInfoCap(new PrintInfoCap { ID = Guid.NewGuid().ToString("N"), AccountID = "A10001", ShopID = "A10001", ClientID = "CC0001",
                CapPrtInfo = "红烧牛肉面 6920000000024 1 x 4.50", CapPrtInfHead = "", CapPrtInfBody = "", CapPrtInfTail = "", TransCode = "", CreateBy = "system", CreateTime = now,
                LstEditBy = "system", LstEditTime = now }));
            // The latest capture is the row just added.
            Assert.Equal("红烧牛肉面 6920000000024 1 x 4.50", CapPrintInfoManager.GetPrintInfoCapTheLast().CapPrtInfo);

            List<ClientMessageGroup> groups;
            Assert.True(CapDataExchangeManager.Cash_PushCapInfo(out groups));
            // The cloud answers with a single message group, named after the product in the
            // receipt text.
            Assert.Equal("红烧牛肉面", groups.Single().clientMessageGroupName.content);
        }
    }
}
