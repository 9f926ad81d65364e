// Stand-in for the cloud server (stubs/CloudServer): sales and payments, the catalogue and its stock
// documents, tobacco delivery orders, members and points, capture push and precise marketing.
// WeChat/Alipay/QR payment is a plain stand-in that answers from the request: an auth code of the
// wallet's form is paid (pending "2" at or above settings.confirmAbove, settled on the next query),
// any other code fails ("1"); a QR pre-pay is pending until its first query.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClassLibrary.PreciseMarket;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using Newtonsoft.Json.Linq;
using static CloudServer.State;

namespace CloudServer
{
    public partial class Server
    {
        private void MapTrade()
        {
            Map(HttpConfig.Payment_Mapping, HttpConfig.Payment_Pay, r => Pay(r, false));
            Map(HttpConfig.Payment_Mapping, HttpConfig.Combination_Pay, r => Pay(r, true));
            Map(HttpConfig.Payment_Mapping, HttpConfig.Payment_Query, PayQuery);
            Map(HttpConfig.Scanning_Pre_Mapping, HttpConfig.Scanning_Pre_Pay, ScanPrePay);
            Map(HttpConfig.Scanning_Pre_Mapping, HttpConfig.Scanning_Pre_Pay_Query, PayQuery);
            Map(HttpConfig.TransDetail_Mapping, HttpConfig.TransDetail_Add, r => Out(Sale((JObject)r.Body, S(r.Body, "transState"))));
            Map(HttpConfig.TransDetail_Mapping, HttpConfig.TransDetail_Update, TransUpdate);
            Map(HttpConfig.ClientMessage_Mapping, HttpConfig.ClientMessage_Get, r => PriceMessages(Lines(r.Body).Select(l => S(l, "comCode"))));

            Map(HttpConfig.Commodity_Mapping, HttpConfig.Commodity_Get, r => As<Shop_ComInfo>(Mine("commodities", r)));
            Map(HttpConfig.Commodity_Mapping, HttpConfig.Commodity_List_ByComCodes, r => As<Shop_ComInfo>(Mine("commodities", r).Where(c => (r.S("comCodes") ?? "").Split(',').Select(x => x.Trim().Trim('\'')).Contains(S(c, "ComCode")))));
            Map(HttpConfig.Commodity_Mapping, HttpConfig.Commodity_Add, CommodityAdd);
            Map(HttpConfig.Commodity_Mapping, HttpConfig.Commodity_Update, r => EachCommodity(r, c => Merge(c.Item1, c.Item2)));
            Map(HttpConfig.Commodity_Mapping, HttpConfig.Commodity_Delete, r => EachCommodity(r, c => c.Item1.Remove()));
            Map(HttpConfig.Commodity_Mapping, HttpConfig.CommodityFromStandard_Get, FromStandard);
            Map(HttpConfig.Commodity_Mapping, HttpConfig.AssembleSplitRule_Get, r => As<AssembleSplitRule>(Mine("assembleSplitRules", r)));
            Map(HttpConfig.Commodity_Mapping, HttpConfig.SupplierInfo_Get, r => As<Supplier>(Mine("suppliers", r)));
            Map(HttpConfig.Commodity_Mapping, HttpConfig.BreakReason_Get, r => As<BreakReason>(Mine("breakReasons", r)));
            Map(HttpConfig.Commodity_Mapping, HttpConfig.LogisticsPurchase_Add, r => Document(r, "logisticsPurchases", "listSubLogisticsPurchase", (c, l) => D(c, "ComNumber") + D(l, "purchaseNum")));
            Map(HttpConfig.Commodity_Mapping, HttpConfig.LogisticsReturn_Add, r => Document(r, "logisticsReturns", "listSubLogisticsReturn", (c, l) => D(c, "ComNumber") - D(l, "returnNum")));
            Map(HttpConfig.Commodity_Mapping, HttpConfig.CommodityBreak_Add, r => Document(r, "commodityBreaks", "listSubCommodityBreak", (c, l) => D(c, "ComNumber") - D(l, "breakNum")));
            Map(HttpConfig.Commodity_Mapping, HttpConfig.CommodityCheck_Add, r => Document(r, "commodityChecks", "listSubCommodityCheck", (c, l) => D(l, "newStockNum")));
            Map(HttpConfig.Commodity_Mapping, HttpConfig.CommoditySplit_Add, CommoditySplit);
            Map(HttpConfig.Commoditycat_Mapping, HttpConfig.Commoditycat_Get, r => Page<CommodityCat>(Mine("categories", r), r));
            Map(HttpConfig.Commodit_Mapping, HttpConfig.Commodit_GetByCid, CommonGoods);

            Map(HttpConfig.TobaccoLogistics_Mapping, HttpConfig.TobaccoLogistics_GetList, TobaccoOrders);
            Map(HttpConfig.TobaccoLogistics_Mapping, HttpConfig.TobaccoLogistics_GetInfo, r => new ObdatroOrderInfoShow { orderDetail = Order(r).ToObject<ObdatroOrderInfo>(), productList = As<ObdatroOrderProduct>(Order(r)["productList"].OfType<JObject>()) });
            Map(HttpConfig.TobaccoLogistics_Mapping, HttpConfig.TobaccoLogistics_UpOperateState, r => Order(r)["operateState"] = r.S("operateState") ?? "0");
            Map(HttpConfig.TobaccoLogistics_Mapping, HttpConfig.TobaccoLogistics_update, r => StockIn(Order(r), true));
            Map(HttpConfig.TobaccoLogistics_Mapping, HttpConfig.TobaccoLogistics_Cancel, r => StockIn(Order(r), false));

            Map(HttpConfig.PreciseMarket_Mapping, HttpConfig.ProjectUserList_Get, r => As<ProjectInfo>(Mine("projects", r).Where(p => !(Get(p, "memberIds") is JArray) || Get(p, "memberIds").Any(m => m.ToString() == r.S("userId")))));
            Map(HttpConfig.PreciseMarket_Mapping, HttpConfig.PreciseTransaction_Set, r => Store("preciseTransactions", r));
            Map(HttpConfig.PreciseMarket_Mapping, HttpConfig.TransactionItem_Get, r => As<PreciseTransationItem>(Lines(State.Where("sales", s => S(s, "clientTransCode") == r.S("id") || S(s, "srvTransCode") == r.S("id")).FirstOrDefault() ?? throw Fail(404, "交易不存在"))));

            Map(HttpConfig.Member_Mapping, HttpConfig.Member_Add, MemberAdd);
            Map(HttpConfig.Member_Mapping, HttpConfig.Member_GetByPage, r => Page<Member>(State.Where("members", m => (S(m, "phone") ?? "").Contains(r.S("phone") ?? "")), r));
            Map(HttpConfig.Member_Mapping, HttpConfig.PromotionalProduct_GetByPage, r => Page<PromotionalProduct>(State.Where("promotionalProducts", p => S(p, "deleteState") != "1" && ((S(p, "comName") ?? "") + S(p, "comCode")).Contains(r.S("keyWord") ?? "")), r));
            Map(HttpConfig.Member_Mapping, HttpConfig.Member_PreExchange, PreExchange);
            Map(HttpConfig.Member_Mapping, HttpConfig.Member_SendVerifyCode, r => SendCode(Batch(r)));
            Map(HttpConfig.Member_Mapping, HttpConfig.Member_Exchange, Exchange);
            Map(HttpConfig.CapData_Mapping, HttpConfig.CapData_Push, CapturePush);
        }

