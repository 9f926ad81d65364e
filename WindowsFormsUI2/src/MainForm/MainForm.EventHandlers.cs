/*
 * Runs the till's main sale screen, whose current sale lives in
 * GlobalVar.Instance.List_MainTransShow and is mirrored in the listprint grid. Handlers hold and
 * recall sales through GlobalVar.Instance.HangLists, re-price rows or change their quantities,
 * link a loyalty member, and gate payment, closing and the full menu on the state of that list.
 * Before any modal dialog, GlobalVar.Instance.mainSwiIntMode is set to false and afterwards back
 * to true, so MainForm_Deactivate does not call HookReStart while one of this form's own dialogs
 * has focus. Closing is always cancelled first and then turned into a logout or a return to login.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using WindowsFormsUI2.CommodityForm;
using WindowsFormsUI2.LoginForm;
using WindowsFormsUI2.LogoutForm;
using WindowsFormsUI2.MemberForm;
using WindowsFormsUI2.MessageForm;
using WindowsFormsUI2.ProductForm;
using WindowsFormsUI2.Properties;
using WindowsFormsUI2.SysForm;
using WindowsFormsUI2.common;
using ClassLibrary;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Linq;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;

namespace WindowsFormsUI2.MainForm
{
    public partial class MainForm : Form
    {
        #region 业务方法 窗体内方法

        /// <summary>
        /// Parks the current sale so a new one can start; an empty sale is refused with a status
        /// message and nothing is added to HangLists.
        /// </summary>
        private void BT_HangOrderList_Click(object sender, EventArgs e)
        {
            if (GlobalVar.Instance.List_MainTransShow.Count <= 0)
            {
                this.richtextmsg.Text = "提示：当前没有需要挂单项！";
                return;
            }
            GlobalVar.Instance.mainSwiIntMode = false;
            HangList varHangList = new HangList();
            varHangList.hangTime = DateTime.Now;
            // The hung entry keeps a reference to the current list, not a copy, so the hung sale
            // only survives if MainTrans_FormReSet leaves that list object's contents in place.
            varHangList.listMainTransShow = GlobalVar.Instance.List_MainTransShow;
            GlobalVar.Instance.HangLists.Add(varHangList);
            MainTrans_FormReSet();
            MessageForm.SmallTimerMessage_Form stm = new MessageForm.SmallTimerMessage_Form("已挂单！",1000);
            this.richtextmsg.Text = "提示：挂单成功！";
            stm.ShowDialog();
            stm.Dispose();
            GlobalVar.Instance.mainSwiIntMode = true;
        }
        /// <summary>
        /// Recalls a parked sale, but only when no sale is in progress; otherwise it sends the
        /// cashier to payment through BT_Collection_Click instead.
        /// </summary>
        private void LB_TakeOrderList_Click(object sender, EventArgs e)
        {
            if (GlobalVar.Instance.List_MainTransShow.Count > 0)
            {
                this.richtextmsg.Text = "提示：请先完成本次交易!";
                this.BT_Collection_Click(sender, e);
                return;
            }

            GlobalVar.Instance.mainSwiIntMode = false;
            if (GlobalVar.Instance.HangLists.Count > 0)
            {
                HangLists_Form thf = new HangLists_Form(this);
                thf.ShowDialog();
                thf.Dispose();
                // After HangLists_Form closes, the grid is redrawn from the shared list with index
                // -1 and the total is recomputed, so whatever the dialog put into the list becomes
                // the screen's sale.
                dataGridView1Show(-1);
                GetLB_TotalPrice();
                this.TB_FindCom.Text = "";
                this.TB_FindCom.Focus();
                this.richtextmsg.Text = "提示：取单成功!";
            }
            else
            {
                this.richtextmsg.Text = "提示：目前没有挂单任务!";
                MessageForm.SmallTimerMessage_Form smts = new MessageForm.SmallTimerMessage_Form("没有挂单信息！",1000);
                smts.ShowDialog();
                smts.Dispose();
            }
            GlobalVar.Instance.mainSwiIntMode = true;
        }
        /// <summary>
        /// formIsActive makes HookStop run once when focus comes back, not on every Activated
        /// event.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            if (!formIsActive)
            {
                formIsActive = true;
                HookStop();
            }
        }
        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            // HookReStart runs only when no dialog of this form is open (mainSwiIntMode true),
            // interfacemode is "0" and scanCodeOpenForm is "0"; the flag then makes sure the next
            // activation calls HookStop again.
            if (formIsActive && GlobalVar.Instance.mainSwiIntMode && GlobalVar.Instance.interfacemode == "0" && "0".Equals(GlobalVar.Instance.scanCodeOpenForm))
            {
                formIsActive = false;
                HookReStart();
            }
        }
        /// <summary>
        /// Handling DataError stops the grid from showing its default error dialog when a typed-in
        /// value cannot be stored in a cell.
        /// </summary>
        private void listprint_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = false;
        }
        /// <summary>
        /// Reacts to an edit of the price (column 9) or quantity (column 11) in the sale grid and
        /// recomputes the row and the sale total.
        /// </summary>
        private void listprint_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Detached while cells are written below, because those writes would fire this same
            // event again; the finally block re-attaches it on every path.
            this.listprint.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.listprint_CellValueChanged);
            DataGridViewCell cell = null;
            try
            {
                //修改单价
                cell = this.listprint.CurrentCell;
                if (null != cell)
                {
                    if (cell.ColumnIndex == 9)
                    {
                        #region 权限验证
                        // Price edits need menu permission "8"; without it the method returns
                        // before any cell is rewritten.
                        if (!GlobalVar.Instance.IfHaveMenuAuth("8"))
                        {
                            GlobalVar.Instance.mainSwiIntMode = false;
                            MessageForm.SmallMessage_Form menufrmm = new MessageForm.SmallMessage_Form("您没有权限进行主界面商品价格修改！");
                            this.richtextmsg.Text = "提示： 您没有权限进行主界面商品价格修改！";
                            menufrmm.ShowDialog();
                            menufrmm.Dispose();
                            GlobalVar.Instance.mainSwiIntMode = true;
                            return;
                        }
                        #endregion
                        // Rows whose ComCode is the all-zero code are skipped here, in the
                        // quantity branch and in the zero-price and cost checks before payment.
                        if (this.listprint.CurrentRow.Cells["ComCode"].Value.ToString() != "000000000000000000")
                        {                        
                        string strprice;
                        double doubleprice = 0;
                        try
                        {
                            //价格不能为负数
                            doubleprice = Convert.ToDouble(cell.Value.ToString());
                            if (doubleprice < 0)
                            {
                                cell.Value = 0;
                                doubleprice = 0;
                            }
                        }
                        catch
                        {
                            cell.Value = 0;
                            doubleprice = 0;
                        }
                        finally
                        {
                            // Runs even when parsing failed, so any entry ends up as a two-decimal
                            // price: "abc" and "-3" both become "0.00", and "12.5" becomes
                            // "12.50".
                            strprice = doubleprice.ToString("f2");

                            this.listprint.CurrentRow.Cells["strComPrice"].Value = strprice;
                            listprint.CurrentRow.Cells["ComPrice"].Value = Convert.ToDouble(strprice);
                            listprint.CurrentRow.Cells["FavPrice"].Value = Convert.ToDouble(strprice);
                            // The subtotal uses the rounded price string, not the raw input:
                            // "12.50" with ComNumber 3 gives "37.50", which is then parsed back
                            // into the numeric SubTotal cell.
                            this.listprint.CurrentRow.Cells["strSubTotal"].Value = (Convert.ToDouble(strprice) * Convert.ToDouble(this.listprint.CurrentRow.Cells["ComNumber"].Value)).ToString("f2");
                            this.listprint.CurrentRow.Cells["SubTotal"].Value = Convert.ToDouble(this.listprint.CurrentRow.Cells["strSubTotal"].Value);
                            // Passes the edited row index to dataGridView1Show of
                            // CommonParameters.Instance.subScreenMainForm, so that grid also shows
                            // the new price.
                            CommonParameters.Instance.subScreenMainForm.dataGridView1Show(this.listprint.CurrentRow.Index);
                            GetLB_TotalPrice();
                        }
                    }
                }
                    //修改数量
                    if (cell.ColumnIndex == 11)
                    {
                        if (this.listprint.CurrentRow.Cells["ComCode"].Value.ToString() != "000000000000000000")
                        {
                            // Starts at 1 so the finally block always has a valid quantity, even
                            // when parsing throws.
                            double doubleNumber = 1.00;
                            try
                            {
                                //数量不能小于等于0
                                doubleNumber = Math.Round(Convert.ToDouble(cell.Value), 2);
                                if (doubleNumber <= 0)
                                {
                                    cell.Value = 1;
                                    doubleNumber = 1;
                                }
                            }
                            catch
                            {
                                cell.Value = 1;
                                doubleNumber = 1;
                            }
                            finally
                            {
                                // UpdateProductNO gets the row's ComCode and the cleaned quantity,
                                // and GetLB_TotalPrice then refreshes the total from the result.
                                UpdateProductNO(this.listprint.CurrentRow.Cells["ComCode"].Value.ToString(), doubleNumber);
                                GetLB_TotalPrice();
                            }
                        }
                    }
                }
            }
            catch { }
            finally
            {
                if (null != cell) cell.Dispose();
                this.listprint.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.listprint_CellValueChanged);
            }
        }
        /// <summary>
        /// Runs once when the form is first shown; CB_RelatedComTemp is hidden and placed inside
        /// listprint's control collection, so its position is relative to the grid.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            this.CB_RelatedComTemp.Visible = false;
            this.CB_RelatedComTemp.SelectedIndexChanged += new EventHandler(CB_RelatedComTemp_SelectedIndexChanged);
            this.listprint.Controls.Add(this.CB_RelatedComTemp);
        }
        /// <summary>
        /// Only a click in the first column opens details; that cell's value together with
        /// GlobalVar.Instance.accountid selects the sub-transaction rows, and an empty or null
        /// result opens nothing.
        /// </summary>
        private void dataGridViewShowTrans_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridViewShowTrans.CurrentCell.ColumnIndex == 0 && this.dataGridViewShowTrans.CurrentRow != null)
            {
                //查询相应交易的子交易明细
                ClientBusinessBLL.ClientBLLBaseOp clientbllbaseop = new ClientBusinessBLL.ClientBLLBaseOp();
                List<SubTransDetail> subTransDetailList = clientbllbaseop.GetSubTransDetail(GlobalVar.Instance.accountid, this.dataGridViewShowTrans.CurrentRow.Cells[0].Value.ToString());
                if (subTransDetailList != null && subTransDetailList.Count > 0)
                {
                    GlobalVar.Instance.mainSwiIntMode = false;
                    MainShowSubTransDetail_Form mstdf = new MainShowSubTransDetail_Form(subTransDetailList);
                    mstdf.ShowDialog();
                    mstdf.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                }
            }

        }
        /// <summary>
        /// Closing is always cancelled first, so the window stays open unless the branches below
        /// hide it or close it; when interfacemode is not "0" nothing else happens.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detached so the Close call in the return-to-login branch does not re-enter this
            // handler; each exit path must re-attach it, as the early return below and the last
            // line do.
            this.FormClosing -= new FormClosingEventHandler(MainForm_FormClosing);
            e.Cancel = true;
            if (GlobalVar.Instance.interfacemode == "0") //正常交易界面，判断
            {
                // A sale in progress blocks logout and sends the cashier to payment instead.
                if (GlobalVar.Instance.List_MainTransShow.Count > 0)
                {
                    this.richtextmsg.Text = "提示：请先完成本次交易!";
                    this.BT_Collection_Click(null, null);
                    this.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
                    return;
                }
                // Parked sales give only a two-second warning and do not stop the exit.
                if (GlobalVar.Instance.HangLists.Count > 0)
                {
                    //交易完成后再判断未完成的业务
                    MessageForm.SmallTimerMessage_Form smts = new MessageForm.SmallTimerMessage_Form("您有未处理的挂单，退出后将清空！", 2000);
                    smts.ShowDialog();
                    smts.Dispose();
                }

                GlobalVar.Instance.mainSwiIntMode = false;
                ClientChangeShifts_Form cgshifts = new ClientChangeShifts_Form(this);
                cgshifts.ShowDialog();
                cgshifts.Dispose();
                GlobalVar.Instance.mainSwiIntMode = true;
                // IsExit is read after the shift dialog and form1.MakeSureExit: "1" hides the form
                // and cancels the login, "2" returns to the login form, and any other value leaves
                // this window open.
                form1.MakeSureExit(IsExit);
                if (IsExit == "1")//退出程序
                {
                    this.Hide();
                    GlobalVar.Instance.loginState = "0";
                    form1.setTSMenuItem();
                    form1.UserLogin_Cancel();
                }
                else if (IsExit == "2")/*返回登录*/
                {
                    if (CommonParameters.Instance.isOpenGetTobaccoProductForm)
                    {
                        // Errors while closing the tobacco forms are ignored, and the flags below
                        // are cleared either way, so a later return to login does not try to close
                        // them again.
                        try
                        {
                            this.getTobaccoProduct_Form.Close();
                            this.getTobaccoProduct_Form.Dispose();
                        }
                        catch
                        { }
                    }
                    if (CommonParameters.Instance.isOpenTobaccoCommodityCheckForm)
                    {
                        try
                        {
                            this.tobaccoCommodityCheck_Form.Close();
                            this.tobaccoCommodityCheck_Form.Dispose();
                        }
                        catch
                        { }
                    }
                    CommonParameters.Instance.isOpenGetTobaccoProductForm = false;
                    CommonParameters.Instance.isOpenTobaccoCommodityCheckForm = false;

                    this.Hide();
                    this.form1.Visible = true;
                    this.Close();
                    GlobalVar.Instance.loginState = "0";
                    form1.setTSMenuItem();
                    form1.closeDailyNews();
                }
            }
            this.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
        }
        /// <summary>
        /// Opens the full menu only when no sale is in progress; otherwise it sends the cashier to
        /// payment.
        /// </summary>
        private void LB_MoreMenus_Click(object sender, EventArgs e)
        {
            if (GlobalVar.Instance.List_MainTransShow.Count > 0)
            {
                this.richtextmsg.Text = "提示：请先完成本次交易!";
                this.BT_Collection_Click(sender, e);
                return;
            }
            GlobalVar.Instance.mainSwiIntMode = false;
            WindowsFormsUI2.MainForm.menu allmenufrm = new WindowsFormsUI2.MainForm.menu(form1);
            allmenufrm.ShowDialog();
            allmenufrm.Dispose();
            GlobalVar.Instance.mainSwiIntMode = true;
        }


        private void listprint_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Rows are taken as 50 px plus a 38 px header, and the grid shrinks only while that
            // fits the panel: 5 rows give 288 px in a 300 px panel, while 6 rows (338 px) leave
            // the height as it is.
            if (this.listprint.RowCount * 50 + 38 < this.panel_noGoods.Height)
            {
                this.listprint.Height = this.listprint.RowCount * 50 + 38;
            }
        }
        private void dataGridViewShowTrans_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Here rows count 38 px plus the 38 px header, and unlike listprint the grid is capped
            // at the panel's height when the rows don't fit.
            if (this.dataGridViewShowTrans.RowCount * 38 + 38 < this.panel_noOrder.Height)
            {
                this.dataGridViewShowTrans.Height = this.dataGridViewShowTrans.RowCount * 38 + 38;
            }
            else
            {
                this.dataGridViewShowTrans.Height = this.panel_noOrder.Height;
            }
        }
        private void dataGridView3_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            // This grid counts 36 px per row with no header allowance and is capped at the panel
            // height.
            if (this.dataGridView3.RowCount * 36 < this.panel_noMessage.Height)
            {
                this.dataGridView3.Height = this.dataGridView3.RowCount * 36;
            }
            else
            {
                this.dataGridView3.Height = this.panel_noMessage.Height;
            }
        }
        /// <summary>
        /// Applies the same height rule as listprint_DataBindingComplete and then reapplies the
        /// grid styling.
        /// </summary>
        private void listprint_SizeChanged(object sender, EventArgs e)
        {
            if (this.listprint.RowCount * 50 + 38 < this.panel_noGoods.Height)
            {
                this.listprint.Height = this.listprint.RowCount * 50 + 38;
            }
            listprintstyle();
        }
        private void dataGridViewShowTrans_SizeChanged(object sender, EventArgs e)
        {
            listprintstyleForShowTrans();
        }
        private void dataGridView3_SizeChanged(object sender, EventArgs e)
        {
            listprintstylenewmsg();
        }
        #endregion

        /// <summary>
        /// chooseMember must not be null, since its fields are read at once; points show "0" unless
        /// one of its integrations has integrationSubject equal to GlobalVar.Instance.accountid, in
        /// which case that integration's value is shown.
        /// </summary>
        public void setCurrentTransMember(Member chooseMember)
        {
            this.currentTransMember = chooseMember;
            this.LB_MemberPhone.Text = this.currentTransMember.phone;
            this.LB_MemberName.Text = this.currentTransMember.username;
            this.LB_MemberPoints.Text = "0";
            if (chooseMember.memberIntegrations != null && chooseMember.memberIntegrations.Count > 0)
            {
                MemberIntegration chooseMemberIntegration = chooseMember.memberIntegrations.Where(t => GlobalVar.Instance.accountid.Equals(t.integrationSubject)).FirstOrDefault();
                if (chooseMemberIntegration != null)
                {
                    this.LB_MemberPoints.Text = chooseMemberIntegration.integration.ToString();
                }
            }
        }

        #region 清空会员信息

        /// <summary>
        /// Unlinks the member; the labels go back to the prompt and show "无" rather than the "0"
        /// points shown for a linked member who has none.
        /// </summary>
        private void BT_CleanMemberInfo_Click(object sender, EventArgs e)
        {
            this.currentTransMember = null;
            this.LB_MemberPhone.Text = "[点击/F6选会员]";
            this.LB_MemberName.Text = "无";
            this.LB_MemberPoints.Text = "无";
        }
        #endregion

        //会员电话---操作
        private void LB_MemberPhone_Click(object sender, EventArgs e)
        {
            // With no member linked, the search dialog opens; otherwise the linked member's
            // details are shown.
            if (currentTransMember == null)
            {
                //选择相关会员
                GlobalVar.Instance.mainSwiIntMode = false;

                FindMember_Form fmf = new FindMember_Form();
                fmf.ShowDialog();
                fmf.Dispose();
                GlobalVar.Instance.mainSwiIntMode = true;
            }
            else
            {
                //可以显示会员
                GlobalVar.Instance.mainSwiIntMode = false;

                GetMemberDetail_Form gmdtur = new GetMemberDetail_Form(this.currentTransMember);
                gmdtur.ShowDialog();
                gmdtur.Dispose();
                GlobalVar.Instance.mainSwiIntMode = true;
            }
        }

        /// <summary>
        /// Integer division runs before scaling: a 1366 px width gives 1366/100*96 = 1248, which is
        /// below 1280, so the width becomes 1280, while 1920 gives 1824; for height, 1080 gives 980
        /// and 768 gives 686, which is raised to 768.
        /// </summary>
        private void changesize()
        {
            int winthnum = dlwinth / 100 * 96;
            int heightnum = dlheight / 100 * 98;

            // Resizing happens only when the form is at most 1280 wide or 768 high, so a larger
            // form keeps its size in that direction.
            if (this.Width <= 1280)
            {
                if (winthnum < 1280)
                {
                    this.Width = 1280;
                }
                else
                {
                    this.Width = winthnum;
                }

            }
            if (this.Height <= 768)
            {
                if (heightnum < 768)
                {
                    this.Height = 768;
                }
                else
                {
                    this.Height = heightnum;
                }
            }
            styledesign();

        }

        private void LB_VersionInfo_Click(object sender, EventArgs e)
        {
            GetSysAbout_Form dgid = new GetSysAbout_Form();
            dgid.ShowDialog();
            dgid.Dispose();
        }
        private ToolTip versionToolTip;
        private void LB_VersionInfo_MouseEnter(object sender, EventArgs e)
        {
            // The tip appears after one second and stays for two seconds; ShowAlways shows it even
            // when this form is not active.
            if (versionToolTip == null)
            {
                versionToolTip = new ToolTip(this.components);
            }
            ToolTip toltp = versionToolTip;
            toltp.InitialDelay = 1000;
            toltp.AutoPopDelay = 2000;
            toltp.ReshowDelay = 1000;
            toltp.ShowAlways = true;//输出提示信息，不管鼠标活动窗体事财
            toltp.UseFading = true;
            toltp.IsBalloon = false;
            toltp.ToolTipTitle = "版本信息";
            toltp.ToolTipIcon = ToolTipIcon.Info;
            toltp.BackColor = ColorTranslator.FromHtml("#E7EAED");
            //提示信息
            string a = "点击查看详细版本信息";
            toltp.SetToolTip(this.LB_VersionInfo, a);
        }
        /// <summary>
        /// Counts the local records from LocalDataSyncUtilities.GetTransUpData that are not yet
        /// uploaded and reports the count or that none remain; any failure while reading is
        /// swallowed and shows nothing.
        /// </summary>
        private void LB_NetworkStatus_Click(object sender, EventArgs e)
        {
            try
            {
                List<TransChgRecord> transChgRecordList = LocalDataSyncUtilities.GetTransUpData();
                if (transChgRecordList != null && transChgRecordList.Count > 0)
                {
                    SmallTimerMessage_Form smtf = new SmallTimerMessage_Form(string.Format("当前您有{0}条离线交易未上传！", transChgRecordList.Count), 10000);
                    smtf.ShowDialog();
                    smtf.Dispose();
                }
                else
                {
                    SmallTimerMessage_Form smtf = new SmallTimerMessage_Form("当前您没有未上传的交易！", 10000);
                    smtf.ShowDialog();
                    smtf.Dispose();
                }
            }
            catch
            {
            }
        }

        //组合支付
        private void BT_CombinationPay_Click(object sender, EventArgs e)
        {
            // Checks rows in order and stops at the first blocking one, selecting it; row i of
            // List_MainTransShow is matched to grid row i, so both must keep the same order.
            if (this.listprint.RowCount == 0)
            {
                this.richtextmsg.Text = "提示：没有需要结算的商品！";
                return;
            }
            for (int i = 0; i < GlobalVar.Instance.List_MainTransShow.Count; i++)
            {
                if (GlobalVar.Instance.List_MainTransShow[i].ComPrice == 0.00 && GlobalVar.Instance.List_MainTransShow[i].ComCode != "000000000000000000")
                {
                    this.listprint.CurrentCell = this.listprint.Rows[i].Cells[1];
                    this.listprint.CurrentRow.Selected = true;
                    GlobalVar.Instance.mainSwiIntMode = false;
                    MessageForm.SmallMessage_Form smf = new MessageForm.SmallMessage_Form(string.Format("在第{0}行的商品价格为0，请重新输入！", i + 1));
                    smf.ShowDialog();
                    smf.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    return;
                }
                /*限制烟草每次交易 数量最大为49条*/
                else if (!string.IsNullOrEmpty((GlobalVar.Instance.List_MainTransShow[i].shortCode)) && 
                    ClientBusinessBLL.CommodityManager.getComprehensiveBuyNumber(GlobalVar.Instance.List_MainTransShow[i].ComCode, GlobalVar.Instance.List_MainTransShow[i].ComNumber)>= 50)
                {
                    this.listprint.CurrentCell = this.listprint.Rows[i].Cells[1];
                    this.listprint.CurrentRow.Selected = true;
                    GlobalVar.Instance.mainSwiIntMode = false;
                    MessageForm.SmallMessage_Form smf = new MessageForm.SmallMessage_Form(string.Format("在第{0}行的烟草商品销售数量大于等于50，请重新输入！", i + 1));
                    smf.ShowDialog();
                    smf.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                    return;
                }

                else if (GlobalVar.Instance.List_MainTransShow[i].ComCode != "000000000000000000" && GlobalVar.Instance.List_MainTransShow[i].ComPrice <= GlobalVar.Instance.List_MainTransShow[i].ComCost)
                {
                    MessageForm.SmallTimerMessage_Form smtm = new MessageForm.SmallTimerMessage_Form(string.Format("注意：商品[{0}]成本大于或等于售价！", string.IsNullOrEmpty(GlobalVar.Instance.List_MainTransShow[i].ComName) ? "未命名" : GlobalVar.Instance.List_MainTransShow[i].ComName), 5000);
                    GlobalVar.Instance.mainSwiIntMode = false;
                    smtm.ShowDialog();
                    smtm.Dispose();
                    GlobalVar.Instance.mainSwiIntMode = true;
                }
            }
            // The total is rounded to cents before the checks, and a total of zero or less returns
            // with no message.
            GlobalVar.Instance.totalprice = Math.Round(GlobalVar.Instance.totalprice, 2);
            if (GlobalVar.Instance.totalprice <= 0)
            {
                return;
            }
            else if (GlobalVar.Instance.totalprice * 100 > GlobalVar.Instance.sintranslimit)
            {
                GlobalVar.Instance.mainSwiIntMode = false;
                MessageForm.SmallMessage_Form smf = new MessageForm.SmallMessage_Form(string.Format("此交易的总金额超过了单笔交易的限额：{0}元！", Convert.ToDouble((Convert.ToDouble(GlobalVar.Instance.sintranslimit) / 100).ToString("f2"))));
                smf.ShowDialog();
                smf.Dispose();
                GlobalVar.Instance.mainSwiIntMode = true;
                return;
            }
            //聚合交易
            GlobalVar.Instance.mainSwiIntMode = false;
            CombinationPayChoice_Form combinationfrm = new CombinationPayChoice_Form(this);
            combinationfrm.ShowDialog();
            combinationfrm.Dispose();
            GlobalVar.Instance.mainSwiIntMode = true;
            return;
     
        }

        #region 副屏显示

        public void showscreendisplay()
        {
            // subScreen "0" means the second display is on; any other value shows nothing.
            if ("0".Equals(GlobalVar.Instance.subScreen)) //开启
            {
                DisplayScreens.showscreendisplayminiframe();
            }
        }

        #endregion

        #region 组件清理
        // 清理所有正在使用的资源。
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, and it is disposed only on an
            // explicit Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
