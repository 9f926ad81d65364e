/*
 * Runs the checkout side of the main register form: it styles a goods grid, turns on flicker-free
 * painting, opens help, video and back-office pages in the browser, and takes payment. The three
 * BT_Collection_Click overloads check the basket in GlobalVar.Instance.List_MainTransShow row by
 * row, round and limit-check GlobalVar.Instance.totalprice, and then open ChoicePayMethod_Form.
 * After that dialog closes they read transpaymethod and pass a fresh client transaction code to
 * the matching payment method. TB_DirectCollection_KeyDown takes the same payment path for a typed
 * amount when the basket is empty. Every modal dialog is bracketed by setting
 * GlobalVar.Instance.mainSwiIntMode to false before it opens and back to true after it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FFormStyle;
using System.Reflection;
using ClassLibrary.Entities;
using ClassLibrary.Httplib;
using ClientBusinessBLL;

namespace WindowsFormsUI2.MainForm
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region 列表样式页面结构
        /// <summary>
        /// Gives dataGridView3 one fixed look and read-only behaviour. Several properties are
        /// assigned more than once and the last assignment wins: both row styles end white, the
        /// grid line color ends as #C1DADD, header height stays fixed at 36 and cannot be dragged,
        /// and column 0 is pinned. To change the final look, edit the later assignments.
        /// </summary>
        private void listprintstylenewmsg()
        {
            //使得修改表头列权限
            dataGridView3.RowHeadersVisible = false;
            // While header visual styles are on, the themed renderer ignores the header BackColor
            // and ForeColor set below, so this must stay false for them to show.
            dataGridView3.EnableHeadersVisualStyles = false;
            dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;

            //不换行
            dataGridView3.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            //换行
            dataGridView3.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView3.BackgroundColor = ColorTranslator.FromHtml("#F2F2F2");
            dataGridView3.GridColor = ColorTranslator.FromHtml("#E5E5E5");
            dataGridView3.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F2F2F2");
            // A later line overrides this alternate-row color with white, so this value never
            // appears.
            dataGridView3.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFCF5");
            //设置表头样式
            dataGridView3.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 10, FontStyle.Bold);
            dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#7F7F7F");

            //行文本样式(单数/双数)
            dataGridView3.RowsDefaultCellStyle.Font = new Font("微软雅黑", 10, FontStyle.Regular);
            dataGridView3.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#1E1E1E");
            dataGridView3.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF"); //偶数行背景颜色
            dataGridView3.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF"); //奇数行背景颜色

            //单元格样式
            dataGridView3.BorderStyle = BorderStyle.None; // 控制外边框
            dataGridView3.CellBorderStyle = DataGridViewCellBorderStyle.None; //单元格边线          

            dataGridView3.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;            //行表头边框设置
            dataGridView3.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;        //设置列表头的边框

            //调整行高、列宽
            dataGridView3.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridView3.ColumnHeadersHeight = 36;
            // RowTemplate affects only rows added after this call; rows already in the grid keep
            // their old height.
            dataGridView3.RowTemplate.Height =   36;

            dataGridView3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//表头样式
            dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Each header cell gets its own centered alignment, so a style set earlier on a single
            // column cannot leave that header aligned differently from the shared default.
            for (int i = 0; i < dataGridView3.ColumnCount; i++)
            {
                dataGridView3.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // Sets a 25-pixel minimum for the first column and leaves wider columns alone; a width
            // of 18 becomes 25, while 40 stays 40.
            if (dataGridView3.Columns[0].Width < 25)//序号列宽度 =25
            {
                dataGridView3.Columns[0].Width = 25;
            }
            dataGridView3.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;//内容居左
            dataGridView3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // With no new-row placeholder at the end, RowCount counts only real data rows.
            dataGridView3.AllowUserToAddRows = false;//这样的话你就可以去掉前面的差异列
            dataGridView3.ScrollBars = ScrollBars.Vertical;

            dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; //不允许调整列标题高度
            //列表样式
            dataGridView3.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#C2E3FF");
            dataGridView3.GridColor = ColorTranslator.FromHtml("#C1DADD");//数据行网格线颜色
            dataGridView3.BorderStyle = BorderStyle.None; // 控制外边框
            dataGridView3.CellBorderStyle = DataGridViewCellBorderStyle.None; //单元格边线
            dataGridView3.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;            //行表头边框设置
            dataGridView3.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;        //设置列表头的边框

            //基础属性目前
            dataGridView3.ReadOnly = true; //只读状态
            dataGridView3.AllowUserToAddRows = false; //不允许用户添加行
            dataGridView3.AllowUserToResizeColumns = false; //不允许用户调整列宽
            dataGridView3.AllowUserToResizeRows = false; //不允许用户调整行宽
            // Selection stays possible, even across several rows, while ReadOnly blocks cell
            // editing.
            dataGridView3.MultiSelect = true; //设置用户可以选择多行，

            //数据初始状态
            if (dataGridView3.RowCount > 0)
            {
                // Runs only when a row exists, because Rows[0] throws on an empty grid; it clears
                // the selection the grid makes by default.
                dataGridView3.Rows[0].Selected = false;//设置第一行為未选中状态
            }

            dataGridView3.Columns[0].Resizable = DataGridViewTriState.False; //第一个列不可人为调整宽度
        }
        #endregion

        /// <summary>
        /// 界面元素的双缓冲
        /// </summary>
        private void DoubleBuffer(Control control)
        {
            // DoubleBuffered is protected on Control, so it is set through reflection. Types are
            // matched by exact runtime name, so classes derived from these controls are skipped.
            foreach (Control c in control.Controls)
            {
                Type t = c.GetType();
                if (t.Name.Equals("Button") || t.Name.Equals("TextBox") || t.Name.Equals("Label") || t.Name.Equals("DateTimePicker") || t.Name.Equals("Panel") || t.Name.Equals("DataGridView")
                    || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("Label") || t.Name.Equals("SplitContainer"))
                {
                    // GetProperty with NonPublic | Instance finds the protected DoubleBuffered
                    // property inherited from Control; the null index argument is correct because
                    // it is a plain property.
                    t.GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(c, true, null);
                    // Only container types are walked further; leaf controls such as Button or
                    // TextBox have no children to process.
                    if (t.Name.Equals("Panel") || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("SplitContainer"))
                    {
                        DoubleBuffer(c);
                    }
                }
                else if (t.Name.Equals("TabPage"))
                {
                    // The TabPage itself is not buffered, but its children are still processed.
                    DoubleBuffer(c);
                }
            }
        }


        /// <summary>
        /// Turns on buffered painting first for the form and then, through DoubleBuffer, for its
        /// descendants. Any exception, for example from reflection, is swallowed, so loading
        /// carries on with ordinary painting.
        /// </summary>
        private void set_load()
        {
            try
            {
                //双缓冲
                this.DoubleBuffered = true;
                // UserPaint and AllPaintingInWmPaint together make the form paint everything
                // during WM_PAINT with no separate background erase, which works with DoubleBuffer
                // to cut flicker.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                DoubleBuffer(this);
            }
            catch
            {
            }
        }

        #region 官网链接
        /// <summary>
        /// Opens the fixed portal address through the shell, so it uses the default browser. If the
        /// shell cannot start it, the error is logged and a notice appears that closes itself after
        /// 2000 ms.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.retailportal.example");
            }
            catch (Exception ex)
            {
                ClassLibrary.Utilities.LogHelper.WriteError("MainForm pictureBox5_Click error ex", ex.Message);

                MessageForm.SmallTimerMessage_Form frm = new MessageForm.SmallTimerMessage_Form("打开访问地址错误，您需要更换默认浏览器！", 2000);
                frm.ShowDialog();
                frm.Dispose();
            }
        }
        #endregion

        private void pictureBox9_Click(object sender, EventArgs e)
        {
            // Shows the hotkey reference modally; a form shown with ShowDialog is not disposed on
            // close, so it is disposed here.
            hotkeyexample hotkeyexampleform = new hotkeyexample();
            hotkeyexampleform.ShowDialog();
            hotkeyexampleform.Dispose();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://" + HttpConfig.getConfig("DomainName", HttpConfig.DomainName) + "/video.html");
            }
            catch (Exception ex)
            {
                ClassLibrary.Utilities.LogHelper.WriteError("MainForm pictureBox2_Click error ex", ex.Message);

                MessageForm.SmallTimerMessage_Form frm = new MessageForm.SmallTimerMessage_Form("打开访问地址错误，您需要更换默认浏览器！", 2000);
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the video link, but for the /help/index.html page.
                System.Diagnostics.Process.Start("https://" + HttpConfig.getConfig("DomainName", HttpConfig.DomainName) + "/help/index.html");
            }
            catch (Exception ex)
            {
                ClassLibrary.Utilities.LogHelper.WriteError("MainForm pictureBox3_Click error ex", ex.Message);

                MessageForm.SmallTimerMessage_Form frm = new MessageForm.SmallTimerMessage_Form("打开访问地址错误，您需要更换默认浏览器！", 2000);
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the back-office site; the base address is the configured domain followed
                // by /angular-retail, and a login path is added below.
                string url = string.Format("https://{0}/angular-retail", HttpConfig.getConfig("DomainName", HttpConfig.DomainName));

                // code starts empty and getServerLoginCode fills it by reference; auto-login needs
                // both a true return and a non-empty code.
                string code = "";
                if (SysManager.getServerLoginCode(out code) && !string.IsNullOrEmpty(code))
                {
                    // Auto-login path: the code and the value configured for SrvLogin_redirectUrl
                    // go into the loginAuto query string.
                    url = url + string.Format("/loginAuto?code={0}&redirectUrl={1}", code, HttpConfig.getConfig("SrvLogin_redirectUrl", HttpConfig.SrvLogin_redirectUrl));
                }
                else
                {
                    // A false return or an empty code falls back to the plain login page, where
                    // the cashier signs in by hand.
                    url = url + "/login";
                }
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                ClassLibrary.Utilities.LogHelper.WriteError("MainForm pictureBox4_Click error ex", ex.Message);

                MessageForm.SmallTimerMessage_Form frm = new MessageForm.SmallTimerMessage_Form("打开访问地址错误，您需要更换默认浏览器！", 2000);
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        /// <summary>
        /// Read by WinForms when the window handle is created, so a change here applies only to new
        /// handles.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The OR keeps every extended style that base.CreateParams already set and adds
                // this one bit.
                cp.ExStyle |= 0x02000000; //双缓冲
                return cp;
            }
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            // ResizeEnd fires once when the user finishes moving or sizing the window, not on
            // every intermediate step, so both layout calls run once per drag.
            changesize();
            styledesign();
        }

        #region 点击支付按钮事件

        private void BT_Collection_Click(object sender, EventArgs e)
        {
            // An empty basket only sets the hint text and returns without opening a dialog;
            // emptiness is judged by the grid's RowCount, not the list's.
            if (listprint.RowCount == 0)
            {
                richtextmsg.Text = "提示：没有需要结算的商品！";
                return;
            }

            //如果商品的价格为0，在支付之前得去掉
            for (int i = 0; i < GlobalVar.Instance.List_MainTransShow.Count; i++)
            {
                // A zero price stops checkout at the first such row, except for the row whose
                // ComCode is the all-zero 18-digit code. That row is made current and selected,
                // and the message counts rows from 1, so index 2 is reported as row 3.
                if (GlobalVar.Instance.List_MainTransShow[i].ComPrice == 0 && GlobalVar.Instance.List_MainTransShow[i].ComCode != "000000000000000000")
                {
                    // Setting CurrentCell moves the grid to row i, so CurrentRow on the next line
                    // refers to the offending row.
                    this.listprint.CurrentCell = this.listprint.Rows[i].Cells[1];
                    this.listprint.CurrentRow.Selected = true;

                    // The flag is set back to true before return, so every exit path leaves it
                    // true.
                    GlobalVar.Instance.mainSwiIntMode = false;
                    MessageForm.SmallMessage_Form mesForm = new MessageForm.SmallMessage_Form(string.Format("在第{0}行的商品价格为0，请重新输入！", i + 1));
                    mesForm.ShowDialog();
                    mesForm.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    return;
                }

                //烟草商品数量限制
                if (!string.IsNullOrEmpty(GlobalVar.Instance.List_MainTransShow[i].shortCode)
                    && CommodityManager.getComprehensiveBuyNumber(GlobalVar.Instance.List_MainTransShow[i].ComCode, GlobalVar.Instance.List_MainTransShow[i].ComNumber) >= 50)
                {
                    // Reached for a row with a non-empty shortCode when getComprehensiveBuyNumber,
                    // given the row's ComCode and ComNumber, returns 50 or more. A result of 49
                    // passes and 50 blocks, and the row is highlighted as for a zero price.
                    this.listprint.CurrentCell = this.listprint.Rows[i].Cells[1];
                    this.listprint.CurrentRow.Selected = true;

                    GlobalVar.Instance.mainSwiIntMode = false;
                    MessageForm.SmallMessage_Form numForm = new MessageForm.SmallMessage_Form(string.Format("在第{0}行的烟草商品销售数量大于等于50，请重新输入！", i + 1));
                    numForm.ShowDialog();
                    numForm.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    return;
                }

                //成本不低于售价时提醒
                if (GlobalVar.Instance.List_MainTransShow[i].ComCode != "000000000000000000" && GlobalVar.Instance.List_MainTransShow[i].ComPrice <= GlobalVar.Instance.List_MainTransShow[i].ComCost)
                {
                    // A cost at or above the price only warns: the notice closes after 5000 ms and
                    // the loop goes on, so several such rows give several notices in a row and
                    // payment still proceeds. A row with no name is shown as 未命名.
                    string comName = string.IsNullOrEmpty(GlobalVar.Instance.List_MainTransShow[i].ComName) ? "未命名" : GlobalVar.Instance.List_MainTransShow[i].ComName;
                    MessageForm.SmallTimerMessage_Form costForm = new MessageForm.SmallTimerMessage_Form(string.Format("注意：商品[{0}]成本大于或等于售价！", comName), 5000);
                    GlobalVar.Instance.mainSwiIntMode = false;
                    costForm.ShowDialog();
                    costForm.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                }
            }

            // Rounds to two decimals using Math.Round's default round-half-to-even rule and stores
            // the result back, so the limit check and the payment methods see the rounded total.
            GlobalVar.Instance.totalprice = Math.Round(GlobalVar.Instance.totalprice, 2);

            if (GlobalVar.Instance.totalprice <= 0)
            {
                // A total of zero or less ends checkout with no message and no dialog.
                return;
            }

            // sintranslimit is compared in hundredths of the currency unit. With a limit of
            // 500000, a total of 5000.00 gives 500000 and passes, while 5000.01 gives 500001 and
            // is refused. The message divides by 100 and parses the f2 text back, so 500000 is
            // shown as 5000.
            if (GlobalVar.Instance.totalprice * 100 > GlobalVar.Instance.sintranslimit)
            {
                GlobalVar.Instance.mainSwiIntMode = false;
                MessageForm.SmallMessage_Form frms = new MessageForm.SmallMessage_Form(string.Format("此交易的总金额超过了单笔交易的限额：{0}元！", Convert.ToDouble((Convert.ToDouble(GlobalVar.Instance.sintranslimit)/100).ToString("f2"))));
                frms.ShowDialog();
                frms.Dispose();
                GlobalVar.Instance.mainSwiIntMode = true;
                return;
            }
            GlobalVar.Instance.mainSwiIntMode = false;
            // The dialog receives this form; transpaymethod is read only after the dialog has
            // closed, so its value at that moment picks the branch below.
            ChoicePayMethod_Form formpay = new ChoicePayMethod_Form(this);

            formpay.ShowDialog();
            formpay.Dispose();
            GlobalVar.Instance.mainSwiIntMode = true;
            // A new code is requested before the switch, even for the reset and default branches
            // that do not use it.
            string Code = ClientBusinessBLL.PaymentManager.GetClientTransCode();//客户端产生订单号，防止重复单号
            // "0" is cash, passing 1 to mainCashPay; "1" and "2" are WeChat and Alipay; "11" and
            // "21" are their scanning variants; "3" resets the checkout screen. Any other value is
            // set back to "0" and nothing is paid.
            switch (transpaymethod)
            {
                case "0"://现金
                    mainCashPay(Code, 1);//默认设置现金支付
                    break;
                case "1"://微信支付
                    mainWechatPay(Code);
                    break;
                case "2"://支付宝支付
                    mainAliPay(Code);
                    break;
                case "3":
                    //返回界面初始化
                    GlobalVar.Instance.mainSwiIntMode = false;
                    MainTrans_FormReSet();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    break;
                case "11":
                    //微信扫码支付
                    mainWechatScanningPay(Code);
                    break;
                case "21":
                    mainAliScanningPay(Code);//支付宝扫码支付
                    break;
                default:
                    transpaymethod = "0";//没有选择任何项目
                    break;
            }
        }

        //快捷键方式
        /// <summary>
        /// 支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="quick_paymeth"></param>
        private void BT_Collection_Click(object sender, EventArgs e, string quick_paymeth)
        {
            //如果商品的价格为0，在支付之前得去掉
            for (int i = 0; i < GlobalVar.Instance.List_MainTransShow.Count; i++)
            {
                // Hotkey variant: the checks and their order match the button handler, but there
                // is no empty-basket check at the start, so an empty list goes straight to the
                // total and limit checks.
                if (GlobalVar.Instance.List_MainTransShow[i].ComPrice == 0 && GlobalVar.Instance.List_MainTransShow[i].ComCode != "000000000000000000")
                {
                    this.listprint.CurrentCell = this.listprint.Rows[i].Cells[1];
                    this.listprint.CurrentRow.Selected = true;

                    GlobalVar.Instance.mainSwiIntMode = false;
                    MessageForm.SmallMessage_Form mesForm = new MessageForm.SmallMessage_Form(string.Format("在第{0}行的商品价格为0，请重新输入！", i + 1));
                    mesForm.ShowDialog();
                    mesForm.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    return;
                }

                //烟草商品数量限制
                if (!string.IsNullOrEmpty(GlobalVar.Instance.List_MainTransShow[i].shortCode)
                    && CommodityManager.getComprehensiveBuyNumber(GlobalVar.Instance.List_MainTransShow[i].ComCode, GlobalVar.Instance.List_MainTransShow[i].ComNumber) >= 50)
                {
                    // The same 50-or-more tobacco rule; the first matching row stops checkout.
                    this.listprint.CurrentCell = this.listprint.Rows[i].Cells[1];
                    this.listprint.CurrentRow.Selected = true;

                    GlobalVar.Instance.mainSwiIntMode = false;
                    MessageForm.SmallMessage_Form numForm = new MessageForm.SmallMessage_Form(string.Format("在第{0}行的烟草商品销售数量大于等于50，请重新输入！", i + 1));
                    numForm.ShowDialog();
                    numForm.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    return;
                }

                //成本不低于售价时提醒
                if (GlobalVar.Instance.List_MainTransShow[i].ComCode != "000000000000000000" && GlobalVar.Instance.List_MainTransShow[i].ComPrice <= GlobalVar.Instance.List_MainTransShow[i].ComCost)
                {
                    string comName = string.IsNullOrEmpty(GlobalVar.Instance.List_MainTransShow[i].ComName) ? "未命名" : GlobalVar.Instance.List_MainTransShow[i].ComName;
                    MessageForm.SmallTimerMessage_Form costForm = new MessageForm.SmallTimerMessage_Form(string.Format("注意：商品[{0}]成本大于或等于售价！", comName), 5000);
                    GlobalVar.Instance.mainSwiIntMode = false;
                    costForm.ShowDialog();
                    costForm.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                }
            }

            GlobalVar.Instance.totalprice = Math.Round(GlobalVar.Instance.totalprice, 2);

            if (GlobalVar.Instance.totalprice <= 0)
            {
                return;
            }

            // Same comparison in hundredths as the button handler, with the same f2 formatting of
            // the limit in the message.
            if (GlobalVar.Instance.totalprice * 100 > GlobalVar.Instance.sintranslimit)
            {
                GlobalVar.Instance.mainSwiIntMode = false;
                MessageForm.SmallMessage_Form frm = new MessageForm.SmallMessage_Form(string.Format("此交易的总金额超过了单笔交易的限额：{0}元！", Convert.ToDouble((Convert.ToDouble(GlobalVar.Instance.sintranslimit) / 100).ToString("f2"))));
                frm.ShowDialog();
                frm.Dispose();
                GlobalVar.Instance.mainSwiIntMode = true;
                return;
            }
            GlobalVar.Instance.mainSwiIntMode = false;
            // quick_paymeth goes to the dialog constructor together with this form; the branch is
            // still chosen afterwards from transpaymethod.
            ChoicePayMethod_Form formpay = new ChoicePayMethod_Form(this, quick_paymeth);
            formpay.ShowDialog();
            formpay.Dispose();
            GlobalVar.Instance.mainSwiIntMode = true;
            // Requested after the dialog closes, as in the button handler, whichever branch
            // follows.
            string BatchNumber = ClientBusinessBLL.PaymentManager.GetClientTransCode();//客户端产生订单号，防止重复单号
            switch (transpaymethod)
            {
                case "0":
                    //现金,默认设置现金支付
                    mainCashPay(BatchNumber, 1);
                    break;
                case "1":
                    //微信支付
                    mainWechatPay(BatchNumber);
                    break;
                case "2":
                    //支付宝支付
                    mainAliPay(BatchNumber);
                    break;
                case "3":
                    //返回界面初始化
                    GlobalVar.Instance.mainSwiIntMode = false;
                    MainTrans_FormReSet();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    break;
                case "11":
                    //微信扫码支付
                    mainWechatScanningPay(BatchNumber);
                    break;
                case "21":
                    //支付宝扫码支付
                    mainAliScanningPay(BatchNumber);
                    break;
                default:
                    //没有选择任何项目
                    transpaymethod = "0";
                    break;
            }
        }

        /// <summary>
        /// 支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="quick_paymeth"></param>
        /// <param name="authcode"></param>
        private void BT_Collection_Click(object sender, EventArgs e, string quick_paymeth, string authcode)
        {
            //如果商品的价格为0，在支付之前得去掉
            for (int i = 0; i < GlobalVar.Instance.List_MainTransShow.Count; i++)
            {
                // Variant that also takes authcode: the row checks, rounding, non-positive return
                // and limit check are the same as in the other overloads.
                if (GlobalVar.Instance.List_MainTransShow[i].ComPrice == 0 && GlobalVar.Instance.List_MainTransShow[i].ComCode != "000000000000000000")
                {
                    this.listprint.CurrentCell = this.listprint.Rows[i].Cells[1];
                    this.listprint.CurrentRow.Selected = true;

                    GlobalVar.Instance.mainSwiIntMode = false;
                    MessageForm.SmallMessage_Form mesForm = new MessageForm.SmallMessage_Form(string.Format("在第{0}行的商品价格为0，请重新输入！", i + 1));
                    mesForm.ShowDialog();
                    mesForm.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    return;
                }

                //烟草商品数量限制
                if (!string.IsNullOrEmpty(GlobalVar.Instance.List_MainTransShow[i].shortCode)
                    && CommodityManager.getComprehensiveBuyNumber(GlobalVar.Instance.List_MainTransShow[i].ComCode, GlobalVar.Instance.List_MainTransShow[i].ComNumber) >= 50)
                {
                    this.listprint.CurrentCell = this.listprint.Rows[i].Cells[1];
                    this.listprint.CurrentRow.Selected = true;

                    GlobalVar.Instance.mainSwiIntMode = false;
                    MessageForm.SmallMessage_Form numForm = new MessageForm.SmallMessage_Form(string.Format("在第{0}行的烟草商品销售数量大于等于50，请重新输入！", i + 1));
                    numForm.ShowDialog();
                    numForm.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    return;
                }

                //成本不低于售价时提醒
                if (GlobalVar.Instance.List_MainTransShow[i].ComCode != "000000000000000000" && GlobalVar.Instance.List_MainTransShow[i].ComPrice <= GlobalVar.Instance.List_MainTransShow[i].ComCost)
                {
                    string comName = string.IsNullOrEmpty(GlobalVar.Instance.List_MainTransShow[i].ComName) ? "未命名" : GlobalVar.Instance.List_MainTransShow[i].ComName;
                    MessageForm.SmallTimerMessage_Form costForm = new MessageForm.SmallTimerMessage_Form(string.Format("注意：商品[{0}]成本大于或等于售价！", comName), 5000);
                    GlobalVar.Instance.mainSwiIntMode = false;
                    costForm.ShowDialog();
                    costForm.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                }
            }

            GlobalVar.Instance.totalprice = Math.Round(GlobalVar.Instance.totalprice, 2);

            if (GlobalVar.Instance.totalprice <= 0)
            {
                return;
            }

            if (GlobalVar.Instance.totalprice * 100 > GlobalVar.Instance.sintranslimit)
            {
                GlobalVar.Instance.mainSwiIntMode = false;
                MessageForm.SmallMessage_Form frm = new MessageForm.SmallMessage_Form(string.Format("此交易的总金额超过了单笔交易的限额：{0}元！", Convert.ToDouble((Convert.ToDouble(GlobalVar.Instance.sintranslimit) / 100).ToString("f2"))));
                frm.ShowDialog();
                frm.Dispose();
                GlobalVar.Instance.mainSwiIntMode = true;
                return;
            }
            GlobalVar.Instance.mainSwiIntMode = false;
            // quick_paymeth and authcode are passed to the dialog constructor together with this
            // form.
            ChoicePayMethod_Form formpay = new ChoicePayMethod_Form(this, quick_paymeth,authcode);
            GlobalVar.Instance.mainSwiIntMode = true;
            string BatchNumber = ClientBusinessBLL.PaymentManager.GetClientTransCode();//客户端产生订单号，防止重复单号
            // This switch handles only "0" to "3"; any other value, including "11" and "21", goes
            // to default and is reset to "0".
            switch (transpaymethod)
            {
                case "0":
                    //现金,默认设置现金支付
                    mainCashPay(BatchNumber, 1);
                    break;
                case "1":
                    //微信支付
                    mainWechatPay(BatchNumber);
                    break;
                case "2":
                    //支付宝支付
                    mainAliPay(BatchNumber);
                    break;
                case "3":
                    //返回界面初始化
                    GlobalVar.Instance.mainSwiIntMode = false;
                    MainTrans_FormReSet();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    break;
                default:
                    //没有选择任何项目
                    transpaymethod = "0";
                    break;
            }
        }

        /// <summary>
        /// 支付（直接收款）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_DirectCollection_KeyDown(object sender, KeyEventArgs e)
        {

            // Direct collection charges a typed amount with no goods. It returns silently while
            // the basket list has any entry, so goods and a free amount never mix in one sale.
            if (GlobalVar.Instance.List_MainTransShow.Count > 0)
            {
                return;
            }

            // Blank or whitespace-only input shows a 2-second prompt and returns focus to the box.
            if (TB_FindCom.Text.Trim() == "")
            {
                GlobalVar.Instance.mainSwiIntMode = false;
                MessageForm.SmallTimerMessage_Form frm = new MessageForm.SmallTimerMessage_Form("请输入直接收款金额！", 2000);
                frm.ShowDialog();
                frm.Dispose();
                GlobalVar.Instance.mainSwiIntMode = true;
                TB_FindCom.Focus();
                return;
            }


            double tempprice = 0;
            try
            {
                // Parses the text, formats it to two decimals and parses it again, which rounds
                // the amount: "3.456" becomes 3.46. Text such as "abc" throws and is caught below.
                tempprice = Convert.ToDouble(Convert.ToDouble(TB_FindCom.Text.Trim()).ToString("f2"));
            }
            catch
            {
                GlobalVar.Instance.mainSwiIntMode = false;
                MessageForm.SmallTimerMessage_Form frm1 = new MessageForm.SmallTimerMessage_Form("直接收款金额必须为数字！", 2000);
                frm1.ShowDialog();
                frm1.Dispose();
                GlobalVar.Instance.mainSwiIntMode = true;
                TB_FindCom.Focus();
                return;
            }
            // Zero and negative amounts are refused, including inputs such as "0.001" that round
            // to 0.00.
            if (tempprice <= 0)
            {
                GlobalVar.Instance.mainSwiIntMode = false;
                MessageForm.SmallTimerMessage_Form frm1 = new MessageForm.SmallTimerMessage_Form("直接收款金额必须大于0！", 2000);
                frm1.ShowDialog();
                frm1.Dispose();
                GlobalVar.Instance.mainSwiIntMode = true;
                TB_FindCom.Focus();
                return;
            }

            // The typed amount overwrites the shared GlobalVar.Instance.totalprice that the
            // payment steps after the dialog run with.
            GlobalVar.Instance.totalprice = tempprice;

            GlobalVar.Instance.mainSwiIntMode = false;
            // From here on, the dialog, code request and dispatch follow the button handler
            // exactly.
            ChoicePayMethod_Form formpay = new ChoicePayMethod_Form(this);
            formpay.ShowDialog();
            formpay.Dispose();
            GlobalVar.Instance.mainSwiIntMode = true;

            string BatchNumber = ClientBusinessBLL.PaymentManager.GetClientTransCode();//客户端产生订单号，防止重复单号

            switch (transpaymethod)
            {
                case "0"://现金
                    mainCashPay(BatchNumber, 1);//默认设置现金支付
                    break;
                case "1"://微信支付
                    mainWechatPay(BatchNumber);
                    break;
                case "2"://支付宝支付
                    mainAliPay(BatchNumber);
                    break;
                case "3":
                    //返回界面初始化
                    GlobalVar.Instance.mainSwiIntMode = false;
                    MainTrans_FormReSet();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    break;
                case "11":
                    //微信扫码支付
                    mainWechatScanningPay(BatchNumber);
                    break;
                case "21":
                    mainAliScanningPay(BatchNumber);//支付宝扫码支付
                    break;
                default:
                    transpaymethod = "0";//没有选择任何项目
                    break;

            }

        }
        #endregion
    }
}
