/*
 * Polls scan-to-pay status through the main form every 5 seconds, after an initial 8-second wait,
 * but only while a main form exists and CommonParameters.Instance.isShowQrCode is set. The thread
 * reference is kept in CommonParameters.Instance.mainScanningPayQueryThread, so start launches at
 * most one such thread across all instances. stop clears only this instance's flag, and the loop
 * exits after its current sleep.
 */
using System;
using WindowsFormsUI2.common;
using System.Threading;
using ClassLibrary.Utilities;

namespace WindowsFormsUI2.Threads
{
    public class MainScanningPayQueryThread
    {
        bool isContinue = true;//是否实时扫描标志
        public void  ScanningPayQuery() {
            Thread.Sleep(8 * 1000);
            while (isContinue)
            {
                try
                {
                    if (CommonParameters.Instance.main_fm != null && CommonParameters.Instance.isShowQrCode)
                    {

                        CommonParameters.Instance.main_fm.scanningPayQuery();
                    }
                    Thread.Sleep(5 * 1000);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteError("MainScanningPayQueryThread ScanningPayQuery 轮询失败", ex.Message);
                    // Any failure resets the shared scan-to-pay state: both detail objects are
                    // cleared and isShowQrCode becomes false, which also halts polling until
                    // something sets it again.
                    CommonParameters.Instance.scanningPayTransDetail = null;//失败清空对象
                    CommonParameters.Instance.scanningListSubTransDetail = null;//失败清空对象
                    CommonParameters.Instance.isShowQrCode = false;//是否显示支付二维码窗体
                }

            }
            LogHelper.WriteDebug("MainScanningPayQueryThread ScanningPayQuery ", "线程自动安全退出");
        }

        public void start()
        {
            if (CommonParameters.Instance.mainScanningPayQueryThread == null)
            {
                CommonParameters.Instance.mainScanningPayQueryThread = new Thread(ScanningPayQuery);
                CommonParameters.Instance.mainScanningPayQueryThread.IsBackground = true;
                CommonParameters.Instance.mainScanningPayQueryThread.Start();
            }
        }

        public void stop()
        {
            isContinue = false;
        }
    }
}
