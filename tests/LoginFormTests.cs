/*
 * 登录：SysUserLogin_Form 自己的登录按钮处理（BT_UserLogin_Click），先在线登录进程内的云端替身，
 * 再以保存的用户离线登录；两次都打开收银主界面。写本地库，所以在 "Database" 集合。
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using DataDAL.TableOperation;
using Newtonsoft.Json.Linq;
using WindowsFormsUI2.common;
using WindowsFormsUI2.LoginForm;
using Xunit;

namespace Tests
{
    [Collection("Database")]
    public class LoginFormTests
    {
        /// <summary>
        /// Reads a field by name through reflection, whatever its access, to reach controls the
        /// form keeps in fields. A wrong name makes GetField return null and the GetValue call
        /// throw.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>像收银员一样：打开登录窗体，填用户名密码，勾选保存，点登录</summary>
        private static void Login(string loginMode, string name, string pwd)
        {
            // The mode is stored in the shared GlobalVar before the form is created and clicked.
            GlobalVar.Instance.loginMode = loginMode;
            SysUserLogin_Form form = new SysUserLogin_Form();
            form.Show();
            // Lets the shown form handle its queued messages before its text boxes are filled.
            Application.DoEvents();
            Field<TextBox>(form, "TB_UserLoginName").Text = name;
            Field<TextBox>(form, "TB_Password").Text = pwd;
            Field<CheckBox>(form, "CheckBox_SaveLoginId").Checked = true;
            Field<CheckBox>(form, "CheckBox_SaveLoginPwd").Checked = true;
            // 登录失败时弹出模态消息框：一分钟后关掉它，测试以断言失败结束而不挂起
            using (new System.Threading.Timer(_ => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.BeginInvoke((Action)f.Close)), null, 60000, 60000))
            {
                // The private click handler is invoked directly, with the form as sender, and runs
                // synchronously on this thread.
                typeof(SysUserLogin_Form).GetMethod("BT_UserLogin_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            }
        }

        private static void AssertSession()
        {
            // loginState "1", the user and the account and cash-client ids must all have been set
            // by the login. The main form label must show the operator.
            Assert.Equal("1", GlobalVar.Instance.loginState);
            Assert.Equal("admin", GlobalVar.Instance.userloginname);
            Assert.Equal("A10001", GlobalVar.Instance.accountid);
            Assert.Equal("CC0001", GlobalVar.Instance.cashclientid);
            WindowsFormsUI2.MainForm.MainForm main = CommonParameters.Instance.main_fm;
            Assert.True(main.Visible);
            Assert.Equal("操作员：admin", Field<Label>(main, "LB_UserLoginName").Text);
        }

        [Fact]
        public void Login_OnlineAgainstStandIn_ThenOfflineWithSavedUser_OpensMainForm()
        {
            // 本机已绑定的收银台（否则在线登录先弹出收银台绑定窗口）
            new SQLite_ShopCashClient_Op().Add(new ShopCashClient { ClientID = "CC0001", AccountID = "A10001", ClientCode = "001", ClientName = "1号收银台", IsBind = "1" });
            // The server is started from seed.json in the output directory and is stopped in the
            // finally below.
            CloudServer.Server server = CloudServer.Server.Start(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            // 测试域的 BaseDirectory 末尾没有分隔符，登录界面的启动检查会把安装版本的每个升级程序文件判为超出程序目录；
            // 这里先取走它们（启动检查在 SessionFormsTests 里以自己的域测试）
            List<JObject> updaterFiles;
            // The edits to State are made under its lock, so they do not interleave with other
            // code that locks the same object.
            lock (server.State)
            {
                // The versionFiles rows with versionId "1" are taken out of the state and kept in
                // a list so they can be put back.
                updaterFiles = server.State.Where("versionFiles", "versionId", "1").ToList();
                updaterFiles.ForEach(f => f.Remove());
            }
            try
            {
                Login("onLine", "admin", "123456");
                AssertSession();
            }
            finally
            {
                // The rows go back in finally, whether or not the login asserts passed, and before
                // the server stops.
                lock (server.State)
                {
                    updaterFiles.ForEach(f => server.State.Rows("versionFiles").Add(f));
                }
                server.Stop();
            }

            // The first main form is kept so that the offline login can be shown to create a
            // different instance.
            WindowsFormsUI2.MainForm.MainForm onlineMain = CommonParameters.Instance.main_fm;
            // Clearing these two fields makes AssertSession prove that the offline login sets them
            // again, instead of reading values left by the online login.
            GlobalVar.Instance.loginState = "0";
            GlobalVar.Instance.userloginname = null;
            Login("offLine", "admin", "123456");
            AssertSession();
            Assert.NotSame(onlineMain, CommonParameters.Instance.main_fm);
        }
    }
}
