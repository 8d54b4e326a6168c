using System;
using System.IO;
using System.Reflection;
using DraraTec;
using IMServer;
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IMServer.Tests
{
    /// <summary>
    /// The IM server stand-in started in this process on a new database, and the tokens its
    /// login would hand out (the licence check refuses the login itself): an administrator of
    /// hospital A and a user of hospital B, both added through the IM service.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public const string A = "5101040002", B = "5103020001";
        public readonly string LicA, LicB;

        public ServerFixture()
        {
            File.Delete("imserver-tests.db");
            Server.Start();
            // Mono finds the contract of a configured client endpoint by reading the types of the
            // loaded assemblies one by one; it throws on one whose WPF types it cannot load and
            // passes that one over the next time.
            Retry(() => ClientPub.ImService.ConnectionTest());
            LicA = Lic.CreateLic("admin", A, "");
            LicB = Lic.CreateLic("b1", B, "");
            Assert.Equal("0", ClientPub.ImService.AddUserInfo(new UserInfo { Number = "admin", Name = "管理员", Password = "pw1", HospitalID = A, Yxbz = true, Yhlx = "02" }, LicA));
            Assert.Equal("0", ClientPub.ImService.AddUserInfo(new UserInfo { Number = "b1", Name = "乙", Password = "pw2", HospitalID = B, Yxbz = true, Yhlx = "01" }, LicA));
        }

        public static void Retry(Action call)
        {
            for (int tries = 0; ; tries++)
            {
                try { call(); return; }
                catch (ReflectionTypeLoadException) when (tries < 10) { }
            }
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
