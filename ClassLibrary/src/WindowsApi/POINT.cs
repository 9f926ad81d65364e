/*
 * A pair of int coordinates laid out as the native POINT for user32 calls; the explicit conversion
 * copies X and Y from a System.Drawing.Point.
 */
using System.Runtime.InteropServices;

namespace ClassLibrary.WindowsApi
{
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int X;
        public int Y;

        public POINT(int x, int y)
        {
            X = x;
            Y = y;
        }

        public static explicit operator POINT(System.Drawing.Point point)
        {
            return new POINT(point.X, point.Y);
        }
    }
}
