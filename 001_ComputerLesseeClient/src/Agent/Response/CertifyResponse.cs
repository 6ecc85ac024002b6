/*
 * Reply to a certification request, carrying in Data a URL relative to the server address.
 */
namespace ComputerLesseeClient.Agent.Response
{
    public class CertifyResponse : BaseResponse<CertifyResponse.CertifyInfo>
    {
        public class CertifyInfo
        {
            /// <summary>认证地址，相对于服务器地址</summary>
            public string Url { get; set; }
        }
    }
}
