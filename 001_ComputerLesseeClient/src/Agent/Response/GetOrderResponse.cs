/*
 * Reply to both GetOrder and GetOrderLimit, holding a list of rented machines. Each entry carries
 * the machine ID, the customer remark, the online and authorization states as display strings, the
 * OS and configuration, the begin and end times as strings, the remaining minutes, and the Radmin
 * and Oray connection fields. DataTableCommon.ListToDataTable turns such a list into one table
 * column per property.
 */
using System.Collections.Generic;

namespace ComputerLesseeClient.Agent.Response
{
    public class GetOrderResponse : BaseResponse<List<GetOrderResponse.OrderInfo>>
    {
        /// <summary>
        /// 订单（机器）信息，属性名与列表的列绑定一致
        /// </summary>
        public class OrderInfo
        {
            public string CompID { get; set; }

            public string CustomerRemark { get; set; }

            /// <summary>在线、离线、开机中、重启中</summary>
            public string OnlineStateName { get; set; }

            /// <summary>未授权、已授权、被授权</summary>
            public string Auth { get; set; }

            public string SystemOS { get; set; }

            public string ConfigName { get; set; }

            public string ConfigDescribe { get; set; }

            public string BeginTime { get; set; }

            public string EndTime { get; set; }

            /// <summary>剩余时间（分钟），超期为负数</summary>
            public int ResidueTime { get; set; }

            public string RadminDomain { get; set; }

            public int RadminPort { get; set; }

            public string RadminID { get; set; }

            public string RadminPwd { get; set; }

            public string OrayID { get; set; }

            public string OrayPwd { get; set; }
        }
    }
}
