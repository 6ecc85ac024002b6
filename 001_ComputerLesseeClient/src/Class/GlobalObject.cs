/*
 * Process-wide static state: the server and update addresses, the token GlobalAgent sends with
 * every request, and the current member's profile. Each value keeps its default until assigned,
 * which is null for strings, 正常 for Status and 未实名 for VIPType.
 */
using ComputerLesseeClient.Entity;

namespace ComputerLesseeClient.Class
{
    /// <summary>
    /// 全局对象：服务器地址、登录令牌和当前会员信息
    /// </summary>
    public static class GlobalObject
    {
        /// <summary>服务器地址</summary>
        public static string ServerUrl { get; set; }

        /// <summary>自动更新XML地址</summary>
        public static string AutoUpadterUrl { get; set; }

        /// <summary>登录令牌</summary>
        public static string Token { get; set; }

        /// <summary>会员账号</summary>
        public static string VIP { get; set; }

        public static string UserName { get; set; }

        public static VIPStatus Status { get; set; }

        public static string Phone { get; set; }

        public static string QQ { get; set; }

        public static string WeChat { get; set; }

        public static string AliNick { get; set; }

        /// <summary>实名状态</summary>
        public static VIPType VIPType { get; set; }
    }
}
