/*
 * Holds a rectangle's four edges as integer fields.
 */
namespace CommonExtend.WindowsApi.Struct
{
    public struct RectInfo
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
