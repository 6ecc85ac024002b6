/*
 * Reply to the certification status query, whose Data says only whether certification has passed.
 */
namespace ComputerLesseeClient.Agent.Response
{
    public class CertifyQueryResponse : BaseResponse<CertifyQueryResponse.CertifyQueryInfo>
    {
        public class CertifyQueryInfo
        {
            /// <summary>是否认证通过</summary>
            public bool Passed { get; set; }
        }
    }
}
