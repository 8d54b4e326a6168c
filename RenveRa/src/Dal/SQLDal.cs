/*
 * Routes every data-access request to a static SQL Server class for the matching table, with no
 * logic of its own. Each method passes its arguments through unchanged and returns the callee's
 * result as is. Row counts, null models and exceptions therefore reach the business layer exactly
 * as the table classes produce them. The business layer calls through the IDal interface, which
 * this class implements.
 */
using System;
using RenveRa.SQLDAL;
using RenveRa.Model;
using System.Data;

namespace RenveRa.Dal
{
    /// <summary>
    /// Holds no fields; every method is a stateless forward to a static table class.
    /// </summary>
    public class SQLDal : IDal
    {

        public bool ExistsAuthority(int id)
        {
            return AuthorityDal.Exists(id);
        }

        public int AddAuthority(Authority model)
        {
            return AuthorityDal.Add(model);
        }

        public int ModAuthority(Authority model)
        {
            return AuthorityDal.Mod(model);
        }

        public int DelAuthority(int id)
        {
            return AuthorityDal.Del(id);
        }

        public Authority GetAuthority(int id)
        {
            return AuthorityDal.GetModel(id);
        }

        public DataSet GetAuthorityList(string strWhere)
        {
            return AuthorityDal.GetList(strWhere);
        }

        public bool ExistsQuickAuthority(int QaCode)
        {
            return QuickAuthorityDal.Exists(QaCode);
        }

        public int AddQuickAuthority(QuickAuthority model)
        {
            return QuickAuthorityDal.Add(model);
        }

        public int ModQuickAuthority(QuickAuthority model)
        {
            return QuickAuthorityDal.Mod(model);
        }

        public int DelQuickAuthority(int QaCode)
        {
            return QuickAuthorityDal.Del(QaCode);
        }

        public QuickAuthority GetQuickAuthority(int QaCode)
        {
            return QuickAuthorityDal.GetModel(QaCode);
        }

        /// <summary>
        /// There are two list overloads per table. This one adds a row limit and an ordering, and
        /// the one below takes only a filter; both hand the filter text to the table class
        /// unmodified.
        /// </summary>
        public DataSet GetQuickAuthorityList(int Top, string @where, string filedOrder)
        {
            return QuickAuthorityDal.GetList(Top, @where, filedOrder);
        }
        public DataSet GetQuickAuthorityList(string strWhere)
        {
            return QuickAuthorityDal.GetList(strWhere);
        }

        public bool ExistsUserAuthority(int id)
        {
            return UserAuthorityDal.Exists(id);
        }

        /// <summary>
        /// The returned int is what UserAuthorityService compares with 1 to choose between '0' and
        /// '1'.
        /// </summary>
        public int AddUserAuthority(UserAuthority model)
        {
            return UserAuthorityDal.Add(model);
        }

        public int ModUserAuthority(UserAuthority model)
        {
            return UserAuthorityDal.Mod(model);
        }

        public int DelUserAuthority(int id)
        {
            return UserAuthorityDal.Del(id);
        }

        public UserAuthority GetUserAuthority(int id)
        {
            return UserAuthorityDal.GetModel(id);
        }

        public DataSet GetUserAuthorityList(int Top, string @where, string filedOrder)
        {
            return UserAuthorityDal.GetList(Top, @where, filedOrder);
        }
        /// <summary>
        /// UserAuthorityService.GetModelList passes its raw filter through here, while its GetList
        /// overloads first wrap the value as an id equality.
        /// </summary>
        public DataSet GetUserAuthorityList(string strWhere)
        {
            return UserAuthorityDal.GetList(strWhere);
        }


        public bool ExistsUserInfo(string Number)
        {
            return BaseUserInfoDal.Exists(Number);
        }

        public int AddUserInfo(BaseUserInfo model)
        {
            return BaseUserInfoDal.Add(model);
        }

        public int ModUserInfo(BaseUserInfo model)
        {
            return BaseUserInfoDal.Mod(model);
        }

        /// <summary>
        /// Deletion takes yydm together with Number, while the existence check and the single-key
        /// lookup take Number alone.
        /// </summary>
        public int DelUserInfo(string yydm, string Number)
        {
            return BaseUserInfoDal.Del(yydm,Number);
        }

        public BaseUserInfo GetUserInfo(string Number)
        {
            return BaseUserInfoDal.GetModel(Number);
        }

        public DataSet GetUserInfoList(string strWhere)
        {
            return BaseUserInfoDal.GetList(strWhere);
        }
        /// <summary>
        /// Looks up authority rows by user code, and it is served by AuthorityDal rather than
        /// BaseUserInfoDal.
        /// </summary>
        public DataSet GetAuthorityListByUserNumber(string userCode)
        {
            return AuthorityDal.GetListByUserCode(userCode);
        }

        public int ChangePassword(string userNumber,string newPassword)
        {
            return BaseUserInfoDal.ChangePassword(userNumber, newPassword);
        }

        /// <summary>
        /// The reverse direction: users for one authority code, served by BaseUserInfoDal.
        /// </summary>
        public DataSet GetUserListByAuthorityCode(string aCode)
        {
            return BaseUserInfoDal.GetListByAuthorityCode(aCode);
        }


        /// <summary>
        /// Returns the time SysDal reads from the database server, not the local machine clock.
        /// </summary>
        public DateTime GetDateTime()
        {
            return SysDal.GetDateTime();
        }


        public int DelUserAuthority(string userNumber)
        {
            return UserAuthorityDal.Del(userNumber);
        }

        public DataSet GetMaxName()
        {
            return QuickAuthorityDal.GetMaxName();
        }

        /// <summary>
        /// Overloads GetAuthority(int) by looking the authority up by operation name instead of by
        /// id.
        /// </summary>
        public Authority GetAuthority(string OperName)
        {
            return AuthorityDal.GetModel(OperName);
        }


        /// <summary>
        /// Unlike the other single-record getters, this returns a raw DataTable and leaves column
        /// access to the caller.
        /// </summary>
        public DataTable GetSystemSetting(string xtmc)
        {
            return SystemSettingDal.GetModel(xtmc);
        }

        /// <summary>
        /// Two-key variant of GetUserInfo(string) that matches on hospitalNumber as well as
        /// userNumber.
        /// </summary>
        public BaseUserInfo GetUserInfo(string hospitalNumber,string userNumber)
        {
            return BaseUserInfoDal.GetModel(hospitalNumber,userNumber);
        }

        //医院信息
        public bool ExistsHospitalInfo(string code)
        {
            return HospitalInfoDal.Exists(code);
        }

        public int AddHospitalInfo(RenveRa.Model.HospitalInfo model)
        {
            return HospitalInfoDal.Add(model);
        }

        public int ModHospitalInfo(RenveRa.Model.HospitalInfo model)
        {
            return HospitalInfoDal.Mod(model);
        }

        public int DelHospitalInfo(string code)
        {
            return HospitalInfoDal.Del(code);
        }

        public RenveRa.Model.HospitalInfo GetHospitalInfo(string code)
        {
            return HospitalInfoDal.GetModel(code);
        }

        public DataSet GetHospitalInfoList(string strWhere)
        {
            return HospitalInfoDal.GetList(strWhere);
        }

        /// <summary>
        /// Returns the HospitalInfo columns with no rows, as a schema template.
        /// </summary>
        public DataTable GetHospitalInfoDataTable()
        {
            return HospitalInfoDal.GetDataTable();
        }
    }
}
