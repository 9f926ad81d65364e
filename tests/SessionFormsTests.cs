/*
 * 交接班、系统设置、升级程序更新、经营日报、版本说明、热键说明、开机自启：窗体的处理方法经本程序的管理类
 * 写读本地库（"Database" 集合）和进程内的云端替身（CloudServer）。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.MultimediaMessage;
using ClassLibrary.TableStructure;
using ClassLibrary.UpdateTables;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using DataDAL.TableOperation;
using DataDAL.TableOperation.SQLiteOperation;
using DataDAL.Utilities;
using Newtonsoft.Json.Linq;
using WindowsFormsUI2.LogoutForm;
using WindowsFormsUI2.MainForm;
using WindowsFormsUI2.MessageForm;
using WindowsFormsUI2.MultiMessage;
using WindowsFormsUI2.SysForm;
using WindowsFormsUI2.UpdateUpdateProgramForm;
using Xunit;

namespace Tests
{
    [Collection("Database")]
    public class SessionFormsTests : IDisposable
    {
        private readonly CloudServer.Server server = CloudServer.Server.Start();
        private readonly List<JObject> cloudRows = new List<JObject>();
        private readonly List<string> folders = new List<string>();

        public void Dispose()
        {
            lock (server.State)
            {
                cloudRows.ForEach(r => r.Remove());
            }
            server.Stop();
            folders.Where(Directory.Exists).ToList().ForEach(f => Directory.Delete(f, true));
        }

        private static void Call(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static Control Find(Form form, string control)
        {
            return form.Controls.Find(control, true)[0];
        }

        /// <summary>The main window only as the exit answer's holder (MakeSureExit / GetExit).</summary>
        private static MainForm ExitHolder()
        {
            MainForm main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(main);
            main.MakeSureExit("0");
            return main;
        }

        private static TransDetail Sale(string code, string clientId, string payChannel, double total, DateTime time, string state = "0", string isRefund = "00")
        {
            return new TransDetail { clientTransCode = code, accountId = "U9A", clientId = clientId, transDesc = "零售", transTotal = total, customerPayTotal = total,
                payChannel = payChannel, transPayMeth = "0", createUserName = "u9", clientCreateTime = time.ToString("yyyyMMddHHmmss"), transState = state, isRefund = isRefund };
        }

        [Fact]
        public void ShiftHandover_RecordsThisShiftsSuccessfulSalesByPayMethodAndReturnsToLogin()
        {
            DateTime now = DateTime.Now;
            GlobalVar.Instance.accountid = "U9A";
            GlobalVar.Instance.shopid = "U9A";
            GlobalVar.Instance.cashclientid = "U9C";
            GlobalVar.Instance.userloginname = "u9";
            GlobalVar.Instance.loginTime = now.AddHours(-1);
            GlobalVar.Instance.cashReserve = 100;
            GlobalVar.Instance.List_PayChannelInfo = new List<PayChannelInfo> { new PayChannelInfo { code = "amount", payChanelFlag = "P-CASH" },
                new PayChannelInfo { code = "wx", payChanelFlag = "P-WX" }, new PayChannelInfo { code = "Alipay", payChanelFlag = "P-ALI" } };
            ClientBLLBaseOp op = new ClientBLLBaseOp();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            foreach (TransDetail td in new[] {
                Sale(tag + "1", "U9C", "P-CASH", 10, now.AddMinutes(-50)), Sale(tag + "2", "U9C", "P-CASH", 5.5, now.AddMinutes(-40)),
                Sale(tag + "3", "U9C", "P-WX", 20, now.AddMinutes(-30)), Sale(tag + "4", "U9C", "P-ALI", 7, now.AddMinutes(-20)),
                Sale(tag + "5", "U9C", "P-BANK", 3, now.AddMinutes(-10)),
                Sale(tag + "6", "U9C", "P-CASH", 99, now.AddMinutes(-5), "1"),            // failed
                Sale(tag + "7", "U9C", "P-CASH", 5.5, now.AddMinutes(-4), "0", "10"),     // refund
                Sale(tag + "A", "U9C", "P-CASH", 6.5, now.AddMinutes(-4), "0", "01"),     // refunded in full
                Sale(tag + "B", "U9C", "P-CASH", 28, now.AddMinutes(-4), "0", "02"),      // refunded in part
                Sale(tag + "8", "U9C", "P-CASH", 50, now.AddHours(-2)),                  // before this shift
                Sale(tag + "9", "U9X", "P-CASH", 40, now.AddMinutes(-3)) })              // another register
            {
                Assert.True(op.AddTransDetail(td));
            }
            SQLite_ClientChangeShifts_Op.Delete("accountId = 'U9A'");
            SQLite_ChgShiftRecord_Op.Delete("AccountID = 'U9A'");

            MainForm main = ExitHolder();
            using (ClientChangeShifts_Form form = new ClientChangeShifts_Form(main))
            {
                Assert.Equal("115.50", Find(form, "TB_CashCheck").Text);
                Find(form, "TB_CashTakeOut").Text = "30";
                Call(form, "BT_BackLogin_Click");
            }

            Assert.Equal("2", main.GetExit());
            ClientChangeShifts shift = SQLite_ClientChangeShifts_Op.GetByWhere("accountId = 'U9A'").Single();
            Assert.Equal("U9C", shift.cashClientId);
            Assert.Equal(GlobalVar.Instance.loginTime.ToString("yyyyMMddHHmmss"), shift.createTime);
            Assert.Equal(new double[] { 5, 45.5, 2, 15.5, 1, 20, 1, 7, 1, 3 }, new[] { shift.transNumber, shift.transTotal, shift.transCashNumber, shift.transCashTotal,
                shift.transWechatNumber, shift.transWechatTotal, shift.transAlipayNumber, shift.transAlipayTotal, shift.transOtherNumber, shift.transOtherTotal });
            Assert.Equal(new double[] { 100, 30, 85.5 }, new[] { shift.cashReserve, shift.cashTakeOut, shift.cashCheck });
            // the record the shift upload sends
            ChgShiftRecord record = SQLite_ChgShiftRecord_Op.GetByWhere("AccountID = 'U9A'").Single();
            Assert.Equal("0", record.ChgState);
            Assert.Equal(shift.clientId, JObject.Parse(record.ChgData)["clientId"].ToString());
        }

        [Fact]
        public void ShiftHandover_WithAnUnreadableTakeOutRecordsNothingAndKeepsTheSession()
        {
            GlobalVar.Instance.accountid = "U9B";
            GlobalVar.Instance.loginTime = DateTime.Now.AddHours(-1);
            SQLite_ClientChangeShifts_Op.Delete("accountId = 'U9B'");
            MainForm main = ExitHolder();
            using (ClientChangeShifts_Form form = new ClientChangeShifts_Form(main))
            {
                Find(form, "TB_CashTakeOut").Text = "-5";
                AnswerMessage(null);
                Call(form, "BT_Exit_Click");
            }
            Assert.Equal("0", main.GetExit());
            Assert.Empty(SQLite_ClientChangeShifts_Op.GetByWhere("accountId = 'U9B'") ?? new List<ClientChangeShifts>());
        }

        /// <summary>Answers the next message box when it shows: confirm, cancel, or just close (null).</summary>
        private static void AnswerMessage(bool? confirm)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                SmallMessage_Form message = Application.OpenForms.OfType<SmallMessage_Form>().FirstOrDefault();
                if (message != null)
                {
                    timer.Dispose();
                    if (confirm == null)
                        message.Close();
                    else
                        Call(message, confirm.Value ? "BT_Confirm_Click" : "BT_Cancel_Click");
                }
            };
            timer.Start();
        }

        [Fact]
        public void SystemSettings_ShowsTheLoggedInShopAndGoesBackToLoginOnlyWhenConfirmed()
        {
            string errMessage, accountId, shopName;
            Assert.True(new StaffManager().UserRemoteLogin("admin", "123456", "", out errMessage, out accountId, out shopName), errMessage);
            MainForm main = ExitHolder();
            using (GetSysShopInfo_Form form = new GetSysShopInfo_Form(accountId, "admin", accountId, main, "CC0001"))
            {
                Assert.Equal("建国便民烟酒店", Find(form, "LB_ShopName").Text);
                AnswerMessage(false);
                Call(form, "BT_BackLogin_Click");
                Assert.Equal("0", main.GetExit());
                AnswerMessage(true);
                Call(form, "BT_BackLogin_Click");
            }
            Assert.Equal("2", main.GetExit());
        }

        [Fact]
        public void SystemMenu_ExitFromTheSettingsClosesTheLoginWindowOnceTheMenuIsClosed()
        {
            string errMessage, accountId, shopName;
            Assert.True(new StaffManager().UserRemoteLogin("admin", "123456", "", out errMessage, out accountId, out shopName), errMessage);
            WindowsFormsUI2.LoginForm.SysUserLogin_Form login = new WindowsFormsUI2.LoginForm.SysUserLogin_Form();
            login.Show();
            MainForm main = new MainForm(login, "1号收银台");
            WindowsFormsUI2.common.CommonParameters.Instance.main_fm = main;
            main.Show();
            GlobalVar.Instance.List_FrontMenu_Info = new List<FrontMenu_Info> { new FrontMenu_Info { MenuID = "6" } };
            // 更多功能 › 系统设置 › 退出系统 › 确定, each answered once when it shows; a menu still open afterwards is closed.
            // Answered from the form's next Paint, a message its modal loop dispatches as it does a user's click: Mono runs
            // timer ticks and BeginInvoke calls inside the loop's fetch, where what the handler posts could run before the
            // loop sees the form closed
            HashSet<Form> answered = new HashSet<Form>(), done = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                string handler = top is menu ? "PB_SystemInfo_Click" : top is GetSysShopInfo_Form ? "BT_Exit_Click" : top is SmallMessage_Form ? "BT_Confirm_Click" : null;
                if (handler != null && answered.Add(top))
                {
                    PaintEventHandler paint = null;
                    paint = (ps, pe) =>
                    {
                        top.Paint -= paint;
                        Call(top, handler);
                        done.Add(top);
                    };
                    top.Paint += paint;
                    top.Invalidate();
                }
                else if (top is menu && done.Contains(top))
                    top.Close();
            };
            // the login window is the application's main form: closed inside the menu's modal loop, its end of the
            // application would end only that loop
            bool menuClosed = false, closedAfterMenu = false;
            login.FormClosed += (s, e) => closedAfterMenu = menuClosed;
            timer.Start();
            try
            {
                Call(main, "LB_MoreMenus_Click");
                menuClosed = true;
                Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
            Assert.True(login.IsDisposed);
            Assert.True(closedAfterMenu);
        }

        [Fact]
        public void ReceiptSettings_EachDialogChoiceShowsItsOwnStoredValue()
        {
            DatabaseInit.CreateDatabases();
            ClientBLLBaseOp op = new ClientBLLBaseOp();
            SysLocalParameter pageSetup = op.GetSysLocalParameterByID("10");
            pageSetup.ParValue = "0";
            op.UpdateSysLocalParameter(pageSetup);
            try
            {
                using (SetSmallTicKet_Form form = new SetSmallTicKet_Form("A10001", "admin"))
                {
                    form.Show();
                    Assert.Equal(new object[] { "1", "0", "1" }, new[] { "CB_PrintDialog", "CB_PageSetupDialog", "CB_PrintPreviewDialog" }.Select(c => ((ComboBox)Find(form, c)).SelectedValue));
                }
            }
            finally
            {
                pageSetup.ParValue = "1";
                op.UpdateSysLocalParameter(pageSetup);
            }
        }

        [Fact]
        public void AutoRunSetting_WritesTheRunValueTheLoginReads()
        {
            using (SetAutoRun_Form form = new SetAutoRun_Form())
            {
                CheckBox autorun = (CheckBox)Find(form, "CheckBox_AutoRun");
                object before = RunValue();
                try
                {
                    autorun.Checked = false;
                    autorun.Checked = true;
                    // the path RegEditUtil.GetAutoRun compares with
                    Assert.Equal(Application.StartupPath + "\\WindowsFormsUI2.EXE", RunValue());
                    autorun.Checked = false;
                    Assert.Null(RunValue());
                }
                finally
                {
                    new WindowsFormsUI2.common.Startupclass().SetSelfStarting(before != null, "收银客户端");
                }
            }
        }

        private static object RunValue()
        {
            using (Microsoft.Win32.RegistryKey run = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
            {
                return run == null ? null : run.GetValue("收银客户端");
            }
        }

        /// <summary>
        /// The updater's folder (dir\ in the client folder) holds a.txt ("old"); the cloud's version lists a.txt ("new")
        /// and b.txt, which it serves or not. The login's file check and the progress form run in an application domain
        /// based on the client folder with its trailing separator, as the program's own.
        /// </summary>
        private AppDomain Update(bool servesB, string dir)
        {
            string cloud = Path.Combine(Path.GetTempPath(), "u9cloud" + Guid.NewGuid().ToString("N"));
            string bin = Path.GetDirectoryName(typeof(SessionFormsTests).Assembly.Location) + Path.DirectorySeparatorChar;
            folders.AddRange(new[] { cloud, bin + dir, bin + "autoUpdateBackup/" + dir, bin + "autoUpdateTemp/" + dir });
            Directory.CreateDirectory(cloud);
            Directory.CreateDirectory(bin + dir);
            File.WriteAllText(bin + dir + "/a.txt", "old");
            File.WriteAllText(Path.Combine(cloud, "a.txt"), "new");
            File.WriteAllText(Path.Combine(cloud, "b.txt"), "added");
            lock (server.State)
            {
                foreach (string file in new[] { "a.txt", "b.txt" })
                {
                    FileInfo info = new FileInfo(Path.Combine(cloud, file));
                    cloudRows.Add(server.State.Add("versionFiles", new JObject { ["id"] = dir + file, ["versionId"] = dir, ["sortNumber"] = 1, ["fileType"] = "6", ["relativePath"] = dir + "/",
                        ["fileName"] = file, ["versionNo"] = 1, ["path"] = servesB || file == "a.txt" ? info.FullName : cloud + "/missing", ["fileMd5"] = MyMD5.Encrypt(info), ["fileSize"] = info.Length.ToString() }));
                }
            }
            AppDomain domain = AppDomain.CreateDomain(dir, null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile });
            domain.SetData("dir", dir);
            domain.DoCallBack(RunUpdate);
            return domain;
        }

        private static void RunUpdate()
        {
            string dir = (string)AppDomain.CurrentDomain.GetData("dir");
            List<ClientVersionFiles> files;
            Assert.True(ClientBusinessBLL.UpdateUpdateProgram.ClientVersionManager.getClientVersionFilesByVersionId(dir, out files));
            Assert.Equal(2, files.Count);
            using (ProgressBarForm form = new ProgressBarForm(new ClientSoftwareVersion { id = dir }, files))
            {
                Call(form, "ProgressBarForm_Shown");
                AppDomain.CurrentDomain.SetData("message", form.IsDisposed ? null : Find(form, "LB_Message").Text);
            }
            AppDomain.CurrentDomain.SetData("barType", WindowsFormsUI2.common.CommonParameters.Instance.barType);
        }

        private static string Read(string path)
        {
            string file = Path.GetDirectoryName(typeof(SessionFormsTests).Assembly.Location) + "/" + path;
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        [Fact]
        public void UpdaterFiles_AreBackedUpDownloadedAndInstalledAndTheLoginGoesOn()
        {
            string dir = "u9up" + Guid.NewGuid().ToString("N").Substring(0, 6);
            AppDomain domain = Update(true, dir);
            Assert.Equal("1", domain.GetData("barType"));
            Assert.Null(domain.GetData("message"));
            Assert.Equal("new", Read(dir + "/a.txt"));
            Assert.Equal("added", Read(dir + "/b.txt"));
            Assert.Equal("old", Read("autoUpdateBackup/" + dir + "/a.txt"));
        }

        [Fact]
        public void UpdaterFiles_AFileTheCloudCantServeRollsBackAndTheLoginCloses()
        {
            string dir = "u9up" + Guid.NewGuid().ToString("N").Substring(0, 6);
            AppDomain domain = Update(false, dir);
            Assert.Equal("0", domain.GetData("barType"));
            Assert.Equal("升级程序更新失败，请重新启动客户端！", domain.GetData("message"));
            Assert.Equal("old", Read(dir + "/a.txt"));
            Assert.Null(Read(dir + "/b.txt"));
        }

        [Fact]
        public void DailyNews_ShowsTheCloudsReportOfTheShop()
        {
            string errMessage, accountId, shopName;
            Assert.True(new StaffManager().UserRemoteLogin("admin", "123456", "", out errMessage, out accountId, out shopName), errMessage);
            List<MultimediaMessage> messages;
            Assert.True(ClientBusinessBLL.MultimediaMessage.MultimediaMessageManager.getMultimediaMessage(new MultimediaMessageExt { classification = "1",
                beginTime = DateTime.Today.AddDays(-1), endTime = DateTime.Today.AddDays(1) }, out messages));
            DailyNews news = JsonUtil.JsonString2Object<DailyNews>(messages[0].content);
            using (DailyNews_Form form = new DailyNews_Form(news))
            {
                Assert.Equal("建国便民烟酒店", Find(form, "LB_ShopName").Text);
                Assert.Equal(news.operationInfo.totalIncome + " 元 / " + news.operationInfo.totalCount + " 笔", Find(form, "LB_TotalIncome").Text);
            }
        }

        [Fact]
        public void VersionDetail_ShowsTheInstalledVersion()
        {
            Assert.True(ClientBusinessBLL.UpdateUpdateProgram.ClientVersionManager.getLocalhostCurrentVersion(out GlobalVar.Instance.currentClientSoftwareVersion));
            using (GetVersionDetail_Form form = new GetVersionDetail_Form())
            {
                Call(form, "GetVersionDetail_Form_Load");
                Assert.Equal("1.0.0.0", Find(form, "LB_SysVersion").Text);
                Assert.Equal(GlobalVar.Instance.currentClientSoftwareVersion.mainDescription, Find(form, "TB_Description").Text);
            }
        }

        [Fact]
        public void HotkeyHelp_ListsTheMainWindowsHotkeysFromTheTable()
        {
            SQLiteBaseOp db = new SQLiteBaseOp();
            db.DeleteHotKeyTable("KeyName like 'U9%'");
            Assert.True(db.AddHotKeyTable(new List<HotKeyTable> { new HotKeyTable { KeyName = "U9Reset", KeyValue = "Ctrl+Alt+F1", KeyType = "1", KeyDesc = "重置交易信息" },
                new HotKeyTable { KeyName = "U9OpenHook", KeyValue = "F9", KeyType = "0", KeyDesc = "授权码截取开关" } }));
            try
            {
                using (hotkeyexample form = new hotkeyexample())
                {
                    List<string> rows = ((DataGridView)Find(form, "dataGridView1")).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToList();
                    Assert.Contains("重置交易信息=Ctrl+Alt+F1", rows);
                    Assert.DoesNotContain("授权码截取开关=F9", rows);
                }
            }
            finally
            {
                db.DeleteHotKeyTable("KeyName like 'U9%'");
            }
        }
    }
}
