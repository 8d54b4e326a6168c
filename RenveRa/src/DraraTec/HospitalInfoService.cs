/*
 * Wraps Pub.IDal's hospital-record calls in static methods that return string status codes, and
 * maps DataSet rows to HospitalInfo objects. Add, Mod, GetModel and GetAllModelList return "0" on
 * success and only the bare exception message after logging it. Del is the one method here that
 * prefixes "2" before the message, as the other services do. GetAllModelList requests the full
 * list with an empty filter and converts its first table through DataTableToList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using RenveRa.Model;
using RenveRa;

namespace DraraTec
{
    /// <summary>
    /// vHospitalInfo
    /// </summary>
    internal static class HospitalInfoService
    {
        #region  Method
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(string code)
        {
            return Pub.IDal.ExistsHospitalInfo(code);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static string Add(RenveRa.Model.HospitalInfo model)
        {
            string result = "1";
            try
            {
                // Exactly one inserted row gives "0"; any other count gives "1".
                if (Pub.IDal.AddHospitalInfo(model) == 1)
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
                // Only the exception message is returned here, with no "2" prefix.
                result = ex.Message;
            }

            return result;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static string Mod(RenveRa.Model.HospitalInfo model)
        {
            string result = "1";
            try
            {
                if (Pub.IDal.ModHospitalInfo(model) == 1)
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
                result = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static string Del(string code)
        {
            string result = "1";
            try
            {
                // Del alone in this class prefixes "2" before the exception message.
                if (Pub.IDal.DelHospitalInfo(code) == 1)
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
        internal static string GetModel(string code, out RenveRa.Model.HospitalInfo model)
        {
            string result = "1";
            model = null;
            try
            {
                // A missing hospital yields a null model while result still becomes "0".
                model = Pub.IDal.GetHospitalInfo(code);
                result = "0";
            }
            catch (System.Exception ex)
            {
                ErrorLog.Add(ex);
                result = ex.Message;
            }
            return result;
        }
        internal static string GetAllModelList(out List<RenveRa.Model.HospitalInfo> modList)
        {
            string result = "";

            modList = null;
            try
            {
                // The empty argument requests every hospital; the first table is mapped, and an
                // exception leaves modList null.
                DataSet ds = Pub.IDal.GetHospitalInfoList("");
                modList = DataTableToList(ds.Tables[0]);
                result = "0";
            }
            catch (System.Exception ex)
            {
                ErrorLog.Add(ex);
                result = ex.Message;
            }

            return result;
        }
        /// <summary>
        /// Reads each field by column name, so a missing column throws; an empty table returns an
        /// empty list.
        /// </summary>
        internal static List<RenveRa.Model.HospitalInfo> DataTableToList(DataTable _dt)
        {
            List<RenveRa.Model.HospitalInfo> modelList = new List<RenveRa.Model.HospitalInfo>();
            int rowsCount = _dt.Rows.Count;
            if (rowsCount > 0)
            {
                HospitalInfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new HospitalInfo();
                    // ID goes through CIntNull and the three dates through CDateTimeNull, each
                    // with null as the second argument; all other columns are copied as text.
                    model.ID = WelvaraConvert.CIntNull(_dt.Rows[n]["ID"], null);
                    model.Name = _dt.Rows[n]["Name"].ToString();
                    model.Code = _dt.Rows[n]["Code"].ToString();
                    model.Pym = _dt.Rows[n]["Pym"].ToString();
                    model.Xxklxr = _dt.Rows[n]["Xxklxr"].ToString();
                    model.Xxklxdh = _dt.Rows[n]["Xxklxdh"].ToString();
                    model.Yydz = _dt.Rows[n]["Yydz"].ToString();
                    model.Yydj = _dt.Rows[n]["Yydj"].ToString();
                    model.Zt = _dt.Rows[n]["Zt"].ToString();
                    model.Qyrq = WelvaraConvert.CDateTimeNull(_dt.Rows[n]["Qyrq"], null);
                    model.Fyxq = WelvaraConvert.CDateTimeNull(_dt.Rows[n]["Fyxq"], null);
                    model.Bz = _dt.Rows[n]["Bz"].ToString();
                    model.LIC = _dt.Rows[n]["LIC"].ToString();
                    model.MCode = _dt.Rows[n]["MCode"].ToString();
                    model.EditUser = _dt.Rows[n]["EditUser"].ToString();
                    model.EditTime = WelvaraConvert.CDateTimeNull(_dt.Rows[n]["EditTime"], null);

                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion  Method
    }
}
