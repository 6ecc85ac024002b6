/*
 * Defines the user message base, 1024, and one message 101 above it.
 */
namespace CommonExtend.WindowsApi.Constants
{
    public class WM_USER
    {
        public const int USER = 1024;
        public const int WM_Main = 1024 + 101;
    }
}
