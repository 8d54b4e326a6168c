/*
 * Checks that app settings come through both ConfigHelper classes, and exercises
 * DataAccess.DBHelper against SQLite. The DBHelper checks use one of two setups. One is the
 * configured default connection, shared with IMPub.ServicePub.DbHelper. The other is a fresh
 * temporary database file per call, filled by NewDb with seven users aged 21 to 27.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

namespace Base.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void ReadsAppSettingsThroughBothHelpers()
        {
            Assert.Equal("127.0.0.1", SysPub.ConfigHelper.GetConfig("ip"));
            Assert.Equal("127.0.0.1", DraraTec.ConfigHelper.GetConfig()["ip"]);
            // A missing key gives an empty string, and the second argument of the two-argument
            // form is returned instead when given.
            Assert.Equal("", DraraTec.ConfigHelper.GetConfig("no-such-key"));
            Assert.Equal("8080", DraraTec.ConfigHelper.GetConfig("no-such-key", "8080"));
            Assert.Equal(SysPub.Enums.Xtlx.单医院, SysPub.Xtpz.CurXtlx);
            Assert.False(IMPub.IMConst.IsLogETime);
        }
    }

    public class DBHelperTests
    {
        private static DataAccess.DBHelper NewDb()
        {
            // A new GUID-named file on each call keeps each check from seeing another's rows.
            string file = Path.Combine(Path.GetTempPath(), "base-" + Guid.NewGuid().ToString("N") + ".db");
            var db = new DataAccess.DBHelper("Data Source=" + file, "Mono.Data.Sqlite");
            db.ExecuteCommand("CREATE TABLE UserInfo (Number TEXT PRIMARY KEY, Name TEXT, Age INTEGER)");
            for (int i = 1; i <= 7; i++)
                db.ExecuteCommand("INSERT INTO UserInfo VALUES (@n, @name, @age)",
                    new DbParameter[] { new SqliteParameter("@n", "U" + i), new SqliteParameter("@name", "用户" + i), new SqliteParameter("@age", 20 + i) });
            return db;
        }

        [Fact]
        public void WritesAndReadsThroughTheConfiguredProvider()
        {
            // The parameterless constructor uses the configured connection. The row read back
            // through ServicePub.DbHelper is therefore the one just inserted, and SQLite hands
            // INTEGER back as a long, hence 5L.
            var db = new DataAccess.DBHelper();
            db.ExecuteCommand("CREATE TABLE IF NOT EXISTS Probe (A INTEGER)");
            db.ExecuteCommand("DELETE FROM Probe");
            Assert.Equal(1, db.ExecuteCommand("INSERT INTO Probe VALUES (5)"));
            Assert.Equal(5L, IMPub.ServicePub.DbHelper.GetDataTable("SELECT A FROM Probe").Rows[0]["A"]);
        }

        [Fact]
        public void ParametersExistsPagingAndPadding()
        {
            var db = NewDb();
            // Ages run 21 to 27, so Age > 26 matches one row (U7), while Age > 27 matches none and
            // Exists is false.
            Assert.True(db.Exists("SELECT COUNT(*) FROM UserInfo WHERE Age > @a", new DbParameter[] { new SqliteParameter("@a", 26) }));
            Assert.False(db.Exists("SELECT COUNT(*) FROM UserInfo WHERE Age > @a", new DbParameter[] { new SqliteParameter("@a", 27) }));
            // Ordered by age, the expected U3, U4, U5 means the first two rows are skipped and the
            // next three are taken.
            DataTable page = db.GetDataTable("SELECT Number FROM UserInfo ORDER BY Age", 2, 3);
            Assert.Equal(new object[] { "U3", "U4", "U5" }, new[] { page.Rows[0][0], page.Rows[1][0], page.Rows[2][0] });
            // The count pads the table up to that many rows when fewer exist but never cuts rows:
            // 7 rows become 10, while 5 still gives all 7.
            Assert.Equal(10, db.GetDataTable("SELECT * FROM UserInfo", 10).Rows.Count);
            Assert.Equal(7, db.GetDataTable("SELECT * FROM UserInfo", 5).Rows.Count);
            // An empty command affects no rows instead of throwing, while a missing table surfaces
            // as a DbException.
            Assert.Equal(0, db.ExecuteCommand(""));
            Assert.ThrowsAny<DbException>(() => db.ExecuteCommand("INSERT INTO Missing VALUES (1)"));
        }
    }
}
