/*
 * 交接班：退出程序或返回登录前显示本班（本次登录 GlobalVar.loginTime 至今）本收银台的交易，
 * 按支付方式（现金、微信、支付宝、其他）合计笔数与金额（只计成功的销售单），以及备用金、取出现金、应留现金。
 * 交班时用 ClientBLLBaseOp.AddClientChangeShifts 记录一条 ClientChangeShifts（同时登记待上传的交班记录），
 * 再通过 MainForm.MakeSureExit 告诉调用者："1" 退出程序，"2" 返回登录；取消则什么都不设。
 * 交班时间由 RefreshTimeThread 每秒经 setTB_LogoutTimeText 刷新。
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using WindowsFormsUI2.MessageForm;
using WindowsFormsUI2.Threads;

namespace WindowsFormsUI2.LogoutForm
{
    public partial class ClientChangeShifts_Form : FFormStyle.fForm
    {
        private MainForm.MainForm main_fm;
        private RefreshTimeThread refreshTimeThread;
        private DateTime begintime;
        private ClientChangeShifts clientChangeShifts;

        public ClientChangeShifts_Form(MainForm.MainForm main)
        {
            InitializeComponent();
            main_fm = main;
            begintime = GlobalVar.Instance.loginTime;
            LB_UserLoginName.Text = GlobalVar.Instance.userloginname;
            TB_LoginTime.Text = begintime.ToString("yyyy-MM-dd HH:mm:ss");
            TB_LogoutTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            TB_CashReserve.Text = GlobalVar.Instance.cashReserve.ToString("f2");
            GetShiftTrans(DateTime.Now);
            TB_CashTakeOut.Text = "0.00";
        }

        /// <summary>
        /// 统计本班交易：本次登录时间至 endtime，本账户本收银台成功的销售单
        /// </summary>
        private void GetShiftTrans(DateTime endtime)
        {
            ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
            List<TransDetail> list = clientBLLBaseOp.GetTransDetail(GlobalVar.Instance.accountid, begintime.ToString("yyyyMMddHHmmss"), endtime.ToString("yyyyMMddHHmmss"),
                GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid);

            clientChangeShifts = new ClientChangeShifts();
            clientChangeShifts.clientId = Guid.NewGuid().ToString("N");
            clientChangeShifts.accountId = GlobalVar.Instance.accountid;
            clientChangeShifts.cashClientId = GlobalVar.Instance.cashclientid;
            clientChangeShifts.createUserName = GlobalVar.Instance.userloginname;
            clientChangeShifts.createTime = begintime.ToString("yyyyMMddHHmmss");
            clientChangeShifts.endTime = endtime.ToString("yyyyMMddHHmmss");
            clientChangeShifts.cashReserve = GlobalVar.Instance.cashReserve;

            if (list != null)
            {
                foreach (TransDetail td in list)
                {
                    // 只计成功（"0"）且未退款（isRefund "00"）的销售单
                    if (td.transState != "0" || td.isRefund != "00")
                    {
                        continue;
                    }
                    clientChangeShifts.transNumber++;
                    clientChangeShifts.transTotal += td.transTotal;
                    if (IsPayChannel(td, "amount"))
                    {
                        clientChangeShifts.transCashNumber++;
                        clientChangeShifts.transCashTotal += td.transTotal;
                    }
                    else if (IsPayChannel(td, "wx"))
                    {
                        clientChangeShifts.transWechatNumber++;
                        clientChangeShifts.transWechatTotal += td.transTotal;
                    }
                    else if (IsPayChannel(td, "Alipay"))
                    {
                        clientChangeShifts.transAlipayNumber++;
                        clientChangeShifts.transAlipayTotal += td.transTotal;
                    }
                    else
                    {
                        clientChangeShifts.transOtherNumber++;
                        clientChangeShifts.transOtherTotal += td.transTotal;
                    }
                }
            }
            clientChangeShifts.transTotal = Math.Round(clientChangeShifts.transTotal, 2);
            clientChangeShifts.transCashTotal = Math.Round(clientChangeShifts.transCashTotal, 2);
            clientChangeShifts.transWechatTotal = Math.Round(clientChangeShifts.transWechatTotal, 2);
            clientChangeShifts.transAlipayTotal = Math.Round(clientChangeShifts.transAlipayTotal, 2);
            clientChangeShifts.transOtherTotal = Math.Round(clientChangeShifts.transOtherTotal, 2);

            dataGridView1.Rows.Clear();
            dataGridView1.Rows.Add("现金", clientChangeShifts.transCashNumber, clientChangeShifts.transCashTotal.ToString("f2"));
            dataGridView1.Rows.Add("微信", clientChangeShifts.transWechatNumber, clientChangeShifts.transWechatTotal.ToString("f2"));
            dataGridView1.Rows.Add("支付宝", clientChangeShifts.transAlipayNumber, clientChangeShifts.transAlipayTotal.ToString("f2"));
            dataGridView1.Rows.Add("其他", clientChangeShifts.transOtherNumber, clientChangeShifts.transOtherTotal.ToString("f2"));
            dataGridView1.Rows.Add("合计", clientChangeShifts.transNumber, clientChangeShifts.transTotal.ToString("f2"));
        }

        /// <summary>
        /// 交易的支付渠道是否为该编码（amount、wx、Alipay）的渠道
        /// </summary>
        private static bool IsPayChannel(TransDetail td, string code)
        {
            string flag = GlobalVar.Instance.getPayChannelByCode(code).payChanelFlag;
            return !string.IsNullOrEmpty(flag) && td.payChannel == flag;
        }

        /// <summary>
        /// 应留现金 = 备用金 + 现金收入 - 取出现金
        /// </summary>
        private void TB_CashTakeOut_TextChanged(object sender, EventArgs e)
        {
            double takeout;
            if (double.TryParse(TB_CashTakeOut.Text.Trim(), out takeout))
            {
                TB_CashCheck.Text = (clientChangeShifts.cashReserve + clientChangeShifts.transCashTotal - takeout).ToString("f2");
            }
            else
            {
                TB_CashCheck.Text = "";
            }
        }

        /// <summary>
        /// 交班：统计到此刻，记录交班信息，再告诉主界面退出方式
        /// </summary>
        private void ChangeShifts(string exittype)
        {
            double takeout;
            if (!double.TryParse(TB_CashTakeOut.Text.Trim(), out takeout) || takeout < 0)
            {
                SmallMessage_Form msg = new SmallMessage_Form("请输入正确的取出现金金额！");
                msg.ShowDialog();
                msg.Dispose();
                return;
            }

            GetShiftTrans(DateTime.Now);
            clientChangeShifts.cashTakeOut = Math.Round(takeout, 2);
            clientChangeShifts.cashCheck = Math.Round(clientChangeShifts.cashReserve + clientChangeShifts.transCashTotal - clientChangeShifts.cashTakeOut, 2);

            ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
            if (!clientBLLBaseOp.AddClientChangeShifts(GlobalVar.Instance.accountid, GlobalVar.Instance.userloginname, GlobalVar.Instance.shopid, GlobalVar.Instance.cashclientid, clientChangeShifts))
            {
                SmallMessage_Form msg = new SmallMessage_Form("交班信息保存失败，请重试！");
                msg.ShowDialog();
                msg.Dispose();
                return;
            }

            main_fm.MakeSureExit(exittype);
            this.Close();
        }

        //交班退出
        private void BT_Exit_Click(object sender, EventArgs e)
        {
            ChangeShifts("1");
        }

        //交班返回登录
        private void BT_BackLogin_Click(object sender, EventArgs e)
        {
            ChangeShifts("2");
        }

        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 由 RefreshTimeThread 每秒调用（后台线程）
        /// </summary>
        public void setTB_LogoutTimeText(string text)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(setTB_LogoutTimeText), text);
                return;
            }
            TB_LogoutTime.Text = text;
        }

        private void ClientChangeShifts_Form_Load(object sender, EventArgs e)
        {
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;

            refreshTimeThread = new RefreshTimeThread(this);
            refreshTimeThread.startRefreshTimeThread();
        }

        private void ClientChangeShifts_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (refreshTimeThread != null)
            {
                refreshTimeThread.stopRefreshTimeThread();
            }
        }
    }
}
