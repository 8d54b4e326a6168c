/*
 * Converts between VacKjywZbDto and the VACKjywZb model and passes single-row inserts, updates,
 * deletes and reads to VacPub.VACDAL. Each write requires exactly one affected row and throws
 * WelvaraException otherwise. The client-facing Save and GetAllModelList methods first run
 * Lic.CheckLic, then do the work. They return "0" on success, or else the license result or an
 * exception message. The Save methods act on each item according to its MDSTATE. For VacRecord
 * lists, the summary row is written here and its Items are handed to VACJCKjywmxService after
 * their keys are filled in from the summary.
 */
using System;
using DraraTec;
using System.Data;
using System.Collections.Generic;
using VACServiceInterface.DTO;
using VACServiceInterface.Model;
using VACServiceInterfaceDTO;
using DraraTec.Enums;
using VACServiceInterface;
using System.Diagnostics;
using System.Transactions;
namespace VACServiceInterfaceService.BLL
{
    /// <summary>
    /// 服务对象管理
    /// </summary> 
    internal static class VACKjywZbService
    {
        #region 基本CRUD操作

        /// <summary>
        /// Reports whether a VACKjywZb row with this ID exists, by asking the data layer directly
        /// without any DTO conversion.
        /// </summary>
        internal static bool Exists(int iD)
        {
            return VacPub.VACDAL.ExistsVACKjywZb(iD );
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static void Add(VacKjywZbDto model)
        {
            VACKjywZb modelInfo = DTOToModel(model);
            int rows = VacPub.VACDAL.AddVACKjywZb(modelInfo);
            // Any count other than exactly one raises an exception, for example 0 when nothing was
            // inserted. Inside Save this aborts the loop before the transaction is completed.
            if (rows != 1)
                throw new WelvaraException("添加VACKjywZb数据库受影响行数不正确！行数：" + rows);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static void Mod(VacKjywZbDto model)
        {
            VACKjywZb modelInfo = DTOToModel(model);
            int rows = VacPub.VACDAL.ModVACKjywZb(modelInfo);
            // An ID with no matching row gives 0 affected rows, so updating a missing record
            // throws instead of passing silently.
            if (rows != 1)
                throw new WelvaraException("更新VACKjywZb数据库受影响行数不正确！行数：" + rows);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static void Del(int iD)
        {
            int rows = VacPub.VACDAL.DelVACKjywZb(iD);
            // Deleting an ID that is already gone gives 0 rows and throws, so a repeated delete in
            // one batch fails the whole batch.
            if (rows != 1)
                throw new WelvaraException("删除VACKjywZb数据库受影响行数不正确！行数：" + rows); 
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static VacKjywZbDto GetModel(int iD)
        {
            // When no row is found, the caller gets this freshly constructed DTO instead of null.
            VacKjywZbDto model = new VacKjywZbDto();

            VACKjywZb modelInfo = VacPub.VACDAL.GetVACKjywZb(iD);
            if (modelInfo != null)
            {
                model = ModelToDTO(modelInfo);
            }

            return model;
        }

        /// <summary>
        /// 通过SQL获得实体类列表 
        /// </summary>
        internal static List<VacKjywZbDto> GetModelList(string condition)
        {
            List<VacKjywZbDto> modelList = new List<VacKjywZbDto>();
            DataSet ds = VacPub.VACDAL.GetVACKjywZbList(condition);
            // Reads only the first table of the returned DataSet, and replaces the empty list
            // created above.
            modelList = DataTableToDTOList(ds.Tables[0]);
            return modelList;
        }
        /// <summary>
        /// 把DataTable转为List
        /// </summary>
        internal static List<VacKjywZbDto> DataTableToDTOList(DataTable _dt)
        {
            List<VacKjywZbDto> dList= new List<VacKjywZbDto>();
            // A table with zero rows falls through to an empty list rather than null.
            int rowsCount = _dt.Rows.Count;
            if (rowsCount > 0)
            {
                VacKjywZbDto model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new VacKjywZbDto();
                        // Column names differ from property names here: Q2IsXsy and Q1IsXsy feed
                        // DayMinus2Flag and DayMinus1Flag, IsXsy feeds VaccinationFlag, H1IsXsy to
                        // H8IsXsy feed DayPlus1Flag to DayPlus8Flag, and HJ feeds FlagTotal.
                        // Renaming a column means changing this block.
                        model.ID= DraraTec.WelvaraConvert.CInt(_dt.Rows[n]["ID"],0);
                        model.Code= _dt.Rows[n]["Code"].ToString();
                        model.VACDate= DraraTec.WelvaraConvert.CDateTimeNull(_dt.Rows[n]["VACDate"],null);
                        model.HospitalID= _dt.Rows[n]["HospitalID"].ToString();
                        model.DayMinus2Flag= DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["Q2IsXsy"]);
                        model.DayMinus1Flag= DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["Q1IsXsy"]);
                        model.VaccinationFlag= DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["IsXsy"]);
                        model.DayPlus1Flag= DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H1IsXsy"]);
                        model.DayPlus2Flag= DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H2IsXsy"]);
                        model.DayPlus3Flag= DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H3IsXsy"]);
                        model.DayPlus4Flag= DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H4IsXsy"]);
                        model.DayPlus5Flag= DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H5IsXsy"]);
                        model.DayPlus6Flag= DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H6IsXsy"]);
                        model.DayPlus7Flag= DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H7IsXsy"]);
                        model.DayPlus8Flag= DraraTec.WelvaraConvert.CBool(_dt.Rows[n]["H8IsXsy"]);
                        model.ZbCode= _dt.Rows[n]["ZbCode"].ToString();
                        model.FlagTotal= DraraTec.WelvaraConvert.CIntNull(_dt.Rows[n]["HJ"],null);
                    // Rows loaded from the database are marked NONE, so passing them back to Save
                    // unchanged writes nothing, because NONE falls to the switch default.
                    model.MDSTATE = ModelState.NONE;
                    dList.Add(model);
                }
            }
            return dList;
        }

