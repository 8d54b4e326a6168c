/*
 * Hosts a fake IM dictionary service on a local HTTP address inside the test. It then checks that
 * ClientPub.Init and Init_TJXT, run after the login state is set, hand the token to other client
 * libraries, send it with every call, and fill the dictionaries and the area tree. The interface
 * repeats the contract's name and namespace, so the client's existing proxy binds to this host.
 * DictionaryService runs as a single instance, so the test reads the same Lics list the calls
 * wrote. The order matters: set lic, curUserInfo and curHospitalInfo, call Init, then Init_TJXT,
 * then assert; the host is closed in finally.
 */
using System.Collections.Generic;
using System.ServiceModel;
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary;
using Xunit;

namespace UCControlLibrary.Tests
{
    /// <summary>
    /// The operations of the IM service (contract IMService.IService1) that ClientPub.Init and
    /// Init_TJXT call, with the contract's names, so that 005's Service1Client reaches them.
    /// </summary>
    [ServiceContract(Name = "IService1", Namespace = "http://tempuri.org/")]
    public interface IDictionaryService
    {
        [OperationContract]
        void ConnectionTest();
        /// <summary>
        /// Parameter names are part of the message body, so they keep the contract's spelling and
        /// order, out parameter first.
        /// </summary>
        [OperationContract]
        string GetSystemSettings(out SystemSettings Model, string lic);
        [OperationContract]
        string GetAllDictInfectionDiagnose(out List<DictInfectionDiagnose> didList, string lic);
        [OperationContract]
        string GetDictPathogenKind(out List<DictInfectionDiagnoseKind> dpList, string lic);
        [OperationContract]
        string GetAllDictDept(out List<DictDept> ddList, string lic);
        [OperationContract]
        string GetAllDictSpecimen(out List<DictSpecimen> dsList, string lic);
        [OperationContract]
        string GetAllDictPathogen(out List<DictPathogen> dpList, string lic);
        [OperationContract]
        string GetAllDictHospitalInfo(out List<DictHospitalInfo> ModelList, string lic);
        [OperationContract]
        string GetProvinceList(out List<DicProvince> ModelList, string lic, string ProvinceId);
        [OperationContract]
        string GetCityList(out List<DicCity> ModelList, string lic, string ProvinceId);
        [OperationContract]
        string GetBoroughList(out List<DicBorough> ModelList, string lic, string CityId);
    }

    /// <summary>
    /// Answers from a small area tree (two provinces, "23" with two cities) and one row per
    /// dictionary; records the tokens it was sent.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class DictionaryService : IDictionaryService
    {
        /// <summary>
        /// Every operation except ConnectionTest appends the token it was sent.
        /// </summary>
        public readonly List<string> Lics = new List<string>();

        /// <summary>
        /// Takes no token, so it records nothing.
        /// </summary>
        public void ConnectionTest() { }

        public string GetSystemSettings(out SystemSettings Model, string lic)
        {
            Lics.Add(lic);
            // Province "23" is the one the client picks as its own province, as _DicProvince
            // shows.
            Model = new SystemSettings { HospitalName = "测试医院", Province = "23" };
            return "0";
        }

        public string GetAllDictInfectionDiagnose(out List<DictInfectionDiagnose> didList, string lic)
        {
            Lics.Add(lic);
            didList = new List<DictInfectionDiagnose> { new DictInfectionDiagnose() };
            return "0";
        }

        public string GetDictPathogenKind(out List<DictInfectionDiagnoseKind> dpList, string lic)
        {
            Lics.Add(lic);
            dpList = new List<DictInfectionDiagnoseKind> { new DictInfectionDiagnoseKind(), new DictInfectionDiagnoseKind() };
            return "0";
        }

        public string GetAllDictDept(out List<DictDept> ddList, string lic)
        {
            Lics.Add(lic);
            ddList = new List<DictDept> { new DictDept(), new DictDept(), new DictDept() };
            return "0";
        }

        public string GetAllDictSpecimen(out List<DictSpecimen> dsList, string lic)
        {
            Lics.Add(lic);
            dsList = new List<DictSpecimen> { new DictSpecimen() };
            return "0";
        }

        public string GetAllDictPathogen(out List<DictPathogen> dpList, string lic)
        {
            Lics.Add(lic);
            dpList = new List<DictPathogen> { new DictPathogen(), new DictPathogen() };
            return "0";
        }

        public string GetAllDictHospitalInfo(out List<DictHospitalInfo> ModelList, string lic)
        {
            Lics.Add(lic);
            // Matches the HospitalID the test gives the current user and hospital.
            ModelList = new List<DictHospitalInfo> { new DictHospitalInfo { HospitalID = "5101050001" } };
            return "0";
        }

        public string GetProvinceList(out List<DicProvince> ModelList, string lic, string ProvinceId)
        {
            Lics.Add(lic);
            // Two provinces, so the client builds two branches of the tree.
            ModelList = new List<DicProvince> { new DicProvince { ProvId = "22", Province = "甲" }, new DicProvince { ProvId = "23", Province = "四川" } };
            return "0";
        }

        public string GetCityList(out List<DicCity> ModelList, string lic, string ProvinceId)
        {
            Lics.Add(lic);
            // Province "23" gets cities 2301 and 2302, and any other province gets one city of its
            // id plus "01". For example, "22" gives "2201", for three cities in all.
            ModelList = ProvinceId == "23"
                ? new List<DicCity> { new DicCity { ProvId = "23", CityId = "2301", City = "成都" }, new DicCity { ProvId = "23", CityId = "2302", City = "自贡" } }
                : new List<DicCity> { new DicCity { ProvId = ProvinceId, CityId = ProvinceId + "01", City = "乙" } };
            return "0";
        }

        public string GetBoroughList(out List<DicBorough> ModelList, string lic, string CityId)
        {
            Lics.Add(lic);
            // One borough per city, whose id is the city id plus "01" and whose province is the
            // city's first two characters. For example, "2302" gives "230201" under "23".
            ModelList = new List<DicBorough> { new DicBorough { ProvId = CityId.Substring(0, 2), CityId = CityId, BoroId = CityId + "01", Borough = "区" + CityId } };
            return "0";
        }
    }

