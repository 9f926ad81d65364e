// Tests of ClassLibrary's own rules: the session lookups of GlobalVar, the hotkey text, the HTTP calls
// (against a local HttpListener on 127.0.0.1), the saved-password cipher and the JSON date format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.HotKey;
using ClassLibrary.Httplib;
using ClassLibrary.SynevexSign;
using ClassLibrary.TableStructure;
using ClassLibrary.UpdateTables;
using ClassLibrary.Utilities;
using Xunit;

namespace Tests
{
    /// <summary>
    /// GlobalVar is reached through its shared Instance, so each test assigns the list it reads.
    /// The results then depend only on the data set here, not on what other tests left behind.
    /// </summary>
    public class GlobalVarTests
    {
        [Fact]
        public void PayChannelLookupsFindByCodeAndByFlag_AndGiveAnEmptyChannelWhenMissing()
        {
            // A fresh list replaces whatever was there, so the lookups below see exactly these two
            // channels.
            GlobalVar.Instance.List_PayChannelInfo = new List<PayChannelInfo>
            {
                new PayChannelInfo { code = "amount", payChanelFlag = "CASH" },
                new PayChannelInfo { code = "wx", payChanelFlag = "WXPAY" },
            };

            // Looking up the code "wx" must return the whole matching entry, which is checked
            // through its flag "WXPAY".
            Assert.Equal("WXPAY", GlobalVar.Instance.getPayChannelByCode("wx").payChanelFlag);
            Assert.Equal("amount", GlobalVar.Instance.getPayChannelByPayChanelFlag("CASH").code);
            // The callers test the flag for empty ("该支付渠道不存在") and switch on the code.
            Assert.True(string.IsNullOrEmpty(GlobalVar.Instance.getPayChannelByCode("Alipay").payChanelFlag));
            // A flag with no match still yields an object, whose code is null, rather than a null
            // reference; otherwise reading .code here would throw.
            Assert.Null(GlobalVar.Instance.getPayChannelByPayChanelFlag("OTHER").code);
        }

        [Fact]
        public void MenuPermissionIsGrantedOnlyForTheUsersMenus()
        {
            // MainForm loads the user's menus from the local FrontMenu/FrontRoleAuthCtrl tables.
            GlobalVar.Instance.List_FrontMenu_Info = new List<FrontMenu_Info> { new FrontMenu_Info { MenuID = "2" } };

            // Permission is membership of the MenuID in the list just assigned: "2" is in it and
            // "13" is not.
            Assert.True(GlobalVar.Instance.IfHaveMenuAuth("2"));
            Assert.False(GlobalVar.Instance.IfHaveMenuAuth("13"));
        }
    }

    public class HotKeyHelperTests
    {
        [Fact]
        public void KeyTextNamesModifiersAndKey_AndTheHookTakesOnlyDigitsAndLetters()
        {
            // The key data combines F1 with Control and Alt. The expected text puts the modifiers
            // in Ctrl, Alt order, then the key name, all joined by "+".
            string text = HotKeyHelper.GetStringKeyValue(new KeyEventArgs(Keys.F1 | Keys.Control | Keys.Alt));
            Assert.Equal("Ctrl+Alt+F1", text);
            // StringCheckChar with the argument "16" is expected to accept a complete combination
            // and to reject the bare modifier prefix that a Control-only press produces.
            Assert.True(PublicStringHelper.StringCheckChar(text, "16"));
            // Pressing only the Control key gives the modifier prefix with an empty key name after
            // the "+".
            Assert.Equal("Ctrl+", HotKeyHelper.GetStringKeyValue(new KeyEventArgs(Keys.ControlKey | Keys.Control)));
            Assert.False(PublicStringHelper.StringCheckChar("Ctrl+", "16"));

            // The hook variant reduces a numpad digit to the bare digit, keeps a letter as is, and
            // gives an empty string for other keys such as Enter.
            Assert.Equal("7", HotKeyHelper.GetStringKeyValueForHook(new KeyEventArgs(Keys.NumPad7)));
            Assert.Equal("K", HotKeyHelper.GetStringKeyValueForHook(new KeyEventArgs(Keys.K)));
            Assert.Equal("", HotKeyHelper.GetStringKeyValueForHook(new KeyEventArgs(Keys.Enter)));
        }
    }

    /// <summary>
    /// xUnit builds a new instance for every test and calls Dispose after it, so each test gets its
    /// own listener on its own port.
    /// </summary>
    public class HttpServiceTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string url;
        /// <summary>
        /// These are written by the Serve thread before it sends the response. The HTTP call in the
        /// test returns only after that response, so the asserts read filled-in values.
        /// </summary>
        private string receivedBody, receivedAuth, receivedContentType;

        public HttpServiceTests()
        {
            // Port 0 lets the OS choose a free loopback port. The probe is stopped at once so the
            // HttpListener can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end with "/", and request paths are appended to this url
            // by the tests.
            url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(url);
            listener.Start();
        }

        public void Dispose()
        {
            // Closing the listener makes any GetContext still blocked in a Serve thread throw, and
            // that thread's catch ends it quietly.
            listener.Close();
        }

