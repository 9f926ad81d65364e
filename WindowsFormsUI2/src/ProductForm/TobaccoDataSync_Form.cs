/*
 * 卷烟数据同步：打开卷烟库存查询时与手动同步时，从云端重新取组装拆分规则与商品库存到本地
 * （CommodityManager.getAssembleSplitRule、LocalDataSyncUtilities.SyncComInfoTypeInfo），再生成卷烟
 * 商品显示表（CommodityManager.generateTobaccoProductShows）；卷烟列表的 V2 查询直接读这些本地表。
 * 做法同 AllDataSync_Form：显示后在工作线程上同步并报告进度，计时器见到结果（bartype）后关闭窗体。
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using ClientBusinessBLL.Utilities;
using WindowsFormsUI2.MessageForm;

namespace WindowsFormsUI2.ProductForm
{
    public partial class TobaccoDataSync_Form : FFormStyle.fForm
    {
        /// <summary>
        /// "0" 进行中，"1" 成功，"2" 某步失败
        /// </summary>
        private string bartype = "0";

        /// <summary>
        /// 是否先上传客户端版本信息（同 AllDataSync_Form）
        /// </summary>
        private bool isUpload = false;

        /// <summary>
        /// isupload decides whether the worker first uploads the client software version; if that
        /// upload fails, no data is synced and the form ends in the failed state.
        /// </summary>
        public TobaccoDataSync_Form(bool isupload)
        {
            InitializeComponent();
            this.isUpload = isupload;
        }

        /// <summary>
        /// The worker is a background thread, so it does not keep the process alive after the UI
        /// exits. timer1 is already enabled with a 500 ms interval by InitializeComponent, so it
        /// polls bartype from the moment the form is built.
        /// </summary>
        private void TobaccoDataSync_Form_Shown(object sender, EventArgs e)
        {
            Thread thread = new Thread(TobaccoDataDownloadProcess);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Runs every 500 ms and does nothing while bartype is "0". The timer is switched off
        /// before the modal message, because ShowDialog keeps pumping messages and further ticks
        /// would otherwise show the dialog again and close the form twice.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (bartype == "0")
            {
                return;
            }
            timer1.Enabled = false;
            if (bartype == "2")
            {
                SmallMessage_Form ms_form = new SmallMessage_Form("卷烟数据同步出现问题，查询信息为本地数据！");
                ms_form.ShowDialog();
                ms_form.Dispose();
            }
            this.Close();
        }

        /// <summary>
        /// Signature matches SetTextMesssage so the call can be marshalled to the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void SetPos(int ipos, string vinfo);

        //在界面线程上显示进度
        private void SetTextMesssage(int ipos, string vinfo)
        {
            // Called from the worker thread, so InvokeRequired is true and Invoke re-enters this
            // method on the UI thread. The worker waits until the text is appended. ipos must stay
            // within the bar's 0–100 default range.
            if (this.InvokeRequired)
            {
                this.Invoke(new SetPos(SetTextMesssage), new object[] { ipos, vinfo });
            }
            else
            {
                progressBar1.Value = ipos;
                TB_ProgressBar.AppendText(vinfo);
            }
        }

        // 实际同步的过程
        private void TobaccoDataDownloadProcess()
        {
            // Steps run in a fixed order: optional upload, assembly/split rules, stock sync, then
            // building the tobacco show table. Each failure logs at the current progress (0, 30 or
            // 70), sets "2" and returns, so later steps never run on partial data.
            SetTextMesssage(0, "同步卷烟数据开始\r\n");
            if (isUpload && !SysManager.uploadClientUploadData(GlobalVar.Instance.currentClientSoftwareVersion))
            {
                SetTextMesssage(0, "客户端版本信息上传失败\r\n");
                bartype = "2";
                return;
            }
            List<AssembleSplitRule> listAssembleSplitRule;
            if (!CommodityManager.getAssembleSplitRule(GlobalVar.Instance.accountid, out listAssembleSplitRule))
            {
                SetTextMesssage(0, "同步组装拆分规则失败\r\n");
                bartype = "2";
                return;
            }
            SetTextMesssage(30, "组装拆分规则信息\r\n");
            if (!LocalDataSyncUtilities.SyncComInfoTypeInfo(GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.userloginname, "3"))
            {
                SetTextMesssage(30, "同步商品库存失败\r\n");
                bartype = "2";
                return;
            }
            SetTextMesssage(70, "商品库存信息\r\n");
            if (!CommodityManager.generateTobaccoProductShows())
            {
                SetTextMesssage(70, "生成卷烟商品信息失败\r\n");
                bartype = "2";
                return;
            }
            SetTextMesssage(100, "同步卷烟数据结束\r\n");
            // bartype is set only after the final message has been appended synchronously, so the
            // timer cannot close the form before the 100% text appears.
            bartype = "1";
        }
    }
}
