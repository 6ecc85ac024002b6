/*
 * Login reply carrying, in Data, the token string issued by the server.
 */
namespace ComputerLesseeClient.Agent.Response
{
    public class LoginResponse : BaseResponse<LoginResponse.LoginInfo>
    {
        public class LoginInfo
        {
            public string Token { get; set; }
        }
    }
}
