namespace ComputerLesseeClient.Entity
{
    /// <summary>
    /// 会员实名状态
    /// </summary>
    public enum VIPType
    {
        未实名 = 0,
        已实名 = 1
    }
}
