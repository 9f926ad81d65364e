/*
 * Back-office menu window that shows a four-by-four grid holding fourteen image tiles and opens
 * one modal window per tile click. Most click handlers first pass a fixed code string to
 * GlobalVar.Instance.IfHaveMenuAuth, and when it returns false they show a SmallMessage_Form and
 * stop. Several tiles then also need NetworkUtilities to report a connection before their window
 * opens. Every opened window is shown with ShowDialog and disposed as soon as it closes. The
 * system settings tile then reads an exit code from CommonParameters.Instance.main_fm and uses the
 * login form given to the constructor to act on it, while the mouse handlers swap tile images and
 * the size fields set at construction feed the minimum size check run after a resize or move.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsUI2.CommodityForm.CommodityBreak;
using WindowsFormsUI2.CommodityForm.CommodityCheck;
using WindowsFormsUI2.CommodityForm.CommodityAssembleSplit;
using WindowsFormsUI2.CommodityForm.LogisticsPurchase;
using WindowsFormsUI2.CommodityForm.LogisticsReturn;
using WindowsFormsUI2.CommodityForm.TobaccoLogistics;
using WindowsFormsUI2.LoginForm;
using WindowsFormsUI2.MemberForm;
using WindowsFormsUI2.MessageForm;
using WindowsFormsUI2.ProductForm;
using WindowsFormsUI2.SysForm;
using WindowsFormsUI2.TranscationForm;
using WindowsFormsUI2.common;
using ClassLibrary.Entities;
using ClientBusinessBLL.Utilities;
using WindowsFormsUI2.Properties;


namespace WindowsFormsUI2.MainForm
{
    /// <summary>
    /// 系统菜单界面
    /// </summary>
    public partial class menu : Form
    {
        #region 属性声明

        /// <summary>
        /// Login form handed in by the caller; only the system settings handler uses it, to pass on
        /// the exit code and to call UserLogin_Cancel. It is dereferenced there without a null
        /// check, so it must be non-null whenever that tile can be clicked.
        /// </summary>
        private SysUserLogin_Form form1;

        /// <summary>
        /// 窗体宽度
        /// </summary>
        public int dlwinth;

        /// <summary>
        /// 窗体高度
        /// </summary>
        public int dlheight;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fm"></param>
        public menu(SysUserLogin_Form fm)
        {
            // Builds the controls first, because the two layout helpers below read the form's size
            // and change the table panel it creates.
            InitializeComponent();

            // Runs before setminsize, so the padding comes from the designer width rather than the
            // 690 set next: with a width near 921 pixels, 921 / 50 gives about 18 pixels on every
            // side.
            designstyle();

            // Sets the starting size and records the working area that changesize later uses to
            // scale its minimum.
            setminsize();

            form1 = fm;
        }
        #endregion

        #region 窗体加载事件
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_Load(object sender, EventArgs e)
        {
            // Centres against the full primary screen bounds, not the working area, and replaces
            // the CenterScreen start position; with integer division a 1080-pixel screen and a
            // 660-pixel form give Top = 540 - 330 = 210.
            this.Top = (Screen.PrimaryScreen.Bounds.Height / 2) - (this.Height / 2);
            this.Left = (Screen.PrimaryScreen.Bounds.Width / 2) - (this.Width / 2);

            // 默认选中图片
            PB_ComInfoManager.Focus();

        }
        #endregion

        #region 设置窗体界面
        /// <summary>
        /// 设置窗体界面
        /// </summary>
        private void designstyle()
        {
            //设置有tableLayoutPanel的边距
            int padding = this.Width / 50;
            // Integer division means any form width under 50 gives zero padding.
            tableLayoutPanel1.Padding = new Padding(padding, padding, padding, padding);
        }
        #endregion

        #region 设置窗体大小
        /// <summary>
        /// 设置窗体大小
        /// </summary>
        private void setminsize()
        {
            //获取当前屏幕工作区域
            Rectangle r = Screen.GetWorkingArea(this);

            // Starting size is 690 by 660; 660 is also the floor that changesize enforces, so the
            // height already sits on that floor.
            this.Width = 690;
            // Working area of the screen the form is on, kept in public fields so changesize can
            // scale the minimum to the display.
            dlwinth = r.Width;
            this.Height = 660;
            // The working area leaves out reserved desktop areas such as the taskbar, so this is
            // smaller than the full screen height used in menu_Load.
            dlheight = r.Height;
        }
        #endregion

        #region 窗体大小改变后调用
        /// <summary>
        /// 窗体大小改变后调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_ResizeEnd(object sender, EventArgs e)
        {
            //调用窗体大小改变函数
            changesize();
        }
        #endregion

        #region 点击图片事件(按钮)
        #region 商品信息管理点击触发事件
        /// <summary>
        /// 商品信息管理点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_ComInfoManager_Click(object sender, EventArgs e)
        {
            //---判断是否有权限
            if (ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("1") == false)
            {
                // Denial path: the message box is modal and disposed before returning, so no
                // target window is created when IfHaveMenuAuth("1") is false.
                SmallMessage_Form msg = new SmallMessage_Form("您没有权限进行[商品管理]！");
                msg.ShowDialog();
                msg.Dispose();

                return;
            }
            //---判断结束

            GetProduct_Form form = new GetProduct_Form(ClassLibrary.Entities.GlobalVar.Instance.accountid, ClassLibrary.Entities.GlobalVar.Instance.userloginname, ClassLibrary.Entities.GlobalVar.Instance.shopid);
            // ShowDialog blocks this handler until the product window closes; a form shown modally
            // is not disposed when it closes, so it is disposed here explicitly.
            form.ShowDialog();
            form.Dispose();
        }
        #endregion

        #region 交易管理点击触发事件
        /// <summary>
        /// 交易管理点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_TransDetailManager_Click(object sender, EventArgs e)
        {
            //---判断是否有权限
            if (ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("2") == false)
            {
                SmallMessage_Form msg = new SmallMessage_Form("您没有权限进行[交易管理]！");
                msg.ShowDialog();
                msg.Dispose();

                return;
            }
            //---判断结束

            GetTransDetail_Form form = new GetTransDetail_Form(ClassLibrary.Entities.GlobalVar.Instance.accountid, ClassLibrary.Entities.GlobalVar.Instance.userloginname, ClassLibrary.Entities.GlobalVar.Instance.shopid, ClassLibrary.Entities.GlobalVar.Instance.cashclientid);
            // The transaction window also receives cashclientid, while the product window gets
            // only the account, login name and shop.
            form.ShowDialog();
            form.Dispose();
        }
        #endregion

        #region 卷烟库存管理点击触发事件
        /// <summary>
        /// 卷烟库存管理点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_TobaccoProduct_Click(object sender, EventArgs e)
        {
            //---判断是否有权限
            if (ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("3") == false)
            {
                SmallMessage_Form msg = new SmallMessage_Form("您没有权限进行[卷烟库存]管理！");
                msg.ShowDialog();
                msg.Dispose();

                return;
            }
            //---判断结束

            GetTobaccoProduct_Form form = new GetTobaccoProduct_Form();
            // Tobacco stock, guarded by code "3", takes no constructor arguments and makes no
            // network check.
            form.ShowDialog();
            form.Dispose();
        }
        #endregion

        #region 卷烟入库管理点击触发事件
        /// <summary>
        /// 卷烟入库管理点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_TobaccoLogistics_Click(object sender, EventArgs e)
        {
            //---判断是否有权限
            if (ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("4") == false)
            {
                // Code "4"; the permission check always runs before the network probe, so a user
                // without this right never triggers a connection test.
                SmallMessage_Form msg = new SmallMessage_Form("您没有权限进行[卷烟入库]管理！");
                msg.ShowDialog();
                msg.Dispose();

                return;
            }
            //---判断结束

            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                // Reached only when isThereANetworkConnection(false) reports a connection; the
                // probe runs again on every click and nothing is cached between clicks.
                TobaccoLogistics_Form form = new TobaccoLogistics_Form();
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                // Offline path: the window is never created and only a message is shown.
                SmallMessage_Form msg = new SmallMessage_Form("目前处于断网状态，无法进行卷烟入库！");
                msg.ShowDialog();
                msg.Dispose();
            }
        }
        #endregion

        #region 卷烟盘点管理点击触发事件
        /// <summary>
        /// 卷烟盘点管理点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_TobaccoCheck_Click(object sender, EventArgs e)
        {
            //---判断是否有权限
            if (ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("5") == false)
            {
                // Code "5"; tobacco stocktaking opens without any network check, unlike product
                // stocktaking.
                SmallMessage_Form msg = new SmallMessage_Form("您没有权限进行[卷烟盘点]管理！");
                msg.ShowDialog();
                msg.Dispose();

                return;
            }
            //---判断结束

            TobaccoCommodityCheck_Form form = new TobaccoCommodityCheck_Form();
            form.ShowDialog();
            form.Dispose();
        }
        #endregion

        #region 商品盘点管理点击触发事件
        /// <summary>
        /// 商品盘点管理点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_CommodityCheck_Click(object sender, EventArgs e)
        {
            //---判断是否有权限
            if (ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("10") == false)
            {
                // The codes do not follow tile order: this tile uses "10", while the system
                // settings tile uses "6".
                SmallMessage_Form msg = new SmallMessage_Form("您没有权限进行[商品盘点]管理！");
                msg.ShowDialog();
                msg.Dispose();

                return;
            }
            //---判断结束

            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                CommodityCheck_Form form = new CommodityCheck_Form();
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                SmallMessage_Form msg = new SmallMessage_Form("目前处于断网状态，无法进行商品盘点！");
                msg.ShowDialog();
                msg.Dispose();
            }
        }
        #endregion

        #region 物流进货管理点击触发事件
        /// <summary>
        /// 物流进货管理点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_LogiticsPurchanse_Click(object sender, EventArgs e)
        {
            //---判断是否有权限
            if (ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("11") == false)
            {
                // Code "11"; purchasing needs both the right and a connection.
                SmallMessage_Form msg = new SmallMessage_Form("您没有权限进行[物流进货]管理！");
                msg.ShowDialog();
                msg.Dispose();

                return;
            }
            //---判断结束

            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                LogisticsPurchase_Form form = new LogisticsPurchase_Form();
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                SmallMessage_Form msg = new SmallMessage_Form("目前处于断网状态，无法进行物流进货！");
                msg.ShowDialog();
                msg.Dispose();
            }


        }
        #endregion

        #region 物流退货管理点击触发事件
        /// <summary>
        /// 物流退货管理点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_LogisticsReturn_Click(object sender, EventArgs e)
        {
            //---判断是否有权限
            if (ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("12") == false)
            {
                // Code "12"; returns follow the same permission-then-network order as purchasing.
                SmallMessage_Form msg = new SmallMessage_Form("您没有权限进行[物流退货]管理！");
                msg.ShowDialog();
                msg.Dispose();

                return;
            }
            //---判断结束

            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                LogisticsReturn_Form form = new LogisticsReturn_Form();
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                SmallMessage_Form msg = new SmallMessage_Form("目前处于断网状态，无法进行物流退货！");
                msg.ShowDialog();
                msg.Dispose();
            }
        }
        #endregion

        #region 商品报损管理点击触发事件
        /// <summary>
        /// 商品报损管理点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_CommodityLost_Click(object sender, EventArgs e)
        {
            //---判断是否有权限
            if (ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("13") == false)
            {
                // Code "13" guards the loss window, which also needs a connection.
                SmallMessage_Form msg = new SmallMessage_Form("您没有权限进行[商品报损]管理！");
                msg.ShowDialog();
                msg.Dispose();

                return;
            }
            //---判断结束

            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                CommodityBreak_Form form = new CommodityBreak_Form();
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                SmallMessage_Form msg = new SmallMessage_Form("目前处于断网状态，无法进行商品报损！");
                msg.ShowDialog();
                msg.Dispose();
            }
        }
        #endregion

        #region 商品组装拆分管理点击触发事件
        /// <summary>
        /// 商品组装拆分管理点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_CommoditySplit_Click(object sender, EventArgs e)
        {
            //---判断是否有权限
            if (ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("14") == false)
            {
                // Code "14" guards the splitting window, which also needs a connection.
                SmallMessage_Form msg = new SmallMessage_Form("您没有权限进行[商品拆分]管理！");
                msg.ShowDialog();
                msg.Dispose();

                return;
            }
            //---判断结束

            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                CommoditySplit_Form form = new CommoditySplit_Form();
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                SmallMessage_Form msg = new SmallMessage_Form("目前处于断网状态，无法进行商品拆分！");
                msg.ShowDialog();
                msg.Dispose();
            }
        }
        #endregion

        #region 修改密码点击触发事件
        /// <summary>
        /// 修改密码点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_EditPassword_Click(object sender, EventArgs e)
        {
            //---判断是否有权限
            if (ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("15") == false)
            {
                // Code "15"; the password window gets the same account, login name and shop values
                // as the product window, and opens only when online.
                SmallMessage_Form msg = new SmallMessage_Form("您没有权限进行[修改密码]管理！");
                msg.ShowDialog();
                msg.Dispose();

                return;
            }
            //---判断结束

            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
            {
                UserStaffEditPwd_Form form = new UserStaffEditPwd_Form(ClassLibrary.Entities.GlobalVar.Instance.accountid, ClassLibrary.Entities.GlobalVar.Instance.userloginname, ClassLibrary.Entities.GlobalVar.Instance.shopid);
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                SmallMessage_Form msg = new SmallMessage_Form("目前处于断网状态，无法修改密码！");
                msg.ShowDialog();
                msg.Dispose();
            }
        }
        #endregion

        #region 系统管理点击触发事件
        /// <summary>
        /// 系统管理点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_SystemInfo_Click(object sender, EventArgs e)
        {
            //---判断是否有权限
            if (ClassLibrary.Entities.GlobalVar.Instance.IfHaveMenuAuth("6") == false)
            {
                // Code "6" guards system settings; no network check is made for this tile.
                SmallMessage_Form msg = new SmallMessage_Form("您没有权限进行[系统设置]！");
                msg.ShowDialog();
                msg.Dispose();

                return;
            }
            //---判断结束

            GetSysShopInfo_Form form = new GetSysShopInfo_Form(ClassLibrary.Entities.GlobalVar.Instance.accountid, ClassLibrary.Entities.GlobalVar.Instance.userloginname, ClassLibrary.Entities.GlobalVar.Instance.shopid, CommonParameters.Instance.main_fm, ClassLibrary.Entities.GlobalVar.Instance.cashclientid);
            // GetSysShopInfo_Form receives main_fm and cashclientid; once it closes, the value of
            // main_fm.GetExit() decides what happens to the session.
            form.ShowDialog();
            form.Dispose();

            // The exit code goes to the login form before either branch runs, so it is handed over
            // even when it is neither "1" nor "2".
            form1.MakeSureExit(CommonParameters.Instance.main_fm.GetExit());

            // GetExit is called again for each comparison; any value other than "1" or "2" leaves
            // the main form and this menu as they are.
            if (CommonParameters.Instance.main_fm.GetExit() == "1")
            {
                // 先关闭本菜单，菜单的模态循环结束后再关闭窗体：Mono 不关闭被模态窗体挡着的窗体，
                // 模态循环里关闭登录窗体也结束不了程序
                this.Close();
                // 隐藏主界面
                CommonParameters.Instance.main_fm.Hide();

                // The main form is already hidden when the login form's UserLogin_Cancel runs, so
                // it is not on screen during that call.
                form1.BeginInvoke(new Action(form1.UserLogin_Cancel));

            }
            else if (CommonParameters.Instance.main_fm.GetExit() == "2")
            {
                this.Close();
                // 隐藏主界面
                CommonParameters.Instance.main_fm.Hide();
                //退出系统
                CommonParameters.Instance.main_fm.BeginInvoke(new Action(CommonParameters.Instance.main_fm.Close));
            }



        }
        #endregion
        #endregion

        // 图片鼠标悬停/离开事件

        #region 商品信息管理按钮
        private void PB_ComInfoManager_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            PB_ComInfoManager.Image = Resources._1mouseover;
        }

        /// <summary>
        /// Leave restores the designer image _1; each enter and leave pair must name matching
        /// resources, or the tile keeps showing the hover image.
        /// </summary>
        private void PB_ComInfoManager_MouseLeave(object sender, EventArgs e)
        {
            //修改图片
            PB_ComInfoManager.Image = Resources._1;
        }
        #endregion

        #region 交易管理按钮
        private void PB_TransDetailManager_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            PB_TransDetailManager.Image = Resources._2mouseover;
        }

        private void PB_TransDetailManager_MouseLeave(object sender, EventArgs e)
        {
            //修改图片
            PB_TransDetailManager.Image = Resources._2;
        }
        #endregion

        #region 卷烟库存管理按钮
        private void PB_TobaccoProduct_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            PB_TobaccoProduct.Image = Resources._3mouseover;
        }

        private void PB_TobaccoProduct_MouseLeave(object sender, EventArgs e)
        {
            //修改图片
            PB_TobaccoProduct.Image = Resources._3;
        }
        #endregion

        #region 卷烟入库管理按钮
        private void PB_TobaccoLogistics_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            PB_TobaccoLogistics.Image = Resources._4mouseover;
        }

        private void PB_TobaccoLogistics_MouseLeave(object sender, EventArgs e)
        {
            //修改图片
            PB_TobaccoLogistics.Image = Resources._4;
        }
        #endregion

        #region 卷烟盘点管理按钮
        private void PB_TobaccoCheck_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            PB_TobaccoCheck.Image = Resources._5mouseover;
        }

        private void PB_TobaccoCheck_MouseLeave(object sender, EventArgs e)
        {
            //修改图片
            PB_TobaccoCheck.Image = Resources._5;
        }
        #endregion

        #region 商品盘点管理按钮
        private void PB_CommodityCheck_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            PB_CommodityCheck.Image = Resources._6mouseover;
        }

        private void PB_CommodityCheck_MouseLeave(object sender, EventArgs e)
        {
            //修改图片
            PB_CommodityCheck.Image = Resources._6;
        }
        #endregion

        #region 物流进货管理按钮
        /// <summary>
        /// Each hover swap reads its image from Resources on every mouse event; this class keeps no
        /// image in a field.
        /// </summary>
        private void PB_LogiticsPurchanse_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            PB_LogiticsPurchanse.Image = Resources._7mouseover;
        }

        private void PB_LogiticsPurchanse_MouseLeave(object sender, EventArgs e)
        {
            //修改图片
            PB_LogiticsPurchanse.Image = Resources._7;
        }
        #endregion

        #region 物流退货管理按钮
        private void PB_LogisticsReturn_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            PB_LogisticsReturn.Image = Resources._8mouseover;
        }

        private void PB_LogisticsReturn_MouseLeave(object sender, EventArgs e)
        {
            //修改图片
            PB_LogisticsReturn.Image = Resources._8;
        }
        #endregion

        #region 商品报损管理按钮
        private void PB_CommodityLost_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            PB_CommodityLost.Image = Resources._9mouseover;
        }

        private void PB_CommodityLost_MouseLeave(object sender, EventArgs e)
        {
            //修改图片
            PB_CommodityLost.Image = Resources._9;
        }
        #endregion

        #region 组装拆分管理按钮
        private void PB_CommoditySplit_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            PB_CommoditySplit.Image = Resources._10mouseover;
        }

        private void PB_CommoditySplit_MouseLeave(object sender, EventArgs e)
        {
            //修改图片
            PB_CommoditySplit.Image = Resources._10;
        }
        #endregion

        #region 修改密码按钮
        private void PB_EditPassword_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            PB_EditPassword.Image = Resources._11mouseover;
        }

        private void PB_EditPassword_MouseLeave(object sender, EventArgs e)
        {
            //修改图片
            PB_EditPassword.Image = Resources._11;
        }
        #endregion

        #region 系统管理按钮
        private void PB_SystemInfo_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            PB_SystemInfo.Image = Resources._12mouseover;
        }

        /// <summary>
        /// Restores _12, the image the designer gives this tile at start.
        /// </summary>
        private void PB_SystemInfo_MouseLeave(object sender, EventArgs e)
        {
            //修改图片
            PB_SystemInfo.Image = Resources._12;
        }
        #endregion





        /// <summary>
        /// 热键功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //按ESC退出
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes only this menu, not the main form; PreviewKeyDown is wired on the
                // form itself.
                this.Close();
            }
        }

        /// <summary>
        /// 会员积分兑换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_MemberPointsExchange_Click(object sender, EventArgs e)
        {
            // Unlike the permission-guarded tiles, member points has neither a permission nor a
            // network check, and its window is built with a null argument.
            GetPromotionalProducts_Form form = new GetPromotionalProducts_Form(null);

            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// 会员增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_AddMember_Click(object sender, EventArgs e)
        {
            // Adding a member also skips both the permission and the network checks.
            AddMember_Form form = new AddMember_Form();
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// 会员积分鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_MemberPointsExchange_MouseEnter(object sender, EventArgs e)
        {
            // The hover image is _13mouseover while the resting image is _131, the same image the
            // tile starts with.
            PB_MemberPointsExchange.Image = Resources._13mouseover;
        }

        /// <summary>
        /// 会员积分鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_MemberPointsExchange_MouseLeave(object sender, EventArgs e)
        {
            PB_MemberPointsExchange.Image = Resources._131;
        }

        /// <summary>
        /// 会员增加鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_AddMember_MouseEnter(object sender, EventArgs e)
        {
            // Enter sets addMemberLeave and leave sets addMemberEnter, so after leaving the tile
            // shows addMemberEnter, its initial image.
            PB_AddMember.Image = Resources.addMemberLeave;
        }

        /// <summary>
        /// 会员增加离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_AddMember_MouseLeave(object sender, EventArgs e)
        {
            PB_AddMember.Image = Resources.addMemberEnter;
        }

        #region 窗体大小改变调用的函数
        /// <summary>
        /// 窗体大小改变调用的函数
        /// </summary>
        private void changesize()
        {
            // Runs from menu_ResizeEnd, which the form also raises after a move. Integer division
            // truncates before multiplying: a 1366-pixel working width gives 136 * 6 = 816, and a
            // 768-pixel height gives 76 * 5 = 380.
            int judgewidth = (dlwinth / 10) * 6;
            int judgeheight = (dlheight / 10) * 5;

            // The width is adjusted only when it has dropped to 660 or less; wider windows are
            // left as they are.
            if (this.Width <= 660)
            {
                // If 60% of the working width is below 660, 660 is the floor; otherwise the width
                // jumps to that 60%, e.g. 816 on a 1366-pixel screen.
                if (judgewidth < 660)
                {
                    this.Width = 660;
                }
                else
                {
                    this.Width = judgewidth;
                }
            }

            // The height follows the same rule with half the working height; because setminsize
            // sets exactly 660, this test is true at the first resize end.
            if (this.Height <= 660)
            {
                if (judgeheight < 660)
                {
                    // On a 768-pixel working height, 380 < 660, so the height is set to exactly
                    // 660.
                    this.Height = 660;
                }
                else
                {
                    // Grows the height to half the working area, e.g. a 1400-pixel working height
                    // gives 140 * 5 = 700.
                    this.Height = judgeheight;
                }
            }
        }
        #endregion
    }
}
