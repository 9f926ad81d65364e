/*
 * 库存单据窗体：报损、进货、退货、商品盘点、卷烟盘点、商品拆分、卷烟订单入库、卷烟商品修改与卷烟数据同步，
 * 经窗体自己的处理方法、本程序的管理类和进程内的云端替身（CloudServer），改变云端与本地库存。
 * 单据提交时弹出的模态框（备注、确认、提示）由测试线程上的计时器在模态消息循环里作答。
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;
using DataDAL.Utilities;
using Newtonsoft.Json.Linq;
using WindowsFormsUI2.CommodityForm.CommodityAssembleSplit;
using WindowsFormsUI2.CommodityForm.CommodityBreak;
using WindowsFormsUI2.CommodityForm.CommodityCheck;
using WindowsFormsUI2.CommodityForm.LogisticsPurchase;
using WindowsFormsUI2.CommodityForm.LogisticsReturn;
using WindowsFormsUI2.CommodityForm.TobaccoLogistics;
using WindowsFormsUI2.ProductForm;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every test class in the "CloudServer" collection runs one after another under xUnit, never
    /// in parallel, which these tests need because they share GlobalVar.Instance and the local
    /// databases.
    /// </summary>
    [Collection("CloudServer")]
    public class StockFormsTests : IDisposable
    {
        /// <summary>
        /// The asserts treat Carton and Pack as the big and small unit of one split rule, Carton2
        /// as a second carton in the tobacco order, and Water as goods that have no rule.
        /// </summary>
        private const string Water = "6920000000017", Carton = "6901000000011", Pack = "6901000000012", Carton2 = "6901000000021";
        /// <summary>
        /// xUnit builds a new instance for every test, so every test gets a freshly seeded server;
        /// Dispose stops it.
        /// </summary>
        private readonly CloudServer.Server server = CloudServer.Server.Start(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));

        /// <summary>
        /// Runs before every test: creates the local databases, logs in remotely (err becomes the
        /// assert message), sets the globals that the forms and managers read, and then pulls the
        /// split rules and commodity info, so local stock starts equal to cloud stock.
        /// </summary>
        public StockFormsTests()
        {
            DatabaseInit.CreateDatabases();
            string err, account, shop;
            Assert.True(new ClientBLLBaseOp().UserRemoteLogin("admin", "123456", "", out err, out account, out shop), err);
            GlobalVar.Instance.accountid = "A10001";
            GlobalVar.Instance.shopid = "A10001";
            GlobalVar.Instance.userloginname = "admin";
            // 本地商品与拆分规则取自云端，与云端库存一致
            List<AssembleSplitRule> rules;
            Assert.True(CommodityManager.getAssembleSplitRule("A10001", out rules));
            Assert.True(LocalDataSyncUtilities.SyncComInfoTypeInfo("A10001", "A10001", "admin", "3"));
        }

        public void Dispose()
        {
            server.Stop();
        }

        /// <summary>
        /// The lock on server.State keeps this read from overlapping the server's own changes while
        /// it answers the forms' requests.
        /// </summary>
        private double Cloud(string comCode)
        {
            lock (server.State)
            {
                return CloudServer.State.D(server.State.Find("commodities", "ComCode", comCode), "ComNumber");
            }
        }

        /// <summary>
        /// Returns a deep copy, so the asserts made after the lock is released read a snapshot
        /// rather than the live row.
        /// </summary>
        private JObject LastCloud(string rows)
        {
            lock (server.State)
            {
                return (JObject)server.State.Rows(rows).Last().DeepClone();
            }
        }

        private static Shop_ComInfo Local(string comCode)
        {
            return CommodityManager.GetProductInfoByID(comCode);
        }

        /// <summary>库存刷新线程在后台改本地库，等它写到期望的数</summary>
        private static double WaitLocal(string comCode, double expected)
        {
            // Polls at most 50 times, 100 ms apart (about 5 seconds), using exact double equality,
            // then returns whatever is stored, so a value that never arrives fails the caller's
            // assert and shows the actual number.
            for (int i = 0; i < 50 && Local(comCode).ComNumber != expected; i++)
            {
                Thread.Sleep(100);
            }
            return Local(comCode).ComNumber;
        }

        /// <summary>
        /// Finds public or private instance methods by name. With no args it passes each
        /// parameter's default value, as in Call(form, "dataGridView1Show"); given args, such as
        /// (null, EventArgs.Empty) for event handlers, are passed through unchanged.
        /// </summary>
        private static object Call(object form, string method, params object[] args)
        {
            MethodInfo info = form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return info.Invoke(form, args.Length == 0 ? info.GetParameters().Select(p => p.DefaultValue).ToArray() : args);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; if no control has the name, indexing [0] throws, so
            // the test fails at this point.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// 运行 run；其间每个弹出的模态框（except 类型的除外）：有备注框的填 remark 后按 remarkButton，其它的按确定（没有确定键的关闭）；
        /// 提示框的文字记入 shown
        /// </summary>
        private static void Answering(string remark, string remarkButton, Action run, Type except = null, List<string> shown = null)
        {
            // busy stops a tick from acting while an earlier tick is still pressing a button,
            // because that press can run its own modal loop, which keeps delivering ticks.
            bool busy = false;
            // A WinForms timer ticks on this thread's message loop. Because run() opens modal
            // dialogs on this same thread, the ticks arrive inside their modal loops, which is
            // what lets the dialogs be answered. The using block stops the timer once run returns.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last visible modal form is the innermost dialog; except lets a caller
                    // skip a form it opened modally itself.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.GetType() != except);
                    if (busy || dialog == null)
                    {
                        return;
                    }
                    busy = true;
                    // Records the private field "message" when the dialog has one; for other
                    // dialogs null is added.
                    shown?.Add(dialog.GetType().GetField("message", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) as string);
                    string button = "BT_Confirm_Click";
                    // A dialog with TB_Remark gets the remark and the remarkButton, so passing
                    // BT_Cancel_Click lets a test cancel at the remark step.
                    if (dialog.Controls.Find("TB_Remark", true).Length > 0)
                    {
                        Find<TextBox>(dialog, "TB_Remark").Text = remark;
                        button = remarkButton;
                    }
                    // A dialog without the chosen handler is closed instead, which ends its modal
                    // loop as well.
                    if (dialog.GetType().GetMethod(button, BindingFlags.Instance | BindingFlags.NonPublic) != null)
                    {
                        Call(dialog, button, null, EventArgs.Empty);
                    }
                    else
                    {
                        dialog.Close();
                    }
                    busy = false;
                };
                // The timer is started before run, so the first dialog is answered within about 50
                // ms of appearing.
                timer.Start();
                run();
            }
        }

        private static void ChooseSupplier(FindSupplier_Form find, int row)
        {
            // The finder must be shown so its grid holds rows; the double-click hands the chosen
            // supplier to the owner form and the finder disposes itself. The asserts expect row 0
            // to be SUP01 and row 1 to be SUP02.
            find.Show();
            DataGridView grid = Find<DataGridView>(find, "dataGridView1");
            grid.CurrentCell = grid.Rows[row].Cells["supplierName"];
            Call(find, "dataGridView1_MouseDoubleClick", null, null);
            Assert.True(find.IsDisposed);
        }

        [Fact]
        public void WriteOff_TypedQuantity_CommittedWithItsRemark_LowersTheCloudAndTheLocalStock()
        {
            double before = Cloud(Water);
            using (CommodityBreak_Form form = new CommodityBreak_Form())
            {
                form.Show();
                form.AddList_CommodityBreakShow(Local(Water));
                // Rebuilds the grid from the list that was just added to, so that row 0 exists to
                // type into.
                Call(form, "dataGridView1Show");
                MainFormTests.TypeIntoCell(form, Find<DataGridView>(form, "dataGridView1"), "dataGridView1_CellClick", 0, "breakNum", "3");
                // The remark dialog gets "过期处理" and is confirmed; the form closes itself after a
                // successful commit, which the next assert checks.
                Answering("过期处理", "BT_Confirm_Click", () => Call(form, "BT_Commit_Click", null, EventArgs.Empty));
                Assert.True(form.IsDisposed);
            }
            Assert.Equal(before - 3, Cloud(Water));
            Assert.Equal("过期处理", (string)LastCloud("commodityBreaks")["remark"]);
            // The local stock is changed by a background refresh thread, so it is polled instead
            // of read once.
            Assert.Equal(before - 3, WaitLocal(Water, before - 3));
        }

        [Fact]
        public void WriteOff_RemarkCancelled_SendsNothingAndStaysOpen_EvenAfterAnEarlierConfirm()
        {
            double before = Cloud(Water);
            using (CommodityBreak_Form form = new CommodityBreak_Form())
            {
                form.Show();
                form.AddList_CommodityBreakShow(Local(Water));
                // Set to true first, to show that cancelling the remark dialog resets it to false
                // even after an earlier confirm.
                form.ifcommit = true;
                Answering("不提交", "BT_Cancel_Click", () => Call(form, "BT_Commit_Click", null, EventArgs.Empty));
                Assert.False(form.ifcommit);
                Assert.False(form.IsDisposed);
            }
            // Nothing reached the cloud, so the stock is unchanged.
            Assert.Equal(before, Cloud(Water));
        }

        [Fact]
        public void Receipt_TypedQuantityAndPrice_WithTheChosenSupplier_RaisesTheCloudAndTheLocalStock()
        {
            double before = Cloud(Water);
            using (LogisticsPurchase_Form form = new LogisticsPurchase_Form())
            {
                form.Show();
                form.AddList_LogisticsPurchaseShow(Local(Water));
                Call(form, "dataGridView1Show");
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                MainFormTests.TypeIntoCell(form, grid, "dataGridView1_CellClick", 0, "purchaseNum", "4");
                MainFormTests.TypeIntoCell(form, grid, "dataGridView1_CellClick", 0, "purchaseCost", "1.80");
                // purchaseCostTotal is quantity times cost: 4 × 1.80 = 7.2, compared to 2 decimal
                // places.
                Assert.Equal(7.2, (double)grid.Rows[0].Cells["purchaseCostTotal"].Value, 2);
                // Row 1 of the supplier list; the assert further down expects its id SUP02 on the
                // receipt line.
                ChooseSupplier(new FindSupplier_Form(form), 1);
                Answering("六月进货", "BT_Confirm_Click", () => Call(form, "BT_Commit_Click", null, EventArgs.Empty));
            }
            JObject receipt = LastCloud("logisticsPurchases");
            Assert.Equal("六月进货", (string)receipt["remark"]);
            Assert.Equal("SUP02", (string)receipt["listSubLogisticsPurchase"][0]["supplierId"]);
            Assert.Equal(1.8, (double)receipt["listSubLogisticsPurchase"][0]["purchaseCost"]);
            Assert.Equal(before + 4, Cloud(Water));
            Assert.Equal(before + 4, WaitLocal(Water, before + 4));
        }

        [Fact]
        public void Return_TypedQuantity_WithTheChosenSupplier_LowersTheCloudAndTheLocalStock()
        {
            double before = Cloud(Water);
            using (LogisticsReturn_Form form = new LogisticsReturn_Form())
            {
                form.Show();
                form.AddList_LogisticsReturnShow(Local(Water));
                Call(form, "dataGridView1Show");
                MainFormTests.TypeIntoCell(form, Find<DataGridView>(form, "dataGridView1"), "dataGridView1_CellClick", 0, "returnNum", "2");
                ChooseSupplier(new FindSupplier_Form(form), 0);
                Answering("包装破损", "BT_Confirm_Click", () => Call(form, "BT_Commit_Click", null, EventArgs.Empty));
            }
            JObject goodsReturn = LastCloud("logisticsReturns");
            Assert.Equal("包装破损", (string)goodsReturn["remark"]);
            Assert.Equal("SUP01", (string)goodsReturn["listSubLogisticsReturn"][0]["supplierId"]);
            Assert.Equal(before - 2, Cloud(Water));
            Assert.Equal(before - 2, WaitLocal(Water, before - 2));
        }

        [Fact]
        public void Count_TheCountedNumberBecomesTheCloudAndTheLocalStock()
        {
            double before = Cloud(Water);
            using (CommodityCheck_Form form = new CommodityCheck_Form())
            {
                form.Show();
                Find<TextBox>(form, "TB_FindCom").Text = Water;
                // Entering the code in TB_FindCom with Enter adds that goods as the only row.
                Call(form, "TB_FindCom_KeyDown", null, new KeyEventArgs(Keys.Enter));
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                Assert.Equal(1, grid.RowCount);
                grid.EndEdit();
                // The difference is new minus old stock: with an old stock of 20, typing 7 gives
                // -13.
                grid.Rows[0].Cells["newStockNum"].Value = 7d;
                Assert.Equal(7 - before, (double)grid.Rows[0].Cells["differentStockNum"].Value);
                Find<TextBox>(form, "TB_Remark").Text = "月末盘点";
                // This form reads its remark from its own TB_Remark, so the dialogs here are only
                // confirmed, with no remark typed.
                Answering(null, null, () => Call(form, "BT_Commit_Click", null, EventArgs.Empty));
            }
            JObject count = LastCloud("commodityChecks");
            Assert.Equal("月末盘点", (string)count["remark"]);
            Assert.Equal(7, Cloud(Water));
            Assert.Equal(7, WaitLocal(Water, 7));
        }

        [Fact]
        public void TobaccoCount_TypedCount_CommittedWithItsRemark_SetsCartonAndPacksByTheSplitRule()
        {
            using (TobaccoCommodityCheck_Form form = new TobaccoCommodityCheck_Form())
            {
                form.Show();
                form.AddList_SubCommodityCheck(Local(Carton));
                // Passed explicitly as -1 rather than taking the method's default.
                Call(form, "dataGridView1Show", -1);
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                double old = (double)grid.Rows[0].Cells["oldComprehensiveStockNum"].Value;
                // 负数按 0 计
                MainFormTests.TypeIntoCell(form, grid, "dataGridView1_CellClick", 0, "newComprehensiveStockNum", "-3");
                // Typing -3 is stored as 0.
                Assert.Equal(0, (double)grid.Rows[0].Cells["newComprehensiveStockNum"].Value);
                MainFormTests.TypeIntoCell(form, grid, "dataGridView1_CellClick", 0, "newComprehensiveStockNum", "12.5");
                // 12.5 cartons are compared with the old stock to 4 decimal places.
                Assert.Equal(12.5 - old, (double)grid.Rows[0].Cells["differentStockNum"].Value, 4);
                Answering("卷烟盘点", "BT_Confirm_Click", () => Call(form, "BT_Commit_Click", null, EventArgs.Empty));
            }
            Assert.Equal("卷烟盘点", (string)LastCloud("commodityChecks")["remark"]);
            // The asserts expect 12.5 cartons to be saved as 12 cartons plus 5 packs, meaning the
            // rule splits one carton into 10 packs.
            Assert.Equal(12, Cloud(Carton));
            Assert.Equal(5, Cloud(Pack));
            Assert.Equal(5, WaitLocal(Pack, 5));
            // The local carton count is read once, because waiting for the pack count has already
            // given the refresh time to run.
            Assert.Equal(12, Local(Carton).ComNumber);
        }

        [Fact]
        public void Split_EachLineTurnsOneCartonIntoTheRulesNumberOfPacks_AndGoodsWithoutARuleAreRefused()
        {
            double cartons = Cloud(Carton), packs = Cloud(Pack);
            using (CommoditySplit_Form form = new CommoditySplit_Form())
            {
                form.Show();
                // Water has no rule and Pack is the small unit, so both are refused; only Carton
                // can be split.
                Assert.False(form.AddList_CommoditySplitShow(Local(Water)));
                Assert.False(form.AddList_CommoditySplitShow(Local(Pack)));
                Assert.True(form.AddList_CommoditySplitShow(Local(Carton)));
                Find<TextBox>(form, "TB_FindCom").Text = Carton;
                Call(form, "TB_FindCom_KeyDown", null, new KeyEventArgs(Keys.Enter));
                // Scanning Carton again adds a second line rather than raising the first, giving 2
                // rows.
                Assert.Equal(2, Find<DataGridView>(form, "dataGridView1").RowCount);
                Answering(null, null, () => Call(form, "BT_Commit_Click", null, EventArgs.Empty));
            }
            Assert.Equal(cartons - 2, Cloud(Carton));
            // Two lines of one carton each at 10 packs per carton: 2 cartons fewer and 20 packs
            // more.
            Assert.Equal(packs + 20, Cloud(Pack));
            Assert.Equal(packs + 20, WaitLocal(Pack, packs + 20));
            Assert.Equal(cartons - 2, Local(Carton).ComNumber);
        }

        [Fact]
        public void TobaccoOrder_StockInAddsItsCartons_CancelTakesThemBack_OtherWayOnlyMarksTheOrder()
        {
            const string orderNo = "TO20240601001";
            double cartons = Cloud(Carton), cartons2 = Cloud(Carton2);
            ObdatroOrderInfoShow order;
            Assert.True(TobaccoLogisticsManager.getTobaccoLogisticsOrderInfo(orderNo, out order));
            using (TobaccoLogisticsInfo_Form form = new TobaccoLogisticsInfo_Form(order))
            {
                form.Show();
                Assert.Contains(orderNo, Find<Label>(form, "LB_OrderInfo").Text);
                // The order holds two lines, Carton and Carton2.
                Assert.Equal(2, Find<DataGridView>(form, "dataGridView1").RowCount);

                // Stocking in adds the order's quantities: 5 cartons of Carton and 2 of Carton2.
                Answering(null, null, () => Call(form, "BT_StockIn_Click", null, EventArgs.Empty));
                Assert.Equal(cartons + 5, Cloud(Carton));
                Assert.Equal(cartons2 + 2, Cloud(Carton2));
                Assert.Equal(cartons + 5, WaitLocal(Carton, cartons + 5));
                Assert.Contains("已入库", Find<Label>(form, "LB_OrderInfo").Text);
                Assert.True(Find<Button>(form, "BT_CancelStockIn").Visible);

                // Cancelling the stock-in takes Carton back to its starting stock.
                Answering(null, null, () => Call(form, "BT_CancelStockIn_Click", null, EventArgs.Empty));
                Assert.Equal(cartons, Cloud(Carton));
                Assert.Equal(cartons, WaitLocal(Carton, cartons));

                // The other way of stocking in only changes the order's state text; the final
                // assert shows Carton's stock stays at its starting value.
                Answering(null, null, () => Call(form, "BT_OtherStockIn_Click", null, EventArgs.Empty));
                Assert.Contains("其他方式入库", Find<Label>(form, "LB_OrderInfo").Text);
            }
            PageBean page;
            // The order list fetched with these arguments still holds the order number.
            Assert.True(TobaccoLogisticsManager.getTobaccoLogisticsOrderList("A10001", 1, 10, "3", "", "", out page));
            Assert.Contains(orderNo, page.recordList.ToString());
            Assert.Equal(cartons, Cloud(Carton));
        }

        [Fact]
        public void TobaccoProductEdit_ChangesCartonAndPackPricesOnTheCloudAndLocally()
        {
            // Finds the row whose big code is Carton; its small code must be Pack for the edit to
            // cover both prices.
            TobaccoProductShow row = CommodityManager.getTobaccoProductShowForPageV2(Carton, "", 0, 20).Single(r => r.bigComCode == Carton);
            Assert.Equal(Pack, row.smallComCode);
            using (UpdateTobaccoProduct_Form form = new UpdateTobaccoProduct_Form(row))
            {
                form.Show();
                Find<TextBox>(form, "TB_BigPrice").Text = "260";
                Find<TextBox>(form, "TB_SmallPrice").Text = "27.5";
                // On success the form disposes itself, and both prices are saved to the cloud and
                // locally.
                Call(form, "BT_UpdateCom_Click", null, EventArgs.Empty);
                Assert.True(form.IsDisposed);
            }
            lock (server.State)
            {
                Assert.Equal(260, CloudServer.State.D(server.State.Find("commodities", "ComCode", Carton), "ComPrice"));
                Assert.Equal(27.5, CloudServer.State.D(server.State.Find("commodities", "ComCode", Pack), "ComPrice"));
            }
            Assert.Equal(260, Local(Carton).ComPrice);
            Assert.Equal(27.5, Local(Pack).ComPrice);
        }

        [Fact]
        public void ProductManagement_SearchAndABatchEditOfThePrice_ReachTheCloudAndTheLocalData()
        {
            using (GetProduct_Form form = new GetProduct_Form("A10001", "admin", "A10001"))
            {
                form.Show();
                Find<TextBox>(form, "TB_FindCom").Text = Water;
                Call(form, "BT_FindCom_Click", null, EventArgs.Empty);
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                Assert.Equal(Water, grid.Rows[0].Cells["ComCode"].Value);
                // The price is typed with no click handler (null) before the batch update saves
                // the changed rows.
                MainFormTests.TypeIntoCell(form, grid, null, 0, "ComPrice", "2.5");
                Answering(null, null, () => Call(form, "BT_BatUpdateCom_Click", null, EventArgs.Empty));
            }
            lock (server.State)
            {
                Assert.Equal(2.5, CloudServer.State.D(server.State.Find("commodities", "ComCode", Water), "ComPrice"));
            }
            Assert.Equal(2.5, Local(Water).ComPrice);
        }

        [Fact]
        public void ProductAdd_WithAnEmptyNameIsRefused_AndWithANameReachesTheCloudAndTheLocalData()
        {
            const string code = "6930000000026";
            List<string> shown = new List<string>();
            using (AddProduct_Form form = new AddProduct_Form("A10001", "admin", "A10001"))
            {
                form.Show();
                Find<TextBox>(form, "TB_ComCode").Text = code;
                Find<TextBox>(form, "TB_ComCost").Text = "1";
                Find<TextBox>(form, "TB_ComPrice").Text = "2";
                Find<TextBox>(form, "TB_ComNumber").Text = "10";
                // Without a name, adding shows one message starting with "商品名称不正确" and saves
                // nothing locally.
                Answering(null, null, () => Call(form, "BT_AddCom_Click", null, EventArgs.Empty), null, shown);
                Assert.StartsWith("商品名称不正确", shown.Single());
                Assert.Null(Local(code));
                Find<TextBox>(form, "TB_ComName").Text = "测试矿泉水";
                // Called without Answering: with a name no modal dialog opens, since one would
                // block here, and the form closes itself.
                Call(form, "BT_AddCom_Click", null, EventArgs.Empty);
                Assert.True(form.IsDisposed);
            }
            lock (server.State)
            {
                Assert.Equal("测试矿泉水", (string)server.State.Find("commodities", "ComCode", code)["ComName"]);
            }
            Assert.Equal("测试矿泉水", Local(code).ComName);
        }

        [Fact]
        public void TobaccoDataSync_TakesTheCloudStockIntoTheLocalTobaccoList()
        {
            lock (server.State)
            {
                // The cloud stock of Carton is set to 33 under the lock, so the sync has a known
                // number to bring down.
                CloudServer.State.Set(server.State.Find("commodities", "ComCode", Carton), "ComNumber", 33);
            }
            using (TobaccoDataSync_Form form = new TobaccoDataSync_Form(false))
            {
                // The sync form is the modal form here, so it is excluded and only its own prompts
                // are answered; ShowDialog returns only once the form closes.
                Answering(null, null, () => form.ShowDialog(), typeof(TobaccoDataSync_Form));
            }
            Assert.Equal(33, Local(Carton).ComNumber);
            // The synced stock must show in the local commodity, in both tobacco page queries, and
            // as the carton's bigStockNum.
            Assert.Contains(CommodityManager.getTobaccoProductShowForPageV2("", "", 0, 50), r => r.bigComCode == Carton && r.bigStockNum == 33);
            Assert.Equal(33, CommodityManager.getTobaccoProductShowForPage(0, 50).Single(r => r.bigComCode == Carton).bigStockNum);
        }
    }
}
