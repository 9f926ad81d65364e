/*
 * Sends a fixed byte sequence for the cash drawer, or plain text, to a parallel port through one
 * LPTControl per instance. OpenCashBox and Print open the port, write and close it inside a try.
 * If any step throws, the catch logs the error to LogHelper and GlobalVar's daily-log queue and
 * then calls Close, so the port is released on failure too. Close catches and logs its own errors.
 */
using System;
using DataDAL.Interface;
using System.Diagnostics;
using ClassLibrary.Entities;
using ClassLibrary.Utilities;

namespace ClientBusinessBLL.Interface
{
    /// <summary>
    /// Parallel-port access for the cash drawer and printing. Every call opens, writes and closes
    /// the port, and errors are logged, not thrown.
    /// </summary>
    public class LPTManager
    {
        private LPTControl lptcontrol;

        public LPTManager()
        {
            lptcontrol = new LPTControl();
        }

        public LPTManager(string portname)
        {
            lptcontrol = new LPTControl(portname);
        }

        /// <summary>
        /// Wrapped in its own try, so when it is called from a catch block a second failure is
        /// logged rather than thrown out of that handler.
        /// </summary>
        public void Close()
        {
            try
            {
                if (lptcontrol != null)
                {
                    lptcontrol.Close();
                }
            }
            catch (Exception ex)
            {
                StackFrame st = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}",
                   st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()),
                   string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
            }
        }

        public void OpenCashBox()
        {
            try
            {
                lptcontrol.Open();
                Byte[] data = {
                                  //1B 70 00 80 80
                                  27, 112, 0, 128, 128
                              };
                // The raw byte sequence is sent unchanged, with no text encoding applied.
                lptcontrol.Write(data);
                lptcontrol.Close();
            }
            catch (Exception ex)
            {
                StackFrame st = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}",
                   st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()),
                   string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                // Releases the port after a failed Open or Write. If the Close on the success path
                // was the step that threw, Close runs a second time.
                Close();
            }
        }

        public void Print(string text)
        {
            try
            {
                lptcontrol.Open();
                // Uses the string overload of Write, unlike the byte array in OpenCashBox, so how
                // the text becomes bytes is decided by LPTControl.
                lptcontrol.Write(text);
                lptcontrol.Close();
            }
            catch (Exception ex)
            {
                StackFrame st = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}",
                   st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()),
                   string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
                Close();
            }
        }
    }
}
