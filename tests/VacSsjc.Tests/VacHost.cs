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
    /// The VAC service (003) started as its host does, on the config's ip/port and a database
    /// made from 003's Schema.sql through the SQL Server stand-in.
    /// </summary>
    internal static class VacHost
    {
        private static bool vac;

        internal static void Start()
        {
            lock (typeof(VacHost))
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
    }
}
