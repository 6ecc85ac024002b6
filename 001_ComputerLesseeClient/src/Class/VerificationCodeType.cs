namespace ComputerLesseeClient.Class
{
    /// <summary>
    /// 验证码类型
    /// </summary>
    public enum VerificationCodeType
    {
        /// <summary>注册</summary>
        Reg = 1
    }
}
