/*
 * Drains GlobalVar.Instance.listDailylog one entry at a time on a background thread. Every 30
 * seconds, if the list holds an entry and a network connection is reported, the first entry is
 * uploaded and then removed. start creates the thread only once per instance, and stop just clears
 * isContinue, so the loop ends after its current sleep.
 */
using System;
using ClassLibrary.Utilities;
using ClientBusinessBLL.Utilities;
using ClientBusinessBLL;
using System.Threading;
using ClassLibrary.Entities;

namespace WindowsFormsUI2.Threads
{
    public class DailyLogUploadThread
    {
        bool isContinue = true;
        Thread uploadThread = null;
        public void uploadDailyLog()
        {
            while (isContinue)
            {
                try
                {
                    if (GlobalVar.Instance.listDailylog.Count > 0)
                    {
                        if (NetworkUtilities.isThereANetworkConnection(false).isThereANetworkConnection)
                        {
                            DailyLogManager.uploadDailyLog(GlobalVar.Instance.listDailylog[0]);
                            // Removal follows the upload call, so an entry whose upload throws
                            // stays at index 0 and is tried again on a later pass.
                            GlobalVar.Instance.listDailylog.RemoveAt(0);
                        }
                    }
                    Thread.Sleep(30 * 1000);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteError("DailyLogUploadThread uploadDailyLog 上传日志信息失败", ex.Message);
                    Thread.Sleep(30 * 1000);
                }
            }
            LogHelper.WriteDebug("DailyLogUploadThread uploadDailyLog ", "线程自动安全退出");
        }

        public void start()
        {
 
            if (uploadThread == null)
            {
                uploadThread = new Thread(uploadDailyLog);
                uploadThread.IsBackground = true;
                uploadThread.Start();
            }

        }
        public void stop()
        {
            isContinue = false;
        }
    }
}
