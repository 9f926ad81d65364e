/*
 * Refreshes the main form's latest-orders grid every 2 seconds on a background thread, starting 8
 * seconds after launch, whenever CommonParameters.Instance.main_fm is set and not disposed (a
 * main form closed by 返回登录 stays set until the next login). The thread reference is
 * kept in CommonParameters.Instance.showNewTransInfoThread, so start runs at most one such thread.
 * stop clears the instance flag, and the loop exits after its current sleep.
 */
using System;
using ClassLibrary.Utilities;
using WindowsFormsUI2.common;
using System.Threading;
using ClientBusinessBLL.Utilities;
using ClassLibrary.Entities;
using WindowsFormsUI2.AdvertisementForm;
using ClientBusinessBLL;
using System.Windows.Forms;

namespace WindowsFormsUI2.Threads
{
    public class MainShowNewTransInfoThread
    {
        bool isContinue = true;
        public void ShowNewTransInfo()
        {
            Thread.Sleep(8 * 1000);
            while (isContinue)
            {
                try
                {
                    if (CommonParameters.Instance.main_fm != null && !CommonParameters.Instance.main_fm.IsDisposed)
                    {
                        CommonParameters.Instance.main_fm.dataGridViewShowTransShowForInvoke();
                    }
                    Thread.Sleep(2 * 1000);
                }

                catch (Exception ex)
                {
                    // Errors are only logged, and the next refresh still waits the usual
                    // 2 seconds.
                    LogHelper.WriteError("MainShowNewTransInfoThread ShowNewTransInfo 显示最新订单信息失败", ex.Message);
                    Thread.Sleep(2 * 1000);
                }
            }
            LogHelper.WriteDebug("MainShowNewTransInfoThread ShowNewTransInfo ", "线程自动安全退出");
        }

        public void start()
        {
            if (CommonParameters.Instance.showNewTransInfoThread == null)
            {
                CommonParameters.Instance.showNewTransInfoThread = new Thread(ShowNewTransInfo);
                CommonParameters.Instance.showNewTransInfoThread.IsBackground = true;
                CommonParameters.Instance.showNewTransInfoThread.Start();
            }
        }
        public void stop()
        {
            isContinue = false;
        }
    }
}
