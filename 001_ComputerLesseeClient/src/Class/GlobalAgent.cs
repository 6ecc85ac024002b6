/*
 * Wraps each server API as a typed call that posts a JSON body and turns the JSON reply into a
 * response class. Every public method goes through Post, which builds the URL from
 * GlobalObject.ServerUrl and the endpoint name and sends GlobalObject.Token in a header, so both
 * need to be set before calls that depend on them. Calls run synchronously on the calling thread
 * under a 15-second request timeout. Failures do not throw; they come back as a response with Code
 * -1 and a fixed network-error message.
 */
using ComputerLesseeClient.Agent.Response;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ComputerLesseeClient.Class
{
    /// <summary>
    /// 与服务器通讯：POST {ServerUrl}/api/{Name}，JSON请求体，请求头Token
    /// </summary>
    public static class GlobalAgent
    {
        /// <summary>
        /// Message placed in the Code -1 reply that Post builds when sending, receiving or parsing
        /// fails.
        /// </summary>
        private const string NetworkError = "网络连接失败，请稍后再试";

        public static LoginResponse Login(string userName, string password)
        {
            return Post<LoginResponse>("Login", new { UserName = userName, Password = password });
        }

        public static GetVIPInfoResponse GetVIPInfo()
        {
            // A null body is sent by Post as an empty JSON object.
            return Post<GetVIPInfoResponse>("GetVIPInfo", null);
        }

        public static BaseResponse ModifyVIPInfo(string qq, string weChat, string aliNick)
        {
            return Post<BaseResponse>("ModifyVIPInfo", new { QQ = qq, WeChat = weChat, AliNick = aliNick });
        }

        public static BaseResponse SendCode(string phone, int type)
        {
            return Post<BaseResponse>("SendCode", new { Phone = phone, Type = type });
        }

        public static BaseResponse Reg(string phone, string pwd, string code)
        {
            return Post<BaseResponse>("Reg", new { Phone = phone, Password = pwd, Code = code });
        }

        public static GetCertInfoResponse GetCertInfo()
        {
            return Post<GetCertInfoResponse>("GetCertInfo", null);
        }

        public static CertifyResponse Certify(string certName, string certNo)
        {
            return Post<CertifyResponse>("Certify", new { CertName = certName, CertNo = certNo });
        }

        public static CertifyQueryResponse CertifyQuery()
        {
            return Post<CertifyQueryResponse>("CertifyQuery", null);
        }

        public static GetOrderResponse GetOrder()
        {
            return Post<GetOrderResponse>("GetOrder", null);
        }

        public static GetOrderResponse GetOrderLimit()
        {
            return Post<GetOrderResponse>("GetOrderLimit", null);
        }

        /// <summary>
        /// 电源操作：0开机，1重启
        /// </summary>
        public static BaseResponse Power(string[] compIDs, int type)
        {
            return Post<BaseResponse>("Power", new { CompIDs = compIDs, Type = type });
        }

        public static BaseResponse CompAuthAdd(string[] compIDs, string vip)
        {
            return Post<BaseResponse>("CompAuthAdd", new { CompIDs = compIDs, VIP = vip });
        }

        public static GetCompAuthResponse GetCompAuth()
        {
            return Post<GetCompAuthResponse>("GetCompAuth", null);
        }

        public static BaseResponse CompAuthDel(int[] ids)
        {
            return Post<BaseResponse>("CompAuthDel", new { IDs = ids });
        }

        public static BaseResponse ModifyRemark(string compID, string remark)
        {
            return Post<BaseResponse>("ModifyRemark", new { CompID = compID, Remark = remark });
        }

        /// <summary>
        /// 打开（close为false）或关闭设备画面
        /// </summary>
        public static BaseResponse OpenMachinePic(string[] compIDs, bool close, int width = 0, int height = 0, int quality = 0, int interval = 0)
        {
            // Width, Height, Quality and Interval are sent even when closing, and callers that
            // omit them send 0.
            return Post<BaseResponse>("OpenMachinePic", new { CompIDs = compIDs, Close = close, Width = width, Height = height, Quality = quality, Interval = interval });
        }

        public static GetMachinePicResponse GetMachinePic(string[] compIDs)
        {
            return Post<GetMachinePicResponse>("GetMachinePic", new { CompIDs = compIDs });
        }

        public static BaseResponse InsertLog(string type, string content, string compID, string publicIP)
        {
            return Post<BaseResponse>("InsertLog", new { Type = type, Content = content, CompID = compID, PublicIP = publicIP });
        }

        public static BaseResponse<string> GetPublicIP()
        {
            // Data holds the address as a plain string, hence the generic BaseResponse<string>.
            return Post<BaseResponse<string>>("GetPublicIP", null);
        }

        /// <summary>
        /// 发送请求；网络不通或返回的不是约定的JSON时，返回Code为-1
        /// </summary>
        private static T Post<T>(string name, object body) where T : BaseResponse, new()
        {
            try
            {
                // With ServerUrl X and name Login, the request goes to X/api/Login, and a trailing
                // slash on X would produce a double slash.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}/api/{1}", GlobalObject.ServerUrl, name));
                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                // The 15000 ms limit covers getting the request stream and getting the response; a
                // timeout throws WebException and ends in the Code -1 reply.
                request.Timeout = 15000;
                // When no token has been set, an empty Token header is sent rather than none.
                request.Headers["Token"] = GlobalObject.Token ?? "";
                // A null body serializes as {}, so the server always receives a JSON object.
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body ?? new object()));
                // The body has to be written and its stream closed before GetResponse, which is
                // what sends the request.
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                // HTTP error statuses make GetResponse throw WebException, so server-side errors
                // also end as Code -1.
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    T result = JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
                    // An empty reply body deserializes to null, and that case falls through to the
                    // Code -1 reply.
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            catch (Exception)
            {
            }
            // The new() constraint lets any response type carry the failure code, while Data keeps
            // its default value, which is null for reference types.
            return new T() { Code = -1, Message = NetworkError };
        }
    }
}
