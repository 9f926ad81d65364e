/*
 * Runs a one-shot settings download behind a progress window and closes the window when it ends.
 * When the form is first shown, GoSync fetches the server time on the UI thread, passes it to
 * SysManager.SetLocalTime, and starts a worker thread for either the full or the base download.
 * The worker reports each step through SetTextMesssage and finally writes its outcome into the
 * shared bartype field. The designer-enabled timer polls that field on the UI thread, records
 * success or shows a warning, and closes the form. The worker never touches controls directly, and
 * the timer is the only place that ends a worker-driven sync.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;
using ClassLibrary.TableStructure;
using ClassLibrary.Entities;
using WindowsFormsUI2.MessageForm;


namespace WindowsFormsUI2.LoginForm
{
    public partial class AllDataSync_Form : FFormStyle.fForm
    {
        /// <summary>
        /// Chooses the worker in GoSync: "0" runs AllDataDownloadProcess, which adds product types;
        /// "1" runs BaseDataDownloadProcess.
        /// </summary>
        private string downloadtype = "0";
        /// <summary>
        /// Outcome flag written by the worker thread and read by timer1_Tick: "0" means still
        /// running or not started, "1" means every step succeeded, "2" means a step failed and the
        /// worker stopped.
        /// </summary>
        private string bartype = "0";

        /// <summary>
        /// Passed unchanged as the last argument to every LocalDataSyncUtilities call.
        /// </summary>
        private string crylevel;

        /// <summary>
        /// 登录窗口
        /// </summary>
        private SysUserLogin_Form form1;
        /// <summary>
        /// 是否上传数据
        /// </summary>
        private bool isUpload = false;

        /// <summary>
        /// Used without a login form, so a failure only shows the warning and closes this window;
        /// version upload is off unless requested.
        /// </summary>
        public AllDataSync_Form(string cryrtlevel, string download_type, bool isupload = false)
        {
            InitializeComponent();
            this.form1 = null;
            this.crylevel = cryrtlevel;
            this.downloadtype = download_type;
            this.isUpload = isupload;
        }

        /// <summary>
        /// Used from the login form, which is told to exit through MakeSureExit("1") whenever the
        /// sync fails; version upload is on by default here.
        /// </summary>
        public AllDataSync_Form(SysUserLogin_Form form, string cryrtlevel, string download_type, bool isupload = true)
        {
            InitializeComponent();
            this.form1 = form;
            this.crylevel = cryrtlevel;
            this.downloadtype = download_type;
            this.isUpload = isupload;
        }



        /// <summary>
        /// Centres the window on the primary screen before it appears, then applies the colour
        /// theme.
        /// </summary>
        private void AllDataSync_Form_Load(object sender, EventArgs e)
        {
            // Example: a 1080-pixel-high screen and a 500-pixel-high form give Top = 540 - 250 =
            // 290.
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
           
            //----------------------- 设置界面样式主题
            this.SetInterfaceStyle();
            //------------
        }

        /// <summary>
        /// Runs on the UI thread every 2000 ms from the time the form is built. It acts only after
        /// the worker has set bartype to "1" or "2", so closing can lag the worker's finish by up
        /// to one interval plus the sleep.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Blocks the UI thread for one second on every tick, including ticks that find the
            // sync still running.
            Thread.Sleep(1000);
            // Stopping the timer first in both branches keeps a later tick from repeating the
            // completion work while the modal message is still open.
            if (bartype == "1")
            {
                timer1.Enabled = false;
                // Completion is recorded in local parameter "22" by reading it, setting its value
                // to "1" and writing it back.
                ClassLibrary.TableStructure.SysLocalParameter par = new ClassLibrary.TableStructure.SysLocalParameter();
                par.ParID = "22";
                ClientBLLBaseOp op = new ClientBusinessBLL.ClientBLLBaseOp();
                par = op.GetSysLocalParameterByID(par);
                // If the parameter row is not found, nothing is written and the form still closes.
                if (par != null)
                {
                    par.ParValue = "1";
                    op.UpdateSysLocalParameter(par);
                }
                this.Close();
            }
            else if (bartype == "2")
            {
                timer1.Enabled = false;

                // Without a login form, only this window reacts to the failure.
                if (form1 != null)
                {
                    form1.MakeSureExit("1");
                }
                
                // ShowDialog blocks until the user dismisses the warning, so the window closes
                // only after that.
                SmallMessage_Form ms_form = new SmallMessage_Form("数据同步出现问题，请检查本地网络环境，并联系技术人员！");
                ms_form.ShowDialog();
                ms_form.Dispose();

                this.Close();
            }
        }

        #region 同步相关

        /// <summary>
        /// Signature matching SetTextMesssage so the call can be re-run on the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void SetPos(int ipos, string vinfo);

        /// <summary>
        /// Thread-safe progress update called by the worker methods: it sets the bar to ipos and
        /// appends vinfo to the detail box.
        /// </summary>
        private void SetTextMesssage(int ipos, string vinfo)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // True when called from the worker thread, because the controls belong to the UI
            // thread.
            if (this.InvokeRequired)
            {
                SetPos setpos = new SetPos(SetTextMesssage);
                // Invoke is synchronous, so the worker waits until the UI thread has applied the
                // update before starting the next download step.
                try
                {
                    this.Invoke(setpos, new object[] { ipos, vinfo });
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
            else
            {
                // ipos must stay within the bar's range; the workers only pass values from 0 to
                // 100.
                progressBar1.Value = Convert.ToInt32(ipos);
                TB_ProgressBar.AppendText(vinfo);
            }
        }

        // 实际同步的过程
        private void AllDataDownloadProcess()
        {
            // Full download run on the worker thread. Steps go in a fixed order, and the first
            // failure logs a message, sets bartype to "2" and returns. The bar is left at the last
            // successful position; for example, a payment-channel failure leaves it at 10.
            int nposition = 0;
            SetTextMesssage(nposition, "同步数据开始\r\n");

            //是否上传数据
            if (isUpload)
            {
                // ----------- 上传版本信息
                if (SysManager.uploadClientUploadData(GlobalVar.Instance.currentClientSoftwareVersion) == false)
                {
                    // The position is still 0 here because nothing has succeeded yet.
                    SetTextMesssage(nposition, "客户端版本信息上传失败\r\n");
                    bartype = "2";
                    return;
                }
                // Position 5 marks the optional version upload; without it, the first visible jump
                // is from 0 to 10.
                nposition = 5;
                SetTextMesssage(nposition, "客户端版本信息上传\r\n");
            }
            //同步店铺类型
            if (LocalDataSyncUtilities.SyncSysShopType_Info(GlobalVar.Instance.accountid,
                                                            GlobalVar.Instance.shopid,
                                                            GlobalVar.Instance.userloginname,
                                                            this.crylevel) == false)
            {
                SetTextMesssage(nposition, "同步店铺类型失败\r\n");
                bartype = "2";
                return;
            }
            // Each success message names the data just stored, so the detail box lists the
            // completed steps in order.
            nposition = 10;
            SetTextMesssage(nposition, "店铺类型\r\n");

            if (LocalDataSyncUtilities.SyncPayChannelInfo(GlobalVar.Instance.accountid,
                                                            GlobalVar.Instance.shopid,
                                                            GlobalVar.Instance.userloginname,
                                                            this.crylevel) == false)
            {
                SetTextMesssage(nposition, "获取支付渠道失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 20;
            SetTextMesssage(nposition, "支付渠道\r\n");


            // ------------------------- 下载角色信息
            if (LocalDataSyncUtilities.SyncSysRole_Info(GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.userloginname, this.crylevel) == false)
            {
                SetTextMesssage(nposition, "同步角色信息失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 30;
            SetTextMesssage(nposition, "角色信息\r\n");
             
            
            // ------------------------- 同步权限数据
            if (LocalDataSyncUtilities.SyncFrontAuthInfo(GlobalVar.Instance.accountid,
                                                         GlobalVar.Instance.shopid,
                                                         GlobalVar.Instance.userloginname,
                                                         this.crylevel) == false)
            {
                SetTextMesssage(nposition, "同步前端菜单权限信息失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 40;
            SetTextMesssage(nposition, "前端菜单权限信息\r\n");

            // ------------------------- 同步全局参数
            if (LocalDataSyncUtilities.SyncSysGlobalParameter(GlobalVar.Instance.accountid,
                                                        GlobalVar.Instance.shopid,
                                                        GlobalVar.Instance.userloginname,
                                                        this.crylevel) == false)
            {
                SetTextMesssage(nposition, "同步全局参数信息失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 50;
            SetTextMesssage(nposition, "全局参数信息\r\n");

            //------------------------- 同步主界面菜单
            List<ClientMainMenu> mainmenulist = null;
            // Only the boolean result decides success here; the menu list returned through out is
            // not used by this method.
            if (AuthControlManager.getClientMainMenus(GlobalVar.Instance.accountid,
                                                        out mainmenulist) == false)
            {
                SetTextMesssage(nposition, "同步主界面菜单失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 55;
            SetTextMesssage(nposition, "主界面菜单列表\r\n");

            //------------------------- 同步组装拆分规则
            List<AssembleSplitRule> smallproductrule = null;
            // As with the menus, only the boolean result is checked.
            if (CommodityManager.getAssembleSplitRule(GlobalVar.Instance.accountid,
                                                        out smallproductrule) == false)
            {
                SetTextMesssage(nposition, "同步组装拆分规则失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 60;
            SetTextMesssage(nposition, "组装拆分规则信息\r\n");


            //------------------------- 同步所有类型信息
            if (LocalDataSyncUtilities.SyncComInfoTypeInfo(GlobalVar.Instance.accountid,
                                                        GlobalVar.Instance.shopid,
                                                        GlobalVar.Instance.userloginname,
                                                        this.crylevel) == false)
            {
                SetTextMesssage(nposition, "同步商品相关信息失败\r\n");
                bartype = "2";
                return;
            }
            // Position 70 is the last real step; the jump to 100 that follows does no work of its
            // own.
            nposition = 70;
            SetTextMesssage(nposition, "商品相关信息\r\n");

            nposition = 100;
            SetTextMesssage(nposition, "同步数据结束\r\n");
            // This is the only place the full download reports success; the timer then records it
            // and closes the form.
            bartype = "1";
            return;
        }
        // 实际同步的过程
        private void BaseDataDownloadProcess()
        {
            // Base download on the worker thread. It runs the same steps, positions and failure
            // handling as the full download but has no product-type step, so after the assembly
            // rules at 60 it goes straight to 100.
            int nposition = 0;
            SetTextMesssage(nposition, "同步数据开始\r\n");

            //是否上传数据
            if (isUpload)
            {
                // ----------- 上传版本信息
                if (SysManager.uploadClientUploadData(GlobalVar.Instance.currentClientSoftwareVersion) == false)
                {
                    SetTextMesssage(nposition, "客户端版本信息上传失败\r\n");
                    bartype = "2";
                    return;
                }
                nposition = 5;
                SetTextMesssage(nposition, "客户端版本信息上传\r\n");
            }
            //同步店铺类型
            if (LocalDataSyncUtilities.SyncSysShopType_Info(GlobalVar.Instance.accountid,
                                                            GlobalVar.Instance.shopid,
                                                            GlobalVar.Instance.userloginname,
                                                            this.crylevel) == false)
            {
                SetTextMesssage(nposition, "同步店铺类型失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 10;
            SetTextMesssage(nposition, "店铺类型\r\n");

            if (LocalDataSyncUtilities.SyncPayChannelInfo(GlobalVar.Instance.accountid,
                                                            GlobalVar.Instance.shopid,
                                                            GlobalVar.Instance.userloginname,
                                                            this.crylevel) == false)
            {
                SetTextMesssage(nposition, "获取支付渠道失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 20;
            SetTextMesssage(nposition, "支付渠道\r\n");


            // ------------------------- 下载角色信息
            if (LocalDataSyncUtilities.SyncSysRole_Info(GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.userloginname, this.crylevel) == false)
            {
                SetTextMesssage(nposition, "同步角色信息失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 30;
            SetTextMesssage(nposition, "角色信息\r\n");


            // ------------------------- 同步权限数据
            if (LocalDataSyncUtilities.SyncFrontAuthInfo(GlobalVar.Instance.accountid,
                                                         GlobalVar.Instance.shopid,
                                                         GlobalVar.Instance.userloginname,
                                                         this.crylevel) == false)
            {
                SetTextMesssage(nposition, "同步前端菜单权限信息失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 40;
            SetTextMesssage(nposition, "前端菜单权限信息\r\n");

            // ------------------------- 同步全局参数
            if (LocalDataSyncUtilities.SyncSysGlobalParameter(GlobalVar.Instance.accountid,
                                                        GlobalVar.Instance.shopid,
                                                        GlobalVar.Instance.userloginname,
                                                        this.crylevel) == false)
            {
                SetTextMesssage(nposition, "同步全局参数信息失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 50;
            SetTextMesssage(nposition, "全局参数信息\r\n");

            //------------------------- 同步主界面菜单
            List<ClientMainMenu> mainmenulist = null;
            if (AuthControlManager.getClientMainMenus(GlobalVar.Instance.accountid,
                                                        out mainmenulist) == false)
            {
                SetTextMesssage(nposition, "同步主界面菜单失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 55;
            SetTextMesssage(nposition, "主界面菜单列表\r\n");

            //------------------------- 同步组装拆分规则
            List<AssembleSplitRule> smallproductrule = null;
            if (CommodityManager.getAssembleSplitRule(GlobalVar.Instance.accountid,
                                                        out smallproductrule) == false)
            {
                SetTextMesssage(nposition, "同步组装拆分规则失败\r\n");
                bartype = "2";
                return;
            }
            nposition = 60;
            SetTextMesssage(nposition, "组装拆分规则信息\r\n");

            // From 60 the bar jumps to 100 with no step in between.
            nposition = 100;
            SetTextMesssage(nposition, "同步数据结束\r\n");
            bartype = "1";
            return;
        }

        //选择同步程序
        private void GoSync()
        {
            // Starts as local time and is overwritten by GetServerTime; it is used only when that
            // call succeeds.
            System.DateTime servertime = DateTime.Now;
            // A null value or any value other than "0" or "1" is stored as "1" before the
            // if/else chain below runs.
            if (downloadtype == null || (downloadtype != "1" && downloadtype != "0"))
                downloadtype = "1"; // 设置为 1
            if (downloadtype == "0")
            {
                // 获取服务器时间
                if (SysManager.GetServerTime(out servertime) == false)
                {
                    // Runs on the UI thread before any worker exists, so this failure path acts
                    // directly instead of going through bartype and the timer.
                    if (form1 != null)
                    {
                        form1.MakeSureExit("1");
                    }

                    // Same warning text as the timer's failure path, so the user sees one message
                    // whichever stage fails.
                    SmallMessage_Form ms_form = new SmallMessage_Form("数据同步出现问题，请检查本地网络环境，并联系技术人员！");
                    ms_form.ShowDialog();
                    ms_form.Dispose();

                    // Closing here leaves bartype at "0", so no completion is recorded for this
                    // run.
                    this.Close();
                    
                    return;
                }
                // 设置本地时间
                SysManager.SetLocalTime(servertime, System.DateTime.Now, ClientBLLBaseOp.GetLongItemValue("ALLOWED_TIMEGAP_SYNCSSERVER"));
                // 启动线程进行
                Thread t1 = new Thread(new ThreadStart(this.AllDataDownloadProcess));
                // New threads are foreground threads by default, so the process stays alive until
                // the download finishes, even if the form is closed first.
                t1.Start();
            }
            else if (downloadtype == "1")  // 启动基本数据的更新
            {
                // 获取服务器时间
                if (SysManager.GetServerTime(out servertime) == false)
                {

                    if (form1 != null)
                    {
                        form1.MakeSureExit("1");
                    }

                    SmallMessage_Form ms_form = new SmallMessage_Form("数据同步出现问题，请检查本地网络环境，并联系技术人员！");
                    ms_form.ShowDialog();
                    ms_form.Dispose();

                    this.Close();

                    return;
                }
                // 设置本地时间
                SysManager.SetLocalTime(servertime, System.DateTime.Now, ClientBLLBaseOp.GetLongItemValue("ALLOWED_TIMEGAP_SYNCSSERVER"));
                // 启动线程进行
                Thread t1 = new Thread(new ThreadStart(this.BaseDataDownloadProcess));
                // Same time sync and thread start as the "0" branch, but running the base
                // download.
                t1.Start();
            }
        }
        #endregion

        /// <summary>
        /// Applies the theme chosen in GlobalVar: "1" uses black, "2" uses blue, and any other
        /// value keeps the colours set in the designer.
        /// </summary>
        private void SetInterfaceStyle()
        {
            string interfacestyletype = GlobalVar.Instance.interfacestyletype;
            switch (interfacestyletype)
            {
                // Title bar, window boxes and the heading label all switch to white text on the
                // new background.
                case "1":
                    this.BackColor = Color.Black;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Black;
                    this.CloseBoxForeColor = Color.White;

                    this.MaxiBoxBackColor = Color.Black;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Black;
                    this.MiniBoxForeColor = Color.White;

                    this.label1.ForeColor = Color.White;
                    break;
                case "2":
                    this.BackColor = Color.Blue;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Blue;
                    this.CloseBoxForeColor = Color.White;

                    this.MaxiBoxBackColor = Color.Blue;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Blue;
                    this.MiniBoxForeColor = Color.White;
                    this.label1.ForeColor = Color.White;
                    break;

            }
        }

        /// <summary>
        /// Starting in Shown rather than Load puts the window on screen before the blocking
        /// server-time call runs on the UI thread.
        /// </summary>
        private void AllDataSync_Form_Shown(object sender, EventArgs e)
        {
            GoSync();
        }



    }
}
