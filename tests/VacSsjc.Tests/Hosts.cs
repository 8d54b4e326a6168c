using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.ServiceModel;
using DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VacSsjc.Tests
{
    /// <summary>
    /// The servers the clients reach on the config's one ip/port pair: the VAC service (003)
    /// started as its host does, on a database made from 003's Schema.sql through the SQL Server
    /// stand-in, and the test's own IMSsjc service (SsjcAnswers).
    /// </summary>
    internal static class Hosts
    {
        private static bool vac, ssjc;

        internal static void Vac()
        {
            lock (typeof(Hosts))
            {
                if (vac)
                    return;
                File.Delete("vacssjc-tests.db");
                DBHelper db = new DBHelper();
                db.ExecuteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")));
                db.ExecuteCommand("INSERT INTO UserInfoEx (UserNumber, HospitalID) VALUES (@UserNumber, @HospitalID)",
                    new DbParameter[] { new SqlParameter("@UserNumber", "vac1"), new SqlParameter("@HospitalID", "H1") });
                new VACServiceInterface.VacPub().Start();
                // What the login of the program that opens the VAC screens hands on.
                UCVACClient.Pub.Lic = DraraTec.Lic.CreateLic("vac1", "H1", "");
                vac = true;
            }
        }

        internal static void Ssjc()
        {
            lock (typeof(Hosts))
            {
                if (ssjc)
                    return;
                ServiceHost host = ServiceModelFactory.ServiceModelFactory.CreateHost(typeof(IMSsjcContract.ISsjcService), typeof(SsjcAnswers),
                    DraraTec.ConfigHelper.GetConfig("ip"), DraraTec.ConfigHelper.GetConfig("port"), "IMSsjc", ServiceModelFactory.WcfBindingType.HTTP);
                host.Open();
                ssjc = true;
            }
        }
    }
}
