/*
 * Server reply shapes: every reply has a Code and a Message, and the generic subclass adds a typed
 * Data payload.
 */
namespace ComputerLesseeClient.Agent.Response
{
    /// <summary>
    /// 服务器返回：Code为0表示成功，否则Message为错误信息
    /// </summary>
    public class BaseResponse
    {
        public int Code { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// 带数据的服务器返回
    /// </summary>
    public class BaseResponse<T> : BaseResponse
    {
        public T Data { get; set; }
    }
}
