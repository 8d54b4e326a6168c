/*
 * Exposes QuickAuthority records from Pub.IDal through static methods with the same string result
 * convention as the other services. The code is "0" on success or exactly one affected row, "1"
 * otherwise, and "2" plus the message after ErrorLog.Add has recorded an exception. Every filter
 * is an exact match on QaCode built by doubling single quotes. DataTableToList turns the first
 * table of a returned DataSet into QuickAuthority objects, and GetMaxName reads a single value
 * from a separate data-layer query.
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
    internal static class QuickAuthorityService
    {
        #region  Method

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(int QaCode)
        {
            return Pub.IDal.ExistsQuickAuthority(QaCode);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static string Add(RenveRa.Model.QuickAuthority model)
        {
            string result = "1";
            try
            {
                // Reports "0" only when AddQuickAuthority returns exactly 1.
                if (Pub.IDal.AddQuickAuthority(model) == 1)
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
        internal static string Mod(RenveRa.Model.QuickAuthority model)
        {
            string result = "1";
            try
            {
                // An update that matches no row returns "1".
                if (Pub.IDal.ModQuickAuthority(model) == 1)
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
        internal static string Del(int QaCode)
        {
            string result = "1";
            try
            {
                // Deleting a code that does not exist returns "1", not an error.
                if (Pub.IDal.DelQuickAuthority(QaCode) == 1)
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
        internal static string GetModel(int QaCode, out RenveRa.Model.QuickAuthority mod)
        {
            string result = "1";
            mod = null;
            try
            {
                // A missing record still returns "0" with mod null.
                mod = Pub.IDal.GetQuickAuthority(QaCode);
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
                // The code is compared as a quoted text literal, e.g. 12 becomes QaCode = '12'; an
                // empty strWhere means no filter.
                strWhere2 = "QaCode = '" + strWhere.Replace("'", "''") + "'";
            }

            return Pub.IDal.GetQuickAuthorityList(strWhere2);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        internal static DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            string strWhere2 = "";
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere2 = "QaCode = '" + strWhere.Replace("'", "''") + "'";
            }
            // Top and filedOrder go to the data layer unchanged; only strWhere is wrapped into the
            // QaCode filter.
            return Pub.IDal.GetQuickAuthorityList(Top, strWhere2, filedOrder);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static string GetModelList(string strWhere, out List<RenveRa.Model.QuickAuthority> modList)
        {
            string result = "";
            string strWhere2 = "";
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Unlike the authority and user searches, this list filters only by exact QaCode.
                strWhere2 = "QaCode = '" + strWhere.Replace("'", "''") + "'";
            }
            modList = null;
            try
            {
                DataSet ds = Pub.IDal.GetQuickAuthorityList(strWhere2);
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
        /// QaCode goes through WelvaraConvert.CInt with 0 as its second argument and the other
        /// columns are copied as text; a missing column throws and an empty table yields an empty
        /// list.
        /// </summary>
        internal static List<RenveRa.Model.QuickAuthority> DataTableToList(DataTable dt)
        {
            List<RenveRa.Model.QuickAuthority> modelList = new List<RenveRa.Model.QuickAuthority>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                RenveRa.Model.QuickAuthority model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new RenveRa.Model.QuickAuthority();
                    model.QaCode = DraraTec.WelvaraConvert.CInt(dt.Rows[n]["QaCode"], 0);
                    model.QaName = dt.Rows[n]["QaName"].ToString();
                    model.QaDescribe = dt.Rows[n]["QaDescribe"].ToString();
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
            return GetList("");
        }

        internal static int GetMaxName()
        {
            // Has no try/catch, so a data-layer exception, or a DataSet without tables, reaches
            // the caller.
            DataSet ds = Pub.IDal.GetMaxName();
            int result = 0;
            // Only the Name column of the first row is read, and 0 is returned when there is no
            // row; a DataRow field holds DBNull.Value rather than null, so an empty field is left
            // to CInt with 0 as its second argument.
            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["Name"] != null)
            {
                result = DraraTec.WelvaraConvert.CInt(ds.Tables[0].Rows[0]["Name"], 0);
            }
            return result;
        }
        #endregion  Method
    }
}
