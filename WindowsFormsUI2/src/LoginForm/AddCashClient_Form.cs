/*
 * Collects a code, name and optional remark for a new cash register, validates them, asks for
 * confirmation in a modal message dialog, then saves the register through CashClientManager and
 * hands the new id and name back to the BindCashClient_Form that opened it. The account and shop
 * ids arrive in the constructor and are kept in hidden labels, which the save step reads back.
 * Confirmation is passed through the isconfirm flag, which SetIsConfirm sets while the
 * confirmation dialog is open. Cancel reports an empty id to the caller, and loading centres the
 * window and applies the colour theme chosen in GlobalVar.
 */
using System;
using System.Media;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary;
using ClassLibrary.Utilities;
using ClassLibrary.TableStructure;
using ClassLibrary.Entities;
using ClientBusinessBLL;
using FFormStyle;
using WindowsFormsUI2;


namespace WindowsFormsUI2.LoginForm
{
    /// <summary>
    /// 功能：新增收银台并绑定
    /// </summary>
    public partial class AddCashClient_Form : fForm
    {
        /// <summary>
        /// Read right after the confirmation dialog returns; it stays false unless
        /// SetIsConfirm(true) is called while that dialog is open, so closing the dialog any other
        /// way saves nothing.
        /// </summary>
        private bool isconfirm = false;
        public void SetIsConfirm(bool isconf)
        { isconfirm = isconf; }

        /// <summary>
        /// Caller window that receives the outcome through SetLB_CashClientText: either the new id
        /// and name, or an empty id on cancel.
        /// </summary>
        BindCashClient_Form form1;
        public AddCashClient_Form(string accountid, string shopid, BindCashClient_Form form)
        {
            InitializeComponent();
            // The ids are parked in labels the designer hides, and BT_AddCashClient_Click reads
            // them back from Text when saving.
            this.LB_AccountID.Text = accountid;
            this.LB_ShopID.Text = shopid;
            form1 = form;  
        }
        #region 窗体加载

        private void AddCashClient_Form_Load(object sender, EventArgs e)
        {
            // Centres on the full primary screen bounds, not the working area: a 1080-pixel-high
            // screen and a 400-pixel-high form give Top = 540 - 200 = 340.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            // Theme colours are applied after positioning and override the designer colours only
            // for the two known theme values.
            SetInterfaceStyle();
            
        }
        #endregion
        #region  按钮样式方法
        private void btnreturnstyle()
        {

            BT_AddCashClient.FlatStyle = FlatStyle.Flat;
            BT_AddCashClient.FlatAppearance.BorderSize = 0;
            BT_AddCashClient.BackColor = System.Drawing.ColorTranslator.FromHtml("#A69F87");
            BT_AddCashClient.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
        }
        private void btnaddstyle()
        {
            BT_Cancel.FlatStyle = FlatStyle.Flat;
            BT_Cancel.FlatAppearance.BorderSize = 0;
            BT_Cancel.BackColor = System.Drawing.ColorTranslator.FromHtml("#0099CB");
            BT_Cancel.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
        }
        #endregion

        #region 取消
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            // An empty id tells the caller that no register was chosen, and the text is the label
            // shown for that state.
            form1.SetLB_CashClientText("", "尚未选择收银台");
            this.Close();
        }
        #endregion

        #region 收银台新增并绑定
        private void BT_AddCashClient_Click(object sender, EventArgs e)
        {
            // Nothing is shown or saved when validation fails, because InputCheck has already
            // reported the problem and focused the bad field.
            if (InputCheck())
            {

                Form f = new MessageForm.SmallMessage_Form("新增收银台并绑定。", "1",this);
                // ShowDialog blocks until the confirmation window closes, so isconfirm is tested
                // only after the user has answered.
                f.ShowDialog();
                f.Dispose();
                if (isconfirm == true)
                {
                    // Reset before saving so that each later click needs a fresh confirmation,
                    // even when the save fails.
                    isconfirm = false;
                    ShopCashClient bindmodel = new ShopCashClient();
                    // The model takes the untrimmed box contents, although InputCheck validated
                    // the trimmed text.
                    bindmodel.AccountID = LB_AccountID.Text  ;
                    bindmodel.ClientCode = TB_CashClientCode.Text;
                    bindmodel.ClientName = TB_CashClientName.Text;
                    bindmodel.ReMark = TB_ReMark.Text;
                    bindmodel.IsBind = "1";
                    string newid = "";
                    // newid is filled by the manager through the out parameter. Only on a true
                    // result is it passed to the caller and the form closed; otherwise the form
                    // stays open with the input intact for another try.
                    if (CashClientManager.NewAddShopCashClient(bindmodel, LB_AccountID.Text, LB_ShopID.Text,"", "2", out newid) == true)
                    {
                        form1.SetLB_CashClientText(newid, bindmodel.ClientName);
                        this.Close();
                    }
                    else
                    {
                        Form f1 = new MessageForm.SmallMessage_Form("新增收银台失败，请重试！");
                        f1.ShowDialog();
                        f1.Dispose();
                    }
                }
            }
        }
        #endregion


