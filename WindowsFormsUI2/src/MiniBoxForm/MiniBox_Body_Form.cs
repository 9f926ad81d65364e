/*
 * Implements the expanded body of the floating mini panel, which works alongside a head form
 * passed in with the login and main forms. Each button handler first asks the head whether
 * interaction is enabled. It then hides the panel, stops the head's hook, shows a modal dialog,
 * restores the head's size from the global mini settings, re-enables interaction and restarts the
 * hook. The head's hook switch is turned off around the dialog and turned back on only if it was
 * on at click time. The exit handler also saves the head's screen position and acts on the main
 * form's exit code to log out or shut the main form. Double buffering and a composited window
 * style are applied from construction to reduce flicker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClientBusinessBLL;
using ClassLibrary;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using System.Reflection;


namespace WindowsFormsUI2.MiniBoxForm
{
    /// <summary>
    /// 挂件body
    /// </summary>
    public partial class MiniBox_Body_Form : Form
    {
        // 公用
        WindowsFormsUI2.LoginForm.SysUserLogin_Form sysuserlogin_fm1; // 登录窗体
        /// <summary>
        /// Used only by the exit handler, which opens the change-shifts dialog with it and then
        /// reads its exit code.
        /// </summary>
        WindowsFormsUI2.MainForm.MainForm main_fm1; // 主窗体
        /// <summary>
        /// Shared with every handler: it gates clicks through GetSwiIntMode and is hidden, resized
        /// and shown again around each dialog, so it must be non-null.
        /// </summary>
        private MiniBox_Head_Form minibox_head_fm1; // 挂件头体
        /// <summary>
        /// Holds the code returned by main_fm1.GetExit(); only "1" (log out) and "2" (close the
        /// main form) trigger further steps.
        /// </summary>
        string IsExit="0"; // 是否推出

        /// <summary>
        /// Called from the Load handler, so it overrides the designer colors. Only style types "1"
        /// and "2" change anything; any other value keeps the colors set in InitializeComponent.
        /// </summary>
        private void SetInterfaceStyle()
        {
            string interfacestyletype = ClassLibrary.Entities.GlobalVar.Instance.interfacestyletype; // 界面风格类型
            switch (interfacestyletype)
            {
                case "1": // 时尚黑界面风格
                    this.BackColor = System.Drawing.Color.Black;
                    BT_Collection.BackColor = System.Drawing.Color.Black; BT_Collection.ForeColor = System.Drawing.Color.White;
                    BT_TranscationManager.BackColor = System.Drawing.Color.Black; BT_TranscationManager.ForeColor = System.Drawing.Color.White;
                    BT_MiniParSet.BackColor = System.Drawing.Color.Black; BT_MiniParSet.ForeColor = System.Drawing.Color.White;
                    BT_Exit.BackColor = System.Drawing.Color.Black; BT_Exit.ForeColor = System.Drawing.Color.White;
                    break;
                case "2": // 清新黑界面风格
                    this.BackColor = System.Drawing.Color.Blue;
                    BT_Collection.BackColor = System.Drawing.Color.Blue; BT_Collection.ForeColor = System.Drawing.Color.White;
                    BT_TranscationManager.BackColor = System.Drawing.Color.Blue; BT_TranscationManager.ForeColor = System.Drawing.Color.White;
                    BT_MiniParSet.BackColor = System.Drawing.Color.Blue; BT_MiniParSet.ForeColor = System.Drawing.Color.White;
                    BT_Exit.BackColor = System.Drawing.Color.Blue; BT_Exit.ForeColor = System.Drawing.Color.White;
                    break;
            }
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public MiniBox_Body_Form(string accountid, string userloginname, string shopid, string clientid,WindowsFormsUI2.LoginForm.SysUserLogin_Form sysuserlogin_fm, WindowsFormsUI2.MainForm.MainForm main_fm, MiniBox_Head_Form minibox_head_fm)
        {
            // Must run before set_load, because DoubleBuffer walks the Controls collection that
            // InitializeComponent fills.
            InitializeComponent();

            set_load();

            // The designer hides these labels, so their Text serves only as storage; the handlers
            // pass it on to the dialogs they open.
            LB_AccountID.Text = accountid;
            LB_UserLoginName.Text = userloginname;
            LB_ShopID.Text = shopid;
            LB_CashClientID.Text = clientid;

            // The login form is used only by the exit handler, for MakeSureExit, logout and
            // reshowing itself.
            this.sysuserlogin_fm1 = sysuserlogin_fm;
            this.main_fm1 = main_fm;
            this.minibox_head_fm1 = minibox_head_fm;
        }
        /// <summary>
        /// 挂件body载入
        /// </summary>
 
        private void MiniBox_Body_Form_Load(object sender, EventArgs e)
        {
            this.SetInterfaceStyle();
            // 0.9 leaves the panel 90% opaque, so whatever lies behind it shows through slightly.
            this.Opacity = 0.9;
            this.SetStyle(ControlStyles.UserPaint, true);          //控件支持自绘
            this.SetStyle(ControlStyles.DoubleBuffer, true);              //双重缓冲，控件绘画时无闪烁
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);      //忽略擦除消息（WM_ERASEBKGND）减少闪烁
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);  //使用不透明度参数，指定背景色的Alpha分量（控件支持Alpha通道）
            this.SetStyle(ControlStyles.StandardDoubleClick, false);   //忽略双击（WM_?BUTTONDBLCLK）减少闪烁
            this.SetStyle(ControlStyles.Selectable, true);//可以接受焦点
        }
        #region 收款
        /// <summary>
        /// 收款按钮
        /// </summary>
        public void BT_Collection_Click(object sender, EventArgs e)
        {
            // While the head reports false, the click is ignored entirely. Unlike the other
            // buttons, this path leaves the hook running and the head visible, and hands control
            // to the head's GoToTradeForm.
            if (this.minibox_head_fm1.GetSwiIntMode()) // 悬浮当鼠标悬停窗体时处于停用状态
            {
                this.Hide();
                minibox_head_fm1.GoToTradeForm(); // 调用父类最小化窗体方法
            }
        }
        #endregion
        #region 交易管理
        /// <summary>
        /// 交易管理按钮
        /// </summary>
        private void BT_TranscationManager_Click(object sender, EventArgs e)
        {
            if (minibox_head_fm1.GetSwiIntMode()) // 悬浮当鼠标悬停窗体时处于停用状态
            {
                // A denied user gets the message and the early return. Interaction is switched off
                // while the modal message shows and back on afterwards, and the hook and panels
                // are never touched on this path.
                if (!ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("2")) // 事务菜单不为空的情况下判断是否有权限
                {
                    this.minibox_head_fm1.SetSwiIntMode(false); // 悬浮当鼠标悬停窗体时处于停用状态
                    WindowsFormsUI2.MessageForm.SmallMessage_Form messageSmall_fm = new WindowsFormsUI2.MessageForm.SmallMessage_Form("您没有权限进行[交易管理]！");
                    messageSmall_fm.ShowDialog();
                    messageSmall_fm.Dispose(); // 释放窗体 
                    this.minibox_head_fm1.SetSwiIntMode(true); // 悬浮当鼠标悬停窗体时处于停用状态
                    return; // 中止操作
                }
                // The hook is stopped and both forms are hidden before the modal dialog opens.
                // Interaction is also switched off, so a click on the head cannot start a second
                // handler meanwhile.
                minibox_head_fm1.HookStop(); // 停止钩子
                minibox_head_fm1.Hide();
                this.Hide();
                this.minibox_head_fm1.SetSwiIntMode(false); // 悬浮当鼠标悬停窗体时处于停用状态
                // The switch state is read once here. The two branches below differ only in that
                // the "on" branch turns it off for the dialog and back on at the end; a switch
                // that was off stays off.
                if (minibox_head_fm1.GetHookonoff()) // 如果点击时开关为打开状态
                {
                    this.minibox_head_fm1.SwitchHookonoff(false);
                    WindowsFormsUI2.TranscationForm.GetTransDetail_Form getTransDetail_fm = new WindowsFormsUI2.TranscationForm.GetTransDetail_Form(LB_AccountID.Text, LB_UserLoginName.Text, LB_ShopID.Text, LB_CashClientID.Text);
                    getTransDetail_fm.ShowDialog();
                    getTransDetail_fm.Dispose(); // 释放窗体 
                    // Sizes are read only after the dialog closes, so the values GlobalVar holds
                    // at that moment decide the head's size. "0" restores the configured size, for
                    // example 60 and 40 give Size(60, 40); "1" shows the head at 0×0; any other
                    // value keeps the current size.
                    if (ClassLibrary.Entities.GlobalVar.Instance.miniIfShow == "0")
                    {
                        minibox_head_fm1.Size = new System.Drawing.Size(ClassLibrary.Entities.GlobalVar.Instance.miniHeadSizeWidth, ClassLibrary.Entities.GlobalVar.Instance.miniHeadSizeHeight);
                    }
                    else if (ClassLibrary.Entities.GlobalVar.Instance.miniIfShow == "1")
                    {
                        minibox_head_fm1.Size = new System.Drawing.Size(0, 0);
                    }
                    // Order of restore: size, show, re-enable interaction, then restart the hook,
                    // so the hook only comes back after the head is usable again.
                    minibox_head_fm1.Show();
                    this.minibox_head_fm1.SetSwiIntMode(true); // 悬浮当鼠标悬停窗体时处于停用状态
                    minibox_head_fm1.HookReStart(); // 开始钩子
                    this.minibox_head_fm1.SwitchHookonoff(true);
                }
                else
                { 
                    WindowsFormsUI2.TranscationForm.GetTransDetail_Form getTransDetail_fm = new WindowsFormsUI2.TranscationForm.GetTransDetail_Form(LB_AccountID.Text, LB_UserLoginName.Text, LB_ShopID.Text, LB_CashClientID.Text);
                    getTransDetail_fm.ShowDialog();
                    getTransDetail_fm.Dispose(); // 释放窗体 

                    if (ClassLibrary.Entities.GlobalVar.Instance.miniIfShow == "0")
                    {
                        minibox_head_fm1.Size = new System.Drawing.Size(ClassLibrary.Entities.GlobalVar.Instance.miniHeadSizeWidth, ClassLibrary.Entities.GlobalVar.Instance.miniHeadSizeHeight);
                    }
                    else if (ClassLibrary.Entities.GlobalVar.Instance.miniIfShow == "1")
                    {
                        minibox_head_fm1.Size = new System.Drawing.Size(0, 0);
                    }
                    minibox_head_fm1.Show();
                    this.minibox_head_fm1.SetSwiIntMode(true); // 悬浮当鼠标悬停窗体时处于停用状态
                    minibox_head_fm1.HookReStart(); // 开始钩子
                }

            }
        }
        #endregion
        #region 设置
        /// <summary>
        /// 设置按钮
        /// </summary>
        private void BT_MiniParSet_Click(object sender, EventArgs e)
        {
            // Follows the same hide, dialog and restore sequence as the transaction handler, but
            // has no permission check.
            if (minibox_head_fm1.GetSwiIntMode()) // 悬浮当鼠标悬停窗体时处于停用状态
            {
                this.minibox_head_fm1.HookStop(); // 停止钩子
                minibox_head_fm1.Hide();
                this.Hide();
                this.minibox_head_fm1.SetSwiIntMode(false); // 悬浮当鼠标悬停窗体时处于停用状态
                if (minibox_head_fm1.GetHookonoff()) // 如果点击时开关为打开状态
                {
                    this.minibox_head_fm1.SwitchHookonoff(false);
                    // The setup dialog receives the head itself; the head is resized from
                    // GlobalVar right after the dialog returns.
                    MiniBox_SetUp_Form miniBoxSetUp_fm = new MiniBox_SetUp_Form(LB_AccountID.Text, LB_UserLoginName.Text, LB_ShopID.Text, this.minibox_head_fm1);
                    miniBoxSetUp_fm.ShowDialog();
                    miniBoxSetUp_fm.Dispose(); // 释放窗体 
                    if (ClassLibrary.Entities.GlobalVar.Instance.miniIfShow == "0")
                    {
                        minibox_head_fm1.Size = new System.Drawing.Size(ClassLibrary.Entities.GlobalVar.Instance.miniHeadSizeWidth, ClassLibrary.Entities.GlobalVar.Instance.miniHeadSizeHeight);
                    }
                    else if (ClassLibrary.Entities.GlobalVar.Instance.miniIfShow == "1")
                    {
                        minibox_head_fm1.Size = new System.Drawing.Size(0, 0);
                    }
                    minibox_head_fm1.Show();
                    this.minibox_head_fm1.SetSwiIntMode(true); // 悬浮当鼠标悬停窗体时处于停用状态
                    this.minibox_head_fm1.HookReStart(); // 开始钩子
                    this.minibox_head_fm1.SwitchHookonoff(true);
                }
                else  // 关闭状态
                {
                    MiniBox_SetUp_Form miniBoxSetUp_fm = new MiniBox_SetUp_Form(LB_AccountID.Text, LB_UserLoginName.Text, LB_ShopID.Text, this.minibox_head_fm1);
                    miniBoxSetUp_fm.ShowDialog();
                    miniBoxSetUp_fm.Dispose(); // 释放窗体 
                    if (ClassLibrary.Entities.GlobalVar.Instance.miniIfShow == "0")
                    {
                        minibox_head_fm1.Size = new System.Drawing.Size(ClassLibrary.Entities.GlobalVar.Instance.miniHeadSizeWidth, ClassLibrary.Entities.GlobalVar.Instance.miniHeadSizeHeight);
                    }
                    else if (ClassLibrary.Entities.GlobalVar.Instance.miniIfShow == "1")
                    {
                        minibox_head_fm1.Size = new System.Drawing.Size(0, 0);
                    }
                    minibox_head_fm1.Show();
                    this.minibox_head_fm1.SetSwiIntMode(true); // 悬浮当鼠标悬停窗体时处于停用状态
                    this.minibox_head_fm1.HookReStart(); // 开始钩子
                }
            }
        }
        #endregion
        #region 退出
        /// <summary>
        /// 退出按钮
        /// </summary>
        private void BT_Exit_Click(object sender, EventArgs e)
        {
            if (minibox_head_fm1.GetSwiIntMode()) // 悬浮当鼠标悬停窗体时处于停用状态
            {
                // The pending-order notice appears before anything else happens, only when
                // HangLists has entries, and runs modally with the 2000 argument.
                if (GlobalVar.Instance.HangLists.Count > 0)
                {
                    WindowsFormsUI2.MessageForm.SmallTimerMessage_Form smallTimerMessage_fm = new WindowsFormsUI2.MessageForm.SmallTimerMessage_Form("您有未处理的挂单，退出后将清空！", 2000);
                    smallTimerMessage_fm.ShowDialog();
                    smallTimerMessage_fm.Dispose(); // 释放窗体 
                }

                // The head's position is stored as text in local parameters "29" (X) and "30" (Y).
                // For example, a head at (1200, 300) stores "1200" and "300". The head is still
                // visible at this point, and a missing record (null) skips only that coordinate.
                ClientBLLBaseOp baseop = new ClientBLLBaseOp();// 业务逻辑实体类提供基本操作方法（客户端）
                // 存放上一次结果
                SysLocalParameter sysLx_par = baseop.GetSysLocalParameterByID("29");
                if (sysLx_par != null)
                {
                    sysLx_par.ParValue = minibox_head_fm1.Location.X.ToString();
                    baseop.UpdateSysLocalParameter(sysLx_par);
                }

                SysLocalParameter sysLy_par = baseop.GetSysLocalParameterByID("30");
                if (sysLy_par != null)
                {
                    sysLy_par.ParValue = minibox_head_fm1.Location.Y.ToString();
                    baseop.UpdateSysLocalParameter(sysLy_par);
                }


                // Same stop, hide and disable sequence as the other buttons, but here the
                // change-shifts dialog receives the main form.
                minibox_head_fm1.HookStop(); // 停止钩子
                minibox_head_fm1.Hide();
                this.Hide();
                this.minibox_head_fm1.SetSwiIntMode(false); // 悬浮当鼠标悬停窗体时处于停用状态
                if (minibox_head_fm1.GetHookonoff()) // 如果点击时开关为打开状态
                {
                    this.minibox_head_fm1.SwitchHookonoff(false);

                    WindowsFormsUI2.LogoutForm.ClientChangeShifts_Form clientChangeShifts_fm = new WindowsFormsUI2.LogoutForm.ClientChangeShifts_Form(main_fm1);
                    clientChangeShifts_fm.ShowDialog();
                    clientChangeShifts_fm.Dispose(); // 释放窗体 
                    if (ClassLibrary.Entities.GlobalVar.Instance.miniIfShow == "0")
                    {
                        minibox_head_fm1.Size = new System.Drawing.Size(ClassLibrary.Entities.GlobalVar.Instance.miniHeadSizeWidth, ClassLibrary.Entities.GlobalVar.Instance.miniHeadSizeHeight);
                    }
                    else if (ClassLibrary.Entities.GlobalVar.Instance.miniIfShow == "1")
                    {
                        minibox_head_fm1.Size = new System.Drawing.Size(0, 0);
                    }
                    minibox_head_fm1.Show();
                    this.minibox_head_fm1.SetSwiIntMode(true); // 悬浮当鼠标悬停窗体时处于停用状态
                    minibox_head_fm1.HookReStart(); // 开始钩子
                    this.minibox_head_fm1.SwitchHookonoff(true);
                }
                else  // 关闭状态
                {
                    WindowsFormsUI2.LogoutForm.ClientChangeShifts_Form clientChangeShifts_fm = new WindowsFormsUI2.LogoutForm.ClientChangeShifts_Form(main_fm1);
                    clientChangeShifts_fm.ShowDialog();
                    clientChangeShifts_fm.Dispose(); // 释放窗体 
                    if (ClassLibrary.Entities.GlobalVar.Instance.miniIfShow == "0")
                    {
                        minibox_head_fm1.Size = new System.Drawing.Size(ClassLibrary.Entities.GlobalVar.Instance.miniHeadSizeWidth, ClassLibrary.Entities.GlobalVar.Instance.miniHeadSizeHeight);
                    }
                    else if (ClassLibrary.Entities.GlobalVar.Instance.miniIfShow == "1")
                    {
                        minibox_head_fm1.Size = new System.Drawing.Size(0, 0);
                    }
                    minibox_head_fm1.Show();
                    this.minibox_head_fm1.SetSwiIntMode(true); // 悬浮当鼠标悬停窗体时处于停用状态
                    minibox_head_fm1.HookReStart(); // 开始钩子
                }
                // Runs after the head has been restored and its hook restarted. The code goes to
                // MakeSureExit whatever its value; for values other than "1" and "2" the head
                // stays shown with its hook running while the body stays hidden.
                this.IsExit = main_fm1.GetExit(); // 退出窗体赋值
                sysuserlogin_fm1.MakeSureExit(IsExit); // 与是否退出相关操作
                if (this.IsExit == "1") // 本次退出交班
                {
                    // Logging out stops the hook that was just restarted and marks the client as
                    // not logged in. The login form then updates its menu and cancels the login.
                    // The head is not hidden on this branch.
                    this.Hide();
                    minibox_head_fm1.HookStop(); // 停止钩子
                   GlobalVar.Instance.loginState = "0"; // 当前未登录
                    sysuserlogin_fm1.setTSMenuItem(); // 设置菜单可操作性
                    sysuserlogin_fm1.UserLogin_Cancel(); // 登录窗体注销操作
                }
                else if (this.IsExit == "2") // 退出程序
                {
                    // Closing the program hides the head, then closes and disposes the main form.
                    // It marks the client as logged out and makes the login form visible again.
                    minibox_head_fm1.HookStop(); // 停止钩子
                    minibox_head_fm1.Hide();
                    main_fm1.Close();//关闭
                    main_fm1.Dispose(); // 释放 
                  GlobalVar.Instance.loginState = "0"; // 当前未登录
                    sysuserlogin_fm1.setTSMenuItem(); // 设置菜单可操作性
                    this.sysuserlogin_fm1.Visible = true; // 设置显示登陆窗体
                    sysuserlogin_fm1.closeDailyNews(); // 关闭每日新闻子窗体
                }
            }
        }
        #endregion

        #region 窗体加载优化
        /// <summary>
        /// 设置每个控件双缓冲，防止闪烁
        /// </summary>
        /// <param name="control"></param>
        private void DoubleBuffer(Control control)
        {
            // Walks only direct children and matches by exact runtime type name. A control whose
            // class has another name is skipped, together with its children. Matching containers
            // are recursed after their own flag is set. TabPage is recursed without being flagged.
            foreach (Control cl in control.Controls)
            {
                var type = cl.GetType();//获取control的type
                //用反射获取control的属性,利用输入、ref参数：属性名，值为true
                if (type.Name.Equals("Button") || type.Name.Equals("TextBox") || type.Name.Equals("Label") ||
                    type.Name.Equals("DateTimePicker") || type.Name.Equals("Panel") || type.Name.Equals("DataGridView") || 
                    type.Name.Equals("SplitterPanel") || type.Name.Equals("TabControl") || type.Name.Equals("Label") || type.Name.Equals("SplitContainer"))
                {
                    // DoubleBuffered is protected, so it is reached through reflection with
                    // NonPublic. If GetProperty returns null, SetValue throws, and set_load's
                    // empty catch ends the whole walk.
                    type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cl, true, null);
                    if (type.Name.Equals("Panel") || type.Name.Equals("SplitterPanel") || type.Name.Equals("TabControl") || type.Name.Equals("SplitContainer"))
                    {
                        DoubleBuffer(cl);//递归所有子control属性设置
                    }
                }
                else if (type.Name.Equals("TabPage"))
                {
                    DoubleBuffer(cl);//递归所有子control属性设置
                }
            }
        }

        /// <summary>
        /// 设置窗体双缓冲优化
        /// </summary>
        private void set_load()
        {
            // Any exception thrown here is swallowed, so the constructor carries on even if only
            // part of the control tree got double buffering.
            try
            {
                this.DoubleBuffered = true;//设置本窗体
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // 禁止擦除背景.
                this.SetStyle(ControlStyles.DoubleBuffer, true); // 双缓冲
                DoubleBuffer(this);//设置本窗体的内控件
            }
            catch { }
        }

        // 先绘制完窗体内控件的直接子控件，然后绘制完成窗体内所有控件。 
        protected override CreateParams CreateParams
        {
            get
            {
                // Windows Forms reads this when it creates the window handle. OR-ing the flag
                // keeps every base extended style while adding composited painting for the whole
                // window tree.
                CreateParams param = base.CreateParams;
                param.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return param;
            }
        }
        #endregion
    }
}
