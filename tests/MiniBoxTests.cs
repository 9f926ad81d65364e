/*
 * 收款盒子：收款窗体经 MiniBox_WaitingTrade_Form 向云端替身付款并登记交易，悬浮头的键盘钩子截取的商品码
 * 在交易成功后关联到交易流水号；打印截取管道的 INI 与小票文件解析（PipleFileParser、PipeServer）。
 * 本地库与 GlobalVar 是进程内共享的，云端替身也是，所以这些测试放进不并行的 "CloudServer" 集合。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ClassLibrary.CapTable;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using ClientBusinessBLL.CaptureInfo;
using DataDAL.Utilities;
using Newtonsoft.Json.Linq;
using WindowsFormsUI2.MiniBoxForm;
using WindowsFormsUI2.pipline;
using Xunit;

namespace Tests
{
    [CollectionDefinition("CloudServer", DisableParallelization = true)]
    public class CloudServerCollection { }

    [Collection("CloudServer")]
    public class MiniBoxTests : IDisposable
    {
        private readonly CloudServer.Server server = CloudServer.Server.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
        private readonly string dir = Path.Combine(Path.GetTempPath(), "minibox" + Guid.NewGuid().ToString("N"));

        public MiniBoxTests()
        {
            DatabaseInit.CreateDatabases();
            Directory.CreateDirectory(dir);
            string err, account, shop;
            Assert.True(new ClientBLLBaseOp().UserRemoteLogin("admin", "123456", "", out err, out account, out shop), err);
            GlobalVar.Instance.accountid = "A10001";
            GlobalVar.Instance.shopid = "A10001";
            GlobalVar.Instance.cashclientid = "CC0001";
            GlobalVar.Instance.List_PayChannelInfo = new List<PayChannelInfo>
            {
                new PayChannelInfo { code = "wx", payChanelFlag = "1" },
                new PayChannelInfo { code = "Alipay", payChanelFlag = "2" }
            };
        }

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(dir, true);
        }

        private List<JObject> CloudSales()
        {
            lock (server.State)
            {
                return server.State.Rows("sales").OfType<JObject>().Select(s => (JObject)s.DeepClone()).ToList();
            }
        }

        /// <summary>收款窗体按付款码收款，返回云端新登记的那笔交易（没有时为 null）</summary>
        private JObject Collect(MiniBox_Trade_Form trade)
        {
            List<string> before = CloudSales().Select(s => (string)s["clientTransCode"]).ToList();
            trade.BT_Collection_Click(null, EventArgs.Empty);
            return CloudSales().FirstOrDefault(s => !before.Contains((string)s["clientTransCode"]));
        }

        /// <summary>本地交易记录由 RegisterTransThread 在后台更新，等它到达期望的状态</summary>
        private static TransDetail WaitLocal(string transcode, string state)
        {
            TransDetail local = null;
            for (int i = 0; i < 50 && (local == null || local.transState != state); i++)
            {
                Thread.Sleep(100);
                local = new ClientBLLBaseOp().GetTransDetailByID(transcode, "A10001");
            }
            return local;
        }

        [Fact]
        public void TradeForm_WechatCode_PaysOnTheCloud_RegistersTheSale_AndLinksTheScannedProductCode()
        {
            // 第三方收银软件在前台时扫入的商品码（悬浮头的键盘钩子收到的按键）
            using (MiniBox_Head_Form head = new MiniBox_Head_Form("A10001", "admin", "A10001", null, null, "CC0001"))
            {
                MethodInfo hookKeyDown = typeof(MiniBox_Head_Form).GetMethod("hook_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (char c in "6901234567890")
                {
                    hookKeyDown.Invoke(head, new object[] { null, new KeyEventArgs(Keys.D0 + (c - '0')) });
                }
                hookKeyDown.Invoke(head, new object[] { null, new KeyEventArgs(Keys.Enter) });
            }
            Thread.Sleep(1100);

            using (MiniBox_Trade_Form trade = new MiniBox_Trade_Form("A10001", "admin", "A10001", "CC0001", "12.5", "134567890123456789", false))
            {
                JObject sale = Collect(trade);

                Assert.Equal(DialogResult.OK, trade.DialogResult);
                Assert.Equal("0", (string)sale["transState"]);
                Assert.Equal(12.5, (double)sale["transTotal"]);
                Assert.Equal("1", (string)sale["payChannel"]);
                string transcode = (string)sale["clientTransCode"];
                Assert.Equal("0", WaitLocal(transcode, "0").transState);
                Assert.Contains(CapComCodeManager.GetComCodeCapByTransCode(transcode), c => c.CapComCode == "6901234567890");
            }
        }

        [Fact]
        public void TradeForm_PendingPayment_IsQueriedUntilSettled()
        {
            // 云端替身对 500 元以上的付款先答 "2"（等待用户输入密码），查询时结清
            using (MiniBox_Trade_Form trade = new MiniBox_Trade_Form("A10001", "admin", "A10001", "CC0001", "600", "104567890123456789", false))
            {
                JObject sale = Collect(trade);

                Assert.Equal(DialogResult.OK, trade.DialogResult);
                Assert.Equal(600, (double)sale["transTotal"]);
                Assert.Equal("0", CloudSales().Single(s => (string)s["clientTransCode"] == (string)sale["clientTransCode"])["transState"].ToString());
                Assert.Equal("0", WaitLocal((string)sale["clientTransCode"], "0").transState);
            }
        }

        [Fact]
        public void TradeForm_BadCodeOrMissingChannel_ChargesNothingAndStaysOpen()
        {
            using (MiniBox_Trade_Form trade = new MiniBox_Trade_Form("A10001", "admin", "A10001", "CC0001", "8", "994567890123456789", false))
            {
                Assert.Null(Collect(trade));
                Assert.NotEqual(DialogResult.OK, trade.DialogResult);
            }

            GlobalVar.Instance.List_PayChannelInfo = new List<PayChannelInfo>();
            TransDetail last = new ClientBLLBaseOp().GetLstTimTransDetail("A10001");
            using (MiniBox_Trade_Form trade = new MiniBox_Trade_Form("A10001", "admin", "A10001", "CC0001", "8", "134567890123456789", false))
            {
                Assert.Null(Collect(trade));
                Assert.NotEqual(DialogResult.OK, trade.DialogResult);
            }
            TransDetail now = new ClientBLLBaseOp().GetLstTimTransDetail("A10001");
            Assert.Equal(last == null ? null : last.clientTransCode, now == null ? null : now.clientTransCode);
        }

        [Fact]
        public void Pipe_IniNamesTheCapturedReceipt_WhichIsSavedAndLaidOutByThePrintFormat()
        {
            string receipt = Path.Combine(dir, "receipt.txt");
            File.WriteAllText(receipt, "建国便民烟酒店\r\n====\r\n|可乐|2|3.00|雪碧|1|2.50\r\n====\r\n合计：5.50", Encoding.Default);
            string empty = Path.Combine(dir, "empty.txt");
            File.WriteAllText(empty, "");
            string txtIni = Path.Combine(dir, "txt.ini");
            File.WriteAllText(txtIni, "[TXT]\r\nCount=1\r\nFile0=" + receipt + "\r\n[RAW]\r\nCount=0\r\n");
            string rawIni = Path.Combine(dir, "raw.ini");
            File.WriteAllText(rawIni, "[TXT]\r\nCount=1\r\nFile0=" + empty + "\r\n[RAW]\r\nCount=1\r\nFile0=" + receipt + "\r\n");

            // 管道里传来的路径在第一个 \0 处截断；TXT 的文件为空时取 RAW 的文件
            Assert.Equal(new List<string> { receipt }, PipleFileParser.FileParser(txtIni + "\0\0junk"));
            Assert.Equal(new List<string> { receipt }, PipleFileParser.FileParser(rawIni));
            Assert.Empty(PipleFileParser.FileParser(Path.Combine(dir, "missing.ini")));

            GlobalVar.Instance.PrtFomtInfo = new PrtformatInfo { PrtID = "P1", PrtFomtType = "2", HdTlDlmter = "====", BodyDlmter = "|" };
            GlobalVar.Instance.List_PrtColumnInfo = new List<PrtColumnInfo>
            {
                new PrtColumnInfo { ColName = "品名", IfPrt = "0" },
                new PrtColumnInfo { ColName = "数量", IfPrt = "1" },
                new PrtColumnInfo { ColName = "金额", IfPrt = "0" }
            };
            PipeServer.Trancode = "T20240601";

            string printed = PipeServer.PrtFileContentUpdate(receipt);

            Assert.Equal("建国便民烟酒店\r\n\r\n品名 金额 \r\n--------------------\r\n可乐 3.00 雪碧 2.50\r\n \r\n\r\n合计：5.50\r\n\r\n\r\n", printed);
            PrintInfoCap saved = CapPrintInfoManager.GetPrintInfoCapTheLast();
            Assert.Equal("T20240601", saved.TransCode);
            Assert.Equal("建国便民烟酒店\r\n", saved.CapPrtInfHead);
            Assert.Equal("\r\n合计：5.50", saved.CapPrtInfTail);

            // 明细项数减一不是列数的倍数（末尾多一项）时，照样排出已有的项
            File.WriteAllText(receipt, "建国便民烟酒店\r\n====\r\n|可乐|2|3.00|5.50\r\n====\r\n合计：5.50", Encoding.Default);
            Assert.Contains("可乐 3.00 5.50", PipeServer.PrtFileContentUpdate(receipt));
        }
    }
}
