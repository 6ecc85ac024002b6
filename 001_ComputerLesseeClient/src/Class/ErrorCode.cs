namespace ComputerLesseeClient.Class
{
    /// <summary>
    /// 服务器返回码
    /// </summary>
    public enum ErrorCode
    {
        Success = 0
    }
}
