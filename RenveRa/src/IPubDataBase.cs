/*
 * Declares one contract through which callers read and change users, authorities, quick
 * authorities and user-authority links, log users in, change passwords and read a date-time from
 * the implementing store. Nearly every member returns a string and hands its data back through out
 * parameters, so a caller must read both; the meaning of the string is left to the implementation.
 */
using System;
using System.Collections.Generic;

namespace RenveRa
{
    /// <summary>
    /// 通讯数据库接口，用来统一存储admin，authority等系统相关信息
    /// </summary>
    public interface IPubDataBase
    {
        DateTime GetDateTime();
        string CheckAuthority(string userNumber, string OperName);
        /// <summary>
        /// The lookups by model name, user code and QA code share one shape: a key goes in, and the
        /// matching Authority list comes out through authortyList beside the returned string.
        /// </summary>
        string GetAuthorityListByModelName(string ModelName, out List<RenveRa.Model.Authority> authortyList);
        string GetAuthorityListByUserCode(string userCode, out List<RenveRa.Model.Authority> authortyList);
        string GetAuthorityListByQACode(string QaCode, out List<RenveRa.Model.Authority> authortyList);
        string GetUserListByAuthorityCode(string aCode, out List<Model.BaseUserInfo> userInfoList);
        string GetUserListByQAAuthorityCode(string QaCode, out List<Model.BaseUserInfo> userInfoList);
        string GetQuickAuthorityList(string conditions, out List<RenveRa.Model.QuickAuthority> qaList);
        /// <summary>
        /// Besides the returned string, login yields checkRes, lic and the user's BaseUserInfo;
        /// Login1 does the same but also takes a yydm.
        /// </summary>
        string Login(string userNumber, string Password, out string checkRes, out string lic,out RenveRa.Model.BaseUserInfo userInfo);
        string Login1(string yydm,string userNumber, string Password, out string checkRes, out string lic, out RenveRa.Model.BaseUserInfo userInfo);
        string ChangePassword(string userNumber, string oldPassword, string newPassword);
        string GetUserInfo(string userNumber,out RenveRa.Model.BaseUserInfo userInfo);
        string GetAllUserList(out List<Model.BaseUserInfo> userList);
        string GetAllUserListByYydm(string yydm, out List<Model.BaseUserInfo> userList);
        string GetUserList(string condition, out List<Model.BaseUserInfo> userList);
        string AddUserInfo(RenveRa.Model.BaseUserInfo ui);
        string ModUserInfo(RenveRa.Model.BaseUserInfo ui);
        string DelUserInfo(string yydm, string number);
        string GetAuthorityList(string condition,out List<RenveRa.Model.Authority> modeList);
        string GetUserAuthorityList(string condition, out List<RenveRa.Model.UserAuthority> modeList);
        string AddUserAuthority(RenveRa.Model.UserAuthority mode);
        /// <summary>
        /// Two overloads: one removes user-authority data by integer id, the other by user number.
        /// </summary>
        string DelUserAuthority(int id);
        string DelUserAuthority(string userNumber);
        string AddQuickAuthority(RenveRa.Model.QuickAuthority mode);
        string DelQuickAuthority(int code);
        /// <summary>
        /// Unlike its neighbours, this returns a plain int and has no string or out result.
        /// </summary>
        int GetQuickAuthorityName();
        /// <summary>
        /// Returns a single Authority directly, despite the List in its name, with no separate
        /// string result.
        /// </summary>
        RenveRa.Model.Authority GetAuthorityListByoperName(string OperName);
        string ModQuickAuthority(RenveRa.Model.QuickAuthority model);
    }


}
