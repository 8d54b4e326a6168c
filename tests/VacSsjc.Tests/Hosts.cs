using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VacSsjc.Tests
{
    /// <summary>
    /// The servers on the config's one ip/port pair: the VAC service (003) started as its host
    /// does, on a database made from 003's Schema.sql through the SQL Server stand-in, and the
    /// IMSsjc service's answers (SsjcAnswers). The database comes first: on Mono a thread that
    /// has opened a ServiceHost keeps an ambient transaction.
    /// </summary>
    internal static class Hosts
    {
        private static bool started;

        internal static void Start()
        {
            lock (typeof(Hosts))
            {
                if (started)
                    return;
                File.Delete("vacssjc-tests.db");
                DBHelper db = new DBHelper();
                db.ExecuteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")));
                db.ExecuteCommand("INSERT INTO UserInfoEx (UserNumber, HospitalID) VALUES (@UserNumber, @HospitalID)",
                    new DbParameter[] { new SqlParameter("@UserNumber", "vac1"), new SqlParameter("@HospitalID", "H1") });
                new VACServiceInterface.VacPub().Start();
                // What the login of the program that opens the VAC screens hands on.
                UCVACClient.Pub.Lic = DraraTec.Lic.CreateLic("vac1", "H1", "");
                ServiceModelFactory.ServiceModelFactory.CreateHost(typeof(IMSsjcContract.ISsjcService), typeof(SsjcAnswers), DraraTec.ConfigHelper.GetConfig("ip"),
                    DraraTec.ConfigHelper.GetConfig("port"), "IMSsjc", ServiceModelFactory.WcfBindingType.HTTP).Open();
                started = true;
            }
        }
    }
}
