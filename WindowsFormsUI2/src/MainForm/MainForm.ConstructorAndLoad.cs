/*
 * Runs the checkout main window: the constructor loads shop, parameter, hotkey and menu settings
 * into the shared GlobalVar singleton before the form is shown, and MainForm_Load then lays out
 * and styles the form. GlobalVar.Instance.List_MainTransShow holds the scanned lines. Every change
 * to it (deleting a line, switching a line to a related pack size) goes through dataGridView1Show
 * and then GetLB_TotalPrice, so the cashier grid, the customer screen and the total are redrawn
 * from that one list. Calls from background threads for price messages and upload notices are
 * marshalled onto the UI thread with Invoke before any control is touched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D; 
using System.Linq;
using System.Windows.Forms;
 
using System.Speech.Synthesis; 
using ThoughtWorks.QRCode.Codec; 

using ClientBusinessBLL;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.UIShow;
using ClassLibrary.Utilities;
using ClassLibrary;
using FFormStyle;
using WindowsFormsUI2.common;
using WindowsFormsUI2.SubScreen;
using WindowsFormsUI2.KeyboardInput;

namespace WindowsFormsUI2.MainForm
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// String flag that the constructor sets to "0".
        /// </summary>
        private string IsExit;
        public string keypressTrue;
        private bool formIsActive;
        /// <summary>
        /// Combo box created in code rather than by the designer; choosing an entry switches the
        /// current line to the commodity whose code is the selected value, and every grid redraw
        /// hides it again.
        /// </summary>
        private ComboBox CB_RelatedComTemp;
        private List<TransDetail> listNewTransShow;
        /// <summary>
        /// Built in the constructor and initialized against this form in MainForm_Load, and again
        /// on every Resize, so it always works from the current control sizes.
        /// </summary>
        private WindowsFormsUI2.common.AutoSizeFormClass asc;//自动适应变量
        /// <summary>
        /// Starts as "0" and paycode starts as "amount"; apppaymentcode starts empty.
        /// </summary>
        public string transpaymethod; //消费类型
        public string paycode;
        public string apppaymentcode;


        public MainForm(WindowsFormsUI2.LoginForm.SysUserLogin_Form form, string cashclientname)
        {
            IsExit = "0";
            keypressTrue = "0";
            formIsActive = true;
            CB_RelatedComTemp = new ComboBox();
            listNewTransShow = new List<TransDetail>();
            asc = new WindowsFormsUI2.common.AutoSizeFormClass();    // 自动适应变量
            transpaymethod = "0";
            paycode = "amount";
            apppaymentcode = "";

            // Keeps the window invisible while controls are built and laid out; MainForm_Load sets
            // opacity back to 1 only after all styling is done.
            this.Opacity = 0;
            set_load();
            InitializeComponent();
            // This must come after InitializeComponent, because Controls is empty until the
            // designer code has run and Controls[0] would otherwise throw.
            autoAdaptSize = new AutoAdaptWindowsSize(this);
            autoAdaptSize.InitControlsInfo(Controls[0]);
            // The cash client name passed in by the login form is shown after a fixed prefix.
            LB_CashClientName.Text = "收银台：" + cashclientname;

            // The target code starts as an empty string.
            capComCode = "";//目标编码

            this.form1 = form;
            //读取本地门店信息
            ClientBLLBaseOp bllBaseOp = new ClientBLLBaseOp();
            // The new instance is replaced at once by the lookup result; when no local shop record
            // is found the shop label stays empty.
            SysShop_Info sysShopinfo = new SysShop_Info();
            sysShopinfo = bllBaseOp.GetLocalShopInfo();
            LB_ShopName.Text = "";
            if (sysShopinfo != null)
            {
                LB_ShopName.Text = sysShopinfo.ShopName;
            }

            //查询本地离线交易记录上传限制数量
            SysGlobalParameter sysGlobalPar = new SysGlobalParameter();
            // Global parameter "3" for the current account sets how many offline transaction
            // records may be uploaded. Convert.ToInt32 throws if its value is not numeric, and a
            // missing row leaves the previous limit in place.
            sysGlobalPar.ParID = "3";
            sysGlobalPar.AccountID = GlobalVar.Instance.accountid;
            sysGlobalPar = bllBaseOp.GetSysGlobalParameterByID(sysGlobalPar);
            if (sysGlobalPar != null)
            {
                GlobalVar.Instance.sintranslimit = Convert.ToInt32(sysGlobalPar.ParValue);
            }

            //初始化全局快捷键与清除重新建立2017
            List<HotKeyTable> listHotKeyTable = bllBaseOp.GetHotKeyTableByKeyType("1");
            // Global hotkeys are registered from the key type "1" rows in order. The on-screen
            // hotkey prompt is refreshed only when at least one row was found.
            if (listHotKeyTable != null && listHotKeyTable.Count > 0)
            {
                for (int i = 0; i < listHotKeyTable.Count; i++)
                {
                    GlobalVar.Instance.hotkeymanager.AddHotKey(listHotKeyTable[i].KeyName, listHotKeyTable[i].KeyValue, listHotKeyTable[i].KeyDesc);
                }
                this.SetHotKeyPrompt();
            }

            //是否显示商品成本
            SysLocalParameter sysLocalPar = new SysLocalParameter();
            // Local parameter "5" supplies the ifdisplaycost flag, which dataGridView1Show
            // compares against "1". A missing row leaves the global value as it was.
            sysLocalPar.ParID = "5";
            sysLocalPar = bllBaseOp.GetSysLocalParameterByID(sysLocalPar);
            if (sysLocalPar != null)
            {
                GlobalVar.Instance.ifdisplaycost = sysLocalPar.ParValue;
            }

            bllBaseOp = null;
            //加载一级菜单
            GlobalVar.Instance.List_FrontMenu_Info = AuthControlManager.GetFrontMenu_InfoByUserLoginName(GlobalVar.Instance.accountid, GlobalVar.Instance.userloginname);

            // A keyboard hook routes key-down events to hook_KeyDown; it is created here so it
            // exists before the form is shown.
            this.k_hook = new KeyboardHook();//触发
            this.k_hook.KeyDownEvent += new KeyEventHandler(hook_KeyDown);//添加事件//事件类型

            AuthControlManager.getLocalClientMainMenus(GlobalVar.Instance.accountid, out GlobalVar.Instance.listClientMainMenu);
            // MainForm_Load reads entries 0 to 4 of this list for the five left-hand menu labels.
            // A null list, or one with fewer than five entries, is replaced by the default menus
            // so that those lookups do not go out of range.
            if (GlobalVar.Instance.listClientMainMenu == null || GlobalVar.Instance.listClientMainMenu.Count < 5)
            {
                AuthControlManager.setDefaultMainMenus();
            }
        }


        //重载价格信息delegate
        public void reSetPriceComparison(List<ClientMessageGroup> listClientMessageGroup)
        {
            // The grid is hidden and unbound first, so an empty or null message list leaves the
            // message panel hidden instead of showing old rows.
            this.dataGridView3.Visible = false;
            this.dataGridView3.Columns[0].Visible = false;
            this.dataGridView3.DataSource = null;
            List<MainAfterTransMessageShow> list = new List<MainAfterTransMessageShow>();
            if (listClientMessageGroup != null && listClientMessageGroup.Count > 0)
            {
                for (int i = 0; i < listClientMessageGroup.Count; i++)
                {
                    MainAfterTransMessageShow mainAfterTransMessageShow = new MainAfterTransMessageShow();
                    // Each group becomes one message line by joining its name, content and
                    // comparison texts with no separator.
                    mainAfterTransMessageShow.message = listClientMessageGroup[i].clientMessageGroupName.content + listClientMessageGroup[i].clientMessageGroupContent.content + listClientMessageGroup[i].clientMessageGroupCompare.content;
                    list.Add(mainAfterTransMessageShow);
                }
            }
            if (list.Count > 0)
            {
                this.dataGridView3.Visible = true;
                this.dataGridView3.DataSource = list;
                this.dataGridView3.Columns["message"].HeaderText = "消息";
                this.dataGridView3.Columns[0].Visible = true;
                this.dataGridView3.Columns[0].Width = 15;
                // The message column takes the width left after the 15-pixel first column and a
                // 20-pixel margin; a 400-pixel grid gives 400 - 15 - 20 = 365.
                this.dataGridView3.Columns["message"].Width = this.dataGridView3.Width - this.dataGridView3.Columns[0].Width - 20;
            }
        }

        public void reSetPriceComparisonDisplay(List<ClientMessageGroup> listClientMessageGroup)
        {
            // When called from a worker thread, the call is re-posted through a synchronous Invoke
            // to this same method. The re-entry then runs on the UI thread, takes the else branch
            // and updates the grid there.
            if (this.InvokeRequired)
            {
                ReSetPriceComparisonInfo reSetPriceComparison = new ReSetPriceComparisonInfo(reSetPriceComparisonDisplay);
                this.Invoke(reSetPriceComparison, new object[] { listClientMessageGroup });
            }
            else
            {
                reSetPriceComparison(listClientMessageGroup);
            }
        }

        public void UploadTransDelegateForInvoke(List<TransChgRecord> List_TransChgRecord)
        {
            if (this.InvokeRequired)
            {
                // Same marshalling pattern as the price messages: the worker thread blocks until
                // the UI thread has run this method.
                UploadTransDelegate uploadTransDelegate = new UploadTransDelegate(UploadTransDelegateForInvoke);
                this.Invoke(uploadTransDelegate, new object[] { List_TransChgRecord });
            }
            else
            {
                // A null or empty upload list leaves the message box unchanged; otherwise it
                // reports how many offline records were uploaded automatically.
                if (List_TransChgRecord != null && List_TransChgRecord.Count > 0)
                {
                    richtextmsg.Text = string.Format("自动上传{0}条离线交易记录！", List_TransChgRecord.Count);
                }
            }
        }

        //显示交易信息
        private void dataGridView1Show(int selectedRowIndex = -1)
        {
            // Unbinding before rebinding makes the grid reload from the same list instance, which
            // was changed in place and would otherwise not be redrawn. Selecting -1 means the last
            // line. A fresh binding context drops the old list position, which Mono would carry
            // over past the end of a shortened list.
            listprint.Visible = false;
            this.CB_RelatedComTemp.Visible = false;
            listprint.DataSource = null;
            listprint.BindingContext = new BindingContext();
            //副屏同步显示交易信息
            if (CommonParameters.Instance.subScreenMainForm == null)
            {
                // The customer screen form is created lazily on the first redraw, and it is
                // redrawn with the same selected index before the cashier grid.
                CommonParameters.Instance.subScreenMainForm = new SubScreenMain_Form();
            }
            CommonParameters.Instance.subScreenMainForm.dataGridView1Show(selectedRowIndex);
            // With no lines left, the grid stays hidden and the else branch below hides the
            // customer screen too.
            if (GlobalVar.Instance.List_MainTransShow.Count > 0)
            {
                listprint.Visible = true;
                listprint.DataSource = GlobalVar.Instance.List_MainTransShow;
                listprint.Columns["ComCode"].HeaderText = "商品编码";
                listprint.Columns["ComName"].HeaderText = "商品名称";
                listprint.Columns["ComUnit"].HeaderText = "单位";
                listprint.Columns["ComSize"].HeaderText = "规格";
                listprint.Columns["PinYinCode"].HeaderText = "拼音码";
                listprint.Columns["ComPrice"].HeaderText = "价格";
                listprint.Columns["strComPrice"].HeaderText = "价格";
                listprint.Columns["ComNumber"].HeaderText = "数量";
                listprint.Columns["strComNumber"].HeaderText = "数量";
                listprint.Columns["SubTotal"].HeaderText = "小计";   //此项暂时不显示
                listprint.Columns["strSubTotal"].HeaderText = "小计";   //此项暂时不显示
                listprint.Columns["ComCost"].HeaderText = "成本";
                listprint.Columns["strComCost"].HeaderText = "成本";
                listprint.Columns["SubCostTotal"].HeaderText = "成本小计";
                listprint.Columns["FavPrice"].HeaderText = "微信支付";
                listprint.Columns["StockNumber"].HeaderText = "库存";
                listprint.Columns["strStockNumber"].HeaderText = "库存";
                listprint.Columns["comprehensiveStockNumber"].HeaderText = "库存";
                listprint.Columns["strComprehensiveStockNumber"].HeaderText = "库存";//库存字符串
                listprint.Columns["shortCode"].HeaderText = "短码";
                // Only the string-formatted price, quantity and combined stock columns are shown;
                // the numeric twins stay bound but hidden.
                listprint.Columns["ComCost"].Visible = false;
                listprint.Columns["ComSize"].Visible = false;
                listprint.Columns["PinYinCode"].Visible = false;
                listprint.Columns["SubCostTotal"].Visible = false;
                listprint.Columns["FavPrice"].Visible = false;
                listprint.Columns["PinYinCode"].Visible = false;
                listprint.Columns["ComNumber"].Visible = false;
                listprint.Columns["ComCost"].Visible = false;
                listprint.Columns["ComPrice"].Visible = false;
                listprint.Columns["SubTotal"].Visible = false;
                listprint.Columns["strSubTotal"].Visible = false;
                listprint.Columns["StockNumber"].Visible = false;
                listprint.Columns["strComCost"].Visible = false;
                listprint.Columns["comprehensiveStockNumber"].Visible = false;//库存
                listprint.Columns["strStockNumber"].Visible = false;//库存
                listprint.Columns["Delete"].Visible = true;
                if (GlobalVar.Instance.ifdisplaycost == "1")
                {
                    listprint.Columns["strComCost"].Visible = true;
                }

                // The display order is set apart from the bound property order, so the column
                // indexes used elsewhere (cells 1, 9 and 11) follow the bound type and not the
                // on-screen order.
                listprint.Columns["shortCode"].DisplayIndex = 0;
                listprint.Columns["ComCode"].DisplayIndex = 1;
                listprint.Columns["ComName"].DisplayIndex = 2;
                listprint.Columns["ComUnit"].DisplayIndex = 3;
                listprint.Columns["strComPrice"].DisplayIndex = 4;
                listprint.Columns["strComNumber"].DisplayIndex = 5;
                listprint.Columns["strComprehensiveStockNumber"].DisplayIndex = 6;
                listprint.Columns["shortCode"].Width = 50;
                listprint.Columns["ComCode"].Width = 100;
                listprint.Columns["ComUnit"].Width = 50;
                listprint.Columns["strComPrice"].Width = 70;
                listprint.Columns["strComNumber"].Width = 70;
                listprint.Columns["strComprehensiveStockNumber"].Width = 80;//库存
                listprint.Columns["Delete"].Width = 60;//删除
                // The name column gets whatever width the fixed columns leave; a 900-pixel grid
                // gives 900 - 50 - 100 - 50 - 70 - 70 - 80 - 60 = 420.
                listprint.Columns["ComName"].Width = listprint.Width - listprint.Columns["shortCode"].Width - listprint.Columns["ComCode"].Width - listprint.Columns["ComUnit"].Width - listprint.Columns["strComPrice"].Width - listprint.Columns["strComNumber"].Width - listprint.Columns["strComprehensiveStockNumber"].Width - listprint.Columns["Delete"].Width;
                // The grid is made editable and then every column except those at index 9 and 11
                // is locked again, so only those two bound columns accept input.
                listprint.ReadOnly = false;
                foreach (DataGridViewColumn item in listprint.Columns)
                {
                    item.ReadOnly = item.Index != 9 && item.Index != 11; // Mono 绑定 List 时生成的列默认只读，可编辑列也要设
                }
                // A passed index must be a valid row of the list, because Rows[selectedRowIndex]
                // throws otherwise; -1 moves the cursor to the newest line.
                if (selectedRowIndex == -1)
                {
                    listprint.CurrentCell = listprint.Rows[GlobalVar.Instance.List_MainTransShow.Count - 1].Cells[1];
                }
                else
                {
                    listprint.CurrentCell = listprint.Rows[selectedRowIndex].Cells[1];
                    listprint.CurrentRow.Selected = true;
                }
                //副屏展示控件
                if ("0".Equals(GlobalVar.Instance.subScreen)
                      && Screen.AllScreens.Count() >= 2)
                {
                    //展示
                    CommonParameters.Instance.subScreenMainForm.Show();
                }
                // SetF receives this form's handle only when GetF returns a different one.
                if (this.Handle != GetF())  //操作POS时避免显示副屏内容
                {
                    SetF(this.Handle);
                }
            }
            else
            {
                CommonParameters.Instance.subScreenMainForm?.Hide();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer interval is set to 1000 ms in MainForm_Load, so the clock is updated once
            // a second.
            LB_NowTime.Text = "时间：" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }

        #region 菜单事件  
        //删除行
        private void BT_DeleteRow_Click(object sender, EventArgs e)
        {
            // With no current row (for example after the last line was deleted), the form is reset
            // instead of deleting anything.
            if (listprint.CurrentRow == null)//商品被清空
            {
                this.richtextmsg.Text = "提示：商品已经清空！";
                this.MainTrans_FormReSet();
                return;
            }
            int i = 0;
            // Lines are matched by the code in cell 1 and by the selected row's index, so when the
            // same code appears on several lines the selected one is removed.
            for (i = 0; i < GlobalVar.Instance.List_MainTransShow.Count; i++)
            {
                if (i == listprint.CurrentRow.Index && listprint.CurrentRow.Cells[1].Value.ToString() == GlobalVar.Instance.List_MainTransShow[i].ComCode)
                {
                    this.richtextmsg.Text = "提示：商品" + listprint.CurrentRow.Cells["ComCode"].Value.ToString() + " " + listprint.CurrentRow.Cells["ComName"].Value.ToString() + "--已删除！";
                    GlobalVar.Instance.List_MainTransShow.RemoveAt(i);
                    break;
                }
            }
            // Redrawing without an index puts the cursor on the last remaining line; the total is
            // recomputed after the list has changed.
            dataGridView1Show();
            GetLB_TotalPrice();
        }

        #region //切换到关联商品事件
        private void switchToRelatedCommodityByComCode(string comCode) {
            //依据编码，查询关联商品
            ClassLibrary.TableStructure.Shop_ComInfo relatedComInfo = CommodityManager.getComInfoByComCode(comCode);
            if (relatedComInfo != null)
            {
                //切换商品时，保留原商品的数量
                ClassLibrary.UIShow.MainTransShow temp = GlobalVar.Instance.List_MainTransShow[listprint.CurrentRow.Index];
                if (temp != null)
                {
                    //通过关联商品实例化界面对象
                    ClassLibrary.UIShow.MainTransShow newMainTransShow = new ClassLibrary.UIShow.MainTransShow();
                    newMainTransShow.ComCode = relatedComInfo.ComCode;
                    newMainTransShow.ComName = relatedComInfo.ComName;
                    newMainTransShow.ComUnit = relatedComInfo.ComUnit;
                    newMainTransShow.ComSize = relatedComInfo.ComSize;//规格型号
                    newMainTransShow.PinYinCode = relatedComInfo.PinYinCode;
                    newMainTransShow.ComPrice = relatedComInfo.ComPrice;
                    newMainTransShow.strComPrice = relatedComInfo.ComPrice.ToString("f2");
                    // The quantity is kept from the old line while price, cost and stock come from
                    // the related commodity.
                    newMainTransShow.ComNumber = temp.ComNumber;
                    newMainTransShow.strComNumber = temp.strComNumber;
                    // The subtotal is rounded through a two-decimal string and parsed back. Price
                    // 12.5 and quantity 3 give "37.50" and 37.5; the cost subtotal below is
                    // rounded the same way.
                    newMainTransShow.strSubTotal = (newMainTransShow.ComPrice * newMainTransShow.ComNumber).ToString("f2");
                    newMainTransShow.SubTotal = Convert.ToDouble(newMainTransShow.strSubTotal);
                    newMainTransShow.ComCost = relatedComInfo.ComCost;
                    newMainTransShow.strComCost = relatedComInfo.ComCost.ToString("f2");
                    newMainTransShow.FavPrice = relatedComInfo.ComPrice;
                    newMainTransShow.SubCostTotal = Convert.ToDouble((newMainTransShow.ComCost * newMainTransShow.ComNumber).ToString("f2"));
                    newMainTransShow.StockNumber = relatedComInfo.ComNumber;
                    newMainTransShow.strStockNumber = newMainTransShow.StockNumber.ToString();
                    newMainTransShow.shortCode = relatedComInfo.shortCode;
                    // Combined stock is asked for in "maximum" mode, and its unit text is appended
                    // to the number for display, such as 24 followed by the unit.
                    ComprehensiveStockNumberInfo comprehensiveStockNumberInfo = CommodityManager.getComprehensiveStockNumber(relatedComInfo,"maximum");
                    newMainTransShow.comprehensiveStockNumber = comprehensiveStockNumberInfo.comprehensiveStockNumber;
                    newMainTransShow.strComprehensiveStockNumber = newMainTransShow.comprehensiveStockNumber + comprehensiveStockNumberInfo.comprehensiveStockNumberUnit;
                    // The line is replaced in place at the same index, and the redraw reselects
                    // that index so the cursor stays on the switched line.
                    GlobalVar.Instance.List_MainTransShow[listprint.CurrentRow.Index] = newMainTransShow;
                    this.CB_RelatedComTemp.Visible = false;
                    dataGridView1Show(listprint.CurrentRow.Index);
                    GetLB_TotalPrice();
                    //控制文本框
                    this.TB_FindCom.Text = "";
                    richtextmsg.Text = "提示：切换关联商品成功！";
                    return;
                }
            }
            // Reached when no commodity was found for the code, and also when the current list
            // entry is null.
            richtextmsg.Text = "提示：没有该单位关联商品！";
        }
        private void switchToRelatedCommodity(string type)
        {
            // Switching needs a non-empty list and a current row, and the row's code must not be
            // the all-zero code; otherwise control falls through to the not-found message.
            if (GlobalVar.Instance.List_MainTransShow.Count > 0 && listprint.CurrentRow != null && listprint.CurrentRow.Cells["ComCode"].Value.ToString() != "000000000000000000")
            {
                //依据编码，查询关联商品
                ClassLibrary.TableStructure.Shop_ComInfo relatedComInfo = CommodityManager.getLocalRelatedComInfoByComCode(listprint.CurrentRow.Cells["ComCode"].Value.ToString(), type);
                if (relatedComInfo != null)
                {
                    //切换商品时，保留原商品的数量
                    ClassLibrary.UIShow.MainTransShow temp = GlobalVar.Instance.List_MainTransShow[listprint.CurrentRow.Index];
                    if (temp != null)
                    {
                        //通过关联商品实例化界面对象
                        ClassLibrary.UIShow.MainTransShow newMainTransShow = new ClassLibrary.UIShow.MainTransShow();
                        newMainTransShow.ComCode = relatedComInfo.ComCode;
                        newMainTransShow.ComName = relatedComInfo.ComName;
                        newMainTransShow.ComUnit = relatedComInfo.ComUnit;
                        newMainTransShow.ComSize = relatedComInfo.ComSize;//规格型号
                        newMainTransShow.PinYinCode = relatedComInfo.PinYinCode;
                        newMainTransShow.ComPrice = relatedComInfo.ComPrice;
                        newMainTransShow.strComPrice = relatedComInfo.ComPrice.ToString("f2");
                        // As in switchToRelatedCommodityByComCode, quantity carries over and the
                        // subtotals are rounded through two-decimal strings.
                        newMainTransShow.ComNumber = temp.ComNumber;
                        newMainTransShow.strComNumber = temp.strComNumber;
                        newMainTransShow.strSubTotal = (newMainTransShow.ComPrice * newMainTransShow.ComNumber).ToString("f2");
                        newMainTransShow.SubTotal = Convert.ToDouble(newMainTransShow.strSubTotal);
                        newMainTransShow.ComCost = relatedComInfo.ComCost;
                        newMainTransShow.strComCost = relatedComInfo.ComCost.ToString("f2");
                        newMainTransShow.FavPrice = relatedComInfo.ComPrice;
                        newMainTransShow.SubCostTotal = Convert.ToDouble((newMainTransShow.ComCost * newMainTransShow.ComNumber).ToString("f2"));
                        newMainTransShow.StockNumber = relatedComInfo.ComNumber;
                        newMainTransShow.strStockNumber = newMainTransShow.StockNumber.ToString();
                        newMainTransShow.shortCode = relatedComInfo.shortCode;
                        ComprehensiveStockNumberInfo comprehensiveStockNumberInfo = CommodityManager.getComprehensiveStockNumber(relatedComInfo,"maximum");
                        newMainTransShow.comprehensiveStockNumber = comprehensiveStockNumberInfo.comprehensiveStockNumber;
                        newMainTransShow.strComprehensiveStockNumber = newMainTransShow.comprehensiveStockNumber + comprehensiveStockNumberInfo.comprehensiveStockNumberUnit;
                        GlobalVar.Instance.List_MainTransShow[listprint.CurrentRow.Index] = newMainTransShow;
                        dataGridView1Show(listprint.CurrentRow.Index);
                        GetLB_TotalPrice();
                        //控制文本框
                        this.TB_FindCom.Text = "";
                        richtextmsg.Text = "提示：切换关联商品成功！";
                        return;
                    }
                }
            }
            // A type other than "big" or "small" leaves the message box unchanged when no switch
            // happened.
            if (type == "big")
            {
                richtextmsg.Text = "提示：没有小件关联商品！";
            }
            else if (type == "small")
            {
                richtextmsg.Text = "提示：没有大件关联商品！";
            }
        }
        private void CB_RelatedComTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception from the switch is swallowed, including the one thrown when
            // SelectedValue is null during binding.
            try
            {
                switchToRelatedCommodityByComCode(this.CB_RelatedComTemp.SelectedValue.ToString());
            }
            catch
            {
            }
        }
        #endregion
        #endregion 菜单事件结束
        #region 自动缩放

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The fixed 1280 x 768 size is set before asc records control sizes, and styledesign
            // then positions the panels for that size.
            setminsize();
            asc.Initialize(this);
            styledesign();
            // The version label joins the four version parts with dots after the product prefix.
            this.LB_VersionInfo.Text = "“ixlalix”零售终端v" + GlobalVar.Instance.currentClientSoftwareVersion.majorNumber.ToString() + "." + GlobalVar.Instance.currentClientSoftwareVersion.secondaryNumber.ToString() + "." + GlobalVar.Instance.currentClientSoftwareVersion.internalNumber.ToString() + "." + GlobalVar.Instance.currentClientSoftwareVersion.reviseNumber.ToString();
            // These five lookups depend on the constructor having ensured at least five main menu
            // entries.
            this.LB_LeftMenu1.Text = GlobalVar.Instance.listClientMainMenu[0].menuName;
            this.LB_LeftMenu2.Text = GlobalVar.Instance.listClientMainMenu[1].menuName;
            this.LB_LeftMenu3.Text = GlobalVar.Instance.listClientMainMenu[2].menuName;
            this.LB_LeftMenu4.Text = GlobalVar.Instance.listClientMainMenu[3].menuName;
            this.LB_LeftMenu5.Text = GlobalVar.Instance.listClientMainMenu[4].menuName;
            this.LB_TakeOrderList.Text = "取 单 [F12]";
            this.label10.Text = "";
            this.LB_UserLoginName.Text = "操作员：" + GlobalVar.Instance.userloginname;
            this.timer1.Enabled = true;
            this.timer1.Start();
            // One-second ticks drive the clock label through timer1_Tick.
            this.timer1.Interval = 1000;
            this.LB_GoodsCount.Text = "共计：0.00  件商品";

            //添加预设文本
            this.richtextmsg.Text = "信息提示：欢迎使用零售收银终端，请查看快捷键和使用说明!";
            this.BT_Collection.Text = "                ￥0.00 元  \n";

            // The three grids are styled here, after layout, so their widths come from the panels
            // that styledesign has just sized.
            listprintstyle(); //交易信息列表样式
            listprintstyleForShowTrans(); //今日订单样式          
            listprintstylenewmsg(); //通知中心样式

            // The form becomes visible only now, after every layout and style step above.
            this.Opacity = 1;

            // Focus goes to the search box so that a scanner or keyboard input lands there
            // straight away.
            this.TB_FindCom.Focus();

            showscreendisplay();//显示副屏
        }


        //调整自动设置
        private void setminsize()
        {
            // The screen's working area is recorded in dlwinth and dlheight, while the form itself
            // is set to a fixed 1280 x 768.
            System.Drawing.Rectangle r1 = Screen.GetWorkingArea(this);
            this.Width = 1280;
            dlwinth = r1.Width;
            this.Height = 768;
            dlheight = r1.Height;
        }
        //界面样式调整
        private void styledesign()
        {
            //外框架
            tableLayoutPanel1.Width = 162;
            // The left menu column is fixed at 162 pixels and the top button bar at 72 pixels
            // high; the other panels are placed relative to these two.
            tableLayoutPanel1.Height = this.Height;
            tableLayoutPanel1.Top = 0;
            tableLayoutPanel1.Left = 0;

            //按钮栏
            tableLayoutPanel2.Width = this.Width - tableLayoutPanel1.Width;
            tableLayoutPanel2.Height = 72;
            tableLayoutPanel2.Left = tableLayoutPanel1.Right;
            tableLayoutPanel2.Top = 0;
            //界面按钮
            tableLayoutPanel2.ColumnStyles[5].Width = 300;//右边区域宽度更改

            //交易信息列表区域
            //左边交易信息框架（9份宽度）
            tableLayoutPanel3.Width = (this.Width - tableLayoutPanel1.Width - 6) / 13 * 9;
            tableLayoutPanel3.Height = this.Height - tableLayoutPanel2.Height;
            tableLayoutPanel3.Top = tableLayoutPanel2.Bottom + 1;
            tableLayoutPanel3.Left = tableLayoutPanel1.Right + 6;            

            //查找商品框架
            tableLayoutPanel6.Width = tableLayoutPanel3.Width;
            tableLayoutPanel6.Height = 100;
            TB_FindCom.Left = tableLayoutPanel6.Left + 1;
            TB_FindCom.Top = tableLayoutPanel6.Top + tableLayoutPanel6.Height / 2 + TB_FindCom.Height / 2;

            //右边框架（4份宽度）
            this.tableLayoutPanel4.Width = this.Width - tableLayoutPanel1.Width - tableLayoutPanel3.Width- 30;
            this.tableLayoutPanel4.Left = tableLayoutPanel3.Right + 6;
            this.tableLayoutPanel4.Top = tableLayoutPanel2.Bottom ;
            this.tableLayoutPanel4.Height = tableLayoutPanel3.Height;

            this.panel1.Top = tableLayoutPanel4.Top;

             //交易信息提示框架
            tableLayoutPanel5.Width = tableLayoutPanel3.Width;
            tableLayoutPanel5.Left = tableLayoutPanel3.Left;
            tableLayoutPanel5.Top = tableLayoutPanel3.Top;
            tableLayoutPanel5.Height = 100;

            //交易信息列表区域
            listprint.Width = tableLayoutPanel3.Width;
            // The transaction grid takes its height from the empty-list placeholder panel, and the
            // two right-hand grids do the same with their own placeholders.
            listprint.Height = this.panel_noGoods.Height;
            listprint.Left = tableLayoutPanel3.Left;

            //今日订单左边框
            this.dataGridViewShowTrans.Height = panel_noOrder.Height;
            this.dataGridViewShowTrans.Width = this.tableLayoutPanel4.Width;
            this.dataGridViewShowTrans.Left = this.tableLayoutPanel4.Left;
            //消息提醒左边框
            this.dataGridView3.Width = this.tableLayoutPanel4.Width;
            this.dataGridView3.Left = this.tableLayoutPanel4.Left;
            this.dataGridView3.Height = this.panel_noMessage.Height;
            //标签移动设置
            label17.Location = new Point(panel1.Width / 2 - label17.Width / 2, panel1.Height / 2 - label17.Height / 2);
            label18.Location = new Point(panel2.Width / 2 - label18.Width / 2, panel2.Height / 2 - label18.Height / 2);

            //设置折叠菜单放大按钮的位置
            pictureBox9.Left = tableLayoutPanel1.Width - pictureBox9.Width / 2;
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Resize reruns the layout and also re-initializes asc with the new sizes, while
            // SizeChanged below only reruns the layout.
            styledesign();
            asc.Initialize(this);
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            styledesign();
        }

        private void label14_Click(object sender, EventArgs e)
        {
            // Clears the product search box and puts focus back in it.
            this.TB_FindCom.Text = "";
            this.TB_FindCom.Focus();
        }

        //交易显示区样式界面样式调整
        private void listprintstyle()
        {
            listprint.RowHeadersVisible = false; //将行标题隐藏
            listprint.EnableHeadersVisualStyles = false;
            // The header height mode is set several times below; the last setting,
            // DisableResizing, is the one that takes effect.
            listprint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            listprint.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            listprint.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            listprint.BackgroundColor = System.Drawing.ColorTranslator.FromHtml("#D6E8EC");

             //单双行色彩设置
            listprint.GridColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            listprint.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
            listprint.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#F7F7F7");

            //字体样式设置
            listprint.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            listprint.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#6E7DF4");
            listprint.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
            listprint.RowsDefaultCellStyle.ForeColor =System.Drawing.ColorTranslator.FromHtml("#1E1E1E");
            listprint.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFCF5");
            listprint.BorderStyle = System.Windows.Forms.BorderStyle.None;

            listprint.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            listprint.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            listprint.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;

            // Fill mode lets the visible columns share the grid width.
            this.listprint.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.listprint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.listprint.ColumnHeadersHeight = 36;//表绿色行高度
            this.listprint.RowTemplate.Height = 50;//行高
            //标题标题居中
            this.listprint.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            listprint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            //各列标题居中
            for (int i = 0; i < listprint.ColumnCount; i++)
            {
                listprint.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            //单元格内容居中
            listprint.RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            listprint.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            listprint.AllowUserToAddRows = false;//不自动加载最后一行
            listprint.ScrollBars = ScrollBars.Vertical;
            listprint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;//禁止改变表头高度
            this.listprint.DefaultCellStyle.SelectionBackColor = System.Drawing.ColorTranslator.FromHtml("#0078D7");
            this.listprint.GridColor = System.Drawing.ColorTranslator.FromHtml("#C1DADD");
            this.listprint.BorderStyle = System.Windows.Forms.BorderStyle.None;

            listprint.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            listprint.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            listprint.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            //共同部分设置
            this.listprint.ReadOnly = true;
            this.listprint.AllowUserToAddRows = false;
            this.listprint.AllowUserToResizeColumns = true;
            this.listprint.AllowUserToResizeRows = false;

            // A row is selected only when the grid already has rows at styling time.
            if (listprint.RowCount > 0)
            {
                listprint.Rows[listprint.Rows.Count - 1].Selected = true;
            }

            //设置序号列不能拖动改动宽度
            listprint.Columns[0].Resizable = DataGridViewTriState.False;
        }

        #endregion
    }
}