        /// <summary>
        /// 把DTO转为Model
        /// </summary>
        private static VACKjywZb DTOToModel(VacKjywZbDto model)
        {
            // Copies each data field but not MDSTATE. A field added to the DTO and the model must
            // also be added here, in ModelToDTO and in DataTableToDTOList.
            VACKjywZb modelInfo = new VACKjywZb(); 
            modelInfo.ID = model.ID;
            modelInfo.Code = model.Code;
            modelInfo.VACDate = model.VACDate;
            modelInfo.HospitalID = model.HospitalID;
            modelInfo.DayMinus2Flag = model.DayMinus2Flag;
            modelInfo.DayMinus1Flag = model.DayMinus1Flag;
            modelInfo.VaccinationFlag = model.VaccinationFlag;
            modelInfo.DayPlus1Flag = model.DayPlus1Flag;
            modelInfo.DayPlus2Flag = model.DayPlus2Flag;
            modelInfo.DayPlus3Flag = model.DayPlus3Flag;
            modelInfo.DayPlus4Flag = model.DayPlus4Flag;
            modelInfo.DayPlus5Flag = model.DayPlus5Flag;
            modelInfo.DayPlus6Flag = model.DayPlus6Flag;
            modelInfo.DayPlus7Flag = model.DayPlus7Flag;
            modelInfo.DayPlus8Flag = model.DayPlus8Flag;
            modelInfo.ZbCode = model.ZbCode;
            modelInfo.FlagTotal = model.FlagTotal;
            return modelInfo;
        }
        /// <summary>
        /// 把Model转为DTO
        /// </summary>
        private static VacKjywZbDto ModelToDTO(VACKjywZb model)
        {
            VacKjywZbDto modelInfo = new VacKjywZbDto(); 
            modelInfo.ID = model.ID;
            modelInfo.Code = model.Code;
            modelInfo.VACDate = model.VACDate;
            modelInfo.HospitalID = model.HospitalID;
            modelInfo.DayMinus2Flag = model.DayMinus2Flag;
            modelInfo.DayMinus1Flag = model.DayMinus1Flag;
            modelInfo.VaccinationFlag = model.VaccinationFlag;
            modelInfo.DayPlus1Flag = model.DayPlus1Flag;
            modelInfo.DayPlus2Flag = model.DayPlus2Flag;
            modelInfo.DayPlus3Flag = model.DayPlus3Flag;
            modelInfo.DayPlus4Flag = model.DayPlus4Flag;
            modelInfo.DayPlus5Flag = model.DayPlus5Flag;
            modelInfo.DayPlus6Flag = model.DayPlus6Flag;
            modelInfo.DayPlus7Flag = model.DayPlus7Flag;
            modelInfo.DayPlus8Flag = model.DayPlus8Flag;
            modelInfo.ZbCode = model.ZbCode;
            modelInfo.FlagTotal = model.FlagTotal;
            // Converted entities start as NONE, so they count as unchanged until the client sets
            // another state.
            modelInfo.MDSTATE = ModelState.NONE;
            return modelInfo;
        }

        #endregion 基本CRUD操作

        #region 服务端提供给客户的方法

