/*
 * Staff sign-in form that, after a successful online or offline credential check, loads local
 * parameters into the shared GlobalVar singleton, may run a data sync, and starts the background
 * worker threads. It then builds the shared MainForm and MiniBox_Head_Form held in
 * CommonParameters and shows one of them through InterfaceModeShow. The constructor and
 * setTSMenuItem read the stored flags while the checkbox handlers are detached, so only user
 * clicks write flags back. The IsExit string and the isconfirm flag are shared state, exposed
 * through the public MakeSureExit and SetIsConfirm. The tray icon and its menu stay alive after
 * login and drive mode switches, transactions, settings and logout.
 */
using ClassLibrary.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WindowsFormsUI2.LoginForm
{
    public partial class SysUserLogin_Form : FFormStyle.fForm
    {
        /// <summary>
        /// Runs once per form instance and makes no network call. It reads the interface mode
        /// (parameter 14), the save-name and save-password flags (25, 26), the autorun registry
        /// entry, the saved user list, the floating-box visibility (28) and two more settings into
        /// GlobalVar, then builds the tray menu. Each missing parameter record falls back to a
        /// default, so an empty local parameter table still gives a usable form.
        /// </summary>
        public SysUserLogin_Form()
        {
            // 创建

            InitializeComponent();
            TB_UserLoginName.Focus();

            if (IsExit == "1")
            {
                Close();
            }

            // 获取界面模式
            ClientBusinessBLL.ClientBLLBaseOp tmp_ClientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();
            // GetSysLocalParameterByID takes a record carrying only ParID and gives back the
            // stored record or null. The result replaces the probe object, so every lookup in this
            // file tests for null before reading ParValue.
            ClassLibrary.TableStructure.SysLocalParameter localPar = new ClassLibrary.TableStructure.SysLocalParameter();
            localPar.ParID = "14";
            localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
            if (localPar == null)
            {
                // With no parameter 14 stored, the form starts in main-screen mode "0".
                ClassLibrary.Entities.GlobalVar.Instance.interfacemode = "0";
            }
            else
            {
                ClassLibrary.Entities.GlobalVar.Instance.interfacemode = localPar.ParValue;
            }

            // Only "0" and "1" are handled; any other stored value leaves the designer's texts on
            // label6 and on the switch item. The menu item names the mode a click would switch to,
            // not the current one, so mode "0" shows "插件模式" on the item.
            if (ClassLibrary.Entities.GlobalVar.Instance.interfacemode == "0")
            {
                this.label6.Text = "收银主界面";
                this.TSMenuItem_Switch.Text = "插件模式";
            }
            else if (ClassLibrary.Entities.GlobalVar.Instance.interfacemode == "1")
            {
                this.label6.Text = "收款盒子";
                this.TSMenuItem_Switch.Text = "主界面模式";
            }

            // 读取登录用户名和密码是否保存
            localPar = new ClassLibrary.TableStructure.SysLocalParameter();
            localPar.ParID = "25";
            localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
            // Any stored value other than "0" counts as ticked; a missing record counts as
            // unticked.
            string ifSaveLoginId = localPar == null ? "0" : localPar.ParValue;

            // Setting Checked from code raises CheckedChanged. Detaching the handler first keeps
            // this load from writing parameter 25 back, or from the unticked case clearing the
            // save-password flag. The handler is reattached right after, so later user clicks are
            // persisted.
            CheckBox_SaveLoginId.CheckedChanged -= CheckBox_SaveLoginId_CheckedChanged;
            if (ifSaveLoginId == "0")
            {
                CheckBox_SaveLoginId.Checked = false;
            }
            else
            {
                CheckBox_SaveLoginId.Checked = true;
            }
            CheckBox_SaveLoginId.CheckedChanged += CheckBox_SaveLoginId_CheckedChanged;

            localPar = new ClassLibrary.TableStructure.SysLocalParameter();
            localPar.ParID = "26";
            localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
            string ifSaveLoginPwd = localPar == null ? "0" : localPar.ParValue;

            // Same detach pattern; without it, loading a ticked password flag would run
            // CheckBox_SaveLoginPwd_CheckedChanged and also force parameter 25 and the save-name
            // box to ticked.
            CheckBox_SaveLoginPwd.CheckedChanged -= CheckBox_SaveLoginPwd_CheckedChanged;
            if (ifSaveLoginPwd == "0")
            {
                CheckBox_SaveLoginPwd.Checked = false;
            }
            else
            {
                CheckBox_SaveLoginPwd.Checked = true;
            }
            CheckBox_SaveLoginPwd.CheckedChanged += CheckBox_SaveLoginPwd_CheckedChanged;

            // 是否开机启动
            CheckBox_AutoRun.CheckedChanged -= CheckBox_AutoRun_CheckedChanged;
            // The checkbox mirrors whether the registry holds a startup entry named "收银客户端" for
            // this executable's path. The handler is detached just above, so showing the state
            // does not call SetSelfStarting and rewrite the registry.
            if (ClassLibrary.Utilities.RegEditUtil.GetAutoRun(Application.StartupPath + @"\WindowsFormsUI2.EXE", "收银客户端"))
            {
                CheckBox_AutoRun.Checked = true;
            }
            else
            {
                CheckBox_AutoRun.Checked = false;
            }
            CheckBox_AutoRun.CheckedChanged += CheckBox_AutoRun_CheckedChanged;

            // 显示用户头像
            RefreshUserButton();

            // RefreshUserButton has just loaded List_UserNamePwdSave. The first saved entry
            // prefills the name box, and its password only when that entry's IfSavePwd is "1".
            if (List_UserNamePwdSave != null && List_UserNamePwdSave.Count > 0)
            {
                label7.Visible = true;
                TB_UserLoginName.Text = List_UserNamePwdSave[0].UserLoginName;
                // Decrypt gets the login name together with the stored value, the same pair that
                // Encrypt receives when the entry is saved in BT_UserLogin_Click.
                if (List_UserNamePwdSave[0].IfSavePwd == "1")
                {
                    TB_Password.Text = ClassLibrary.SynevexSign.EncryptHandler.Decrypt(List_UserNamePwdSave[0].UserLoginName, List_UserNamePwdSave[0].UserPwd);
                }
            }

            // 读取悬浮窗是否显示的参数
            localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("28");
            // miniIfShow "0" means the floating box is drawn at its saved size and "1" that it is
            // shrunk to 0×0 (see InterfaceModeShow); a missing record gives "0".
            ClassLibrary.Entities.GlobalVar.Instance.miniIfShow = localPar == null ? "0" : localPar.ParValue;

            // Every new login form starts logged out. setTSMenuItem and all tray handlers read
            // loginState to decide which items show and whether a click does anything.
            ClassLibrary.Entities.GlobalVar.Instance.loginState = "0";

            localPar = new ClassLibrary.TableStructure.SysLocalParameter();
            localPar.ParID = "35";
            localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
            // scanCodeOpenForm defaults to "0" and cashPayMode (parameter 3) to "1" when their
            // records are missing; this form only stores them in GlobalVar and reads neither.
            ClassLibrary.Entities.GlobalVar.Instance.scanCodeOpenForm = localPar == null ? "0" : localPar.ParValue;

            localPar = new ClassLibrary.TableStructure.SysLocalParameter();
            localPar.ParID = "3";
            localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
            ClassLibrary.Entities.GlobalVar.Instance.cashPayMode = localPar == null ? "1" : localPar.ParValue;

            // setTSMenuItem also re-reads parameters 25 and 26 and the autorun entry, repeating
            // the checkbox setup above with the handlers detached again.
            setTSMenuItem();
        }

        /// <summary>
        /// Result of the last confirmation dialog, set through SetIsConfirm and read right after
        /// ShowDialog returns. Every reader resets it to false after acting on it, so a stale yes
        /// cannot confirm the next prompt.
        /// </summary>
        private bool isconfirm;
        /// <summary>
        /// Locally saved login entries in the order GetAllUserNamePwdSave returns them. Index i
        /// backs BT_User(i+1) and BT_Delete_User(i+1), so the list and the buttons must be rebuilt
        /// together, which RefreshUserButton does.
        /// </summary>
        private List<ClassLibrary.TableStructure.UserNamePwdSave> List_UserNamePwdSave;

        /// <summary>
        /// "0" is the normal state. "1", set through MakeSureExit, makes the login paths close this
        /// form at their checkpoints instead of opening the checkout screens. "2" comes from
        /// MainForm.GetExit after a logout and lets a tray click bring this hidden form back.
        /// InterfaceModeShow resets it to "0".
        /// </summary>
        private string IsExit = "0";
        /// <summary>
        /// These four are filled from the local account, shop and first cash-client records on each
        /// successful login and then copied into GlobalVar; until the next login they keep the
        /// previous values.
        /// </summary>
        public string accountid = "";
        public string shopid = "";
        public string cashclientid = "";
        public string cashclientname = "";

        /// <summary>
        /// GetF wraps user32 GetForegroundWindow and returns the handle of the window now in the
        /// foreground. Comparing it with a form's Handle decides whether SetF is needed.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GetF();    //登记当前活动窗口，不是自己

        /// <summary>
        /// SetF wraps user32 SetForegroundWindow and asks Windows to bring the given window to the
        /// foreground; it returns false when Windows does not allow it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetF(IntPtr hWnd);    //将窗口放置最顶层

        /// <summary>
        /// 设置确认窗口返回值
        /// </summary>
        /// <param name="isconf"></param>
        public void SetIsConfirm(bool isconf)
        {
            // Only stores the value; BT_Delete_User_Click and LB_NoPing_Click read it after their
            // modal prompt closes.
            isconfirm = isconf;
        }

        // 数据同步
        private void goDataSync(string downloadType)
        {
            // The sync dialog runs modally and receives this form, so the login flow waits until
            // it closes. Callers check IsExit straight after, since MakeSureExit is reachable
            // through the form reference. downloadType is "0" on the interval-triggered run and
            // "1" otherwise.
            AllDataSync_Form form = new AllDataSync_Form(this, "3", downloadType, true);
            form.ShowDialog();
            form.Dispose();
        }

        public void closeDailyNews()
        {
            // Disposes the daily-news window of an earlier login, if one was opened, before a new
            // one may be created; a null reference means none was ever opened.
            if (common.CommonParameters.Instance.dailyNewsFm != null)
            {
                common.CommonParameters.Instance.dailyNewsFm.Dispose();
            }
        }

        /// <summary>
        /// 关闭登录界面，重新输入用户名和密码
        /// </summary>
        /// <param name="value"></param>
        public void MakeSureExit(string value)
        {
            // Only stores the value; the effect comes later, when a login checkpoint, the tray
            // icon or InterfaceModeShow reads IsExit.
            IsExit = value;
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        public void setTSMenuItem()
        {
            // Visibility table: logged out, or logged in with the main screen, shows only the
            // switch item; logged in with the floating box ("1") shows all six. The show/hide
            // item's text names the action a click takes: "隐藏悬浮窗" while miniIfShow is "0", "展示悬浮窗"
            // while it is "1".
            if (GlobalVar.Instance.loginState == "0") // 未登录
            {
                this.TSMenuItem_Switch.Visible = true;

                this.TSMenuItem_Mini_IfShow.Visible = false;
                if (GlobalVar.Instance.miniIfShow == "0")
                {
                    this.TSMenuItem_Mini_IfShow.Text = "隐藏悬浮窗";
                }
                else if (GlobalVar.Instance.miniIfShow == "1")
                {
                    this.TSMenuItem_Mini_IfShow.Text = "展示悬浮窗";
                }

                this.TSMenuItem_Mini_Collect.Visible = false;
                this.TSMenuItem_Trans.Visible = false;
                this.TSMenuItem_Mini_Set.Visible = false;
                this.TSMenuItem_Mini_Exit.Visible = false;
            }
            else if (GlobalVar.Instance.loginState == "1") // 已登录
            {
                // A logged-in interface mode other than "0" or "1" leaves every item's visibility
                // as it was.
                if (GlobalVar.Instance.interfacemode == "0")
                {
                    this.TSMenuItem_Switch.Visible = true;

                    this.TSMenuItem_Mini_IfShow.Visible = false;
                    if (GlobalVar.Instance.miniIfShow == "0")
                    {
                        this.TSMenuItem_Mini_IfShow.Text = "隐藏悬浮窗";
                    }
                    else if (GlobalVar.Instance.miniIfShow == "1")
                    {
                        this.TSMenuItem_Mini_IfShow.Text = "展示悬浮窗";
                    }

                    this.TSMenuItem_Mini_Collect.Visible = false;
                    this.TSMenuItem_Trans.Visible = false;
                    this.TSMenuItem_Mini_Set.Visible = false;
                    this.TSMenuItem_Mini_Exit.Visible = false;
                }
                else if (GlobalVar.Instance.interfacemode == "1")
                {
                    this.TSMenuItem_Switch.Visible = true;

                    this.TSMenuItem_Mini_IfShow.Visible = true;
                    if (GlobalVar.Instance.miniIfShow == "0")
                    {
                        this.TSMenuItem_Mini_IfShow.Text = "隐藏悬浮窗";
                    }
                    else if (GlobalVar.Instance.miniIfShow == "1")
                    {
                        this.TSMenuItem_Mini_IfShow.Text = "展示悬浮窗";
                    }

                    this.TSMenuItem_Mini_Collect.Visible = true;
                    this.TSMenuItem_Trans.Visible = true;
                    this.TSMenuItem_Mini_Set.Visible = true;
                    this.TSMenuItem_Mini_Exit.Visible = true;
                }
            }

            // 读取登录用户名和密码是否保存
            ClientBusinessBLL.ClientBLLBaseOp tmp_ClientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();

            // Re-reads the save flags and the autorun entry each time the menu is rebuilt, with
            // handlers detached as in the constructor. The checkboxes then show the stored values,
            // even ones changed while this form was hidden, without writing them back.
            ClassLibrary.TableStructure.SysLocalParameter localPar = new ClassLibrary.TableStructure.SysLocalParameter();
            localPar.ParID = "25";
            localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
            string ifSaveLoginId = localPar == null ? "0" : localPar.ParValue;

            CheckBox_SaveLoginId.CheckedChanged -= CheckBox_SaveLoginId_CheckedChanged;
            if (ifSaveLoginId == "0")
            {
                CheckBox_SaveLoginId.Checked = false;
            }
            else
            {
                CheckBox_SaveLoginId.Checked = true;
            }
            CheckBox_SaveLoginId.CheckedChanged += CheckBox_SaveLoginId_CheckedChanged;

            localPar = new ClassLibrary.TableStructure.SysLocalParameter();
            localPar.ParID = "26";
            localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
            string ifSaveLoginPwd = localPar == null ? "0" : localPar.ParValue;

            CheckBox_SaveLoginPwd.CheckedChanged -= CheckBox_SaveLoginPwd_CheckedChanged;
            if (ifSaveLoginPwd == "0")
            {
                CheckBox_SaveLoginPwd.Checked = false;
            }
            else
            {
                CheckBox_SaveLoginPwd.Checked = true;
            }
            CheckBox_SaveLoginPwd.CheckedChanged += CheckBox_SaveLoginPwd_CheckedChanged;

            // 是否开机启动
            CheckBox_AutoRun.CheckedChanged -= CheckBox_AutoRun_CheckedChanged;
            if (ClassLibrary.Utilities.RegEditUtil.GetAutoRun(Application.StartupPath + @"\WindowsFormsUI2.EXE", "收银客户端"))
            {
                CheckBox_AutoRun.Checked = true;
            }
            else
            {
                CheckBox_AutoRun.Checked = false;
            }
            CheckBox_AutoRun.CheckedChanged += CheckBox_AutoRun_CheckedChanged;
        }

        /// <summary>
        /// Validates the input, then branches on GlobalVar.loginMode: "onLine" checks the network
        /// and calls UserRemoteLogin, any other value calls UserLocalLogin. On success both paths
        /// save the user entry, hide this form, load the account, shop and cash-client ids and fill
        /// GlobalVar from local parameters. They then start the worker threads, rebuild MainForm
        /// and MiniBox_Head_Form and show one through InterfaceModeShow. A failed check only shows
        /// a message and leaves the form open.
        /// </summary>
        private void BT_UserLogin_Click(object sender, EventArgs e)
        {
            if (InputCheck())
            {
                // Both values are trimmed, so leading or trailing spaces in a password are neither
                // sent to the login call nor saved.
                string userloginname = TB_UserLoginName.Text.Trim();
                string userloginpwd = TB_Password.Text.Trim();
                if (userloginname == "")
                {
                    MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("请输入用户名！");
                    smallmess_fm.ShowDialog();
                    smallmess_fm.Dispose();
                    TB_UserLoginName.Focus();
                    return;
                }
                else if (userloginpwd == "")
                {
                    MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("请输入密码！");
                    smallmess_fm.ShowDialog();
                    smallmess_fm.Dispose();
                    TB_Password.Focus();
                    return;
                }
                // Focus moves back to the name box before the long login work, so it is there
                // again when a failed attempt returns.
                TB_UserLoginName.Focus();

                ClientBusinessBLL.ClientBLLBaseOp tmp_ClientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();

                // Any loginMode other than "onLine" takes the offline branch, which checks
                // credentials against local data and requires a cash client already bound to the
                // account.
                if (GlobalVar.Instance.loginMode == "onLine")
                {
                    // 网络检测
                    ClassLibrary.Entities.NetworkConnection tmp_NetworkConnection = ClientBusinessBLL.Utilities.NetworkUtilities.isThereANetworkConnection(false);

                    // The remote login runs only when the full check passes. Otherwise the isPing
                    // and isGetMaintenanceMode flags pick one of three messages, and the method
                    // returns without logging in.
                    if (tmp_NetworkConnection.isThereANetworkConnection)
                    {
                        string errMessage = "";
                        string accountid_result_str = "";
                        string shopname_result_str = "";
                        // UserRemoteLogin receives the account id held in the hidden LB_AccountId
                        // (filled from the local account record in Load). It returns the confirmed
                        // account id and shop name through the ref strings, or an error text in
                        // errMessage on failure.
                        if (tmp_ClientBLLBaseOp.UserRemoteLogin(userloginname, userloginpwd, LB_AccountId.Text, out errMessage, out accountid_result_str, out shopname_result_str))
                        {
                            LB_AccountId.Text = accountid_result_str;
                            LB_ShopName.Text = shopname_result_str;

                            // The shop name from the login result goes both to the label and to
                            // GlobalVar.shopName for other screens.
                            GlobalVar.Instance.shopName = shopname_result_str;

                            // 记录本地登录账号及密码
                            if (this.CheckBox_SaveLoginId.Checked == true)
                            {
                                // An existing entry for this login name is updated in place, and a
                                // new one is added only while fewer than 10 are stored. The
                                // password is reset to "" with IfSavePwd "0" unless save-password
                                // is ticked, in which case it is stored encrypted with IfSavePwd
                                // "1". Unticking the box therefore wipes a previously saved
                                // password on the next successful login.
                                ClassLibrary.TableStructure.UserNamePwdSave tmp_UserNamePwdSave = ClientBusinessBLL.AccountManager.GetUserNamePwdSaveByID(userloginname);
                                if (tmp_UserNamePwdSave != null)
                                {
                                    // The password is cleared first and only then set again when
                                    // the box is ticked, so no old encrypted value survives an
                                    // unticked save.
                                    tmp_UserNamePwdSave.UserPwd = "";
                                    tmp_UserNamePwdSave.IfSavePwd = "0";
                                    tmp_UserNamePwdSave.LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                                    tmp_UserNamePwdSave.UserName = GlobalVar.Instance.userloginname;
                                    if (this.CheckBox_SaveLoginPwd.Checked == true)
                                    {
                                        // Encrypt is given the login name together with the plain
                                        // password; Decrypt is later called with the same login
                                        // name to fill the password box.
                                        tmp_UserNamePwdSave.UserPwd = ClassLibrary.SynevexSign.EncryptHandler.Encrypt(userloginname, userloginpwd);
                                        tmp_UserNamePwdSave.IfSavePwd = "1";
                                    }
                                    ClientBusinessBLL.AccountManager.UpdateUserNamePwdSave(tmp_UserNamePwdSave);
                                }
                                else
                                {
                                    List_UserNamePwdSave = ClientBusinessBLL.AccountManager.GetAllUserNamePwdSave();
                                    // The list is reloaded here so the cap counts the current
                                    // entries. With 9 stored, 9 < 10 and the user is added, giving
                                    // 10; with 10 stored the add is skipped and an 11th distinct
                                    // user logs in normally but is not remembered.
                                    if (List_UserNamePwdSave == null || List_UserNamePwdSave.Count < 10)
                                    {
                                        ClassLibrary.TableStructure.UserNamePwdSave tmp_UserNamePwdSave1 = new ClassLibrary.TableStructure.UserNamePwdSave();
                                        tmp_UserNamePwdSave1.UserLoginName = userloginname;
                                        tmp_UserNamePwdSave1.UserPwd = "";
                                        tmp_UserNamePwdSave1.IfSavePwd = "0";
                                        tmp_UserNamePwdSave1.LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                                        tmp_UserNamePwdSave1.UserName = GlobalVar.Instance.userloginname;
                                        if (this.CheckBox_SaveLoginPwd.Checked == true)
                                        {
                                            tmp_UserNamePwdSave1.UserPwd = ClassLibrary.SynevexSign.EncryptHandler.Encrypt(userloginname, userloginpwd);
                                            tmp_UserNamePwdSave1.IfSavePwd = "1";
                                        }
                                        ClientBusinessBLL.AccountManager.AddUserNamePwdSave(tmp_UserNamePwdSave1);
                                    }
                                }
                                // Reloads the list and redraws the user buttons, so the new or
                                // changed entry is shown the next time this form appears.
                                RefreshUserButton();
                            }

                            // The login window is hidden before the long setup: the sync dialog,
                            // the first-login record, thread start and form construction all run
                            // with it out of sight.
                            Hide();

                            // The debug log records the login name and the local time in
                            // yyyy-MM-dd HH:mm:ss form.
                            ClassLibrary.Utilities.LogHelper.WriteDebug("用户登录", string.Format(" {0} 在 {1} 成功登录", userloginname, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));

                            // 获取上次登录时间
                            ClassLibrary.TableStructure.SysLocalParameter localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("36");
                            // Parameter 36 keeps the first successful login time as
                            // yyyyMMddHHmmss. A valid stored value is left alone, a blank or
                            // unparsable one is overwritten with now, and a missing record is
                            // created with now. The earliest valid time therefore survives later
                            // logins.
                            if (localPar != null)
                            {
                                if (!string.IsNullOrEmpty(localPar.ParValue))
                                {
                                    try
                                    {
                                        // Validation only; the parsed DateTime is discarded. The
                                        // five inserts turn a 14-digit yyyyMMddHHmmss into
                                        // "yyyy-MM-dd HH:mm:ss": a dash at index 4, the second
                                        // dash at 7 (after "yyyy-MM"), a space at 10, and colons
                                        // at 13 and 16. A value too short for those positions
                                        // makes Insert throw, which lands in the same catch as a
                                        // bad date.
                                        Convert.ToDateTime(localPar.ParValue.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":"));
                                    }
                                    catch
                                    {
                                        // Reached for any value that fails the insert or the
                                        // parse; the stored value is replaced by the current time.
                                        localPar.ParValue = DateTime.Now.ToString("yyyyMMddHHmmss");
                                        tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar);
                                    }
                                }
                                else
                                {
                                    localPar.ParValue = DateTime.Now.ToString("yyyyMMddHHmmss");
                                    tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar);
                                }
                            }
                            else
                            {
                                // The new row for parameter 36 is created with the current time,
                                // so later logins take the valid-value path above and keep it.
                                ClassLibrary.TableStructure.SysLocalParameter tmp_SysLocalParameter = new ClassLibrary.TableStructure.SysLocalParameter();
                                tmp_SysLocalParameter.ParID = "36";
                                tmp_SysLocalParameter.ParName = "首次客户端登录时间";
                                tmp_SysLocalParameter.ParValue = DateTime.Now.ToString("yyyyMMddHHmmss");
                                tmp_SysLocalParameter.ParDesc = "首次客户端登录成功的时间";
                                tmp_SysLocalParameter.IsUse = "1";
                                tmp_SysLocalParameter.SelIndex = "";
                                tmp_ClientBLLBaseOp.AddSysLocalParameter(tmp_SysLocalParameter);
                            }

                            // The ids come from the locally stored account and shop records, not
                            // from the remote login result, which was only written into
                            // LB_AccountId and LB_ShopName above.
                            ClassLibrary.TableStructure.SysAccount_Info accountInfotable = tmp_ClientBLLBaseOp.GetLocalAccountInfo();
                            ClassLibrary.TableStructure.SysShop_Info shopInfotable = tmp_ClientBLLBaseOp.GetLocalShopInfo();
                            accountid = accountInfotable.AccountID;
                            shopid = shopInfotable.ShopID;


                            // When the account has several cash clients, the first in the returned
                            // list is used. With none, the online path opens the binding dialog
                            // instead of refusing.
                            List<ClassLibrary.TableStructure.ShopCashClient> shopCashClient = ClientBusinessBLL.CashClientManager.GetShopCashClientByAccountID(accountid);
                            if (shopCashClient != null && shopCashClient.Count > 0)
                            {
                                // cashclientname goes to the new MainForm and cashclientid to
                                // GlobalVar and to the floating box further down.
                                cashclientid = shopCashClient[0].ClientID;
                                cashclientname = shopCashClient[0].ClientName;
                            }
                            else
                            {
                                // Setting miniHeadIfSaveSize to "0" makes the floating box's
                                // freshly built size get written to parameters 31 and 32 further
                                // down.
                                GlobalVar.Instance.miniHeadIfSaveSize = "0";

                                // 绑定收银机
                                BindShopCashClient(shopInfotable.ShopName);
                            }

                            // Checkpoint: if MakeSureExit("1") was called before this point,
                            // including while the binding dialog held this form, the form closes
                            // here. No GlobalVar state, threads or checkout screens are then set
                            // up.
                            if (IsExit == "1")
                            {
                                Close();
                            }
                            else
                            {
                                // The ids are published to GlobalVar here; the transaction and
                                // settings dialogs opened from the tray menu read them from
                                // GlobalVar rather than from this form's fields.
                                GlobalVar.Instance.accountid = accountid;
                                GlobalVar.Instance.shopid = shopid;
                                GlobalVar.Instance.cashclientid = cashclientid;
                                GlobalVar.Instance.cashReserve = 0;
                                // 从本地获取备用金
                                localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("20");
                                if (localPar != null)
                                {
                                    if (!string.IsNullOrEmpty(localPar.ParValue))
                                    {
                                        try
                                        {
                                            // A value such as "abc" throws here and the catch sets
                                            // 0 again.
                                            GlobalVar.Instance.cashReserve = Convert.ToDouble(localPar.ParValue);
                                        }
                                        catch
                                        {
                                            GlobalVar.Instance.cashReserve = 0;
                                        }
                                    }
                                    else
                                    {
                                        GlobalVar.Instance.cashReserve = 0;
                                    }
                                }
                                else
                                {
                                    GlobalVar.Instance.cashReserve = 0;
                                }

                                // 票据打印格式
                                GlobalVar.Instance.prtFomtType = "98120603587837959";
                                // The literal assigned just above is the default print format id.
                                // It is kept when parameter 27 is missing or blank; any non-blank
                                // stored value replaces it as is.
                                localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("27");
                                if (localPar != null)
                                {
                                    if (!string.IsNullOrEmpty(localPar.ParValue))
                                    {
                                        GlobalVar.Instance.prtFomtType = localPar.ParValue;
                                    }
                                }

                                // 精简模式 上次关闭时的位置
                                GlobalVar.Instance.miniLocationX = -100;
                                // The floating box's last position comes from parameters 29 and
                                // 30, which TSMenuItem_Mini_Exit_Click writes. -100 is kept when a
                                // record is missing or its value fails to parse: "" or "abc" give
                                // -100, while "350" gives 350.
                                localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("29");
                                if (localPar != null)
                                {
                                    try
                                    {
                                        // A null ParValue makes Convert.ToInt32 return 0 without
                                        // throwing, so a record with no value places that
                                        // coordinate at 0 instead of -100.
                                        GlobalVar.Instance.miniLocationX = Convert.ToInt32(localPar.ParValue);
                                    }
                                    catch
                                    {
                                        GlobalVar.Instance.miniLocationX = -100;
                                    }
                                }

                                GlobalVar.Instance.miniLocationY = -100;
                                localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("30");
                                if (localPar != null)
                                {
                                    try
                                    {
                                        GlobalVar.Instance.miniLocationY = Convert.ToInt32(localPar.ParValue);
                                    }
                                    catch
                                    {
                                        GlobalVar.Instance.miniLocationY = -100;
                                    }
                                }

                                // 更新U256参数及支付渠道参数 处在第几间隔的自动更新  间隔位数
                                try
                                {

                                    // Sync scheduling: parameter 33 is the interval (default 1)
                                    // and 34 counts logins since the last type-"0" sync. When
                                    // currNum + 1 >= intervalNum the sync runs with "0" and the
                                    // counter resets to "0"; otherwise it runs with "1" and the
                                    // counter advances. With interval 3 and counter 0, two logins
                                    // give 1 then 2 (both "1"), then 2 + 1 >= 3 runs "0" and
                                    // resets. With the default interval 1 every login runs "0".
                                    int intervalNum = 1;
                                    ClassLibrary.TableStructure.SysLocalParameter tmp_SysLocalParameter1 = new ClassLibrary.TableStructure.SysLocalParameter();
                                    tmp_SysLocalParameter1.ParID = "33";
                                    tmp_SysLocalParameter1 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(tmp_SysLocalParameter1);
                                    if (tmp_SysLocalParameter1 != null && !string.IsNullOrEmpty(tmp_SysLocalParameter1.ParValue))
                                    {
                                        intervalNum = Convert.ToInt32(tmp_SysLocalParameter1.ParValue);
                                    }

                                    // An interval of 0 or less always syncs with "1" and never
                                    // touches the counter.
                                    if (intervalNum > 0)
                                    {
                                        // 获取当前位数
                                        int currNum = 0;
                                        ClassLibrary.TableStructure.SysLocalParameter tmp_SysLocalParameter2 = new ClassLibrary.TableStructure.SysLocalParameter();
                                        tmp_SysLocalParameter2.ParID = "34";
                                        tmp_SysLocalParameter2 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(tmp_SysLocalParameter2);
                                        // The counter is written back only when record 34 exists
                                        // with a non-empty value. A blank or missing record is
                                        // never initialised here, so currNum reads as 0 on every
                                        // login: interval 3 then gives "1" each time, while
                                        // interval 1 gives "0".
                                        if (tmp_SysLocalParameter2 != null && !string.IsNullOrEmpty(tmp_SysLocalParameter2.ParValue))
                                        {
                                            currNum = Convert.ToInt32(tmp_SysLocalParameter2.ParValue);
                                        }

                                        // currNum + 1 counts the current login, so the sync with
                                        // "0" runs on the login that completes the interval.
                                        if (currNum + 1 >= intervalNum)
                                        {
                                            // After the modal sync returns, IsExit "1" closes the
                                            // form before the counter update, so that login
                                            // neither resets the counter nor goes on.
                                            goDataSync("0");

                                            // 退出登录界面
                                            if (IsExit == "1")
                                            {
                                                Close();
                                                return;
                                            }
                                            else if (tmp_SysLocalParameter2 != null && !string.IsNullOrEmpty(tmp_SysLocalParameter2.ParValue))
                                            {
                                                // Reset to "0", so the next interval starts counting
                                                // from this login.
                                                tmp_SysLocalParameter2.ParValue = "0";
                                                tmp_ClientBLLBaseOp.UpdateSysLocalParameter(tmp_SysLocalParameter2);
                                            }

                                        }
                                        else
                                        {
                                            goDataSync("1");

                                            // 退出登录界面
                                            if (IsExit == "1")
                                            {
                                                Close();
                                                return;
                                            }
                                            else if (tmp_SysLocalParameter2 != null && !string.IsNullOrEmpty(tmp_SysLocalParameter2.ParValue))
                                            {
                                                // Stored as the incremented count, e.g. 1 becomes
                                                // "2".
                                                tmp_SysLocalParameter2.ParValue = (currNum + 1).ToString();
                                                tmp_ClientBLLBaseOp.UpdateSysLocalParameter(tmp_SysLocalParameter2);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Same exit check as the interval branches, with no
                                        // counter to update.
                                        goDataSync("1");

                                        // 退出登录界面
                                        if (IsExit == "1")
                                        {
                                            Close();
                                            return;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception in this block, including a non-numeric
                                    // parameter 33 or 34 (Convert.ToInt32 throws) or a failure
                                    // inside the sync, is logged and shown, and then closes the
                                    // login form, so the session never starts.
                                    ClassLibrary.Utilities.LogHelper.WriteDebug("数据同步错误, ex:", ex.Message);

                                    MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("准备进行数据同步时出现问题，请检查本地网络环境，并联系技术人员！");
                                    smallmess_fm.ShowDialog();
                                    smallmess_fm.Dispose();
                                    Close();
                                    return;
                                }

                                // 后台图片文件
                                common.DisplayScreens.getScreenFileListAndDownload();

                                // 启动最新价查询，两个查询，一个为查询最新价文件记录表来查询最新价，另一个为查询准备要上传的交易来查询汇总表里的预计积分
                                Threads.MainShowPriceComparisonInfoThread tmp_MainShowPriceComparisonInfoThread = new Threads.MainShowPriceComparisonInfoThread();
                                // Four worker threads are created and started on every successful
                                // login, just after the display-screen files; this form keeps no
                                // reference to any of them afterwards.
                                tmp_MainShowPriceComparisonInfoThread.start();

                                Threads.MainShowNewTransInfoThread tmp_MainShowNewTransInfoThread = new Threads.MainShowNewTransInfoThread();
                                tmp_MainShowNewTransInfoThread.start();

                                Threads.MainShowUploadTransInfoThread tmp_MainShowUploadTransInfoThread = new Threads.MainShowUploadTransInfoThread();
                                tmp_MainShowUploadTransInfoThread.start();

                                Threads.MainScanningPayQueryThread tmp_MainScanningPayQueryThread = new Threads.MainScanningPayQueryThread();
                                tmp_MainScanningPayQueryThread.start();

                                // 设置打印参数
                                this.setGlobalPrintVar();

                                // 第三方收银软件的打印截取
                                this.startCapPrtThread();

                                // loginState must become "1" before setTSMenuItem so the menu
                                // shows the logged-in items; the tray handlers also test it before
                                // touching minibox_head_fm.
                                GlobalVar.Instance.loginState = "1";
                                setTSMenuItem();

                                // Disposes the checkout forms of an earlier session, if any,
                                // before new ones go into the same CommonParameters slots.
                                if (common.CommonParameters.Instance.main_fm != null)
                                {
                                    // Dispose on an already disposed form does nothing, so a
                                    // MainForm already closed and disposed by the logout path is
                                    // safe to pass here.
                                    common.CommonParameters.Instance.main_fm.Dispose();
                                }
                                if (common.CommonParameters.Instance.minibox_head_fm != null)
                                {
                                    common.CommonParameters.Instance.minibox_head_fm.Dispose();
                                }

                                // *清除缓存
                                GlobalVar.Instance.totalprice = 0;
                                // The total and the transaction list are reset before MainForm is
                                // constructed, so the new screen starts with a zero total and an
                                // empty list.
                                GlobalVar.Instance.List_MainTransShow = new List<ClassLibrary.UIShow.MainTransShow>();

                                // 实例化主界面
                                common.CommonParameters.Instance.main_fm = new MainForm.MainForm(this, cashclientname);

                                // The floating box gets this form and the new main form, and it is
                                // built even in main-screen mode, because InterfaceModeShow and
                                // the tray menu always address both forms.
                                common.CommonParameters.Instance.minibox_head_fm = new MiniBoxForm.MiniBox_Head_Form(accountid, GlobalVar.Instance.userloginname, shopid, this, common.CommonParameters.Instance.main_fm, cashclientid);
                                // With miniHeadIfSaveSize "0" (set above when no cash client was
                                // bound), the box's freshly built size overwrites parameters 31
                                // and 32, and the read just below picks it up as the saved size.
                                if (GlobalVar.Instance.miniHeadIfSaveSize == "0")
                                {
                                    ClassLibrary.TableStructure.SysLocalParameter localPar1 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("31");
                                    if (localPar1 != null)
                                    {
                                        // Only an existing record is updated; with no record 31,
                                        // the width is not saved and the read below leaves
                                        // GlobalVar's width unchanged.
                                        localPar1.ParValue = common.CommonParameters.Instance.minibox_head_fm.Size.Width.ToString();
                                        tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar1);
                                    }

                                    ClassLibrary.TableStructure.SysLocalParameter localPar2 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("32");
                                    if (localPar2 != null)
                                    {
                                        localPar2.ParValue = common.CommonParameters.Instance.minibox_head_fm.Size.Height.ToString();
                                        tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar2);
                                    }
                                }

                                // 精简模式 上次关闭时界面尺寸
                                ClassLibrary.TableStructure.SysLocalParameter localPar3 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("31");
                                // Saved box size from parameters 31 and 32: a failed parse gives
                                // 252 wide or 96 high, and a missing record leaves whatever
                                // GlobalVar already held. For example "300" and "" give 300×96.
                                if (localPar3 != null)
                                {
                                    try
                                    {
                                        GlobalVar.Instance.miniHeadSizeWidth = Convert.ToInt32(localPar3.ParValue);
                                    }
                                    catch
                                    {
                                        GlobalVar.Instance.miniHeadSizeWidth = 252;
                                    }
                                }
                                ClassLibrary.TableStructure.SysLocalParameter localPar4 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("32");
                                if (localPar4 != null)
                                {
                                    try
                                    {
                                        GlobalVar.Instance.miniHeadSizeHeight = Convert.ToInt32(localPar4.ParValue);
                                    }
                                    catch
                                    {
                                        GlobalVar.Instance.miniHeadSizeHeight = 96;
                                    }
                                }

                                // Shows the chosen mode, resets IsExit to "0", which ends the
                                // checkpoint window, and clears both text boxes, so the
                                // credentials no longer sit in the hidden form.
                                InterfaceModeShow();

                                // 寻找日报文件并弹出日报
                                try
                                {
                                    // A daily-news window from an earlier login is disposed before
                                    // the lookup, so only the newest one can be open.
                                    closeDailyNews();

                                    ClassLibrary.MultimediaMessage.MultimediaMessageExt param = new ClassLibrary.MultimediaMessage.MultimediaMessageExt();
                                    param.classification = "1";
                                    // endTime is tomorrow at 00:00 (today's date string parsed
                                    // back to midnight, plus one day) and beginTime is two days
                                    // earlier, yesterday at 00:00. Messages of classification "1"
                                    // from yesterday and today are therefore queried.
                                    param.endTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")).AddDays(1);
                                    param.beginTime = param.endTime.AddDays(-2);
                                    List<ClassLibrary.MultimediaMessage.MultimediaMessage> tmp_MultimediaMessages = null;
                                    if (ClientBusinessBLL.MultimediaMessage.MultimediaMessageManager.getMultimediaMessage(param, out tmp_MultimediaMessages) && tmp_MultimediaMessages != null && tmp_MultimediaMessages.Count > 0)
                                    {
                                        // Only the first returned message is used, its content
                                        // parsed as DailyNews JSON; a null result opens no window.
                                        ClassLibrary.MultimediaMessage.DailyNews dailyNews = ClassLibrary.Utilities.JsonUtil.JsonString2Object<ClassLibrary.MultimediaMessage.DailyNews>(tmp_MultimediaMessages[0].content);
                                        if (dailyNews != null)
                                        {
                                            common.CommonParameters.Instance.dailyNewsFm = new MultiMessage.DailyNews_Form(dailyNews);
                                            common.CommonParameters.Instance.dailyNewsFm.Show();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure here is only logged; the login itself has already
                                    // completed.
                                    ClassLibrary.Utilities.LogHelper.WriteDebug("显示日报弹窗报错, ex:", ex.Message);
                                }
                            }
                        }
                        else
                        {
                            // A rejected login shows errMessage from UserRemoteLogin and leaves
                            // the form visible with the fields as typed.
                            MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form(errMessage);
                            smallmess_fm.ShowDialog();
                            smallmess_fm.Dispose();
                        }
                    }
                    else
                    {
                        // With no usable connection: a working ping with isGetMaintenanceMode set
                        // gives the maintenance message, a working ping without it gives the retry
                        // message, and no ping gives the connect-first message.
                        if (tmp_NetworkConnection.isPing)
                        {
                            if (tmp_NetworkConnection.isGetMaintenanceMode)
                            {
                                MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("目前为维护模式，无法登录！");
                                smallmess_fm.ShowDialog();
                                smallmess_fm.Dispose();
                            }
                            else
                            {
                                MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("未正确获取到工作模式，请重试！");
                                smallmess_fm.ShowDialog();
                                smallmess_fm.Dispose();
                            }
                        }
                        else
                        {
                            MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("请先联网再进行员工登录！");
                            smallmess_fm.ShowDialog();
                            smallmess_fm.Dispose();
                        }
                        // Returns without logging in; the form stays visible.
                        return;
                    }
                }
                else
                {
                    string errMessage = "";
                    string accountid_result_str = "";
                    string shopname_result_str = "";
                    // Offline login checks against local data through UserLocalLogin, with the
                    // same ref outputs as the remote call. This branch skips the data sync, the
                    // first-login record and the daily news, and loads local payment channels into
                    // GlobalVar.List_PayChannelInfo instead.
                    if (tmp_ClientBLLBaseOp.UserLocalLogin(userloginname, userloginpwd, LB_AccountId.Text, out errMessage, out accountid_result_str, out shopname_result_str))
                    {
                        LB_AccountId.Text = accountid_result_str;
                        LB_ShopName.Text = shopname_result_str;

                        GlobalVar.Instance.shopName = shopname_result_str;

                        // 记录本地登录账号及密码
                        if (this.CheckBox_SaveLoginId.Checked == true)
                        {
                            // Same saved-entry rules as the online branch: update in place, add
                            // only below 10 entries, encrypt the password only when save-password
                            // is ticked.
                            ClassLibrary.TableStructure.UserNamePwdSave tmp_UserNamePwdSave = ClientBusinessBLL.AccountManager.GetUserNamePwdSaveByID(userloginname);
                            if (tmp_UserNamePwdSave != null)
                            {
                                tmp_UserNamePwdSave.UserPwd = "";
                                tmp_UserNamePwdSave.IfSavePwd = "0";
                                tmp_UserNamePwdSave.LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                                tmp_UserNamePwdSave.UserName = GlobalVar.Instance.userloginname;
                                if (this.CheckBox_SaveLoginPwd.Checked == true)
                                {
                                    tmp_UserNamePwdSave.UserPwd = ClassLibrary.SynevexSign.EncryptHandler.Encrypt(userloginname, userloginpwd);
                                    tmp_UserNamePwdSave.IfSavePwd = "1";
                                }
                                ClientBusinessBLL.AccountManager.UpdateUserNamePwdSave(tmp_UserNamePwdSave);
                            }
                            else
                            {
                                List_UserNamePwdSave = ClientBusinessBLL.AccountManager.GetAllUserNamePwdSave();
                                if (List_UserNamePwdSave == null || List_UserNamePwdSave.Count < 10)
                                {
                                    ClassLibrary.TableStructure.UserNamePwdSave tmp_UserNamePwdSave1 = new ClassLibrary.TableStructure.UserNamePwdSave();
                                    tmp_UserNamePwdSave1.UserLoginName = userloginname;
                                    tmp_UserNamePwdSave1.UserPwd = "";
                                    tmp_UserNamePwdSave1.IfSavePwd = "0";
                                    tmp_UserNamePwdSave1.LastEditTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                                    tmp_UserNamePwdSave1.UserName = GlobalVar.Instance.userloginname;
                                    if (this.CheckBox_SaveLoginPwd.Checked == true)
                                    {
                                        tmp_UserNamePwdSave1.UserPwd = ClassLibrary.SynevexSign.EncryptHandler.Encrypt(userloginname, userloginpwd);
                                        tmp_UserNamePwdSave1.IfSavePwd = "1";
                                    }
                                    ClientBusinessBLL.AccountManager.AddUserNamePwdSave(tmp_UserNamePwdSave1);
                                }
                            }
                            RefreshUserButton();
                        }

                        // Hidden before the setup, as in the online branch.
                        Hide();

                        ClassLibrary.Utilities.LogHelper.WriteDebug("用户离线登录", string.Format(" {0} 在 {1} 成功登录", userloginname, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));

                        ClassLibrary.TableStructure.SysAccount_Info accountInfotable = tmp_ClientBLLBaseOp.GetLocalAccountInfo();
                        ClassLibrary.TableStructure.SysShop_Info shopInfotable = tmp_ClientBLLBaseOp.GetLocalShopInfo();
                        accountid = accountInfotable.AccountID;
                        shopid = shopInfotable.ShopID;

                        List<ClassLibrary.TableStructure.ShopCashClient> shopCashClient = ClientBusinessBLL.CashClientManager.GetShopCashClientByAccountID(accountid);
                        // Unlike the online branch, no binding dialog is offered when the account
                        // has no local cash client.
                        if (shopCashClient != null && shopCashClient.Count > 0)
                        {
                            cashclientid = shopCashClient[0].ClientID;
                            cashclientname = shopCashClient[0].ClientName;
                        }
                        else
                        {
                            // 如果没有本地收银台信息，则强制不准登录
                            MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("尚未绑定收银台，无法离线登录！");
                            // Shown after Hide() has already run for this login.
                            smallmess_fm.ShowDialog();
                            smallmess_fm.Dispose();
                            // The login form is shown again so another login can be tried.
                            Show();
                            return;
                        }


                        // Same checkpoint as in the online branch.
                        if (IsExit == "1")
                        {
                            Close();
                        }
                        else
                        {
                            GlobalVar.Instance.accountid = accountid;
                            GlobalVar.Instance.shopid = shopid;
                            GlobalVar.Instance.cashclientid = cashclientid;
                            GlobalVar.Instance.cashReserve = 0;
                            // 从本地获取备用金
                            ClassLibrary.TableStructure.SysLocalParameter localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("20");
                            if (localPar != null)
                            {
                                if (!string.IsNullOrEmpty(localPar.ParValue))
                                {
                                    try
                                    {
                                        GlobalVar.Instance.cashReserve = Convert.ToDouble(localPar.ParValue);
                                    }
                                    catch
                                    {
                                        GlobalVar.Instance.cashReserve = 0;
                                    }
                                }
                                else
                                {
                                    GlobalVar.Instance.cashReserve = 0;
                                }
                            }
                            else
                            {
                                GlobalVar.Instance.cashReserve = 0;
                            }

                            // 票据打印格式
                            GlobalVar.Instance.prtFomtType = "98120603587837959";
                            localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("27");
                            if (localPar != null)
                            {
                                if (!string.IsNullOrEmpty(localPar.ParValue))
                                {
                                    GlobalVar.Instance.prtFomtType = localPar.ParValue;
                                }
                            }

                            // 精简模式 上次关闭时的位置
                            GlobalVar.Instance.miniLocationX = -100;
                            localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("29");
                            if (localPar != null)
                            {
                                try
                                {
                                    GlobalVar.Instance.miniLocationX = Convert.ToInt32(localPar.ParValue);
                                }
                                catch
                                {
                                    GlobalVar.Instance.miniLocationX = -100;
                                }
                            }
                            GlobalVar.Instance.miniLocationY = -100;
                            localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("30");
                            if (localPar != null)
                            {
                                try
                                {
                                    GlobalVar.Instance.miniLocationY = Convert.ToInt32(localPar.ParValue);
                                }
                                catch
                                {
                                    GlobalVar.Instance.miniLocationY = -100;
                                }
                            }

                            // 本地支付渠道
                            GlobalVar.Instance.List_PayChannelInfo = ClientBusinessBLL.PaymentManager.getLocalPayChannels();

                            // 后台图片文件
                            common.DisplayScreens.getScreenFileListAndDownload();

                            // 启动最新价查询，两个查询，一个为查询最新价文件记录表来查询最新价，另一个为查询准备要上传的交易来查询汇总表里的预计积分
                            Threads.MainShowPriceComparisonInfoThread tmp_MainShowPriceComparisonInfoThread = new Threads.MainShowPriceComparisonInfoThread();
                            tmp_MainShowPriceComparisonInfoThread.start();

                            Threads.MainShowNewTransInfoThread tmp_MainShowNewTransInfoThread = new Threads.MainShowNewTransInfoThread();
                            tmp_MainShowNewTransInfoThread.start();

                            Threads.MainShowUploadTransInfoThread tmp_MainShowUploadTransInfoThread = new Threads.MainShowUploadTransInfoThread();
                            tmp_MainShowUploadTransInfoThread.start();

                            Threads.MainScanningPayQueryThread tmp_MainScanningPayQueryThread = new Threads.MainScanningPayQueryThread();
                            tmp_MainScanningPayQueryThread.start();

                            // 设置打印参数
                            this.setGlobalPrintVar();

                            // 第三方收银软件的打印截取
                            this.startCapPrtThread();

                            GlobalVar.Instance.loginState = "1";
                            setTSMenuItem();

                            if (common.CommonParameters.Instance.main_fm != null)
                            {
                                common.CommonParameters.Instance.main_fm.Dispose();
                            }
                            if (common.CommonParameters.Instance.minibox_head_fm != null)
                            {
                                common.CommonParameters.Instance.minibox_head_fm.Dispose();
                            }

                            // *清除缓存
                            GlobalVar.Instance.totalprice = 0;
                            GlobalVar.Instance.List_MainTransShow = new List<ClassLibrary.UIShow.MainTransShow>();

                            // 实例化主界面
                            common.CommonParameters.Instance.main_fm = new MainForm.MainForm(this, cashclientname);

                            common.CommonParameters.Instance.minibox_head_fm = new MiniBoxForm.MiniBox_Head_Form(accountid, GlobalVar.Instance.userloginname, shopid, this, common.CommonParameters.Instance.main_fm, cashclientid);
                            if (GlobalVar.Instance.miniHeadIfSaveSize == "0")
                            {
                                ClassLibrary.TableStructure.SysLocalParameter localPar1 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("31");
                                if (localPar1 != null)
                                {
                                    localPar1.ParValue = common.CommonParameters.Instance.minibox_head_fm.Size.Width.ToString();
                                    tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar1);
                                }

                                ClassLibrary.TableStructure.SysLocalParameter localPar2 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("32");
                                if (localPar2 != null)
                                {
                                    localPar2.ParValue = common.CommonParameters.Instance.minibox_head_fm.Size.Height.ToString();
                                    tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar2);
                                }
                            }

                            // 精简模式 上次关闭时界面尺寸
                            ClassLibrary.TableStructure.SysLocalParameter localPar3 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("31");
                            if (localPar3 != null)
                            {
                                try
                                {
                                    GlobalVar.Instance.miniHeadSizeWidth = Convert.ToInt32(localPar3.ParValue);
                                }
                                catch
                                {
                                    GlobalVar.Instance.miniHeadSizeWidth = 252;
                                }
                            }
                            ClassLibrary.TableStructure.SysLocalParameter localPar4 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("32");
                            if (localPar4 != null)
                            {
                                try
                                {
                                    GlobalVar.Instance.miniHeadSizeHeight = Convert.ToInt32(localPar4.ParValue);
                                }
                                catch
                                {
                                    GlobalVar.Instance.miniHeadSizeHeight = 96;
                                }
                            }

                            InterfaceModeShow();
                        }
                    }
                    else
                    {
                        MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form(errMessage);
                        smallmess_fm.ShowDialog();
                        smallmess_fm.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 打印截取：按本地参数27的格式类型载入打印格式和打印列，并在后台线程启动打印截取管道
        /// （只启动一次；管道是 Windows 的服务，不能启动时记入日志）
        /// </summary>
        private void startCapPrtThread()
        {
            GlobalVar.Instance.PrtFomtInfo = ClientBusinessBLL.CaptureInfo.PrintFormatInfoManager.GetPrtformatInfoByPrtFomtType(GlobalVar.Instance.prtFomtType);
            GlobalVar.Instance.List_PrtColumnInfo = GlobalVar.Instance.PrtFomtInfo == null ? new List<ClassLibrary.CapTable.PrtColumnInfo>() : ClientBusinessBLL.CaptureInfo.PrintFormatInfoManager.GetPrtColumnInfoByPrtID(GlobalVar.Instance.PrtFomtInfo.PrtID);
            if (common.CommonParameters.Instance.CapPrtThread == null)
            {
                common.CommonParameters.Instance.CapPrtThread = new System.Threading.Thread(() =>
                {
                    try
                    {
                        pipline.PipeServer.ServerStart();
                    }
                    catch (Exception ex)
                    {
                        ClassLibrary.Utilities.LogHelper.WriteError("PipeServer 打印截取管道启动失败", ex.Message);
                    }
                });
                common.CommonParameters.Instance.CapPrtThread.IsBackground = true;
                common.CommonParameters.Instance.CapPrtThread.Start();
            }
        }

        /// <summary>
        /// Copies thirteen local print and display parameters into GlobalVar: print on/off, three
        /// dialog switches, printer name, three custom texts, two screen settings, cash box, speech
        /// and print count. Each is assigned only when its record exists, so a missing record keeps
        /// the value GlobalVar already had, from its defaults or a previous login.
        /// </summary>
        private void setGlobalPrintVar()
        {
            ClientBusinessBLL.ClientBLLBaseOp tmp_ClientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();
            ClassLibrary.TableStructure.SysLocalParameter ifPrint = new ClassLibrary.TableStructure.SysLocalParameter();
            ifPrint.ParID = "12";
            ifPrint = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(ifPrint);

            ClassLibrary.TableStructure.SysLocalParameter ifprintDialog = new ClassLibrary.TableStructure.SysLocalParameter();
            ifprintDialog.ParID = "9";
            ifprintDialog = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(ifprintDialog);

            ClassLibrary.TableStructure.SysLocalParameter ifPageSetupDialog = new ClassLibrary.TableStructure.SysLocalParameter();
            ifPageSetupDialog.ParID = "10";
            ifPageSetupDialog = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(ifPageSetupDialog);

            ClassLibrary.TableStructure.SysLocalParameter ifPrintPreviewDialog = new ClassLibrary.TableStructure.SysLocalParameter();
            ifPrintPreviewDialog.ParID = "11";
            ifPrintPreviewDialog = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(ifPrintPreviewDialog);

            ClassLibrary.TableStructure.SysLocalParameter printerName = new ClassLibrary.TableStructure.SysLocalParameter();
            printerName.ParID = "13";
            printerName = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(printerName);

            ClassLibrary.TableStructure.SysLocalParameter customPrintContent1 = new ClassLibrary.TableStructure.SysLocalParameter();
            customPrintContent1.ParID = "6";
            customPrintContent1 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(customPrintContent1);

            ClassLibrary.TableStructure.SysLocalParameter customPrintContent2 = new ClassLibrary.TableStructure.SysLocalParameter();
            customPrintContent2.ParID = "7";
            customPrintContent2 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(customPrintContent2);

            ClassLibrary.TableStructure.SysLocalParameter customPrintContent3 = new ClassLibrary.TableStructure.SysLocalParameter();
            customPrintContent3.ParID = "8";
            customPrintContent3 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(customPrintContent3);

            ClassLibrary.TableStructure.SysLocalParameter comCustomerScreen = new ClassLibrary.TableStructure.SysLocalParameter();
            comCustomerScreen.ParID = "37";
            comCustomerScreen = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(comCustomerScreen);

            ClassLibrary.TableStructure.SysLocalParameter subScreen = new ClassLibrary.TableStructure.SysLocalParameter();
            subScreen.ParID = "38";
            subScreen = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(subScreen);

            ClassLibrary.TableStructure.SysLocalParameter openCashBox = new ClassLibrary.TableStructure.SysLocalParameter();
            openCashBox.ParID = "4";
            openCashBox = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(openCashBox);

            ClassLibrary.TableStructure.SysLocalParameter transactionSpeech = new ClassLibrary.TableStructure.SysLocalParameter();
            transactionSpeech.ParID = "40";
            transactionSpeech = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(transactionSpeech);

            ClassLibrary.TableStructure.SysLocalParameter printNumber = new ClassLibrary.TableStructure.SysLocalParameter();
            printNumber.ParID = "41";
            printNumber = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(printNumber);

            // Values are copied as stored, with no parsing, except for printNumber below.
            if (ifPrint != null)
            {
                GlobalVar.Instance.ifPrint = ifPrint.ParValue;
            }
            if (ifprintDialog != null)
            {
                GlobalVar.Instance.ifprintDialog = ifprintDialog.ParValue;
            }
            if (ifPageSetupDialog != null)
            {
                GlobalVar.Instance.ifPageSetupDialog = ifPageSetupDialog.ParValue;
            }
            if (ifPrintPreviewDialog != null)
            {
                GlobalVar.Instance.ifPrintPreviewDialog = ifPrintPreviewDialog.ParValue;
            }
            if (printerName != null)
            {
                GlobalVar.Instance.printerName = printerName.ParValue;
            }
            if (customPrintContent1 != null)
            {
                GlobalVar.Instance.customPrintContent1 = customPrintContent1.ParValue;
            }
            if (customPrintContent2 != null)
            {
                GlobalVar.Instance.customPrintContent2 = customPrintContent2.ParValue;
            }
            if (customPrintContent3 != null)
            {
                GlobalVar.Instance.customPrintContent3 = customPrintContent3.ParValue;
            }
            if (comCustomerScreen != null)
            {
                GlobalVar.Instance.comCustomerScreen = comCustomerScreen.ParValue;
            }
            if (subScreen != null)
            {
                GlobalVar.Instance.subScreen = subScreen.ParValue;
            }
            if (openCashBox != null)
            {
                GlobalVar.Instance.openCashBox = openCashBox.ParValue;
            }
            if (transactionSpeech != null)
            {
                GlobalVar.Instance.transactionSpeech = transactionSpeech.ParValue;
            }
            // printNumber goes through Convert.ToInt16: "2" gives 2, "" or "abc" throw and fall
            // back to 1, a null value converts to 0 without throwing, and anything above 32767
            // overflows and also falls back to 1.
            if (printNumber != null)
            {
                try
                {
                    GlobalVar.Instance.printNumber = Convert.ToInt16(printNumber.ParValue);
                }
                catch
                {
                    GlobalVar.Instance.printNumber = 1;
                }
            }
        }

        /// <summary>
        /// Needs both main_fm and minibox_head_fm to exist, as set up at login. Mode "0" stops the
        /// box's hook and hides it, then shows the main form; mode "1" hides the main form,
        /// restarts the box's hook and shows the box. Any other mode shows neither. The shown
        /// window is pushed to the foreground when it is not already there.
        /// </summary>
        private void InterfaceModeShow()
        {
            // Resets IsExit, so a "1" or "2" left from earlier no longer affects the login
            // checkpoints or the tray icon.
            if (IsExit != "0")
            {
                IsExit = "0";
            }

            TB_UserLoginName.Text = "";
            TB_Password.Text = "";
            // Both boxes are emptied before either screen appears, so the hidden login form holds
            // no credentials while a session runs.
            if (GlobalVar.Instance.interfacemode == "0")
            {
                // 收银主界面
                common.CommonParameters.Instance.minibox_head_fm.HookStop();
                common.CommonParameters.Instance.minibox_head_fm.Hide();

                // A minimised main form is restored to maximised, not to its earlier normal size,
                // before Show.
                if (common.CommonParameters.Instance.main_fm.WindowState == FormWindowState.Minimized)
                {
                    common.CommonParameters.Instance.main_fm.WindowState = FormWindowState.Maximized;
                }
                common.CommonParameters.Instance.main_fm.Show();
                // SetF is called only when another window is in front.
                if (common.CommonParameters.Instance.main_fm.Handle != GetF())
                {
                    SetF(common.CommonParameters.Instance.main_fm.Handle);
                }
            }
            else if (GlobalVar.Instance.interfacemode == "1")
            {
                //收款盒子
                common.CommonParameters.Instance.main_fm.Hide();

                common.CommonParameters.Instance.minibox_head_fm.HookReStart();

                common.CommonParameters.Instance.minibox_head_fm.Show();
                // "0" shows the box at its saved size. "1" keeps the box a shown form with its
                // hook restarted, but shrunk to 0×0, so nothing of it is visible.
                if (GlobalVar.Instance.miniIfShow == "0")
                {
                    common.CommonParameters.Instance.minibox_head_fm.Size = new Size(GlobalVar.Instance.miniHeadSizeWidth, GlobalVar.Instance.miniHeadSizeHeight);
                }
                else if (GlobalVar.Instance.miniIfShow == "1")
                {
                    // A 0×0 size here is the "hidden" state toggled by
                    // TSMenuItem_Mini_IfShow_Click; the box stays a shown form.
                    common.CommonParameters.Instance.minibox_head_fm.Size = new Size(0, 0);
                }

                if (common.CommonParameters.Instance.minibox_head_fm.Handle != GetF())
                {
                    SetF(common.CommonParameters.Instance.minibox_head_fm.Handle);
                }
            }
        }

        /// <summary>
        /// 输入合法性判断 -- 用户名、密码都不能为空
        /// </summary>
        /// <returns></returns>
        private bool InputCheck()
        {
            // The login name must pass PublicStringHelper.StringCheckChar with rule "5", while the
            // password only has to be non-empty after trimming. Each failure shows a message,
            // focuses the offending box and returns false, and BT_UserLogin_Click then stops.
            if (!ClassLibrary.Utilities.PublicStringHelper.StringCheckChar(this.TB_UserLoginName.Text.Trim(), "5"))
            {
                MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("员工用户名不正确，请重新输入！");
                smallmess_fm.ShowDialog();
                smallmess_fm.Dispose();
                this.TB_UserLoginName.Focus();
                return false;
            }
            // Only emptiness is checked, so a password of spaces alone fails here.
            if (this.TB_Password.Text.Trim().Length == 0)
            {
                MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("用户密码不正确，请重新输入！");
                smallmess_fm.ShowDialog();
                smallmess_fm.Dispose();
                this.TB_Password.Focus();
                return false;
            }
            return true;

        }

        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            // Before closing, DailyLogManager.clearOldLog is called with the current time and 7.
            ClientBusinessBLL.DailyLogManager.clearOldLog(DateTime.Now, 7);

            this.Close();
        }

        /// <summary>
        /// 供其他窗口关闭登录窗口
        /// </summary>
        public void UserLogin_Cancel()
        {
            // Public close used by TSMenuItem_Mini_Exit_Click when the shift change ends with
            // IsExit "1".
            this.Close();
        }

        private void BindShopCashClient(string shopname)
        {
            // Modal binding dialog given this form, the account, the shop and the shop name; the
            // login flow resumes only after it closes. Only the online path calls this, when the
            // account has no local cash client.
            BindCashClient_Form tmp_BindCashClient_Form = new BindCashClient_Form(this, accountid, shopid, shopname);
            tmp_BindCashClient_Form.ShowDialog();
            tmp_BindCashClient_Form.Dispose();
        }

        /// <summary>
        /// Fills the hidden LB_AccountId and the visible shop label from the local records and
        /// blanks both when a record is missing. LB_AccountId's text is what both login calls
        /// receive as the account to check against.
        /// </summary>
        private void setLB_AccountId()
        {
            ClientBusinessBLL.ClientBLLBaseOp tmp_ClientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();
            ClassLibrary.TableStructure.SysAccount_Info accountInfotable = tmp_ClientBLLBaseOp.GetLocalAccountInfo();
            ClassLibrary.TableStructure.SysShop_Info shopInfotable = tmp_ClientBLLBaseOp.GetLocalShopInfo();
            if (accountInfotable != null)
            {
                // A missing local account leaves "" here, so the login call then gets an empty
                // account id.
                LB_AccountId.Text = accountInfotable.AccountID;
            }
            else
            {
                LB_AccountId.Text = "";
            }

            if (shopInfotable != null)
            {
                this.LB_ShopName.Text = shopInfotable.ShopName;
                ClassLibrary.Entities.GlobalVar.Instance.shopName = shopInfotable.ShopName;
            }
            else
            {
                this.LB_ShopName.Text = "";
                ClassLibrary.Entities.GlobalVar.Instance.shopName = "";
            }
        }

        private void SysUserLogin_Form_Load(object sender, EventArgs e)
        {
            // Centres the form on the primary screen with integer division. On a 1920×1080 screen
            // with a 1272×688 form, Top = 540 − 344 = 196 and Left = 960 − 636 = 324.
            this.Top = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2) - (base.Height / 2);
            this.Left = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2) - (base.Width / 2);
            setLB_AccountId();

            // The colour scheme is applied after the labels are filled; it does not change their
            // text.
            SetInterfaceStyle();
        }

        /// <summary>
        /// Parameter "0" selects the colour scheme: "0" keeps the designer look, "1" turns to black
        /// and "2" to blue, both with white text and a matching delete-icon image. Other values, or
        /// a missing record, change nothing. GlobalVar.interfacestyletype is set only when the
        /// record exists.
        /// </summary>
        private void SetInterfaceStyle()
        {
            ClientBusinessBLL.ClientBLLBaseOp tmp_ClientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();
            ClassLibrary.TableStructure.SysLocalParameter localPar = new ClassLibrary.TableStructure.SysLocalParameter();
            localPar.ParID = "0";
            localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
            // With no record the designer colours stay, and GlobalVar.interfacestyletype keeps its
            // earlier value.
            if (localPar != null)
            {
                GlobalVar.Instance.interfacestyletype = localPar.ParValue;
                switch (GlobalVar.Instance.interfacestyletype)
                {
                    // "0" is the designer's default look, so nothing is changed.
                    case "0":
                        // 金色
                        break;
                    case "1":
                        // 黑色
                        this.BackColor = Color.Black;
                        this.TitleColor = Color.White;
                        this.CloseBoxBackColor = Color.Black;
                        this.CloseBoxForeColor = Color.White;
                        this.MaxiBoxBackColor = Color.Black;
                        this.MaxiBoxForeColor = Color.White;
                        this.MiniBoxBackColor = Color.Black;
                        this.MiniBoxForeColor = Color.White;
                        this.label1.ForeColor = Color.White;
                        this.label2.ForeColor = Color.White;
                        this.label3.ForeColor = Color.White;
                        this.label4.ForeColor = Color.White;
                        this.label5.ForeColor = Color.White;
                        this.label6.ForeColor = Color.White;
                        this.label7.ForeColor = Color.White;

                        this.panel1.BackColor = Color.Black;
                        this.panel2.BackColor = Color.Black;

                        this.TB_UserLoginName.ForeColor = Color.White;
                        this.TB_UserLoginName.BackColor = Color.Black;
                        this.TB_Password.ForeColor = Color.White;
                        this.TB_Password.BackColor = Color.Black;

                        this.BT_UserLogin.BackColor = Color.Black;
                        this.BT_UserLogin.ForeColor = Color.White;
                        this.BT_Cancel.BackColor = Color.Black;
                        this.BT_Cancel.ForeColor = Color.White;

                        this.BT_User1.BackColor = Color.Black;
                        this.BT_User1.ForeColor = Color.White;
                        this.BT_User2.BackColor = Color.Black;
                        this.BT_User2.ForeColor = Color.White;
                        this.BT_User3.BackColor = Color.Black;
                        this.BT_User3.ForeColor = Color.White;
                        this.BT_User4.BackColor = Color.Black;
                        this.BT_User4.ForeColor = Color.White;
                        this.BT_User5.BackColor = Color.Black;
                        this.BT_User5.ForeColor = Color.White;
                        this.BT_User6.BackColor = Color.Black;
                        this.BT_User6.ForeColor = Color.White;
                        this.BT_User7.BackColor = Color.Black;
                        this.BT_User7.ForeColor = Color.White;
                        this.BT_User8.BackColor = Color.Black;
                        this.BT_User8.ForeColor = Color.White;
                        this.BT_User9.BackColor = Color.Black;
                        this.BT_User9.ForeColor = Color.White;
                        this.BT_User10.BackColor = Color.Black;
                        this.BT_User10.ForeColor = Color.White;

                        this.BT_Delete_User1.BackColor = Color.Black;
                        this.BT_Delete_User1.ForeColor = Color.White;
                        this.BT_Delete_User2.BackColor = Color.Black;
                        this.BT_Delete_User2.ForeColor = Color.White;
                        this.BT_Delete_User3.BackColor = Color.Black;
                        this.BT_Delete_User3.ForeColor = Color.White;
                        this.BT_Delete_User4.BackColor = Color.Black;
                        this.BT_Delete_User4.ForeColor = Color.White;
                        this.BT_Delete_User5.BackColor = Color.Black;
                        this.BT_Delete_User5.ForeColor = Color.White;
                        this.BT_Delete_User6.BackColor = Color.Black;
                        this.BT_Delete_User6.ForeColor = Color.White;
                        this.BT_Delete_User7.BackColor = Color.Black;
                        this.BT_Delete_User7.ForeColor = Color.White;
                        this.BT_Delete_User8.BackColor = Color.Black;
                        this.BT_Delete_User8.ForeColor = Color.White;
                        this.BT_Delete_User9.BackColor = Color.Black;
                        this.BT_Delete_User9.ForeColor = Color.White;
                        this.BT_Delete_User10.BackColor = Color.Black;
                        this.BT_Delete_User10.ForeColor = Color.White;

                        // Image.FromFile loads from the Images folder under the application base
                        // directory and throws when the file is missing; nothing here catches
                        // that, so it surfaces from the Load handler.
                        this.BT_Delete_User1.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User1.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User2.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User2.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User3.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User3.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User4.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User4.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User5.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User5.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User6.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User6.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User7.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User7.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User8.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User8.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User9.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User9.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User10.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User10.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_black_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));

                        this.CheckBox_SaveLoginId.BackColor = Color.Black;
                        this.CheckBox_SaveLoginId.ForeColor = Color.White;
                        this.CheckBox_SaveLoginPwd.BackColor = Color.Black;
                        this.CheckBox_SaveLoginPwd.ForeColor = Color.White;
                        this.CheckBox_AutoRun.BackColor = Color.Black;
                        this.CheckBox_AutoRun.ForeColor = Color.White;
                        break;
                    case "2":
                        // 蓝色
                        this.BackColor = Color.Blue;
                        this.TitleColor = Color.White;
                        this.CloseBoxBackColor = Color.Blue;
                        this.CloseBoxForeColor = Color.White;
                        this.MaxiBoxBackColor = Color.Blue;
                        this.MaxiBoxForeColor = Color.White;
                        this.MiniBoxBackColor = Color.Blue;
                        this.MiniBoxForeColor = Color.White;
                        this.label1.ForeColor = Color.White;
                        this.label2.ForeColor = Color.White;
                        this.label3.ForeColor = Color.White;
                        this.label4.ForeColor = Color.White;
                        this.label5.ForeColor = Color.White;
                        this.label6.ForeColor = Color.White;
                        this.label7.ForeColor = Color.White;

                        this.panel1.BackColor = Color.Blue;
                        this.panel2.BackColor = Color.Blue;

                        this.TB_UserLoginName.ForeColor = Color.White;
                        this.TB_UserLoginName.BackColor = Color.Blue;
                        this.TB_Password.ForeColor = Color.White;
                        this.TB_Password.BackColor = Color.Blue;

                        this.BT_UserLogin.BackColor = Color.Blue;
                        this.BT_UserLogin.ForeColor = Color.White;
                        this.BT_Cancel.BackColor = Color.Blue;
                        this.BT_Cancel.ForeColor = Color.White;

                        this.BT_User1.BackColor = Color.Blue;
                        this.BT_User1.ForeColor = Color.White;
                        this.BT_User2.BackColor = Color.Blue;
                        this.BT_User2.ForeColor = Color.White;
                        this.BT_User3.BackColor = Color.Blue;
                        this.BT_User3.ForeColor = Color.White;
                        this.BT_User4.BackColor = Color.Blue;
                        this.BT_User4.ForeColor = Color.White;
                        this.BT_User5.BackColor = Color.Blue;
                        this.BT_User5.ForeColor = Color.White;
                        this.BT_User6.BackColor = Color.Blue;
                        this.BT_User6.ForeColor = Color.White;
                        this.BT_User7.BackColor = Color.Blue;
                        this.BT_User7.ForeColor = Color.White;
                        this.BT_User8.BackColor = Color.Blue;
                        this.BT_User8.ForeColor = Color.White;
                        this.BT_User9.BackColor = Color.Blue;
                        this.BT_User9.ForeColor = Color.White;
                        this.BT_User10.BackColor = Color.Blue;
                        this.BT_User10.ForeColor = Color.White;

                        this.BT_Delete_User1.BackColor = Color.Blue;
                        this.BT_Delete_User1.ForeColor = Color.White;
                        this.BT_Delete_User2.BackColor = Color.Blue;
                        this.BT_Delete_User2.ForeColor = Color.White;
                        this.BT_Delete_User3.BackColor = Color.Blue;
                        this.BT_Delete_User3.ForeColor = Color.White;
                        this.BT_Delete_User4.BackColor = Color.Blue;
                        this.BT_Delete_User4.ForeColor = Color.White;
                        this.BT_Delete_User5.BackColor = Color.Blue;
                        this.BT_Delete_User5.ForeColor = Color.White;
                        this.BT_Delete_User6.BackColor = Color.Blue;
                        this.BT_Delete_User6.ForeColor = Color.White;
                        this.BT_Delete_User7.BackColor = Color.Blue;
                        this.BT_Delete_User7.ForeColor = Color.White;
                        this.BT_Delete_User8.BackColor = Color.Blue;
                        this.BT_Delete_User8.ForeColor = Color.White;
                        this.BT_Delete_User9.BackColor = Color.Blue;
                        this.BT_Delete_User9.ForeColor = Color.White;
                        this.BT_Delete_User10.BackColor = Color.Blue;
                        this.BT_Delete_User10.ForeColor = Color.White;

                        this.BT_Delete_User1.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User1.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User2.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User2.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User3.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User3.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User4.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User4.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User5.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User5.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User6.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User6.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User7.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User7.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User8.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User8.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User9.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User9.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User10.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));
                        this.BT_Delete_User10.Image = Image.FromFile(string.Format(@"{0}Images\circularcha_blue_mini.png", System.AppDomain.CurrentDomain.BaseDirectory));

                        this.CheckBox_SaveLoginId.BackColor = Color.Blue;
                        this.CheckBox_SaveLoginId.ForeColor = Color.White;
                        this.CheckBox_SaveLoginPwd.BackColor = Color.Blue;
                        this.CheckBox_SaveLoginPwd.ForeColor = Color.White;
                        this.CheckBox_AutoRun.BackColor = Color.Blue;
                        this.CheckBox_AutoRun.ForeColor = Color.White;
                        break;
                    default:
                        break;
                }
            }
        }

        // 输入用户名Enter登录
        private void TB_UserLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer wires this to the KeyDown of TB_UserLoginName, TB_Password and
            // BT_UserLogin, so Enter in any of them runs the full login handler.
            if (e.KeyCode == Keys.Enter)
            {
                BT_UserLogin_Click(sender, e);
            }
        }

        /// <summary>
        /// Only left clicks act; a right click opens ContextMenuStrip_Login, which the designer
        /// assigns to the icon.
        /// </summary>
        private void NotifyIcon_Login_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Before any checkout form exists, a left click just brings this form forward with
                // SetF.
                if (this.Handle != GetF() && common.CommonParameters.Instance.main_fm == null && common.CommonParameters.Instance.minibox_head_fm == null)//判断当前是否为活动窗口，不是活动窗口时显示
                {
                    SetF(this.Handle);
                }
                else if (this.Handle != GetF() && IsExit == "2")
                {
                    // After a logout that set IsExit "2", the form may be hidden, so it is made
                    // visible before being brought forward. In every other state, including while
                    // logged in, a left click does nothing.
                    if (!this.Visible)
                    {
                        this.Visible = true;
                    }
                    SetF(this.Handle);
                }
            }
        }

        /// <summary>
        /// Runs once after first display: shows the tray icon, starts the shared log-upload thread
        /// if none exists, then checks versions. A failure to read the local version closes the
        /// form. Online with config "UpdateUpdateProgram" at "yes" (also its default), the file
        /// list for the current version is fetched. A failed call closes the form, an empty list
        /// returns quietly, and a non-empty list runs the modal progress form, after which the form
        /// closes unless barType is "1".
        /// </summary>
        private void SysUserLogin_Form_Shown(object sender, EventArgs e)
        {
            // 显示右下角图标
            this.NotifyIcon_Login.Visible = true;

            // 启动错误日志日志文件上传线程
            if (common.CommonParameters.Instance.dailyLogUploadThread == null)
            {
                // Kept in CommonParameters, so a later login form in the same process sees it and
                // does not start a second one.
                common.CommonParameters.Instance.dailyLogUploadThread = new Threads.DailyLogUploadThread();
                common.CommonParameters.Instance.dailyLogUploadThread.start();
            }


            // 读取是否在线升级
            bool isSucceed = false;
            // The out argument writes straight into GlobalVar.currentClientSoftwareVersion; a true
            // result with a null value counts as failure too.
            isSucceed = ClientBusinessBLL.UpdateUpdateProgram.ClientVersionManager.getLocalhostCurrentVersion(out ClassLibrary.Entities.GlobalVar.Instance.currentClientSoftwareVersion);
            if (!isSucceed || ClassLibrary.Entities.GlobalVar.Instance.currentClientSoftwareVersion == null)
            {
                // 本地版本取失败
                ClassLibrary.Utilities.LogHelper.WriteError("SysUserLogin_Form SysUserLogin_Form_Shown", "获取本地版本号失败");
                MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("获取本地版本号失败！");
                smallmess_fm.ShowDialog();
                smallmess_fm.Dispose();
                Close();
                return;
            }

            // An offline start skips the update check entirely.
            if ("onLine".Equals(ClassLibrary.Entities.GlobalVar.Instance.loginMode))
            {
                List<ClassLibrary.UpdateTables.ClientVersionFiles> latestVersionFiles = null;

                // getConfig returns the configured value or the given default "yes", so the check
                // runs unless the config sets something other than "yes".
                if ("yes".Equals(ClassLibrary.Httplib.HttpConfig.getConfig("UpdateUpdateProgram", "yes").ToString()))
                {
                    isSucceed = ClientBusinessBLL.UpdateUpdateProgram.ClientVersionManager.getClientVersionFilesByVersionId(ClassLibrary.Entities.GlobalVar.Instance.currentClientSoftwareVersion.id, out latestVersionFiles);
                    // Only a failed call closes the form; a successful call that returns no files
                    // ends the method and leaves the form usable.
                    if (!isSucceed || latestVersionFiles == null || latestVersionFiles.Count <= 0)
                    {
                        // 版本文件表取失败
                        if (!isSucceed)
                        {
                            ClassLibrary.Utilities.LogHelper.WriteError("SysUserLogin_Form SysUserLogin_Form_Shown", "获取最新更新程序文件列表失败");
                            MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("获取最新更新程序文件列表失败！");
                            smallmess_fm.ShowDialog();
                            smallmess_fm.Dispose();
                            Close();
                        }
                        return;
                    }
                    else if (ClassLibrary.Entities.GlobalVar.Instance.currentClientSoftwareVersion != null && latestVersionFiles != null && latestVersionFiles.Count > 0)
                    {
                        // 开始下载
                        UpdateUpdateProgramForm.ProgressBarForm act = new UpdateUpdateProgramForm.ProgressBarForm(ClassLibrary.Entities.GlobalVar.Instance.currentClientSoftwareVersion, latestVersionFiles);
                        act.ShowDialog();
                        act.Dispose();
                        // After the progress form, the login form closes unless
                        // common.CommonParameters.Instance.barType is "1".
                        if (!"1".Equals(common.CommonParameters.Instance.barType))
                        {
                            this.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Persists the box to parameter 25, writing only when the stored value differs; a missing
        /// record is never created here. Unticking also unticks save-password and sets parameter 26
        /// to "0". This keeps the rule that a password is never saved without its name.
        /// </summary>
        private void CheckBox_SaveLoginId_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CheckBox_SaveLoginId.Checked)
            {
                ClientBusinessBLL.ClientBLLBaseOp tmp_ClientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();
                ClassLibrary.TableStructure.SysLocalParameter localPar = new ClassLibrary.TableStructure.SysLocalParameter();
                localPar.ParID = "25";
                localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
                // With no record 25, the tick changes only the checkbox, not storage.
                if (localPar != null)
                {
                    if (localPar.ParValue != "1")
                    {
                        localPar.ParValue = "1";
                        tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar);
                    }
                }
            }
            else
            {
                ClientBusinessBLL.ClientBLLBaseOp tmp_ClientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();
                ClassLibrary.TableStructure.SysLocalParameter localPar = new ClassLibrary.TableStructure.SysLocalParameter();
                localPar.ParID = "25";
                localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
                if (localPar != null)
                {
                    if (localPar.ParValue != "0")
                    {
                        localPar.ParValue = "0";
                        tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar);
                    }
                }

                // The save-password handler is detached while the box is unticked, so it doesn't
                // run and write parameter 26 itself; the write follows explicitly.
                this.CheckBox_SaveLoginPwd.CheckedChanged -= CheckBox_SaveLoginPwd_CheckedChanged;
                this.CheckBox_SaveLoginPwd.Checked = false;
                this.CheckBox_SaveLoginPwd.CheckedChanged += CheckBox_SaveLoginPwd_CheckedChanged;
                localPar = new ClassLibrary.TableStructure.SysLocalParameter();
                localPar.ParID = "26";
                localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
                if (localPar != null)
                {
                    if (localPar.ParValue != "0")
                    {
                        localPar.ParValue = "0";
                        tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar);
                    }
                }
            }
        }

        /// <summary>
        /// Ticking save-password stores "1" in 26 and forces save-name on, both the box and
        /// parameter 25, to keep that rule. Unticking only clears 26 and leaves the name flag as it
        /// is.
        /// </summary>
        private void CheckBox_SaveLoginPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CheckBox_SaveLoginPwd.Checked)
            {
                ClientBusinessBLL.ClientBLLBaseOp tmp_ClientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();
                ClassLibrary.TableStructure.SysLocalParameter localPar = new ClassLibrary.TableStructure.SysLocalParameter();
                localPar.ParID = "26";
                localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
                if (localPar != null)
                {
                    if (localPar.ParValue != "1")
                    {
                        localPar.ParValue = "1";
                        tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar);
                    }
                }

                // The save-name handler is detached while the box is ticked from code, so it does
                // not fire its own write.
                this.CheckBox_SaveLoginId.CheckedChanged -= CheckBox_SaveLoginId_CheckedChanged;
                this.CheckBox_SaveLoginId.Checked = true;
                this.CheckBox_SaveLoginId.CheckedChanged += CheckBox_SaveLoginId_CheckedChanged;
                localPar = new ClassLibrary.TableStructure.SysLocalParameter();
                localPar.ParID = "25";
                localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
                if (localPar != null)
                {
                    if (localPar.ParValue != "1")
                    {
                        localPar.ParValue = "1";
                        tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar);
                    }
                }
            }
            else
            {
                ClientBusinessBLL.ClientBLLBaseOp tmp_ClientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();
                ClassLibrary.TableStructure.SysLocalParameter localPar = new ClassLibrary.TableStructure.SysLocalParameter();
                localPar.ParID = "26";
                localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID(localPar);
                if (localPar != null)
                {
                    if (localPar.ParValue != "0")
                    {
                        localPar.ParValue = "0";
                        tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar);
                    }
                }
            }
        }

        /// <summary>
        /// Clears both boxes, then fills them from saved entry i if it exists. The password is
        /// decrypted only for entries with IfSavePwd "1", and the caret moves to its end. Focus
        /// goes to the password box first, so a user whose password isn't saved can type it at
        /// once.
        /// </summary>
        private void BT_User_Click(int i)
        {
            this.TB_Password.Focus();
            this.TB_UserLoginName.Text = "";
            this.TB_Password.Text = "";
            // With 3 entries, i = 3 fails Count >= 4 and leaves both boxes empty.
            if (List_UserNamePwdSave != null && List_UserNamePwdSave.Count >= i + 1)
            {
                this.TB_UserLoginName.Text = List_UserNamePwdSave[i].UserLoginName;
                if (List_UserNamePwdSave[i].IfSavePwd == "1")
                {
                    this.TB_Password.Text = ClassLibrary.SynevexSign.EncryptHandler.Decrypt(List_UserNamePwdSave[i].UserLoginName, List_UserNamePwdSave[i].UserPwd);
                    // A zero-length selection at TextLength puts the caret after the last
                    // character.
                    TB_Password.Select(TB_Password.TextLength, 0);
                }
            }
        }

        /// <summary>
        /// Each user button passes its zero-based slot: BT_UserN maps to index N − 1.
        /// </summary>
        private void BT_User1_Click(object sender, EventArgs e)
        {
            BT_User_Click(0);
        }

        private void BT_User2_Click(object sender, EventArgs e)
        {
            BT_User_Click(1);
        }

        private void BT_User3_Click(object sender, EventArgs e)
        {
            BT_User_Click(2);
        }

        private void BT_User4_Click(object sender, EventArgs e)
        {
            BT_User_Click(3);
        }

        private void BT_User5_Click(object sender, EventArgs e)
        {
            BT_User_Click(4);
        }

        private void BT_User6_Click(object sender, EventArgs e)
        {
            BT_User_Click(5);
        }

        private void BT_User7_Click(object sender, EventArgs e)
        {
            BT_User_Click(6);
        }

        private void BT_User8_Click(object sender, EventArgs e)
        {
            BT_User_Click(7);
        }

        private void BT_User9_Click(object sender, EventArgs e)
        {
            BT_User_Click(8);
        }

        private void BT_User10_Click(object sender, EventArgs e)
        {
            BT_User_Click(9);
        }

        /// <summary>
        /// Reloads List_UserNamePwdSave, hides label7 and all ten button pairs, then shows pair i+1
        /// labelled with entry i's login name. A null or empty list, or one with more than 10
        /// entries, shows no buttons at all. For 4 entries, BT_User1–4 and their delete buttons are
        /// visible and 5–10 stay hidden.
        /// </summary>
        private void RefreshUserButton()
        {
            List_UserNamePwdSave = ClientBusinessBLL.AccountManager.GetAllUserNamePwdSave();

            this.label7.Visible = false;
            this.BT_User1.Visible = false;
            this.BT_User2.Visible = false;
            this.BT_User3.Visible = false;
            this.BT_User4.Visible = false;
            this.BT_User5.Visible = false;
            this.BT_User6.Visible = false;
            this.BT_User7.Visible = false;
            this.BT_User8.Visible = false;
            this.BT_User9.Visible = false;
            this.BT_User10.Visible = false;

            this.BT_Delete_User1.Visible = false;
            this.BT_Delete_User2.Visible = false;
            this.BT_Delete_User3.Visible = false;
            this.BT_Delete_User4.Visible = false;
            this.BT_Delete_User5.Visible = false;
            this.BT_Delete_User6.Visible = false;
            this.BT_Delete_User7.Visible = false;
            this.BT_Delete_User8.Visible = false;
            this.BT_Delete_User9.Visible = false;
            this.BT_Delete_User10.Visible = false;

            // The upper bound matches the ten button pairs on the form; the add path in
            // BT_UserLogin_Click caps new entries at 10.
            if (List_UserNamePwdSave != null && List_UserNamePwdSave.Count > 0 && List_UserNamePwdSave.Count <= 10)
            {
                this.label7.Visible = true;
                for (int i = 0; i < List_UserNamePwdSave.Count; i++)
                {
                    if (i == 0)
                    {
                        this.BT_User1.Text = List_UserNamePwdSave[i].UserLoginName;
                        this.BT_User1.Visible = true;
                        this.BT_Delete_User1.Visible = true;
                    }
                    else if (i == 1)
                    {
                        this.BT_User2.Text = List_UserNamePwdSave[i].UserLoginName;
                        this.BT_User2.Visible = true;
                        this.BT_Delete_User2.Visible = true;
                    }
                    else if (i == 2)
                    {
                        this.BT_User3.Text = List_UserNamePwdSave[i].UserLoginName;
                        this.BT_User3.Visible = true;
                        this.BT_Delete_User3.Visible = true;
                    }
                    else if (i == 3)
                    {
                        this.BT_User4.Text = List_UserNamePwdSave[i].UserLoginName;
                        this.BT_User4.Visible = true;
                        this.BT_Delete_User4.Visible = true;
                    }
                    else if (i == 4)
                    {
                        this.BT_User5.Text = List_UserNamePwdSave[i].UserLoginName;
                        this.BT_User5.Visible = true;
                        this.BT_Delete_User5.Visible = true;
                    }
                    else if (i == 5)
                    {
                        this.BT_User6.Text = List_UserNamePwdSave[i].UserLoginName;
                        this.BT_User6.Visible = true;
                        this.BT_Delete_User6.Visible = true;
                    }
                    else if (i == 6)
                    {
                        this.BT_User7.Text = List_UserNamePwdSave[i].UserLoginName;
                        this.BT_User7.Visible = true;
                        this.BT_Delete_User7.Visible = true;
                    }
                    else if (i == 7)
                    {
                        this.BT_User8.Text = List_UserNamePwdSave[i].UserLoginName;
                        this.BT_User8.Visible = true;
                        this.BT_Delete_User8.Visible = true;
                    }
                    else if (i == 8)
                    {
                        this.BT_User9.Text = List_UserNamePwdSave[i].UserLoginName;
                        this.BT_User9.Visible = true;
                        this.BT_Delete_User9.Visible = true;
                    }
                    else if (i == 9)
                    {
                        this.BT_User10.Text = List_UserNamePwdSave[i].UserLoginName;
                        this.BT_User10.Visible = true;
                        this.BT_Delete_User10.Visible = true;
                    }
                }
            }
        }

        private void BT_Delete_User_Click(int i, string textMessage)
        {
            // The confirmation dialog is given this form; isconfirm is read only after it has
            // closed. The message warns that offline login will no longer work for that user.
            MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("是否确认删除" + textMessage + "的本地登录信息？删除后离线模式无法用此用户登录！", "1", this, "middle");
            smallmess_fm.ShowDialog();
            smallmess_fm.Dispose();
            // Reset at once, so the next prompt starts unconfirmed whatever happens below.
            if (isconfirm)
            {
                isconfirm = false;
                this.TB_UserLoginName.Text = "";
                this.TB_Password.Text = "";
                // Entry i is deleted from the same list the buttons were built from, then the
                // buttons are rebuilt, so later users shift up one slot.
                if (List_UserNamePwdSave != null && List_UserNamePwdSave.Count >= i + 1)
                {
                    ClientBusinessBLL.AccountManager.DeleteUserNamePwdSave(List_UserNamePwdSave[i]);
                    RefreshUserButton();
                }
            }
        }

        /// <summary>
        /// Each delete button passes its zero-based slot and its user button's label, which is used
        /// only in the prompt text.
        /// </summary>
        private void BT_Delete_User1_Click(object sender, EventArgs e)
        {
            BT_Delete_User_Click(0, this.BT_User1.Text);
        }

        private void BT_Delete_User2_Click(object sender, EventArgs e)
        {
            BT_Delete_User_Click(1, this.BT_User2.Text);
        }

        private void BT_Delete_User3_Click(object sender, EventArgs e)
        {
            BT_Delete_User_Click(2, this.BT_User3.Text);
        }

        private void BT_Delete_User4_Click(object sender, EventArgs e)
        {
            BT_Delete_User_Click(3, this.BT_User4.Text);
        }

        private void BT_Delete_User5_Click(object sender, EventArgs e)
        {
            BT_Delete_User_Click(4, this.BT_User5.Text);
        }

        private void BT_Delete_User6_Click(object sender, EventArgs e)
        {
            BT_Delete_User_Click(5, this.BT_User6.Text);
        }

        private void BT_Delete_User7_Click(object sender, EventArgs e)
        {
            BT_Delete_User_Click(6, this.BT_User7.Text);
        }

        private void BT_Delete_User8_Click(object sender, EventArgs e)
        {
            BT_Delete_User_Click(7, this.BT_User8.Text);
        }

        private void BT_Delete_User9_Click(object sender, EventArgs e)
        {
            BT_Delete_User_Click(8, this.BT_User9.Text);
        }

        private void BT_Delete_User10_Click(object sender, EventArgs e)
        {
            BT_Delete_User_Click(9, this.BT_User10.Text);
        }

        /// <summary>
        /// Writes or removes the autorun entry through Startupclass.SetSelfStarting under the name
        /// "收银客户端". A failure is logged and reported, but the checkbox keeps its new state.
        /// </summary>
        private void CheckBox_AutoRun_CheckedChanged(object sender, EventArgs e)
        {
            common.Startupclass t = new common.Startupclass();
            try
            {
                if (CheckBox_AutoRun.Checked)
                {
                    t.SetSelfStarting(true, "收银客户端");
                }
                else
                {
                    t.SetSelfStarting(false, "收银客户端");
                }
            }
            catch (Exception ex)
            {
                ClassLibrary.Utilities.LogHelper.WriteError("SysUserLogin_Form CheckBox_AutoRun_CheckedChanged error", ex.Message);
                MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("修改注册表失败！");
                smallmess_fm.ShowDialog();
                smallmess_fm.Dispose();
            }
        }

        /// <summary>
        /// Logged in, the switch happens only when GlobalVar.mainSwiIntMode and the box's
        /// GetSwiIntMode are both true, and it is applied at once through setTSMenuItem and
        /// InterfaceModeShow. Logged out, only GlobalVar.interfacemode and the texts change, and
        /// the choice takes effect at the next login. Neither path writes parameter 14.
        /// </summary>
        private void TSMenuItem_Switch_Click(object sender, EventArgs e)
        {
            if (GlobalVar.Instance.loginState == "1")
            {
                // Both flags must allow it; the tray handlers below drop the box's flag while a
                // modal dialog is open, which blocks switching then.
                if (GlobalVar.Instance.mainSwiIntMode && common.CommonParameters.Instance.minibox_head_fm.GetSwiIntMode())
                {
                    if (GlobalVar.Instance.interfacemode == "0")
                    {
                        GlobalVar.Instance.interfacemode = "1";
                        this.label6.Text = "收款盒子";
                        this.TSMenuItem_Switch.Text = "主界面模式";
                    }
                    else if (GlobalVar.Instance.interfacemode == "1")
                    {
                        GlobalVar.Instance.interfacemode = "0";
                        this.label6.Text = "收银主界面";
                        this.TSMenuItem_Switch.Text = "插件模式";
                    }
                    setTSMenuItem();
                    InterfaceModeShow();
                }
                else
                {
                    // Otherwise a 500 ms balloon asks the user to close extra windows and finish
                    // the transaction; nothing changes.
                    NotifyIcon_Login.ShowBalloonTip(500, "提示", "请先关闭多余窗口并完成交易", ToolTipIcon.Info);
                }
            }
            else if (GlobalVar.Instance.loginState == "0")
            {
                // Logged out there are no checkout forms to show, so only the stored mode and the
                // texts flip.
                if (GlobalVar.Instance.interfacemode == "0")
                {
                    GlobalVar.Instance.interfacemode = "1";
                    this.label6.Text = "收款盒子";
                    this.TSMenuItem_Switch.Text = "主界面模式";
                }
                else if (GlobalVar.Instance.interfacemode == "1")
                {
                    GlobalVar.Instance.interfacemode = "0";
                    this.label6.Text = "收银主界面";
                    this.TSMenuItem_Switch.Text = "插件模式";
                }
            }
        }

        /// <summary>
        /// Acts only when logged in, in box mode, and while the box's switch flag allows it; the
        /// collection screen itself is opened by GoToTradeForm.
        /// </summary>
        private void TSMenuItem_Mini_Collect_Click(object sender, EventArgs e)
        {
            if (GlobalVar.Instance.loginState == "1")
            {
                if (GlobalVar.Instance.interfacemode == "1" && common.CommonParameters.Instance.minibox_head_fm.GetSwiIntMode())
                {
                    common.CommonParameters.Instance.minibox_head_fm.GoToTradeForm();
                }
            }
        }

        /// <summary>
        /// Requires menu permission "2". The box is hidden with its hook stopped and
        /// SetSwiIntMode(false) while the modal transaction dialog runs, which also refuses the
        /// switch and the other box actions. Afterwards the box is resized per miniIfShow, shown,
        /// re-enabled and its hook restarted.
        /// </summary>
        private void TSMenuItem_Trans_Click(object sender, EventArgs e)
        {
            if (GlobalVar.Instance.loginState == "1")
            {
                if (GlobalVar.Instance.interfacemode == "1" && common.CommonParameters.Instance.minibox_head_fm.GetSwiIntMode())
                {
                    // The flag is dropped around the permission message too, so tray actions are
                    // refused while that message is open.
                    if (!GlobalVar.Instance.IfHaveMenuAuth("2"))
                    {
                        common.CommonParameters.Instance.minibox_head_fm.SetSwiIntMode(false);
                        MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("您没有权限进行[交易管理]！");
                        smallmess_fm.ShowDialog();
                        smallmess_fm.Dispose();
                        common.CommonParameters.Instance.minibox_head_fm.SetSwiIntMode(true);
                        return;
                    }

                    // Hook stopped and box hidden before the modal dialog; both are undone after
                    // it closes.
                    common.CommonParameters.Instance.minibox_head_fm.HookStop();
                    common.CommonParameters.Instance.minibox_head_fm.Hide();
                    common.CommonParameters.Instance.minibox_head_fm.SetSwiIntMode(false);
                    // If GetHookonoff was true, it is switched off for the dialog's duration and
                    // back on afterwards; otherwise it is left as it was.
                    if (common.CommonParameters.Instance.minibox_head_fm.GetHookonoff())
                    {
                        common.CommonParameters.Instance.minibox_head_fm.SwitchHookonoff(false);
                        TranscationForm.GetTransDetail_Form getTranscationFormfm = new TranscationForm.GetTransDetail_Form(GlobalVar.Instance.accountid, GlobalVar.Instance.userloginname, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid);
                        getTranscationFormfm.ShowDialog();
                        getTranscationFormfm.Dispose();
                        // The box is resized before Show, so it reappears at the saved size or at
                        // 0×0 according to miniIfShow.
                        if (GlobalVar.Instance.miniIfShow == "0")
                        {
                            common.CommonParameters.Instance.minibox_head_fm.Size = new Size(GlobalVar.Instance.miniHeadSizeWidth, GlobalVar.Instance.miniHeadSizeHeight);
                        }
                        else if (GlobalVar.Instance.miniIfShow == "1")
                        {
                            common.CommonParameters.Instance.minibox_head_fm.Size = new Size(0, 0);
                        }

                        // Re-enabling the switch flag after Show lets the tray menu act on the box
                        // again.
                        common.CommonParameters.Instance.minibox_head_fm.Show();
                        common.CommonParameters.Instance.minibox_head_fm.SetSwiIntMode(true);
                        common.CommonParameters.Instance.minibox_head_fm.HookReStart();
                        common.CommonParameters.Instance.minibox_head_fm.SwitchHookonoff(true);
                    }
                    else
                    {
                        TranscationForm.GetTransDetail_Form getTranscationFormfm = new TranscationForm.GetTransDetail_Form(GlobalVar.Instance.accountid, GlobalVar.Instance.userloginname, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid);
                        getTranscationFormfm.ShowDialog();
                        getTranscationFormfm.Dispose();
                        if (GlobalVar.Instance.miniIfShow == "0")
                        {
                            common.CommonParameters.Instance.minibox_head_fm.Size = new Size(GlobalVar.Instance.miniHeadSizeWidth, GlobalVar.Instance.miniHeadSizeHeight);
                        }
                        else if (GlobalVar.Instance.miniIfShow == "1")
                        {
                            common.CommonParameters.Instance.minibox_head_fm.Size = new Size(0, 0);
                        }

                        common.CommonParameters.Instance.minibox_head_fm.Show();
                        common.CommonParameters.Instance.minibox_head_fm.SetSwiIntMode(true);
                        common.CommonParameters.Instance.minibox_head_fm.HookReStart();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as TSMenuItem_Trans_Click around the modal settings dialog, which receives
        /// the floating box, minus the permission check.
        /// </summary>
        private void TSMenuItem_Mini_Set_Click(object sender, EventArgs e)
        {
            if (GlobalVar.Instance.loginState == "1")
            {
                if (GlobalVar.Instance.interfacemode == "1" && common.CommonParameters.Instance.minibox_head_fm.GetSwiIntMode())
                {
                    common.CommonParameters.Instance.minibox_head_fm.HookStop();
                    common.CommonParameters.Instance.minibox_head_fm.Hide();
                    common.CommonParameters.Instance.minibox_head_fm.SetSwiIntMode(false);
                    if (common.CommonParameters.Instance.minibox_head_fm.GetHookonoff())
                    {
                        common.CommonParameters.Instance.minibox_head_fm.SwitchHookonoff(false);
                        MiniBoxForm.MiniBox_SetUp_Form minibox_setup_fm = new MiniBoxForm.MiniBox_SetUp_Form(GlobalVar.Instance.accountid, GlobalVar.Instance.userloginname, GlobalVar.Instance.shopid, common.CommonParameters.Instance.minibox_head_fm);
                        minibox_setup_fm.ShowDialog();
                        minibox_setup_fm.Dispose();
                        if (GlobalVar.Instance.miniIfShow == "0")
                        {
                            common.CommonParameters.Instance.minibox_head_fm.Size = new Size(GlobalVar.Instance.miniHeadSizeWidth, GlobalVar.Instance.miniHeadSizeHeight);
                        }
                        else if (GlobalVar.Instance.miniIfShow == "1")
                        {
                            common.CommonParameters.Instance.minibox_head_fm.Size = new Size(0, 0);
                        }

                        common.CommonParameters.Instance.minibox_head_fm.Show();
                        common.CommonParameters.Instance.minibox_head_fm.SetSwiIntMode(true);
                        common.CommonParameters.Instance.minibox_head_fm.HookReStart();
                        common.CommonParameters.Instance.minibox_head_fm.SwitchHookonoff(true);
                    }
                    else
                    {
                        MiniBoxForm.MiniBox_SetUp_Form minibox_setup_fm = new MiniBoxForm.MiniBox_SetUp_Form(GlobalVar.Instance.accountid, GlobalVar.Instance.userloginname, GlobalVar.Instance.shopid, common.CommonParameters.Instance.minibox_head_fm);
                        minibox_setup_fm.ShowDialog();
                        minibox_setup_fm.Dispose();
                        if (GlobalVar.Instance.miniIfShow == "0")
                        {
                            common.CommonParameters.Instance.minibox_head_fm.Size = new Size(GlobalVar.Instance.miniHeadSizeWidth, GlobalVar.Instance.miniHeadSizeHeight);
                        }
                        else if (GlobalVar.Instance.miniIfShow == "1")
                        {
                            common.CommonParameters.Instance.minibox_head_fm.Size = new Size(0, 0);
                        }

                        common.CommonParameters.Instance.minibox_head_fm.Show();
                        common.CommonParameters.Instance.minibox_head_fm.SetSwiIntMode(true);
                        common.CommonParameters.Instance.minibox_head_fm.HookReStart();
                    }
                }
            }
        }

        /// <summary>
        /// In box mode, warns for 2 seconds when held orders (HangLists) exist and saves the box
        /// position to parameters 29 and 30. The shift-change dialog then runs with the box hidden,
        /// as in the other tray items, and the box is shown again afterwards. MainForm.GetExit then
        /// decides: "1" stops the hook, marks logged out and closes this form. "2" hides the box,
        /// closes and disposes the main form, marks logged out and shows this form for the next
        /// login. Any other value keeps the session running.
        /// </summary>
        private void TSMenuItem_Mini_Exit_Click(object sender, EventArgs e)
        {
            if (GlobalVar.Instance.loginState == "1")
            {
                if (GlobalVar.Instance.interfacemode == "1" && common.CommonParameters.Instance.minibox_head_fm.GetSwiIntMode())
                {
                    // The notice only informs; the exit goes on whatever the count is.
                    if (GlobalVar.Instance.HangLists.Count > 0)
                    {
                        MessageForm.SmallTimerMessage_Form smallTimerMessage_fm = new MessageForm.SmallTimerMessage_Form("您有未处理的挂单，退出后将清空！", 2000);
                        smallTimerMessage_fm.ShowDialog();
                        smallTimerMessage_fm.Dispose();
                    }

                    ClientBusinessBLL.ClientBLLBaseOp tmp_ClientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();

                    // 记录盒子关闭时的位置
                    ClassLibrary.TableStructure.SysLocalParameter localPar1 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("29");
                    // Only an existing record is updated; these are the values read back into
                    // miniLocationX and miniLocationY at the next login.
                    if (localPar1 != null)
                    {
                        localPar1.ParValue = common.CommonParameters.Instance.minibox_head_fm.Location.X.ToString();
                        tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar1);
                    }

                    ClassLibrary.TableStructure.SysLocalParameter localPar2 = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("30");
                    if (localPar2 != null)
                    {
                        localPar2.ParValue = common.CommonParameters.Instance.minibox_head_fm.Location.Y.ToString();
                        tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar2);
                    }

                    // The box is hidden and its flag dropped while the shift-change dialog is
                    // open, as in the other tray handlers.
                    common.CommonParameters.Instance.minibox_head_fm.HookStop();
                    common.CommonParameters.Instance.minibox_head_fm.Hide();
                    common.CommonParameters.Instance.minibox_head_fm.SetSwiIntMode(false);
                    // The hook on/off toggle follows the same rule as in TSMenuItem_Trans_Click.
                    if (common.CommonParameters.Instance.minibox_head_fm.GetHookonoff())
                    {
                        common.CommonParameters.Instance.minibox_head_fm.SwitchHookonoff(false);
                        LogoutForm.ClientChangeShifts_Form clientChangeShifts_fm = new LogoutForm.ClientChangeShifts_Form(common.CommonParameters.Instance.main_fm);
                        clientChangeShifts_fm.ShowDialog();
                        clientChangeShifts_fm.Dispose();

                        if (GlobalVar.Instance.miniIfShow == "0")
                        {
                            common.CommonParameters.Instance.minibox_head_fm.Size = new Size(GlobalVar.Instance.miniHeadSizeWidth, GlobalVar.Instance.miniHeadSizeHeight);
                        }
                        else if (GlobalVar.Instance.miniIfShow == "1")
                        {
                            common.CommonParameters.Instance.minibox_head_fm.Size = new Size(0, 0);
                        }

                        common.CommonParameters.Instance.minibox_head_fm.Show();
                        common.CommonParameters.Instance.minibox_head_fm.SetSwiIntMode(true);
                        common.CommonParameters.Instance.minibox_head_fm.HookReStart();
                        common.CommonParameters.Instance.minibox_head_fm.SwitchHookonoff(true);
                    }
                    else
                    {
                        LogoutForm.ClientChangeShifts_Form clientChangeShifts_fm = new LogoutForm.ClientChangeShifts_Form(common.CommonParameters.Instance.main_fm);
                        clientChangeShifts_fm.ShowDialog();
                        clientChangeShifts_fm.Dispose();

                        if (GlobalVar.Instance.miniIfShow == "0")
                        {
                            common.CommonParameters.Instance.minibox_head_fm.Size = new Size(GlobalVar.Instance.miniHeadSizeWidth, GlobalVar.Instance.miniHeadSizeHeight);
                        }
                        else if (GlobalVar.Instance.miniIfShow == "1")
                        {
                            common.CommonParameters.Instance.minibox_head_fm.Size = new Size(0, 0);
                        }

                        common.CommonParameters.Instance.minibox_head_fm.Show();
                        common.CommonParameters.Instance.minibox_head_fm.SetSwiIntMode(true);
                        common.CommonParameters.Instance.minibox_head_fm.HookReStart();
                    }

                    // GetExit is read only after the modal dialog has closed and the box has been
                    // restored; MakeSureExit then stores the same value again.
                    IsExit = common.CommonParameters.Instance.main_fm.GetExit();
                    MakeSureExit(IsExit);
                    // "1": the box's hook is stopped and this form closes through
                    // UserLogin_Cancel, with the box left as shown above.
                    if (IsExit == "1")
                    {
                        common.CommonParameters.Instance.minibox_head_fm.HookStop();
                        GlobalVar.Instance.loginState = "0";
                        setTSMenuItem();
                        UserLogin_Cancel();
                    }
                    else if (IsExit == "2")
                    {
                        // "2": the box is hidden and the main form closed and disposed, so the
                        // next login builds new ones; the login form then becomes visible again,
                        // and the tray icon can bring it forward.
                        common.CommonParameters.Instance.minibox_head_fm.HookStop();
                        common.CommonParameters.Instance.minibox_head_fm.Hide();
                        common.CommonParameters.Instance.main_fm.Close();
                        common.CommonParameters.Instance.main_fm.Dispose();
                        GlobalVar.Instance.loginState = "0";
                        setTSMenuItem();
                        // Made visible with loginState "0", so the menu is back to the logged-out
                        // items from setTSMenuItem.
                        Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Toggles miniIfShow between "0" (box at saved size) and "1" (box at 0×0) and updates the
        /// menu text to the next action. The new value is saved to parameter 28 when that record
        /// exists, so the next login form starts with it.
        /// </summary>
        private void TSMenuItem_Mini_IfShow_Click(object sender, EventArgs e)
        {
            if (GlobalVar.Instance.loginState == "1")
            {
                if (GlobalVar.Instance.interfacemode == "1")
                {
                    // Values other than "0" and "1" match neither branch, so the size and text
                    // stay as they are while the value is still written back.
                    if (GlobalVar.Instance.miniIfShow == "0")
                    {
                        GlobalVar.Instance.miniIfShow = "1";
                        this.TSMenuItem_Mini_IfShow.Text = "展示悬浮窗";
                        common.CommonParameters.Instance.minibox_head_fm.Size = new Size(0, 0);
                    }
                    else if (GlobalVar.Instance.miniIfShow == "1")
                    {
                        GlobalVar.Instance.miniIfShow = "0";
                        this.TSMenuItem_Mini_IfShow.Text = "隐藏悬浮窗";
                        common.CommonParameters.Instance.minibox_head_fm.Size = new Size(GlobalVar.Instance.miniHeadSizeWidth, GlobalVar.Instance.miniHeadSizeHeight);
                    }

                    ClientBusinessBLL.ClientBLLBaseOp tmp_ClientBLLBaseOp = new ClientBusinessBLL.ClientBLLBaseOp();
                    ClassLibrary.TableStructure.SysLocalParameter localPar = tmp_ClientBLLBaseOp.GetSysLocalParameterByID("28");
                    // Without a record 28 the toggle lasts only for this process.
                    if (localPar != null)
                    {
                        localPar.ParValue = GlobalVar.Instance.miniIfShow;
                        tmp_ClientBLLBaseOp.UpdateSysLocalParameter(localPar);
                    }
                }
            }
        }

        /// <summary>
        /// Builds an https address from config key "DomainName" (default HttpConfig.DomainName)
        /// plus a fixed path, and hands it to Process.Start, which opens the default browser. Any
        /// failure is logged, and a 2-second notice asks the user to change the default browser.
        /// </summary>
        private void LB_ForgotPassword_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://" + ClassLibrary.Httplib.HttpConfig.getConfig("DomainName", ClassLibrary.Httplib.HttpConfig.DomainName).ToString() + "/angular-retail/forgotPassword");

            }
            catch (Exception ex)
            {
                ClassLibrary.Utilities.LogHelper.WriteError("LoginForm LB_ForgotPassword_Click error ex", ex.Message);
                MessageForm.SmallTimerMessage_Form smallTimerMessage_fm = new MessageForm.SmallTimerMessage_Form("打开访问地址错误，您需要更换默认浏览器！", 2000);
                smallTimerMessage_fm.ShowDialog();
                smallTimerMessage_fm.Dispose();
            }
        }

        /// <summary>
        /// After confirmation, runs "netsh winsock reset" in a cmd.exe child by writing it to the
        /// redirected standard input. Standard output is read fully and the output, with line
        /// breaks removed, is shown for 10 seconds. Any exception is logged and shown as a 2-second
        /// failure notice.
        /// </summary>
        private void LB_NoPing_Click(object sender, EventArgs e)
        {
            try
            {
                MessageForm.SmallMessage_Form smallmess_fm = new MessageForm.SmallMessage_Form("是否确认重置Winsock目录？", "1", this, "middle");
                smallmess_fm.ShowDialog();
                smallmess_fm.Dispose();
                // isconfirm is reset as soon as it is read, as in BT_Delete_User_Click.
                if (isconfirm)
                {
                    isconfirm = false;
                    string cmd = "netsh winsock reset";

                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = "cmd.exe";
                    // Redirection requires UseShellExecute false; it lets the command be written
                    // to the shell and its text read back.
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardInput = true;    //接受来自调用程序的输入信息
                    p.StartInfo.RedirectStandardOutput = true;   //由调用程序获取输出信息
                    p.StartInfo.RedirectStandardError = true;    //重定向标准错误输出
                    p.StartInfo.CreateNoWindow = false;
                    p.Start();

                    // The "&exit" suffix chains an exit after netsh, so cmd.exe ends and ReadToEnd
                    // can return.
                    p.StandardInput.WriteLine(cmd + "&exit");

                    p.StandardInput.AutoFlush = true;
                    //获取cmd窗口的输出信息
                    string output = p.StandardOutput.ReadToEnd();
                    // ReadToEnd runs before WaitForExit, so a full output buffer cannot keep the
                    // child waiting while this thread waits for it to exit.
                    p.WaitForExit();//等待程序执行完退出进程
                    p.Close();
                    // Empty output shows nothing; otherwise "\r" and "\n" are stripped so the text
                    // fits the one-line timed message.
                    if (!string.IsNullOrEmpty(output))
                    {
                        output = output.Replace("\r", "").Replace("\n", "");
                        MessageForm.SmallTimerMessage_Form smallTimerMessage_fm = new MessageForm.SmallTimerMessage_Form(output, 10000);
                        smallTimerMessage_fm.ShowDialog();
                        smallTimerMessage_fm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassLibrary.Utilities.LogHelper.WriteError("LoginForm LB_NoPing_Click error ex", ex.Message);
                MessageForm.SmallTimerMessage_Form smallTimerMessage_fm = new MessageForm.SmallTimerMessage_Form("重置Winsock目录失败！", 2000);
                smallTimerMessage_fm.ShowDialog();
                smallTimerMessage_fm.Dispose();
            }

        }
    }
}
