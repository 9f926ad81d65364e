/*
 * Loads a set of locally stored parameters, each keyed by a ParID string, into drop-down lists and
 * one numeric text box, and then either writes them back or resets them. The two-argument
 * constructor builds fixed option lists, binds each combo box to one, and selects the stored
 * SelIndex. Choosing the payment method loads the channel list when it is needed. Save and reset
 * each show a confirmation prompt and act only when the shared isconfirm flag has been set through
 * SetIsConfirm, then clear it. After either one, selected values are copied into
 * GlobalVar.Instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary;
using ClientBusinessBLL;
using ClassLibrary.Entities;
using ClassLibrary.UIShow;
using ClassLibrary.TableStructure;
using WindowsFormsUI2.MessageForm;
namespace WindowsFormsUI2.SysForm
{
    public partial class SetLocalPar_Form : FFormStyle.fForm
    {
        #region 变量定义
        //是否进行保存操作
        bool isconfirm = false;
        //界面风格展示集合list
        List<TypeShow> List_InterfaceStyleShow;
        //默认支付方式展示集合list
        List<TypeShow> List_PayMethodShow;
        //微信支付通道展示集合list
        List<TypeShow> List_WechatPayChannelShow;
        //现金支付模式展示集合list
        List<TypeShow> List_CashPayModeShow;
        //回车现金收款打开钱箱展示集合list
        List<TypeShow> List_CashBoxShow;
        //收银界面成本显示展示集合list
        List<TypeShow> List_DisplayCostShow;
        //交易管理界面成本显示展示集合list
        List<TypeShow> List_TransMgrDisplayCostShow;
        //登录后界面模式展示集合list
        List<TypeShow> List_InterfaceModeShow;
        //退出界面是否显示收益展示集合list
        List<TypeShow> List_ExitDisplayGainShow;
        //扫码时打开界面模式展示集合list
        List<TypeShow> List_ScanCodeOpenFormShow;
        //串口顾客显示屏展示集合list
        List<TypeShow> List_ComCustomerScreenShow;
        //双面屏收银机副屏显示展示集合list
        List<TypeShow> List_SubScreenShow;
        //交易成功语音播报展示集合list
        List<TypeShow> List_TransactionSpeechShow;
        #endregion
        #region 私有方法
        //绑定界面风格展示集合list
        private void GetList_InterfaceStyleShow()
        {
            // Builds a new list on every call. Each option's TypeValue equals its position (0, 1,
            // 2), so the SelIndex and ParValue that Save stores for this setting are the same
            // string. Reordering the entries would make them differ.
            List_InterfaceStyleShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "默认风格";
            List_InterfaceStyleShow.Add(ts);

            // A new TypeShow is created before each Add. Reusing the old instance would put one
            // object into the list twice, holding the values set last.
            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "黑底白字";
            List_InterfaceStyleShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "2";
            ts.TypeName = "蓝底白字";
            List_InterfaceStyleShow.Add(ts);
        }
        //绑定默认支付方式展示集合list
        private void GetList_PayMethodShow()
        {
            // Position 1 is the option that makes CB_PayMethod_SelectedIndexChanged bind the
            // channel list. That handler switches on the index, not on TypeValue.
            List_PayMethodShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "现金支付";
            List_PayMethodShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "微信支付";
            List_PayMethodShow.Add(ts);
        }
        //绑定微信支付通道展示集合list
        private void GetList_WechatPayChannelShow()
        {
            // This list is bound to CB_PayChannel only when the payment method at index 1 is
            // selected. It is built once here so the handler can rebind it without rebuilding it.
            List_WechatPayChannelShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "境内商户";
            List_WechatPayChannelShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "境内服务商";
            List_WechatPayChannelShow.Add(ts);
        }
        //绑定现金支付模式展示集合list
        private void GetList_CashPayModeShow()
        {
            // The TypeValue selected from this list is what Save and reset copy into
            // GlobalVar.Instance.cashPayMode, so these two strings are the whole range that global
            // can take from this dialog.
            List_CashPayModeShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "普通模式";
            List_CashPayModeShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "简洁模式";
            List_CashPayModeShow.Add(ts);
        }
        //绑定回车现金收款打开钱箱展示集合list
        private void GetList_CashBoxShow()
        {
            // Here value 0 is the affirmative option and 1 the negative one. The display, pop-up
            // and speech lists below also put the affirmative option first.
            // GlobalVar.Instance.openCashBox receives these strings unchanged.
            List_CashBoxShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "是";
            List_CashBoxShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "否";
            List_CashBoxShow.Add(ts);
        }
        //绑定收银界面成本显示展示集合list
        private void GetList_DisplayCostShow()
        {
            List_DisplayCostShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "显示";
            List_DisplayCostShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "不显示";
            List_DisplayCostShow.Add(ts);
        }
        //绑定交易管理界面显示展示集合list
        private void GetList_TransMgrDisplayCostShow()
        {
            List_TransMgrDisplayCostShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "显示";
            List_TransMgrDisplayCostShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "不显示";
            List_TransMgrDisplayCostShow.Add(ts);
        }
        //绑定退出界面是否显示收益展示集合list
        private void GetList_ExitDisplayGainShow()
        {
            List_ExitDisplayGainShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "显示";
            List_ExitDisplayGainShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "不显示";
            List_ExitDisplayGainShow.Add(ts);
        }
        //绑定登录后界面模式展示集合list
        private void GetList_InterfaceModeShow()
        {
            // Stored under ParID 14. This choice is only written to storage by Save and is not
            // copied into GlobalVar.
            List_InterfaceModeShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "收银主界面";
            List_InterfaceModeShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "收款盒子";
            List_InterfaceModeShow.Add(ts);
        }
        //绑定扫码时打开界面模式展示集合list
        private void GetList_ScanCodeOpenFormShow()
        {
            // Value 0 opens the pop-up. When the stored record is missing, reset falls back to
            // this same "0".
            List_ScanCodeOpenFormShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "打开";
            List_ScanCodeOpenFormShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "关闭";
            List_ScanCodeOpenFormShow.Add(ts);
        }
        //绑定串口顾客显示屏展示集合list
        private void GetList_ComCustomerScreenShow()
        {
            // When no record exists, reset falls back to "1" for this setting and to "0" for the
            // sub-screen setting below.
            List_ComCustomerScreenShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "显示";
            List_ComCustomerScreenShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "不显示";
            List_ComCustomerScreenShow.Add(ts);
        }
        //绑定双面屏收银机副屏显示展示集合list
        private void GetList_SubScreenShow()
        {
            List_SubScreenShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "显示";
            List_SubScreenShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "不显示";
            List_SubScreenShow.Add(ts);
        }
        //绑定交易成功语音播报展示集合list
        private void GetList_TransactionSpeechShow()
        {
            // Value 0 turns speech on. Reset falls back to "0" for this setting when its record is
            // missing.
            List_TransactionSpeechShow = new List<TypeShow>();
            TypeShow ts = new TypeShow();
            ts.TypeValue = "0";
            ts.TypeName = "播报";
            List_TransactionSpeechShow.Add(ts);

            ts = new TypeShow();
            ts.TypeValue = "1";
            ts.TypeName = "不播报";
            List_TransactionSpeechShow.Add(ts);
        }
        #endregion

        #region 公有方法定义region
        //设置是否确认
        public void SetIsConfirm(bool isconf)
        {
            // Within this class, this is the only way isconfirm becomes true. Both confirmation
            // handlers read the flag as soon as their modal prompt closes, and set it back to
            // false before acting, so a leftover true cannot trigger a second save or reset.
            this.isconfirm = isconf;
        }
        #endregion
        #region 构造函数
        public SetLocalPar_Form()
        {
            // Leaves every option list null and every combo unbound. Only the two-argument
            // constructor prepares the dialog for editing.
            InitializeComponent();         
        }

        public SetLocalPar_Form(string accountid, string userloginname)
        {
            InitializeComponent();
            // The account ID and login name go into labels that the designer hides. No method here
            // reads them back.
            LB_AccountID.Text = accountid;
            LB_UserLoginName.Text = userloginname;
            //绑定控件集合list
            GetList_InterfaceStyleShow();
            GetList_PayMethodShow();
            GetList_WechatPayChannelShow();
            GetList_CashPayModeShow();
            GetList_CashBoxShow();
            GetList_DisplayCostShow();
            GetList_InterfaceModeShow();
            GetList_TransMgrDisplayCostShow();
            GetList_ExitDisplayGainShow();
            GetList_ScanCodeOpenFormShow();
            GetList_ComCustomerScreenShow();
            GetList_SubScreenShow();
            GetList_TransactionSpeechShow();
            // One business-layer object serves every lookup in the constructor. Each lookup passes
            // a new SysLocalParameter that carries only ParID, and gets back the stored record or
            // null.
            ClientBLLBaseOp bllbase = new ClientBLLBaseOp();
            // DataSource is assigned before the stored index because binding resets the selection
            // to the first item, which would overwrite an index set earlier.
            CB_InterfaceStyle.DataSource = List_InterfaceStyleShow;
            CB_InterfaceStyle.DisplayMember = "TypeName";
            CB_InterfaceStyle.ValueMember = "TypeValue";
            //设置初始界面风格
            SysLocalParameter local = new SysLocalParameter();
            local.ParID = "0";
            // A missing record leaves the combo on its first option. SelIndex is a string:
            // Convert.ToInt32 turns null into 0 and throws on non-numeric text. An index outside
            // the list, for example "3" against the three options 0 to 2, makes the SelectedIndex
            // setter throw.
            local = bllbase.GetSysLocalParameterByID(local);
            if (local != null)
            {
                CB_InterfaceStyle.SelectedIndex = Convert.ToInt32(local.SelIndex);
            }

            // Binding this combo raises CB_PayMethod_SelectedIndexChanged, which reads
            // List_WechatPayChannelShow, so that list must already be built. Applying a stored
            // index of 1 raises the event again and binds the channel combo.
            CB_PayMethod.DataSource = List_PayMethodShow;
            CB_PayMethod.DisplayMember = "TypeName";
            CB_PayMethod.ValueMember = "TypeValue";
            //设置默认支付方式
            local = new SysLocalParameter();
            local.ParID = "1";
            local = bllbase.GetSysLocalParameterByID(local);
            if (local != null)
            {
                CB_PayMethod.SelectedIndex = Convert.ToInt32(local.SelIndex);
            }


            // ParID 2 is not read here. It is loaded only by the payment-method handler, when
            // index 1 is selected.
            CB_CashPayMode.DataSource = List_CashPayModeShow;
            CB_CashPayMode.DisplayMember = "TypeName";
            CB_CashPayMode.ValueMember = "TypeValue";
            //设置现金支付模式
            local = new SysLocalParameter();
            local.ParID = "3";
            local = bllbase.GetSysLocalParameterByID(local);
            if (local != null)
            {
                CB_CashPayMode.SelectedIndex = Convert.ToInt32(local.SelIndex);
            }

            CB_CashBox.DataSource = List_CashBoxShow;
            CB_CashBox.DisplayMember = "TypeName";
            CB_CashBox.ValueMember = "TypeValue";
            //设置回车现金收款后打开钱箱
            local = new SysLocalParameter();
            local.ParID = "4";
            local = bllbase.GetSysLocalParameterByID(local);
            if (local != null)
            {
                CB_CashBox.SelectedIndex = Convert.ToInt32(local.SelIndex);
            }

            CB_DisplayCost.DataSource = List_DisplayCostShow;
            CB_DisplayCost.DisplayMember = "TypeName";
            CB_DisplayCost.ValueMember = "TypeValue";
            //设置收银界面成本是否显示
            local = new SysLocalParameter();
            local.ParID = "5";
            local = bllbase.GetSysLocalParameterByID(local);
            if (local != null)
            {
                CB_DisplayCost.SelectedIndex = Convert.ToInt32(local.SelIndex);
            }

            CB_InterfaceMode.DataSource = List_InterfaceModeShow;
            CB_InterfaceMode.DisplayMember = "TypeName";
            CB_InterfaceMode.ValueMember = "TypeValue";
            //设置登录后界面模式
            local = new SysLocalParameter();
            // ParIDs are not sequential. Each setting's ID here must match the one used in
            // BT_Save_Click, or a value would be shown from one record and saved into another.
            local.ParID = "14";
            local = bllbase.GetSysLocalParameterByID(local);
            if (local != null)
            {
                CB_InterfaceMode.SelectedIndex = Convert.ToInt32(local.SelIndex);
            }

            CB_TransMgrDisplayCost.DataSource = List_TransMgrDisplayCostShow;
            CB_TransMgrDisplayCost.DisplayMember = "TypeName";
            CB_TransMgrDisplayCost.ValueMember = "TypeValue";
            //设置交易管理界面成本是否显示
            local = new SysLocalParameter();
            local.ParID = "19";
            local = bllbase.GetSysLocalParameterByID(local);
            if (local != null)
            {
                CB_TransMgrDisplayCost.SelectedIndex = Convert.ToInt32(local.SelIndex);
            }

            CB_comCustomerScreen.DataSource = List_ComCustomerScreenShow;
            CB_comCustomerScreen.DisplayMember = "TypeName";
            CB_comCustomerScreen.ValueMember = "TypeValue";
            //设置串口顾客显示屏
            local = new SysLocalParameter();
            local.ParID = "37";
            local = bllbase.GetSysLocalParameterByID(local);
            if (local != null)
            {
                CB_comCustomerScreen.SelectedIndex = Convert.ToInt32(local.SelIndex);
            }

            CB_subScreen.DataSource = List_SubScreenShow;
            CB_subScreen.DisplayMember = "TypeName";
            CB_subScreen.ValueMember = "TypeValue";
            //设置双面屏收银机副屏显示
            local = new SysLocalParameter();
            local.ParID = "38";
            local = bllbase.GetSysLocalParameterByID(local);
            if (local != null)
            {
                CB_subScreen.SelectedIndex = Convert.ToInt32(local.SelIndex);
            }

            //设置每次登陆数据更新次数
            local = new SysLocalParameter();
            // The refresh count is free text rather than a list choice, so it is shown from
            // ParValue and SelIndex is ignored.
            local.ParID = "33";
            local = bllbase.GetSysLocalParameterByID(local);
            if (local != null)
            {
                // MaxLength 3 limits only what is typed. Text assigned in code is not cut to
                // MaxLength, so a longer stored value appears unchanged.
                TB_EveryTimes.Text = local.ParValue;
            }

            CB_ScanCodeOpenForm.DataSource = List_ScanCodeOpenFormShow;
            CB_ScanCodeOpenForm.DisplayMember = "TypeName";
            CB_ScanCodeOpenForm.ValueMember = "TypeValue";
            //设置扫码时打开界面
            local = new SysLocalParameter();
            local.ParID = "35";
            local = bllbase.GetSysLocalParameterByID(local);
            if (local != null)
            {
                CB_ScanCodeOpenForm.SelectedIndex = Convert.ToInt32(local.SelIndex);
            }

            CB_TransactionSpeech.DataSource = List_TransactionSpeechShow;
            CB_TransactionSpeech.DisplayMember = "TypeName";
            CB_TransactionSpeech.ValueMember = "TypeValue";
            //设置交易成功语音播报
            local = new SysLocalParameter();
            local.ParID = "40";
            local = bllbase.GetSysLocalParameterByID(local);
            if (local != null)
            {
                CB_TransactionSpeech.SelectedIndex = Convert.ToInt32(local.SelIndex);
            }
        }
        #endregion

        #region 方法事件定义
        //取消
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything. Edits in the combos are discarded and GlobalVar
            // keeps its values.
            this.Close();
        }
        //保存配置
        private void BT_Save_Click(object sender, EventArgs e)
        {
            // The prompt receives this form, and after ShowDialog returns the handler relies on
            // isconfirm. The prompt is disposed explicitly because ShowDialog does not dispose a
            // form when it closes.
            SmallMessage_Form SF = new SmallMessage_Form("是否确认保存配置？", "1", this);
            SF.ShowDialog();
            SF.Dispose();
            if (isconfirm)
            {
                // Cleared before any work, so a later click needs a new confirmation.
                isconfirm = false;
                ClientBLLBaseOp bllbase = new ClientBLLBaseOp();
                List<SysLocalParameter> list = new List<SysLocalParameter>();
                // Each setting is fetched again from storage and changed in place, so fields other
                // than ParValue and SelIndex keep their stored values. A setting whose record is
                // missing is skipped, not created.
                SysLocalParameter model = new SysLocalParameter();
                model.ParID = "0";
                model = bllbase.GetSysLocalParameterByID(model);
                if (model != null)
                {
                    // SelectedValue is the option's TypeValue. Both reads need the combo to have a
                    // selection, since a null SelectedValue would throw on ToString.
                    model.ParValue = CB_InterfaceStyle.SelectedValue.ToString();
                    model.SelIndex = CB_InterfaceStyle.SelectedIndex.ToString();
                    list.Add(model);
                }

                model = new SysLocalParameter();
                model.ParID = "1";
                model = bllbase.GetSysLocalParameterByID(model);
                if (model != null)
                {
                    // CB_PayMethod is disabled in the designer, so this writes back whatever the
                    // constructor selected from storage.
                    model.ParValue = CB_PayMethod.SelectedValue.ToString();
                    model.SelIndex = CB_PayMethod.SelectedIndex.ToString();
                    list.Add(model);
                }

                model = new SysLocalParameter();
                model.ParID = "3";
                model = bllbase.GetSysLocalParameterByID(model);
                if (model != null)
                {
                    model.ParValue = CB_CashPayMode.SelectedValue.ToString();
                    model.SelIndex = CB_CashPayMode.SelectedIndex.ToString();
                    list.Add(model);
                }

                model = new SysLocalParameter();
                model.ParID = "4";
                model = bllbase.GetSysLocalParameterByID(model);
                if (model != null)
                {
                    model.ParValue = CB_CashBox.SelectedValue.ToString();
                    model.SelIndex = CB_CashBox.SelectedIndex.ToString();
                    list.Add(model);
                }

                model = new SysLocalParameter();
                model.ParID = "5";
                model = bllbase.GetSysLocalParameterByID(model);
                if (model != null)
                {
                    model.ParValue = CB_DisplayCost.SelectedValue.ToString();
                    model.SelIndex = CB_DisplayCost.SelectedIndex.ToString();
                    list.Add(model);
                }

                model = new SysLocalParameter();
                model.ParID = "14";
                model = bllbase.GetSysLocalParameterByID(model);
                if (model != null)
                {
                    model.ParValue = CB_InterfaceMode.SelectedValue.ToString();
                    model.SelIndex = CB_InterfaceMode.SelectedIndex.ToString();
                    list.Add(model);
                }

                model = new SysLocalParameter();
                model.ParID = "19";
                model = bllbase.GetSysLocalParameterByID(model);
                if (model != null)
                {
                    model.ParValue = CB_TransMgrDisplayCost.SelectedValue.ToString();
                    model.SelIndex = CB_TransMgrDisplayCost.SelectedIndex.ToString();
                    list.Add(model);
                }

                model = new SysLocalParameter();
                model.ParID = "37";
                model = bllbase.GetSysLocalParameterByID(model);
                if (model != null)
                {
                    model.ParValue = CB_comCustomerScreen.SelectedValue.ToString();
                    model.SelIndex = CB_comCustomerScreen.SelectedIndex.ToString();
                    list.Add(model);
                }

                model = new SysLocalParameter();
                model.ParID = "38";
                model = bllbase.GetSysLocalParameterByID(model);
                if (model != null)
                {
                    model.ParValue = CB_subScreen.SelectedValue.ToString();
                    model.SelIndex = CB_subScreen.SelectedIndex.ToString();
                    list.Add(model);
                }

                model = new SysLocalParameter();
                model.ParID = "33";
                model = bllbase.GetSysLocalParameterByID(model);
                // The refresh count has no list index, so only ParValue is rewritten and SelIndex
                // keeps its stored value.
                if (model != null)
                {
                    int everyTimes;
                    // TryParse writes 0 when parsing fails. An empty box is therefore saved as
                    // "0", which the caption beside the box treats as no full refresh. "012"
                    // parses to 12 and is saved as "12".
                    int.TryParse(TB_EveryTimes.Text, out everyTimes);
                    model.ParValue = everyTimes.ToString();
                    list.Add(model);
                }

                model = new SysLocalParameter();
                model.ParID = "35";
                model = bllbase.GetSysLocalParameterByID(model);
                if (model != null)
                {
                    model.ParValue = CB_ScanCodeOpenForm.SelectedValue.ToString();
                    model.SelIndex = CB_ScanCodeOpenForm.SelectedIndex.ToString();
                    list.Add(model);
                }

                model = new SysLocalParameter();
                model.ParID = "40";
                model = bllbase.GetSysLocalParameterByID(model);
                if (model != null)
                {
                    model.ParValue = CB_TransactionSpeech.SelectedValue.ToString();
                    model.SelIndex = CB_TransactionSpeech.SelectedIndex.ToString();
                    list.Add(model);
                }

                // All collected records go to storage in one call. GlobalVar is updated only after
                // this returns, so if the call throws, the globals keep their old values.
                bllbase.UpdateSysLocalParameter(list);

                //加载最新参数信息
                GlobalVar.Instance.cashPayMode = CB_CashPayMode.SelectedValue.ToString();
                // Only these six settings reach GlobalVar here. Interface style, payment method,
                // both cost displays, start-up screen and refresh count are written to storage
                // only. Each global gets the same string saved as ParValue, for example "1" when
                // the second option is chosen.
                GlobalVar.Instance.scanCodeOpenForm = CB_ScanCodeOpenForm.SelectedValue.ToString();
                GlobalVar.Instance.comCustomerScreen = CB_comCustomerScreen.SelectedValue.ToString();
                GlobalVar.Instance.subScreen = CB_subScreen.SelectedValue.ToString();
                GlobalVar.Instance.openCashBox = CB_CashBox.SelectedValue.ToString();
                GlobalVar.Instance.transactionSpeech = CB_TransactionSpeech.SelectedValue.ToString();
                // The form closes only after a confirmed save. Declining the prompt leaves the
                // dialog open with the edits still in place.
                this.Close();
            }
        }
        //窗口加载
        private void SetLocalPar_Form_Load(object sender, EventArgs e)
        {
            // Centres the dialog on the primary screen using integer division. On a 1920 by 1080
            // screen, a 960 by 540 form gets Left 960 - 480 = 480 and Top 540 - 270 = 270.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
        }
        //设置界面风格
        private void SetInterfaceStyle()
        {
            // Reads the global style string, not CB_InterfaceStyle, so it reflects the style
            // already applied to the program rather than an unsaved choice. "0" and any unknown
            // string leave the designer colours.
            string index = GlobalVar.Instance.interfacestyletype;
            switch (index)
            {
                case "0":
                    break;
                case "1":
                    #region 黑底白字
                    // Only the form chrome, labels 1 to 9, the listed combos and the save and
                    // cancel buttons are recoloured. The text box, the reset button, labels 10 to
                    // 15 and the screen and speech combos keep their designer colours.
                    this.BackColor = Color.Black;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Black;
                    this.CloseBoxForeColor = Color.White;
                    this.MaxiBoxBackColor = Color.Black;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Black;
                    this.MiniBoxForeColor = Color.White;
                    label1.ForeColor = Color.White;
                    label2.ForeColor = Color.White;
                    label3.ForeColor = Color.White;
                    label4.ForeColor = Color.White;
                    label5.ForeColor = Color.White;
                    label6.ForeColor = Color.White;
                    label7.ForeColor = Color.White;
                    label8.ForeColor = Color.White;
                    label9.ForeColor = Color.White;
                    CB_InterfaceStyle.BackColor = Color.Black;
                    CB_InterfaceStyle.ForeColor = Color.White;
                    CB_PayMethod.BackColor = Color.Black;
                    CB_PayMethod.ForeColor = Color.White;
                    CB_PayChannel.BackColor = Color.Black;
                    CB_PayChannel.ForeColor = Color.White;
                    CB_CashPayMode.BackColor = Color.Black;
                    CB_CashPayMode.ForeColor = Color.White;
                    CB_CashBox.BackColor = Color.Black;
                    CB_CashBox.ForeColor = Color.White;
                    CB_DisplayCost.BackColor = Color.Black;
                    CB_DisplayCost.ForeColor = Color.White;
                    CB_InterfaceMode.BackColor = Color.Black;
                    CB_InterfaceMode.ForeColor = Color.White;
                    CB_ScanCodeOpenForm.BackColor = Color.Black;
                    CB_ScanCodeOpenForm.ForeColor = Color.White;
                    CB_TransMgrDisplayCost.BackColor = Color.Black;
                    CB_TransMgrDisplayCost.ForeColor = Color.White;
                    BT_Save.BackColor = Color.Black;
                    BT_Save.ForeColor = Color.White;
                    BT_Cancel.BackColor = Color.Black;
                    BT_Cancel.ForeColor = Color.White;
                    #endregion
                    break;
                case "2":
                    #region 蓝底白字
                    // Recolours the same controls as the black style, with blue in place of black.
                    this.BackColor = Color.Blue;
                    this.TitleColor = Color.White;
                    this.CloseBoxBackColor = Color.Blue;
                    this.CloseBoxForeColor = Color.White;
                    this.MaxiBoxBackColor = Color.Blue;
                    this.MaxiBoxForeColor = Color.White;
                    this.MiniBoxBackColor = Color.Blue;
                    this.MiniBoxForeColor = Color.White;
                    label1.ForeColor = Color.White;
                    label2.ForeColor = Color.White;
                    label3.ForeColor = Color.White;
                    label4.ForeColor = Color.White;
                    label5.ForeColor = Color.White;
                    label6.ForeColor = Color.White;
                    label7.ForeColor = Color.White;
                    label8.ForeColor = Color.White;
                    label9.ForeColor = Color.White;
                    CB_InterfaceStyle.BackColor = Color.Blue;
                    CB_InterfaceStyle.ForeColor = Color.White;
                    CB_PayMethod.BackColor = Color.Blue;
                    CB_PayMethod.ForeColor = Color.White;
                    CB_PayChannel.BackColor = Color.Blue;
                    CB_PayChannel.ForeColor = Color.White;
                    CB_CashPayMode.BackColor = Color.Blue;
                    CB_CashPayMode.ForeColor = Color.White;
                    CB_CashBox.BackColor = Color.Blue;
                    CB_CashBox.ForeColor = Color.White;
                    CB_DisplayCost.BackColor = Color.Blue;
                    CB_DisplayCost.ForeColor = Color.White;
                    CB_InterfaceMode.BackColor = Color.Blue;
                    CB_InterfaceMode.ForeColor = Color.White;
                    CB_ScanCodeOpenForm.BackColor = Color.Blue;
                    CB_ScanCodeOpenForm.ForeColor = Color.White;
                    CB_TransMgrDisplayCost.BackColor = Color.Blue;
                    CB_TransMgrDisplayCost.ForeColor = Color.White;
                    BT_Save.BackColor = Color.Blue;
                    BT_Save.ForeColor = Color.White;
                    BT_Cancel.BackColor = Color.Blue;
                    BT_Cancel.ForeColor = Color.White;
                    #endregion
                    break;
                default:
                    break;
            }
        }

        //默认支付方式切换
        private void CB_PayMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switches on the index as text. Index -1, which occurs when nothing is selected,
            // matches no case and leaves the channel combo as it was.
            int selectstate = CB_PayMethod.SelectedIndex;
            switch(selectstate.ToString())
            {
                case "0":
                    // Unbinding empties the channel combo, so the cash option shows no channel.
                    CB_PayChannel.DataSource = null;
                    break;
                case "1":
                    // Rebinding resets the selection to the first channel, and then the stored
                    // index from ParID 2 is applied. Each switch back to this option rereads
                    // storage.
                    CB_PayChannel.DataSource = List_WechatPayChannelShow;
                    CB_PayChannel.DisplayMember = "TypeName";
                    CB_PayChannel.ValueMember = "TypeValue";
                    //设置微信支付通道
                    ClientBLLBaseOp bllbase = new ClientBLLBaseOp();
                    SysLocalParameter local = new SysLocalParameter();
                    local.ParID = "2";
                    local = bllbase.GetSysLocalParameterByID(local);
                    if (local != null)
                    {
                        CB_PayChannel.SelectedIndex = Convert.ToInt32(local.SelIndex);
                    }
                    break;
            }
        }
        //数据全更新次数输入限制
        private void TB_EveryTimes_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 8 is backspace. It skips every check, so deleting always works.
            if (e.KeyChar != 8)
            {
                // Digits pass. Any other character is discarded by setting Handled.
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }

                //开头0的处理。
                if ((e.KeyChar == '0') && (((TextBox)sender).Text.Length > 0))
                {
                    if (((TextBox)sender).Text.Substring(0, 1) == "0"
                        && (((TextBox)sender).SelectionStart == 0
                        || ((TextBox)sender).SelectionStart == 1))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void BT_localParameterReset_Click(object sender, EventArgs e)
        {
            // Uses the same confirmation pattern as Save: the prompt receives this form, and the
            // handler acts only if isconfirm is true once the prompt closes.
            SmallMessage_Form SF = new SmallMessage_Form("是否确认初始化本地参数设置？", "1", this);
            SF.ShowDialog();
            SF.Dispose();
            if (isconfirm)
            {
                isconfirm = false;
                // After SysManager.localParameterReset returns, six records are reread through the
                // overload that takes the ID string. A missing record falls back to a literal
                // instead of leaving the global unchanged.
                SysManager.localParameterReset();
                ClientBLLBaseOp bllbase = new ClientBLLBaseOp();
                //全局变量变化重新赋值，如果参数设置为更改，无此操作，切换界面会很多问题。
                SysLocalParameter local = bllbase.GetSysLocalParameterByID("3");
                // The fallbacks are "1" for cashPayMode, comCustomerScreen and openCashBox, and
                // "0" for scanCodeOpenForm, subScreen and transactionSpeech. Each literal is one
                // of the TypeValue strings offered by the matching option list.
                GlobalVar.Instance.cashPayMode = (local == null ? "1" : local.ParValue);
                SysLocalParameter local1 = bllbase.GetSysLocalParameterByID("35");
                GlobalVar.Instance.scanCodeOpenForm = (local1 == null ? "0" : local1.ParValue);
                SysLocalParameter local2 = bllbase.GetSysLocalParameterByID("37");
                GlobalVar.Instance.comCustomerScreen = (local2 == null ? "1" : local2.ParValue);
                SysLocalParameter local3 = bllbase.GetSysLocalParameterByID("38");
                GlobalVar.Instance.subScreen = (local3 == null ? "0" : local3.ParValue);
                SysLocalParameter local4 = bllbase.GetSysLocalParameterByID("4");
                GlobalVar.Instance.openCashBox = (local4 == null ? "1" : local4.ParValue);
                SysLocalParameter local5 = bllbase.GetSysLocalParameterByID("40");
                GlobalVar.Instance.transactionSpeech = (local5 == null ? "0" : local5.ParValue);
                // The dialog closes without rebinding its combos. The reset values show the next
                // time the dialog is constructed.
                Close();
            }
        }
        #endregion               
    }
}