    public class ClientPubTests
    {
        [Fact]
        public void InitAfterLoginHandsOnTheTokenAndFillsTheDictionaries()
        {
            DictionaryService service = new DictionaryService();
            // Passing the service object to ServiceHost needs InstanceContextMode.Single, which
            // the class declares.
            ServiceHost host = new ServiceHost(service, new System.Uri("http://127.0.0.1:18762/IMService"));
            host.AddServiceEndpoint(typeof(IDictionaryService), new BasicHttpBinding(), "");
            host.Open();
            try
            {
                // What the program's login fills in.
                ClientPub.lic = "token-1";
                // Init runs after this state is set, as it would after a real login.
                ClientPub.curUserInfo = new UserInfo { Number = "u1", HospitalID = "5101050001" };
                ClientPub.curHospitalInfo = new DictHospitalInfo { HospitalID = "5101050001" };

                ClientPub.Init();
                ClientPub.Init_TJXT();

                // 005's view models send IMServiceModel.Pub.lic: the same token and user.
                Assert.Equal("token-1", IMServiceModel.Pub.lic);
                Assert.Same(ClientPub.curUserInfo, IMServiceModel.Pub.curUserInfo);
                // Init also sets IsSy on the other library's Pub.
                Assert.True(IMServiceModel.Pub.IsSy);
                Assert.Equal("token-1", UCVACClient.Pub.Lic);
                Assert.Equal("token-1", IMSsjcClient.PublicHelper.LicenseKey);
                // Assert.All would pass on an empty list, but the dictionary counts below show
                // that calls were made.
                Assert.All(service.Lics, l => Assert.Equal("token-1", l));

                Assert.Equal("测试医院", ClientPub.Settings.HospitalName);
                Assert.Single(ClientPub.dictInfectionDiagnose);
                Assert.Equal(2, ClientPub.listKind.Count);
                Assert.Equal(3, ClientPub.dicDeptList.Count);
                Assert.Single(ClientPub.dictSopecimenlist);
                Assert.Equal(2, ClientPub.DictPathogenlist.Count);
                Assert.Equal("5101050001", ClientPub.dicHsopitalInfolist[0].HospitalID);

                // The area tree: cities under their province, boroughs under their city.
                Assert.Equal(2, ClientPub.dicProvincelist.Count);
                // Cities hang under their province in the order the service returned them.
                Assert.Equal(new[] { "2301", "2302" }, ClientPub.dicProvincelist.Find(p => p.ProvId == "23").CityList.ConvertAll(c => c.CityId));
                Assert.Equal("230201", ClientPub.DicCitylist.Find(c => c.CityId == "2302").BoroughList[0].BoroId);
                // Three cities: two under "23" and one under "22", and one borough for each.
                Assert.Equal(3, ClientPub.DicCitylist.Count);
                Assert.Equal(3, ClientPub.DicBroList.Count);
                // The province the program serves.
                Assert.Equal("四川", ClientPub._DicProvince.Province);
                // Only the cities of the program's own province, "23", and their boroughs.
                Assert.Equal(2, ClientPub._DicCityList.Count);
                Assert.Equal(2, ClientPub._BorList.Count);
                Assert.All(ClientPub._BorList, b => Assert.Equal("23", b.ProvId));
            }
            finally
            {
                // Closing in finally frees the port even when an assertion fails.
                host.Close();
            }
        }
    }
}
