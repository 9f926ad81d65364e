/*
 * Parses a yyyyMMddHHmmss string into a DateTime, copies its parts one by one into a SYSTEMTIME
 * and passes that to kernel32's SetLocalTime, returning the call's success flag.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace ClassLibrary.WindowsApi
{
    /// <summary>
    /// 设置系统时间（Windows kernel32）
    /// </summary>
    public static class WindowTime
    {
        /// <summary>
        /// Sequential layout keeps the eight ushort fields in the order kernel32 reads them for
        /// SYSTEMTIME.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetLocalTime(ref SYSTEMTIME time);

        /// <summary>
        /// 按 yyyyMMddHHmmss 设置本地时间
        /// </summary>
        public static bool SetLocalTimeByStr(string timeStr)
        {
            // Any text not in exactly this 14-digit pattern makes ParseExact throw
            // FormatException, and a null string throws ArgumentNullException; neither is caught
            // here.
            DateTime time = DateTime.ParseExact(timeStr, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            SYSTEMTIME st = new SYSTEMTIME();
            st.wYear = (ushort)time.Year;
            st.wMonth = (ushort)time.Month;
            st.wDayOfWeek = (ushort)time.DayOfWeek;
            st.wDay = (ushort)time.Day;
            st.wHour = (ushort)time.Hour;
            st.wMinute = (ushort)time.Minute;
            st.wSecond = (ushort)time.Second;
            // wMilliseconds stays 0 from the default struct; a false return means the OS call
            // failed, and SetLastError = true lets Marshal.GetLastWin32Error read the reason.
            return SetLocalTime(ref st);
        }
    }
}
