/*
 * Shows and edits three client settings: remember the login name, remember the password, and start
 * with Windows. The two remember settings are local system parameters "25" (login name) and "26"
 * (password), read and written through ClientBLLBaseOp, while start-up is read through RegEditUtil
 * and changed through Startupclass. Every change is saved at once from the CheckedChanged
 * handlers, with no separate save step. The handlers keep a remembered password tied to a
 * remembered login name: checking the password also checks the login name, and unchecking the
 * login name also unchecks the password. Whenever code sets a check box, its handler is detached
 * first and reattached afterwards, so the change does not trigger a save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClientBusinessBLL;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.SysForm
{
    public partial class SetAutoRun_Form : FFormStyle.fForm
    {
        /// <summary>
        /// Reads all three stored settings and sets the boxes before the form is shown.
        /// </summary>
        public SetAutoRun_Form()
        {
            InitializeComponent();

            ClientBLLBaseOp clientop = new ClientBLLBaseOp();
            SysLocalParameter paraentity = new SysLocalParameter();

            //一、获取LoginIdSave配置信息
            paraentity = new SysLocalParameter();
            paraentity.ParID = "25";
            paraentity = clientop.GetSysLocalParameterByID(paraentity);
            // A missing parameter reads as "0" and leaves the box unchecked; any stored value
            // other than "0", not only "1", shows it checked.
            string loginidsavestatus = paraentity == null ? "0" : paraentity.ParValue;
            // The designer has already attached the handler, so without detaching, setting Checked
            // here would fire a save during construction.
            this.CheckBox_SaveLoginId.CheckedChanged -= new System.EventHandler(this.CheckBox_SaveLoginId_CheckedChanged);
            if (loginidsavestatus == "0")
            {
                CheckBox_SaveLoginId.Checked = false;
            }
            else
            {
                CheckBox_SaveLoginId.Checked = true;
            }
            this.CheckBox_SaveLoginId.CheckedChanged += new System.EventHandler(this.CheckBox_SaveLoginId_CheckedChanged);

            //二、获取PwdSave配置信息
            paraentity = new SysLocalParameter();
            paraentity.ParID = "26";
            paraentity = clientop.GetSysLocalParameterByID(paraentity);
            string pwdsavestatus = paraentity == null ? "0" : paraentity.ParValue;
            // Detaching matters most here: if it fired, the password handler would also force the
            // login-name box on and write "1" to parameter 25.
            this.CheckBox_SaveLoginPwd.CheckedChanged -= new System.EventHandler(this.CheckBox_SaveLoginPwd_CheckedChanged);
            if (pwdsavestatus == "0")
            {
                CheckBox_SaveLoginPwd.Checked = false;
            }
            else
            {
                CheckBox_SaveLoginPwd.Checked = true;
            }
            this.CheckBox_SaveLoginPwd.CheckedChanged += new System.EventHandler(this.CheckBox_SaveLoginPwd_CheckedChanged);

            //三、获取是否开机自启的配置信息
            this.CheckBox_AutoRun.CheckedChanged -= new System.EventHandler(this.CheckBox_AutoRun_CheckedChanged);
            // The entry is looked up by the name "收银客户端" and the executable in the start-up
            // folder; the handler below passes the same name to SetSelfStarting.
            if (ClassLibrary.Utilities.RegEditUtil.GetAutoRun(Application.StartupPath + "\\WindowsFormsUI2.EXE", "收银客户端"))
            {
                CheckBox_AutoRun.Checked = true;
            }
            else
            {
                CheckBox_AutoRun.Checked = false;
            }
            this.CheckBox_AutoRun.CheckedChanged += new System.EventHandler(this.CheckBox_AutoRun_CheckedChanged);
        }

        private void CheckBox_AutoRun_CheckedChanged(object sender, EventArgs e)
        {
            WindowsFormsUI2.common.Startupclass startupclass = new WindowsFormsUI2.common.Startupclass();
            try
            {
                // The box's new state alone decides whether start-up is switched on or off.
                if (CheckBox_AutoRun.Checked == true)
                {
                    startupclass.SetSelfStarting(true, "收银客户端");
                }
                else
                {
                    startupclass.SetSelfStarting(false, "收银客户端");
                }
            }
            catch (Exception ee)
            {
                // Only the exception message is logged; the box is not reset, so after a failure
                // it can show a state the registry does not have until the form is reopened.
                LogHelper.WriteError("SysUserLogin_Form CheckBox_AutoRun_CheckedChanged error", ee.Message);
                SmallMessage_Form sm = new SmallMessage_Form("修改注册表失败！");
                sm.ShowDialog();
                sm.Dispose();
            }
        }

        /// <summary>
        /// Checking saves "1" to parameter 26, then forces the login-name box on and saves "1" to
        /// 25; unchecking clears only 26 and leaves the login name remembered.
        /// </summary>
        private void CheckBox_SaveLoginPwd_CheckedChanged(object sender, EventArgs e)
        {
            //1、保存密码 2、登录保存用户名
            if (CheckBox_SaveLoginPwd.Checked == true)
            {
                ClientBLLBaseOp clientop = new ClientBLLBaseOp();

                //一、更改PwdSave配置信息
                SysLocalParameter paraentity = new SysLocalParameter();
                paraentity.ParID = "26";
                paraentity = clientop.GetSysLocalParameterByID(paraentity);
                // A missing parameter row is skipped: this code only updates existing rows and
                // never inserts one, so the box can show a value that was not stored.
                if (paraentity != null)
                {
                    // Writes only when the stored value differs, so repeated clicks cause no
                    // redundant update.
                    if (paraentity.ParValue != "1")
                    {
                        paraentity.ParValue = "1";
                        clientop.UpdateSysLocalParameter(paraentity);
                    }
                }
                //更改界面CheckBox_SaveLoginId状态
                this.CheckBox_SaveLoginId.CheckedChanged -= new System.EventHandler(this.CheckBox_SaveLoginId_CheckedChanged);
                CheckBox_SaveLoginId.Checked = true;
                this.CheckBox_SaveLoginId.CheckedChanged += new System.EventHandler(this.CheckBox_SaveLoginId_CheckedChanged);

                //二、更改LoginIdSave配置信息
                paraentity = new SysLocalParameter();
                paraentity.ParID = "25";
                paraentity = clientop.GetSysLocalParameterByID(paraentity);
                if (paraentity != null)
                {
                    if (paraentity.ParValue != "1")
                    {
                        paraentity.ParValue = "1";
                        clientop.UpdateSysLocalParameter(paraentity);
                    }
                }
            }
            else
            {
                // Unchecking the password touches only parameter 26; the login-name setting stays
                // as it is.
                ClientBLLBaseOp clientop = new ClientBLLBaseOp();

                //一、更改pwdsave配置信息
                SysLocalParameter paraentity = new SysLocalParameter();
                paraentity.ParID = "26";
                paraentity = clientop.GetSysLocalParameterByID(paraentity);
                if (paraentity != null)
                {
                    if (paraentity.ParValue != "0")
                    {
                        paraentity.ParValue = "0";
                        clientop.UpdateSysLocalParameter(paraentity);
                    }
                }
            }
        }

        /// <summary>
        /// Checking saves "1" to parameter 25 only; unchecking saves "0" to 25 and also unchecks
        /// the password box and saves "0" to 26, so a password is never left remembered without the
        /// login name.
        /// </summary>
        private void CheckBox_SaveLoginId_CheckedChanged(object sender, EventArgs e)
        {
            //1、保存密码 2、登录保存用户名
            if (CheckBox_SaveLoginId.Checked == true)
            {
                ClientBLLBaseOp clientop = new ClientBLLBaseOp();

                //一、更改LoginIdSave配置信息
                SysLocalParameter paraentity = new SysLocalParameter();
                paraentity.ParID = "25";
                paraentity = clientop.GetSysLocalParameterByID(paraentity);
                if (paraentity != null)
                {
                    if (paraentity.ParValue != "1")
                    {
                        paraentity.ParValue = "1";
                        clientop.UpdateSysLocalParameter(paraentity);
                    }
                }
            }
            else
            {
                ClientBLLBaseOp clientop = new ClientBLLBaseOp();

                //一、更改LoginIdSave配置信息
                SysLocalParameter paraentity = new SysLocalParameter();
                paraentity.ParID = "25";
                paraentity = clientop.GetSysLocalParameterByID(paraentity);
                if (paraentity != null)
                {
                    if (paraentity.ParValue != "0")
                    {
                        paraentity.ParValue = "0";
                        clientop.UpdateSysLocalParameter(paraentity);
                    }
                }

                //二、更改pwdsave配置信息
                this.CheckBox_SaveLoginPwd.CheckedChanged -= new System.EventHandler(this.CheckBox_SaveLoginPwd_CheckedChanged);
                CheckBox_SaveLoginPwd.Checked = false;
                this.CheckBox_SaveLoginPwd.CheckedChanged += new System.EventHandler(this.CheckBox_SaveLoginPwd_CheckedChanged);
                // The write to 26 is needed because the box change above fired no handler to store
                // it.
                paraentity = new SysLocalParameter();
                paraentity.ParID = "26";
                paraentity = clientop.GetSysLocalParameterByID(paraentity);
                if (paraentity != null)
                {
                    if (paraentity.ParValue != "0")
                    {
                        paraentity.ParValue = "0";
                        clientop.UpdateSysLocalParameter(paraentity);
                    }
                }
            }       
        }

        private void SetAutoRun_Form_Load(object sender, EventArgs e)
        {
            // Same centring on the primary screen's full bounds as in ManualDataSync_Form; e.g.
            // width 1920 and form width 531 give Left = 960 - 265 = 695.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;

            SetInterfaceStyle();
        }

        /// <summary>
        /// 设置界面样式
        /// </summary>
        private void SetInterfaceStyle()
        {
            // Only "1" and "2" restyle the form; any other value, null included, keeps the
            // designer colours.
            string interfacestyletype = GlobalVar.Instance.interfacestyletype;
            switch (interfacestyletype)
            {
                //炫灰色界面、黑色界面
                case "1":
                // "2" gives blue and "1" gives black; the three check boxes are recoloured along
                // with the window so they match its new background.
                case "2":
                    //界面背景色
                    if (interfacestyletype == "2")
                    {
                        //界面背景色
                        this.BackColor = Color.Blue;

                        //窗体状态设置
                        TitleColor = Color.White;
                        CloseBoxBackColor = Color.Blue;
                        CloseBoxForeColor = Color.White;
                        MaxiBoxBackColor = Color.Blue;
                        MaxiBoxForeColor = Color.White;
                        MiniBoxBackColor = Color.Blue;
                        MiniBoxForeColor = Color.White;
                        CheckBox_SaveLoginId.BackColor = Color.Blue;
                        CheckBox_SaveLoginId.ForeColor = Color.White;
                        CheckBox_SaveLoginPwd.BackColor = Color.Blue;
                        CheckBox_SaveLoginPwd.ForeColor = Color.White;
                        CheckBox_AutoRun.BackColor = Color.Blue;
                        CheckBox_AutoRun.ForeColor = Color.White;

                    }
                    else
                    {
                        //界面背景色
                        this.BackColor = Color.Black;

                        //窗体状态设置
                        TitleColor = Color.White;
                        CloseBoxBackColor = Color.Black;
                        CloseBoxForeColor = Color.White;
                        MaxiBoxBackColor = Color.Black;
                        MaxiBoxForeColor = Color.White;
                        MiniBoxBackColor =Color.Black;
                        MiniBoxForeColor = Color.White;
                        CheckBox_SaveLoginId.BackColor = Color.Black;
                        CheckBox_SaveLoginId.ForeColor = Color.White;
                        CheckBox_SaveLoginPwd.BackColor = Color.Black;
                        CheckBox_SaveLoginPwd.ForeColor = Color.White;
                        CheckBox_AutoRun.BackColor = Color.Black;
                        CheckBox_AutoRun.ForeColor = Color.White;
                    }
                    break;
                default:
                    break;
            }

        }


    }
}
