/*
 * Four int edges in native order for user32 calls such as GetWindowRect; Zero returns all edges 0
 * and ToString joins them with commas, e.g. 0,0,100,50.
 */
using System.Runtime.InteropServices;

namespace ClassLibrary.WindowsApi
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public static RECT Zero()
        {
            return new RECT();
        }

        public override string ToString()
        {
            return string.Format("{0},{1},{2},{3}", Left, Top, Right, Bottom);
        }
    }
}
