/*
 * Provides static user-account operations over Pub.IDal: login with a license check, password
 * change, record add, update and delete, and list queries that map DataSet rows into BaseUserInfo
 * objects. Login first classifies the value from Pub.CheckHospitalLic, then loads the user, tests
 * the Yxbz flag and compares trimmed passwords. On success it obtains a token from Lic.CreateLic,
 * which keeps the user in Lic's shared in-memory list. Results are strings: "0" for success, "1"
 * for a data call that did not affect exactly one row, "2" plus the exception message after
 * logging to ErrorLog, and readable messages for user-level failures such as a stopped account or
 * a wrong password.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RenveRa.Model;
using DraraTec;

namespace RenveRa.BLL
{
    /// <summary>
    /// 基础用户信息反射表
    /// </summary>
    internal static class BaseUserInfoService
    {
        #region  BASE_METHOD

        /// <summary>
        /// Returns "0" and fills lic and userInfo only when the license state allows login, the
        /// user exists, Yxbz is true and both passwords match after trimming; checkRes can carry a
        /// license note even on success.
        /// </summary>
        internal static string Login(string userNumber, string Password, out string checkRes, out string lic, out BaseUserInfo userInfo)
        {
            string result = "1";
            userInfo = null;
            lic = "";
            checkRes = ""; 
            // A null or empty user number returns at once with the not-found message, leaving
            // every out value at its empty default.
            if (string.IsNullOrEmpty(userNumber))
            {
                return "此用户不存在";
            }
            try
            {
                string HardLINum;
                // When Pub.MCODE appears in Pub.ZXKJJQM, CheckHospitalLic is not called and the
                // code takes the "ERROR" branch, which lets login continue.
                if (Pub.ZXKJJQM.Find(q => q == Pub.MCODE) != null)
                {
                    HardLINum = "ERROR";
                }
                else
                {
                    HardLINum = Pub.CheckHospitalLic();
                }
                
                // Four outcomes: "WARNING" stops with a cache message and "2"; "ERROR" continues
                // silently; any other value shorter than 3 characters continues but is appended to
                // the date message in checkRes, e.g. 7; anything longer is placed into the
                // machine-code message and stops with "2".
                if (HardLINum == "WARNING")
                {
                    checkRes = "程序初始化缓存数据错误";
                    result = "2";
                }
                else if (HardLINum == "ERROR")
                {
                    result = "0";
                }
                else if (HardLINum.Length < 3)
                {
                    checkRes = "程序初始化日期错误" + HardLINum.ToString();
                    result = "0";
                }
                else
                {
                    checkRes = string.Format("注册码不正确，请联系{0}！机器码{1},请将此机器码发送至{0}。","", HardLINum);
                    result = "2";
                }
                // Only a "0" from the license step reaches the database; a "2" is returned with
                // userInfo still null.
                if (result == "0")
                {
                    userInfo = Pub.IDal.GetUserInfo(userNumber);
                    if (userInfo != null)
                    {
                        // A stopped account is refused before the password is examined.
                        if (userInfo.Yxbz == false)
                        {
                            result = "用户已停用";
                        }
                        else if (userInfo.Password.Trim()==Password.Trim())
                        {
                            // CreateLic returns the existing token when this user is already in
                            // Lic's list, so repeated logins share one token.
                            lic = Lic.CreateLic(userNumber.ToString(), userInfo.Employer, "");
                            result = "0";
                        }
                        else
                        {
                            result = "密码错误!";
                        }
                    }
                    else
                    {
                        result = "此用户不存在!";
                    }
                }
            }
            catch (System.Exception ex)
            {
                result = "2" + ex.Message;
                ErrorLog.Add(ex);
            }

            return result;
        }
        /// <summary>
        /// Same flow as the other Login, except that the license is checked for the given hospital
        /// and the user is looked up by hospital and user number; there is no early return for an
        /// empty user number.
        /// </summary>
        internal static string Login(string hospitalNumber, string userNumber, string Password, out string checkRes, out string lic, out BaseUserInfo userInfo)
        {
            string result = "1";
            userInfo = null;
            lic = "";
            checkRes = "";
            try
            {

                // Here CheckHospitalLic runs in every case, and a match of Pub.MCODE in
                // Pub.ZXKJJQM then overwrites its result with "ERROR".
                string HardLINum = Pub.CheckHospitalLic(hospitalNumber);
                if (Pub.ZXKJJQM.Find(q => q == Pub.MCODE) != null)
                {
                    HardLINum = "ERROR";
                }
                if (HardLINum == "WARNING")
                {
                    checkRes = "程序初始化缓存数据错误";
                    result = "2";
                }
                else if (HardLINum == "ERROR")
                {
                    result = "0";
                }
                else if (HardLINum.Length < 3)
                {
                    checkRes = "程序初始化日期错误" + HardLINum.ToString();
                    result = "0";
                }
                else
                {
                    checkRes = string.Format("注册码不正确，请联系{0}！机器码{1},请将此机器码发送至{0}。", "", HardLINum);
                    result = "2";
                }
                if (result == "0")
                {
                    userInfo = Pub.IDal.GetUserInfo(hospitalNumber, userNumber);
                    if (userInfo != null)
                    {
                        if (userInfo.Yxbz == false)
                        {
                            result = "用户已停用";
                        }
                        else if (userInfo.Password.Trim() == Password.Trim())
                        {
                            lic = Lic.CreateLic(userNumber.ToString(), userInfo.Employer, "");
                            result = "0";
                        }
                        else
                        {
                            result = "密码错误!";
                        }
                    }
                    else
                    {
                        result = "此用户不存在!";
                    }
                }
            }
            catch (System.Exception ex)
            {
                result = "2" + ex.Message;
                ErrorLog.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Returns "0" only when the user exists, the trimmed old password matches and the data
        /// layer reports exactly one changed row; an unknown user or a zero-row update leaves the
        /// default "1".
        /// </summary>
        internal static string ChangePassword(string userNumber, string oldPassword, string newPassword)
        {
            string result = "1";
            try
            {
                BaseUserInfo userInfo = Pub.IDal.GetUserInfo(userNumber);
                if (userInfo != null)
                {
                    if (userInfo.Password.Trim() == oldPassword.Trim())
                    {
                        if (Pub.IDal.ChangePassword(userNumber, newPassword) == 1)
                        {
                            result = "0";
                        }
                    }
                    else
                    {
                        result = "原密码输入错误!";
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }

            return result;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(string Number)
        {
            return Pub.IDal.ExistsUserInfo(Number);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static string Add(RenveRa.Model.BaseUserInfo model)
        {
            string result = "1";
            try
            {
                // Success requires exactly one inserted row; any other count gives "1".
                if (Pub.IDal.AddUserInfo(model) == 1)
                {
                    result = "0";
                }
                else
                {
                    result = "1";
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }

            return result;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static string Mod(RenveRa.Model.BaseUserInfo model)
        {
            string result = "1";
            try
            {
                // A zero-row update, for example for an unknown Number, returns "1".
                if (Pub.IDal.ModUserInfo(model) == 1)
                {
                    result = "0";
                }
                else
                {
                    result = "1";
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }

            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static string Del(string yydm, string Number)
        {
            string result = "1";
            try
            {
                // Deletion is keyed on both yydm and Number and succeeds only when exactly one row
                // is removed.
                if (Pub.IDal.DelUserInfo(yydm, Number) == 1)
                {
                    result = "0";
                }
                else
                {
                    result = "1";
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static string GetModel(string Number, out RenveRa.Model.BaseUserInfo mod)
        {
            string result = "1";
            mod = null;
            try
            {
                // A missing user gives a null mod while result still becomes "0"; only an
                // exception changes the code.
                mod = Pub.IDal.GetUserInfo(Number);
                result = "0";
            }
            catch (System.Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static DataSet GetList(string strWhere)
        {
            string strWhere2 = "";
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Filters on an exact Number with single quotes doubled, e.g. O'Brien becomes
                // 'O''Brien'.
                strWhere2 = "Number = '" + strWhere.Replace("'", "''") + "'";
            }

            return Pub.IDal.GetUserInfoList(strWhere2);
        }

        internal static string GetModelList(string strWhere, out List<RenveRa.Model.BaseUserInfo> modList)
        {
            string result = "";
            string strWhere2 = "";
            if (!string.IsNullOrEmpty(strWhere))
            {
                // One escaped term is matched exactly against Number and as a substring against
                // Name, Pym, DepartMent, Post, phone and Address, so searching 13 finds any user
                // whose phone contains 13.
                string safeWhere = strWhere.Replace("'", "''");
                strWhere2 = " Number = '" + safeWhere + "'";
                strWhere2 += " OR Name like '%" + safeWhere + "%'";
                strWhere2 += " OR Pym like '%" + safeWhere + "%'";
                strWhere2 += " OR DepartMent like '%" + safeWhere + "%'";
                strWhere2 += " OR Post like '%" + safeWhere + "%'";
                strWhere2 += " OR phone like '%" + safeWhere + "%'";
                strWhere2 += " OR Address like '%" + safeWhere + "%'";
            }
            modList = null;
            try
            {
                DataSet ds = Pub.IDal.GetUserInfoList(strWhere2);
                // If the DataSet has no table, the catch returns "2" and modList stays null.
                modList = DataTableToList(ds.Tables[0]);
                result = "0";
            }
            catch (System.Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Reads each column by name, so a missing column throws; an empty table gives an empty
        /// list.
        /// </summary>
        internal static List<RenveRa.Model.BaseUserInfo> DataTableToList(DataTable dt)
        {
            List<RenveRa.Model.BaseUserInfo> modelList = new List<RenveRa.Model.BaseUserInfo>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                RenveRa.Model.BaseUserInfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new RenveRa.Model.BaseUserInfo();
                    model.Number = dt.Rows[n]["Number"].ToString();
                    // The stored Password is passed through WelvaraStr.Decryption before it is
                    // placed on the model, so list results carry the decrypted form.
                    model.Password = DraraTec.WelvaraStr.Decryption(dt.Rows[n]["Password"].ToString());
                    model.Name = dt.Rows[n]["Name"].ToString();
                    model.Department = dt.Rows[n]["Department"].ToString();
                    model.Post = dt.Rows[n]["Post"].ToString();
                    model.Sex = dt.Rows[n]["Sex"].ToString();
                    model.Pym = dt.Rows[n]["Pym"].ToString();
                    model.Age = dt.Rows[n]["Age"].ToString();
                    model.Phone = dt.Rows[n]["Phone"].ToString();
                    model.Email = dt.Rows[n]["Email"].ToString();
                    // Birthday and CreateDate go through CDateTimeNull with null as the second
                    // argument, and Yxbz goes through CBool.
                    model.Birthday = WelvaraConvert.CDateTimeNull(dt.Rows[n]["Birthday"], null);
                    model.Employer = dt.Rows[n]["Employer"].ToString();
                    model.Address = dt.Rows[n]["Address"].ToString();
                    model.AdministrativeDivisions = dt.Rows[n]["AdministrativeDivisions"].ToString();
                    model.Yhlx = dt.Rows[n]["Yhlx"].ToString();
                    model.CreateDate = WelvaraConvert.CDateTimeNull(dt.Rows[n]["CreateDate"], null);
                    model.Yxbz = WelvaraConvert.CBool(dt.Rows[n]["Yxbz"]);
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static DataSet GetAllList()
        {
            // The empty argument sends no filter, so all users are returned.
            return GetList("");
        }

        internal static string GetModelList(out List<RenveRa.Model.BaseUserInfo> userList)
        {

            // The empty search term means no WHERE fragment, so every user is listed.
            return GetModelList("", out userList);
        }

        internal static string GetUserListByAuthorityCode(string aCode, out List<RenveRa.Model.BaseUserInfo> userInfoList)
        {

            string result = "";
            userInfoList = null;
            try
            {
                // Users come from a data-layer query by authority code and are mapped like the
                // other user lists; on error the list stays null.
                DataSet ds = Pub.IDal.GetUserListByAuthorityCode(aCode);
                userInfoList = DataTableToList(ds.Tables[0]);
                result = "0";
            }
            catch (System.Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }
            return result;
        }


        internal static string GetModelListByYydm(string yydm, out List<RenveRa.Model.BaseUserInfo> userList)
        {

            string result = "";
            string strWhere2 = "";
            if (!string.IsNullOrEmpty(yydm))
            {
                // Restricts users to the given Employer value; a null or empty yydm sends no
                // filter and returns all users.
                strWhere2 = " Employer = '" + yydm.Replace("'", "''") + "'";

            }
            userList = null;
            try
            {
                DataSet ds = Pub.IDal.GetUserInfoList(strWhere2);
                userList = DataTableToList(ds.Tables[0]);
                result = "0";
            }
            catch (System.Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }

            return result;
        }
        #endregion  BASE_METHOD
    }
}
