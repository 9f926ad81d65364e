/*
 * Changes the current user's password. The constructor puts the account ID, login name and shop ID
 * into hidden labels, and the save handler reads them back. Saving first passes InputCheck, then
 * loads the user record and compares its stored password with the encoded form of what was typed.
 * Only if they match does it call NewUpdateUserStaffPwd, and every outcome is reported in a modal
 * SmallMessage_Form. On load the form centres itself on the primary screen and applies a colour
 * theme.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary.Entities;
using WindowsFormsUI2.common;
using ClassLibrary;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.SysForm
{
    /// <summary>
    /// 用户管理编辑密码窗体
    /// </summary>
    public partial class UserStaffEditPwd_Form : FFormStyle.fForm
    {
        /// <summary>
        /// 用户管理编辑密码窗体 初始化构造函数
        /// </summary>
        /// <param name="accountid">账号ID</param>
        /// <param name="userloginname">用户登录名</param>
        /// <param name="shopid">门店ID</param>
        public UserStaffEditPwd_Form(string accountid,string userloginname, string shopid)
        {
            // This must run first, so that the labels exist before their Text is set.
            InitializeComponent();

            // The designer hides these labels (Visible = false). They are the only state carried
            // from the constructor to BT_SavePwd_Click.
            this.LB_AccountID.Text = accountid;
            this.LB_UserLoginName.Text = userloginname;
            this.LB_ShopID.Text = shopid;
        }
        #region 用户管理编辑密码窗体 保存密码按钮  根据验证保存用户密码
        /// <summary>
        /// Every failure path shows a message and leaves the form open for another try. Only a
        /// successful update closes it.
        /// </summary>
        private void BT_SavePwd_Click(object sender, System.EventArgs e)
        {
            //数据验证通过
            if (InputCheck())
            {
                ClientBLLBaseOp op = new ClientBLLBaseOp();

                // This empty instance is replaced on the next line by the record looked up from
                // the login name and account ID.
                SysUser_Info PwdInfo = new SysUser_Info();
                //根据用户登录名查询该用户信息
                PwdInfo = op.GetSysUserInfoByID(this.LB_UserLoginName.Text, this.LB_AccountID.Text);
                //若用户密码已经存在
                if (!string.IsNullOrEmpty(PwdInfo.UserPwd))
                {
                    // The stored password is compared with this encoded form of the typed text, so
                    // it is kept in that form. The update is sent the encoded old password and the
                    // new password as typed, along with the shop ID and "3".
                    string Mdoldpwd = SynevexSign.StringMd5Encryption(this.TB_OldPwd.Text);
                    //判断 当前密码是否正确
                    if (PwdInfo.UserPwd == Mdoldpwd)
                    {
                        //更新 用户密码
                        if (op.NewUpdateUserStaffPwd(this.LB_UserLoginName.Text,
                            this.LB_AccountID.Text, Mdoldpwd, this.TB_NewPwd.Text, this.LB_ShopID.Text, "3"))
                        {
                            // On success the dialog is shown modally and disposed, and then this
                            // form closes.
                            SmallMessage_Form mf = new SmallMessage_Form("修改用户密码成功！");
                            mf.ShowDialog();
                            mf.Dispose();
                            this.Close();
                        }
                        else
                        {
                            // The update returned false, so the form stays open with the fields as
                            // they were.
                            SmallMessage_Form smallmessage = new SmallMessage_Form("修改用户密码失败，请重试！");
                            smallmessage.ShowDialog();
                            smallmessage.Dispose();
                        }
                    }
                    else
                    {
                        // The current password did not match, so no update is attempted.
                        SmallMessage_Form small = new SmallMessage_Form("当前密码输入错误，请重新输入！");
                        small.ShowDialog();
                        small.Dispose();
                    }
                }
                else//若 当前用户密码 数据为空
                {
                    // A record with a null or empty UserPwd is treated as a failed lookup, and
                    // nothing is updated.
                    SmallMessage_Form mess3 = new SmallMessage_Form("获取用户信息失败，请关闭本窗口后重试！");
                    mess3.ShowDialog();
                    mess3.Dispose();
                }
            }
        }
        #endregion
        /// <summary>
        /// 用户输入校验
        /// </summary>
        /// <returns>返回 true 校验通过 false 校验失败</returns>
        private bool InputCheck()
        {
            //当前密码：必须输入
            if (this.TB_OldPwd.Text.Trim().Length == 0)
            {
                // The checks run in order and stop at the first failure, which shows a message,
                // moves focus and returns false. Because of the Trim, a current password of only
                // spaces counts as empty, but the later comparison uses the text untrimmed.
                SmallMessage_Form small = new SmallMessage_Form("当前密码不正确，请重新输入！");
                small.ShowDialog();
                small.Dispose();
                this.TB_OldPwd.Focus();
                return false;
            }
            //新密码：长度控制在8到20位之间  8-20位，必须包含大小写字母和数字
            if (!PublicStringHelper.StringCheckChar(this.TB_NewPwd.Text, "17"))
            {
                // The rule itself comes from PublicStringHelper.StringCheckChar with the code
                // "17". The message describes that rule to the user.
                SmallMessage_Form smallmessage = new SmallMessage_Form("新密码不符合校验规则(8-20位，必须包含大小写字母和数字)，请重新输入！");
                smallmessage.ShowDialog();
                smallmessage.Dispose();
                this.TB_NewPwd.Focus();
                return false;
            }
            //新密码 和 确认密码 是否相同
            if (this.TB_NewPwd.Text != this.TB_ConfirmPwd.Text)
            {
                // The != compares the two strings exactly, so case and spaces matter. Focus goes
                // back to the new password box.
                SmallMessage_Form small = new SmallMessage_Form("新密码和确认密码不相等，请重新输入！");
                small.ShowDialog();
                small.Dispose();
                this.TB_NewPwd.Focus();
                return false;

            }
            // True is reached only when all three checks pass.
            return true;

        }
        #region 编辑用户密码窗体  界面一开始加载时  设置界面样式

        private void UserStaffEditPwd_Form_Load(object sender, EventArgs e)
        {
            #region  在主屏幕居中
            // Integer halves centre the form, e.g. a 460x360 form on a 1920x1080 screen gets Top
            // 540 - 180 = 360 and Left 960 - 230 = 730.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            #endregion

            // The theme is applied again on every load, after the form is placed.
            SetInterfaceStyle();
        }
        #endregion
        #region 界面样式适配
        /// <summary>
        /// 界面样式适配
        /// </summary>
        private void SetInterfaceStyle()
        {
            // A value of "1" gives the black theme and "2" the blue one. Any other value keeps the
            // designer colours. Both checks test the same value, so at most one branch runs.
            if (GlobalVar.Instance.interfacestyletype == "1")
            {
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

                this.TB_OldPwd.ForeColor=Color.White;
                this.TB_OldPwd.BackColor = Color.Black;
                this.TB_NewPwd.ForeColor=Color.White;
                this.TB_NewPwd.BackColor = Color.Black;
                this.TB_ConfirmPwd.ForeColor=Color.White;
                this.TB_ConfirmPwd.BackColor = Color.Black;

                this.BT_SavePwd.BackColor = Color.Black;
                this.BT_SavePwd.ForeColor = Color.White;
                this.BT_Cancel.BackColor = Color.Black;
                this.BT_Cancel.ForeColor = Color.White;

            }
            // This sets the same properties as the black branch, with blue in place of black.
            if (GlobalVar.Instance.interfacestyletype == "2")
            {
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

                this.TB_OldPwd.ForeColor = Color.White;
                this.TB_OldPwd.BackColor = Color.Blue;
                this.TB_NewPwd.ForeColor = Color.White;
                this.TB_NewPwd.BackColor = Color.Blue;
                this.TB_ConfirmPwd.ForeColor = Color.White;
                this.TB_ConfirmPwd.BackColor = Color.Blue;

                this.BT_SavePwd.BackColor = Color.Blue;
                this.BT_SavePwd.ForeColor = Color.White;
                this.BT_Cancel.BackColor = Color.Blue;
                this.BT_Cancel.ForeColor = Color.White;
            }
        }
        #endregion

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without saving or checking anything.
            this.Close();
        }
    }
}
