/*
 * Reply carrying the profile of the account behind the current token. Status and VIPType arrive as
 * ints, while GlobalObject holds them as the VIPStatus and VIPType enums.
 */
namespace ComputerLesseeClient.Agent.Response
{
    public class GetVIPInfoResponse : BaseResponse<GetVIPInfoResponse.VIPInfo>
    {
        public class VIPInfo
        {
            public string VIP { get; set; }

            public string UserName { get; set; }

            public int Status { get; set; }

            public string Phone { get; set; }

            public string QQ { get; set; }

            public string WeChat { get; set; }

            public string AliNick { get; set; }

            public int VIPType { get; set; }
        }
    }
}
