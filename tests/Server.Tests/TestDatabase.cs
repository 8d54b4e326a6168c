/*
 * Builds the shared test data once per run. Ensure deletes the database file and the data folder,
 * recreates the folder, runs Schema.sql through DBHelper, and seeds a user-to-hospital link, two
 * sheets of another hospital and the SaveVAC authority row. Execute is the helper behind every
 * seed and test insert: it pairs names with values into SqlParameters and runs them on a new
 * DBHelper. The assembly attribute keeps test collections from running at once, since all of them
 * share this database and static client state.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Server.Tests
{
    /// <summary>
    /// One database per test run, made from 003's Schema.sql through the SQL Server stand-in, and
    /// an empty data folder for RenveRa's XML files.
    /// </summary>
    internal static class TestDatabase
    {
        /// <summary>
        /// Read and set only under the lock; once true, every later Ensure from any test class
        /// returns at once.
        /// </summary>
        private static bool made;

        internal static void Ensure()
        {
            // Both RenveRaTests and the VacServiceTests fixture call Ensure, so the lock stops two
            // builds from overlapping.
            lock (typeof(TestDatabase))
            {
                if (made)
                {
                    return;
                }
                // File.Delete does not throw when the file is absent, so the first run needs no
                // check.
                File.Delete("server-tests.db");
                if (Directory.Exists("data"))
                {
                    // A recursive delete drops XML files left by an earlier run, so the XML jobs
                    // start from nothing.
                    Directory.Delete("data", true);
                }
                Directory.CreateDirectory("data");
                DBHelper db = new DBHelper();
                // Schema.sql is read from the base directory rather than the current one, and the
                // whole script is sent as one command.
                db.ExecuteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")));
                // Links vac1 to H1, the user and hospital that VacServiceTests makes its token
                // for.
                Execute("INSERT INTO UserInfoEx (UserNumber, HospitalID) VALUES (@UserNumber, @HospitalID)", "@UserNumber", "vac1", "@HospitalID", "H1");
                // Another hospital's sheets: codes 9 and 12, whose numeric maximum seeds the code counter.
                foreach (string code in new[] { "9", "12" })
                {
                    Execute("INSERT INTO VACJcZb (HospitalID, Code, CreateDate) VALUES (@HospitalID, @Code, @CreateDate)", "@HospitalID", "H2", "@Code", code, "@CreateDate", DateTime.Today);
                }
                Execute("INSERT INTO Authority (ModelName, OperName, OperDescribe, Pym, userCode) VALUES (@ModelName, @OperName, @OperDescribe, @Pym, @userCode)",
                    "@ModelName", "VAC", "@OperName", "SaveVAC", "@OperDescribe", "保存VAC", "@Pym", "BCVAC", "@userCode", "Q1");
                // Set only after every step succeeded, so a failed build is redone from the start
                // on the next Ensure.
                made = true;
            }
        }

        internal static int Execute(string sql, params object[] namesAndValues)
        {
            // Integer division pairs the arguments. For example, six arguments give three
            // parameters, and an odd trailing item is ignored.
            DbParameter[] parameters = new DbParameter[namesAndValues.Length / 2];
            for (int i = 0; i < parameters.Length; i++)
            {
                // Names sit at even indexes and values at odd ones; a name that is not a string
                // fails the cast.
                parameters[i] = new SqlParameter((string)namesAndValues[2 * i], namesAndValues[2 * i + 1]);
            }
            return new DBHelper().ExecuteCommand(sql, parameters);
        }
    }
}
