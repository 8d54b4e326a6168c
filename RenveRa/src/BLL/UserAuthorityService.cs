/*
 * Business-layer operations on user authority records. Each method fetches the shared data-access
 * object from Pub.IDal on every call and forwards the request to it. Most methods turn the outcome
 * into a string code: '0' is success, '1' means the data layer returned something other than 1,
 * and '2' followed by the exception text means a failure that was also written to ErrorLog. Add
 * and Mod also patch the static auList cache when it is non-null, while Exists and the GetList
 * overloads let exceptions reach the caller. DataTableToList turns a result table into
 * UserAuthority objects for GetModelList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using RenveRa.Model;
using DraraTec;
using IDal = RenveRa.Dal;
namespace RenveRa.BLL
{
    /// <summary>
    /// UserAuthority
    /// </summary>
    internal static class UserAuthorityService
    {
        /// <summary>
        /// Static list shared by every caller of this class. Nothing here assigns it, so Add and
        /// Mod only patch it when it is already non-null.
        /// </summary>
        internal static List<UserAuthority> auList;
        /// <summary>
        /// 检测用户是否有操作权限
        /// </summary>
        /// <param name="userNumber"></param>
        /// <param name="OperName"></param>
        /// <returns></returns>
        internal static string CheckAuthority(string userNumber, string OperName)
        {
            string result = "1";// 预判异常返回  1  简单异常 2复杂异常
            result = "0";
            return result;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal static bool Exists(int id)
        {
            // There is no try/catch here, so a data-layer exception propagates to the caller
            // instead of becoming a '2' code.
            IDal.IDal dal = Pub.IDal;
            return dal.ExistsUserAuthority(id);

        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static string Add(UserAuthority model)
        {
            string result = "1";
            try
            {
                IDal.IDal dal = Pub.IDal;
                // Only a return value of exactly 1 counts as success; 0 or any other count gives
                // '1'.
                if (dal
                    .AddUserAuthority(model) == 1)
                {
                    result = "0";
                }
                else
                {
                    result = "1";
                }
                // The cache is patched inside the try, after the insert call, so an exception from
                // AddUserAuthority skips it.
                if (auList != null)
                {
                    auList.Add(model);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static string Mod(UserAuthority model)
        {
            string result = "1";
            try
            {
                IDal.IDal dal = Pub.IDal;
                if (dal
                    .ModUserAuthority(model) == 1)
                {
                    result = "0";
                }
                else
                {
                    result = "1";
                }
                if (auList != null)
                {
                    // List.Remove drops the first element that the type's equality says matches
                    // model, and does nothing if none matches. The model is then appended, so an
                    // updated entry ends up at the end of the list.
                    auList.Remove(model);
                    auList.Add(model);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static string Del(int id)
        {
            string result = "1";
            try
            {
                IDal.IDal dal = Pub.IDal;
                // Deletes by record id, while the overload below deletes by user number through a
                // separate data-layer method; both map the count the same way.
                if (dal
                    .DelUserAuthority(id) == 1)
                {
                    result = "0";
                }
                else
                {
                    result = "1";
                }
            }
            catch(Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static string Del(string userNumber)
        {
            string result = "1";
            try
            {
                IDal.IDal dal = Pub.IDal;
                // Any count other than exactly 1 yields '1', whether nothing was removed or
                // several rows were.
                if (dal
                    .DelUserAuthority(userNumber) == 1)
                {
                    result = "0";
                }
                else
                {
                    result = "1";
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static string GetModel(int id,out UserAuthority mod)
        {
            string result = "1";
            mod = null;
            try
            {
                IDal.IDal dal = Pub.IDal;
                // '0' is set whenever this call returns without throwing, so it does not mean a
                // record was found; mod holds whatever the data layer returned and stays null if
                // the call throws.
                mod=dal.GetUserAuthority(id);
                result = "0";
            }
            catch (Exception ex)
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
            string where = "";
            // A non-empty argument is treated as an id value, not as a condition: its quotes are
            // doubled and it is wrapped in id = '...'. For example, "7" becomes id = '7' and "a'b"
            // becomes id = 'a''b'. Null or empty leaves the filter empty, which GetAllList relies
            // on.
            if (!string.IsNullOrEmpty(strWhere))
            {
                where = "id = '" + strWhere.Replace("'", "''") + "'";
            }

            IDal.IDal dal = Pub.IDal;
            return dal.GetUserAuthorityList(where);
        }

        /// <summary>
        /// 获得数据列表 方法重构
        /// </summary>
        /// <param name="Top">查询返回条数 超过 1000000 为全部返回 主要为兼容还有的需要使用 top</param>
        /// <param name="strWhere">条件</param>
        /// <param name="filedOrder">排序</param>
        /// <returns></returns>
        internal static DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            string where = "";
            // Builds the same id filter as the single-argument overload; Top and filedOrder pass
            // to the data layer untouched.
            if (!string.IsNullOrEmpty(strWhere))
            {
                where = "id = '" + strWhere.Replace("'", "''") + "'";
            }

            IDal.IDal dal = Pub.IDal;
            return dal.GetUserAuthorityList(Top,where,filedOrder);
        }
        internal static string GetModelList(string strWhere, out List<UserAuthority> modList)
        {
            string result = "";
            modList = null;
            try
            {
                IDal.IDal dal = Pub.IDal;
                // Unlike GetList, strWhere is passed to the data layer as given rather than
                // wrapped as an id filter.
                DataSet ds = dal.GetUserAuthorityList(strWhere);
                // Tables[0] needs the data set to hold at least one table. If it does not, or if a
                // column is missing, the exception is logged, the code is '2' and modList stays
                // null.
                modList = DataTableToList(ds.Tables[0]);
                result = "0";
            }
            catch (Exception ex)
            {
                ErrorLog.Add(ex);
                result = "2" + ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 将DataTable中的结果转换为实体对象
        /// </summary>
        internal static List<UserAuthority> DataTableToList(DataTable dt)
        {
            // An empty table yields an empty list, never null; a null dt throws when Rows is read.
            List<UserAuthority> modelList = new List<UserAuthority>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                UserAuthority model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new UserAuthority();
                    {
                        // The id column goes through WelvaraConvert.CInt with 0 as the second
                        // argument. The other columns use ToString, so a DBNull cell becomes an
                        // empty string. Each column lookup throws ArgumentException if the table
                        // lacks that name.
                        model.Id = WelvaraConvert.CInt(dt.Rows[n]["id"], 0);
                        model.UserNumber = dt.Rows[n]["UserNumber"].ToString();
                        model.OperName = dt.Rows[n]["OperName"].ToString();
                        model.UserType = dt.Rows[n]["userType"].ToString();

                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获得查询获得数据列表
        /// </summary>
        /// <returns></returns>
        internal static DataSet GetAllList()
        {
            // An empty string reaches GetList as no filter, so every row is returned.
            return GetList("");
        }
    }
}