        // ---- sales and payments ----

        /// <summary>The sub-lines of a sale: listSubTransDetail, or the JSON text in subTransDetail.</summary>
        private static IEnumerable<JObject> Lines(JToken sale)
        {
            JToken lines = Get(sale, "listSubTransDetail");
            if ((lines == null || lines.Type != JTokenType.Array) && !string.IsNullOrEmpty(S(sale, "subTransDetail")))
            {
                lines = Parse(S(sale, "subTransDetail"));
            }
            return lines == null ? Enumerable.Empty<JObject>() : lines.OfType<JObject>();
        }

        private static TransDetail Out(JObject sale)
        {
            return sale.ToObject<TransDetail>();
        }

        /// <summary>
        /// Stores a sale (or refund) as sent, under a server code and time; a settled one ("0") moves
        /// the stock of its lines once (out for a sale, back in for a refund, once per combination).
        /// </summary>
        private JObject Sale(JObject data, string transState)
        {
            JObject sale = (JObject)data.DeepClone();
            sale.Remove("authCode");
            JObject old = State.Find("sales", "clientTransCode", S(sale, "clientTransCode"));
            Set(sale, "srvTransCode", S(old, "srvTransCode") ?? "S" + Now14() + new Random().Next(1000, 10000));
            Set(sale, "srvTime", Now14());
            Set(sale, "transState", transState);
            if (!string.IsNullOrEmpty(S(sale, "refundClientTransCode")))
            {
                Set(sale, "refundTransCode", S(State.Find("sales", "clientTransCode", S(sale, "refundClientTransCode")), "srvTransCode") ?? S(sale, "refundTransCode"));
            }
            if (old != null)
            {
                sale["stockMoved"] = old["stockMoved"];
                old.Remove();
            }
            State.Add("sales", sale);
            if (transState == "0")
            {
                MoveStock(sale);
            }
            return sale;
        }

