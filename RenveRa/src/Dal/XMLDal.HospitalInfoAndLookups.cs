/*
 * Each method passes its arguments unchanged to a static class of the RenveRa.XMLDAL namespace and
 * returns that class's result as it is, so this part of XMLDal adds no checks, conversions or
 * state of its own.
 */
using System.Data;
using RenveRa.XMLDAL;

namespace RenveRa.Dal
{
    /// <summary>
    /// IDal的医院信息成员与按用户、名称查询的成员（XML数据源，appSetting DataSouce=XML），与SQLDal对应
    /// </summary>
    public partial class XMLDal
    {
        /// <summary>
        /// AuthorityDal, BaseUserInfoDal and the other data classes named here resolve through the
        /// RenveRa.XMLDAL import. They do not resolve to the same-named RenveRa.SQLDAL classes,
        /// which live in a namespace this file does not import.
        /// </summary>
        public int DelUserAuthority(string userNumber)
        {
            return UserAuthorityDal.Del(userNumber);
        }

        public RenveRa.Model.Authority GetAuthority(string OperName)
        {
            return AuthorityDal.GetModel(OperName);
        }

        public DataSet GetAuthorityListByUserNumber(string userCode)
        {
            return AuthorityDal.GetListByUserCode(userCode);
        }

        public DataSet GetUserListByAuthorityCode(string aCode)
        {
            return BaseUserInfoDal.GetListByAuthorityCode(aCode);
        }

        public DataSet GetMaxName()
        {
            return QuickAuthorityDal.GetMaxName();
        }

        public DataTable GetSystemSetting(string xtmc)
        {
            return SystemSettingDal.GetModel(xtmc);
        }

        /// <summary>
        /// The hospital number comes first and the user number second, the same order in which
        /// BaseUserInfoDal.GetModel receives them.
        /// </summary>
        public RenveRa.Model.BaseUserInfo GetUserInfo(string hospitalNumber, string userNumber)
        {
            return BaseUserInfoDal.GetModel(hospitalNumber, userNumber);
        }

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

        /// <summary>
        /// strWhere is handed on as given, so what a null or empty value selects is decided by
        /// HospitalInfoDal.
        /// </summary>
        public DataSet GetHospitalInfoList(string strWhere)
        {
            return HospitalInfoDal.GetList(strWhere);
        }

        public DataTable GetHospitalInfoDataTable()
        {
            return HospitalInfoDal.GetDataTable();
        }
    }
}
