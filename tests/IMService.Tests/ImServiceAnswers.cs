using System;
using System.Collections.Generic;
using System.ServiceModel;
using InfectionMonitorDTO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IMService.Tests
{
    /// <summary>
    /// The operations of the IM service contract (IService1) that the tests answer: same contract
    /// name, namespace and parameter names as 005's, so the client's own messages reach it.
    /// </summary>
    [ServiceContract(Name = "IService1")]
    public interface IAnsweredOperations
    {
        [OperationContract] void ConnectionTest();
        [OperationContract] DateTime GetDateTime(string lic);
        [OperationContract] string GetRepStaticSsxDataList(out List<InfectionIndicatorDetailDTO> _modList, string lic, DateTime sdate, DateTime edate, string tjfw, string yydj, string yyxz, string yyfw, string yydm, bool isxq);
        [OperationContract] string GetZbMxData(out InfectionIndicatorDetailDTO model, string lic, string yycode, int year, int sxbn);
        [OperationContract] string SaveSsxYygrzlzb(string lic, InfectionIndicatorDetailDTO model);
        [OperationContract] string GetJysqdTj(out List<TestStatisticsDto> modelList, string lic);
        [OperationContract] string GetYygrglxzdcbListByDate(out List<InspectionItemDto> modList, string lic, DateTime sDate, DateTime eDate, string name);
        [OperationContract] string FKSaveYygrglxzdcb(out string code, string lic, List<InspectionItemDto> modList);
        [OperationContract] string GetYygrglxzdcb_cdListByDate(out List<DDcbQuery> modList, string lic, DateTime sDate, DateTime eDate, string name);
        [OperationContract] string GetICUKsxxList(out List<DICUKsxx> modelList, string lic);
        [OperationContract] string SaveICUKsxxList(string lic, DICUKsxx model);
    }

    /// <summary>
    /// Answers with what the running test put in <see cref="Answers"/> and writes down every call
    /// it receives in <see cref="Calls"/>.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ImServiceAnswers : IAnsweredOperations
    {
        public static DateTime Now = new DateTime(2020, 6, 15, 14, 5, 0);
        public static string Result = "0";
        public static List<InfectionIndicatorDetailDTO> Details = new List<InfectionIndicatorDetailDTO>();
        public static List<TestStatisticsDto> Statistics = new List<TestStatisticsDto>();
        public static List<InspectionItemDto> Items = new List<InspectionItemDto>();
        public static List<DDcbQuery> Queries = new List<DDcbQuery>();
        public static List<DICUKsxx> IcuDepartments = new List<DICUKsxx>();
        public static List<object[]> Calls = new List<object[]>();

        public static void Reset()
        {
            Result = "0";
            Details.Clear(); Statistics.Clear(); Items.Clear(); Queries.Clear(); IcuDepartments.Clear(); Calls.Clear();
        }

        private static void Log(params object[] call) { lock (Calls) Calls.Add(call); }

        public void ConnectionTest() { }
        public DateTime GetDateTime(string lic) { return Now; }

        public string GetRepStaticSsxDataList(out List<InfectionIndicatorDetailDTO> _modList, string lic, DateTime sdate, DateTime edate, string tjfw, string yydj, string yyxz, string yyfw, string yydm, bool isxq)
        {
            Log("GetRepStaticSsxDataList", lic, sdate, edate, tjfw, yydj, yyxz, yyfw, yydm, isxq);
            _modList = Details;
            return Result;
        }

        public string GetZbMxData(out InfectionIndicatorDetailDTO model, string lic, string yycode, int year, int sxbn)
        {
            Log("GetZbMxData", lic, yycode, year, sxbn);
            model = Details.Count > 0 ? Details[0] : null;
            return Result;
        }

        public string SaveSsxYygrzlzb(string lic, InfectionIndicatorDetailDTO model)
        {
            Log("SaveSsxYygrzlzb", lic, model);
            return Result;
        }

        public string GetJysqdTj(out List<TestStatisticsDto> modelList, string lic)
        {
            Log("GetJysqdTj", lic);
            modelList = Statistics;
            return Result;
        }

        public string GetYygrglxzdcbListByDate(out List<InspectionItemDto> modList, string lic, DateTime sDate, DateTime eDate, string name)
        {
            Log("GetYygrglxzdcbListByDate", lic, sDate, eDate, name);
            modList = Items;
            return Result;
        }

        public string FKSaveYygrglxzdcb(out string code, string lic, List<InspectionItemDto> modList)
        {
            Log("FKSaveYygrglxzdcb", lic, modList);
            code = "C" + Calls.Count;
            return Result;
        }

        public string GetYygrglxzdcb_cdListByDate(out List<DDcbQuery> modList, string lic, DateTime sDate, DateTime eDate, string name)
        {
            Log("GetYygrglxzdcb_cdListByDate", lic, sDate, eDate, name);
            modList = Queries;
            return Result;
        }

        public string GetICUKsxxList(out List<DICUKsxx> modelList, string lic)
        {
            Log("GetICUKsxxList", lic);
            modelList = IcuDepartments;
            return Result;
        }

        public string SaveICUKsxxList(string lic, DICUKsxx model)
        {
            Log("SaveICUKsxxList", lic, model);
            return Result;
        }
    }

    /// <summary>
    /// Hosts <see cref="ImServiceAnswers"/> on the address of the EndPointNetTcp client endpoint in
    /// App.config, once for all the tests that reach the service through IMServiceModel.Pub.
    /// </summary>
    public class ImServiceHost : IDisposable
    {
        private readonly ServiceHost host;

        public ImServiceHost()
        {
            host = new ServiceHost(new ImServiceAnswers(), new Uri("net.tcp://localhost:48761/IM"));
            host.AddServiceEndpoint(typeof(IAnsweredOperations), new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue }, "");
            host.Open();
            IMServiceModel.Pub.lic = "LIC-1";
            // Mono finds the contract of a configured client endpoint by reading the types of the
            // loaded assemblies one by one. It throws on one whose WPF types it cannot load (SysPub,
            // DraraTec) and passes that one over the next time, so the client is asked for until
            // the search gets through.
            for (int tries = 0; ; tries++)
            {
                try { IMServiceModel.Pub.ImService.ConnectionTest(); break; }
                catch (System.Reflection.ReflectionTypeLoadException) when (tries < 10) { }
            }
        }

        public void Dispose()
        {
            host.Close();
        }
    }

    [CollectionDefinition("IM service")]
    public class ImServiceCollection : ICollectionFixture<ImServiceHost> { }
}