        private void MoveStock(JObject sale)
        {
            string combination = S(sale, "combinationCode");
            if (sale["stockMoved"] != null || !string.IsNullOrEmpty(combination) && State.Where("sales", s => s["stockMoved"] != null && S(s, "combinationCode") == combination).Any())
            {
                return;
            }
            int sign = string.IsNullOrEmpty(S(sale, "refundClientTransCode")) ? -1 : 1;
            foreach (JObject line in Lines(sale))
            {
                ChangeStock(S(sale, "accountId"), S(line, "comCode"), c => D(c, "ComNumber") + sign * D(line, "transNumber"));
            }
            sale["stockMoved"] = true;
        }

        private void ChangeStock(string accountId, string comCode, Func<JObject, double> newNumber)
        {
            JObject commodity = State.Where("commodities", c => S(c, "ComCode") == comCode && S(c, "AccountID") == accountId).FirstOrDefault();
            if (commodity != null)
            {
                Set(commodity, "ComNumber", Math.Round(newNumber(commodity), 4));
                Set(commodity, "LastEditTime", Now14());
            }
        }

        /// <summary>
        /// Cash (no authCode) is paid at once. An auth code is checked against the wallet of the pay
        /// channel: WeChat 18 digits starting 10-15, Alipay 16-24 digits starting 25-30.
        /// </summary>
        private object Pay(Req r, bool combination)
        {
            JObject data = (JObject)r.Body;
            if (combination && string.IsNullOrEmpty(S(data, "combinationCode")))
            {
                Set(data, "combinationCode", "C" + Now14() + new Random().Next(1000, 10000));
            }
            string authCode = S(data, "authCode");
            if (authCode == null)
            {
                return Out(Sale(data, "0"));
            }
            string wallet = PayCode(S(data, "payChannel"));
            // An auth code is accepted here only because its digits match the wallet's pattern,
            // and no wallet service is asked. A real WeChat Pay or Alipay payment gets its result
            // from the wallet service, so a well-formed code the wallet would refuse still counts
            // as paid in this stub.
            bool wellFormed = wallet != "Alipay" && Regex.IsMatch(authCode, "^1[0-5][0-9]{16}$") || wallet != "wx" && Regex.IsMatch(authCode, "^(2[5-9]|30)[0-9]{14,22}$");
            double confirmAbove = Get(State.Settings, "confirmAbove") == null ? double.MaxValue : D(State.Settings, "confirmAbove");
            // With no confirmAbove in the settings the threshold is double.MaxValue, so every
            // well-formed code settles at once as "0". The pending "2" path, which a real wallet
            // returns while the customer confirms, is then never taken.
            string state = !wellFormed ? "1" : D(data, "transTotal") >= confirmAbove ? "2" : "0";
            // The customer pay id is made here from the current time and the code's last four
            // digits, where a real wallet issues its own transaction id.
            Set(data, "customerPayId", wellFormed ? "P" + Now14() + authCode.Substring(authCode.Length - 4) : "");
            return new Answer { Result = Out(Sale(data, state)), Message = state == "0" ? "支付成功" : state == "2" ? "等待用户输入密码" : "付款码无效" };
        }

