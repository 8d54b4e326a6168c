/*
 * Converts VACJCMX records between the DAL's VACJCMX model or DataTable rows and VacMeasurement
 * transfer objects, and applies batches of changes. Loading goes through DataTableToDTOList or
 * ModelToDTO, which mark every DTO NONE. Saving walks a list, sends each entry by its MDSTATE to
 * Add, Del or Mod, and treats any affected-row count other than one as an error. Save wraps the
 * batch in a TransactionScope after a license check, while SaveData runs the same loop without
 * either. Entry points return "0" on success and otherwise a license result or message string.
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
    /// 病例明细BLL中心
    /// </summary>
    static class VACJCMXService
    {
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(int iD)
        {
            return VacPub.VACDAL.ExistsVACJCMX(iD);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static void Add(VacMeasurement model)
        {
            // DTOToModel copies column values only; MDSTATE stays behind.
            VACJCMX mx = DTOToModel(model);
            int rows = VacPub.VACDAL.AddVACJCMX(mx);
            // Any count but one, e.g. 0 from a failed insert, throws so Save never completes its
            // scope.
            if (rows != 1)
            {
                throw new DraraTec.WelvaraException("添加VACJCMX数据库受影响行数不正确！行数：" + rows);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static void Mod(VacMeasurement model)
        {
            VACJCMX mx = DTOToModel(model);
            int rows = VacPub.VACDAL.ModVACJCMX(mx);
            // An update matching no ID returns 0 and throws here, abandoning the batch.
            if (rows != 1)
            {
                throw new DraraTec.WelvaraException("更新VACJCMX数据库受影响行数不正确！行数：" + rows);
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static void Del(int iD)
        {
            // Only the key is used; deleting a missing ID throws instead of passing silently.
            int rows = VacPub.VACDAL.DelVACJCMX(iD);
            if (rows != 1)
            {
                throw new DraraTec.WelvaraException("删除VACJCMX数据库受影响行数不正确！行数：" + rows);
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static VacMeasurement GetModel(int iD)
        {
            // A missing ID returns this fresh object, not null.
            VacMeasurement dtomodel = new VacMeasurement();
            VACJCMX model = VacPub.VACDAL.GetVACJCMX(iD);
            if (model != null)
            {
                dtomodel = ModelToDTO(model);
            }
            return dtomodel;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static List<VacMeasurement> GetModelList(string condition)
        {
            List<VacMeasurement> modelDTOList = new List<VacMeasurement>();
            // Reads only the first table of the DataSet; the condition string is passed through
            // unchanged.
            DataSet ds = VacPub.VACDAL.GetVACJCMXList(condition);
            modelDTOList = DataTableToDTOList(ds.Tables[0]);
            return modelDTOList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static List<VacMeasurement> DataTableToDTOList(DataTable _dt)
        {
            List<VacMeasurement> modelDTOList = new List<VacMeasurement>();
            // An empty table gives an empty list; a null table throws on Rows.
            int rowsCount = _dt.Rows.Count;
            if (rowsCount > 0)
            {
                VacMeasurement modelDTO;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Each column named below must exist in the table or the indexer throws; ID
                    // becomes 0 when CInt cannot convert it.
                    modelDTO = new VacMeasurement();
                    //ID,Code,InDate,Sjts,MinPeep,MinFio2,MinTw,MaxTw,MinBxb,MaxBxb,IsKjywfhtj,VAELX,HospitalID 

                    modelDTO.ID = DraraTec.WelvaraConvert.CInt(_dt.Rows[n]["ID"], 0);
                    modelDTO.Code = _dt.Rows[n]["Code"].ToString();
                    modelDTO.InDate = DraraTec.WelvaraConvert.CDateTimeNull(_dt.Rows[n]["InDate"]);
                    // Sjts, MinPeep and MinFio2 are read with CIntNull, so the DTO values are
                    // nullable rather than forced to 0.
                    modelDTO.ActualDays = DraraTec.WelvaraConvert.CIntNull(_dt.Rows[n]["Sjts"]);
                    modelDTO.MinPeep = DraraTec.WelvaraConvert.CIntNull(_dt.Rows[n]["MinPeep"]);
                    modelDTO.MinFio2 = DraraTec.WelvaraConvert.CIntNull(_dt.Rows[n]["MinFio2"]);
                    // MinTw, MaxTw, MinBxb and MaxBxb are read as booleans through CBool, not as
                    // numbers.
                    modelDTO.MinTw = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["MinTw"]);
                    modelDTO.MaxTw = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["MaxTw"]);
                    modelDTO.MinBxbValue = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["MinBxb"]);
                    modelDTO.MaxBxbValue = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["MaxBxb"]);
                    // The IsKjywfhtj column feeds IsKjywReported, which the model side holds as
                    // IsRecheckAdvised.
                    modelDTO.IsKjywReported = DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["IsKjywfhtj"]);
                    modelDTO.VaeType = _dt.Rows[n]["VAELX"].ToString();
                    modelDTO.HospitalID = _dt.Rows[n]["HospitalID"].ToString();

                    // NONE means unchanged, so the record is skipped if it is saved back without a
                    // new state.
                    modelDTO.MDSTATE = DraraTec.Enums.ModelState.NONE;
                    modelDTOList.Add(modelDTO);
                }
            }
            return modelDTOList;
        }

        /// <summary>
        /// DTO转化为Model
        /// </summary>
        private static VACJCMX DTOToModel(VacMeasurement model)
        {
            VACJCMX modelNew = new VACJCMX();
            //ID,Code,InDate,Sjts,MinPeep,MinFio2,MinTw,MaxTw,MinBxb,MaxBxb,IsKjywfhtj,VAELX,HospitalID 

            modelNew.ID = model.ID;
            modelNew.Code = model.Code;
            modelNew.InDate = model.InDate;
            // ActualDays goes to CollectionDays; ModelToDTO reverses this, so both must change
            // together.
            modelNew.CollectionDays = model.ActualDays;
            modelNew.MinPeep = model.MinPeep;
            modelNew.MinFio2 = model.MinFio2;
            modelNew.MinTw = model.MinTw;
            modelNew.MaxTw = model.MaxTw;
            // MinBxbValue and MaxBxbValue go to MinBloodOxygenFlag and MaxBloodOxygenFlag; the
            // reverse mapping must keep the same pairs.
            modelNew.MinBloodOxygenFlag = model.MinBxbValue;
            modelNew.MaxBloodOxygenFlag = model.MaxBxbValue;
            // IsKjywReported goes to IsRecheckAdvised.
            modelNew.IsRecheckAdvised = model.IsKjywReported;
            modelNew.VaeType = model.VaeType;
            modelNew.HospitalID = model.HospitalID;
            return modelNew;
        }

        /// <summary>
        /// Model转化为DTO，传递用
        /// </summary>
        private static VacMeasurement ModelToDTO(VACJCMX model)
        {
            VacMeasurement modelDTO = new VacMeasurement();
            //ID,Code,InDate,Sjts,MinPeep,MinFio2,MinTw,MaxTw,MinBxb,MaxBxb,IsKjywfhtj,VAELX,HospitalID 
            modelDTO.ID = model.ID;
            modelDTO.Code = model.Code;
            modelDTO.InDate = model.InDate;
            modelDTO.ActualDays = model.CollectionDays;
            modelDTO.MinPeep = model.MinPeep;
            modelDTO.MinFio2 = model.MinFio2;
            modelDTO.MinTw = model.MinTw;
            modelDTO.MaxTw = model.MaxTw;
            modelDTO.MinBxbValue = model.MinBloodOxygenFlag;
            modelDTO.MaxBxbValue = model.MaxBloodOxygenFlag;
            modelDTO.IsKjywReported = model.IsRecheckAdvised;
            modelDTO.VaeType = model.VaeType;
            modelDTO.HospitalID = model.HospitalID;
            // Records loaded through GetModel start as unchanged.
            modelDTO.MDSTATE = DraraTec.Enums.ModelState.NONE;

            return modelDTO;
        }

        /// <summary>
        /// 保存集合
        /// </summary>
        internal static string Save(string lic, List<VacMeasurement> modelList)
        {
            // Times the license check and the batch; the elapsed milliseconds are logged only when
            // VacPub.IsLogETime is set.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            string result = "1";
            // Replaces the initial "1"; a non-"0" license result is returned as it is and nothing
            // is written.
            result = DraraTec.Lic.CheckLic(lic, "SaveVACJCMX");
            if (result == "0")
            {
                // A null list returns a message; an empty list returns "0" without writing.
                if (modelList != null)
                {
                    // One scope covers the whole list: an exception skips Complete, so disposal
                    // rolls back every change enlisted in it, not only the failing one.
                    using (TransactionScope scope = new TransactionScope())
                    {
                        try
                        {
                            for (int i = 0; i < modelList.Count; i++)
                            {
                                // States other than ADD, DEL and MOD, including NONE, fall through
                                // with no action.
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
                            result = "0";
                            // Called only after the loop finishes without an exception.
                            scope.Complete();
                        }
                        catch (Exception ex)
                        {
                            DraraTec.ErrorLog.Add(ex);
                            // The logged exception's message becomes the result, so callers get
                            // text instead of an exception.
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
        internal static string GetAllModelList(string lic, out List<VacMeasurement> modelList)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            // Set up front so the out parameter is an empty list, not null, when the license check
            // or query fails.
            modelList = new List<VacMeasurement>();
            string result = "1";
            result = DraraTec.Lic.CheckLic(lic, "GetAllVACJCMXList");
            if (result == "0")
            {
                try
                {
                    // Passes an empty condition to GetModelList.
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
        internal static List<VacMeasurement> GetModelListByHospitalIDandCode(string HospitalID, string Code)
        {
            List<VacMeasurement> modelList = new List<VacMeasurement>();
            // The DAL filters by HospitalID and Code and returns a DataTable; there is no license
            // check or catch here, so errors reach the caller.
            DataTable dtTemp = VacPub.VACDAL.GetVACJCMXByCode(HospitalID, Code);
            modelList = DataTableToDTOList(dtTemp);
            return modelList;
        }

        /// <summary>
        /// Same dispatch as Save without a license check, timing or scope of its own; rollback of
        /// earlier entries after a failure depends on any transaction the caller holds.
        /// </summary>
        internal static string SaveData(List<VacMeasurement> modelList)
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
                    // Reached only when no entry threw.
                    result = "0";
                }
                catch (Exception ex)
                {
                    DraraTec.ErrorLog.Add(ex);
                    // Returned as text; the exception is logged, not rethrown.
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
