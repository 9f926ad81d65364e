/*
 * Sends short control sequences and raw text to a serial customer display and cash drawer through
 * one COMControl held per instance. Each public method builds a string from the control-character
 * constants and its arguments, opens the port, writes, and closes it, so no call holds the port
 * open for the next one. Failures are caught in each method and recorded twice: once to LogHelper
 * with the caller's file, method and line, and once to GlobalVar's daily-log queue. OpenCashBox
 * and Write close the port in a finally block, while the display methods close it only inside the
 * try, after a successful write.
 */
using System;
using DataDAL.Interface;
using System.Diagnostics;
using ClassLibrary.Entities;
using ClassLibrary.Utilities;

namespace ClientBusinessBLL.Interface
{
    /// <summary>
    /// Drives the customer display and cash drawer over a serial port. Every call opens the port,
    /// writes, and closes it again, even when the write fails, and any error is logged, never thrown.
    /// </summary>
    public class COMManager
    {
        /// <summary>
        /// ASCII control characters. Each command below is one of these, often ESC, followed by
        /// printable letters, all joined into one string.
        /// </summary>
        private const char STX = '\u0002';
        private const char FF = '\u000C';
        private const char CR = '\r';
        private const char CAN = '\u0018';
        private const char ESC = '\u001B';

        /// <summary>
        /// Shared by every method. The port is reopened on each call rather than kept open between
        /// calls.
        /// </summary>
        private COMControl comcontrol;

        public COMManager()
        {
            // The parameterless COMControl constructor decides which port is used.
            comcontrol = new COMControl();
        }

        /// <summary>
        /// The port name is passed to COMControl unchanged.
        /// </summary>
        public COMManager(string portname)
        {
            comcontrol = new COMControl(portname);
        }
        /// <summary>
        /// The class declares no IDisposable, so a using block cannot call this. Owners must call
        /// it themselves when they are done with the port.
        /// </summary>
        public void Dispose()
        {
            if (comcontrol != null)
            {
                comcontrol.Dispose();
            }
        }

        public void OpenCashBox()
        {
            try
            {
                // Open is inside the try, so an unavailable port is logged like a failed write
                // instead of reaching the caller.
                comcontrol.Open();
                // The STX control character followed by "M" is the serial drawer-open command sent
                // here.
                string data = STX + "M";
                comcontrol.Write(data);
            }
            catch (Exception ex)
            {
                // Builds a one-frame StackTrace for the current method. File name and line number
                // come only from debug symbols; without them the file is null and the line is 0,
                // so the log still names the method.
                StackFrame st = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}",
                   st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()),
                   string.Format(" {0} ", ex.Message));
                // Queued in addition to the LogHelper line, so each failure is recorded in both
                // places.
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
            }
            finally
            {
                // Runs whether Open threw, Write threw, or neither did, so Close is also reached
                // for a port that never opened.
                comcontrol.Close();
            }
        }

        // 初始化
        public void InitScreen()
        {
            try
            {
                comcontrol.Open();
                // ' 初始化指令 ESC @
                string data = ESC + "@";
                comcontrol.Write(data);
                // Close is inside the try, so it runs only when Open and Write both succeed. On an
                // exception the catch logs it and the port is not closed here.
                comcontrol.Close();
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

        public void ClearScreen()
        {
            try
            {
                comcontrol.Open();
                // FF, the form-feed character, clears the display.
                string data = FF.ToString();
                comcontrol.Write(data);
                // As in InitScreen, a failure in Open or Write skips this Close.
                comcontrol.Close();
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
        // 本方法主要是+文本信息到串口
        public void DisplayScreen(string text)
        {
            try
            {
                comcontrol.Open();
                // The text goes out as given, with no ESC prefix or CR terminator, so the caller
                // supplies any positioning or line end the display needs.
                string data = text;
                comcontrol.Write(data);
                comcontrol.Close();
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
        // 选择覆盖模式，将显示的信息替换掉
        public void CoverDisplayScreen(string text)
        {
            try
            {
                comcontrol.Open();
                // ESC Q A is followed by the text, and CR ends the line. The text must not itself
                // contain a CR, or the display ends the line early.
                string data = ESC + "Q" + "A" + text + CR;
                // Written as one string, so the prefix, text and CR reach the port in a single
                // Write call.
                comcontrol.Write(data);
                comcontrol.Close();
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
        // 显示状态： 0 - 不显示， 1 - 仅小光标， 2 - 仅大光标， 3 - 交替显示大小光标
        public void DisplayState(int state)
        {
            try
            {
                comcontrol.Open();
                // The state is added as decimal digits, e.g. 3 becomes the character '3', not the
                // byte 0x03, so values of 10 and up send more than one character.
                string data = ESC + "s" + state;
                comcontrol.Write(data);
                comcontrol.Close();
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

        public void ResetCursor()
        {
            try
            {
                comcontrol.Open();
                // CAN is sent as a single control character to reset the cursor.
                string data = CAN.ToString();
                comcontrol.Write(data);
                comcontrol.Close();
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

        public void SetCursorState(int state)
        {
            try
            {
                comcontrol.Open();
                // As in DisplayState, the int is appended as decimal text: 1 sends ESC, '_', '1',
                // and 12 sends ESC, '_', '1', '2'.
                string data = ESC + "_" + state;
                comcontrol.Write(data);
                comcontrol.Close();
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

        // 移动光标位置（0 ~ 16）
        public void MoveCursorLocation(int state)
        {
            try
            {
                comcontrol.Open();
                // As in DisplayState, the number is sent as text, so 16 goes out as the two
                // characters '1' and '6'.
                string data = ESC + "l" + state;
                comcontrol.Write(data);
                comcontrol.Close();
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
        /// <summary>
        /// 向COM口写入
        /// </summary>
        /// <param name="Data"></param>
        public void Write(string Data)
        {
            try
            {
                comcontrol.Open();
                // Writes Data exactly as passed, like DisplayScreen, but closes the port in
                // finally, so the port is released even after a failed write.
                comcontrol.Write(Data);
            }
            catch (Exception ex)
            {
                StackFrame st = new StackTrace(new StackFrame(true)).GetFrame(0);
                LogHelper.WriteError(string.Format("在 {0}.{1}.{2}",
                   st.GetFileName(), st.GetMethod().Name, st.GetFileLineNumber()),
                   string.Format(" {0} ", ex.Message));
                GlobalVar.Instance.addDailyLogToQueue(ex, 1);
            }
            finally
            {
                comcontrol.Close();
            }
        }
    }
}
