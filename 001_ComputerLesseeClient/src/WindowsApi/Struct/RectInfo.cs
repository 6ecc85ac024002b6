/*
 * Sequential layout keeps Left, Top, Right and Bottom in this order for native marshalling.
 */
using System.Runtime.InteropServices;

namespace ComputerLesseeClient.WindowsApi.Struct
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RectInfo
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
