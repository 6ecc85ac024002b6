/*
 * Starts bundled remote-desktop clients from the Remote folder under the application directory.
 * For Radmin, a background thread launches the client, finds its security dialog, types the
 * account and password into its edit boxes, presses OK and can then rename the session window. For
 * Sunlogin, the ID and password go straight onto the command line. Values placed on a command line
 * are first checked for whitespace and double quotes.
 */
using ComputerLesseeClient.WindowsApi;
using Sunny.UI;
using System;
using System.IO;
using System.Windows.Forms;

namespace ComputerLesseeClient
{
    /// <summary>
    /// 常用的操作
    /// </summary>
    public class MachineGeneric
    {
        /// <summary>
        /// Serializes Radmin launches, so each started process has its login dialog filled and
        /// confirmed before another process is started.
        /// </summary>
        private static object _lockconnectRadmin = new object();

        /// <summary>
        /// Standard Win32 message numbers for setting a control's text and clicking a button.
        /// </summary>
        private const int WM_SETTEXT = 0x000C;
        private const int BM_CLICK = 0x00F5;

        /// <summary>
        /// 连接远程桌面
        /// </summary>
        /// <param name="domain">域名，公网IP、私网IP</param>
        /// <param name="userNo"></param>
        /// <param name="pwd"></param>
        /// <param name="port"></param>
        /// <param name="title"></param>
        public static bool ConnectRadmin(string domain, string userNo, string pwd, int port, string title  = null, bool noInput = false)
        {
            if (string.IsNullOrEmpty(domain))
            {
                UIMessageTipCommon.ShowError("连接失败，请联系客服!");
                return false;
            }

            if (!IsSafeArgument(domain))
            {
                UIMessageTipCommon.ShowError("连接失败，请联系客服!");
                return false;
            }

            string strPath = Application.StartupPath + "\\Remote\\Radmin\\Radmin.exe";
            if (!File.Exists(strPath))
            {
                UIMessageTipCommon.ShowError("连接失败，Radmin文件不存在!");
                return false;
            }

            // InputRadminPassword runs through delegate BeginInvoke, so this method returns true
            // once the work is queued, not once the connection succeeds.
            Action<string, string, int, string, string, string, bool> action =
                new Action<string, string, int, string, string, string, bool>(InputRadminPassword);
            action.BeginInvoke(strPath, domain, port, userNo, pwd, title, noInput, null, null);

            return true;
        }

        /// <summary>
        /// 输入远程桌面账号密码
        /// </summary>
        /// <param name="path"></param>
        /// <param name="domain"></param>
        /// <param name="port"></param>
        /// <param name="userNo"></param>
        /// <param name="password"></param>
        /// <param name="title"></param>
        /// <param name="noInput"></param>
        private static void InputRadminPassword(string path, string domain, int port, string userNo, string password, string title, bool noInput)
        {
            string paraVNC = string.Format("/connect:{0}:{1} {2} {3}", domain, port, "/8bpp", "/updates:10");
            if (noInput)
            {
                paraVNC += " /noinput";
            }

            System.Diagnostics.Process process;

            lock (_lockconnectRadmin)
            {
                process = System.Diagnostics.Process.Start(path, paraVNC);

                System.Threading.Thread.Sleep(300);
                IntPtr hwnd = IntPtr.Zero;
                // After a 300 ms start delay, this polls up to 30 times at 100 ms for the standard
                // dialog class whose title ends with the domain, giving up after about three
                // seconds.
                for (int i = 0; i < 30; i++)
                {
                    hwnd = NativeAPI.FindWindow("#32770", "Radmin 安全性: " + domain);
                    if (hwnd != IntPtr.Zero)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(100);
                }

                if (hwnd == IntPtr.Zero)
                {
                    process.Dispose();
                    return;
                }

                IntPtr hw = IntPtr.Zero;
                int j = 0;

                // Walks the dialog's edit controls in order: the first receives the account and
                // every later one the password, until FindWindowEx finds no more.
                do
                {
                    hw = NativeAPI.FindWindowEx(hwnd, hw, "Edit", null);
                    if (j <= 0)
                    {
                        NativeAPI.SendMessage(hw, WM_SETTEXT, hwnd, userNo);
                    }
                    else
                    {
                        NativeAPI.SendMessage(hw, WM_SETTEXT, hwnd, password);
                    }
                    j++;
                } while (!hw.Equals(IntPtr.Zero));

                //点击确认
                IntPtr findButtonHwnd = NativeAPI.FindWindowEx(hwnd, new IntPtr(0), null, "确定");
                if (findButtonHwnd != IntPtr.Zero)
                {
                    NativeAPI.SendMessage(findButtonHwnd, BM_CLICK, hwnd, "0");
                }
            }

            // Waits a second for the session window to appear, then retries the rename once a
            // second, for up to 60 tries, until SetWindowText reports success.
            System.Threading.Thread.Sleep(1000);
            //修改标题
            if (!string.IsNullOrEmpty(title))
            {
                for (int i = 0; i < 60; i++)
                {
                    int ret = NativeAPI.SetWindowText(process.MainWindowHandle, title);
                    if (ret != 0)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }
            process.Dispose();
        }


        /// <summary>
        /// 连接向日葵
        /// </summary>
        /// <param name="orayID"></param>
        public static bool ConnectSunlogin(string orayID, string pwd)
        {
            if (string.IsNullOrEmpty(orayID))
            {
                UIMessageTipCommon.ShowError("连接失败，向日葵ID为空!");
                return false;
            }

            if (!IsSafeArgument(orayID) || !IsSafeArgument(pwd))
            {
                UIMessageTipCommon.ShowError("连接失败，向日葵ID或密码无效!");
                return false;
            }

            string strPath = Application.StartupPath + "\\Remote\\SunloginClient\\SunloginClient.exe";
            if (!File.Exists(strPath))
            {
                UIMessageTipCommon.ShowError("连接失败，向日葵文件不存在!");
                return false;
            }

            // With ID 123 and password abc this gives "--mod=fastcontrol --fastcode=123
            // --pwd=abc". Process.Start may return null, hence the conditional Dispose.
            string paraVNC = string.Format("--mod=fastcontrol --fastcode={0} --pwd={1}", orayID, pwd);
            System.Diagnostics.Process.Start(strPath, paraVNC)?.Dispose();

            return true;
        }

        /// <summary>
        /// 参数中不能含有空白字符或引号
        /// </summary>
        private static bool IsSafeArgument(string value)
        {
            // Null or empty counts as acceptable, so an empty Sunlogin password still passes.
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            foreach (char c in value)
            {
                // A space or a quote would split or break the argument string built from the
                // value.
                if (char.IsWhiteSpace(c) || c == '"')
                {
                    return false;
                }
            }
            return true;
        }

    }
}