        /// <summary>
        /// Answers one request on a background thread.
        /// </summary>
        private void Serve(int status, byte[] answer, int delayMs = 0)
        {
            // Each call answers exactly one request, so a test starts it once before each HTTP
            // call it expects.
            new Thread(() =>
            {
                try
                {
                    // This blocks until a request arrives. The whole body is read before
                    // answering, so receivedBody holds the complete request text.
                    HttpListenerContext context = listener.GetContext();
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        receivedBody = reader.ReadToEnd();
                    }
                    receivedAuth = context.Request.Headers["Authorization"];
                    receivedContentType = context.Request.ContentType;
                    // With delayMs of 0 the answer goes out at once; a longer delay lets a test
                    // run past the client's timeout.
                    Thread.Sleep(delayMs);
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                    // the listener was closed by the test
                }
            }) { IsBackground = true }.Start();
        }

        [Fact]
        public void TokenPostSendsTheBodyAndTheToken_AndReturnsTheAnswer()
        {
            // The non-ASCII result checks that the answer bytes are decoded as UTF-8 on the client
            // side.
            Serve(200, Encoding.UTF8.GetBytes("{\"code\":200,\"result\":\"好\"}"));

            // The arguments are the body, the URL, the token, the content type, a flag, and the
            // timeout 5. The slow-server test shows that a timeout of 1 expires before a 3000 ms
            // delay.
            string answer = HttpService.TokenPost("{\"accountId\":\"A1\"}", url + "Account_Mapping/Restriction_Get", "T0K", "application/json;charset=UTF-8", false, 5);

            Assert.Equal("{\"accountId\":\"A1\"}", receivedBody);
            // The token must arrive as an Authorization header with the "Bearer " prefix.
            Assert.Equal("Bearer T0K", receivedAuth);
            Assert.Equal("application/json;charset=UTF-8", receivedContentType);
            Assert.Equal("好", JsonUtil.JsonString2Object<Respones>(answer).result.ToString());
        }

        [Fact]
        public void Post1SendsNoToken_AndAnErrorStatusStillGivesTheServersText()
        {
            Serve(500, Encoding.UTF8.GetBytes("{\"code\":500,\"message\":\"密码错误\"}"));

            // The 500 status must not surface as an exception; the server's JSON body comes back
            // as the answer text.
            string answer = HttpService.Post1("{}", url + "Token_Mapping/Token_Get", "application/json;charset=UTF-8", false, 5);

            // A null header means Post1 sends no Authorization header at all.
            Assert.Null(receivedAuth);
            Assert.Equal("密码错误", JsonUtil.JsonString2Object<Respones>(answer).message);
        }

        [Fact]
        public void ASlowServerTimesOutInSeconds_AndNoServerThrows()
        {
            // The server holds its answer for 3000 ms, so a timeout of 1 expires first. The status
            // must be Timeout, not some other failure.
            Serve(200, Encoding.UTF8.GetBytes("{}"), 3000);
            WebException slow = Assert.Throws<WebException>(() => HttpService.Post1("", url + "maintMode_Mapping/maintMode_Get", "application/json;charset=UTF-8", false, 1));
            Assert.Equal(WebExceptionStatus.Timeout, slow.Status);

            // After Stop nothing listens on the port, so the call must fail with a WebException.
            // The three-argument form relies on TokenPost's defaults.
            listener.Stop();
            Assert.Throws<WebException>(() => HttpService.TokenPost("", url, "T0K"));
        }

        [Fact]
        public void DownloadStoresTheFileWhereTheUpdaterChecksIt()
        {
            byte[] content = Encoding.UTF8.GetBytes("new version of the file");
            Serve(200, content);
            // The expected location is BaseDirectory, then autoUpdateTemp, then relativePath, then
            // fileName. The path built below matches that.
            ClientVersionFiles file = new ClientVersionFiles { id = "f1", relativePath = "sub/", fileName = "a.txt" };
            // length is passed by ref and must come back as the number of bytes received, here the
            // length of content.
            int length = 0;

            Assert.True(HttpService.PostDownloadFile("{\"id\":\"f1\"}", url, "application/json;charset=UTF-8", false, 5, file, ref length));

            // The path the client's ClientVersionManager reads back for its MD5 check.
            string path = AppDomain.CurrentDomain.BaseDirectory + @"autoUpdateTemp\" + @"sub\" + "a.txt";
            Assert.Equal(content.Length, length);
            Assert.Equal(content, File.ReadAllBytes(path));
        }
    }

    public class ClassLibraryUtilityTests
    {
        [Fact]
        public void SavedPasswordDecryptsWithTheLoginName()
        {
            // The login name is the key and the password is the plaintext. The cipher must differ
            // from the plaintext and decrypt back exactly, including the non-ASCII characters.
            string cipher = EncryptHandler.Encrypt("admin", "pass中文123");
            Assert.NotEqual("pass中文123", cipher);
            Assert.Equal("pass中文123", EncryptHandler.Decrypt("admin", cipher));
            // Only the first 8 characters of the login name are the key.
            Assert.Equal("x", EncryptHandler.Decrypt("longlogin", EncryptHandler.Encrypt("longlogi", "x")));
        }

        [Fact]
        public void JsonDatesAreWrittenAndReadAsYearMonthDayHourMinuteSecond()
        {
            ClientWorkingMode mode = new ClientWorkingMode { workingMode = "NORMAL_WORKING_MODE", modeSetDate = new DateTime(2024, 1, 5, 9, 30, 12) };

            // The date-aware serializer writes DateTime as year-month-day hour:minute:second, with
            // zero-padded parts and a 24-hour clock, as the asserted string shows.
            string json = JsonUtil.Object2JsonStringWithDateTimeFormat(mode);

            Assert.Contains("\"modeSetDate\":\"2024-01-05 09:30:12\"", json);
            // The format carries no fractional seconds, so a value with whole seconds reads back
            // equal. A value with milliseconds would not compare equal.
            Assert.Equal(mode.modeSetDate, JsonUtil.JsonString2ObjectWithDateTimeFormat<ClientWorkingMode>(json).modeSetDate);
        }
    }
}
