/*
 * Runs the same user, password and authority jobs on PubDataBase twice: once in this process over
 * a new DBHelper, and once inside a fresh application domain whose configuration file is
 * Xml.config. For an XML test, Xml creates the domain, gets an XmlRunner proxy from it, and has it
 * call one Jobs method by name with prefix "x". Any failure comes back across the domain boundary
 * as text, and the domain is always unloaded afterwards. SQL runs use prefix "s", so the rows of
 * the two runs never share a user number. Two further tests check login refusal and how Lic tokens
 * are checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DataAccess;
using DraraTec;
using RenveRa;
using RenveRa.Model;
using Xunit;

namespace Server.Tests
{
    /// <summary>
    /// RenveRa's PubDataBase jobs, through SQLDal on the SQL Server stand-in and through XMLDal
    /// (appSetting DataSouce=XML, in an application domain configured by Xml.config).
    /// </summary>
    public class RenveRaTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Ensure runs before each one but builds
        /// the database only on the first call.
        /// </summary>
        public RenveRaTests()
        {
            TestDatabase.Ensure();
        }

        private static IPubDataBase Sql()
        {
            // Every call gives a new PubDataBase over a new DBHelper for system "IM", the same
            // value the licence test stores as xtmc.
            return new PubDataBase(new DBHelper(), "IM");
        }

        private static void Xml(string job)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // ApplicationBase is the test bin folder, so the domain loads the same assemblies, and
            // ConfigurationFile makes configuration reads inside it see Xml.config instead of the
            // test host's file.
            AppDomain domain = AppDomain.CreateDomain("XMLDal", null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = Path.Combine(bin, "Xml.config") });
            try
            {
                // XmlRunner derives from MarshalByRefObject, so this returns a proxy and Run
                // executes inside the new domain.
                XmlRunner runner = (XmlRunner)domain.CreateInstanceAndUnwrap(typeof(XmlRunner).Assembly.FullName, typeof(XmlRunner).FullName);
                // Run gives null on success, otherwise the failure text, so a failing XML job
                // shows its own message and stack trace in this assertion.
                Assert.Null(runner.Run(job));
            }
            finally
            {
                // The unload sits in finally so that a failed assertion still discards the domain
                // and its configuration before the next XML test.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Must be public and a MarshalByRefObject so another domain can create it by type name and
        /// be called through a proxy.
        /// </summary>
        public sealed class XmlRunner : MarshalByRefObject
        {
            /// <summary>Runs one job of Jobs on XMLDal; returns null, or the failure.</summary>
            public string Run(string job)
            {
                try
                {
                    // GetMethod finds the public static Jobs method by exact name, and Invoke gets
                    // a null target because the method is static. The job receives a PubDataBase
                    // built with a null DBHelper and the prefix "x".
                    typeof(Jobs).GetMethod(job).Invoke(null, new object[] { new PubDataBase(null, "IM"), "x" });
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    // Reflection wraps whatever the job throws, including assertion failures, in
                    // TargetInvocationException; the inner exception's ToString carries type,
                    // message and stack as a plain string.
                    return ex.InnerException.ToString();
                }
            }
        }

        /// <summary>
        /// Each pair runs one job per source. For example, UserAdmin works on user "sadmin" in SQL
        /// and on "xadmin" in XML.
        /// </summary>
        [Fact] public void UserAdminSql() { Jobs.UserAdmin(Sql(), "s"); }
        [Fact] public void UserAdminXml() { Xml("UserAdmin"); }
        [Fact] public void ChangePasswordSql() { Jobs.ChangePassword(Sql(), "s"); }
        [Fact] public void ChangePasswordXml() { Xml("ChangePassword"); }
        [Fact] public void AuthorityListsSql() { Jobs.AuthorityLists(Sql(), "s"); }
        [Fact] public void AuthorityListsXml() { Xml("AuthorityLists"); }
        [Fact] public void QuickAuthorityListSql() { Jobs.QuickAuthorityList(Sql(), "s"); }
        [Fact] public void QuickAuthorityListXml() { Xml("QuickAuthorityList"); }

        [Fact]
        public void LoginIsRefusedByTheLicenceCheck()
        {
            IPubDataBase db = Sql();
            // The user login1 with password pw1 must exist, so the answer comes from the login
            // path itself and not from an unknown user.
            Assert.Equal("0", db.AddUserInfo(Jobs.NewUser("login1")));
            // Stores a SystemSetting row for "IM" whose LIC value the licence check does not
            // accept.
            TestDatabase.Execute("INSERT INTO SystemSetting (xtmc, UserName, LIC) VALUES (@xtmc, @UserName, @LIC)", "@xtmc", "IM", "@UserName", "某医院", "@LIC", "A1B2C3D4-E5F6G7H8I9");
            string checkRes, lic;
            BaseUserInfo user;
            // Return code "2" with a check message, an empty token and no user means the stored
            // LIC stopped the login.
            Assert.Equal("2", db.Login("login1", "pw1", out checkRes, out lic, out user));
            Assert.StartsWith("注册码不正确", checkRes);
            Assert.Equal("", lic);
            Assert.Null(user);
        }

        [Fact]
        public void PermissionCheckNeedsALoggedInToken()
        {
            string lic = Lic.CreateLic("perm1", "H1", ""), user;
            // CreateLic is deterministic: the same user, hospital and extra value always give the
            // same token.
            Assert.Equal(lic, Lic.CreateLic("perm1", "H1", ""));
            // A token made by CreateLic passes and hands back the user number it was made for.
            Assert.Equal("0", Lic.CheckLic(lic, "SaveVAC", out user));
            Assert.Equal("perm1", user);
            Assert.Equal("令牌为空，无操作权限!", Lic.CheckLic("", "SaveVAC"));
            // A bare user number is not a token, so it gets the not-logged-in refusal rather than
            // the empty-token one.
            Assert.Equal("未正确登录,请重新登录!", Lic.CheckLic("perm1", "SaveVAC"));
            // perm1 is never added as a user, yet CheckAuthority answers "0" for it and SaveVAC.
            Assert.Equal("0", Sql().CheckAuthority("perm1", "SaveVAC"));
        }
    }

    /// <summary>
    /// The PubDataBase jobs, the same on either data source. prefix keeps their rows apart.
    /// </summary>
    public static class Jobs
    {
        /// <summary>
        /// The password pw1 is what ChangePassword and the login test use as the old password. The
        /// Employer H1 is the hospital that DelUserInfo is given.
        /// </summary>
        internal static BaseUserInfo NewUser(string number)
        {
            // Every field filled, as the user form sends it.
            return new BaseUserInfo
            {
                Number = number, JobNum = number, Password = "pw1", Name = "张三", Pym = "ZS", Department = "ICU", Post = "护士", Sex = "女", Age = "30",
                Phone = "123", Email = "a@b.c", Birthday = new DateTime(1990, 1, 2), Employer = "H1", Address = "", AdministrativeDivisions = "",
                CreateDate = DateTime.Today, Yxbz = true, Yhlx = "1"
            };
        }

        private static BaseUserInfo Find(IPubDataBase db, string number)
        {
            List<BaseUserInfo> users;
            Assert.Equal("0", db.GetAllUserList(out users));
            // SingleOrDefault gives null when the number is missing and throws if two rows share
            // it. The fresh database per run keeps numbers unique.
            return users.SingleOrDefault(user => user.Number == number);
        }

        public static void UserAdmin(IPubDataBase db, string prefix)
        {
            BaseUserInfo user = NewUser(prefix + "admin");
            Assert.Equal("0", db.AddUserInfo(user));
            user.Name = "李四";
            user.JobNum = null; // as 009's 用户管理 sends it
            // The modified row arrives without JobNum, but the stored password and the Yxbz flag
            // must survive, as the next asserts check.
            Assert.Equal("0", db.ModUserInfo(user));
            BaseUserInfo listed = Find(db, user.Number);
            Assert.Equal("李四", listed.Name);
            Assert.Equal("pw1", listed.Password);
            Assert.True(listed.Yxbz);
            // Deletion takes the hospital and the user number. Afterwards Find must return null.
            Assert.Equal("0", db.DelUserInfo("H1", user.Number));
            Assert.Null(Find(db, user.Number));
        }

        public static void ChangePassword(IPubDataBase db, string prefix)
        {
            string number = prefix + "pw";
            Assert.Equal("0", db.AddUserInfo(NewUser(number)));
            // A wrong old password is refused and changes nothing, which is why the next call with
            // pw1 still succeeds.
            Assert.Equal("原密码输入错误!", db.ChangePassword(number, "wrong", "pw2"));
            Assert.Equal("0", db.ChangePassword(number, "pw1", "pw2"));
            BaseUserInfo user;
            Assert.Equal("0", db.GetUserInfo(number, out user));
            Assert.Equal("pw2", user.Password);
        }

        public static void AuthorityLists(IPubDataBase db, string prefix)
        {
            // The authority catalogue (SaveVAC, for quick-authority code Q1) is data; on XML it is data\Authority.XML.
            File.WriteAllText(Path.Combine("data", "Authority.XML"),
                "<Authority><Authority id=\"1\"><ModelName>VAC</ModelName><OperName>SaveVAC</OperName><OperDescribe>保存VAC</OperDescribe><menu>VAC</menu><Pym>BCVAC</Pym><userCode>Q1</userCode></Authority></Authority>");
            // In the SQL run the file is written too, but the SaveVAC row there comes from
            // TestDatabase's seed insert.
            List<Authority> authorities;
            // An empty filter returns the whole catalogue.
            Assert.Equal("0", db.GetAuthorityList("", out authorities));
            Assert.Equal("BCVAC", authorities.Single(authority => authority.OperName == "SaveVAC").Pym);
            // The quick-authority code Q1 matches the catalogue's userCode.
            Assert.Equal("0", db.GetAuthorityListByQACode("Q1", out authorities));
            Assert.Equal("SaveVAC", authorities.Single().OperName);
            Assert.Equal("VAC", db.GetAuthorityListByoperName("SaveVAC").ModelName);

            string number = prefix + "ua";
            Assert.Equal("0", db.AddUserInfo(NewUser(number)));
            Assert.Equal("0", db.AddUserAuthority(new UserAuthority { Id = 1, UserNumber = number, OperName = "SaveVAC", UserType = "1" }));
            List<UserAuthority> links;
            Assert.Equal("0", db.GetUserAuthorityList("", out links));
            Assert.Contains(links, link => link.UserNumber == number && link.OperName == "SaveVAC");
            List<BaseUserInfo> users;
            // Single requires that no other user in the same source holds SaveVAC. That holds
            // because each source only ever has this job's user linked.
            Assert.Equal("0", db.GetUserListByAuthorityCode("SaveVAC", out users));
            Assert.Equal(number, users.Single().Number);
            // DelUserAuthority takes only the user number, so every link of that user goes. The
            // listing afterwards is empty.
            Assert.Equal("0", db.DelUserAuthority(number));
            Assert.Equal("0", db.GetUserListByAuthorityCode("SaveVAC", out users));
            Assert.Empty(users);
        }

        public static void QuickAuthorityList(IPubDataBase db, string prefix)
        {
            // Pym is not given here; the service fills it on add.
            Assert.Equal("0", db.AddQuickAuthority(new QuickAuthority { QaCode = 1, QaName = "Q7", QaDescribe = "护理部" }));
            List<QuickAuthority> list;
            Assert.Equal("0", db.GetQuickAuthorityList("", out list));
            QuickAuthority added = list.Single(qa => qa.QaName == "Q7");
            // Pym holds the initials of the description's pinyin. For example, 护理部 gives "HLB".
            Assert.Equal("HLB", added.Pym);
            // With Q7 stored, GetQuickAuthorityName answers the int 7.
            Assert.Equal(7, db.GetQuickAuthorityName());
            added.QaDescribe = "科主任";
            // Modifying recomputes Pym from the new description, so "科主任" lists as "KZR".
            Assert.Equal("0", db.ModQuickAuthority(added));
            Assert.Equal("0", db.GetQuickAuthorityList("", out list));
            Assert.Equal("KZR", list.Single(qa => qa.QaName == "Q7").Pym);
            // Deletion uses the QaCode of the listed row.
            Assert.Equal("0", db.DelQuickAuthority(added.QaCode));
            Assert.Equal("0", db.GetQuickAuthorityList("", out list));
            Assert.DoesNotContain(list, qa => qa.QaName == "Q7");
        }
    }
}
