/*
 * Runs a two-step business-data upload on a background thread once the form is shown, and reports
 * progress in a bar and a text log. GoUpload starts BusDataUploadProcess, which uploads
 * transactions and then shift data, using the account, shop and login name held in hidden labels.
 * It records the outcome in bartype. timer1 is enabled from the start with a 2-second interval; it
 * polls bartype on the UI thread and closes the form, first showing a short message when the
 * upload failed. SetTextMesssage moves progress updates from the worker onto the UI thread.
 */
using FFormStyle;
using System;

using System.Drawing;
using System.Windows.Forms;
using ClientBusinessBLL.Utilities;
using ClassLibrary.Entities;
using ClassLibrary.Utilities;
using WindowsFormsUI2.MessageForm;


namespace WindowsFormsUI2.SysForm
{
    public partial class BusDataUpload_Form : fForm
    {
        /// <summary>
        /// Matches SetTextMesssage so that the call can be re-posted through Invoke.
        /// </summary>
        private delegate void SetPos(int ipos, string vinfo);
        #region 上传进度显示
        private void SetTextMesssage(int ipos, string vinfo)
        {

            // Invoke is synchronous, so the worker waits until each update is applied and messages
            // appear in the order they were sent.
            if (this.InvokeRequired) //InvokeRequired required compares the thread ID of the  calling thread to the thread ID of the creating thread.  
            {
                SetPos setpos = new SetPos(SetTextMesssage);
                this.Invoke(setpos, new object[] { ipos, vinfo });
            }
            else
            {
                // ipos must lie within the bar's range; only 0, 60 and 100 are sent, and these fit
                // the ProgressBar default of 0 to 100, since the designer sets no Minimum or
                // Maximum.
                progressBar1.Value = Convert.ToInt32(ipos);
                TB_ProgressBar.AppendText(vinfo);
            }

        }
        #endregion
        #region 营业数据临时上传

        /// <summary>
        /// Outcome read by timer1_Tick: "0" means still running, "1" success, "2" an upload step
        /// returned false, and "3" an exception.
        /// </summary>
        private string bartype = "0";
        private void BusDataUploadProcess()
        {
            try
            {
                int iPos=0;
                SetTextMesssage(iPos, "营业数据上传开始\r\n");
                //上传交易
                if (!LocalDataSyncUtilities.UploadTrans(LB_AccountID.Text, LB_ShopID.Text, LB_UserLoginName.Text, "3"))
                {
                    SetTextMesssage(iPos ,"上传交易数据失败\r\n");
                    bartype = "2";//退出后提示程序
                    return;
                }
                // 60 marks the transaction step as done; the shift step fills the remaining 40.
                iPos = 60;
               
                SetTextMesssage(iPos, "交易数据\r\n");
                
                //上传营业
               
                if (!LocalDataSyncUtilities.UploadShift(LB_AccountID.Text, LB_ShopID.Text, LB_UserLoginName.Text, "3"))
                {
                    // Reached only after transactions succeeded, so a shift failure leaves the bar
                    // at 60.
                    SetTextMesssage(iPos, "上传交接班数据失败\r\n");
                    bartype = "2";//退出后提示程序
                    return;
                }
                iPos = 100;
             
                SetTextMesssage(iPos, "交接班数据\r\n");
               
                SetTextMesssage(iPos, "营业数据上传结束\r\n");
                // Set last, so the timer closes the form only after every message has been
                // written.
                bartype = "1";//退出后提示程序不需要提示正常
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("BusDataUpload_Form BusDataUploadProcess error", ex.Message);
                bartype = "3";//退出后提示程序异常
            }
        }
        #endregion
      

        /// <summary>
        /// The values are stored in hidden labels, and the worker reads the first three of them
        /// when it uploads.
        /// </summary>
        public BusDataUpload_Form(string accountid, string shopid,string uloginname, string cashclientid)
        {
            this.InitializeComponent();
            LB_AccountID.Text = accountid;
            LB_ShopID.Text = shopid;
            LB_UserLoginName.Text = uloginname;
            LB_CashClientID.Text = cashclientid;
        }

        #region 窗体事件
        private void BusDataUpload_Form_Load(object sender, EventArgs e)
        {
            // Centres the form on the primary screen; for example, a 1080-high screen and a
            // 400-high form give Top = 540 − 200 = 340.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;

            this.SetInterfaceStyle();
            this.Title = "营业数据上传";

        }
        #endregion

        #region 设置界面皮肤
        //设置界面皮肤
        private void SetInterfaceStyle()
        {
            string skintype = GlobalVar.Instance.interfacestyletype;
            // Only "1" (black) and "2" (blue) change the colours; any other value keeps the
            // designer's colours.
            switch (skintype)
            {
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

                    this.label1.ForeColor = Color.White;
                    break;
            }
        }
        #endregion

        //后台处理完毕退出程序
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Sleeps the UI thread for one second on each tick, before bartype is checked; while
            // bartype is "0" the tick does nothing else.
            System.Threading.Thread.Sleep(1000);
            if (bartype == "1")
            {
                // The timer is disabled before any dialog or Close, so ticks that arrive while the
                // message dialog is open do not act on the same outcome again.
                timer1.Enabled = false;
                this.Close();
            }
            else if (bartype == "2")
            {
                timer1.Enabled = false;
                SmallTimerMessage_Form tf = new SmallTimerMessage_Form("营业数据上传出现问题，剩余未上传的数据将在下次继续上传！", 2000);
                tf.ShowDialog();
                tf.Dispose();
                this.Close();

            }
            else if (bartype == "3")
            {
                timer1.Enabled = false;
                SmallTimerMessage_Form tf = new SmallTimerMessage_Form("营业数据上传意外终止，剩余未上传的数据将在下次继续上传！", 2000);
                tf.ShowDialog();
                tf.Dispose();
                this.Close();
            }
        }

        #region 窗体显示后开始数据上传
        private void BusDataUpload_Form_Shown(object sender, EventArgs e)
        {
            // Starting in Shown rather than Load lets the form appear before the worker begins.
            GoUpload();
        }
        #endregion

        #region 创建线程启动上传
        private void GoUpload()
        {
            System.Threading.Thread oThread = new System.Threading.Thread(BusDataUploadProcess);
            // As a background thread, the worker does not keep the process alive if the
            // application exits during an upload.
            oThread.IsBackground = true;
            oThread.Start();
        }
        #endregion
    }
}
