/*
 * Lets staff start one of three server sync jobs from a small modal dialog, each allowed only when
 * a network check passes at the moment of the click. The constructor stores the account, login
 * name, shop and cash-client values in labels that the designer makes invisible, and those labels
 * are the form's only state: the upload handler reads them back and passes them on to
 * BusDataUpload_Form. Both download buttons open the same AllDataSync_Form and differ only in its
 * second argument. On load the form centres itself and, for style "1" or "2", recolours the window
 * and buttons. Every child dialog runs modally and is disposed once it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClassLibrary.Utilities;
using WindowsFormsUI2.MessageForm;
using WindowsFormsUI2.LoginForm;

namespace WindowsFormsUI2.SysForm
{
    public partial class ManualDataSync_Form : FFormStyle.fForm
    {
        /// <summary>
        /// The four values are kept only in hidden labels, and only the upload handler reads them
        /// back.
        /// </summary>
        public ManualDataSync_Form(string accountid, string userloginname, string shopid,string cashclientid)
        {
            InitializeComponent();

            LB_AccountID.Text = accountid;
            LB_UserLoginName.Text = userloginname;
            LB_ShopID.Text = shopid;
            LB_CashClientID.Text = cashclientid;
        }
        private void ManualDataSync_Form_Load(object sender, EventArgs e)
        {
            // Centres on the primary screen's full bounds, not its working area; e.g. screen
            // height 1080 and form height 400 give Top = 540 - 200 = 340.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;

            SetInterfaceStyle();
        }

        /// <summary>
        /// 设置界面样式
        /// </summary>
        private void SetInterfaceStyle()
        {
            // Only "1" and "2" change anything; any other value, null included, falls to default
            // and keeps the designer colours.
            string interfacestyletype = GlobalVar.Instance.interfacestyletype;
            switch (interfacestyletype)
            {
                //炫灰色界面、黑色界面
                case "1":
                // "1" and "2" share one case and are split again by the if below: "2" gives blue,
                // "1" gives black.
                case "2":
                    //界面背景色
                    if (interfacestyletype == "2")
                    {
                        //界面背景色
                        this.BackColor =Color.Blue;

                        //窗体状态设置
                        TitleColor = Color.White;
                        CloseBoxBackColor = Color.Blue;
                        CloseBoxForeColor = Color.White;
                        MaxiBoxBackColor = Color.Blue;
                        MaxiBoxForeColor = Color.White;
                        MiniBoxBackColor = Color.Blue;
                        MiniBoxForeColor = Color.White;

                        //统一设置按钮样式
                        BT_BaseDataDownload.BackColor = Color.Blue;
                        BT_BaseDataDownload.ForeColor = Color.White;

                        BT_AllDataDownload.BackColor = Color.Blue;
                        BT_AllDataDownload.ForeColor = Color.White;

                        BT_BusDataUpload.BackColor = Color.Blue;
                        BT_BusDataUpload.ForeColor = Color.White;

                    }
                    else
                    {
                        //界面背景色
                        this.BackColor = Color.Black;

                        //窗体状态设置
                        TitleColor = Color.White;
                        CloseBoxBackColor = Color.Black;
                        CloseBoxForeColor = Color.White;
                        MaxiBoxBackColor = Color.Black;
                        MaxiBoxForeColor = Color.White;
                        MiniBoxBackColor = Color.Black;
                        MiniBoxForeColor = Color.White;

                        //统一设置按钮样式
                        BT_BaseDataDownload.BackColor = Color.Black;
                        BT_BaseDataDownload.ForeColor = Color.White;

                        BT_AllDataDownload.BackColor = Color.Black;
                        BT_AllDataDownload.ForeColor = Color.White;

                        BT_BusDataUpload.BackColor = Color.Black;
                        BT_BusDataUpload.ForeColor = Color.White;
                    }
                    break;
                default:
                    break;
            }

        }

        private void BT_BaseDataDownload_Click(object sender, EventArgs e)
        {
            // The check runs on every click, so the state at that moment decides; a false result
            // only shows a message and opens no dialog.
            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection == true)
            {
                // Same dialog as the full download; only the second argument differs, "1" here and
                // "0" there.
                LoginForm.AllDataSync_Form allsync_form = new LoginForm.AllDataSync_Form("3", "1", false);
                allsync_form.ShowDialog();
                // ShowDialog blocks until the dialog closes, and a form shown modally is not
                // disposed on close, so Dispose is called here.
                allsync_form.Dispose();
            }
            else
            {
                SmallMessage_Form sm = new SmallMessage_Form("目前处于断网状态，请先联网再进行尝试！");
                sm.ShowDialog();
                sm.Dispose();
            }

        }

        private void BT_AllDataDownload_Click(object sender, EventArgs e)
        {
            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection == true)
            {
                LoginForm.AllDataSync_Form allsync_form = new LoginForm.AllDataSync_Form("3", "0", false);
                allsync_form.ShowDialog();
                allsync_form.Dispose();
            }
            else
            {
                SmallMessage_Form sm = new SmallMessage_Form("目前处于断网状态，请先联网再进行尝试！");
                sm.ShowDialog();
                sm.Dispose();
            }

        }

        private void BT_BusDataUpload_Click(object sender, EventArgs e)
        {
            if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection == true)
            {
                // The argument order is account, shop, login name, cash client, which is not the
                // order of this form's constructor; keep each call matched to its own signature
                // when changing either.
                BusDataUpload_Form busdataupload_form = new BusDataUpload_Form(LB_AccountID.Text, LB_ShopID.Text, LB_UserLoginName.Text, LB_CashClientID.Text);
                busdataupload_form.ShowDialog();
                busdataupload_form.Dispose();
            }
            else
            {
                SmallMessage_Form sm = new SmallMessage_Form("目前处于断网状态，请先联网再进行尝试！");
                sm.ShowDialog();
                sm.Dispose();
            }
           




        }

    }
}
