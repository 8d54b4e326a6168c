/*
 * Wraps Pub.IDal's authority-record calls in static methods that turn every outcome into a string
 * status code. The code is "0" when the data call succeeded or touched exactly one row, "1"
 * otherwise, and "2" followed by the exception message after the exception has been passed to
 * ErrorLog.Add. List methods build a WHERE fragment from the caller's text with single quotes
 * doubled, pass it to the data layer, and map the first table of the returned DataSet through
 * DataTableToList. GetAuthorityListByModelName and GetAuthorityListByQACode reuse GetModelList and
 * GetAuthorityListByUserCode instead of querying themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RenveRa.Model;
using DraraTec;

namespace RenveRa.BLL
{
    /// <summary>
    /// operationName
    /// </summary>
    internal static class AuthorityService
    {
        #region  Method

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(int id)
        {
            return Pub.IDal.ExistsAuthority(id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static string Add(RenveRa.Model.Authority model)
        {
            string result = "1";
            try
            {
                // Only a return of exactly 1 from AddAuthority yields "0", so zero affected rows
                // or more than one both report "1".
                if (Pub.IDal.AddAuthority(model) == 1)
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
                // The "2" prefix lets callers tell an exception apart from a plain "1" failure;
                // the exception message follows directly after the digit.
                result = "2" + ex.Message;
            }

            return result;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static string Mod(RenveRa.Model.Authority model)
        {
            string result = "1";
            try
            {
                // As in Add, success means exactly one updated row; updating a missing record
                // returns "1", not an exception.
                if (Pub.IDal.ModAuthority(model) == 1)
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
        internal static string Del(int id)
        {
            string result = "1";
            try
            {
                // A delete that finds no row returns "1" rather than an error.
                if (Pub.IDal.DelAuthority(id) == 1)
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
        internal static string GetModel(int id, out RenveRa.Model.Authority mod)
        {
            string result = "1";
            mod = null;
            try
            {
                // A null from GetAuthority is not treated as an error: result still becomes "0",
                // so callers must check mod for null themselves.
                mod = Pub.IDal.GetAuthority(id);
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
                // Doubling single quotes keeps the value inside its SQL literal, e.g. 5 gives id =
                // '5'; a null or empty strWhere sends an empty filter.
                strWhere2 = "id = '" + strWhere.Replace("'", "''") + "'";
            }
            return Pub.IDal.GetAuthorityList(strWhere2);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static string GetAuthorityListByModelName(string ModelName, out List<RenveRa.Model.Authority> authortyList)
        {
            // Loads every authority through an empty filter, then filters in memory by exact,
            // case-sensitive equality on ModelName; a null or empty ModelName returns the full
            // list, and on failure the list stays null and GetModelList's code is passed through.
            string result = GetModelList("", out authortyList);
            if (authortyList != null && !string.IsNullOrEmpty(ModelName))
            {
                authortyList = authortyList.FindAll(a => a.ModelName == ModelName);
            }
            return result;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static string GetAuthorityListByUserCode(string userCode, out List<RenveRa.Model.Authority> authortyList)
        {
            string result = "";
            authortyList = null;
            try
            {
                DataSet ds = Pub.IDal.GetAuthorityListByUserNumber(userCode);
                // If the DataSet has no table, Tables[0] throws and the catch returns "2" with the
                // list still null.
                authortyList = DataTableToList(ds.Tables[0]);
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
        internal static string GetModelList(string strWhere, out List<RenveRa.Model.Authority> modList)
        {
            string result = "";
            string strWhere2 = "";
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The same escaped term is matched exactly against ModelName and OperName and as a
                // substring against OperDescribe and Pym, so searching add also finds an
                // OperDescribe of "add user".
                string safeWhere = strWhere.Replace("'", "''");
                strWhere2 = " ModelName = '" + safeWhere + "'";
                strWhere2 += " OR OperName = '" + safeWhere + "'";
                strWhere2 += " OR OperDescribe like '%" + safeWhere + "%'";
                strWhere2 += " OR Pym like '%" + safeWhere + "%'";
            }
            modList = null;
            try
            {
                DataSet ds = Pub.IDal.GetAuthorityList(strWhere2);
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
        /// Maps each row into a new Authority by column name, so the table must contain id,
        /// ModelName, OperName, OperDescribe and Pym or an exception is thrown; id goes through
        /// WelvaraConvert.CInt with 0 as its second argument, and an empty table gives an empty
        /// list, never null.
        /// </summary>
        internal static List<RenveRa.Model.Authority> DataTableToList(DataTable dt)
        {
            List<RenveRa.Model.Authority> modelList = new List<RenveRa.Model.Authority>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                RenveRa.Model.Authority model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new RenveRa.Model.Authority();
                    model.Id = WelvaraConvert.CInt(dt.Rows[n]["id"], 0);
                    model.ModelName = dt.Rows[n]["ModelName"].ToString();
                    model.OperName = dt.Rows[n]["OperName"].ToString();
                    model.OperDescribe = dt.Rows[n]["OperDescribe"].ToString();
                    model.Pym = dt.Rows[n]["Pym"].ToString();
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
            // The empty argument makes GetList send no filter, so every row is returned.
            return GetList("");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static string GetAuthorityListByQACode(string QaCode, out List<RenveRa.Model.Authority> authortyList)
        {
            // Delegates unchanged to GetAuthorityListByUserCode, so QaCode is passed where a user
            // code is expected.
            return GetAuthorityListByUserCode(QaCode, out authortyList);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static RenveRa.Model.Authority GetAuthorityListByoperName(string OperName)
        {

            // Unlike the other getters there is no try/catch here, so data-layer exceptions reach
            // the caller, and a single Authority is returned rather than a list.
            Model.Authority authortyList = Pub.IDal.GetAuthority(OperName);

            return authortyList;

        }
        #endregion  Method
    }
}
