/*
 * Implements the IDal data-access contract by forwarding every call, with its arguments unchanged,
 * to AuthorityDal, QuickAuthorityDal, UserAuthorityDal or BaseUserInfoDal, and returning their
 * results exactly as they come back. Each entity gets the same set of operations: an existence
 * check, add, modify and delete that return an int, a fetch of one model, and two list queries
 * that return a DataSet. Nothing in these members keeps state or adds checks, so all validation
 * and storage behaviour lives in the delegated members.
 */
using System;
using System.Data;
using RenveRa.Model;
using RenveRa.XMLDAL;

namespace RenveRa.Dal
{
    public partial class XMLDal : RenveRa.Dal.IDal
    {
        /// <summary>
        /// Authority records are identified by an int id, and the same id is the key for Exists,
        /// Del and GetModel.
        /// </summary>
        public bool ExistsAuthority(int id)
        {
            return AuthorityDal.Exists(id);
        }

        public int AddAuthority(RenveRa.Model.Authority model)
        {
            return AuthorityDal.Add(model);
        }

        public int ModAuthority(RenveRa.Model.Authority model)
        {
            return AuthorityDal.Mod(model);
        }

        public int DelAuthority(int id)
        {
            return AuthorityDal.Del(id);
        }

        public RenveRa.Model.Authority GetAuthority(int id)
        {
            return AuthorityDal.GetModel(id);
        }

        /// <summary>
        /// Top, the filter text and the ordering text are handed over verbatim, so their accepted
        /// syntax and the meaning of any Top value are set by AuthorityDal.GetList. The
        /// single-string overload below passes only a filter.
        /// </summary>
        public DataSet GetAuthorityList(int Top, string where, string filedOrder)
        {
            return AuthorityDal.GetList(Top, where, filedOrder);
        }

        public DataSet GetAuthorityList(string strWhere)
        {
            return AuthorityDal.GetList(strWhere);
        }

        /// <summary>
        /// QuickAuthority is keyed by QaCode, not by an id, so callers must pass the code value
        /// here and in Del and Get.
        /// </summary>
        public bool ExistsQuickAuthority(int QaCode)
        {
            return QuickAuthorityDal.Exists(QaCode);
        }

        public int AddQuickAuthority(RenveRa.Model.QuickAuthority model)
        {
            return QuickAuthorityDal.Add(model);
        }

        public int ModQuickAuthority(RenveRa.Model.QuickAuthority model)
        {
            return QuickAuthorityDal.Mod(model);
        }

        public int DelQuickAuthority(int QaCode)
        {
            return QuickAuthorityDal.Del(QaCode);
        }

        public RenveRa.Model.QuickAuthority GetQuickAuthority(int QaCode)
        {
            return QuickAuthorityDal.GetModel(QaCode);
        }

        public DataSet GetQuickAuthorityList(int Top, string where, string filedOrder)
        {
            return QuickAuthorityDal.GetList(Top, where, filedOrder);
        }

        public DataSet GetQuickAuthorityList(string strWhere)
        {
            return QuickAuthorityDal.GetList(strWhere);
        }

        public bool ExistsUserAuthority(int id)
        {
            return UserAuthorityDal.Exists(id);
        }

        public int AddUserAuthority(RenveRa.Model.UserAuthority model)
        {
            return UserAuthorityDal.Add(model);
        }

        public int ModUserAuthority(RenveRa.Model.UserAuthority model)
        {
            return UserAuthorityDal.Mod(model);
        }

        public int DelUserAuthority(int id)
        {
            return UserAuthorityDal.Del(id);
        }

        public RenveRa.Model.UserAuthority GetUserAuthority(int id)
        {
            return UserAuthorityDal.GetModel(id);
        }

        public DataSet GetUserAuthorityList(int Top, string where, string filedOrder)
        {
            return UserAuthorityDal.GetList(Top, where, filedOrder);
        }

        public DataSet GetUserAuthorityList(string strWhere)
        {
            return UserAuthorityDal.GetList(strWhere);
        }

        /// <summary>
        /// User records are keyed by the string Number rather than an int, which matters when
        /// matching them against the user authority entries keyed by int.
        /// </summary>
        public bool ExistsUserInfo(string Number)
        {
            return BaseUserInfoDal.Exists(Number);
        }

        public int AddUserInfo(RenveRa.Model.BaseUserInfo model)
        {
            return BaseUserInfoDal.Add(model);
        }

        public int ModUserInfo(RenveRa.Model.BaseUserInfo model)
        {
            return BaseUserInfoDal.Mod(model);
        }

        public int DelUserInfo(string yydm, string Number)
        {
            return BaseUserInfoDal.Del(Number);
        }

        public RenveRa.Model.BaseUserInfo GetUserInfo(string Number)
        {
            return BaseUserInfoDal.GetModel(Number);
        }

        public DataSet GetUserInfoList(int Top, string where, string filedOrder)
        {
            return BaseUserInfoDal.GetList(Top, where, filedOrder);
        }

        public DataSet GetUserInfoList(string strWhere)
        {
            return BaseUserInfoDal.GetList(strWhere);
        }

        /// <summary>
        /// Both the user number and the new password go through unchanged. The int result is
        /// whatever BaseUserInfoDal.ChangePassword reports.
        /// </summary>
        public int ChangePassword(string userNumber, string newPassword)
        {
            return BaseUserInfoDal.ChangePassword(userNumber, newPassword);
        }

        /// <summary>
        /// Reads the clock of the machine running this process as local time, so the result depends
        /// on that host's clock and time zone.
        /// </summary>
        public DateTime GetDateTime()
        {
            return DateTime.Now;
        }
    }
}
