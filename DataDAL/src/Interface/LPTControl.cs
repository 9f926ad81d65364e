// 并口设备（LPT）的简易替身：不驱动真实硬件，把要发给并口的字节按端口名当作文件路径写出（如 "lpt1"）。
using System;
using System.IO;
using System.Text;

namespace DataDAL.Interface
{
    public class LPTControl
    {
        private string portName = "LPT1";
        private FileStream lptStream = null;

        public LPTControl()
        {
        }
        public LPTControl(String portname)
        {
            portName = portname;
        }
        public void Open()
        {
            // Open must run before any Write. Append mode creates the target if it is missing and
            // keeps what is already there.
            lptStream = new FileStream(portName, FileMode.Append, FileAccess.Write);
        }
        public void Close()
        {
            if (lptStream != null)
            {
                lptStream.Close();
                // Clearing the field lets Close be called twice in a row, and lets a later Open
                // create a fresh stream.
                lptStream = null;
            }
        }
        public void Write(byte[] buffer)
        {
            lptStream.Write(buffer, 0, buffer.Length);
            lptStream.Flush();
        }
        public void Write(string text)
        {
            // The bytes come from Encoding.Default, which depends on the runtime and system
            // settings.
            Write(Encoding.Default.GetBytes(text));
        }
    }
}
