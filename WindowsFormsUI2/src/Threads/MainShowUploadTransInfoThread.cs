/*
 * Every 10 minutes, after a first 60-second wait, reads the unsent transaction change records. If
 * a main form exists and the network is up, it hands them to the form and then runs
 * LocalDataSyncUtilities.AutoUploadTrans with the global account, shop and login name. The records
 * are read even when offline, but they are used only when that check passes. The thread reference
 * lives in CommonParameters.Instance.showUploadTransInfoThread, so start runs at most one such
 * thread.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.Utilities;
using WindowsFormsUI2.common;
using System.Threading;
using ClientBusinessBLL.Utilities;
using ClassLibrary.Entities;
using WindowsFormsUI2.AdvertisementForm;
using ClientBusinessBLL;
using System.Windows.Forms;
using ClassLibrary.TableStructure;

namespace WindowsFormsUI2.Threads
{
    public class MainShowUploadTransInfoThread
    {
        bool isContinue = true;
        public void showUploadTransInfo()
        {
            Thread.Sleep(60 * 1000);
            while (isContinue)
            {
                try
                {
                    List<TransChgRecord> _listTransChgRecord = LocalDataSyncUtilities.GetTransUpData();

                    if (CommonParameters.Instance.main_fm != null && NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                    {
                        // The form receives the records read above, before AutoUploadTrans runs in
                        // this pass.
                        // a main form closed by 返回登录 (kept until the next login) is not invoked
                        if (!CommonParameters.Instance.main_fm.IsDisposed) CommonParameters.Instance.main_fm.UploadTransDelegateForInvoke(_listTransChgRecord);

                        //每10分钟自动上传一次营业数据
                        LocalDataSyncUtilities.AutoUploadTrans(GlobalVar.Instance.accountid, GlobalVar.Instance.shopid, GlobalVar.Instance.userloginname, "3");
                    }

                    // An exception skips this sleep; the catch below waits the same interval
                    // before the next pass.
                    Thread.Sleep(10 * 60 * 1000);
                }

                catch (Exception ex)
                {
                    LogHelper.WriteError("MainShowUploadTransInfoThread showUploadTransInfo 显示未上传交易提示信息失败", ex.Message);
                    Thread.Sleep(10 * 60 * 1000);
                }
            }
            LogHelper.WriteDebug("MainShowUploadTransInfoThread showUploadTransInfo ", "线程自动安全退出");
        }

        public void start()
        {
            if (CommonParameters.Instance.showUploadTransInfoThread == null)
            {
                CommonParameters.Instance.showUploadTransInfoThread = new Thread(showUploadTransInfo);
                CommonParameters.Instance.showUploadTransInfoThread.IsBackground = true;
                CommonParameters.Instance.showUploadTransInfoThread.Start();
            }
        }
        public void stop()
        {
            isContinue = false;
        }
    }
}
