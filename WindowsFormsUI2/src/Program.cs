/*
 * 程序入口：建本地数据库，按网络检测定登录模式（在线 "onLine"，否则离线），
 * 设置其它窗体不设的全局值，然后打开登录窗体；登录窗体关闭时程序结束。
 */
using System;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;
using DataDAL.Utilities;

namespace WindowsFormsUI2
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for dialogs and other COM-based
        /// features.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must be applied before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The local databases must exist before parameter 21 is read below.
            DatabaseInit.CreateDatabases();
            GlobalVar.Instance.loginMode = NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection ? "onLine" : "offLine";
            // 无弹窗、无交易时为 true
            GlobalVar.Instance.mainSwiIntMode = true;
            // 本地参数 21：交易后是否展示推荐窗体，0 显示
            SysLocalParameter recommend = new ClientBLLBaseOp().GetSysLocalParameterByID(new SysLocalParameter { ParID = "21" });
            // If parameter 21 is missing, the value defaults to "0".
            GlobalVar.Instance.ifrecommendactivity = recommend == null ? "0" : recommend.ParValue;

            // Run returns, and the program ends, when the login form closes.
            Application.Run(new LoginForm.SysUserLogin_Form());
        }
    }
}
