/*
 * Writes the current time as yyyy-MM-dd HH:mm:ss into the shift-change form's logout-time box once
 * a second, on a background thread, until stopRefreshTimeThread clears startSign. Each call to
 * startRefreshTimeThread starts another thread. If the form given to the constructor was null, the
 * thread exits at once.
 */
using System;
using System.Threading;
using ClientBusinessBLL.Utilities;
using WindowsFormsUI2.common;
using WindowsFormsUI2.MessageForm;
using ClientBusinessBLL;
using WindowsFormsUI2.LogoutForm;

namespace WindowsFormsUI2.Threads
{
    public class RefreshTimeThread
    {
        bool startSign = true;
        ClientChangeShifts_Form fm = null;
        public RefreshTimeThread(ClientChangeShifts_Form c_form)
        {
            fm = c_form;

        }

        private void RefreshTime()
        {
            try
            {
                if(fm!=null)
                    while (startSign)
                    {
                        Thread.Sleep(1000);
                        DateTime datetimenow = DateTime.Now;
                        fm.setTB_LogoutTimeText(datetimenow.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
            }
            catch (Exception e)
            {
                // Any exception, such as one from the form call, ends the loop, and its message is
                // kept only in a local, so the clock simply stops.
                string s=e.Message;
            }


        }

        public void startRefreshTimeThread()
        {

            Thread m_Thread = new Thread(RefreshTime);//通过ThreadStart委托告诉一个线程在哪执行
            m_Thread.IsBackground = true;
            m_Thread.Start(); //启动线程执行
        }


        public void stopRefreshTimeThread()
        {
            startSign = false;
        }


    }

}