        #region 输入信息校验
        /// <summary>
        /// Checks the fields in the order code, name, remark and stops at the first failure: it
        /// shows a message, focuses that box and returns false. Code and name are always checked,
        /// so an empty value still reaches StringCheckChar; the remark is skipped when it is blank
        /// after trimming.
        /// </summary>
        private bool InputCheck()
        {
            if (!PublicStringHelper.StringCheckChar(this.TB_CashClientCode.Text.Trim(), "3"))
            {
                Form f = new MessageForm.SmallMessage_Form("收银台编号不正确，只允许输入字母和数字，请重新输入！");
                f.ShowDialog();
                f.Dispose();
                this.TB_CashClientCode.Focus();
                return false;
            }
            if (!PublicStringHelper.StringCheckChar(this.TB_CashClientName.Text.Trim(), "5"))
            {
                Form f = new MessageForm.SmallMessage_Form("收银台名称不正确，请重新输入！");
                f.ShowDialog();
                f.Dispose();
                this.TB_CashClientName.Focus();
                return false;
            }
            if (TB_ReMark.Text.Trim() != "" && !PublicStringHelper.StringCheckChar(this.TB_ReMark.Text.Trim(), "5"))
            {
                Form f = new MessageForm.SmallMessage_Form("备注不正确，请重新输入！");
                f.ShowDialog();
                f.Dispose();
                this.TB_ReMark.Focus();
                return false;
            }
            return true;
        }

        #endregion
        #region 设置界面风格
        //1-夜间模式  2-日间模式
        private void SetInterfaceStyle()
        {
            // Any value other than "1" or "2" falls to default and keeps the designer colours.
            string style = GlobalVar.Instance.interfacestyletype;
            switch (style)
            {
                case "1":
                    this.BackColor = System.Drawing.Color.Black;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = System.Drawing.Color.Black;
                    this.CloseBoxForeColor = System.Drawing.Color.White;
                    this.MaxiBoxBackColor = System.Drawing.Color.Black;
                    this.MaxiBoxForeColor = System.Drawing.Color.White;
                    this.MiniBoxBackColor = System.Drawing.Color.Black;
                    this.MiniBoxForeColor = System.Drawing.Color.White;
                    this.label1.ForeColor  = System.Drawing.Color.White ;
                    this.label2.ForeColor = System.Drawing.Color.White ;
                    this.label3.ForeColor = System.Drawing.Color.White;
                    this.TB_CashClientCode.ForeColor  = System.Drawing.Color.White;
                    this.TB_CashClientCode.BackColor  = System.Drawing.Color.Black ;
                    
                    this.TB_CashClientName.ForeColor  = System.Drawing.Color.White;
                    this.TB_CashClientName.BackColor  = System.Drawing.Color.Black ;
                    this.TB_ReMark.ForeColor  = System.Drawing.Color.White;
                    this.TB_ReMark.BackColor  = System.Drawing.Color.Black ;
                    this.BT_AddCashClient.BackColor  = System.Drawing.Color.Black ;
                    this.BT_AddCashClient.ForeColor = System.Drawing.Color.White;
                    this.BT_Cancel.BackColor = System.Drawing.Color.Black;
                    this.BT_Cancel.ForeColor = System.Drawing.Color.White;
                    break;
                case "2":
                    this.BackColor = System.Drawing.Color.Blue;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = System.Drawing.Color.Blue;
                    this.CloseBoxForeColor = System.Drawing.Color.White;
                    this.MaxiBoxBackColor = System.Drawing.Color.Blue;
                    this.MaxiBoxForeColor = System.Drawing.Color.White;
                    this.MiniBoxBackColor = System.Drawing.Color.Blue;
                    this.MiniBoxForeColor = System.Drawing.Color.White;
                    this.label1.ForeColor = System.Drawing.Color.White;
                    this.label2.ForeColor = System.Drawing.Color.White;
                    this.label3.ForeColor = System.Drawing.Color.White;
                    this.TB_CashClientCode.ForeColor = System.Drawing.Color.White;
                    this.TB_CashClientCode.BackColor = System.Drawing.Color.Blue;

                    this.TB_CashClientName.ForeColor = System.Drawing.Color.White;
                    this.TB_CashClientName.BackColor = System.Drawing.Color.Blue;
                    this.TB_ReMark.ForeColor = System.Drawing.Color.White;
                    this.TB_ReMark.BackColor = System.Drawing.Color.Blue;
                    this.BT_AddCashClient.BackColor = System.Drawing.Color.Blue;
                    this.BT_AddCashClient.ForeColor = System.Drawing.Color.White;
                    this.BT_Cancel.BackColor = System.Drawing.Color.Blue;
                    this.BT_Cancel.ForeColor = System.Drawing.Color.White;

                    break;
                default:
                    break;
            }
        }

        #endregion

        #region 回车键处理
        /// <summary>
        /// Wired to KeyDown of all three input boxes, so Enter in any of them, including the
        /// multi-line remark box, runs the same validate-confirm-save path as the button.
        /// </summary>
        private void AddCashClient_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BT_AddCashClient_Click(sender, e);
            }
        }
        #endregion

        #region 消除系统重绘，可以防止闪屏情况
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and its children bottom-up in one
                // double-buffered pass, which stops flicker when the themed controls redraw.
                cp.ExStyle = cp.ExStyle | 0x02000000; //Composited
                return cp;
            }
        }
        #endregion


    }

}
