/*
 * Takes transactions queued in CommonParameters.Instance.listTransDetail one at a time, asks
 * PaymentManager for their message groups and hands them to the main form's price-comparison
 * display. After each dequeued transaction the loop waits 8 seconds. While the queue is empty it
 * polls every 2 seconds and clears the display once the counter i reaches 15 or more. A main form
 * closed by 返回登录 (kept in main_fm until the next login) is left alone. The thread
 * reference is kept in CommonParameters.Instance.showShowPriceComparisonInfoThread, so start runs
 * at most one such thread.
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
    public class MainShowPriceComparisonInfoThread
    {
        bool isContinue = true;
        public void ShowPriceComparisonInfo()
        {
            // Seconds since the display was last set or cleared; each pass adds its own sleep
            // length.
            int i = 0;
            Thread.Sleep(8 * 1000);
            while (isContinue)
            {
                try
                {
                    if (CommonParameters.Instance.listTransDetail.Count > 0)
                    {
                        TransDetail _trans = CommonParameters.Instance.listTransDetail[0];
                        // Removed before the lookup, so a transaction whose lookup throws is
                        // dropped, not retried.
                        CommonParameters.Instance.listTransDetail.RemoveAt(0);
                        List<ClientMessageGroup> listClientMessageGroup = null;
                        if (PaymentManager.getClientMessageGroupListByTrans(_trans, out listClientMessageGroup))
                        {
                           
                            if (CommonParameters.Instance.main_fm != null && !CommonParameters.Instance.main_fm.IsDisposed)
                            {
                                // Showing a prompt restarts the count, so the clearing delay is
                                // measured from the latest prompt.
                                i = 0;
                                CommonParameters.Instance.main_fm.reSetPriceComparisonDisplay(listClientMessageGroup);
                            }
                        }
                        Thread.Sleep(8 * 1000);
                        i = i + 8;
                    }
                    else
                    {
                        // Example: a prompt is shown and i becomes 8 after the 8-second sleep;
                        // empty passes then see 8, 10, 12 and 14 and do nothing, and the pass that
                        // sees 16 clears the display and restarts the count, so clearing repeats
                        // about every 16 seconds while the queue stays empty.
                        if (i >= 15 && CommonParameters.Instance.main_fm != null && !CommonParameters.Instance.main_fm.IsDisposed)
                        {
                            i = 0;
                            CommonParameters.Instance.main_fm.reSetPriceComparisonDisplay(null);
                        }
                        Thread.Sleep(2 * 1000);
                        i = i + 2;
                    }
                    
                }

                catch (Exception ex)
                {
                    LogHelper.WriteError("MainShowPriceComparisonInfoThread ShowPriceComparisonInfo 显示提示信息失败", ex.Message);
                }
            }
            LogHelper.WriteDebug("MainShowPriceComparisonInfoThread ShowPriceComparisonInfo ", "线程自动安全退出");
        }

        public void start()
        {
            if (CommonParameters.Instance.showShowPriceComparisonInfoThread == null)
            {
                CommonParameters.Instance.showShowPriceComparisonInfoThread = new Thread(ShowPriceComparisonInfo);
                CommonParameters.Instance.showShowPriceComparisonInfoThread.IsBackground = true;
                CommonParameters.Instance.showShowPriceComparisonInfoThread.Start();
            }
        }
        public void stop()
        {
            isContinue = false;
        }
    }
}
