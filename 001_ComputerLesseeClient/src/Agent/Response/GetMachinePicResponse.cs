/*
 * Reply to GetMachinePic with one entry per machine, each holding the machine ID and its screen as
 * a base64 JPEG string.
 */
using System.Collections.Generic;

namespace ComputerLesseeClient.Agent.Response
{
    public class GetMachinePicResponse : BaseResponse<List<GetMachinePicResponse.MachinePicInfo>>
    {
        public class MachinePicInfo
        {
            public string CompID { get; set; }

            /// <summary>base64编码的JPEG画面</summary>
            public string Picture { get; set; }
        }
    }
}
