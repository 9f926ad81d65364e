/*
 * 收银主界面：扫码加入购物车后在“数量”格改数量、在“删除”列删行并重算总额，默认热键 F11 挂单、Alt+S 清空；
 * 二维码支付的轮询在等待时仍处理窗口消息；
 * 交易管理的部分退款：在“需退款数量”格填数量，退款记录的金额是所选商品的小计。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;
using DataDAL.Utilities;
using WindowsFormsUI2.common;
using WindowsFormsUI2.MessageForm;
using WindowsFormsUI2.Threads;
using WindowsFormsUI2.TranscationForm;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in the "CloudServer" collection run one at a time. Each instance starts its own server
    /// from seed.json and stops it in Dispose.
    /// </summary>
    [Collection("CloudServer")]
    public class MainFormTests : IDisposable
    {
        private readonly CloudServer.Server server = CloudServer.Server.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
        private readonly ClientBLLBaseOp op = new ClientBLLBaseOp();

        public MainFormTests()
        {
            // The local databases are rebuilt, then the remote login, the session ids and the data
            // sync follow in that order before each test.
            DatabaseInit.CreateDatabases();
            string err, account, shop;
            // If the login fails, the err out value becomes the assertion message.
            Assert.True(op.UserRemoteLogin("admin", "123456", "", out err, out account, out shop), err);
            GlobalVar.Instance.accountid = "A10001";
            GlobalVar.Instance.shopid = "A10001";
            GlobalVar.Instance.cashclientid = "CC0001";
            GlobalVar.Instance.userloginname = "admin";
            // Syncing the pay channels into local data is what lets the QR test resolve the "wx"
            // channel.
            Assert.True(LocalDataSyncUtilities.SyncPayChannelInfo("A10001", "A10001", "admin", "3"));
            Assert.True(LocalDataSyncUtilities.SyncComInfoTypeInfo("A10001", "A10001", "admin", "3"));
        }

        public void Dispose()
        {
            server.Stop();
        }

        /// <summary>
        /// When a private method has out parameters, Invoke writes their values back into the args
        /// array. The QR test reads args[5] this way.
        /// </summary>
        private static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>扫码：条码填入查找框，回车</summary>
        private static void Scan(object main, string code)
        {
            TextBox find = Field<TextBox>(main, "TB_FindCom");
            find.Text = code;
            // Calls the private KeyDown handler with Enter, as if the cashier had pressed it in
            // the search box.
            Call(main, "TB_FindCom_KeyDown", find, new KeyEventArgs(Keys.Enter));
        }

        /// <summary>点一下格子（程序自己的 CellClick 进入编辑；没有 CellClick 的由表格自己在按键时进入），输入，回车提交</summary>
        internal static void TypeIntoCell(object form, DataGridView grid, string handler, int row, string column, string text)
        {
            // The cell is made current first, because BeginEdit and the handler's event arguments
            // both use the current cell.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            if (handler == null)
            {
                // Without a CellClick handler the grid enters edit mode by itself; BeginEdit(true)
                // also selects the cell's text.
                grid.BeginEdit(true);
            }
            else
            {
                Call(form, handler, grid, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row));
            }
            // If the cell is not in edit mode there is no EditingControl, so the test fails here
            // rather than with a null reference.
            Assert.True(grid.IsCurrentCellInEditMode);
            grid.EditingControl.Text = text;
            // EndEdit commits the text through the grid's normal end-of-edit events, which the
            // form answers by recalculating.
            grid.EndEdit();
        }

        /// <summary>空购物车、无挂单的收银主界面上做一件事，之后清空购物车与挂单</summary>
        private static void OnMainForm(Action<WindowsFormsUI2.MainForm.MainForm> job)
        {
            // The shared basket and parked sales are emptied before the form is built, and emptied
            // again in finally even if the job throws.
            GlobalVar.Instance.List_MainTransShow = new List<ClassLibrary.UIShow.MainTransShow>();
            GlobalVar.Instance.HangLists.Clear();
            WindowsFormsUI2.MainForm.MainForm main = new WindowsFormsUI2.MainForm.MainForm(null, "1号收银台");
            main.Show();
            try
            {
                job(main);
            }
            finally
            {
                GlobalVar.Instance.List_MainTransShow.Clear();
                GlobalVar.Instance.HangLists.Clear();
                // The form is only hidden, not disposed, after each job.
                main.Hide();
            }
        }

        [Fact]
        public void Basket_ScannedProduct_QuantityCellIsEdited_AndTheTotalFollows()
        {
            OnMainForm(main =>
            {
                Scan(main, "6901000000012");
                // One scan gives 23. Typing quantity 3 should give 3 × 23 = 69.
                Assert.Equal(23, main.GetTotalPrice(), 2);

                TypeIntoCell(main, Field<DataGridView>(main, "listprint"), "listprint_CellClick", 0, "strComNumber", "3");
                Assert.Equal(69, main.GetTotalPrice(), 2);

                // 称重一类的小数数量改价，小计按整个数量算
                TypeIntoCell(main, Field<DataGridView>(main, "listprint"), "listprint_CellClick", 0, "strComNumber", "1.5");
                TypeIntoCell(main, Field<DataGridView>(main, "listprint"), "listprint_CellClick", 0, "strComPrice", "10");
                // Quantity 1.5 at price 10 gives a subtotal of 1.5 × 10 = 15 for the whole
                // quantity.
                Assert.Equal(15, main.GetTotalPrice(), 2);
            });
        }

        [Fact]
        public void DefaultHotkeys_F11ParksTheSale_AndAltSClearsTheBasket()
        {
            OnMainForm(main =>
            {
                Scan(main, "6901000000012");
                // F11 moves the basket into one parked sale holding the single scanned line and
                // leaves the live basket empty.
                Call(main, "MainForm_KeyDown", main, new KeyEventArgs(Keys.F11));
                Assert.Equal("6901000000012", Assert.Single(Assert.Single(GlobalVar.Instance.HangLists).listMainTransShow).ComCode);
                Assert.Empty(GlobalVar.Instance.List_MainTransShow);

                Scan(main, "6901000000012");
                // Alt+S empties only the live basket; the sale parked by F11 stays, so HangLists
                // still holds one entry.
                Call(main, "MainForm_KeyDown", main, new KeyEventArgs(Keys.Alt | Keys.S));
                Assert.Empty(GlobalVar.Instance.List_MainTransShow);
                Assert.Equal(0, main.GetTotalPrice(), 2);
                Assert.Single(GlobalVar.Instance.HangLists);
            });
        }

        [Fact]
        public void Basket_LinesAreDeletedThroughTheDeleteColumn_AndTheTotalFollows()
        {
            OnMainForm(main =>
            {
                foreach (string code in new[] { "6920000000017", "6920000000024", "6920000000031" })
                {
                    Scan(main, code);
                }
                // Three lines total 7.5. Deleting row 1 gives 3.0, so that line was 4.5; deleting
                // the new row 1 gives 2.0, so that line was 1.0.
                Assert.Equal(7.5, main.GetTotalPrice(), 2);

                DataGridView grid = Field<DataGridView>(main, "listprint");
                foreach (double total in new[] { 3.0, 2.0 })
                {
                    // The Delete column must have a visible width on row 1, as the cashier has to
                    // click it there.
                    Assert.NotEqual(0, grid.GetCellDisplayRectangle(grid.Columns["Delete"].Index, 1, false).Width);
                    grid.CurrentCell = grid.Rows[1].Cells["Delete"];
                    Call(main, "listprint_CellClick", grid, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex));
                    Assert.Equal(total, main.GetTotalPrice(), 2);
                }
            });
        }

        [Fact]
        public void QrPay_TheCloudKnowsTheSaleOnlyDuringTheWait_TheWindowHandlesMessagesMeanwhile_AndTheSaleSettles()
        {
            OnMainForm(main =>
            {
                Scan(main, "6920000000017");
                // The last, null slot is the out parameter that receives the sale's
                // sub-transaction list.
                object[] args = { PaymentManager.GetClientTransCode(), "00", "零售", GlobalVar.Instance.getPayChannelByCode("wx").payChanelFlag, "1", null };
                TransDetail sale = (TransDetail)Call(main, "RegisterTransDetailBeforeTrans", args);
                CommonParameters.Instance.scanningPayTransDetail = sale;
                CommonParameters.Instance.scanningListSubTransDetail = (List<SubTransDetail>)args[5];
                CommonParameters.Instance.showQrCodeForm = new WindowsFormsUI2.MainForm.ShowQrCode_Form("wx", "");
                // The payment query works from these shared fields: the sale, its lines, the QR
                // form and the showing flag.
                CommonParameters.Instance.isShowQrCode = true;
                // 窗口在轮询的等待里处理消息时，这个计时器才把预支付送到云端；也关掉失败时的消息框
                bool sent = false;
                Timer cloud = new Timer { Interval = 500 };
                cloud.Tick += (s, e) =>
                {
                    string url, message;
                    // Once the prepay has succeeded, sent stays true, so later ticks do not send
                    // it again.
                    sent = sent || PaymentManager.scanningPrePay(sale, out url, out message);
                    Application.OpenForms.OfType<MediumMessage_Form>().ToList().ForEach(m => m.Close());
                };
                cloud.Start();
                try
                {
                    // Runs on this UI thread until the query finishes; the cloud timer's ticks can
                    // only run while it waits and pumps messages.
                    main.scanningPayQuery();
                }
                finally
                {
                    cloud.Dispose();
                    // The timer and the QR form are disposed in finally, so a failing query leaves
                    // no timer ticking into later tests.
                    CommonParameters.Instance.showQrCodeForm.Dispose();
                }
                Assert.Equal("提示：交易成功！", Field<RichTextBox>(main, "richtextmsg").Text);
            });
        }

        [Fact]
        public void PartialRefund_ChosenQuantity_IsRefundedForItsSubtotal()
        {
            // 一笔现金交易：矿泉水 2 元 + 打火机 1 元，云端结算
            TransDetail sale = new TransDetail { clientTransCode = PaymentManager.GetClientTransCode(), accountId = "A10001", clientId = "CC0001", transDesc = "零售",
                transTotal = 3, customerPayTotal = 3, transCostTotal = 1.6, fee = 0, payChannel = "0", transPayMeth = "0", customerPayId = "", srvTransCode = "",
                createUserName = "admin", clientCreateTime = DateTime.Now.ToString("yyyyMMddHHmmss"), transState = "2", isRefund = "00", refundTransCode = "",
                refundClientTransCode = "", srvTime = "", memberPhone = "", combinationCode = "", otherInfo = "" };
            // The sale is 3 in total: one line priced 2 and one priced 1, each bought once.
            Assert.True(op.AddTransDetail(sale));
            Assert.True(op.AddSubTransDetail(new[] { Tuple.Create("6920000000017", "山泉矿泉水550ml", 2.0, 1.2), Tuple.Create("6920000000031", "一次性打火机", 1.0, 0.4) }
                .Select((c, i) => new SubTransDetail { subTransCode = i + 1, accountId = "A10001", clientTransCode = sale.clientTransCode, srvTransCode = "", comCode = c.Item1,
                    comName = c.Item2, transNumber = 1, transPrice = c.Item3, transTotal = c.Item3, transCost = c.Item4, transCostTotal = c.Item4, customerPay = c.Item3,
                    customerPayTotal = c.Item3, combinationCode = "", isRefund = "00", refundNumber = 0 }).ToList()));
            double change;
            // Paying 3 in cash for a total of 3 leaves no change.
            Assert.True(PaymentManager.CashPay(3, 3, sale, out change));
            // The sale is reloaded from the local database so the refund form sees its state after
            // CashPay.
            sale = op.GetTransDetailByID(sale.clientTransCode, "A10001");

            TransRefund_Form form = new TransRefund_Form(sale);
            form.Show();
            // 确认框与“退款成功”框都按“确定”
            Timer confirm = new Timer { Interval = 200 };
            // Every 200 ms, BT_Confirm is pressed on each open SmallMessage_Form. As a Forms Timer
            // it runs while the refund handler waits in those modal boxes.
            confirm.Tick += (s, e) => Application.OpenForms.OfType<SmallMessage_Form>().ToList().ForEach(m => Field<Button>(m, "BT_Confirm").PerformClick());
            confirm.Start();
            try
            {
                // Row 0 is the line priced 2. Refunding quantity 1 of it should create a refund
                // worth 1 × 2 = 2.
                TypeIntoCell(form, Field<DataGridView>(form, "dataGridView2"), "dataGridView2_CellClick", 0, "nowRefundNumber", "1");
                Call(form, "BT_PartialRefund_Click", form, EventArgs.Empty);
            }
            finally
            {
                confirm.Dispose();
                form.Dispose();
            }

            string day = DateTime.Now.ToString("yyyyMMdd");
            // Today's range runs from 000000 to 235959. Exactly one record must point back to the
            // sale through refundClientTransCode.
            TransDetail refund = Assert.Single(op.GetTransDetail("A10001", day + "000000", day + "235959"), t => t.refundClientTransCode == sale.clientTransCode);
            Assert.Equal(2, refund.customerPayTotal, 2);
        }

        [Fact]
        public void RecentSales_AMainWindowClosedByReturnToLoginIsNoLongerInvoked_AndTheNextOneListsItsNewSale()
        {
            // 日志写在 BaseDirectory + "logs\run\"（测试域的 BaseDirectory 末尾没有分隔符）
            string log = AppDomain.CurrentDomain.BaseDirectory + "logs/run/" + DateTime.Now.ToString("yyyy-MM-dd") + "_.log";
            // The current log length is remembered so that only lines written after this point are
            // searched.
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            WindowsFormsUI2.MainForm.MainForm closed = new WindowsFormsUI2.MainForm.MainForm(null, "1号收银台");
            closed.Show();
            // A form that was shown and then disposed, placed in main_fm, stands for a main window
            // that has been closed.
            closed.Dispose();
            CommonParameters.Instance.main_fm = closed;
            CommonParameters.Instance.listNewTransDetail.Clear();
            MainShowNewTransInfoThread refresh = new MainShowNewTransInfoThread();
            new System.Threading.Thread(refresh.ShowNewTransInfo) { IsBackground = true }.Start();
            try
            {
                // Gives the background refresh thread time to run against the disposed form before
                // the log is checked.
                System.Threading.Thread.Sleep(9000);
                // FileShare.ReadWrite allows reading while the logger may hold the file open.
                // OpenOrCreate yields an empty file if nothing was logged today.
                using (FileStream stream = new FileStream(log, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                {
                    stream.Seek(before, SeekOrigin.Begin);
                    Assert.DoesNotContain("显示最新订单信息失败", new StreamReader(stream).ReadToEnd());
                }
                OnMainForm(main =>
                {
                    CommonParameters.Instance.main_fm = main;
                    CommonParameters.Instance.listNewTransDetail.Add(new TransDetail { clientTransCode = "T-NEXT", transTotal = 6.5, clientCreateTime = DateTime.Now.ToString("yyyyMMddHHmmss") });
                    DataGridView grid = Field<DataGridView>(main, "dataGridViewShowTrans");
                    // Polls up to 50 × 100 ms, about 5 seconds, pumping messages so that updates
                    // marshalled to the UI thread can reach the grid.
                    for (int i = 0; i < 50 && grid.Rows.Count == 0; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                    Assert.Equal("T-NEXT", grid.Rows[0].Cells["clientTransCode"].Value);
                });
            }
            finally
            {
                // Stopping the thread and clearing main_fm in finally keeps later tests from
                // meeting this thread or this form.
                refresh.stop();
                CommonParameters.Instance.main_fm = null;
            }
        }
    }
}
