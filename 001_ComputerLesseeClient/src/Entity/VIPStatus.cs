namespace ComputerLesseeClient.Entity
{
    /// <summary>
    /// 会员状态
    /// </summary>
    public enum VIPStatus
    {
        正常 = 0,
        冻结 = 1
    }
}
