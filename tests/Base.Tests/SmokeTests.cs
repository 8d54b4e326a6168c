using Xunit;

namespace Base.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void ConfigAndDb()
        {
            Assert.Equal("127.0.0.1", SysPub.ConfigHelper.GetConfig("ip"));
            var db = new DataAccess.DBHelper();
            db.ExecuteCommand("CREATE TABLE IF NOT EXISTS T (A INTEGER)");
            Assert.NotNull(db.GetDataTable("SELECT * FROM T"));
            Assert.Equal("ZG", DraraTec.WelvaraStr.GetPym("中国"));
        }
    }
}
