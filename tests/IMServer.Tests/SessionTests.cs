/*
 * Checks the login path and the calls that work before any login, then user, area and settings
 * storage, all through ClientPub and its ImService proxy. Every call returns "0" or a message
 * string, and refusals are matched on that text. The second test leaves server rows for hospitals
 * A and B, and ClientPub's static token and settings, in place for the other classes in the
 * "server" collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary;
using Xunit;

namespace IMServer.Tests
{
    /// <summary>
    /// Login, users and settings through 012's ClientPub, as 009's start and user screens call them.
    /// </summary>
    [Collection("server")]
    public class SessionTests
    {
        /// <summary>
        /// The shared collection fixture, whose LicA and LicB stand in for a login that the licence
        /// check refuses here.
        /// </summary>
        private readonly ServerFixture server;

        public SessionTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void LoginIsRefusedByTheLicenceCheckAndOnlyStartReadsGoWithoutToken()
        {
            string lic;
            UserInfo user;
            DictHospitalInfo hospital;
            // The licence check refuses admin's login, so no token is issued and no user comes
            // back.
            string result = ClientPub.ImService.Login(out lic, out user, out hospital, "admin", "pw1");
            Assert.StartsWith("注册码不正确", result);
            Assert.True(string.IsNullOrEmpty(lic));
            Assert.Null(user);

            // 009's start: the server's clock and the hospital and area lists, before any login.
            Assert.InRange(ClientPub.ImService.GetDateTime(""), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            // With lic cleared, Init_TJXT still fills the hospital, city and borough lists, so
            // these reads need no token.
            ClientPub.lic = null;
            ClientPub.Init_TJXT();
            Assert.Contains(ClientPub.dicHsopitalInfolist, h => h.HospitalID == ServerFixture.A);
            Assert.Equal(new[] { "成都市", "自贡市" }, ClientPub._DicCityList.Select(c => c.City));
            Assert.Equal(2, ClientPub._BorList.Count(b => b.CityId == "0244"));

            SystemSettings settings;
            // A null token and a token the server does not know get different messages.
            Assert.Equal("令牌为空，无操作权限!", ClientPub.ImService.GetSystemSettings(out settings, null));
            Assert.Equal("未正确登录,请重新登录!", ClientPub.ImService.GetSystemSettings(out settings, "admin1234"));
        }

        [Fact]
        public void UsersAndSettingsAreStoredAndReadBack()
        {
            UserInfo third = new UserInfo { Number = "a2", Name = "丙", Password = "pw3", HospitalID = ServerFixture.A, Yxbz = true, Yhlx = "01" };
            Assert.Equal("0", ClientPub.ImService.AddUserInfo(third, server.LicA));
            // Adding the same Number again is refused.
            Assert.Equal("用户编号已经存在！", ClientPub.ImService.AddUserInfo(third, server.LicA));
            // ExitUserNumber answers "0" for the number just stored.
            Assert.Equal("0", ClientPub.ImService.ExitUserNumber("a2", server.LicA));
            List<UserInfo> users;
            Assert.Equal("0", ClientPub.ImService.GetUserInfoList(out users, server.LicA, ServerFixture.A));
            // The sort keeps the check independent of the server's order; hospital A has exactly
            // a2 and admin.
            Assert.Equal(new[] { "a2", "admin" }, users.Select(u => u.Number).OrderBy(n => n));
            // Each user row carries its hospital's name, so users[0] passes whichever user comes
            // first.
            Assert.Equal("锦江区人民医院", users[0].HospitalName);

            // The old password must match before a change is stored.
            Assert.Equal("原密码输入错误!", ClientPub.ImService.ChangePassWord(server.LicA, "a2", "wrong", "new"));
            Assert.Equal("0", ClientPub.ImService.ChangePassWord(server.LicA, "a2", "pw3", "pw4"));
            string password;
            Assert.Equal("0", ClientPub.ImService.GetUserPasswordByCode(out password, server.LicA, "a2"));
            Assert.Equal("pw4", password);

            // The areas the statistics pages show (009's user screen sets them).
            Assert.Equal("0", ClientPub.ImService.ModUserInfoExSeeAreasByuserNumber(new UserInfoEx { UserNumber = "b1", SeeAreas = "2302444401,230245" }, server.LicA));
            UserInfoEx ex;
            Assert.Equal("0", ClientPub.ImService.GetUserInfoEx(out ex, server.LicB));
            Assert.Equal(ServerFixture.B, ex.HospitalID);
            Assert.Equal("2302444401,230245", ex.SeeAreas);
            // 修改 and 停用 send 009's copy of the user, whose areas it never reads again: the stored ones stay.
            Assert.Equal("0", ClientPub.ImService.ModUserInfo(new UserInfo { Number = "b1", Name = "乙", Password = "pw2", HospitalID = ServerFixture.B, Yxbz = true, Yhlx = "01", SeeAreas = "" }, server.LicA));
            Assert.Equal("0", ClientPub.ImService.GetUserInfoEx(out ex, server.LicB));
            Assert.Equal("2302444401,230245", ex.SeeAreas);

            // Settings, then 012's ClientPub.Init after a login hands the token on and loads them.
            Assert.Equal("请填写医院名称", ClientPub.ImService.SaveSystemSettings(new SystemSettings(), server.LicA));
            Assert.Equal("0", ClientPub.ImService.SaveSystemSettings(new SystemSettings { HospitalName = "锦江区人民医院", Province = "23", City = "0244", Borough = "4401", HPLeve = "5", HPCategory = "1" }, server.LicA));
            // Yzyyxx is true only for the token's own hospital: A with LicA, not B.
            Assert.True(ClientPub.ImService.Yzyyxx(server.LicA, ServerFixture.A));
            Assert.False(ClientPub.ImService.Yzyyxx(server.LicA, ServerFixture.B));
            ClientPub.lic = server.LicA;
            // Init loads the settings and the diagnosis dictionary for the token's hospital and
            // passes the token on to the VAC client.
            ClientPub.Init();
            Assert.Equal(ServerFixture.A, ClientPub.Settings.HospitalID);
            Assert.Equal(server.LicA, UCVACClient.Pub.Lic);
            Assert.Equal(5, ClientPub.dictInfectionDiagnose.Count);
            List<DictSystemSettings> levels;
            Assert.Equal("0", ClientPub.ImService.GetDictSystemSettings(out levels, server.LicA, "YYDJ"));
            // The "YYDJ" names come back in this order; ReportsTests sees "三级" as the label of
            // level "6".
            Assert.Equal(new[] { "一级", "二级", "三级" }, levels.Select(l => l.Name));
        }
    }
}