        /// <summary>The state of a payment by server or client code; a pending one is settled now.</summary>
        private object PayQuery(Req r)
        {
            JObject sale = State.Where("sales", s => !string.IsNullOrEmpty(r.S("srvTransCode")) && S(s, "srvTransCode") == r.S("srvTransCode")
                || !string.IsNullOrEmpty(r.S("clientTransCode")) && S(s, "clientTransCode") == r.S("clientTransCode")).FirstOrDefault();
            if (sale == null)
            {
                throw Fail(404, "交易不存在");
            }
            if (S(sale, "transState") == "2")
            {
                Set(sale, "transState", "0");
                Set(sale, "srvTime", Now14());
                MoveStock(sale);
            }
            return Out(sale);
        }

        /// <summary>A QR code for the customer to scan; the sale stays pending until queried.</summary>
        private object ScanPrePay(Req r)
        {
            if (D(r.Body, "transTotal") <= 0)
            {
                throw Fail(400, "交易金额必须大于0");
            }
            JObject sale = Sale((JObject)r.Body, "2");
            // The QR link points back at this server's own BaseUrl and server code, not at a code
            // issued by a wallet service as a real pre-pay would give.
            return new { codeUrl = BaseUrl + "/qr/" + S(sale, "srvTransCode"), srvTransCode = S(sale, "srvTransCode"), clientTransCode = S(sale, "clientTransCode") };
        }

        /// <summary>The original sale after a refund: its fields (isRefund, line refund numbers) are replaced.</summary>
        private object TransUpdate(Req r)
        {
            JObject old = State.Find("sales", "clientTransCode", r.S("clientTransCode"));
            if (old == null)
            {
                return Out(Sale((JObject)r.Body, r.S("transState")));
            }
            JObject changes = (JObject)r.Body.DeepClone();
            changes.Remove("srvTransCode");
            changes.Remove("transState");
            Merge(old, changes);
            return Out(old);
        }

        /// <summary>
        /// Keeps a capture of the other cash program's sale and answers with price messages for the
        /// codes captured with it, or else for the catalogue codes found in the captured receipt text.
        /// </summary>
        private object CapturePush(Req r)
        {
            JObject push = (JObject)Store("capturePushes", r);
            List<string> codes = (Get(push, "listComCodeCap") ?? new JArray()).OfType<JObject>().Select(c => S(c, "CapComCode")).ToList();
            string receipt = S(Get(push, "printInfoCap"), "CapPrtInfo") ?? "";
            return PriceMessages(codes.Count > 0 ? codes : Mine("commodities", r).Select(c => S(c, "ComCode")).Where(receipt.Contains));
        }

