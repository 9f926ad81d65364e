/*
 * 会员详情、会员推荐项目（精准营销）交易、交易复查：窗体的业务方法经本程序的管理类调用进程内的云端替身（CloudServer）。
 * 本地库、GlobalVar 与云端替身进程内共享，所以放进不并行的 "CloudServer" 集合。
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.PreciseMarket;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using DataDAL.Utilities;
using Newtonsoft.Json.Linq;
using WindowsFormsUI2.MemberForm;
using WindowsFormsUI2.PreciseMarketForm;
using WindowsFormsUI2.TranscationForm;
using Xunit;

namespace Tests
{
    [Collection("CloudServer")]
    public class SalesFormsTests : IDisposable
    {
        private readonly CloudServer.Server server = CloudServer.Server.Start(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
        private readonly Member member = new Member { id = "MB01", username = "张伟", phone = "13912345678" };

        public SalesFormsTests()
        {
            DatabaseInit.CreateDatabases();
            string errMessage, accountId, shopName;
            Assert.True(new StaffManager().UserRemoteLogin("admin", "123456", "", out errMessage, out accountId, out shopName), errMessage);
            GlobalVar.Instance.accountid = accountId;
            GlobalVar.Instance.shopid = accountId;
            GlobalVar.Instance.cashclientid = "CC0001";
            GlobalVar.Instance.ifPrint = "1";
            lock (server.State)
            {
                GlobalVar.Instance.List_PayChannelInfo = CloudServer.State.As<PayChannelInfo>(server.State.Rows("payChannels").OfType<JObject>());
            }
        }

        public void Dispose()
        {
            server.Stop();
        }

        private static void Load(Form form)
        {
            form.GetType().GetMethod(form.GetType().Name + "_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static string Text(Form form, string control)
        {
            return form.Controls.Find(control, true)[0].Text;
        }

        [Fact]
        public void MemberDetail_ShowsThisShopsPointsAsTheCloudHasThemNow()
        {
            JObject cloudMember;
            lock (server.State)
            {
                cloudMember = server.State.Find("members", "id", "MB01");
                cloudMember["memberIntegrations"][0]["integration"] = 620;
                ((JArray)cloudMember["memberIntegrations"]).Add(new JObject { ["integrationSubject"] = "A99999", ["integration"] = 7 });
            }
            try
            {
                // The member the main window holds since the sale began: points of then, and of another shop.
                Member held = new Member { id = "MB01", username = "张伟", phone = "13912345678", memberIntegrations = new List<MemberIntegration> { new MemberIntegration { integrationSubject = "A99999", integration = 7 }, new MemberIntegration { integrationSubject = "A10001", integration = 500 } } };
                using (GetMemberDetail_Form form = new GetMemberDetail_Form(held))
                {
                    Load(form);
                    Assert.Equal("620", Text(form, "LB_Points"));
                    Assert.Equal("13912345678", Text(form, "LB_Phone"));
                    Assert.Equal("老张", Text(form, "LB_NickName"));
                }
            }
            finally
            {
                lock (server.State)
                {
                    cloudMember["memberIntegrations"][0]["integration"] = 500;
                    ((JArray)cloudMember["memberIntegrations"]).Last.Remove();
                }
            }
        }

        [Fact]
        public void ProjectSale_InCash_IsSettledMarkedAsPreciseMarketAndRegisteredToTheProject()
        {
            List<ProjectInfo> projects;
            string errMessage;
            Assert.True(PreciseMarketManager.getProjectInfoUserList(GlobalVar.Instance.accountid, member.id, out projects, out errMessage));
            ProjectInfo project = projects.Single(p => p.id == "PRJ01");

            GetProjectInfo_Form form = new GetProjectInfo_Form(member, projects);
            // What ChoicePayMethod_Form leaves on its parent after a cash payment of 100.
            form.totalprice = project.price;
            form.transpaymethod = "0";
            form.paymentamount = 100;
            string message;
            Assert.True(form.ProjectPay(project, out message), message);
            Assert.Equal("交易成功！找零：1.00元", message);

            JObject access;
            lock (server.State)
            {
                access = server.State.Where("preciseTransactions", "projectId", "PRJ01").Last();
            }
            Assert.Equal("MB01", access["userId"].ToString());
            TransDetail local = new ClientBLLBaseOp().GetTransDetailByID(access["transationId"].ToString(), GlobalVar.Instance.accountid);
            Assert.Equal("0", local.transState);
            Assert.Equal(99, local.transTotal);
            Assert.False(string.IsNullOrEmpty(local.srvTransCode));
            Assert.Equal("1", JsonUtil.JsonString2Object<TransDetailOtherInfo>(local.otherInfo).preciseMarket);
            Assert.Equal("13912345678", local.memberPhone);

            // The items the receipt is printed from.
            List<PreciseTransationItem> items;
            Assert.True(PreciseMarketManager.getPreciseTransationItem(local.clientTransCode, out items, out errMessage));
            Assert.Equal("会员新品品鉴", items.Single().comName);
        }

        [Fact]
        public void ProjectSale_WithAnInvalidWalletCode_FailsLocallyAndIsNotRegisteredToTheProject()
        {
            ProjectInfo project = new ProjectInfo { id = "PRJ01", projectName = "会员新品品鉴", price = 99 };
            GetProjectInfo_Form form = new GetProjectInfo_Form(member, new List<ProjectInfo> { project });
            form.totalprice = 99;
            form.transpaymethod = "1";
            form.apppaymentcode = "990000000000000000";
            int registered;
            lock (server.State)
            {
                registered = server.State.Rows("preciseTransactions").Count;
            }

            string message;
            Assert.False(form.ProjectPay(project, out message));

            JObject sale;
            lock (server.State)
            {
                Assert.Equal(registered, server.State.Rows("preciseTransactions").Count);
                sale = server.State.Where("sales", s => s["otherInfo"] != null && s["otherInfo"].ToString().Contains("PRJ01") && s["transState"].ToString() == "1").Last();
            }
            Assert.Equal("1", new ClientBLLBaseOp().GetTransDetailByID(sale["clientTransCode"].ToString(), GlobalVar.Instance.accountid).transState);
        }

        [Fact]
        public void PointsExchange_TypedQuantity_SetsThePointsNeeded()
        {
            using (GetPromotionalProducts_Form form = new GetPromotionalProducts_Form(member))
            {
                form.Show();
                DataGridView products = (DataGridView)form.Controls.Find("dataGridView1", true)[0];
                products.CurrentCell = products.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["id"].Value == "PP02").Cells["comName"];
                form.GetType().GetMethod("dataGridView1_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                DataGridView basket = (DataGridView)form.Controls.Find("dataGridView_Exchange", true)[0];
                MainFormTests.TypeIntoCell(form, basket, "dataGridView_Exchange_CellClick", 0, "exchangeNum", "2");
                Assert.Equal("400", Text(form, "LB_NeedfulPoints"));

                // 查到有积分的会员后，再查一位在本店没有积分的会员：积分归零，不留上一位的
                lock (server.State)
                {
                    server.State.Find("members", "id", "MB02")["memberIntegrations"][0]["integrationSubject"] = "A99999";
                }
                foreach (string phone in new[] { "13912345678", "13787654321" })
                {
                    form.Controls.Find("TB_FindKey", true)[0].Text = phone;
                    form.GetType().GetMethod("BT_FindMember_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.Equal(phone, Text(form, "LB_MemberPhone"));
                    Assert.Equal(phone == "13912345678" ? "500" : "0", Text(form, "LB_MemberPoints"));
                }
            }
        }

        /// <summary>A wallet sale of 600 (above the stand-in's confirmAbove): the cloud answers "pending".</summary>
        private TransDetail PendingWalletSale()
        {
            TransDetail sale = new TransDetail { clientTransCode = PaymentManager.GetClientTransCode(), accountId = GlobalVar.Instance.accountid, clientId = GlobalVar.Instance.cashclientid, transDesc = "零售",
                transTotal = 600, customerPayTotal = 600, payChannel = "1", transPayMeth = "0", createUserName = "admin", clientCreateTime = DateTime.Now.ToString("yyyyMMddHHmmss"), transState = "2", isRefund = "00" };
            new ClientBLLBaseOp().AddTransDetail(sale);
            return sale;
        }

        [Fact]
        public void OrderReview_ListsThePendingSale_AndSettlesItFromTheCloud()
        {
            TransDetail sale = PendingWalletSale();
            TransDetail answer;
            string message;
            Assert.True(PaymentManager.WechatPay(sale, "134567890123456789", out answer, out message));
            Assert.Equal("2", answer.transState);

            using (TransOrderQueryReview_Form form = new TransOrderQueryReview_Form())
            {
                Load(form);
                DataGridView grid = (DataGridView)form.Controls.Find("dataGridView1", true)[0];
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == sale.clientTransCode);

                string result = form.ReviewTrans(new ClientBLLBaseOp().GetTransDetailByID(sale.clientTransCode, sale.accountId));
                Assert.Contains("交易成功", result);
            }
            TransDetail local = new ClientBLLBaseOp().GetTransDetailByID(sale.clientTransCode, sale.accountId);
            Assert.Equal("0", local.transState);
            Assert.Equal(answer.srvTransCode, local.srvTransCode);
        }

        [Fact]
        public void OrderReview_OfASaleTheCloudDoesNotKnow_LeavesItPending()
        {
            TransDetail sale = PendingWalletSale();
            using (TransOrderQueryReview_Form form = new TransOrderQueryReview_Form())
            {
                Assert.StartsWith("查询失败", form.ReviewTrans(sale));
            }
            Assert.Equal("2", new ClientBLLBaseOp().GetTransDetailByID(sale.clientTransCode, sale.accountId).transState);
        }
    }
}
