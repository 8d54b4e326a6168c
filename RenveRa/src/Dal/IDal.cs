using System;
using System.Data;
using RenveRa.Model;
namespace RenveRa.Dal
{
	/// <summary>
	/// 接口层
	/// </summary>
    public interface IDal
    {
        /// <summary>
        /// 获取系统时间
        /// </summary>
        DateTime GetDateTime();

        #region Authority
        /// <summary>
		/// 是否存在该记录
		/// </summary>
		bool ExistsAuthority(int id);
		/// <summary>
		/// 增加一条数据
		/// </summary>
		int AddAuthority(RenveRa.Model.Authority model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		int ModAuthority(RenveRa.Model.Authority model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		int DelAuthority(int id);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		RenveRa.Model.Authority GetAuthority(int id);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        RenveRa.Model.Authority GetAuthority(string OperName);

        /// <summary>
		/// 获得数据列表
		/// </summary>
		DataSet GetAuthorityList(string strWhere);
		#endregion  Authority

        #region QuickAuthority

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool ExistsQuickAuthority(int QaCode);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int AddQuickAuthority(RenveRa.Model.QuickAuthority model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int ModQuickAuthority(RenveRa.Model.QuickAuthority model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int DelQuickAuthority(int QaCode);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        RenveRa.Model.QuickAuthority GetQuickAuthority(int QaCode);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetQuickAuthorityList(string strWhere);

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        DataSet GetQuickAuthorityList(int Top, string strWhere, string filedOrder);

        #endregion QuickAuthority

        #region UserAuthority
        /// <summary>
		/// 是否存在该记录
		/// </summary>
		bool ExistsUserAuthority(int id);
		/// <summary>
		/// 增加一条数据
		/// </summary>
		int AddUserAuthority(RenveRa.Model.UserAuthority model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		int ModUserAuthority(RenveRa.Model.UserAuthority model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		int DelUserAuthority(int id);
        /// <summary>
        /// 删除一个用户的所有权限
        /// </summary>
        int DelUserAuthority(string userNumber);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		RenveRa.Model.UserAuthority GetUserAuthority(int id);

		/// <summary>
		/// 获得数据列表
		/// </summary>
		DataSet GetUserAuthorityList(string strWhere);
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		DataSet GetUserAuthorityList(int Top,string strWhere,string filedOrder);
		#endregion  UserAuthority

        #region UserInfo
        /// <summary>
		/// 是否存在该记录
		/// </summary>
		bool ExistsUserInfo(string Number);
		/// <summary>
		/// 增加一条数据
		/// </summary>
		int AddUserInfo(RenveRa.Model.BaseUserInfo model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		int ModUserInfo(RenveRa.Model.BaseUserInfo model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		int DelUserInfo(string yydm,string Number);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		RenveRa.Model.BaseUserInfo GetUserInfo(string Number);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		DataSet GetUserInfoList(string strWhere);

        /// <summary>
        /// 根据用户ID获得它相应的权限列表
        /// </summary>
        DataSet GetAuthorityListByUserNumber(string userCode);

        /// <summary>
        /// 修改用户口令
        /// </summary>
        int ChangePassword(string userNumber, string newPassword);

        /// <summary>
        /// Looks up the users linked to one authority, the reverse of GetAuthorityListByUserNumber.
        /// The key is a string, while the other Authority members here take an int id, so callers
        /// must pass it in the form the implementation matches against.
        /// </summary>
        DataSet GetUserListByAuthorityCode(string aCode);
        /// <summary>
        /// 获取所有用户中，用户名
        /// </summary>
        DataSet GetMaxName();

        #endregion UserInfo

        /// <summary>
        /// 获得系统设置
        /// </summary>
        DataTable GetSystemSetting(string xtmc);

        /// <summary>
        /// 通过帐号获取用户Number和真实姓名
        /// </summary>
        RenveRa.Model.BaseUserInfo GetUserInfo(string hospitalNumber, string userNumber);

        #region HospitalInfo
        /// <summary>
        /// 是否存在医院信息
        /// </summary>
        bool ExistsHospitalInfo(string code);
        /// <summary>
        /// 增加医院信息
        /// </summary>
        int AddHospitalInfo(RenveRa.Model.HospitalInfo model);
        /// <summary>
        /// 修改医院信息
        /// </summary>
        int ModHospitalInfo(RenveRa.Model.HospitalInfo model);
        /// <summary>
        /// 删除医院信息
        /// </summary>
        int DelHospitalInfo(string code);
        /// <summary>
        /// 获得一个医院信息
        /// </summary>
        RenveRa.Model.HospitalInfo GetHospitalInfo(string code);
        /// <summary>
        /// 获取医院信息列表
        /// </summary>
        DataSet GetHospitalInfoList(string strWhere);

        /// <summary>
        /// Reads the hospital records with no filter, unlike GetHospitalInfoList, which takes a
        /// where clause. It returns one DataTable rather than a DataSet, so callers use the result
        /// directly without picking a table from Tables.
        /// </summary>
        DataTable GetHospitalInfoDataTable();
        #endregion HospitalInfo
    }
}
