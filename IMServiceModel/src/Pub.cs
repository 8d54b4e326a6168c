/*
 * Holds process-wide static state for the client: a service client that is rebuilt when needed,
 * the current user and hospital info, and the lic value passed to service calls. ImService is the
 * single access point to the service. CheckDataTimeIsAble uses it to fetch server time, so each
 * date check makes a round trip. The user and hospital getters never return null, and setting
 * curUserInfo can switch on IsSy.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using IMServiceModel.IMService;
using System.Windows;
using IMServiceModel.Model;
using SysPub;


namespace IMServiceModel
{
    public partial class Pub
    {
        #region ws

        /// <summary>
        /// Shared by every caller of ImService and replaced in place whenever the getter finds it
        /// unusable; it starts out null.
        /// </summary>
        private static IMService.Service1Client imService;
        static UserInfo _curUserInfo = new UserInfo();
        /// <summary>
        /// 服务连接
        /// </summary>
        public static Service1Client ImService
        {
            get
            {
                try
                {
                    imService.ConnectionTest();
                }
                catch
                { }

                // A new client is built from the "EndPointNetTcp" endpoint configuration when the
                // field is null or its state is anything but Opened, including Created.
                if (imService == null || imService.State != CommunicationState.Opened)
                {
                    imService = new Service1Client("EndPointNetTcp");

                    foreach (System.ServiceModel.Description.OperationDescription op in imService.Endpoint.Contract.Operations)
                    {                        
                        var dataContractBehavior = op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>();
                        if (dataContractBehavior != null)
                        {
                            // Lifts the serializer's object-count limit for every operation of
                            // this client, so large result lists are not rejected while being
                            // read.
                            dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;                            
                        }                        
                    }
                }

                if (imService.State != CommunicationState.Opened && imService.State != CommunicationState.Created)
                {
                    imService = new Service1Client("EndPointNetTcp");
                }
                return imService;
            }
        }

        #endregion

        #region 日期验证
        /// <summary>
        /// Returns an empty string for a valid or null date, otherwise one or both error lines
        /// joined together; both range bounds are exclusive, so exactly 1753/1/1 12:00:00 fails the
        /// range test.
        /// </summary>
        public static string CheckDataTimeIsAble(string name, DateTime? time)
        {
            string res = string.Empty;
            DateTime now = ImService.GetDateTime(lic);

            DateTime mindatetime = WelvaraConvert.CDateTime("1753/1/1 12:00:00", now);
            DateTime maxdatetime = WelvaraConvert.CDateTime("9999/12/31 11:59:59", now);

            if (time != null)
            {
                if (mindatetime<time && time< maxdatetime)
                {
                    res = "";
                
                }
                else
                {
                    res = name + "输入不正确,日期必须大于1753年01月01日并且小于9999年12月31日、\n";
                }

                // Both times are cut down to the hour before comparing, so anything inside the
                // server's current hour passes: at server time 10:10 an input of 10:45 compares
                // equal, while 11:05 becomes 11:00 and is reported.
                DateTime currentTime = WelvaraConvert.CDateTime(time.Value.ToString("yyyy-MM-dd HH") + ":00:00", now);
                DateTime nowTime = WelvaraConvert.CDateTime(now.ToString("yyyy-MM-dd HH") + ":00:00",now);
                if (DateTime.Compare(currentTime, nowTime) == 1)
                {
                    res = res + name + "不能大于当前时间、\n";
                }
            }
            else
            {
                res = "";
            }
            return res;
        }
        #endregion
        #region 用户信息


        public static UserInfo curUserInfo
        {
            get
            {
                if (_curUserInfo == null)
                {
                     _curUserInfo = new UserInfo();                   
                }
                return _curUserInfo;   
            }
            set
            {
                _curUserInfo = value;
                // IsSy is only ever set to true here, so assigning a different user afterwards
                // leaves it true.
                if (_curUserInfo != null && _curUserInfo.HospitalID == "5101050001")
                {
                    IsSy = true;
                }

            }

        }

        public static bool IsSy = false;
        /// <summary>
        /// 医院ID
        /// </summary>
        public static string lic;

        static DictHospitalInfo _curHospitalInfo = new DictHospitalInfo();
        /// <summary>
        /// 当前医院基本信息
        /// </summary>
        public static DictHospitalInfo curHospitalInfo
        {
            get
            {
                if (_curHospitalInfo == null)
                {
                    _curHospitalInfo = new DictHospitalInfo();
                }
                return _curHospitalInfo;
            }
            set
            {
                _curHospitalInfo = value;
            }
        }

        #endregion







    }
}
