/*
 * 收款盒子的收款窗体：输入（或带入截取到的）交易金额和顾客的付款码，按付款码判断微信或支付宝，
 * 由 MiniBox_WaitingTrade_Form 完成支付、登记交易和打印小票，结果通过 SetTransState 传回。
 * 交易成功时窗体以 DialogResult.OK 关闭；失败或处理中时留在本窗体，可重新扫码。
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ClassLibrary.Entities;
using ClassLibrary.Utilities;

namespace WindowsFormsUI2.MiniBoxForm
{
    /// <summary>
    /// 挂件收款
    /// </summary>
    public partial class MiniBox_Trade_Form : FFormStyle.fForm
    {
        /// <summary>
        /// These four identifiers are not read by this form itself; BT_Collection_Click passes them
        /// unchanged to MiniBox_WaitingTrade_Form.
        /// </summary>
        private string accountid;
        private string userloginname;
        private string shopid;
        private string cashclientid;

        /// <summary>
        /// 打开后直接发起交易（钩子截取到付款码且金额大于0）
        /// </summary>
        private bool autotrade;

        /// <summary>
        /// 交易状态："0" 成功，"1" 失败，"2" 处理中
        /// </summary>
        private string transstate = "2";

        /// <summary>
        /// transtotal and authcode only prefill the text boxes, and nothing is validated until
        /// BT_Collection_Click; autotrade is acted on in the Shown handler.
        /// </summary>
        public MiniBox_Trade_Form(string accountid, string userloginname, string shopid, string cashclientid, string transtotal, string authcode, bool autotrade)
        {
            InitializeComponent();
            this.accountid = accountid;
            this.userloginname = userloginname;
            this.shopid = shopid;
            this.cashclientid = cashclientid;
            this.autotrade = autotrade;
            TB_TransTotal.Text = transtotal;
            TB_AuthCode.Text = authcode;
        }

        /// <summary>
        /// 付款码对应的支付方式："1" 微信（18位数字，10-15开头），"2" 支付宝（18位数字，28开头），其他为空串
        /// </summary>
        public static string GetPayMethod(string authcode)
        {
            // The length test runs first, so Substring(0, 2) always has two characters; the code
            // must also pass the "1" character check. For example, "134567890123456789" gives "1",
            // "281234567890123456" gives "2", and a code starting "25" returns the empty string.
            if (authcode.Length == 18 && PublicStringHelper.StringCheckChar(authcode, "1"))
            {
                switch (authcode.Substring(0, 2))
                {
                    case "10":
                    case "11":
                    case "12":
                    case "13":
                    case "14":
                    case "15":
                        return "1";
                    case "28":
                        return "2";
                }
            }
            return "";
        }

        /// <summary>
        /// 交易结果（MiniBox_WaitingTrade_Form 调用）
        /// </summary>
        public void SetTransState(string state)
        {
            // The state is stored before the label changes because BT_Collection_Click reads
            // transstate once the waiting dialog closes, to decide whether this form closes.
            transstate = state;
            switch (state)
            {
                case "0":
                    LB_TransState.Text = "交易成功！";
                    break;
                case "1":
                    LB_TransState.Text = "交易失败，请重新扫码！";
                    break;
                default:
                    LB_TransState.Text = "交易处理中，请在交易管理中查看结果！";
                    break;
            }
        }

        private void MiniBox_Trade_Form_Load(object sender, EventArgs e)
        {
            // Centers the form on the primary screen: a 400-pixel-high form on a 1080-pixel screen
            // gets Top = 540 - 200 = 340.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            // Only styles "1" and "2" recolor the form; any other value keeps the designer colors.
            switch (GlobalVar.Instance.interfacestyletype)
            {
                case "1":
                    this.BackColor = Color.Black;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Black;
                    this.CloseBoxForeColor = Color.White;
                    label1.ForeColor = Color.White;
                    label2.ForeColor = Color.White;
                    LB_TransState.ForeColor = Color.White;
                    break;
                case "2":
                    this.BackColor = Color.Blue;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Blue;
                    this.CloseBoxForeColor = Color.White;
                    label1.ForeColor = Color.White;
                    label2.ForeColor = Color.White;
                    LB_TransState.ForeColor = Color.White;
                    break;
            }
        }

        private void MiniBox_Trade_Form_Shown(object sender, EventArgs e)
        {
            this.Activate();
            if (autotrade)
            {
                // An automatic trade goes through the same checks as a manual click, so a bad
                // amount or code still stops it with a message.
                BT_Collection_Click(sender, e);
            }
            else if (TB_TransTotal.Text.Trim() == "")
            {
                TB_TransTotal.Focus();
            }
            else
            {
                TB_AuthCode.Focus();
            }
        }

        private void TB_TransTotal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the amount box moves to the code box, and Enter there submits, giving
                // an amount, Enter, code, Enter flow.
                TB_AuthCode.Focus();
            }
        }

        private void TB_AuthCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                BT_Collection_Click(sender, e);
            }
        }

        /// <summary>
        /// 收款：检查金额和付款码，打开等待交易窗体完成支付
        /// </summary>
        public void BT_Collection_Click(object sender, EventArgs e)
        {
            string transtotal = TB_TransTotal.Text.Trim();
            // The amount must pass the "13" character check and be above zero, so "0" or "0.00" is
            // refused and focus goes back to the amount box.
            if (!PublicStringHelper.StringCheckChar(transtotal, "13") || Convert.ToDouble(transtotal) <= 0)
            {
                LB_TransState.Text = "交易金额不正确，请重新输入！";
                TB_TransTotal.Focus();
                return;
            }
            string authcode = TB_AuthCode.Text.Trim();
            string paymethod = GetPayMethod(authcode);
            // An unrecognized code is cleared so the next scan replaces it; the amount is kept.
            if (paymethod == "")
            {
                LB_TransState.Text = "授权码格式不正确！";
                TB_AuthCode.Text = "";
                TB_AuthCode.Focus();
                return;
            }

            // Resetting to "2" stops a result from an earlier attempt deciding this one; if
            // SetTransState is never called, the form stays open as if still processing.
            transstate = "2";
            // The amount is normalized to two decimals, so "12.5" becomes "12.50" and "3" becomes
            // "3.00". Passing this lets the waiting form report back through SetTransState.
            MiniBox_WaitingTrade_Form minibox_waitingtrade_fm = new MiniBox_WaitingTrade_Form(accountid, userloginname, shopid, authcode, Convert.ToDouble(transtotal).ToString("f2"), paymethod, this, cashclientid);
            // ShowDialog blocks until the waiting form closes, so transstate is final when it is
            // checked below.
            minibox_waitingtrade_fm.ShowDialog();
            minibox_waitingtrade_fm.Dispose();

            // Only "0" closes with DialogResult.OK; failure and processing clear the code and
            // refocus, so a new scan retries with the same amount.
            if (transstate == "0")
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                TB_AuthCode.Text = "";
                TB_AuthCode.Focus();
            }
        }
    }
}
