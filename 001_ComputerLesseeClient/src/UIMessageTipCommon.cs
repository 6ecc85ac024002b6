/*
 * Thin wrappers over Sunny.UI UIMessageTip that pass the same trailing arguments on every call, so
 * callers give only the text and, optionally, a delay. The overloads without a delay pass -1.
 */
using Sunny.UI;

namespace ComputerLesseeClient
{
    public class UIMessageTipCommon
    {
        public static void ShowOk(string text)
        {
            UIMessageTip.ShowOk(text, -1, null, null, true);
        }

        public static void ShowOk(string text, int sleep)
        {
            UIMessageTip.ShowOk(text, sleep, null, null, true);
        }

        public static void ShowError(string text)
        {
            UIMessageTip.ShowError(text, -1, null, null, true);
        }

        public static void ShowError(string text, int sleep)
        {
            UIMessageTip.ShowError(text, sleep, null, null, true);
        }

        public static void ShowWarning(string text)
        {
            UIMessageTip.ShowWarning(text, -1, null, null, true);
        }
    }
}
