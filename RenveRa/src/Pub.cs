/*
 * Holds process-wide state for the library and exposes it through PubDataBase, a facade whose
 * methods mostly forward straight to a BLL service, returning its string result with any data in
 * out parameters. The PubDataBase constructor stores the database helper and the system name in
 * static members of Pub. The data-access code and the parameterless license check read those
 * members, so an instance must exist before they run, and constructing another instance replaces
 * the values for every caller. Pub also chooses the data-access implementation from configuration
 * on first use, and it checks a stored license against one rebuilt from the code that CreateMCode
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;

namespace RenveRa
{
    internal static class Pub
    {
        /// <summary>
        /// Each license check passes this through WelvaraStr.Decryption and uses the result as the
        /// last argument to GetLic, so a stored LIC only matches if it was produced with that same
        /// decrypted value.
        /// </summary>
        private const string KEY = "YOUR_LICENSE_KEY";
        /// <summary>
        /// Returns the cached code. _MCODE is filled by its field initializer during type
        /// initialization, and this getter calls CreateMCode again only when the cached value is
        /// the empty string; a null value is returned as it is.
        /// </summary>
        public static string MCODE
        {
            get
            {
                if (_MCODE == "")
                {
                    _MCODE = DraraTec.WelvaraVersionControl.CreateMCode();
                }
                return _MCODE;
            }
        }
        /// <summary>
        /// System name assigned by the PubDataBase constructor; CheckHospitalLic() passes it to
        /// GetSystemSetting to find the settings row holding UserName and LIC.
        /// </summary>
        internal static string Xtmc;
        private static Dal.IDal iDal;
        internal static DataAccess.DBHelper DBHelper { get; set; }
        /// <summary>
        /// Created on the first read and cached after that. XMLDal is used only when the DataSouce
        /// app setting is exactly "XML", compared case-sensitively. SQLDal is used for any other
        /// value, for a missing key (AppSettings returns null), and when reading configuration
        /// throws.
        /// </summary>
        internal static Dal.IDal IDal
        {
            get
            {
                if (iDal == null)
                {
                    try
                    {
                        string dataSouce = ConfigurationManager.AppSettings["DataSouce"];
                        if (dataSouce == "XML")
                        {
                            iDal = new Dal.XMLDal();
                        }
                        else
                        {
                            iDal = new Dal.SQLDal();
                        }
                    }
                    catch (Exception)
                    {
                        iDal = new Dal.SQLDal();
                    }
                }
                return iDal;
            }
        }
        private static List<string> _ZXKJJQM;
        /// <summary>
        /// Builds a fixed list of 14 strings on the first read and returns the same List instance
        /// afterwards, so an Add or Remove made by one caller is seen by every later caller.
        /// </summary>
        public static List<string> ZXKJJQM
        {
            get
            {
                if (_ZXKJJQM == null)
                {
                    _ZXKJJQM = new List<string>();
                    _ZXKJJQM.Add("F4EF6BAB72E096F5");
                    _ZXKJJQM.Add("98114BF60883141D");
                    _ZXKJJQM.Add("B80C1AC058ECD0B0");
                    _ZXKJJQM.Add("61F46F889D4B7CB3");
                    _ZXKJJQM.Add("4654ABE8644F6340");
                    _ZXKJJQM.Add("2F6914F579C8E2F6");
                    _ZXKJJQM.Add("5ED92EA1FE335EA9");
                    _ZXKJJQM.Add("510FA6F55470E79F");
                    _ZXKJJQM.Add("52C06EE0C78ECF43");
                    _ZXKJJQM.Add("F8C2723098046557");
                    _ZXKJJQM.Add("3494EAEE249C0FD7");
                    _ZXKJJQM.Add("B38594F1F699E5BC");
                    _ZXKJJQM.Add("8A1DE38EA89E1D47");
                    _ZXKJJQM.Add("CD80412ACB530CB1");
                }
                return _ZXKJJQM;
            }
        }

        /// <summary>
        /// Reads the first settings row for Xtmc and returns MCODE when there is no row or when the
        /// stored LIC differs from the one GetLic rebuilds. The rebuild uses MCODE, the user name,
        /// the expiry decoded from LIC and the decrypted KEY. Otherwise the result is "ERROR" for
        /// the fixed demo name or when more than 30 days remain, the remaining days rounded up when
        /// 0 to 30 days remain, or "WARNING" once expiry has passed.
        /// </summary>
        internal static string CheckHospitalLic()
        {
            DataTable table = Pub.IDal.GetSystemSetting(Xtmc);
            if (table == null || table.Rows.Count == 0)
            {
                return MCODE;
            }
            string strUserName = table.Rows[0]["UserName"].ToString();
            string strLic = table.Rows[0]["LIC"].ToString();
            // Checked before any license arithmetic, so this literal user name yields "ERROR"
            // whatever its LIC contains.
            if (strUserName == "演示医院")
            {
                return "ERROR";
            }
            DateTime dateTimeLic = DraraTec.WelvaraVersionControl.LicToYxq(strLic);
            DateTime datetimeNow = DateTime.Now;
            // Expiry minus the local current time; it is computed before the signature comparison
            // but only consulted after that comparison passes.
            TimeSpan span = dateTimeLic - datetimeNow;
            string CreateedLic = DraraTec.WelvaraVersionControl.GetLic(MCODE, strUserName, dateTimeLic, DraraTec.WelvaraStr.Decryption(Pub.KEY));
            if (strLic != CreateedLic)
            {
                return MCODE;
            }
            // Worked values: an expiry 12.3 days ahead gives TotalDays 12.3, which passes both
            // tests, so the result is "13". A span of 0.2 days gives "1", and exactly 30.0 still
            // gives "30". A span of -0.5 fails the inner test and yields "WARNING", while 45 days
            // skips this block and returns "ERROR".
            if (span.TotalDays <= 30)
            {
                if (span.TotalDays >= 0)
                {
                    return Math.Ceiling(span.TotalDays).ToString();
                }
                return "WARNING";
            }
            return "ERROR";
        }


        /// <summary>
        /// Applies the same outcome rules as the parameterless overload, but reads the name and LIC
        /// from the hospital record for yydm instead of the system settings row.
        /// </summary>
        internal static string CheckHospitalLic(string yydm)
        {
            Model.HospitalInfo model = new Model.HospitalInfo(); 
            // The out argument always replaces the instance created on the previous line, so the
            // null test below sees only what GetModel assigned.
            DraraTec.HospitalInfoService.GetModel(yydm,out model);
            if (model == null)
            {
                return MCODE;
            }
            string strUserName = model.Name;
            string strLic = model.LIC;
            if (strUserName == "演示医院")
            {
                return "ERROR";
            }
            DateTime dateTimeLic = DraraTec.WelvaraVersionControl.LicToYxq(strLic);
            DateTime datetimeNow = DateTime.Now;
            TimeSpan span = dateTimeLic - datetimeNow;
            string CreateedLic = DraraTec.WelvaraVersionControl.GetLic(MCODE, strUserName, dateTimeLic, DraraTec.WelvaraStr.Decryption(Pub.KEY));
            if (strLic != CreateedLic)
            {
                return MCODE;
            }
            if (span.TotalDays <= 30)
            {
                if (span.TotalDays >= 0)
                {
                    return Math.Ceiling(span.TotalDays).ToString();
                }
                return "WARNING";
            }
            return "ERROR";
        }

        /// <summary>
        /// Evaluated once during type initialization, so a later change to
        /// Environment.CurrentDirectory does not move it; the value always ends with a backslash.
        /// </summary>
        internal static string path = Environment.CurrentDirectory + "\\data\\";
        /// <summary>
        /// Static field initializers run in textual order during type initialization, so
        /// CreateMCode runs then even if MCODE is never read.
        /// </summary>
        private static string _MCODE = DraraTec.WelvaraVersionControl.CreateMCode();
    }

    public partial class PubDataBase : IPubDataBase
    {
        /// <summary>
        /// Both arguments go into Pub's static members, not onto this instance. Every query made
        /// through Pub.DBHelper, and the parameterless license check, uses these values until
        /// another PubDataBase is constructed.
        /// </summary>
        public PubDataBase(DataAccess.DBHelper dbHelper, string Xtmc)
        {
            Pub.DBHelper = dbHelper;
            Pub.Xtmc = Xtmc;
        }

        public string GetAuthorityListByModelName(string ModelName, out List<Model.Authority> authortyList)
        {
            return BLL.AuthorityService.GetAuthorityListByModelName(ModelName, out authortyList);
        }

        #region 权限组合管理

        /// <summary>
        /// 根据用户编号获取用户权限
        /// </summary>
        public string GetAuthorityListByUserCode(string userCode, out List<Model.Authority> authortyList)
        {
            return BLL.AuthorityService.GetAuthorityListByUserCode(userCode, out authortyList);
        }

        public string GetAuthorityListByQACode(string QaCode, out List<Model.Authority> authortyList)
        {
            return BLL.AuthorityService.GetAuthorityListByQACode(QaCode, out authortyList);
        }


        /// <summary>
        /// 根据组合码取用户列表
        /// </summary>
        public string GetUserListByAuthorityCode(string aCode, out List<Model.BaseUserInfo> userInfoList)
        {
            return BLL.BaseUserInfoService.GetUserListByAuthorityCode(aCode, out userInfoList);
        }

        /// <summary>
        /// 根据快捷权限组合码取用户列表
        /// </summary>
        public string GetUserListByQAAuthorityCode(string QaCode, out List<Model.BaseUserInfo> userInfoList)
        {
            return BLL.BaseUserInfoService.GetUserListByAuthorityCode(QaCode, out userInfoList);
        }
        #endregion

        #region 用户信息模块

        public string GetUserInfo(string userNumber, out Model.BaseUserInfo userInfo)
        {
            return BLL.BaseUserInfoService.GetModel(userNumber, out userInfo);
        }


        /// <summary>
        /// 获取所有用户列表
        /// </summary>
        public string GetAllUserList(out List<Model.BaseUserInfo> userList)
        {
            return BLL.BaseUserInfoService.GetModelList(out userList);
        }

        /// <summary>
        /// 判断用户操作权限
        /// </summary>
        /// <param name="userNumber">用户编号</param>
        /// <param name="OperName">操作编号</param>
        /// <returns>Y：有权限、N：无权限</returns>
        public string CheckAuthority(string userNumber, string OperName)
        {
            return BLL.UserAuthorityService.CheckAuthority(userNumber, OperName);
        }


        /// <summary>
        /// 获取模式组合列表
        /// </summary>
        public string GetQuickAuthorityList(string conditions, out List<Model.QuickAuthority> qaList)
        {
            return BLL.QuickAuthorityService.GetModelList(conditions, out qaList);
        }

        public string GetUserList(string condition, out List<Model.BaseUserInfo> userList)
        {
            return BLL.BaseUserInfoService.GetModelList(condition, out userList);
        }
        public string AddUserInfo(Model.BaseUserInfo ui)
        {
            return BLL.BaseUserInfoService.Add(ui);
        }

        public string ModUserInfo(Model.BaseUserInfo ui)
        {
            return BLL.BaseUserInfoService.Mod(ui);
        }

        public string DelUserInfo(string yydm, string number)
        {
            return BLL.BaseUserInfoService.Del(yydm, number);
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        public string Login(string userNumber, string Password, out string checkRes, out string lic, out Model.BaseUserInfo userInfo)
        {
            // Single-hospital login; the service fills checkRes and lic alongside userInfo, and
            // Login1 is the variant that also takes a hospital code.
            return BLL.BaseUserInfoService.Login(userNumber, Password, out checkRes, out lic,out userInfo);
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="userNumber">用户编号</param>
        /// <param name="oldPassword">原密码</param>
        /// <param name="newPassword">新密码</param>
        public string ChangePassword(string userNumber, string oldPassword, string newPassword)
        {
            return BLL.BaseUserInfoService.ChangePassword(userNumber, oldPassword, newPassword);
        }

        #endregion

        #region 系统访问
        /// <summary>
        /// Takes the time from SysService rather than from the local clock.
        /// </summary>
        public DateTime GetDateTime()
        {
            return BLL.SysService.GetDateTime();
        }
        #endregion

        #region 权限管理



        #region 权限维护
        /// <summary>
        /// 获取权限列表
        /// </summary>
        public string GetAuthorityList(string condition, out List<Model.Authority> modeList)
        {
            return BLL.AuthorityService.GetModelList(condition, out modeList);
        }
        #endregion

        #region 用户权限组合维护
        /// <summary>
        /// 获取用户权限列表
        /// </summary>
        public string GetUserAuthorityList(string condition, out List<Model.UserAuthority> modeList)
        {
            return BLL.UserAuthorityService.GetModelList(condition, out modeList);
        }


        /// <summary>
        /// 添加用户权限
        /// </summary>
        public string AddUserAuthority(Model.UserAuthority mode)
        {
            return BLL.UserAuthorityService.Add(mode);
        }

        /// <summary>
        /// 删除用户权限
        /// </summary>
        public string DelUserAuthority(int id)
        {
            // This overload removes a user-authority record by its integer id; the string overload
            // further down removes by user number.
            return BLL.UserAuthorityService.Del(id);
        }

        #endregion

        #region 快捷权限组合维护
        /// <summary>
        /// 添加快捷权限组合
        /// </summary>
        public string AddQuickAuthority(Model.QuickAuthority mode)
        {
            return BLL.QuickAuthorityService.Add(mode);
        }

        /// <summary>
        /// 删除快捷权限组合
        /// </summary>
        public string DelQuickAuthority(int code)
        {
            return BLL.QuickAuthorityService.Del(code);
        }

        /// <summary>
        /// 删除用户权限
        /// </summary>
        public string DelUserAuthority(string userNumber)
        {
            return BLL.UserAuthorityService.Del(userNumber);
        }

        #endregion

        public int GetQuickAuthorityName()
        {
            return BLL.QuickAuthorityService.GetMaxName();
        }
        public Model.Authority GetAuthorityListByoperName(string OperName)
        {
            return BLL.AuthorityService.GetAuthorityListByoperName(OperName);
        }

        public string ModQuickAuthority(Model.QuickAuthority model)
        {
            return BLL.QuickAuthorityService.Mod(model);
        }


        #endregion

        #region 多医院管理
        public string GetAllUserListByYydm(string yydm, out List<Model.BaseUserInfo> userList)
        {
            return BLL.BaseUserInfoService.GetModelListByYydm(yydm,out userList);
        }
        /// <summary>
        /// Multi-hospital login with the same outputs as Login, passing yydm first to the service's
        /// hospital-scoped Login overload.
        /// </summary>
        public string Login1(string yydm,string userNumber, string Password, out string checkRes, out string lic, out Model.BaseUserInfo userInfo)
        {
            return BLL.BaseUserInfoService.Login(yydm,userNumber, Password, out checkRes, out lic, out userInfo);
        }
        #endregion


    }
}
