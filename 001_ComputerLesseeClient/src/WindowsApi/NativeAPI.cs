/*
 * Declares four user32 functions: two to find windows, one to send a message with a string
 * parameter and one to set window text. CharSet.Unicode binds them to the wide-character entry
 * points and marshals strings as UTF-16.
 */
using System;
using System.Runtime.InteropServices;

namespace ComputerLesseeClient.WindowsApi
{
    /// <summary>
    /// user32窗口函数（仅Windows）
    /// </summary>
    public static class NativeAPI
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        /// <summary>
        /// The string lParam is passed as a pointer to its text.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int SetWindowText(IntPtr hWnd, string lpString);
    }
}
