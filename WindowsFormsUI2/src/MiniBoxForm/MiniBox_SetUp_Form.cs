/*
 * Runs the payment box settings dialog. Two tabs along the top and a left column of pages drive
 * SwitchTab and SwitchPage, which hide every main panel and then call the matching Init method.
 * Each Init method reloads its page's controls from the local parameter store through
 * ClientBLLBaseOp every time the page is shown, detaching handlers first so that loading does not
 * write the values back. Most checkbox and radio handlers store their setting at once and also
 * push it into the MiniBox_Head_Form given to the constructor, which holds the live runtime state.
 * Dragging the picker image with MouseDown, MouseMove and MouseUp outlines the window under the
 * pointer and forwards its handle and details to that head form. Hotkeys typed into read-only
 * boxes are checked by InputCheck before BT_SaveMiniBoxHotKey_Click stores them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using ClassLibrary;
using ClientBusinessBLL;
using ClientBusinessBLL.CaptureInfo;
using ClassLibrary.TableStructure;
using System.Text.RegularExpressions;
using WindowsFormsUI2.MessageForm;
using WindowsFormsUI2.SysForm;
using ClassLibrary.WindowsApi;
using ClassLibrary.Utilities;
using ClassLibrary.Entities;



using ClassLibrary.HotKey;
using ClassLibrary.UIShow;

namespace WindowsFormsUI2.MiniBoxForm
{
    /// <summary>
    /// 倦鸟盒子设置
    /// </summary>
    public partial class MiniBox_SetUp_Form : FFormStyle.fForm
    {
        #region 字段

        #region 本地变量

        /// <summary>
        /// 是否可以拖拽标志位：true 可以，false 不可以
        /// </summary>
        private Boolean _dragging = false;
        /// <summary>
        /// 当前位置
        /// </summary>
        private IntPtr _hWnd = IntPtr.Zero;
        /// <summary>
        /// _Root is the top-level window that findRootWindow returns for the picked handle; its
        /// title and class fill rootName and rootClassName, and its handle text becomes txtp. _hWnd
        /// keeps the last handle MouseMove picked, which BT_SaveTimeSpan_Click uses. _hWndCurrent
        /// holds only the window outlined during a drag and is zeroed on MouseUp.
        /// </summary>
        private IntPtr _Root = IntPtr.Zero;
        /// <summary>
        /// 目前句柄
        /// </summary>
        private IntPtr _hWndCurrent = IntPtr.Zero;
        /// <summary>
        /// 句柄标题
        /// </summary>
        private string rootName = String.Empty;
        /// <summary>
        /// 句柄类名
        /// </summary>
        private string rootClassName = String.Empty;
        /// <summary>
        /// 位置
        /// </summary>
        private RECT controlShap = RECT.Zero();
        /// <summary>
        /// x标显示图像
        /// </summary>
        private Image _imgAppCross;
        /// <summary>
        /// x标
        /// </summary>
        private Cursor _curCross;

        /// <summary>
        /// 文本
        /// </summary>
        private string txtname = "";
        /// <summary>
        /// 句柄
        /// </summary>
        private string txth = "";
        /// <summary>
        /// 类名
        /// </summary>
        private string txtc = "";
        /// <summary>
        /// 当前控件唯一标志
        /// </summary>
        private string txtid = "";


        /// <summary>
        /// 位置
        /// </summary>
        private string txtshap = "";
        /// <summary>
        /// 当前句柄的附属进程ID.
        /// </summary>
        private string txtp = "";

        /// <summary>
        /// 本界面出现的标签编号
        /// </summary>
        private int tabindex = 999;
        /// <summary>
        /// 本界面该标签中子分页的编号
        /// </summary>
        private int pageindex = 0;


        /// <summary>
        /// The head form passed to the constructor. Almost every handler reads or writes its
        /// runtime state (capture switch, capture parameters and handle, time span, hotkey cache),
        /// so it must not be null.
        /// </summary>
        private MiniBox_Head_Form minibox_head_fm;

        /// <summary>
        /// 热键管理
        /// </summary>
        private HotKeyManager hotkeymanager;

        #endregion

        #region 属性

        /// <summary>
        /// 下拉列表绑定数据
        /// </summary>
        private List<TypeShow> List_PrtRedirectTypeShow = new List<TypeShow>();
        #endregion

        #endregion

        #region 方法

        #region 本地函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="accountid"></param>
        /// <param name="userloginname"></param>
        public MiniBox_SetUp_Form(string accountid, string userloginname, string shopid,MiniBox_Head_Form fm)
        {
            // InitializeComponent must run first, because every line below writes to controls that
            // it creates.
            InitializeComponent();

            // 999 matches no tab, so the first SwitchTab(0) from the Shown handler never takes the
            // early exit for an unchanged index.
            tabindex = 999;
            pageindex = 0;
            // Account, login name and shop id are kept in hidden labels; later handlers read them
            // back from the label text when they open other dialogs or save capture locations.
            LB_AccountID.Text = accountid;
            LB_UserLoginName.Text = userloginname;
            LB_ShopID.Text = shopid;

            minibox_head_fm = fm;

            // Built once here; InitMainPrtRedirect binds the combo to this list every time its
            // page opens.
            GetList_PrtRedirectTypeShow();

            // Both files are loaded from the Images folder under the application base directory.
            // Image.FromFile and the Cursor constructor throw if a file is missing, so the dialog
            // cannot be built without them. The crosshair image marks a picked target, and the
            // cursor is shown while dragging.
            _imgAppCross = Image.FromFile(string.Format("{0}{1}{2}{3}", AppDomain.CurrentDomain.BaseDirectory, "Images\\", "MouseClick_blue", ".png"));

            _curCross = new Cursor(string.Format("{0}{1}{2}{3}", AppDomain.CurrentDomain.BaseDirectory, "Images\\", "Cross", ".cur"));
        }
        /// <summary>
        /// 获得打印重定向类型列表
        /// </summary>
        private void GetList_PrtRedirectTypeShow()
        {
            // Each TypeValue equals the entry's position in the list, from "0" at index 0 to "4"
            // at index 4. InitMainPrtRedirect relies on this to turn the stored value straight
            // into SelectedIndex, and the save button stores SelectedValue. The two must stay
            // aligned if entries are added or reordered.
            List_PrtRedirectTypeShow = new List<TypeShow>();
            TypeShow typeShow = new TypeShow();
            typeShow.TypeValue = "0";
            typeShow.TypeName = "Windows驱动打印";
            List_PrtRedirectTypeShow.Add(typeShow);
            typeShow = new TypeShow();
            typeShow.TypeValue = "1";
            typeShow.TypeName = "并口打印(LPT1)";
            List_PrtRedirectTypeShow.Add(typeShow);
            typeShow = new TypeShow();
            typeShow.TypeValue = "2";
            typeShow.TypeName = "并口打印(LPT2)";
            List_PrtRedirectTypeShow.Add(typeShow);
            typeShow = new TypeShow();
            typeShow.TypeValue = "3";
            typeShow.TypeName = "串口打印(COM1)";
            List_PrtRedirectTypeShow.Add(typeShow);
            typeShow = new TypeShow();
            typeShow.TypeValue = "4";
            typeShow.TypeName = "串口打印(COM2)";
            List_PrtRedirectTypeShow.Add(typeShow);
        }
        /// <summary>
        /// 打开窗口时SHOW出来，而不是显示
        /// </summary>
        /// <param name="textbox"></param>
        private void SetTextBoxFocus(TextBox textbox)
        {
            textbox.Focus();
            // Putting the caret after the last character keeps the whole key name visible after a
            // key press replaces the text of a read-only hotkey box.
            textbox.Select(textbox.Text.Length, 0);
        }

        /// <summary>
        /// 输入检查
        /// </summary>
        /// <returns></returns>
        private bool InputCheck()
        {
            // A fresh manager is built here instead of reusing the one InitMainHotKeySet filled,
            // so duplicates are checked only among the four keys on this page. Each key is added
            // after it passes, so every later key is compared with all earlier ones. The field
            // keeps this manager, and BT_SaveMiniBoxHotKey_Click saves its List_HotKey, so this
            // method must run just before the save.
            hotkeymanager = new HotKeyManager();

            // Each key text is first checked by PublicStringHelper.StringCheckChar. On failure a
            // modal message is shown, focus returns to the box, and the method returns false
            // without checking the remaining keys.
            if (!PublicStringHelper.StringCheckChar(TB_OpenHook.Text.Trim(), "16"))
            {
                SmallMessage_Form frm = new SmallMessage_Form(@"授权码截取开关热键不正确，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_OpenHook.Focus();
                return false;
            }

            HotKey hotkey = hotkeymanager.IfExistKeyValue(TB_OpenHook.Text.Trim());
            if (hotkey != null)
            {
                SmallMessage_Form frm = new SmallMessage_Form(@"授权码截取开关热键和" + hotkey.KeyExplain + "热键重复，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_OpenHook.Focus();
                return false;
            }

            // "OpenHook" is the name InitMainHotKeySet later looks up with IfExistKeyName. The
            // label text passed here is the explanation that duplicate messages show and that the
            // save stores as KeyDesc.
            hotkeymanager.AddHotKey("OpenHook", TB_OpenHook.Text.Trim(), LB_OpenHook.Text);

            if (!PublicStringHelper.StringCheckChar(TB_MiniBoxLstTimPrt.Text.Trim(), "16"))
            {
                SmallMessage_Form frm = new SmallMessage_Form(@"打印上次交易热键不正确，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_MiniBoxLstTimPrt.Focus();
                return false;
            }

            // Example: if OpenHook was added as F2 and F2 is also typed for the last-transaction
            // print key, this lookup returns the OpenHook entry. The message then names it by the
            // label text it was added with, and the method stops here.
            hotkey = hotkeymanager.IfExistKeyValue(TB_MiniBoxLstTimPrt.Text.Trim());
            if (hotkey != null)
            {
                SmallMessage_Form frm = new SmallMessage_Form(@"打印上次交易热键和" + hotkey.KeyExplain + "热键重复，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_MiniBoxLstTimPrt.Focus();
                return false;
            }

            // The names registered here must match the four names read back in InitMainHotKeySet,
            // or that lookup has no entry to take .Key from.
            hotkeymanager.AddHotKey("MiniBoxLstTimPrt", TB_MiniBoxLstTimPrt.Text.Trim(), LB_MiniBoxLstTimPrt.Text);

            //--------------------------------------
            if (!PublicStringHelper.StringCheckChar(TB_MiniBoxLstTimRedictPrt.Text.Trim(), "16"))
            {
                SmallMessage_Form frm = new SmallMessage_Form(@"打印最新重定向热键不正确，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_MiniBoxLstTimRedictPrt.Focus();
                return false;
            }

            hotkey = hotkeymanager.IfExistKeyValue(TB_MiniBoxLstTimRedictPrt.Text.Trim());
            if (hotkey != null)
            {
                SmallMessage_Form frm = new SmallMessage_Form(@"打印最新重定向热键和" + hotkey.KeyExplain + "热键重复，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_MiniBoxLstTimRedictPrt.Focus();
                return false;
            }

            hotkeymanager.AddHotKey("MiniBoxLstTimRedictPrt", TB_MiniBoxLstTimRedictPrt.Text.Trim(), LB_MiniBoxLstTimRedictPrt.Text);
            //--------------------------------------
            if (!PublicStringHelper.StringCheckChar(TB_UpdateScrCapWhdl.Text.Trim(), "16"))
            {
                SmallMessage_Form frm = new SmallMessage_Form(@"刷新截取句柄热键不正确，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_UpdateScrCapWhdl.Focus();
                return false;
            }

            hotkey = hotkeymanager.IfExistKeyValue(TB_UpdateScrCapWhdl.Text.Trim());
            if (hotkey != null)
            {
                SmallMessage_Form frm = new SmallMessage_Form(@"刷新截取句柄热键和" + hotkey.KeyExplain + "热键重复，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_UpdateScrCapWhdl.Focus();
                return false;
            }

            // Reaching true means that all four keys passed both the format check and the
            // duplicate check and were added to the manager in this order.
            hotkeymanager.AddHotKey("UpdateScrCapWhdl", TB_UpdateScrCapWhdl.Text.Trim(), LB_UpdateScrCapWhdl.Text);
            //--------------------------------------

            return true;
        }
        #region 屏幕截取方法

        /// <summary>
        /// 绑定框架
        /// </summary>
        /// <param name="hWnd"></param>
        private void DrawRevFrame(IntPtr hWnd)
        {
            // A zero handle means no window is outlined, so there is nothing to draw or erase.
            if (hWnd == IntPtr.Zero)
                return;

            // The frame is drawn through the whole-window device context, including title bar and
            // borders, so it lies on the window's outer edge.
            IntPtr hDc = WindowApi.GetWindowDC(hWnd);
            RECT r1, r2;

            WindowApi.GetWindowRect(hWnd, out r1);
            WindowApi.GetClientRect(hWnd, out r2);

            // Shifting r1 to start at (0,0) turns screen coordinates into coordinates inside the
            // window DC. Example: a window at screen (300,200)-(400,240) becomes (0,0)-(100,40).
            WindowApi.OffsetRect(ref r1, -r1.Left, -r1.Top);
            WindowApi.OffsetRect(ref r2, -r1.Left, -r1.Top);

            // The border is 3 pixels wide, dropping to 1 when the window is shorter or narrower
            // than 6 pixels so the strips do not run past each other.
            int nBorderWidth = 3;

            if (r1.Bottom - nBorderWidth * 2 < 0)
                nBorderWidth = 1;

            if (r1.Right - nBorderWidth * 2 < 0)
                nBorderWidth = 1;

            // DSTINVERT inverts the pixels under each strip, so a second call on the same window
            // restores them; MouseMove and MouseUp rely on this to erase the previous frame. The
            // four strips never cover a pixel twice, because a doubled inversion would cancel. For
            // the 100×40 window they are: top 0–100 × 0–3, left 0–3 × 3–37, right 97–100 × 3–37,
            // bottom 0–100 × 37–40.
            WindowApi.PatBlt(hDc, r1.Left, r1.Top, r1.Right - r1.Left, nBorderWidth, PatBltTypes.DSTINVERT);
            WindowApi.PatBlt(hDc, r1.Left, r1.Bottom - nBorderWidth, nBorderWidth, -(r1.Bottom - r1.Top - 2 * nBorderWidth), PatBltTypes.DSTINVERT);

            WindowApi.PatBlt(hDc,
                   r1.Right - nBorderWidth,
                   r1.Top + nBorderWidth,
                   nBorderWidth,
                   r1.Bottom - r1.Top - 2 * nBorderWidth,
                   PatBltTypes.DSTINVERT);
            WindowApi.PatBlt(hDc, r1.Right, r1.Bottom - nBorderWidth, -(r1.Right - r1.Left), nBorderWidth, PatBltTypes.DSTINVERT);
            WindowApi.ReleaseDC(hWnd, hDc);
        }

        #endregion

        #endregion

        #region 子窗体加载函数

        private void InitMainPaySet()
        {
            Panel_Main.BackColor = Panel_PaySet.BackColor;
            // Every main panel is stretched to the left column's height and placed one pixel right
            // of it, so whichever panel is visible fills the same area.
            Panel_Main.Size = new Size(Panel_Main.Width, Panel_LeftBack.Height);
            Panel_Main.Location = new Point(Panel_LeftBack.Width + 1, Panel_LeftBack.Location.Y);
            Panel_Main.Visible = true;

            // ParID 15 holds the capture mode as text, read below as "0" off, "1" screen capture
            // and "2" serial port. A missing record counts as "0".
            ClientBLLBaseOp baseop = new ClientBLLBaseOp();
            SysLocalParameter sys_lp5 = new SysLocalParameter();
            sys_lp5.ParID = "15";
            sys_lp5 = baseop.GetSysLocalParameterByID(sys_lp5);
            string CurrentScreenCaponoffpar = "0";
            if (sys_lp5 != null)
            {
                CurrentScreenCaponoffpar = sys_lp5.ParValue;
            }
            #region 根据当前的值绑定界面控件

            //如果是0，则设置界面控件为不打开状态
            if (CurrentScreenCaponoffpar == "0")
            {
                // This checkbox's handler stays attached. Setting it to false raises
                // CheckedChanged only if it was true, and then the handler clears the capture
                // state and stores "0" again.
                CheckBox_ScreenCapture.Checked = false;
            }
            //同时是1或者2，则设置界面控件为打开状态；
            else
            {
                // Setting true raises CheckedChanged here as well, and that handler is what makes
                // Panel_ScreenCapture visible.
                CheckBox_ScreenCapture.Checked = true;
                //如果是屏幕截取，则选中radiobutton
                //并且寻找相应的截取的段参
                if (CurrentScreenCaponoffpar == "1")
                {
                    // The radio handler is detached while the radio is set from the stored value,
                    // because its handler writes ParID 15 and changes capture on the head form.
                    // Here the controls only need to match what is already stored.
                    RadioBT_ScreenCapture.CheckedChanged -= RadioBT_ScreenCapture_CheckedChanged;
                    RadioBT_ScreenCapture.Checked = true;
                    dragPictureBox.Visible = true;
                    TB_ScreenCapNO.Visible = true;

                    // The crosshair image is shown only when the head form reports capture on and
                    // already holds a root class name, so it marks that a target window has been
                    // picked.
                    if (minibox_head_fm.GetScreenCaponoff() && !String.IsNullOrEmpty(minibox_head_fm.GetRootClassName()))
                    {
                        dragPictureBox.Image = _imgAppCross;
                    }

                    LB_ScreenCapTimeSpan.Visible = true;
                    sys_lp5 = new SysLocalParameter();
                    sys_lp5.ParID = "16";
                    sys_lp5 = baseop.GetSysLocalParameterByID(sys_lp5);
                    // 500 is used when ParID 16 is missing. A stored value must convert to an
                    // integer between 500 and 5000, the range set in the designer: Convert.ToInt32
                    // throws on non-numeric text, and NumericUpDown rejects values outside its
                    // range.
                    NumUD_TimeSpan.Value = 500;
                    if (sys_lp5 != null)
                    {
                        NumUD_TimeSpan.Value = Convert.ToInt32(sys_lp5.ParValue);
                    }
                    NumUD_TimeSpan.Visible = true;
                    LB_TimeUnit.Visible = true;
                    BT_SaveTimeSpan.Visible = true;
                    RadioBT_ScreenCapture.CheckedChanged += RadioBT_ScreenCapture_CheckedChanged;
                }
                //如果是串口截取，则选中radiobutton
                else if (CurrentScreenCaponoffpar == "2")
                {
                    // Both radios sit in Panel_ScreenCapture, so checking the serial radio
                    // unchecks the screen radio if it was checked. That raises
                    // RadioBT_ScreenCapture_CheckedChanged, which is still attached and clears the
                    // capture target on the head form.
                    RadioBT_SerialPort.CheckedChanged -= RadioBT_SerialPort_CheckedChanged;
                    RadioBT_SerialPort.Checked = true;
                    RadioBT_SerialPort.CheckedChanged += RadioBT_SerialPort_CheckedChanged;
                }
            }
            #endregion

            // ParIDs 17 and 18 use "0" for on. A stored "0" checks the box, any other value
            // unchecks it, and a missing record counts as checked.
            SysLocalParameter sys_lp6 = new SysLocalParameter();
            sys_lp6.ParID = "17";
            sys_lp6 = baseop.GetSysLocalParameterByID(sys_lp6);
            bool CurrentAuthRetCappar = true;
            if (sys_lp6 != null)
            {
                CurrentAuthRetCappar = sys_lp6.ParValue == "0" ? true : false;
            }
            #region 根据当前的值绑定界面控件
            // Detached so that setting the box from storage does not call SetAuthRetonoff on the
            // head form or rewrite ParID 17.
            CheckBox_AuthRetCap.CheckedChanged -= CheckBox_AuthRetCap_CheckedChanged;
            if (CurrentAuthRetCappar)
            {
                CheckBox_AuthRetCap.Checked = true;
            }
            else
            {
                CheckBox_AuthRetCap.Checked = false;
            }
            CheckBox_AuthRetCap.CheckedChanged += CheckBox_AuthRetCap_CheckedChanged;
            #endregion

            SysLocalParameter sys_lp7 = new SysLocalParameter();
            sys_lp7.ParID = "18";
            sys_lp7 = baseop.GetSysLocalParameterByID(sys_lp7);
            bool CurrentAuthCap_AfterTradepar = true;
            if (sys_lp7 != null)
            {
                CurrentAuthCap_AfterTradepar = sys_lp7.ParValue == "0" ? true : false;
            }
            #region 根据当前的值绑定界面控件
            // Detached for the same reason, so loading does not call SetAuthCap_AfterTrade or
            // rewrite ParID 18.
            CheckBox_CloseHook.CheckedChanged -= CheckBox_CloseHook_CheckedChanged;
            if (CurrentAuthCap_AfterTradepar)
            {
                CheckBox_CloseHook.Checked = true;
            }
            else
            {
                CheckBox_CloseHook.Checked = false;
            }
            CheckBox_CloseHook.CheckedChanged += CheckBox_CloseHook_CheckedChanged;
            #endregion
        }

        private void InitMainPrintSet()
        {
            // Only lays out and shows the panel; its buttons open separate dialogs, and nothing is
            // loaded here.
            Panel_Main_PrintSet.BackColor = Panel_PrintSet.BackColor;
            Panel_Main_PrintSet.Size = new Size(Panel_Main_PrintSet.Width, Panel_LeftBack.Height);
            Panel_Main_PrintSet.Location = new Point(Panel_LeftBack.Width + 1, Panel_LeftBack.Location.Y);
            Panel_Main_PrintSet.Visible = true;
        }

        private void InitMainHotKeySet()
        {
            Panel_Main_HotKeySet.BackColor = Panel_HotKeySet.BackColor;
            Panel_Main_HotKeySet.Size = new Size(Panel_Main_HotKeySet.Width, Panel_LeftBack.Height);
            Panel_Main_HotKeySet.Location = new Point(Panel_LeftBack.Width + 1, Panel_LeftBack.Location.Y);
            Panel_Main_HotKeySet.Visible = true;

            // The hotkey boxes are filled from the head form's cached list, not from storage, so
            // they show whatever the save button last cached. When the list is not empty, each of
            // the four names must be in it, because .Key is read directly from each lookup result.
            hotkeymanager = new HotKeyManager();
            hotkeymanager.List_HotKey = minibox_head_fm.GetCacheHotKey();
            if (hotkeymanager.List_HotKey != null && hotkeymanager.List_HotKey.Count > 0)
            {
                TB_OpenHook.Text = hotkeymanager.IfExistKeyName("OpenHook").Key;
                TB_MiniBoxLstTimPrt.Text = hotkeymanager.IfExistKeyName("MiniBoxLstTimPrt").Key;
                TB_MiniBoxLstTimRedictPrt.Text = hotkeymanager.IfExistKeyName("MiniBoxLstTimRedictPrt").Key;
                TB_UpdateScrCapWhdl.Text = hotkeymanager.IfExistKeyName("UpdateScrCapWhdl").Key;

            }

            // Focus goes to the first hotkey box so the next key pressed is taken into it.
            SetTextBoxFocus(TB_OpenHook);
        }

        private void InitMainPrtRedirect()
        {
            Panel_Main_PrtRedirectSet.BackColor = Panel_PrtRedirectSet.BackColor;
            Panel_Main_PrtRedirectSet.Size = new Size(Panel_Main_PrtRedirectSet.Width, Panel_LeftBack.Height);
            Panel_Main_PrtRedirectSet.Location = new Point(Panel_LeftBack.Width + 1, Panel_LeftBack.Location.Y);
            Panel_Main_PrtRedirectSet.Visible = true;

            // ParID 23 holds the redirect flag. "0" unchecks the box, any other value checks it,
            // and a missing record counts as "0".
            ClientBLLBaseOp baseop = new ClientBLLBaseOp();
            SysLocalParameter sys_lp = new SysLocalParameter();
            sys_lp.ParID = "23";
            sys_lp = baseop.GetSysLocalParameterByID(sys_lp);
            string CurrentOpen = "0";
            if (sys_lp != null)
            {
                CurrentOpen = sys_lp.ParValue;
            }
            #region 根据当前的值绑定界面控件
            // Detached so that loading the stored flag does not write ParID 23 back.
            CheckBox_PrtRedirect.CheckedChanged -= CheckBox_PrtRedirect_CheckedChanged;
            if (CurrentOpen == "0")
            {
                CheckBox_PrtRedirect.Checked = false;
            }
            else
            {
                CheckBox_PrtRedirect.Checked = true;
            }
            CheckBox_PrtRedirect.CheckedChanged += CheckBox_PrtRedirect_CheckedChanged;


            // The binding is repeated on every visit to this page. SelectedIndex below depends on
            // the list order set in GetList_PrtRedirectTypeShow.
            CB_RedirectType.DataSource = List_PrtRedirectTypeShow;
            CB_RedirectType.DisplayMember = "TypeName";
            CB_RedirectType.ValueMember = "TypeValue";
            sys_lp = new SysLocalParameter();
            sys_lp.ParID = "24";
            sys_lp = baseop.GetSysLocalParameterByID(sys_lp);
            // The stored ParID 24 value is used as an index. Example: stored "3" selects position
            // 3, the COM1 entry, whose TypeValue "3" is what the save button writes back. A value
            // above 4 or below -1 makes the SelectedIndex setter throw. With no record, the combo
            // keeps its default selection.
            if (sys_lp != null)
            {
                CB_RedirectType.SelectedIndex = Convert.ToInt32(sys_lp.ParValue);
            }

            #endregion

            
        }

        private void InitMainDataAcqSet()
        {
            // Only lays out and shows the one page of the second tab.
            Panel_Main_DataAcqSet.BackColor = Panel_DataAcqSet.BackColor;
            Panel_Main_DataAcqSet.Size = new Size(Panel_Main_DataAcqSet.Width, Panel_LeftBack.Height);
            Panel_Main_DataAcqSet.Location = new Point(Panel_LeftBack.Width + 1, Panel_LeftBack.Location.Y);
            Panel_Main_DataAcqSet.Visible = true;
        }

        #endregion

        #region 子窗体切换函数

        private void SetInterfaceStyle()
        {
            // The style type chooses the frame colours. "0" and unknown values keep the designer
            // colours, "1" paints the form black and "2" blue, both with white title and
            // caption-button text.
            switch (GlobalVar.Instance.interfacestyletype)
            {
                case "0":
                    break;
                case "1":
                    this.BackColor = Color.Black;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Black;
                    this.CloseBoxForeColor = Color.White;
                    this.MaxiBoxBackColor = Color.Black;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Black;
                    this.MiniBoxForeColor = Color.White;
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
                    break;
                default: break;
            }
        }

        private void SetLeftPageVisible()
        {
            // Hides every left-column entry; SetLeftPageLocation then shows only the entries that
            // belong to the chosen tab.
            Panel_PaySet.Visible = false;
            Panel_PrintSet.Visible = false;
            Panel_HotKeySet.Visible = false;
            Panel_DataAcqSet.Visible = false;
            Panel_PrtRedirectSet.Visible = false;
        }

        private void SetPanelMainVisible()
        {
            // Hides all main panels, so after a page switch only the panel shown by the matching
            // Init method is visible.
            Panel_Main.Visible = false;
            Panel_Main_PrintSet.Visible = false;
            Panel_Main_HotKeySet.Visible = false;
            Panel_Main_DataAcqSet.Visible = false;
            Panel_Main_PrtRedirectSet.Visible = false;
        }

        private void SetLeftPageLocation(int tab_index)
        {
            switch (tab_index)
            {
                // Tab 0 stacks its four entries 41 pixels apart from the top, overriding the
                // designer positions. Tab 1 shows only the data entry, at the top. Any other index
                // leaves the column empty.
                case 0:
                    Panel_PaySet.Location = new Point(0, 0);
                    Panel_PaySet.Visible = true;
                    Panel_PrintSet.Location = new Point(0, 41);
                    Panel_PrintSet.Visible = true;
                    Panel_HotKeySet.Location = new Point(0, 82);
                    Panel_HotKeySet.Visible = true;
                    Panel_PrtRedirectSet.Location = new Point(0, 123);
                    Panel_PrtRedirectSet.Visible = true;
                    break;
                case 1:
                    Panel_DataAcqSet.Location = new Point(0, 0);
                    Panel_DataAcqSet.Visible = true;
                    break;
                default:
                    break;
            }
        }

        private void SwitchTab(int tab_index)
        {
            // Choosing the tab already shown does nothing, so its page is not reloaded. Otherwise
            // the left column is rebuilt, the chosen tab gets a border and the other loses it, and
            // page 0 of that tab opens.
            if (tabindex != tab_index)
            {
                tabindex = tab_index;
                SetLeftPageVisible();
                SetLeftPageLocation(tabindex);

                switch (tabindex)
                {
                    case 0:
                        //基本设置
                        Panel_AuthSet.BorderStyle = BorderStyle.None;
                        Panel_BaseSet.BorderStyle = BorderStyle.FixedSingle;
                        SwitchPage(0);
                        break;
                    case 1:
                        //权限配置
                        Panel_BaseSet.BorderStyle = BorderStyle.None;
                        Panel_AuthSet.BorderStyle = BorderStyle.FixedSingle;
                        SwitchPage(0);
                        break;
                    default: break;
                }
            }
        }

        private void SwitchPage(int page_index)
        {
            // pageindex is set first so the hover handlers, which skip the current page, see the
            // new value. The meaning of pageindex depends on tabindex: on tab 1, page 0 is the
            // data page, not the payment page. The chosen entry turns White and the others
            // WhiteSmoke before its Init method reloads the controls.
            pageindex = page_index;
            SetPanelMainVisible();

            switch (tabindex)
            {
                case 0:
                    switch (pageindex)
                    {
                        case 0:
                            //支付配置
                            Panel_PrintSet.BackColor = Color.WhiteSmoke;
                            Panel_HotKeySet.BackColor = Color.WhiteSmoke;
                            Panel_PrtRedirectSet.BackColor = Color.WhiteSmoke;
                            Panel_PaySet.BackColor = Color.White;
                            InitMainPaySet();
                            break;
                        case 1:
                            //更多配置
                            Panel_PaySet.BackColor = Color.WhiteSmoke;
                            Panel_HotKeySet.BackColor = Color.WhiteSmoke;
                            Panel_PrtRedirectSet.BackColor = Color.WhiteSmoke;
                            Panel_PrintSet.BackColor = Color.White;
                            InitMainPrintSet();
                            break;
                        case 2:
                            //热键设置
                            Panel_PaySet.BackColor = Color.WhiteSmoke;
                            Panel_PrintSet.BackColor = Color.WhiteSmoke;
                            Panel_PrtRedirectSet.BackColor = Color.WhiteSmoke;
                            Panel_HotKeySet.BackColor = Color.White;
                            InitMainHotKeySet();
                            break;
                        case 3:
                            //打印重定向
                            Panel_PaySet.BackColor = Color.WhiteSmoke;
                            Panel_HotKeySet.BackColor = Color.WhiteSmoke;
                            Panel_PrintSet.BackColor = Color.WhiteSmoke;
                            Panel_PrtRedirectSet.BackColor = Color.White;
                            InitMainPrtRedirect();
                            break;
                        default: break;
                    }
                    break;
                case 1:
                    switch (pageindex)
                    {
                        case 0:
                            //数据采集
                            Panel_DataAcqSet.BackColor = Color.White;
                            InitMainDataAcqSet();
                            break;
                        default: break;
                    }
                    break;
                default: break;
            }
        }

        #endregion

        #region 窗体事件

        private void MiniBox_SetUp_Form_Load(object sender, EventArgs e)
        {
            // The height is fixed at 372, and the left column ends 2 pixels above the bottom; with
            // the column at Y = 102, that gives 372 − 102 − 2 = 268. The form is centred on the
            // primary screen; on a 1920×1080 screen, Top = 540 − 186 = 354.
            this.Height = 744 / 2;
            this.Panel_LeftBack.Height = this.Height - Panel_LeftBack.Location.Y - 2;
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            SetInterfaceStyle();
        }

        private void MiniBox_SetUp_Form_Shown(object sender, EventArgs e)
        {
            // The first page is loaded only once the form is shown, after Load has sized the left
            // column that the main panels copy.
            this.Panel_TopHead.BackColor = Color.WhiteSmoke;
            this.Panel_LeftBack.BackColor = this.Panel_TopHead.BackColor;
            SwitchTab(0);
        }

        private void Panel_BaseSet_MouseEnter(object sender, EventArgs e)
        {
            // Hovering gives the tab a border; MouseLeave removes it only if this is not the
            // current tab, so the selected tab keeps its border.
            if (Panel_BaseSet.BorderStyle == BorderStyle.None)
            {
                Panel_BaseSet.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        private void Panel_BaseSet_MouseLeave(object sender, EventArgs e)
        {
            // tabindex 0 is this tab, so its border stays while it is selected.
            if (tabindex != 0 && Panel_BaseSet.BorderStyle == BorderStyle.FixedSingle)
            {
                Panel_BaseSet.BorderStyle = BorderStyle.None;
            }
        }

        /// <summary>
        /// The label sits on top of the panel and takes its own mouse events, so they are forwarded
        /// to the panel's handlers to make the whole area act as one button.
        /// </summary>
        private void LB_PanBase_MouseEnter(object sender, EventArgs e)
        {
            Panel_BaseSet_MouseEnter(sender, e);
        }

        private void LB_PanBase_MouseLeave(object sender, EventArgs e)
        {
            Panel_BaseSet_MouseLeave(sender, e);
        }

        private void Panel_BaseSet_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button switches tabs.
            if (e.Button == MouseButtons.Left)
            {
                SwitchTab(0);
            }
        }

        private void LB_PanBase_MouseClick(object sender, MouseEventArgs e)
        {
            Panel_BaseSet_MouseClick(sender, e);
        }

        private void Panel_AuthSet_MouseEnter(object sender, EventArgs e)
        {
            if (Panel_AuthSet.BorderStyle == BorderStyle.None)
            {
                Panel_AuthSet.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        private void Panel_AuthSet_MouseLeave(object sender, EventArgs e)
        {
            if (tabindex != 1 && Panel_AuthSet.BorderStyle == BorderStyle.FixedSingle)
            {
                Panel_AuthSet.BorderStyle = BorderStyle.None;
            }
        }

        private void LB_PanAuth_MouseEnter(object sender, EventArgs e)
        {
            Panel_AuthSet_MouseEnter(sender, e);
        }

        private void LB_PanAuth_MouseLeave(object sender, EventArgs e)
        {
            Panel_AuthSet_MouseLeave(sender, e);
        }

        private void Panel_AuthSet_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SwitchTab(1);
            }
        }

        private void LB_PanAuth_MouseClick(object sender, MouseEventArgs e)
        {
            Panel_AuthSet_MouseClick(sender, e);
        }

        private void Panel_PaySet_MouseEnter(object sender, EventArgs e)
        {
            // Hovering turns an entry Silver only when it is not the current page. The current
            // page stays White, and MouseLeave returns the other entries to WhiteSmoke.
            if (pageindex != 0 && Panel_PaySet.BackColor != Color.Silver)
            {
                Panel_PaySet.BackColor = Color.Silver;
            }
        }

        private void Panel_PaySet_MouseLeave(object sender, EventArgs e)
        {
            if (pageindex != 0 && Panel_PaySet.BackColor != Color.WhiteSmoke)
            {
                Panel_PaySet.BackColor = Color.WhiteSmoke;
            }
        }

        private void Panel_PaySet_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on the current page is ignored, so its controls are not reloaded.
            if (e.Button == MouseButtons.Left && pageindex != 0)
            {
                SwitchPage(0);
            }
        }

        private void LB_PanPay_MouseEnter(object sender, EventArgs e)
        {
            Panel_PaySet_MouseEnter(sender, e);
        }

        private void LB_PanPay_MouseLeave(object sender, EventArgs e)
        {
            Panel_PaySet_MouseLeave(sender, e);
        }

        private void LB_PanPay_MouseClick(object sender, MouseEventArgs e)
        {
            Panel_PaySet_MouseClick(sender, e);
        }

        private void Panel_PrintSet_MouseEnter(object sender, EventArgs e)
        {
            // The same hover rule as the payment entry, applied to page 1.
            if (pageindex != 1 && Panel_PrintSet.BackColor != Color.Silver)
            {
                Panel_PrintSet.BackColor = Color.Silver;
            }
        }

        private void Panel_PrintSet_MouseLeave(object sender, EventArgs e)
        {
            if (pageindex != 1 && Panel_PrintSet.BackColor != Color.WhiteSmoke)
            {
                Panel_PrintSet.BackColor = Color.WhiteSmoke;
            }
        }

        private void Panel_PrintSet_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && pageindex != 1)
            {
                SwitchPage(1);
            }
        }

        private void LB_PanPrint_MouseEnter(object sender, EventArgs e)
        {
            Panel_PrintSet_MouseEnter(sender, e);
        }

        private void LB_PanPrint_MouseLeave(object sender, EventArgs e)
        {
            Panel_PrintSet_MouseLeave(sender, e);
        }

        private void LB_PanPrint_MouseClick(object sender, MouseEventArgs e)
        {
            Panel_PrintSet_MouseClick(sender, e);
        }

        private void Panel_HotKeySet_MouseEnter(object sender, EventArgs e)
        {
            // The same hover rule, applied to page 2.
            if (pageindex != 2 && Panel_HotKeySet.BackColor != Color.Silver)
            {
                Panel_HotKeySet.BackColor = Color.Silver;
            }
        }

        private void Panel_HotKeySet_MouseLeave(object sender, EventArgs e)
        {
            if (pageindex != 2 && Panel_HotKeySet.BackColor != Color.WhiteSmoke)
            {
                Panel_HotKeySet.BackColor = Color.WhiteSmoke;
            }
        }

        private void Panel_HotKeySet_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && pageindex != 2)
            {
                SwitchPage(2);
            }
        }

        private void LB_PanHotKey_MouseEnter(object sender, EventArgs e)
        {
            Panel_HotKeySet_MouseEnter(sender, e);
        }

        private void LB_PanHotKey_MouseLeave(object sender, EventArgs e)
        {
            Panel_HotKeySet_MouseLeave(sender, e);
        }

        private void LB_PanHotKey_MouseClick(object sender, MouseEventArgs e)
        {
            Panel_HotKeySet_MouseClick(sender, e);
        }

        private void Panel_PrtRedirectSet_MouseEnter(object sender, EventArgs e)
        {
            // The same hover rule, applied to page 3.
            if (pageindex != 3 && Panel_PrtRedirectSet.BackColor != Color.Silver)
            {
                Panel_PrtRedirectSet.BackColor = Color.Silver;
            }
        }

        private void Panel_PrtRedirectSet_MouseLeave(object sender, EventArgs e)
        {
            if (pageindex != 3 && Panel_PrtRedirectSet.BackColor != Color.WhiteSmoke)
            {
                Panel_PrtRedirectSet.BackColor = Color.WhiteSmoke;
            }
        }

        private void Panel_PrtRedirectSet_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && pageindex != 3)
            {
                SwitchPage(3);
            }
        }

        private void LB_PanPrtRedirect_MouseEnter(object sender, EventArgs e)
        {
            Panel_PrtRedirectSet_MouseEnter(sender, e);
        }

        private void LB_PanPrtRedirect_MouseLeave(object sender, EventArgs e)
        {
            Panel_PrtRedirectSet_MouseLeave(sender, e);
        }

        private void LB_PanPrtRedirect_MouseClick(object sender, MouseEventArgs e)
        {
            Panel_PrtRedirectSet_MouseClick(sender, e);
        }


        #endregion

        #region 控件事件
        //屏幕截取的界面修改后，此事件也要改变
        private void CheckBox_ScreenCapture_CheckedChanged(object sender, EventArgs e)
        {
            // Checking reveals the mode panel, and turns screen capture back on when its radio is
            // still chosen; otherwise nothing is stored until a radio is chosen. Unchecking turns
            // capture off in the head form, clears the picked target there, resets the picker
            // image, and stores "0" in ParID 15 only when the stored value differs.
            if (CheckBox_ScreenCapture.Checked)
            {
                if (!Panel_ScreenCapture.Visible)
                {
                    Panel_ScreenCapture.Visible = true;
                }
                if (RadioBT_ScreenCapture.Checked)
                {
                    RadioBT_ScreenCapture_CheckedChanged(RadioBT_ScreenCapture, e);
                }
            }
            else
            {
                //关闭时修改updatecapwhandle
                minibox_head_fm.SetScreenCaponoff(false);


                // These nine values are the same set that MouseMove fills and passes to
                // SetScreenCapPar, in the same argument order.
                controlShap = RECT.Zero();
                rootName = "";
                rootClassName = "";
                txtname = "";
                txth = "";
                txtc = "";
                txtid = "";
                txtshap = "";
                txtp = "";
                minibox_head_fm.SetScreenCapPar(controlShap, rootName, rootClassName, txtname, txth, txtc, txtid, txtshap, txtp);                
                _hWnd = IntPtr.Zero;
                minibox_head_fm.SetScreenCapIntPtr(_hWnd);
                // The plain picker image replaces the crosshair, showing that no target is held.
                dragPictureBox.Image = Image.FromFile(string.Format("{0}{1}{2}{3}", AppDomain.CurrentDomain.BaseDirectory, "Images\\", "MouseClick", ".png"));

                //当前局部参数为是
                ClientBLLBaseOp baseop = new ClientBLLBaseOp();
                SysLocalParameter sys_lp5 = new SysLocalParameter();
                sys_lp5.ParID = "15";
                sys_lp5 = baseop.GetSysLocalParameterByID(sys_lp5);
                //如果当前局部参数获得了，并且不等于0
                if (sys_lp5 != null && sys_lp5.ParValue != "0")
                {
                    sys_lp5.ParValue = "0";
                    baseop.UpdateSysLocalParameter(sys_lp5);
                }

                if (Panel_ScreenCapture.Visible)
                {
                    Panel_ScreenCapture.Visible = false;
                }
            }
        }

        private void CheckBox_AuthRetCap_CheckedChanged(object sender, EventArgs e)
        {
            // Checked stores "0" in ParID 17 and unchecked stores "1", matching how InitMainPaySet
            // reads it. The head form is updated first, and storage is written only when the
            // record exists and its value changes.
            if (CheckBox_AuthRetCap.Checked)
            {
                minibox_head_fm.SetAuthRetonoff(true);
                ClientBLLBaseOp baseop = new ClientBLLBaseOp();
                SysLocalParameter sys_lp7 = new SysLocalParameter();
                sys_lp7.ParID = "17";
                sys_lp7 = baseop.GetSysLocalParameterByID(sys_lp7);
                //如果当前局部参数获得了，并且不等于0
                if (sys_lp7 != null && sys_lp7.ParValue != "0")
                {
                    sys_lp7.ParValue = "0";
                    baseop.UpdateSysLocalParameter(sys_lp7);
                }
            }
            else
            {
                minibox_head_fm.SetAuthRetonoff(false);

                ClientBLLBaseOp baseop = new ClientBLLBaseOp();
                SysLocalParameter sys_lp7 = new SysLocalParameter();
                sys_lp7.ParID = "17";
                sys_lp7 = baseop.GetSysLocalParameterByID(sys_lp7);
                //如果当前局部参数获得了，并且不等于1
                if (sys_lp7 != null && sys_lp7.ParValue != "1")
                {
                    sys_lp7.ParValue = "1";
                    baseop.UpdateSysLocalParameter(sys_lp7);
                }
            }
        }

        private void CheckBox_CloseHook_CheckedChanged(object sender, EventArgs e)
        {
            // The same pattern as the authorisation checkbox, applied to ParID 18 and the head
            // form's SetAuthCap_AfterTrade.
            if (CheckBox_CloseHook.Checked)
            {
                minibox_head_fm.SetAuthCap_AfterTrade(true);
                ClientBLLBaseOp baseop = new ClientBLLBaseOp();
                SysLocalParameter sys_lp7 = new SysLocalParameter();
                sys_lp7.ParID = "18";
                sys_lp7 = baseop.GetSysLocalParameterByID(sys_lp7);
                //如果当前局部参数获得了，并且不等于0
                if (sys_lp7 != null && sys_lp7.ParValue != "0")
                {
                    sys_lp7.ParValue = "0";
                    baseop.UpdateSysLocalParameter(sys_lp7);
                }
            }
            else
            {
                minibox_head_fm.SetAuthCap_AfterTrade(false);

                ClientBLLBaseOp baseop = new ClientBLLBaseOp();
                SysLocalParameter sys_lp7 = new SysLocalParameter();
                sys_lp7.ParID = "18";
                sys_lp7 = baseop.GetSysLocalParameterByID(sys_lp7);
                //如果当前局部参数获得了，并且不等于1
                if (sys_lp7 != null && sys_lp7.ParValue != "1")
                {
                    sys_lp7.ParValue = "1";
                    baseop.UpdateSysLocalParameter(sys_lp7);
                }
            }
        }

        private void RadioBT_ScreenCapture_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting screen capture turns it on in the head form and stores "1" in ParID 15.
            // The picker, amount box and interval controls are revealed, and the interval
            // reloaded, only while the picker is still hidden, so checking the radio again does
            // not reset an edited interval.
            if (RadioBT_ScreenCapture.Checked)
            {
                minibox_head_fm.SetScreenCaponoff(true);
                //更改当前局部参数
                ClientBLLBaseOp baseop = new ClientBLLBaseOp();
                SysLocalParameter sys_lp5 = new SysLocalParameter();
                sys_lp5.ParID = "15";
                sys_lp5 = baseop.GetSysLocalParameterByID(sys_lp5);
                //如果当前局部参数获得了
                if (sys_lp5 != null && sys_lp5.ParValue != "1")
                {
                    sys_lp5.ParValue = "1";
                    baseop.UpdateSysLocalParameter(sys_lp5);
                }


                if (!dragPictureBox.Visible)
                {
                    dragPictureBox.Visible = true;
                    TB_ScreenCapNO.Visible = true;
                    LB_ScreenCapTimeSpan.Visible = true;

                    sys_lp5 = new SysLocalParameter();
                    sys_lp5.ParID = "16";
                    sys_lp5 = baseop.GetSysLocalParameterByID(sys_lp5);
                    // The same default and the same 500 to 5000 range rule as in InitMainPaySet.
                    NumUD_TimeSpan.Value = 500;
                    if (sys_lp5 != null)
                    {
                        NumUD_TimeSpan.Value = Convert.ToInt32(sys_lp5.ParValue);
                    }
                    NumUD_TimeSpan.Visible = true;
                    LB_TimeUnit.Visible = true;
                    BT_SaveTimeSpan.Visible = true;

                }
            }
            else
            {
                //更改当前句柄的指针为无效指针
                minibox_head_fm.SetScreenCaponoff(false);

                // Leaving screen capture, either directly or because the serial radio took over,
                // clears the target on the head form just as unchecking the main checkbox does,
                // and hides the picker row. ParID 15 is not written here; the serial handler or
                // the main checkbox stores the new mode.
                controlShap = RECT.Zero();
                rootName = "";
                rootClassName = "";
                txtname = "";
                txth = "";
                txtc = "";
                txtid = "";
                txtshap = "";
                txtp = "";
                minibox_head_fm.SetScreenCapPar(controlShap, rootName, rootClassName, txtname, txth, txtc, txtid, txtshap, txtp);
                _hWnd = IntPtr.Zero;
                minibox_head_fm.SetScreenCapIntPtr(_hWnd);

                dragPictureBox.Image = Image.FromFile(string.Format("{0}{1}{2}{3}", AppDomain.CurrentDomain.BaseDirectory, "Images\\", "MouseClick", ".png"));
                if (dragPictureBox.Visible)
                {
                    dragPictureBox.Visible = false;
                    TB_ScreenCapNO.Text = "";
                    TB_ScreenCapNO.Visible = false;
                    LB_ScreenCapTimeSpan.Visible = false;
                    NumUD_TimeSpan.Visible = false;
                    LB_TimeUnit.Visible = false;
                    BT_SaveTimeSpan.Visible = false;
                }
            }
        }

        private void RadioBT_SerialPort_CheckedChanged(object sender, EventArgs e)
        {
            // Stores "2" in ParID 15 only when the value differs. The screen-mode reset comes from
            // the screen radio's handler, which fires as this radio replaces it. Unchecking this
            // radio does nothing here.
            if (RadioBT_SerialPort.Checked)
            {
                ClientBLLBaseOp baseop = new ClientBLLBaseOp();
                SysLocalParameter sys_lp5 = new SysLocalParameter();
                sys_lp5.ParID = "15";
                sys_lp5 = baseop.GetSysLocalParameterByID(sys_lp5);
                if (sys_lp5 != null && sys_lp5.ParValue != "2")
                {
                    sys_lp5.ParValue = "2";
                    baseop.UpdateSysLocalParameter(sys_lp5);
                }
            }
        }
        //截取
        private void dragPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs on every mouse move but does work only between MouseDown and MouseUp. The
            // picture box holds the mouse capture while the button is down, so moves keep arriving
            // while the pointer is over other programs' windows.
            POINT point;//x标当前位置
            IntPtr hwndTemp;
            RECT controlRectTemp;
            if (_dragging)
            {
                //获得当前鼠标位置
                point = (POINT)Control.MousePosition;
                // GetCursorPos gives the screen position; if it fails, Control.MousePosition, also
                // in screen coordinates, is used instead.
                if (!WindowApi.GetCursorPos(out point))//取得鼠标位置出错
                {
                    point = (POINT)Control.MousePosition;
                }

                hwndTemp = IntPtr.Zero;

                POINT pointTemp = new POINT(point.X, point.Y);
                WindowApi.ClientToScreen(hwndTemp, ref point);
                // The window under the pointer is looked up from the unmodified copy of the
                // position.
                hwndTemp = WindowApi.WindowFromPointEx(pointTemp);

                // At the start of a drag the picker itself is under the pointer; it is treated as
                // no window, so the dialog never targets its own control.
                if (hwndTemp == dragPictureBox.Handle)//目前的截取句柄是截取本身句柄
                {
                    hwndTemp = IntPtr.Zero;
                }

                // The old frame is erased (a second inversion on the same window) and a new one
                // drawn only when the window under the pointer changes, so a frame is never left
                // on more than one window.
                if (hwndTemp != _hWndCurrent)//句柄对比：如果是新句柄变化了，进参数处理
                {
                    DrawRevFrame(_hWndCurrent);

                    WindowApi.GetWindowRect(hwndTemp, out controlRectTemp);
                    int Left0 = controlRectTemp.Left;
                    int Top0 = controlRectTemp.Top;
                    WindowApi.GetClientRect(hwndTemp, out controlRectTemp);
                    WindowApi.MapWindowPoints(hwndTemp, IntPtr.Zero, ref controlRectTemp, 2);
                    Left0 = controlRectTemp.Left - Left0;
                    Top0 = controlRectTemp.Top - Top0;
                    WindowApi.OffsetRect(ref controlRectTemp, -controlRectTemp.Left, -controlRectTemp.Top);
                    WindowApi.OffsetRect(ref controlRectTemp, Left0, Top0);

                    DrawRevFrame(hwndTemp);

                    _hWndCurrent = hwndTemp;
                }


                // With a target, its details are read through Win32: the top-level window, the
                // titles and classes of both windows, the control's ID and its screen rectangle.
                // The handle also goes to the head form at once.
                if (_hWndCurrent != IntPtr.Zero)//目前
                {
                    _hWnd = _hWndCurrent;
                    //根据当前句柄的父句柄
                    _Root = WindowApi.findRootWindow(_hWnd);

                    //根据标题，设置文本框最大长度是目前输入法的长度
                    rootName = WindowApi.GetWindowTextEX(_Root);
                    //根据类型，设置文本框最大长度是目前输入法的长度
                    rootClassName = WindowApi.GetClassName(_Root);

                    //根据标题获得txt
                    txtname = WindowApi.GetWindowTextEX(_hWndCurrent);

                    // The amount preview takes the first signed decimal number in the control's
                    // text after commas are removed. Example: "Sum: 1,234.5" becomes "Sum:
                    // 1234.5", matches "1234.5" and shows "￥1234.50". Text with no digits leaves
                    // the box as it was.
                    string matchstring = txtname;
                    if (!String.IsNullOrEmpty(matchstring))
                    {
                        matchstring = matchstring.Replace(",", "");
                        string pattern = @"[+-]?\d+[.]?\d*";
                        if (Regex.IsMatch(matchstring, pattern))
                        {
                            decimal dec = decimal.Parse(Regex.Match(matchstring, pattern).Value.ToString());
                            TB_ScreenCapNO.Text = "￥" + dec.ToString("f2");
                        }
                    }
                    // txth comes from hwndTemp, which equals _hWndCurrent after the block above.
                    txth = hwndTemp.ToString();
                    txtc = WindowApi.GetClassName(_hWndCurrent);
                    RECT controlRectTemp1 = new RECT();
                    // GWL_ID reads the control's ID from the window's data.
                    txtid = WindowApi.GetWindowLong(_hWndCurrent, WindowLongFlags.GWL_ID).ToString();
                    WindowApi.GetWindowRect(hwndTemp, out controlRectTemp1);
                    txtshap = controlRectTemp1.ToString();
                    controlShap = controlRectTemp1;



                    //更新公共窗体部分
                    minibox_head_fm.SetScreenCapIntPtr(_hWnd);
                }
                else
                {
                    // With no target, _hWnd is cleared, but the other capture values keep what the
                    // last target set and are still sent to the head form below.
                    _hWnd = IntPtr.Zero;
                    _Root = WindowApi.findRootWindow(_hWnd);
                }
                // txtp is refreshed in both cases. All nine values are then sent, so the head form
                // matches the last move, and the dialog is brought back to the foreground.
                txtp = _Root.ToString();
                //文本框置数
                minibox_head_fm.SetScreenCapPar(controlShap, rootName, rootClassName, txtname, txth, txtc, txtid, txtshap, txtp);

                //x标置前台
                WindowApi.SetForegroundWindow(this.Handle);
            }
        }

        private void dragPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag: restores the cursor, erases the frame by inverting it again, and
            // zeroes _hWndCurrent so the next drag draws a new frame even over the same window.
            // _hWnd and the values already forwarded are kept as the chosen target.
            if (_dragging)
            {
                _dragging = false;
                this.Cursor = Cursors.Default;

                if (_hWndCurrent != IntPtr.Zero)
                {
                    DrawRevFrame(_hWndCurrent);
                    _hWndCurrent = IntPtr.Zero;
                }
                // The crosshair image appears only if some target handle has been recorded in
                // txth.
                if (!String.IsNullOrEmpty(txth))//当有句柄产生时才显示
                {
                    dragPictureBox.Image = _imgAppCross;
                }
            }
        }

        private void dragPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a drag and clears the amount preview, so it shows only what this drag reads.
            _dragging = true;
            TB_ScreenCapNO.Text = "";

            this.Cursor = _curCross;
        }

        private void BT_SaveTimeSpan_Click(object sender, EventArgs e)
        {
            // The interval goes to the head form first. It is then stored in ParID 16 as the
            // decimal's text, for example "800", only when a record exists and the text differs.
            minibox_head_fm.SetScreenCapTimeSpan(Convert.ToInt32(NumUD_TimeSpan.Value));
            ClientBLLBaseOp baseop = new ClientBLLBaseOp();
            SysLocalParameter sys_lp5 = new SysLocalParameter();
            sys_lp5.ParID = "16";
            sys_lp5 = baseop.GetSysLocalParameterByID(sys_lp5);
            if (sys_lp5 != null)
            {
                if (sys_lp5.ParValue != NumUD_TimeSpan.Value.ToString())
                {
                    sys_lp5.ParValue = NumUD_TimeSpan.Value.ToString();
                    baseop.UpdateSysLocalParameter(sys_lp5);
                }
            }



            //如果当前句柄为有效句柄
            if (_hWnd != IntPtr.Zero)
            {
                //步骤1,清空缓存文件
                ScreenCapManager.DeleteAllScrCapLocInf();

                //步骤2,根据当前的界面设置的值，保存截取的坐标信息
                IntPtr temp_hwnd = IntPtr.Zero;
                // With a picked target, saved location data is deleted and rebuilt.
                // GetAndSavScrCapLocInf is called first with _hWnd, then with each handle it
                // returns through the out argument, until that handle is zero. Without a target,
                // nothing is deleted.
                ScreenCapManager.GetAndSavScrCapLocInf(_hWnd, LB_AccountID.Text, LB_ShopID.Text, "", out temp_hwnd);
                while (temp_hwnd != IntPtr.Zero)
                {
                    ScreenCapManager.GetAndSavScrCapLocInf(temp_hwnd, LB_AccountID.Text, LB_ShopID.Text, "", out temp_hwnd);
                }
            }
        }

        private void BT_SetPrint_Click(object sender, EventArgs e)
        {
            // Each child dialog is shown modally and TopMost, then disposed, because a form shown
            // with ShowDialog is not disposed when it closes.
            SetSmallTicKet_Form set_st_fm = new SetSmallTicKet_Form(LB_AccountID.Text, LB_UserLoginName.Text);
            set_st_fm.TopMost = true;
            set_st_fm.ShowDialog();
            set_st_fm.Dispose();
        }

        private void TB_MiniBoxLstTimPrt_KeyDown(object sender, KeyEventArgs e)
        {
            // The boxes are read-only, so this handler is the only way to set a key. HotKeyHelper
            // turns the pressed key into its display string, which replaces the whole text;
            // nothing is stored until the save button.
            TB_MiniBoxLstTimPrt.Text = HotKeyHelper.GetStringKeyValueForMiniBoxHotKey(e);

            SetTextBoxFocus(TB_MiniBoxLstTimPrt);
        }

        private void TB_OpenHook_KeyDown(object sender, KeyEventArgs e)
        {
            TB_OpenHook.Text = HotKeyHelper.GetStringKeyValueForMiniBoxHotKey(e);
            SetTextBoxFocus(TB_OpenHook);
        }

        private void TB_MiniBoxLstTimRedictPrt_KeyDown(object sender, KeyEventArgs e)
        {
            TB_MiniBoxLstTimRedictPrt.Text = HotKeyHelper.GetStringKeyValueForMiniBoxHotKey(e);

            SetTextBoxFocus(TB_MiniBoxLstTimRedictPrt);
        }

        private void TB_UpdateScrCapWhdl_KeyDown(object sender, KeyEventArgs e)
        {
            TB_UpdateScrCapWhdl.Text = HotKeyHelper.GetStringKeyValueForMiniBoxHotKey(e);

            SetTextBoxFocus(TB_UpdateScrCapWhdl);
        }

        private void BT_SaveMiniBoxHotKey_Click(object sender, EventArgs e)
        {
            //输入检查
            if (InputCheck())
            {
                // Runs only after InputCheck has rebuilt hotkeymanager from the four boxes. Each
                // entry becomes a row with KeyType "0" and with its explanation as KeyDesc, or an
                // empty string when it has none.
                ClientBLLBaseOp baseop = new ClientBLLBaseOp();
                List<HotKeyTable> list_hotkeytable = new List<HotKeyTable>();
                for (int i = 0; i < hotkeymanager.List_HotKey.Count; i++)
                {
                    HotKeyTable hotkeytable = new HotKeyTable();
                    hotkeytable.KeyName = hotkeymanager.List_HotKey[i].KeyName;
                    hotkeytable.KeyValue = hotkeymanager.List_HotKey[i].Key;
                    hotkeytable.KeyType = "0";
                    hotkeytable.KeyDesc = "";
                    if (!String.IsNullOrEmpty(hotkeymanager.List_HotKey[i].KeyExplain))
                    {
                        hotkeytable.KeyDesc = hotkeymanager.List_HotKey[i].KeyExplain;
                    }
                    list_hotkeytable.Add(hotkeytable);
                }


                // All rows are written in one UpdateHotKeyTable call. The head form's cache, which
                // InitMainHotKeySet reads, is replaced only when that call reports success;
                // otherwise a timed message appears and the cache keeps the old keys.
                bool res = baseop.UpdateHotKeyTable(list_hotkeytable);
                baseop = null;


                if (res)
                {
                    //更新本地缓存
                    minibox_head_fm.SetCacheHotKey(hotkeymanager.List_HotKey);
                }
                else
                {
                    SmallTimerMessage_Form timerfrm = new SmallTimerMessage_Form("热键设置失败，请重试！", 1000);
                    timerfrm.ShowDialog();
                    timerfrm.Dispose();
                }
            }
        }

        private void BT_LstCapData_Click(object sender, EventArgs e)
        {
            ClientBLLBaseOp baseop = new ClientBLLBaseOp();
            // Looks up the last transaction for the hidden account id and opens its detail by
            // clientTransCode. When there is none, a timed message is shown instead.
            TransDetail transorder = baseop.GetLstTimTransDetail(LB_AccountID.Text);
            if (transorder != null)
            {
                MiniBox_LstCapData_Form lstcap_fm = new MiniBox_LstCapData_Form(transorder.clientTransCode);
                lstcap_fm.TopMost = true;
                lstcap_fm.ShowDialog();
                lstcap_fm.Dispose();
            }
            else
            {
                SmallTimerMessage_Form timerfrm = new SmallTimerMessage_Form("没有前次交易信息！", 1000);
                timerfrm.ShowDialog();
                timerfrm.Dispose();
            }
        }

        private void CheckBox_PrtRedirect_CheckedChanged(object sender, EventArgs e)
        {
            // Checked stores "1" and unchecked stores "0" in ParID 23, only when a record exists
            // and the value differs; nothing is sent to the head form.
            if (CheckBox_PrtRedirect.Checked)
            {
                ClientBLLBaseOp baseop = new ClientBLLBaseOp();
                SysLocalParameter sys_lp = new SysLocalParameter();
                sys_lp.ParID = "23";
                sys_lp = baseop.GetSysLocalParameterByID(sys_lp);
                //如果当前局部参数获得了，并且不等于1
                if (sys_lp != null && sys_lp.ParValue != "1")
                {
                    sys_lp.ParValue = "1";
                    baseop.UpdateSysLocalParameter(sys_lp);
                }
            }
            else
            {
                ClientBLLBaseOp baseop = new ClientBLLBaseOp();
                SysLocalParameter sys_lp7 = new SysLocalParameter();
                sys_lp7.ParID = "23";
                sys_lp7 = baseop.GetSysLocalParameterByID(sys_lp7);
                //如果当前局部参数获得了，并且不等于0
                if (sys_lp7 != null && sys_lp7.ParValue != "0")
                {
                    sys_lp7.ParValue = "0";
                    baseop.UpdateSysLocalParameter(sys_lp7);
                }
            }
        }

        private void BT_SetAutoRun_Click(object sender, EventArgs e)
        {
            SetAutoRun_Form set_auto_fm = new SetAutoRun_Form();
            set_auto_fm.TopMost = true;
            set_auto_fm.ShowDialog();
            set_auto_fm.Dispose();
        }

        private void BT_SetThirdSoftware_Click(object sender, EventArgs e)
        {
            SetCapPrintInfo_Form set_capprint_fm = new SetCapPrintInfo_Form();
            set_capprint_fm.TopMost = true;
            set_capprint_fm.ShowDialog();
            set_capprint_fm.Dispose();
        }

        private void BT_SavePrtRedirectType_Click(object sender, EventArgs e)
        {
            ClientBLLBaseOp baseop = new ClientBLLBaseOp();
            SysLocalParameter sys_lp = new SysLocalParameter();
            sys_lp.ParID = "24";
            sys_lp = baseop.GetSysLocalParameterByID(sys_lp);
            if (sys_lp != null)
            {
                // Writes the selected TypeValue, "0" to "4", to ParID 24 whenever the record
                // exists. The combo is bound in InitMainPrtRedirect, which runs before this page's
                // button can be clicked.
                sys_lp.ParValue = CB_RedirectType.SelectedValue.ToString();
                baseop.UpdateSysLocalParameter(sys_lp);
            }
            baseop = null;
        }
        #endregion
        #endregion
    }
}