        /// <summary>After-sale messages: each line's price against the standard catalogue's.</summary>
        private object PriceMessages(IEnumerable<string> comCodes)
        {
            List<ClientMessageGroup> groups = new List<ClientMessageGroup>();
            foreach (string code in comCodes ?? Enumerable.Empty<string>())
            {
                JObject own = State.Find("commodities", "ComCode", code);
                JObject standard = Standard(code);
                if (own == null || standard == null)
                {
                    continue;
                }
                double diff = Math.Round(D(own, "ComPrice") - D(standard, "ComPrice"), 2);
                groups.Add(new ClientMessageGroup
                {
                    clientMessageGroupName = Text(S(own, "ComName"), "Black"),
                    clientMessageGroupContent = Text("售价" + D(own, "ComPrice").ToString("f2") + "元", "Blue"),
                    clientMessageGroupCompare = Text(diff == 0 ? "与市场价持平" : (diff < 0 ? "低于" : "高于") + "市场价" + Math.Abs(diff).ToString("f2") + "元", diff <= 0 ? "Green" : "Red")
                });
            }
            return groups;
        }

        private static ClientDisplayFormat Text(string content, string color)
        {
            return new ClientDisplayFormat { content = content, fontFamilyName = "微软雅黑", fontEmSize = 12, fontStyle = "Regular", foreColor = color };
        }

        // ---- catalogue and stock documents ----

        private JObject Standard(string comCode)
        {
            return State.Find("standardCommodities", "ComCode", comCode);
        }

        private object CommodityAdd(Req r)
        {
            JObject commodity = (JObject)r.Body;
            if (string.IsNullOrEmpty(S(commodity, "ComCode")) || Mine("commodities", r).Any(c => S(c, "ComCode") == S(commodity, "ComCode")))
            {
                throw Fail(409, "商品编码为空或已存在");
            }
            Set(commodity, "AccountID", r.Account);
            Set(commodity, "CreateTime", Now14());
            Set(commodity, "LastEditTime", Now14());
            return State.Add("commodities", commodity).ToObject<Shop_ComInfo>();
        }

        /// <summary>Applies the action to each sent commodity and its stored row (CommodityList).</summary>
        private object EachCommodity(Req r, Action<Tuple<JObject, JObject>> action)
        {
            List<JObject> sent = (Get(r.Body, "listCommodity") ?? new JArray()).OfType<JObject>().ToList();
            List<JObject> stored = sent.Select(c => Mine("commodities", r).FirstOrDefault(s => S(s, "ComCode") == S(c, "ComCode"))).ToList();
            if (stored.Contains(null))
            {
                throw Fail(404, "商品不存在");
            }
            for (int i = 0; i < sent.Count; i++)
            {
                action(Tuple.Create(stored[i], sent[i]));
            }
            return sent.Count;
        }

        /// <summary>A barcode from the standard catalogue, taken into the shop's catalogue with no stock.</summary>
        private object FromStandard(Req r)
        {
            string code = r.S("comCode");
            JObject own = Mine("commodities", r).FirstOrDefault(c => S(c, "ComCode") == code);
            if (own == null)
            {
                JObject standard = Standard(code) ?? throw Fail(404, "标准库中没有该商品");
                own = (JObject)standard.DeepClone();
                Set(own, "AccountID", r.Account);
                Set(own, "ShopID", r.Account);
                Set(own, "ComNumber", 0);
                Set(own, "CreateTime", Now14());
                State.Add("commodities", own);
            }
            return own.ToObject<Shop_ComInfo>();
        }

        /// <summary>Stores a stock document under a new id and sets each line's stock as the rule says.</summary>
        private object Document(Req r, string name, string linesField, Func<JObject, JObject, double> newNumber)
        {
            JObject doc = (JObject)r.Body;
            Set(doc, "id", NewId());
            foreach (JObject line in (Get(doc, linesField) ?? new JArray()).OfType<JObject>())
            {
                ChangeStock(r.Account, S(line, "comCode"), c => newNumber(c, line));
            }
            return S(State.Add(name, doc), "id");
        }

