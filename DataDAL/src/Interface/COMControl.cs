/*
 * Wraps one SerialPort to send bytes or text to a serial device. Both constructors set 2400 baud,
 * 8 data bits, no parity and one stop bit, and the parameterless one picks COM2. Callers must call
 * Open before either Write, then Close or Dispose when done. The class does not implement
 * IDisposable, so the port is only disposed when Dispose is called explicitly.
 */
using System;
using System.IO.Ports;


namespace DataDAL.Interface
{
    public class COMControl
    {
        /// <summary>
        /// Created with the object and owned by it for its whole lifetime; every method here acts
        /// on this one port.
        /// </summary>
        private SerialPort serialPort1 = new SerialPort();
        public COMControl()
        {
            serialPort1.PortName = "COM2";
            serialPort1.BaudRate = 2400;
            serialPort1.Parity = System.IO.Ports.Parity.None;
            serialPort1.DataBits = 8;
            serialPort1.StopBits = System.IO.Ports.StopBits.One;

        }
        public COMControl(String portname)
        {
            serialPort1.PortName = portname;
            serialPort1.BaudRate = 2400;
            serialPort1.Parity = Parity.None;
            serialPort1.DataBits = 8;
            serialPort1.StopBits = StopBits.One;

        }
        public void Open()
        {
            try
            {
                serialPort1.Open();
            }
            catch
            {
                throw;
            }
        }
        public void Close()
        {
            serialPort1.Close();
        }
        /// <summary>
        /// Sends the whole array; a null buffer throws on buffer.Length before the port is touched.
        /// </summary>
        public void Write(byte[] buffer)
        {
            serialPort1.Write(buffer, 0, buffer.Length);
        }
        public void Write(string text)
        {
            try
            {
                serialPort1.Write(text);
            }
            catch
            {
            }
        }
        public void Dispose()
        {
            serialPort1.Dispose();
        }
    }
}
