/*
 * Reply listing machine authorizations, where each entry pairs a machine ID with the member
 * granted access, plus an integer ID and a creation time string.
 */
using System.Collections.Generic;

namespace ComputerLesseeClient.Agent.Response
{
    public class GetCompAuthResponse : BaseResponse<List<GetCompAuthResponse.CompAuthInfo>>
    {
        public class CompAuthInfo
        {
            public int ID { get; set; }

            public string CompID { get; set; }

            /// <summary>被授权的会员</summary>
            public string VIP { get; set; }

            public string CreateTime { get; set; }
        }
    }
}