        /// <summary>Splits big packs into small ones by the account's rule: one big pack per line (the client sends bigComCode, smallComCode).</summary>
        private object CommoditySplit(Req r)
        {
            foreach (JObject line in (r.Body as JArray ?? new JArray()).OfType<JObject>())
            {
                JObject rule = Mine("assembleSplitRules", r).FirstOrDefault(x => S(x, "bigComCode") == S(line, "bigComCode") && S(x, "smallComCode") == S(line, "smallComCode"))
                    ?? throw Fail(404, "没有该拆分规则");
                ChangeStock(r.Account, S(line, "bigComCode"), c => D(c, "ComNumber") - 1);
                ChangeStock(r.Account, S(line, "smallComCode"), c => D(c, "ComNumber") + D(rule, "number"));
                State.Add("commoditySplits", line);
            }
            return null;
        }

        /// <summary>The account's most used goods of a category, by frequency (CommonComInfo).</summary>
        private object CommonGoods(Req r)
        {
            IEnumerable<JObject> goods = Mine("commodities", r).Where(c => S(c, "CID") == r.S("cid")).OrderByDescending(c => D(c, "frequency"));
            return Page<CommonComInfo>(goods.Select(c => new JObject { ["id"] = S(c, "ComCode"), ["accountID"] = r.Account, ["cid"] = S(c, "CID"), ["comCode"] = S(c, "ComCode"), ["comName"] = S(c, "ComName"), ["frequency"] = D(c, "frequency") }), r);
        }

        private static PageBean Page<T>(IEnumerable<JObject> rows, Req r)
        {
            List<JObject> all = rows.ToList();
            int size = (int)D(r.Body, "numPerPage") > 0 ? (int)D(r.Body, "numPerPage") : 10;
            int page = Math.Max(1, (int)D(r.Body, "pageNum"));
            return new PageBean { currentPage = page, totalCount = all.Count, pageCount = (all.Count + size - 1) / size, recordList = As<T>(all.Skip((page - 1) * size).Take(size)) };
        }

        // ---- tobacco delivery orders ----

        private JObject Order(Req r)
        {
            return State.Find("tobaccoOrders", "orderNo", r.S("orderNo")) ?? throw Fail(404, "订单不存在");
        }

        /// <summary>status = stockConfirmStatus ("1" in stock, "0" not), operateState "1" = stocked another way; dates are yyyy-MM-dd.</summary>
        private object TobaccoOrders(Req r)
        {
            string from = Day(r.S("startTime")), to = Day(r.S("endTime"));
            return Page<ObdatroOrderInfo>(Mine("tobaccoOrders", r).Where(o =>
                (string.IsNullOrEmpty(r.S("status")) || S(o, "stockConfirmStatus") == r.S("status"))
                && (string.IsNullOrEmpty(r.S("operateState")) || S(o, "operateState") == r.S("operateState"))
                && (from == "" || string.CompareOrdinal(Day(S(o, "orderDate")), from) >= 0)
                && (to == "" || string.CompareOrdinal(Day(S(o, "orderDate")), to) <= 0))
                .OrderByDescending(o => S(o, "orderDate")), r);
        }

        private static string Day(string time)
        {
            return (time ?? "").Length > 10 ? time.Substring(0, 10) : time ?? "";
        }

        /// <summary>Takes an order's products into stock (or back out, when cancelled) by their carton barcode; both clear the "stocked another way" mark.</summary>
        private object StockIn(JObject order, bool confirm)
        {
            if ((S(order, "stockConfirmStatus") == "1") != confirm)
            {
                foreach (JObject product in order["productList"].OfType<JObject>())
                {
                    ChangeStock(S(order, "accountId"), S(product, "barcodeLoaf"), c => D(c, "ComNumber") + (confirm ? 1 : -1) * D(product, "quantity"));
                }
            }
            order["stockConfirmStatus"] = confirm ? "1" : "0";
            order["stockConfirmStatusExplain"] = confirm ? "已入库" : "未入库";
            order["operateState"] = "0";
            return null;
        }

        // ---- members and points ----

