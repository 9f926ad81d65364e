/*
 * 系统设置：显示本地的账户、门店与收银台信息，并打开各设置窗口（本地参数、小票打印、全局参数、热键、
 * 手动数据同步、空间清理、登录启动、修改密码）。退出系统与返回登录先经 SmallMessage_Form 确认
 * （确认时回调 SetIsConfirm(true)），再由 MainForm.MakeSureExit 设 "1"（退出）或 "2"（返回登录），
 * 关闭本窗口后由调用者按 MainForm.GetExit 处理。
 */
using System;
using System.Windows.Forms;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using WindowsFormsUI2.HotKeyForm;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.SysForm
{
    public partial class GetSysShopInfo_Form : FFormStyle.fForm
    {
        /// <summary>
        /// The constructor stores these session values so each settings button can pass the
        /// account, operator, shop and cash-client IDs to the window it opens.
        /// </summary>
        private string accountid;
        private string userloginname;
        private string shopid;
        private string cashclientid;
        /// <summary>
        /// The main window. It is handed to the hot-key settings form, and ConfirmExit tells it
        /// which exit path to take.
        /// </summary>
        private MainForm.MainForm main_fm;
        /// <summary>
        /// Uses the same handshake as the other forms: the flag is reset before each
        /// SmallMessage_Form opens and read after it closes.
        /// </summary>
        private bool isconfirm = false;

        public GetSysShopInfo_Form(string accountid, string userloginname, string shopid, MainForm.MainForm main, string cashclientid)
        {
            InitializeComponent();
            this.accountid = accountid;
            this.userloginname = userloginname;
            this.shopid = shopid;
            this.cashclientid = cashclientid;
            this.main_fm = main;

            LB_AccountID.Text = accountid;
            LB_UserLoginName.Text = userloginname;

            // Shop details come from local storage. If no record is returned, the shop labels stay
            // empty.
            ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
            SysShop_Info shop = clientBLLBaseOp.GetLocalShopInfo();
            if (shop != null)
            {
                LB_ShopName.Text = shop.ShopName;
                LB_ShopAddress.Text = shop.ShopAddress;
                // Format leaves a stray space when one part is empty. For example, contact "" and
                // phone "123" give " 123", and Trim reduces it to "123".
                LB_Contact.Text = string.Format("{0} {1}", shop.Contact1, shop.Phone1).Trim();
                LB_TobaccoPermitID.Text = shop.TobaccoPermitID;
            }
            // If no record matches the cash-client ID, the cash-register label stays blank.
            ShopCashClient cashclient = CashClientManager.GetShopCashClientByID(cashclientid);
            if (cashclient != null)
            {
                LB_CashClient.Text = string.Format("{0} {1}", cashclient.ClientCode, cashclient.ClientName).Trim();
            }
        }

        /// <summary>
        /// SmallMessage_Form 确认时回调
        /// </summary>
        public void SetIsConfirm(bool isconf)
        {
            isconfirm = isconf;
        }

        /// <summary>
        /// Shows a settings window modally and then disposes it. Every settings button goes through
        /// this method.
        /// </summary>
        private void ShowSetForm(Form form)
        {
            // 窗体在构造中失败时已自行关闭（如热键设置读取缓存失败）
            if (form.IsDisposed)
            {
                // No attempt is made to show the disposed form. The user sees a failure message
                // instead, and the method returns.
                SmallTimerMessage_Form msg = new SmallTimerMessage_Form("设置信息读取失败！", 1500);
                msg.ShowDialog();
                msg.Dispose();
                return;
            }
            form.ShowDialog();
            // Disposed explicitly because closing a form shown with ShowDialog hides it rather
            // than disposing it.
            form.Dispose();
        }

        //本地参数
        private void BT_SetLocalPar_Click(object sender, EventArgs e)
        {
            ShowSetForm(new SetLocalPar_Form(accountid, userloginname));
        }

        //小票打印
        private void BT_SetSmallTicket_Click(object sender, EventArgs e)
        {
            ShowSetForm(new SetSmallTicKet_Form(accountid, userloginname));
        }

        //全局参数
        private void BT_SetGlobalPar_Click(object sender, EventArgs e)
        {
            ShowSetForm(new SetGlobalPar_Form(accountid, shopid, userloginname));
        }

        //热键设置
        private void BT_SetHotKey_Click(object sender, EventArgs e)
        {
            ShowSetForm(new SetLocalHotKey_Form(accountid, userloginname, shopid, main_fm));
        }

        //数据同步
        private void BT_DataSync_Click(object sender, EventArgs e)
        {
            ShowSetForm(new ManualDataSync_Form(accountid, userloginname, shopid, cashclientid));
        }

        //空间清理
        private void BT_ClearSpace_Click(object sender, EventArgs e)
        {
            // The space-clearing and auto-run windows take no session values.
            ShowSetForm(new ClearSpace_Form());
        }

        //登录启动设置
        private void BT_SetAutoRun_Click(object sender, EventArgs e)
        {
            ShowSetForm(new SetAutoRun_Form());
        }

        //修改密码
        private void BT_EditPwd_Click(object sender, EventArgs e)
        {
            ShowSetForm(new UserStaffEditPwd_Form(accountid, userloginname, shopid));
        }

        /// <summary>
        /// 确认后通过主界面设置退出方式并关闭本窗口
        /// </summary>
        private void ConfirmExit(string msg, string exittype)
        {
            // Reset so that only a confirmation given during this particular dialog can trigger
            // the exit.
            isconfirm = false;
            SmallMessage_Form sm = new SmallMessage_Form(msg, "1", this);
            sm.ShowDialog();
            sm.Dispose();
            if (isconfirm)
            {
                // MakeSureExit runs before Close, so the main window already holds the exit type
                // when this dialog returns to its caller. If the user cancels, this window stays
                // open.
                main_fm.MakeSureExit(exittype);
                this.Close();
            }
        }

        //返回登录
        private void BT_BackLogin_Click(object sender, EventArgs e)
        {
            ConfirmExit("确定要返回登录界面吗？", "2");
        }

        //退出系统
        private void BT_Exit_Click(object sender, EventArgs e)
        {
            ConfirmExit("确定要退出系统吗？", "1");
        }

        private void BT_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GetSysShopInfo_Form_Load(object sender, EventArgs e)
        {
            // Centres the form. For example, a 1920-pixel-wide screen and a 620-pixel-wide form
            // give Left = 960 - 310 = 650.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
        }
    }
}
