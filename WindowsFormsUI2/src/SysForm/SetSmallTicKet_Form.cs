/*
 * Lets staff edit receipt-printing settings that are stored as numbered local parameters, and
 * copies the saved values into the shared GlobalVar session state. The two-argument constructor
 * fills the printer list, binds the yes/no and show/hide option lists, then reads parameters 12,
 * 13, 6, 7, 8, 9, 10, 11 and 41 into the controls. Save runs InputCheck and re-reads each
 * parameter by ID. It overwrites each value from the matching control, writes them all back in one
 * UpdateSysLocalParameter call, copies the same values into GlobalVar and closes. Each option's
 * stored code is also its list index, so the order of the option lists must match the stored
 * codes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsUI2.MessageForm;
using ClassLibrary.Entities;
using ClassLibrary.UIShow;
using System.Speech.Synthesis;
using System.Speech.AudioFormat;
using ClassLibrary.TableStructure;
using System.Drawing.Printing;
using ClassLibrary.Utilities;
using ClientBusinessBLL.Interface;
namespace WindowsFormsUI2.SysForm
{
    public partial class SetSmallTicKet_Form : FFormStyle.fForm
    {
        #region  属性定义
        /// <summary>
        /// 小票打印信息
        /// </summary>
        private List<TypeShow> List_IfPrintShow = new List<TypeShow>();
        /// <summary>
        /// Builds the print-receipt choices: value "0" for yes at index 0 and value "1" for no at
        /// index 1. The constructor selects an item by index using Convert.ToInt32 of the stored
        /// value, so this order must stay aligned with the codes. InputCheck also treats "0" as the
        /// case that needs a printer.
        /// </summary>
        private void GetList_IfPrintShow()
        {
            // A fresh list is created on each call, so calling the method twice does not duplicate
            // the two entries.
            List_IfPrintShow = new List<TypeShow>();
            TypeShow typeshow = new TypeShow();
            typeshow.TypeValue = "0";
            typeshow.TypeName = "是";
            List_IfPrintShow.Add(typeshow);

            typeshow = new TypeShow();
            typeshow.TypeValue = "1";
            typeshow.TypeName = "否";
            List_IfPrintShow.Add(typeshow);
        }

        /// <summary>
        /// 显示列表
        /// </summary>
        private List<TypeShow> List_DisplayShow = new List<TypeShow>();
        /// <summary>
        /// Builds the show/hide choices for the three dialog toggles: "0" for show at index 0 and
        /// "1" for hide at index 1. As with the print list, the stored code is used directly as
        /// SelectedIndex, so a stored "1" selects the hide entry.
        /// </summary>
        private void GetList_DisplayShow()
        {
            List_DisplayShow = new List<TypeShow>();
            TypeShow typeshow = new TypeShow();
            typeshow.TypeValue = "0";
            typeshow.TypeName = "显示";
            List_DisplayShow.Add(typeshow);

            typeshow = new TypeShow();
            typeshow.TypeValue = "1";
            typeshow.TypeName = "不显示";
            List_DisplayShow.Add(typeshow);
        }
   
        #endregion

        #region  构造函数
        /// <summary>
        /// Only lays out the controls. No lists are bound and no stored values are read, so the
        /// option boxes start empty; the two-argument constructor is the one that prepares the
        /// dialog for editing.
        /// </summary>
        public SetSmallTicKet_Form()
        {
            InitializeComponent();
        }

        public SetSmallTicKet_Form(string accountid, string userloginname)
        {
            InitializeComponent();

            // The account and login name are kept in labels that the designer hides, so they
            // travel with the form without being shown.
            LB_AccountID.Text = accountid;
            LB_UserLoginName.Text = userloginname;

            GetList_DisplayShow();
            GetList_IfPrintShow();

            // Must run before parameter 13 is read below, because the saved printer is selected
            // only when it already appears in the list.
            InitprinterComboBox();

            // One business-layer object serves every lookup below. Each lookup passes a parameter
            // carrying only ParID and gets the stored row back; a null result leaves the control
            // at its default.
            ClientBusinessBLL.ClientBLLBaseOp clientbaseop = new ClientBusinessBLL.ClientBLLBaseOp();
            SysLocalParameter syslocalpar = null;

            // DataSource is set before SelectedIndex because selecting an index in a box with no
            // items would fail. Binding the two-item list makes indexes 0 and 1 valid.
            CB_IfPrint.DataSource = List_IfPrintShow;
            CB_IfPrint.DisplayMember = "TypeName";
            CB_IfPrint.ValueMember = "TypeValue";
            syslocalpar = new ClassLibrary.TableStructure.SysLocalParameter();
            syslocalpar.ParID = "12";
            syslocalpar = clientbaseop.GetSysLocalParameterByID(syslocalpar);
            if (syslocalpar != null)
            {
                // The stored text becomes the index directly, so "1" selects "否". A non-numeric
                // value makes Convert.ToInt32 throw a FormatException, and a number other than 0
                // or 1 lies outside the item range.
                CB_IfPrint.SelectedIndex = Convert.ToInt32(syslocalpar.ParValue);
            }

            syslocalpar = new ClassLibrary.TableStructure.SysLocalParameter();
            syslocalpar.ParID = "13";
            syslocalpar = clientbaseop.GetSysLocalParameterByID(syslocalpar);
            // A saved printer that is no longer in the local list is not selected, which leaves
            // the box blank. If printing is set to yes, InputCheck then makes the user choose a
            // printer before saving.
            if (syslocalpar != null && CB_List_Printers.Items.Contains(syslocalpar.ParValue))
            {
                CB_List_Printers.SelectedItem = syslocalpar.ParValue;
            }

            syslocalpar = new ClassLibrary.TableStructure.SysLocalParameter();
            syslocalpar.ParID = "6";
            syslocalpar = clientbaseop.GetSysLocalParameterByID(syslocalpar);
            if (syslocalpar != null)
            {
                // Custom lines are loaded verbatim. Save writes them back untrimmed, so leading or
                // trailing spaces survive a round trip.
                TB_CustomData1.Text = syslocalpar.ParValue;
            }

            syslocalpar = new ClassLibrary.TableStructure.SysLocalParameter();
            syslocalpar.ParID = "7";
            syslocalpar = clientbaseop.GetSysLocalParameterByID(syslocalpar);
            if (syslocalpar != null)
            {
                TB_CustomData2.Text = syslocalpar.ParValue;
            }


            syslocalpar = new ClassLibrary.TableStructure.SysLocalParameter();
            syslocalpar.ParID = "8";
            syslocalpar = clientbaseop.GetSysLocalParameterByID(syslocalpar);
            if (syslocalpar != null)
            {
                TB_CustomData3.Text = syslocalpar.ParValue;
            }

            // Each of the three dialog boxes is bound to its own copy of List_DisplayShow, so each
            // keeps its own position, set from its own parameter: 9, 10 and 11 in turn.
            CB_PrintDialog.DataSource = List_DisplayShow;
            CB_PrintDialog.DisplayMember = "TypeName";
            CB_PrintDialog.ValueMember = "TypeValue";
            syslocalpar = new ClassLibrary.TableStructure.SysLocalParameter();
            syslocalpar.ParID = "9";
            syslocalpar = clientbaseop.GetSysLocalParameterByID(syslocalpar);
            if (syslocalpar != null)
            {
                CB_PrintDialog.SelectedIndex = Convert.ToInt32(syslocalpar.ParValue);
            }

            CB_PageSetupDialog.DataSource = new List<TypeShow>(List_DisplayShow);
            CB_PageSetupDialog.DisplayMember = "TypeName";
            CB_PageSetupDialog.ValueMember = "TypeValue";
            syslocalpar = new ClassLibrary.TableStructure.SysLocalParameter();
            syslocalpar.ParID = "10";
            syslocalpar = clientbaseop.GetSysLocalParameterByID(syslocalpar);
            if (syslocalpar != null)
            {
                CB_PageSetupDialog.SelectedIndex = Convert.ToInt32(syslocalpar.ParValue);
            }

            CB_PrintPreviewDialog.DataSource = new List<TypeShow>(List_DisplayShow);
            CB_PrintPreviewDialog.DisplayMember = "TypeName";
            CB_PrintPreviewDialog.ValueMember = "TypeValue";
            syslocalpar = new ClassLibrary.TableStructure.SysLocalParameter();
            syslocalpar.ParID = "11";
            syslocalpar = clientbaseop.GetSysLocalParameterByID(syslocalpar);
            if (syslocalpar != null)
            {
                CB_PrintPreviewDialog.SelectedIndex = Convert.ToInt32(syslocalpar.ParValue);
            }

            syslocalpar = new ClassLibrary.TableStructure.SysLocalParameter();
            syslocalpar.ParID = "41";
            syslocalpar = clientbaseop.GetSysLocalParameterByID(syslocalpar);
            if (syslocalpar != null)
            {
                // The copy count is shown as stored text. The KeyPress filter applies only to
                // typing, so a stored non-digit value would still appear here until InputCheck
                // rejects it on save.
                TB_printNumber.Text = syslocalpar.ParValue;
            }
        }
        #endregion

        #region   获得本地硬件的集合
        /// <summary>
        /// Gets the locally installed printer names from PrintManager and appends them to the
        /// printer box in the order returned. The manager is disposed as soon as the list is taken,
        /// since only the names are kept.
        /// </summary>
        private void InitprinterComboBox()
        {
            PrintManager manager = new PrintManager();
            List<string> info = manager.GetLocalPrinters();
            manager.Dispose();
            foreach (string p in info)
            {
                CB_List_Printers.Items.Add(p);
            }

        }
        #endregion

        #region 窗口初始加载
        /// <summary>
        /// Closes without writing anything, so edits made since the dialog opened are discarded and
        /// GlobalVar keeps its earlier values.
        /// </summary>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 数据校检
        /// </summary>
        /// <returns></returns>
        private bool InputCheck()
        {
            // The checks run in a fixed order and stop at the first failure, which shows a modal
            // message, disposes it, moves focus to the offending control and returns false. A
            // printer is required only when the print choice is "0" (yes); with "1" the printer
            // box may stay empty.
            if (("0".Equals(CB_IfPrint.SelectedValue.ToString()))
                && (CB_List_Printers.SelectedItem == null))
            {
                SmallMessage_Form frm = new SmallMessage_Form("当需要打印小票时，必须选定指定打印机！");
                frm.ShowDialog();
                frm.Dispose();
                CB_List_Printers.Focus();
                return false;
            }

            // An empty custom line skips the character check entirely, so blank content is always
            // accepted. Non-empty text is tested after trimming, using StringCheckChar with mode
            // "5".
            if ((TB_CustomData1.Text.Trim() != "") && (!PublicStringHelper.StringCheckChar(TB_CustomData1.Text.Trim(), "5")))
            {
                SmallMessage_Form frm = new SmallMessage_Form("自定义打印内容1有非法字符，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_CustomData1.Focus();
                return false;
            }

            if ((TB_CustomData2.Text.Trim() != "") && (!PublicStringHelper.StringCheckChar(TB_CustomData2.Text.Trim(), "5")))
            {
                SmallMessage_Form frm = new SmallMessage_Form("自定义打印内容2有非法字符，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_CustomData2.Focus();
                return false;
            }

            if ((TB_CustomData3.Text.Trim() != "") && (!PublicStringHelper.StringCheckChar(TB_CustomData3.Text.Trim(), "5")))
            {
                SmallMessage_Form frm = new SmallMessage_Form("自定义打印内容3有非法字符，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_CustomData3.Focus();
                return false;
            }

            // An empty or whitespace-only count is rejected first, so the mode "1" check below
            // always receives at least one character. MaxLength 2 on the box limits the typed
            // count to two characters.
            if (TB_printNumber.Text.Trim() == "")
            {
                SmallMessage_Form frm = new SmallMessage_Form("打印小票份数为空，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_printNumber.Focus();
                return false;
            }

            // The count must also pass StringCheckChar with mode "1" before Save both stores it as
            // text and converts it to a number.
            if (!PublicStringHelper.StringCheckChar(TB_printNumber.Text.Trim(),"1"))
            {
                SmallMessage_Form frm = new SmallMessage_Form("打印小票份数有非法字符，请重新输入！");
                frm.ShowDialog();
                frm.Dispose();
                TB_printNumber.Focus();
                return false;
            }

            

            return true;
        }
        /// <summary>
        ///  保存设置的参数
        /// </summary>
        private void BT_Save_Click(object sender, EventArgs e)
        {

            // When any check fails, nothing is written and the dialog stays open.
            if (InputCheck())
            {
                ClientBusinessBLL.ClientBLLBaseOp clientbaseop = new ClientBusinessBLL.ClientBLLBaseOp();
                List<SysLocalParameter> syslocalparlist = new List<SysLocalParameter>();

                // Each parameter is fetched by ID, and only rows that exist are changed and
                // queued. A missing row is skipped, not created, so the later bulk update touches
                // only parameters already present.
                SysLocalParameter par = new SysLocalParameter();
                par.ParID = "12";
                par = clientbaseop.GetSysLocalParameterByID(par);
                if (par != null)
                {
                    par.ParValue = CB_IfPrint.SelectedValue.ToString();
                    syslocalparlist.Add(par);
                }
              

                par = new SysLocalParameter();
                par.ParID = "13";
                par = clientbaseop.GetSysLocalParameterByID(par);
                // The printer row is updated only when a printer is selected. With printing turned
                // off and no printer chosen, the previously stored name stays in the store, while
                // GlobalVar.printerName below becomes "".
                if ((par != null) && (CB_List_Printers.SelectedItem != null))
                {
                    par.ParValue = CB_List_Printers.SelectedItem.ToString();
                    syslocalparlist.Add(par);
                }

                par = new SysLocalParameter();
                par.ParID = "6";
                par = clientbaseop.GetSysLocalParameterByID(par);
                if (par != null)
                {
                    // The custom text is stored as typed, untrimmed, although InputCheck validated
                    // its trimmed form. The copy count below is the only value trimmed before it
                    // is stored.
                    par.ParValue = TB_CustomData1.Text;
                    syslocalparlist.Add(par);
                }

                par = new SysLocalParameter();
                par.ParID = "7";
                par = clientbaseop.GetSysLocalParameterByID(par);
                if (par != null)
                {
                    par.ParValue = TB_CustomData2.Text;
                    syslocalparlist.Add(par);
                }

                par = new SysLocalParameter();
                par.ParID = "8";
                par = clientbaseop.GetSysLocalParameterByID(par);
                if (par != null)
                {
                    par.ParValue = TB_CustomData3.Text;
                    syslocalparlist.Add(par);
                }

                par = new SysLocalParameter();
                par.ParID = "9";
                par = clientbaseop.GetSysLocalParameterByID(par);
                if (par != null)
                {
                    par.ParValue = CB_PrintDialog.SelectedValue.ToString();
                    syslocalparlist.Add(par);
                }


                par = new SysLocalParameter();
                par.ParID = "10";
                par = clientbaseop.GetSysLocalParameterByID(par);
                if (par != null)
                {
                    par.ParValue = CB_PageSetupDialog.SelectedValue.ToString();
                    syslocalparlist.Add(par);
                }
              

                par = new SysLocalParameter();
                par.ParID = "11";
                par = clientbaseop.GetSysLocalParameterByID(par);
                if (par != null)
                {
                    par.ParValue = CB_PrintPreviewDialog.SelectedValue.ToString();
                    syslocalparlist.Add(par);
                }

                par = new SysLocalParameter();
                par.ParID = "41";
                par = clientbaseop.GetSysLocalParameterByID(par);
                if (par != null)
                {
                    par.ParValue = TB_printNumber.Text.Trim();
                    syslocalparlist.Add(par);
                }

                // All changed rows go out in a single call once the list is complete. GlobalVar is
                // updated afterwards so that the running session sees the new values at once.
                clientbaseop.UpdateSysLocalParameter(syslocalparlist);


                // The three dialog toggles and the print choice are copied as their codes "0" or
                // "1", the same text just written to parameters 9, 10, 11 and 12.
                GlobalVar.Instance.ifprintDialog = CB_PrintDialog.SelectedValue.ToString();
                GlobalVar.Instance.ifPageSetupDialog = CB_PageSetupDialog.SelectedValue.ToString();
                GlobalVar.Instance.ifPrintPreviewDialog = CB_PrintPreviewDialog.SelectedValue.ToString();
                GlobalVar.Instance.ifPrint = CB_IfPrint.SelectedValue.ToString();
                // Falls back to an empty name when no printer is selected. After InputCheck, that
                // can happen only when printing is set to "1".
                GlobalVar.Instance.printerName = CB_List_Printers.SelectedItem == null?"":CB_List_Printers.SelectedItem.ToString();
                GlobalVar.Instance.customPrintContent1 = TB_CustomData1.Text;
                GlobalVar.Instance.customPrintContent2 = TB_CustomData2.Text;
                GlobalVar.Instance.customPrintContent3 = TB_CustomData3.Text;
                try
                {
                   // Converts the trimmed count, so "05" becomes 5, and any conversion exception
                   // falls back to one copy. Parameter 41 keeps the stored text, so this fallback
                   // affects only the session value.
                   GlobalVar.Instance.printNumber = Convert.ToInt16(TB_printNumber.Text.Trim());
                }
                catch
                {
                    GlobalVar.Instance.printNumber = 1;
                }
               

                // The dialog closes only after a successful check and save.
                this.Close();
            }
            
        
        }

        private void SetSmallTicKet_Form_Load(object sender, EventArgs e)
        {
            // Centers the form on the primary screen using integer division. For example, with a
            // 1080-pixel-high screen and a 550-pixel-high form, Top = 540 - 275 = 265; Left is
            // computed the same way from the widths.
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
        }
        /// <summary>
        /// 根据接口风格设置不同的颜色风格
        /// </summary>
        private void SetInterfaceStyle()
        {
            // Style "1" paints the form and the listed controls black with white text, and style
            // "2" paints them blue with white text. Any other value matches no case and leaves the
            // designer colors unchanged.
            string styletype = GlobalVar.Instance.interfacestyletype;
            switch (styletype)
            {
                //古典风格
                case "1":

                    this.BackColor = System.Drawing.Color.Black;
                    this.TitleColor = System.Drawing.Color.White;
                    this.CloseBoxBackColor = System.Drawing.Color.Black;
                    this.CloseBoxForeColor = System.Drawing.Color.White;
                    this.MaxiBoxBackColor = System.Drawing.Color.Black;
                    this.MaxiBoxForeColor = System.Drawing.Color.White;
                    this.MiniBoxBackColor = System.Drawing.Color.Black;
                    this.MiniBoxForeColor = System.Drawing.Color.White;
                    label1.ForeColor = Color.White;
                    label2.ForeColor = Color.White;
                    label3.ForeColor = Color.White;
                    label4.ForeColor = Color.White;
                    label5.ForeColor = Color.White;
                    label6.ForeColor = Color.White;
                    label7.ForeColor = Color.White;
                    label8.ForeColor = Color.White;
                    TB_CustomData1.ForeColor = Color.White;
                    TB_CustomData1.BackColor = Color.Black;
                    TB_CustomData2.ForeColor = Color.White;
                    TB_CustomData2.BackColor = Color.Black;
                    TB_CustomData3.ForeColor = Color.White;
                    TB_CustomData3.BackColor = Color.Black;
                    CB_IfPrint.BackColor = Color.Black;
                    CB_IfPrint.ForeColor = Color.White;
                    CB_List_Printers.BackColor = Color.Black;
                    CB_List_Printers.ForeColor = Color.White;
                    CB_PrintDialog.BackColor = Color.Black;
                    CB_PrintDialog.ForeColor = Color.White;
                    CB_PageSetupDialog.BackColor = Color.Black;
                    CB_PageSetupDialog.ForeColor = Color.White;
                    CB_PrintPreviewDialog.BackColor = Color.Black;
                    CB_PrintPreviewDialog.ForeColor = Color.White;
                    BT_Save.BackColor = Color.Black;
                    BT_Save.ForeColor = Color.White;
                    BT_Cancel.BackColor = Color.Black;
                    BT_Cancel.ForeColor = Color.White;
                  
                    break;
                //乡村风格
                case "2":

                    this.BackColor = System.Drawing.Color.Blue;
                    this.TitleColor = System.Drawing.Color.White;
                    this.CloseBoxBackColor = System.Drawing.Color.Blue;
                    this.CloseBoxForeColor = System.Drawing.Color.White;
                    this.MaxiBoxBackColor = System.Drawing.Color.Blue;
                    this.MaxiBoxForeColor = System.Drawing.Color.White;
                    this.MiniBoxBackColor = System.Drawing.Color.Blue;
                    this.MiniBoxForeColor = System.Drawing.Color.White;
                    label1.ForeColor = Color.White;
                    label2.ForeColor = Color.White;
                    label3.ForeColor = Color.White;
                    label4.ForeColor = Color.White;
                    label5.ForeColor = Color.White;
                    label6.ForeColor = Color.White;
                    label7.ForeColor = Color.White;
                    label8.ForeColor = Color.White;
                    TB_CustomData1.ForeColor = Color.White;
                    TB_CustomData1.BackColor = Color.Blue;
                    TB_CustomData2.ForeColor = Color.White;
                    TB_CustomData2.BackColor = Color.Blue;
                    TB_CustomData3.ForeColor = Color.White;
                    TB_CustomData3.BackColor = Color.Blue;
                    CB_IfPrint.BackColor = Color.Blue;
                    CB_IfPrint.ForeColor = Color.White;
                    CB_List_Printers.BackColor = Color.Blue;
                    CB_List_Printers.ForeColor = Color.White;
                    CB_PrintDialog.BackColor = Color.Blue;
                    CB_PrintDialog.ForeColor = Color.White;
                    CB_PageSetupDialog.BackColor = Color.Blue;
                    CB_PageSetupDialog.ForeColor = Color.White;
                    CB_PrintPreviewDialog.BackColor = Color.Blue;
                    CB_PrintPreviewDialog.ForeColor = Color.White;
                    BT_Save.BackColor = Color.Blue;
                    BT_Save.ForeColor = Color.White;
                    BT_Cancel.BackColor = Color.Blue;
                    BT_Cancel.ForeColor = Color.White;
                   
                    break;

            }

        }
        #endregion

        /// <summary>
        /// 只允许输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_printNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace, so deleting is still allowed. Any other non-digit key is
            // marked handled, which stops it reaching the text box; InputCheck still validates the
            // text on save.
            if (e.KeyChar != (char)8)                                            //是否是回删键
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
        }

      


    }
}
