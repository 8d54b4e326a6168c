/*
 * Moves rows of the VACJCKjywmx store in VacPub.VACDAL to and from VacKjywRecord transfer objects.
 * Reads go from the DAL through DataTableToDTOList or ModelToDTO, and every DTO built that way has
 * MDSTATE set to NONE. Writes go the other way: Save or SaveData walks a list and sends each entry
 * by its MDSTATE to Add, Del or Mod. Those convert with DTOToModel and throw unless exactly one
 * row changed. Save and GetAllModelList check the license first and return "0" on success, or
 * otherwise the license result or an error message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Transactions;
using VACServiceInterface;
using VACServiceInterface.Model;
using VACServiceInterfaceDTO;

namespace VACServiceInterfaceService.BLL
{
    /// <summary>
    /// VACJCKjywmx BLL中心
    /// </summary>
    static class VACJCKjywmxService
    {
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(int iD)
        {
            return VacPub.VACDAL.ExistsVACJCKjywmx(iD);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static void Add(VacKjywRecord model)
        {
            // Only column values are copied into the model; the DTO's MDSTATE is not.
            VACJCKjywmx mx = DTOToModel(model);
            int rows = VacPub.VACDAL.AddVACJCKjywmx(mx);
            // Any count other than one, e.g. 0 when nothing was inserted, becomes an exception, so
            // Save's loop stops before its transaction is completed.
            if (rows != 1)
            {
                throw new DraraTec.WelvaraException("添加VACJCKjywmx数据库受影响行数不正确！行数：" + rows);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static void Mod(VacKjywRecord model)
        {
            VACJCKjywmx mx = DTOToModel(model);
            int rows = VacPub.VACDAL.ModVACJCKjywmx(mx);
            // A count of 0, e.g. when no row has the record's ID, throws here; Save relies on this
            // to abandon the whole batch.
            if (rows != 1)
            {
                throw new DraraTec.WelvaraException("更新VACJCKjywmx数据库受影响行数不正确！行数：" + rows);
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static void Del(int iD)
        {
            // Only the key is used; a missing ID gives 0 rows and an exception rather than a
            // silent no-op.
            int rows = VacPub.VACDAL.DelVACJCKjywmx(iD);
            if (rows != 1)
            {
                throw new DraraTec.WelvaraException("删除VACJCKjywmx数据库受影响行数不正确！行数：" + rows);
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static VacKjywRecord GetModel(int iD)
        {
            // Starts from a new record, so a missing ID returns an unfilled object instead of
            // null; a null check cannot detect absence.
            VacKjywRecord dtomodel = new VacKjywRecord();
            VACJCKjywmx model = VacPub.VACDAL.GetVACJCKjywmx(iD);
            if (model != null)
            {
                dtomodel = ModelToDTO(model);
            }
            return dtomodel;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static List<VacKjywRecord> GetModelList(string condition)
        {
            List<VacKjywRecord> modelDTOList = new List<VacKjywRecord>();
            // Only the first table of the DataSet is read; the condition goes to the DAL
            // unchanged, and GetAllModelList passes an empty one.
            DataSet ds = VacPub.VACDAL.GetVACJCKjywmxList(condition);
            modelDTOList = DataTableToDTOList(ds.Tables[0]);
            return modelDTOList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static List<VacKjywRecord> DataTableToDTOList(DataTable _dt)
        {
            List<VacKjywRecord> modelDTOList = new List<VacKjywRecord>();
            // An empty table yields an empty list, not null; a null table throws on Rows.
            int rowsCount = _dt.Rows.Count;
            if (rowsCount > 0)
            {
                VacKjywRecord modelDTO;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Every column named below must exist or the DataRow indexer throws; ID falls
                    // back to 0 when CInt cannot convert it, and VACDate may come back null.
                    modelDTO = new VacKjywRecord();
                    //ID,HospitalID,VACDate,Code,KjywName,IsNew,Q4IsSy,Q3IsSy,Q2IsSy,Q1IsSy,VACIsSy,H1IsSy,H2IsSy,H3IsSy,H4IsSy,H5IsSy,H6IsSy,H7IsSy,H8IsSy,ZbCode

                    modelDTO.ID = DraraTec.WelvaraConvert.CInt(_dt.Rows[n]["ID"], 0);
                    // Text columns go through ToString, so a database null does not come back as a
                    // null reference.
                    modelDTO.HospitalID = _dt.Rows[n]["HospitalID"].ToString();
                    modelDTO.VACDate = DraraTec.WelvaraConvert.CDateTimeNull(_dt.Rows[n]["VACDate"]);
                    modelDTO.Code = _dt.Rows[n]["Code"].ToString();
                    // The KjywName column feeds ItemName; DTOToModel and ModelToDTO use the same
                    // pairing, so a rename must be made in all three places.
                    modelDTO.ItemName = _dt.Rows[n]["KjywName"].ToString();
                    modelDTO.IsNew = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["IsNew"]);
                    // Each flag column maps to the property of the same prefix: Q4IsSy to Q4InUse
                    // through Q1, then VACIsSy to VacInUse, then H1 through H8.
                    modelDTO.Q4InUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["Q4IsSy"]);
                    modelDTO.Q3InUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["Q3IsSy"]);
                    modelDTO.Q2InUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["Q2IsSy"]);
                    modelDTO.Q1InUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["Q1IsSy"]);
                    modelDTO.VacInUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["VACIsSy"]);
                    modelDTO.H1InUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H1IsSy"]);
                    modelDTO.H2InUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H2IsSy"]);
                    modelDTO.H3InUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H3IsSy"]);
                    modelDTO.H4InUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H4IsSy"]);
                    modelDTO.H5InUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H5IsSy"]);
                    modelDTO.H6InUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H6IsSy"]);
                    modelDTO.H7InUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H7IsSy"]);
                    modelDTO.H8InUse = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H8IsSy"]);
                    modelDTO.ZbCode = _dt.Rows[n]["ZbCode"].ToString();

                    // NONE marks the record as unchanged, so if it is passed back to Save without
                    // a new state it is skipped.
                    modelDTO.MDSTATE = DraraTec.Enums.ModelState.NONE;
                    modelDTOList.Add(modelDTO);
                }
            }
            return modelDTOList;
        }

        /// <summary>
        /// DTO转化为Model
        /// </summary>
        private static VACJCKjywmx DTOToModel(VacKjywRecord model)
        {
            VACJCKjywmx modelNew = new VACJCKjywmx();
            //ID,HospitalID,VACDate,Code,KjywName,IsNew,Q4IsSy,Q3IsSy,Q2IsSy,Q1IsSy,VACIsSy,H1IsSy,H2IsSy,H3IsSy,H4IsSy,H5IsSy,H6IsSy,H7IsSy,H8IsSy,ZbCode

            modelNew.ID = model.ID;
            modelNew.HospitalID = model.HospitalID;
            modelNew.VACDate = model.VACDate;
            modelNew.Code = model.Code;
            modelNew.KjywName = model.ItemName;
            modelNew.IsNew = model.IsNew;
            // Q4InUse through Q1InUse go to DayMinus4Flag through DayMinus1Flag, VacInUse to
            // VaccinationFlag, and H1InUse through H8InUse to DayPlus1Flag through DayPlus8Flag;
            // ModelToDTO must reverse exactly this pairing or round-tripped records swap flags.
            modelNew.DayMinus4Flag = model.Q4InUse;
            modelNew.DayMinus3Flag = model.Q3InUse;
            modelNew.DayMinus2Flag = model.Q2InUse;
            modelNew.DayMinus1Flag = model.Q1InUse;
            modelNew.VaccinationFlag = model.VacInUse;
            modelNew.DayPlus1Flag = model.H1InUse;
            modelNew.DayPlus2Flag = model.H2InUse;
            modelNew.DayPlus3Flag = model.H3InUse;
            modelNew.DayPlus4Flag = model.H4InUse;
            modelNew.DayPlus5Flag = model.H5InUse;
            modelNew.DayPlus6Flag = model.H6InUse;
            modelNew.DayPlus7Flag = model.H7InUse;
            modelNew.DayPlus8Flag = model.H8InUse;
            modelNew.ZbCode = model.ZbCode;
            return modelNew;
        }

        /// <summary>
        /// Model转化为DTO，传递用
        /// </summary>
        private static VacKjywRecord ModelToDTO(VACJCKjywmx model)
        {
            VacKjywRecord modelDTO = new VacKjywRecord();
            //ID,HospitalID,VACDate,Code,KjywName,IsNew,Q4IsSy,Q3IsSy,Q2IsSy,Q1IsSy,VACIsSy,H1IsSy,H2IsSy,H3IsSy,H4IsSy,H5IsSy,H6IsSy,H7IsSy,H8IsSy,ZbCode

            modelDTO.ID = model.ID;
            modelDTO.HospitalID = model.HospitalID;
            modelDTO.VACDate = model.VACDate;
            modelDTO.Code = model.Code;
            modelDTO.ItemName = model.KjywName;
            modelDTO.IsNew = model.IsNew;
            modelDTO.Q4InUse = model.DayMinus4Flag;
            modelDTO.Q3InUse = model.DayMinus3Flag;
            modelDTO.Q2InUse = model.DayMinus2Flag;
            modelDTO.Q1InUse = model.DayMinus1Flag;
            modelDTO.VacInUse = model.VaccinationFlag;
            modelDTO.H1InUse = model.DayPlus1Flag;
            modelDTO.H2InUse = model.DayPlus2Flag;
            modelDTO.H3InUse = model.DayPlus3Flag;
            modelDTO.H4InUse = model.DayPlus4Flag;
            modelDTO.H5InUse = model.DayPlus5Flag;
            modelDTO.H6InUse = model.DayPlus6Flag;
            modelDTO.H7InUse = model.DayPlus7Flag;
            modelDTO.H8InUse = model.DayPlus8Flag;
            modelDTO.ZbCode = model.ZbCode;
            // Reset to NONE so a record loaded through GetModel counts as unchanged.
            modelDTO.MDSTATE = DraraTec.Enums.ModelState.NONE;

            return modelDTO;
        }

        /// <summary>
        /// 保存集合
        /// </summary>
        internal static string Save(string lic, List<VacKjywRecord> modelList)
        {
            // The timing covers the license check and the whole batch; milliseconds are logged
            // only when VacPub.IsLogETime is set.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            string result = "1";
            // The initial "1" is always replaced here; any result other than "0" is returned as it
            // is, and nothing is written.
            result = DraraTec.Lic.CheckLic(lic, "SaveVACJCKjywmx");
            if (result == "0")
            {
                // A null list returns a message; an empty list opens a scope, loops zero times and
                // returns "0".
                if (modelList != null)
                {
                    // All entries share one scope: if any Add, Del or Mod throws, Complete is
                    // never reached and disposing the scope rolls back work enlisted in it.
                    using (TransactionScope scope = new TransactionScope())
                    {
                        try
                        {
                            for (int i = 0; i < modelList.Count; i++)
                            {
                                // Entries in NONE or any state other than ADD, DEL or MOD are
                                // skipped; the rest are applied in list order.
                                switch (modelList[i].MDSTATE)
                                {
                                    case DraraTec.Enums.ModelState.ADD:
                                        Add(modelList[i]);
                                        break;
                                    case DraraTec.Enums.ModelState.DEL:
                                        // A deletion uses only ID; the entry's other fields are
                                        // ignored.
                                        Del(modelList[i].ID);
                                        break;
                                    case DraraTec.Enums.ModelState.MOD:
                                        Mod(modelList[i]);
                                        break;
                                }
                            }
                            result = "0";
                            // Reached only after every entry succeeded; if Complete itself throws,
                            // the catch replaces the "0" with the message.
                            scope.Complete();
                        }
                        catch (Exception ex)
                        {
                            DraraTec.ErrorLog.Add(ex);
                            // The exception becomes the return value, e.g. a failed update returns
                            // the affected-rows message with the count appended.
                            result = ex.Message;
                        }
                    }
                }
                else
                {
                    result = "无需要保存的数据!";
                }
            }

            stopwatch.Stop();
            if (VacPub.IsLogETime) DraraTec.ErrorLog.Add(stopwatch.ElapsedMilliseconds.ToString());
            return result;
        }

        #endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 获取所有数据
        /// </summary>
        internal static string GetAllModelList(string lic, out List<VacKjywRecord> modelList)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            // Set before the license check so the out list is never null, even when the check
            // fails or the query throws.
            modelList = new List<VacKjywRecord>();
            string result = "1";
            result = DraraTec.Lic.CheckLic(lic, "GetAllVACJCKjywmxList");
            if (result == "0")
            {
                try
                {
                    modelList = GetModelList("");
                    result = "0";
                }
                catch (Exception ex)
                {
                    DraraTec.ErrorLog.Add(ex);
                    result = ex.Message;
                }
            }
            stopwatch.Stop();
            if (VacPub.IsLogETime) DraraTec.ErrorLog.Add(stopwatch.ElapsedMilliseconds.ToString());
            return result;
        }
        /// <summary>
        /// 前置机按HospitalID,Code上传数据用
        /// </summary>
        internal static List<VacKjywRecord> GetVACJCKjywmxByCode(string HospitalID, string Code)
        {
            List<VacKjywRecord> modelList = new List<VacKjywRecord>();
            // Here the DAL returns a DataTable filtered by HospitalID and Code; there is no
            // license check or catch, so DAL exceptions reach the caller.
            DataTable dtTemp = VacPub.VACDAL.GetVACJCKjywmxByCode(HospitalID, Code);
            modelList = DataTableToDTOList(dtTemp);
            return modelList;
        }

        /// <summary>
        /// Same dispatch as Save but with no license check, timing or TransactionScope of its own;
        /// whether earlier changes are undone after a later entry throws depends on any transaction
        /// the caller already holds.
        /// </summary>
        internal static string SaveData(List<VacKjywRecord> modelList)
        {
            string result = "1";
            if (modelList != null)
            {
                try
                {
                    for (int i = 0; i < modelList.Count; i++)
                    {
                        switch (modelList[i].MDSTATE)
                        {
                            case DraraTec.Enums.ModelState.ADD:
                                Add(modelList[i]);
                                break;
                            case DraraTec.Enums.ModelState.DEL:
                                Del(modelList[i].ID);
                                break;
                            case DraraTec.Enums.ModelState.MOD:
                                Mod(modelList[i]);
                                break;
                        }
                    }
                    // Reached only when every entry succeeded.
                    result = "0";
                }
                catch (Exception ex)
                {
                    DraraTec.ErrorLog.Add(ex);
                    // Failures are logged and returned as message text instead of being rethrown.
                    result = ex.Message;
                }
            }
            else
            {
                result = "无需要保存的数据!";
            }
            return result;
        }
        #endregion  ExtensionMethod
    }
}
