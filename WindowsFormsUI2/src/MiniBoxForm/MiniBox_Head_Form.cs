/*
 * 收款盒子的悬浮头：界面模式 "1" 时代替主界面，置顶浮在第三方收银软件上。它显示截取到的交易金额和
 * 授权码截取开关的状态；单击展开菜单（MiniBox_Body_Form），按住拖动改变位置。
 * 全局键盘钩子在第三方收银软件在前台时接收按键：盒子热键（热键表 KeyType "0"）、顾客的付款码（授权码
 * 截取开关打开时，回车后打开收款窗体）、扫入的商品码（存入 ComCodeCap，交易成功后关联到交易流水号）。
 * 屏幕截取打开时，定时读取设置窗体选定的控件文字，取其中第一个数作为交易金额。
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using ClassLibrary.CapTable;
using ClassLibrary.Entities;
using ClassLibrary.HotKey;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClassLibrary.Utilities;
using ClassLibrary.WindowsApi;
using ClientBusinessBLL;
using ClientBusinessBLL.CaptureInfo;
using ClientBusinessBLL.Interface;
using WindowsFormsUI2.KeyboardInput;
using WindowsFormsUI2.pipline;

namespace WindowsFormsUI2.MiniBoxForm
{
    /// <summary>
    /// 挂件头
    /// </summary>
    public partial class MiniBox_Head_Form : Form
    {
        private string accountid;
        private string userloginname;
        private string shopid;
        private string cashclientid;

        /// <summary>
        /// 展开的菜单
        /// </summary>
        private MiniBox_Body_Form minibox_body_fm;

        /// <summary>
        /// 键盘钩子
        /// </summary>
        private KeyboardHook k_hook;

        /// <summary>
        /// 钩子收到的连续字母数字，回车时作为一个编码处理
        /// </summary>
        private string capCode = "";

        /// <summary>
        /// 盒子热键（热键表 KeyType "0"）
        /// </summary>
        private HotKeyManager hotkeymanager = new HotKeyManager();

        /// <summary>
        /// 是否可以操作（弹出窗体期间为 false）
        /// </summary>
        private bool swiIntMode = true;

        /// <summary>
        /// 授权码截取开关
        /// </summary>
        private bool hookonoff = true;

        /// <summary>
        /// 交易金额大于0时，扫入授权码后自动完成交易（本地参数17为 "0"）
        /// </summary>
        private bool authRetonoff = true;

        /// <summary>
        /// 交易完成后关闭授权码截取开关（本地参数18为 "0"）
        /// </summary>
        private bool authCap_AfterTrade = true;

        /// <summary>
        /// 屏幕截取交易金额开关（本地参数15为 "1"）
        /// </summary>
        private bool screenCaponoff = false;

        /// <summary>
        /// 截取的控件句柄
        /// </summary>
        private IntPtr screenCapIntPtr = IntPtr.Zero;

        /// <summary>
        /// 截取的控件所在顶级窗口的类名
        /// </summary>
        private string rootClassName = "";

        /// <summary>
        /// 截取到的交易金额
        /// </summary>
        private decimal capTransTotal = 0;

        /// <summary>
        /// 拖动：按下时的鼠标位置与是否移动过
        /// </summary>
        private Point mouseDownPoint;
        private bool dragging = false;
        private bool dragMoved = false;

        public MiniBox_Head_Form(string accountid, string userloginname, string shopid, WindowsFormsUI2.LoginForm.SysUserLogin_Form sysuserlogin_fm, WindowsFormsUI2.MainForm.MainForm main_fm, string cashclientid)
        {
            InitializeComponent();

            this.accountid = accountid;
            this.userloginname = userloginname;
            this.shopid = shopid;
            this.cashclientid = cashclientid;

            minibox_body_fm = new MiniBox_Body_Form(accountid, userloginname, shopid, cashclientid, sysuserlogin_fm, main_fm, this);
            // 菜单展开在悬浮头的上方或下方
            minibox_body_fm.StartPosition = FormStartPosition.Manual;

            // 盒子热键
            ClientBLLBaseOp baseop = new ClientBLLBaseOp();
            List<HotKeyTable> listHotKeyTable = baseop.GetHotKeyTableByKeyType("0");
            if (listHotKeyTable != null)
            {
                for (int i = 0; i < listHotKeyTable.Count; i++)
                {
                    hotkeymanager.AddHotKey(listHotKeyTable[i].KeyName, listHotKeyTable[i].KeyValue, listHotKeyTable[i].KeyDesc);
                }
            }

            // 交易金额截取方式与时间间隔
            SysLocalParameter localPar = baseop.GetSysLocalParameterByID("15");
            screenCaponoff = localPar != null && localPar.ParValue == "1";
            localPar = baseop.GetSysLocalParameterByID("16");
            int timeSpan;
            if (localPar != null && int.TryParse(localPar.ParValue, out timeSpan) && timeSpan > 0)
            {
                timer_ScreenCap.Interval = timeSpan;
            }
            // 授权码的两个选项，"0" 为打开
            localPar = baseop.GetSysLocalParameterByID("17");
            authRetonoff = localPar == null || localPar.ParValue == "0";
            localPar = baseop.GetSysLocalParameterByID("18");
            authCap_AfterTrade = localPar == null || localPar.ParValue == "0";
            baseop = null;

            // 按保存的截取位置重新找到控件
            if (screenCaponoff)
            {
                screenCapIntPtr = ScreenCapManager.GetCurrentScrCapHanddle();
            }

            k_hook = new KeyboardHook();
            k_hook.KeyDownEvent += new KeyEventHandler(hook_KeyDown);

            SwitchHookonoff(hookonoff);
        }

        private void MiniBox_Head_Form_Load(object sender, EventArgs e)
        {
            SetInterfaceStyle();
            // 上次关闭时的位置，未设定（小于0）时放在屏幕右下角
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            if (GlobalVar.Instance.miniLocationX >= 0 && GlobalVar.Instance.miniLocationY >= 0)
            {
                this.Location = new Point(GlobalVar.Instance.miniLocationX, GlobalVar.Instance.miniLocationY);
            }
            else
            {
                this.Location = new Point(area.Right - this.Width - 20, area.Bottom - this.Height - 20);
            }
            timer_ScreenCap.Enabled = true;
        }

        private void SetInterfaceStyle()
        {
            switch (GlobalVar.Instance.interfacestyletype)
            {
                case "1": // 时尚黑界面风格
                    this.BackColor = Color.Black;
                    break;
                case "2": // 清新蓝界面风格
                    this.BackColor = Color.Blue;
                    break;
            }
        }

        #region 状态

        public bool GetSwiIntMode()
        {
            return swiIntMode;
        }

        public void SetSwiIntMode(bool swiintmode)
        {
            swiIntMode = swiintmode;
        }

        public bool GetHookonoff()
        {
            return hookonoff;
        }

        /// <summary>
        /// 打开或关闭授权码截取开关
        /// </summary>
        public void SwitchHookonoff(bool onoff)
        {
            hookonoff = onoff;
            LB_HookState.Text = onoff ? "授权码截取：开" : "授权码截取：关";
        }

        public void HookStop()
        {
            try
            {
                k_hook.Stop();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("MiniBox_Head_Form HookStop失败", ex.Message);
            }
            capCode = "";
        }

        public void HookReStart()
        {
            try
            {
                k_hook.Stop();
                k_hook.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("MiniBox_Head_Form HookReStart失败", ex.Message);
            }
            capCode = "";
        }

        public List<HotKey> GetCacheHotKey()
        {
            return hotkeymanager.List_HotKey;
        }

        public void SetCacheHotKey(List<HotKey> listHotKey)
        {
            hotkeymanager.List_HotKey = listHotKey;
        }

        #endregion

        #region 交易金额截取

        public bool GetScreenCaponoff()
        {
            return screenCaponoff;
        }

        public void SetScreenCaponoff(bool onoff)
        {
            screenCaponoff = onoff;
            if (!onoff)
            {
                capTransTotal = 0;
                LB_TransTotal.Text = "￥0.00";
            }
        }

        public string GetRootClassName()
        {
            return rootClassName;
        }

        /// <summary>
        /// 设置窗体选定的截取目标（只有顶级窗口类名在本窗体中使用）
        /// </summary>
        public void SetScreenCapPar(RECT shape, string rootname, string rootclassname, string text, string hwnd, string cls, string id, string shapetext, string roothwnd)
        {
            rootClassName = rootclassname;
        }

        public void SetScreenCapIntPtr(IntPtr hwnd)
        {
            screenCapIntPtr = hwnd;
        }

        public void SetScreenCapTimeSpan(int timespan)
        {
            timer_ScreenCap.Interval = timespan;
        }

        public void SetAuthRetonoff(bool onoff)
        {
            authRetonoff = onoff;
        }

        public void SetAuthCap_AfterTrade(bool onoff)
        {
            authCap_AfterTrade = onoff;
        }

        /// <summary>
        /// 定时读取截取控件的文字，去掉逗号后取第一个数作为交易金额
        /// </summary>
        private void timer_ScreenCap_Tick(object sender, EventArgs e)
        {
            if (screenCaponoff && screenCapIntPtr != IntPtr.Zero)
            {
                string text = WindowApi.GetWindowTextEX(screenCapIntPtr).Replace(",", "");
                Match match = Regex.Match(text, @"[+-]?\d+[.]?\d*");
                capTransTotal = match.Success ? decimal.Parse(match.Value) : 0;
                LB_TransTotal.Text = "￥" + capTransTotal.ToString("f2");
            }
        }

        #endregion

        #region 收款

        /// <summary>
        /// 打开收款窗体，交易金额为截取到的金额
        /// </summary>
        public void GoToTradeForm()
        {
            GoToTradeForm("");
        }

        /// <summary>
        /// 打开收款窗体；带着钩子截取的付款码时，金额大于0且参数17打开则直接发起交易
        /// </summary>
        private void GoToTradeForm(string authcode)
        {
            if (!swiIntMode)
            {
                return;
            }
            minibox_body_fm.Hide();
            HookStop();
            SetSwiIntMode(false);

            string transtotal = capTransTotal > 0 ? capTransTotal.ToString("f2") : "";
            bool autotrade = authRetonoff && authcode != "" && capTransTotal > 0;
            MiniBox_Trade_Form minibox_trade_fm = new MiniBox_Trade_Form(accountid, userloginname, shopid, cashclientid, transtotal, authcode, autotrade);
            DialogResult result = minibox_trade_fm.ShowDialog();
            minibox_trade_fm.Dispose();
            // 交易成功后按参数18关闭授权码截取开关
            if (result == DialogResult.OK && authCap_AfterTrade)
            {
                SwitchHookonoff(false);
            }

            SetSwiIntMode(true);
            HookReStart();
        }

        #endregion

        #region 键盘钩子

        private void hook_KeyDown(object sender, KeyEventArgs e)
        {
            if (!swiIntMode)
            {
                return;
            }
            // 盒子热键
            HotKey hotkey = hotkeymanager.IfExistKeyValue(HotKeyHelper.GetStringKeyValueForMiniBoxHotKey(e));
            if (hotkey != null)
            {
                capCode = "";
                // 钩子回调中不做耗时的事（打印等），回调结束后再执行
                this.BeginInvoke(new Action<string>(DoHotKey), hotkey.KeyName);
                return;
            }

            string keyvalue = HotKeyHelper.GetStringKeyValueForHook(e);
            if (!string.IsNullOrEmpty(keyvalue))
            {
                capCode = capCode + keyvalue;
                return;
            }
            if (e.KeyCode == Keys.Enter && capCode != "")
            {
                string code = capCode;
                capCode = "";
                if (hookonoff && MiniBox_Trade_Form.GetPayMethod(code) != "")
                {
                    // 付款码：回车不再传给第三方收银软件，钩子回调结束后打开收款窗体
                    k_hook.SetKeyBoardHookPar(true);
                    this.BeginInvoke(new Action<string>(GoToTradeForm), code);
                }
                else if (code.Length == 13)
                {
                    AddComCodeCap(code);
                }
                return;
            }
            capCode = "";
        }

        /// <summary>
        /// 保存扫入的商品码，交易成功后由收款关联到交易流水号
        /// </summary>
        private void AddComCodeCap(string code)
        {
            ComCodeCap comcodecap = new ComCodeCap();
            comcodecap.ID = Guid.NewGuid().ToString("N");
            comcodecap.AccountID = accountid;
            comcodecap.ShopID = shopid;
            comcodecap.ClientID = cashclientid;
            comcodecap.TransCode = "";
            comcodecap.CapComCode = code;
            comcodecap.CreateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            comcodecap.CreateBy = userloginname;
            comcodecap.LstEditBy = userloginname;
            comcodecap.LstEditTime = comcodecap.CreateTime;
            CapComCodeManager.AddComCodeCap(comcodecap);
        }

        private void DoHotKey(string keyname)
        {
            switch (keyname)
            {
                case "OpenHook": // 授权码截取开关
                    SwitchHookonoff(!hookonoff);
                    break;
                case "MiniBoxLstTimPrt": // 打印最新交易
                    TransDetail transdetail = new ClientBLLBaseOp().GetLstTimTransDetail(accountid);
                    if (transdetail != null)
                    {
                        using (PrintManager printmanager = new PrintManager(GlobalVar.Instance.printerName, GlobalVar.Instance.ifprintDialog, GlobalVar.Instance.ifPageSetupDialog, GlobalVar.Instance.ifPrintPreviewDialog))
                        {
                            printmanager.GetPrintStr(shopid, userloginname, transdetail, (List<MainTransShow>)null);
                            printmanager.NowPrint(GlobalVar.Instance.printNumber);
                        }
                    }
                    break;
                case "MiniBoxLstTimRedictPrt": // 打印最新重定向
                    PrintInfoCap printinfocap = CapPrintInfoManager.GetPrintInfoCapTheLast();
                    if (printinfocap != null)
                    {
                        PipeServer.PrintFile(printinfocap.CapPrtInfo);
                    }
                    break;
                case "UpdateScrCapWhdl": // 刷新截取句柄
                    screenCapIntPtr = ScreenCapManager.GetCurrentScrCapHanddle();
                    break;
            }
        }

        #endregion

        #region 拖动与菜单

        private void Head_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dragging = true;
                dragMoved = false;
                mouseDownPoint = Control.MousePosition;
            }
        }

        private void Head_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                Point now = Control.MousePosition;
                if (dragMoved || Math.Abs(now.X - mouseDownPoint.X) > 3 || Math.Abs(now.Y - mouseDownPoint.Y) > 3)
                {
                    dragMoved = true;
                    this.Location = new Point(this.Left + now.X - mouseDownPoint.X, this.Top + now.Y - mouseDownPoint.Y);
                    mouseDownPoint = now;
                    minibox_body_fm.Hide();
                }
            }
        }

        /// <summary>
        /// 单击（未拖动）展开或收起菜单
        /// </summary>
        private void Head_MouseUp(object sender, MouseEventArgs e)
        {
            if (dragging && !dragMoved && swiIntMode)
            {
                if (minibox_body_fm.Visible)
                {
                    minibox_body_fm.Hide();
                }
                else
                {
                    // 与交易后的提示窗体一样，下方放得下时放在悬浮头下方，否则放在上方
                    minibox_body_fm.Location = new Point(this.Left, common.CommonParameters.Instance.minibox_promptbox_form_display_sign == "0" ? this.Bottom + 2 : this.Top - minibox_body_fm.Height - 2);
                    minibox_body_fm.Show();
                }
            }
            dragging = false;
        }

        /// <summary>
        /// 菜单和交易后的提示窗体（ShowPriceComparisonDisplayFormThread）的位置："0" 悬浮头下方，"1" 上方
        /// </summary>
        private void MiniBox_Head_Form_LocationChanged(object sender, EventArgs e)
        {
            common.CommonParameters.Instance.minibox_promptbox_form_display_sign = this.Bottom + minibox_body_fm.Height + 2 <= Screen.PrimaryScreen.WorkingArea.Bottom ? "0" : "1";
        }

        #endregion
    }
}
