/*
 * Private window message numbers built on the Win32 WM_USER base; WM_Main is 0x465.
 */
namespace ComputerLesseeClient.WindowsApi.Constants
{
    public class WM_USER
    {
        public const int USER = 0x400;

        public const int WM_Main = USER + 0x65;
    }
}
