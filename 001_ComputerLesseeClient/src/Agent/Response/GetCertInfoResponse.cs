/*
 * Reply carrying the account's stored real name and identity card number inside the common Code
 * and Message envelope.
 */
namespace ComputerLesseeClient.Agent.Response
{
    public class GetCertInfoResponse : BaseResponse<GetCertInfoResponse.CertInfo>
    {
        public class CertInfo
        {
            /// <summary>真实姓名</summary>
            public string CertName { get; set; }

            /// <summary>身份证号码</summary>
            public string CertNo { get; set; }
        }
    }
}
