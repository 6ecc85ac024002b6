/*
 * Runs server calls on thread-pool threads so the caller never waits. One call fetches the public
 * IP and caches it in a static field, and log inserts attach that cached value.
 */
using System;

namespace ComputerLesseeClient.Class
{
    /// <summary>
    /// 服务器日志：后台查询公网IP，后台写操作日志
    /// </summary>
    public static class ServerLog
    {
        /// <summary>本机公网IP</summary>
        private static string publicIP;

        /// <summary>
        /// 后台查询公网IP并保存
        /// </summary>
        public static void GetPublicIPInvoke()
        {
            Action action = new Action(() =>
            {
                var response = GlobalAgent.GetPublicIP();
                // A failed lookup leaves the previously cached value unchanged.
                if (response.Code == 0)
                {
                    publicIP = response.Data;
                }
            });
            // Delegate BeginInvoke works only on .NET Framework, and with no callback the reply is
            // discarded.
            action.BeginInvoke(null, null);
        }

        /// <summary>
        /// 后台写日志
        /// </summary>
        public static void InsertInvoke(string type, string content, string compID)
        {
            // publicIP is read only when the background call runs, so logs sent before the lookup
            // completes carry null.
            Action action = new Action(() => GlobalAgent.InsertLog(type, content, compID, publicIP));
            action.BeginInvoke(null, null);
        }
    }
}
