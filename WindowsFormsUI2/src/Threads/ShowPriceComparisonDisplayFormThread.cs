/*
 * Fetches price-comparison message groups for one transaction code and shows them from a new
 * foreground thread. PushPrtInfo chooses PushCapInfo when a code is given and Cash_PushCapInfo
 * when it is null or empty. When groups come back, interface mode "0" sends them to the main
 * form's display. Any other mode opens a modal PriceComparisonDisplay_Form placed against the
 * minibox head form.
 */
using ClassLibrary.Entities;
using ClassLibrary.Utilities;
using System;
using System.Collections.Generic;

using System.Threading;
using WindowsFormsUI2.common;
using ClientBusinessBLL.CaptureInfo;
using System.Windows.Forms;
using WindowsFormsUI2.AdvertisementForm;
using System.Drawing;

namespace WindowsFormsUI2.Threads 
{
    public  class ShowPriceComparisonDisplayFormThread
    {

        string transCode;

        public ShowPriceComparisonDisplayFormThread(string inputTransCode)
        {
         
            transCode = inputTransCode;
          
        }

        /// <summary>
        /// Logs the code, or its absence, then returns whichever manager call's result unchanged;
        /// that call assigns the out list.
        /// </summary>
        public static bool PushPrtInfo(string transcode, out List<ClientMessageGroup> listClientMessageGroup)
        {
            if (!string.IsNullOrEmpty(transcode))
            {
                LogHelper.WriteDebug("PushPrtInfo transcode", transcode);
                return CapDataExchangeManager.PushCapInfo(transcode, out listClientMessageGroup);
            }
            else
            {
                LogHelper.WriteDebug("PushPrtInfo transcode", "transcode为空");
                return CapDataExchangeManager.Cash_PushCapInfo(out listClientMessageGroup);
            }
        }


        public   void ShowPriceComparisonDisplayForm()
        {

            List<ClientMessageGroup> listClientMessageGroup = null;

            bool result = false;

            // This call sits outside the try, so an exception from it is not logged by the handler
            // below and ends the thread.
            result = PushPrtInfo(transCode, out listClientMessageGroup);

            try
            {
                // Nothing is shown unless the call succeeded and returned at least one group.
                if (result && listClientMessageGroup!=null &&listClientMessageGroup.Count>0)
                {
                    if (GlobalVar.Instance.interfacemode == "0")
                    {
                        CommonParameters.Instance.main_fm.reSetPriceComparisonDisplay(listClientMessageGroup);
                    }
                    else
                    {
                        PriceComparisonDisplay_Form localPriceComparisonDisplay_frrm = new PriceComparisonDisplay_Form(listClientMessageGroup);


                        localPriceComparisonDisplay_frrm.StartPosition = FormStartPosition.Manual;

                        //放到Minibox头头部菜单窗体

                        Point pt;
                        // "0" places the prompt 2 pixels below the head form's bottom edge; any
                        // other value places it 2 pixels above the head form's top edge. Example:
                        // a head form at Y = 300 with height 40 gives Y = 342 for "0", while a
                        // 200-high prompt otherwise gets Y = 300 − 200 − 2 = 98.
                        if (CommonParameters.Instance.minibox_promptbox_form_display_sign == "0")
                        {
                            //在上方
                            pt = new Point(CommonParameters.Instance.minibox_head_fm.Location.X, CommonParameters.Instance.minibox_head_fm.Location.Y + CommonParameters.Instance.minibox_head_fm.Height + 2);
                            localPriceComparisonDisplay_frrm.Location = pt;
                        }
                        else
                        {
                            //在下方
                            pt = new Point(CommonParameters.Instance.minibox_head_fm.Location.X, CommonParameters.Instance.minibox_head_fm.Location.Y - localPriceComparisonDisplay_frrm.Height - 2);
                            localPriceComparisonDisplay_frrm.Location = pt;
                        }

                        // The form is created and shown on this worker thread, and ShowDialog
                        // blocks the thread until the prompt closes.
                        localPriceComparisonDisplay_frrm.ShowDialog(CommonParameters.Instance.minibox_head_fm);
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteError("Thread ShowPriceComparisonDisplayForm 显示提示信息失败", ex.Message);
            }
        }

        public void StartShowPriceComparisonDisplayFormThread()
        {

            // The thread is not marked as background, so while the dialog is open it keeps the
            // process from exiting.
            Thread myThreadDelegate = new Thread(new ThreadStart(ShowPriceComparisonDisplayForm));
            myThreadDelegate.Start();
        }

      
    }
}
