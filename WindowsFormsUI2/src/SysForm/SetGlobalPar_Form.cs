/*
 * Switches one global parameter, looked up by ParID "1" and the account, between "1" and "0", and
 * shows the current state through the stacking order of two overlapping picture boxes. The
 * constructor puts account, shop and login name into hidden labels, and the load and click
 * handlers read them back as their only shared state. On load the form centres itself, applies the
 * colour theme, reads the parameter and sets the stacking order. Each picture box click re-reads
 * the record and writes its value through ClientBLLBaseOp. On success it sends the clicked box to
 * the back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary;
using ClassLibrary.TableStructure;
using WindowsFormsUI2.MessageForm;
using System.Data.SQLite;
using ClientBusinessBLL;
using ClassLibrary.Entities;

namespace WindowsFormsUI2.SysForm
{
    public partial class SetGlobalPar_Form : FFormStyle.fForm
    {
        public SetGlobalPar_Form(string accountid, string shopid, string userloginname)
        {
            InitializeComponent();
            // These labels exist only after InitializeComponent, and every handler reads the
            // account, shop and login name from their Text, so they must be filled before Load
            // runs.
            LB_AccountID.Text = accountid;
            LB_ShopID.Text = shopid;
            LB_UserLoginName.Text = userloginname;
        }
        /// <summary>
        /// Writes "1". The record is fetched again rather than kept from Load, so the update starts
        /// from the stored row. A null result means no row for this account, and the user is asked
        /// to log in again.
        /// </summary>
        private void PB_UpdateComNOClose_Click(object sender, EventArgs e)
        {
            ClientBLLBaseOp ClientBLL = new ClientBLLBaseOp();
            SysGlobalParameter oldagrmodel = new SysGlobalParameter();
            oldagrmodel.ParID = "1";
            oldagrmodel.AccountID = LB_AccountID.Text;
            oldagrmodel = ClientBLL.GetSysGlobalParameterByID(oldagrmodel);
            if (oldagrmodel != null)
            {
                oldagrmodel.ParValue = "1";
                bool r1 = ClientBLL.UpdateSysGlobalParameter(oldagrmodel, LB_AccountID.Text, LB_ShopID.Text, LB_UserLoginName.Text, "3");
                ClientBLL = null;
                if (r1)
                {
                    // The two boxes overlap by five pixels (202 + 57 reaches 259, past 254), so
                    // sending this one back leaves the other drawn on top. On failure the order is
                    // left alone, so the display still matches the stored value.
                    PB_UpdateComNOClose.SendToBack();
                }
                else
                {
                    SmallMessage_Form SmallMessageUI = new SmallMessage_Form("设置失败，请重试！");
                    SmallMessageUI.ShowDialog();
                    SmallMessageUI.Dispose();
                    return;
                }
            }
            else
            {
                SmallMessage_Form SmallMessageUI = new SmallMessage_Form("标准数据错误，请重新进行账户登录！");
                SmallMessageUI.ShowDialog();
                SmallMessageUI.Dispose();
                return;
            }
        }

        /// <summary>
        /// Same steps as the handler above, but writing "0" and reordering the other box.
        /// </summary>
        private void PB_UpdateComNOOpen_Click(object sender, EventArgs e)
        {
            ClientBLLBaseOp ClientBLL = new ClientBLLBaseOp();
            SysGlobalParameter oldagrmodel = new SysGlobalParameter();
            oldagrmodel.ParID = "1";
            oldagrmodel.AccountID = LB_AccountID.Text;
            oldagrmodel = ClientBLL.GetSysGlobalParameterByID(oldagrmodel);
            if (oldagrmodel != null)
            {
                oldagrmodel.ParValue = "0";
                bool r1 = ClientBLL.UpdateSysGlobalParameter(oldagrmodel, LB_AccountID.Text, LB_ShopID.Text, LB_UserLoginName.Text, "3");
                ClientBLL = null;
                if (r1)
                {
                    PB_UpdateComNOOpen.SendToBack();
                }
                else
                {
                    SmallMessage_Form SmallMessageUI = new SmallMessage_Form("设置失败，请重试！");
                    SmallMessageUI.ShowDialog();
                    SmallMessageUI.Dispose();
                    return;
                }
            }
            else
            {
                SmallMessage_Form SmallMessageUI = new SmallMessage_Form("标准数据错误，请重新进行账户登录！");
                SmallMessageUI.ShowDialog();
                SmallMessageUI.Dispose();
                return;
            }
        }

        private void SetGlobalPar_Form_Load(object sender, EventArgs e)
        {
            // Integer centring on the primary screen: for a 1080-pixel-high screen and a
            // 500-pixel-high form, Top is 540 - 250 = 290.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
            // The theme is applied before the lookup, so colours are set even when the read
            // returns null.
            SetInterfaceStyle();
            ClientBLLBaseOp ClientBLL = new ClientBLLBaseOp();

            SysGlobalParameter agrmodel = null;

            agrmodel = new SysGlobalParameter();

            agrmodel.ParID = "1";
            agrmodel.AccountID = LB_AccountID.Text;
            agrmodel = ClientBLL.GetSysGlobalParameterByID(agrmodel);

            // Only a stored "0" changes the order. "1", any other value or a missing record keep
            // the designer order, where PB_UpdateComNOOpen lies in front of PB_UpdateComNOClose.
            if ((agrmodel != null) && (agrmodel.ParValue == "0"))
            {
                PB_UpdateComNOOpen.SendToBack();
            }
        }

        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Only themes "1" and "2" are handled, and any other value keeps the designer colours.
        /// Just the window, the three labels and the cancel button are recoloured.
        /// </summary>
        private void SetInterfaceStyle()
        {
            switch (GlobalVar.Instance.interfacestyletype)
            {
                //用户界面风格选择为黑白界面
                case "1":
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
                    this.BT_Cancel.BackColor = Color.Black;
                    this.BT_Cancel.ForeColor = Color.White;
                    break;
                //用户界面风格选择为蓝白界面
                case "2":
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
                    this.BT_Cancel.BackColor = Color.Blue;
                    this.BT_Cancel.ForeColor = Color.White;
                    break;
            }
        }

    }
}