        /// <summary>
        /// 保存科研质表（调查）！
        /// <param name="lic">医院注册码</param>
        /// <param name="modelList">List《科研质表(调查)实体类》</param>
        /// </summary>
        internal static string Save(string lic, List<VacKjywZbDto> modelList)
        {
            // The timing covers the license check too, so the logged value is the full call time
            // in milliseconds.
            Stopwatch st = new Stopwatch();
            st.Start();
            string returnValue = "1";
            // Only "0" means the license passed. Any other result is returned to the caller
            // unchanged, and the initial "1" is always overwritten here.
            returnValue = Lic.CheckLic(lic, "SaveVACKjywZb");
            if (returnValue == "0")
            {
                if(modelList!=null)
                {
                    // Every Add, Del and Mod in the loop runs in one ambient transaction. If an
                    // exception skips Complete, disposing the scope rolls back all rows written so
                    // far.
                    using (TransactionScope tsc = new TransactionScope())//通过TransactionScope来实现,他可以自动的处理事务的细节
                    {
                        try
                        {
                            for (int n = 0; n < modelList.Count; n++)
                            {
                                // Items are processed in list order, so a batch that adds and then
                                // deletes the same record depends on that order.
                                switch (modelList[n].MDSTATE)
                                {
                                    case ModelState.ADD:
                                        Add(modelList[n]);
                                        break;
                                    case ModelState.DEL:
                                        Del(modelList[n].ID);
                                        break;
                                    case ModelState.MOD:
                                        Mod(modelList[n]);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            returnValue = "0";
                            // Complete is reached only after every item has succeeded and
                            // returnValue has been set to "0".
                            tsc.Complete();
                        }
                        catch (Exception e)
                        {
                            // The exception is logged and its message becomes the return value
                            // instead of being rethrown, so callers must check for "0".
                            ErrorLog.Add(e);
                            returnValue = e.Message;
                        }
                    }
                }
                else
                {
                    returnValue = "无需要保存的数据!";
                }
            }
            st.Stop();
            // When VacPub.IsLogETime is set, the elapsed milliseconds are written through ErrorLog
            // even on success.
            if (VacPub.IsLogETime)
            {
                ErrorLog.Add(st.ElapsedMilliseconds.ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// 取得当前数据库中所有科研质表(调查)
        /// <param name="lic">注册码</param>
        /// <param name="modelList">返回List《科研质表(调查)实体类》</param>
        /// </summary>
        internal static string GetAllModelList(string lic, out List<VacKjywZbDto> modelList)
        {
            Stopwatch st = new Stopwatch();
            st.Start();
            // The out list is created before the license check, so a rejected or failed call still
            // hands back an empty list, not null.
            modelList = new List<VacKjywZbDto>();
            string returnValue = "1";
            returnValue = Lic.CheckLic(lic, "GetAllVACKjywZbList");
            if (returnValue == "0")
            {
                try
                {
                    // Passes an empty condition string to GetModelList, and any DAL exception
                    // falls to the catch below.
                    modelList = GetModelList("");
                    returnValue = "0";
                }
                catch (Exception e)
                {
                    ErrorLog.Add(e);
                    returnValue = e.Message;
                }
            }
            st.Stop();
            if (VacPub.IsLogETime)
            {
                ErrorLog.Add(st.ElapsedMilliseconds.ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// 保存检查检验(型别管理)！
        /// <param name="lic">医院注册码</param>
        /// <param name="modelList">List《科检（型别管理）实体类》</param>
        /// </summary>
        internal static string Save(string lic, List<VacRecord> modelList)
        {
            Stopwatch st = new Stopwatch();
            st.Start();
            string returnValue = "1";
            returnValue = Lic.CheckLic(lic, "SaveVACKjyw");
            if (returnValue == "0")
            {
                if (modelList != null)
                {
                    using (TransactionScope tsc = new TransactionScope())//通过TransactionScope来实现,他可以自动的处理事务的细节
                    {
                        try
                        {
                            for (int j = 0; j < modelList.Count; j++)
                            {
                                // The summary's MDSTATE decides what happens to the summary row
                                // and how its detail Items are prepared.
                                switch (modelList[j].Summary.MDSTATE)
                                {
                                    case ModelState.ADD:
                                        // A new ZbCode is assigned before Add. The summary is
                                        // stored with it, and the items below copy it from the
                                        // summary.
                                        modelList[j].Summary.ZbCode = VacPub.NewVACZbCode;
                                        Add(modelList[j].Summary);
                                        modelList[j].Items.ForEach(n =>
                                        {
                                            // The lambda runs synchronously inside ForEach, so it
                                            // reads the current j. Each item takes Code,
                                            // HospitalID and ZbCode from its summary, which ties
                                            // the new details to the new summary row.
                                            n.Code = modelList[j].Summary.Code;
                                            n.HospitalID = modelList[j].Summary.HospitalID;
                                            n.ZbCode = modelList[j].Summary.ZbCode;
                                        });
                                        // The items are saved with their own MDSTATE values inside
                                        // the same open TransactionScope.
                                        VACJCKjywmxService.Save(lic, modelList[j].Items);
                                        break;
                                    case ModelState.DEL:
                                        Del(modelList[j].Summary.ID);
                                        modelList[j].Items.ForEach(n =>
                                        {
                                            // Deleting a summary forces every item to DEL, so the
                                            // details are removed together with it.
                                            n.MDSTATE=ModelState.DEL;
                                        });
                                        VACJCKjywmxService.Save(lic, modelList[j].Items);
                                        break;
                                    case ModelState.MOD:
                                        Mod(modelList[j].Summary);
                                        // For a modified summary, items keep their own states and
                                        // keys; no fields are copied from the summary here.
                                        VACJCKjywmxService.Save(lic, modelList[j].Items);
                                        break;
                                    default:
                                        // An unchanged summary is not written, but its items are
                                        // still saved according to their own states.
                                        VACJCKjywmxService.Save(lic, modelList[j].Items);
                                        break;
                                }

                            }
                            returnValue = "0";
                            tsc.Complete();
                        }
                        catch (Exception e)
                        {
                            ErrorLog.Add(e);
                            returnValue = e.Message;
                        }
                    }
                }
                else
                {
                    returnValue = "无需要保存的数据!";
                }
            }
            st.Stop();
            if (VacPub.IsLogETime)
            {
                ErrorLog.Add(st.ElapsedMilliseconds.ToString());
            }
            return returnValue;
        }

        #endregion 服务端提供给客户的方法

        #region 服务端针对特殊处理的方法

        /// <summary>
        /// 通过HospitalID,code得到VACKjywZb
        /// </summary> 
        internal static List<VacKjywZbDto> GetVACKjywZbByCode(string HosiptalID,string Code)
        {
            List<VacKjywZbDto> modelList = new List<VacKjywZbDto>(); 
            // Fetches the rows for this hospital and code as a table and converts them with the
            // same column mapping as the other reads.
            DataTable dt = VacPub.VACDAL.GetVACKjywZbByCode(HosiptalID,Code);
            modelList = DataTableToDTOList(dt);
            return modelList;
        }
        /// <summary>
        /// 多表批量处理！
        /// </summary>
        internal static string SaveData(List<VacRecord> modelList)
        {
            // Unlike Save, this performs no license check, opens no TransactionScope of its own
            // and does no timing. It returns "0" or an exception message.
            string returnValue = "1";
            if (modelList != null)
            {
                try
                {
                    for (int j = 0; j < modelList.Count; j++)
                    {
                        switch (modelList[j].Summary.MDSTATE)
                        {
                            case ModelState.ADD:
                                // Same as in Save: the new ZbCode is set before insertion so the
                                // items below can copy it.
                                modelList[j].Summary.ZbCode = VacPub.NewVACZbCode;
                                Add(modelList[j].Summary);
                                modelList[j].Items.ForEach(n =>
                                {
                                    n.Code = modelList[j].Summary.Code;
                                    n.HospitalID = modelList[j].Summary.HospitalID;
                                    n.ZbCode = modelList[j].Summary.ZbCode;
                                });
                                // Details go through VACJCKjywmxService.SaveData, the lic-less
                                // counterpart used by this path.
                                VACJCKjywmxService.SaveData(modelList[j].Items);
                                break;
                            case ModelState.DEL:
                                Del(modelList[j].Summary.ID);
                                modelList[j].Items.ForEach(n =>
                                {
                                    n.MDSTATE = ModelState.DEL;
                                });
                                VACJCKjywmxService.SaveData(modelList[j].Items);
                                break;
                            case ModelState.MOD:
                                Mod(modelList[j].Summary);
                                // For a modified summary, items are re-stamped with Code and
                                // HospitalID but keep their existing ZbCode.
                                modelList[j].Items.ForEach(n =>
                                {
                                    n.Code = modelList[j].Summary.Code;
                                    n.HospitalID = modelList[j].Summary.HospitalID;
                                });
                                VACJCKjywmxService.SaveData(modelList[j].Items);
                                break;
                            default:
                                // An unchanged summary still pushes its Code and HospitalID onto
                                // the items before they are saved by their own states.
                                modelList[j].Items.ForEach(n =>
                                {
                                    n.Code = modelList[j].Summary.Code;
                                    n.HospitalID = modelList[j].Summary.HospitalID;
                                });
                                VACJCKjywmxService.SaveData(modelList[j].Items);
                                break;
                        }
                    }
                    returnValue = "0";
                }
                catch (Exception e)
                {
                    ErrorLog.Add(e);
                    // Once an exception occurs, the remaining entries are not processed. Rows
                    // written earlier stay unless a surrounding transaction rolls them back.
                    returnValue = e.Message;
                }
            }
            else
            {
                // A null list is reported with a message rather than "0", whereas an empty list
                // returns "0".
                returnValue = "无需要保存的数据!";
            }
            return returnValue;
        }
        #endregion 服务端针对特殊处理的方法

    }
}
