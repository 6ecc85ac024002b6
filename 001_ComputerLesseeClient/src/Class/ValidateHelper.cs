/*
 * Regex checks for phone numbers and passwords, each rejecting null or empty input before
 * matching.
 */
using System.Text.RegularExpressions;

namespace ComputerLesseeClient.Class
{
    /// <summary>
    /// 输入校验
    /// </summary>
    public static class ValidateHelper
    {
        /// <summary>
        /// 手机号：11位，1开头，第二位3-9
        /// </summary>
        public static bool IsPhone(string value)
        {
            return !string.IsNullOrEmpty(value) && Regex.IsMatch(value, @"^1[3-9]\d{9}$");
        }

        /// <summary>
        /// 密码：8-20位，字母和数字组合，两者都要有
        /// </summary>
        public static bool IsPwd(string value)
        {
            // The lookaheads demand at least one letter and one digit, and the character class
            // admits only ASCII letters and digits. For example, Abc12345 passes, while abcdefgh
            // and Abc1234! fail.
            return !string.IsNullOrEmpty(value) && Regex.IsMatch(value, @"^(?=.*[A-Za-z])(?=.*\d)[A-Za-z\d]{8,20}$");
        }
    }
}