        private object MemberAdd(Req r)
        {
            JObject member = (JObject)r.Body;
            if (!Regex.IsMatch(S(member, "phone") ?? "", "^1[0-9]{10}$") || State.Find("members", "phone", S(member, "phone")) != null)
            {
                throw Fail(409, "手机号无效或已注册");
            }
            Set(member, "id", NewId());
            Set(member, "createTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Set(member, "memberIntegrations", new JArray());
            Set(member, "genderExplain", S(member, "gender") == "2" ? "女" : "男");
            return State.Add("members", member).ToObject<Member>();
        }

        /// <summary>The points of a member at this account (an integration entry is made if there is none).</summary>
        private static JObject Points(JObject member, string accountId)
        {
            JArray list = Get(member, "memberIntegrations") as JArray;
            if (list == null)
            {
                Set(member, "memberIntegrations", new JArray());
                list = (JArray)Get(member, "memberIntegrations");
            }
            JObject points = list.OfType<JObject>().FirstOrDefault(i => S(i, "integrationSubject") == accountId);
            if (points == null)
            {
                list.Add(points = new JObject { ["integrationSubject"] = accountId, ["integration"] = 0 });
            }
            return points;
        }

        /// <summary>Checks stock and points for the chosen gifts, and sends the member a verification code.</summary>
        private object PreExchange(Req r)
        {
            JObject member = State.Find("members", "phone", r.S("phone")) ?? throw Fail(404, "会员不存在");
            List<JObject> items = (Get(r.Body, "listExChangePromotionalProduct") ?? new JArray()).OfType<JObject>().ToList();
            double cost = 0;
            foreach (JObject item in items)
            {
                JObject product = State.Find("promotionalProducts", "id", S(item, "id")) ?? throw Fail(404, "兑换品不存在");
                if (D(product, "comStock") < D(item, "exchangeNum"))
                {
                    throw Fail(409, S(product, "comName") + "库存不足");
                }
                cost += D(product, "exchangeCost") * D(item, "exchangeNum");
            }
            if (items.Count == 0 || cost > D(Points(member, r.Account), "integration"))
            {
                throw Fail(409, "兑换所需积分超过会员积分");
            }
            JObject batch = State.Add("exchanges", new JObject { ["batchId"] = NewId(), ["phone"] = r.S("phone"), ["accountId"] = r.Account, ["cost"] = cost, ["list"] = new JArray(items), ["state"] = "0" });
            SendCode(batch);
            return S(batch, "batchId");
        }

        private JObject Batch(Req r)
        {
            JObject batch = State.Find("exchanges", "batchId", r.S("batchId"));
            if (batch == null || S(batch, "phone") != r.S("phone") || S(batch, "state") != "0")
            {
                throw Fail(404, "兑换批次不存在或已完成");
            }
            return batch;
        }

        /// <summary>The SMS service is not rebuilt: the text is kept in the "sms" collection.</summary>
        private object SendCode(JObject batch)
        {
            batch["verifyCode"] = new Random().Next(100000, 1000000).ToString();
            State.Add("sms", new JObject { ["phone"] = S(batch, "phone"), ["text"] = "您的积分兑换验证码为" + S(batch, "verifyCode"), ["time"] = Now14() });
            return null;
        }

        private object Exchange(Req r)
        {
            JObject batch = Batch(r);
            if (S(batch, "verifyCode") != r.S("verifyCode"))
            {
                throw Fail(403, "验证码错误");
            }
            JObject points = Points(State.Find("members", "phone", S(batch, "phone")), S(batch, "accountId"));
            points["integration"] = D(points, "integration") - D(batch, "cost");
            foreach (JObject item in batch["list"].OfType<JObject>())
            {
                JObject product = State.Find("promotionalProducts", "id", S(item, "id"));
                Set(product, "comStock", D(product, "comStock") - D(item, "exchangeNum"));
            }
            batch["state"] = "1";
            return null;
        }
    }
}
