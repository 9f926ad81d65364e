// Stand-in for the cloud server (stubs/CloudServer): the route table, and the calls for sign-in,
// account, staff, cash registers, permissions, sync lists, versions, messages, logs and uploads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ClassLibrary.CapTable;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.MultimediaMessage;
using ClassLibrary.TableStructure;
using ClassLibrary.UpdateTables;
using ClassLibrary.Utilities;
using Newtonsoft.Json.Linq;
using static CloudServer.State;

namespace CloudServer
{
    public partial class Server
    {
        private void MapAll()
        {
            // Calls the client makes with Post1 (no token).
            Map(HttpConfig.Token_Mapping, HttpConfig.Token_Get, TokenGet, true);
            Map(HttpConfig.maintMode_Mapping, HttpConfig.maintMode_Get, r => new ClientWorkingMode { workingMode = S(State.Settings, "workingMode") ?? "NORMAL_WORKING_MODE", modeSetDate = DateTime.Now, shortMessage = S(State.Settings, "shortMessage") ?? "" }, true);
            Map(HttpConfig.DailyLog_Mapping, HttpConfig.DailyLog_Upload, r => Store("dailyLogs", r), true);
            Map(HttpConfig.ClientVersion_Mapping, HttpConfig.ClientVersion_GetLatest, VersionLatest, true);
            Map(HttpConfig.ClientVersion_Mapping, HttpConfig.ClientVersion_GetIncremental, VersionsAfter, true);
            Map(HttpConfig.ClientVersion_Mapping, HttpConfig.ClientVersion_GetFiles, r => As<ClientVersionFiles>(State.Where("versionFiles", "versionId", r.S("versionId"))), true);
            Map(HttpConfig.ClientVersion_Mapping, HttpConfig.ClientVersion_GetData, r => As<ClientVersionData>(State.Where("versionData", "versionId", r.S("versionId"))), true);
            Map(HttpConfig.ClientVersion_Mapping, HttpConfig.ClientVersion_DownloadFile, r => FileOf("versionFiles", r.S("id")), true);

            Map(HttpConfig.Token_Mapping, HttpConfig.SrvLoginCode_Get, SrvLoginCode);
            Map(HttpConfig.Account_Mapping, HttpConfig.Account_Login, AccountLogin);
            Map(HttpConfig.Account_Mapping, HttpConfig.Account_SrvTime, r => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Map(HttpConfig.Account_Mapping, HttpConfig.Account_PayChannel, r => new getDetailInfo { chanels = As<PayChannelInfo>(State.Rows("payChannels").OfType<JObject>()) });
            Map(HttpConfig.Account_Mapping, HttpConfig.Restriction_Get, r => Restriction(r.Account, null));
            Map(HttpConfig.Account_Mapping, HttpConfig.Restriction_Save, r => Restriction(r.Account, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            Map(HttpConfig.Shop_Mapping, HttpConfig.Shop_Update, r => (State.Update("accounts", "accountId", r.Body) ?? throw Fail(404, "账户不存在")).ToObject<SysAccountInfo>());
            Map(HttpConfig.Shop_Type_Mapping, HttpConfig.Shop_Type_List, r => As<SysShopType_Info>(State.Rows("shopTypes").OfType<JObject>()));
            Map(HttpConfig.SysGlobalParameter_Mapping, HttpConfig.SysGlobalParameter_Get, r => As<SysGlobalParameter>(Mine("globalParameters", r)));
            Map(HttpConfig.SysGlobalParameter_Mapping, HttpConfig.SysGlobalParameter_Update, r => Merged(Mine("globalParameters", r).FirstOrDefault(p => S(p, "ParID") == r.S("ParID")), r.Body).ToObject<SysGlobalParameter>());
            Map(HttpConfig.Staff_Mapping, HttpConfig.Staff_Update, StaffUpdate);
            Map(HttpConfig.Staff_Mapping, HttpConfig.Staff_Edit_Password, StaffPassword);
            Map(HttpConfig.CashClient_Mapping, HttpConfig.CashClient_Get, r => As<ShopCashClient>(Mine("cashClients", r)));
            Map(HttpConfig.CashClient_Mapping, HttpConfig.CashClient_Add, CashClientAdd);
            Map(HttpConfig.CashClient_Mapping, HttpConfig.CashClient_Update, r => (State.Update("cashClients", "ClientID", r.Body) ?? throw Fail(404, "收银台不存在")).ToObject<ShopCashClient>());
            Map(HttpConfig.Client_Authority_Mapping, HttpConfig.Client_Role_Get, r => As<SysRole_Info>(Mine("roles", r)));
            Map(HttpConfig.Client_Authority_Mapping, HttpConfig.Client_Authority_Get, Authority);
            Map(HttpConfig.Client_Authority_Mapping, HttpConfig.Client_MainMenu_Get, r => As<ClientMainMenu>(Mine("mainMenus", r).OrderBy(m => D(m, "sortNumber"))));
            Map(HttpConfig.Client_Authority_Mapping, HttpConfig.ScrrenFiles_Get, r => As<ClientScreenFiles>(Mine("screenFiles", r)));
            Map(HttpConfig.Client_Authority_Mapping, HttpConfig.ScrrenFiles_DownloadFile, r => FileOf("screenFiles", r.S("id")));
            Map(HttpConfig.MultimediaMessage_Mapping, HttpConfig.MultimediaMessage_Get, Messages);
            Map(HttpConfig.UploadData_Mapping, HttpConfig.UploadData_Add, r => Store("uploads", r));
            Map(HttpConfig.Change_Shifts_Mapping, HttpConfig.Change_Shifts_Add, r => Store("shifts", r));
            Map(HttpConfig.PrtformatInfo_Mapping, HttpConfig.PrtWareValue_Get, r => As<PrtWareValue>(State.Rows("prtWareValues").OfType<JObject>()));
            Map(HttpConfig.PrtformatInfo_Mapping, HttpConfig.PrtformatInfo_Get, r => As<PrtformatInfo>(Mine("prtformatInfos", r).Where(p => (Get(r.Body, "prtFomtTypeList") ?? new JArray()).Any(t => t.ToString() == S(p, "PrtFomtType")))));
            Map(HttpConfig.PrtformatInfo_Mapping, HttpConfig.PrtformatInfo_Save, PrtformatSave);
            Map(HttpConfig.PrtColumnInfo_Mapping, HttpConfig.PrtColumnInfo_Get, r => As<PrtColumnInfo>(Mine("prtColumnInfos", r).Where(c => S(c, "ClientID") == r.S("clientId"))));
            Map(HttpConfig.PrtColumnInfo_Mapping, HttpConfig.PrtColumnInfo_Delete, PrtColumnDelete);
            Map(HttpConfig.PrtColumnInfo_Mapping, HttpConfig.PrtColumnInfo_Save, r => r.Body.Select(c => State.Add("prtColumnInfos", c)).ToList().Count);

            MapTrade();
        }

        /// <summary>The rows of the caller's account.</summary>
        private IEnumerable<JObject> Mine(string name, Req r)
        {
            return State.Where(name, "accountId", r.Account);
        }

        /// <summary>The row with the sent fields copied onto it.</summary>
        private static JObject Merged(JObject row, JToken changes)
        {
            Merge(row ?? throw Fail(404, "记录不存在"), (JObject)changes);
            return row;
        }

        /// <summary>Keeps what the client uploads (with the time it came in) and answers with it.</summary>
        private object Store(string name, Req r)
        {
            JObject row = r.Body as JObject ?? new JObject { ["data"] = r.Body };
            row["receivedTime"] = Now14();
            State.Add(name, row);
            return row;
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>The staff row of the login name, if the MD5 of its password is the one sent.</summary>
        private JObject CheckPassword(string userName, string pwdMd5)
        {
            JObject staff = State.Find("staff", "userName", userName);
            if (staff == null || !string.Equals(S(staff, "pwdMd5") ?? Md5(S(staff, "password")), pwdMd5, StringComparison.OrdinalIgnoreCase))
            {
                throw Fail(403, "用户名或密码错误");
            }
            if (S(staff, "state") != "1")
            {
                throw Fail(403, "该员工已停用");
            }
            return staff;
        }

        private object TokenGet(Req r)
        {
            UserLoginInfo login = r.As<UserLoginInfo>() ?? new UserLoginInfo();
            JObject staff = CheckPassword(login.sysretail, login.syspwd);
            string token = NewId();
            tokens[token] = S(staff, "userName");
            return new TokenInfo { access_token = token, userInfo = new TokenUserInfo { username = S(staff, "userName") } };
        }

        private object AccountLogin(Req r)
        {
            if (!string.Equals(r.S("userName"), r.UserName, StringComparison.OrdinalIgnoreCase))
            {
                throw Fail(403, "令牌与登录用户不符");
            }
            JObject staff = CheckPassword(r.S("userName"), r.S("userPlwd"));
            return new ClientLoginInfo
            {
                sysAccountInfo = State.Find("accounts", "accountId", S(staff, "accountId")).ToObject<SysAccountInfo>(),
                sysStaffInfo = staff.ToObject<SysStaffInfo>()
            };
        }

        /// <summary>A one-time code for the web back office, valid five minutes.</summary>
        private object SrvLoginCode(Req r)
        {
            string code = new Random().Next(100000, 1000000).ToString();
            State.Add("loginCodes", new JObject { ["code"] = code, ["userName"] = r.UserName, ["validUntil"] = DateTime.Now.AddMinutes(5).ToString("yyyyMMddHHmmss") });
            return code;
        }

        /// <summary>The account's restriction time (sales before it cannot be queried); a new time is saved when given.</summary>
        private object Restriction(string accountId, string newTime)
        {
            JObject account = State.Find("accounts", "accountId", accountId);
            if (newTime != null)
            {
                account["restrictionTime"] = newTime;
            }
            string time = S(account, "restrictionTime");
            return string.IsNullOrEmpty(time) ? null : new AccountRestriction { restrictionTime = DateTime.Parse(time) };
        }

        private object StaffUpdate(Req r)
        {
            JObject changes = (JObject)r.Body.DeepClone();
            changes.Remove("password");
            changes.Remove("pwdMd5");
            return (State.Update("staff", "id", changes) ?? throw Fail(404, "员工不存在")).ToObject<SysStaffInfo>();
        }

        private object StaffPassword(Req r)
        {
            JObject staff = CheckPassword(r.S("userName"), r.S("oldPwd"));
            if (string.IsNullOrEmpty(r.S("newPwd")))
            {
                throw Fail(400, "新密码不能为空");
            }
            staff["pwdMd5"] = r.S("newPwd");
            return null;
        }

        private object CashClientAdd(Req r)
        {
            JObject client = (JObject)r.Body;
            if (string.IsNullOrEmpty(S(client, "ClientCode")) || Mine("cashClients", r).Any(c => S(c, "ClientCode") == S(client, "ClientCode")))
            {
                throw Fail(409, "收银台编号为空或已存在");
            }
            Set(client, "ClientID", NewId());
            Set(client, "AccountID", r.Account);
            return State.Add("cashClients", client).ToObject<ShopCashClient>();
        }

        /// <summary>The user's role, the menus, and which role may use which menu.</summary>
        private object Authority(Req r)
        {
            JObject staff = State.Find("staff", "userName", r.S("userName")) ?? r.Staff;
            return new RoleMenuAuth
            {
                sysUserInRole = new SysUserInRole { AccountID = r.Account, RoleID = S(staff, "roleId"), UserLoginName = S(staff, "userName") },
                List_FrontMenu_Info = As<FrontMenu_Info>(State.Rows("menus").OfType<JObject>()),
                List_FrontRoleAuthCtrl = As<FrontRoleAuthCtrl>(Mine("roleMenus", r))
            };
        }

        private IEnumerable<JObject> Versions()
        {
            return State.Rows("versions").OfType<JObject>().OrderBy(v => D(v, "sortNumber"));
        }

        private object VersionLatest(Req r)
        {
            JObject latest = Versions().LastOrDefault(v => (string.IsNullOrEmpty(r.S("systemBit")) || S(v, "systemBit") == r.S("systemBit"))
                && (string.IsNullOrEmpty(r.S("versionType")) || S(v, "versionType") == r.S("versionType")));
            return (latest ?? throw Fail(404, "没有该类型的版本")).ToObject<ClientSoftwareVersion>();
        }

        /// <summary>The versions of the same line (systemBit, versionType) newer than the given one.</summary>
        private object VersionsAfter(Req r)
        {
            JObject from = State.Find("versions", "id", r.S("id"));
            return As<ClientSoftwareVersion>(Versions().Where(v => D(v, "sortNumber") > D(from, "sortNumber")
                && (from == null || S(v, "systemBit") == S(from, "systemBit") && S(v, "versionType") == S(from, "versionType"))));
        }

        /// <summary>The bytes of a downloadable row; its "path" is relative to the seed folder.</summary>
        private object FileOf(string name, string id)
        {
            string path = S(State.Find(name, "id", id), "path");
            if (path == null || !File.Exists(Path.Combine(State.BaseDir, path)))
            {
                throw Fail(404, "文件不存在");
            }
            return File.ReadAllBytes(Path.Combine(State.BaseDir, path));
        }

        /// <summary>Fills fileMd5/fileSize of downloadable rows from their files, as the client will compute them.</summary>
        private void DescribeFiles(string name)
        {
            foreach (JObject row in State.Rows(name).OfType<JObject>().Where(f => S(f, "path") != null))
            {
                FileInfo file = new FileInfo(Path.Combine(State.BaseDir, S(row, "path")));
                row["fileMd5"] = MyMD5.Encrypt(file);
                row["fileSize"] = file.Length.ToString();
            }
        }

        /// <summary>
        /// Classification "1" is the daily report, made from yesterday's stored sales and today's stock;
        /// other classifications come from the seeded messages.
        /// </summary>
        private object Messages(Req r)
        {
            if (r.S("classification") != "1")
            {
                return As<MultimediaMessage>(State.Where("messages", "classification", r.S("classification")));
            }
            string day = DateTime.Today.AddDays(-1).ToString("yyyyMMdd");
            List<JObject> sales = Mine("sales", r).Where(s => S(s, "transState") == "0" && string.IsNullOrEmpty(S(s, "refundClientTransCode"))
                && (S(s, "clientCreateTime") ?? "").StartsWith(day)).ToList();
            double income = sales.Sum(s => D(s, "transTotal"));
            double mobile = sales.Where(s => PayCode(S(s, "payChannel")) != "amount").Sum(s => D(s, "transTotal"));
            List<string> times = sales.Select(s => S(s, "clientCreateTime")).OrderBy(t => t).ToList();
            double minutes = times.Count == 0 ? 0 : (DateTime.ParseExact(times.Last(), "yyyyMMddHHmmss", null) - DateTime.ParseExact(times.First(), "yyyyMMddHHmmss", null)).TotalMinutes;
            List<JObject> low = Mine("commodities", r).Where(c => D(c, "ComNumber") <= D(c, "comLowerLimit")).ToList();
            List<JObject> goods = Mine("commodities", r).ToList();
            DailyNews news = new DailyNews
            {
                shopId = r.Account,
                operationTime = new OperationTime { accountId = r.Account, busiDate = day, busiTimeMinutes = Math.Round(minutes).ToString(), percentage = (minutes / 1440).ToString("P0") },
                operationInfo = new OperationInfo { accountId = r.Account, shopName = S(State.Find("accounts", "accountId", r.Account), "shopName"), totalIncome = income.ToString("f2"), totalIncomeByMobilePay = mobile.ToString("f2"), totalCount = sales.Count.ToString(), totalMobilePay = sales.Count(s => PayCode(S(s, "payChannel")) != "amount").ToString() },
                commodityProfit = new CommodityProfit { accountId = r.Account, totalProfit = Math.Round(income - sales.Sum(s => D(s, "transCostTotal")), 2), totalProfitPersent = income == 0 ? "0%" : ((income - sales.Sum(s => D(s, "transCostTotal"))) / income).ToString("P0") },
                stockWarning = new StockWarning { count = low.Count.ToString(), commodityInfo = As<Shop_ComInfo>(low) },
                priceCompare = new PriceCompare
                {
                    shopId = r.Account,
                    totalCommodityCount = goods.Count.ToString(),
                    percentageBelowCost = Share(goods, c => D(c, "ComPrice") < D(c, "ComCost")),
                    percentageAboveCost = Share(goods, c => D(c, "ComPrice") >= D(c, "ComCost")),
                    percentageBelowSellPrice = Share(goods, c => D(c, "ComPrice") < D(Standard(S(c, "ComCode")), "ComPrice")),
                    percentageAboveSellPrice = Share(goods, c => Standard(S(c, "ComCode")) != null && D(c, "ComPrice") > D(Standard(S(c, "ComCode")), "ComPrice"))
                }
            };
            return new List<MultimediaMessage> { new MultimediaMessage { classification = "1", title = "经营日报 " + day, sender = "cloud", addressee = r.Account, content = JObject.FromObject(news).ToString(Newtonsoft.Json.Formatting.None), state = "1" } };
        }

        private static string Share(List<JObject> rows, Func<JObject, bool> test)
        {
            return rows.Count == 0 ? "0%" : ((double)rows.Count(test) / rows.Count).ToString("P0");
        }

        /// <summary>The code ("amount", "wx", "Alipay") of the pay channel with this flag.</summary>
        private string PayCode(string payChanelFlag)
        {
            return S(State.Find("payChannels", "payChanelFlag", payChanelFlag), "code") ?? "amount";
        }

        private object PrtformatSave(Req r)
        {
            JObject info = (JObject)r.Body;
            State.Remove("prtformatInfos", "PrtID", S(info, "PrtID"));
            Set(info, "PrtID", NewId());
            return State.Add("prtformatInfos", info).ToObject<PrtformatInfo>();
        }

        private object PrtColumnDelete(Req r)
        {
            foreach (JObject c in Mine("prtColumnInfos", r).Where(c => S(c, "ClientID") == r.S("clientId") && S(c, "PrtID") == r.S("prtId")))
            {
                c.Remove();
            }
            return null;
        }
    }
}
