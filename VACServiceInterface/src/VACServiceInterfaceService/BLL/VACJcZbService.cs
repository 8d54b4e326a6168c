/*
 * Business layer for VACJcZb records. It converts between the VacIndicatorRecord DTO and
 * Model.VACJcZb, wraps the DAL insert, update and delete calls with a check on affected rows, and
 * exposes licensed entry points that return "0" on success or an error text otherwise. Save and
 * SaveVAC pick an action per record from its MDSTATE inside one TransactionScope, so a single
 * throw leaves the whole batch uncommitted. SaveVAC also stamps Code and HospitalID onto each
 * header's child lists before passing them to VACJCMXService and VACKjywZbService. GetVACByCode
 * rebuilds that same batch shape. Every entry point times itself and logs the elapsed milliseconds
 * when VacPub.IsLogETime is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Transactions;
using System.Data;
using IMPub;
using VACServiceInterface;
using DraraTec;
using DraraTec.Enums;
using VACServiceInterfaceDTO;
using VACServiceInterface.DTO;
using Model = VACServiceInterface.Model;

namespace VACServiceInterfaceService.BLL
{
    /// <summary>
    /// 接口VAC，表VACJcZb对应的BLL类
    /// </summary>
    internal static class VACJcZbService
    {

		#region 基本方法封装
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		internal static bool Exists(int iD)
		{
            // Passes the ID straight to the DAL. CheckHospitalID calls this first so that it never
            // compares against the empty record GetModel returns for a missing row.
            return VacPub.VACDAL.ExistsVACJcZb(iD);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		internal static void Add(VacIndicatorRecord model)
		{
			// MDSTATE is not copied into the model, so the DAL never sees the client's state flag.
			Model.VACJcZb _Model=DTOToModel(model);
			int _int = VacPub.VACDAL.AddVACJcZb(_Model);
			// Exactly one row must be inserted. Any other count throws, and inside Save or SaveVAC
			// that skips Complete, so the batch is not committed.
			if(_int!=1)
			{
                throw new WelvaraException("添加VACJcZb数据库受影响行数不正确！行数："+_int);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		internal static void Mod(VacIndicatorRecord model)
		{
			Model.VACJcZb _Model=DTOToModel(model);
            // An ID that matches no row returns 0 here and throws. An update is therefore never
            // silently lost.
            int _int = VacPub.VACDAL.ModVACJcZb(_Model);
			if(_int!=1)
			{
                throw new WelvaraException("更新VACJcZb数据库受影响行数不正确！行数：" + _int);
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		internal static void Del(int iD)
		{
            int _int = VacPub.VACDAL.DelVACJcZb(iD);
			// Like Add and Mod, a count of 0 means no row had this ID. Deleting a missing record
			// is reported as an error, not ignored.
			if(_int!=1)
			{
                throw new WelvaraException("删除VACJcZb数据库受影响行数不正确！行数：" + _int);
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		internal static VacIndicatorRecord GetModel(int iD)
		{
			// Starts with an empty record, so a missing ID yields an empty DTO rather than null.
			// Callers cannot test for absence with a null check.
			VacIndicatorRecord _DVACJcZb=new VacIndicatorRecord();
            Model.VACJcZb mVACJcZb = VacPub.VACDAL.GetVACJcZb(iD);
			if (mVACJcZb != null)
			{
                _DVACJcZb = ModelToDTO(mVACJcZb);
			}
			return _DVACJcZb;
		}
		/// <summary>
		/// 得到一个列表
		/// </summary>
		internal static List<VacIndicatorRecord> GetModelList(string condition)
		{
            List<VacIndicatorRecord> _Modellist = new List<VacIndicatorRecord>();
            // The condition goes to the DAL unchanged, and GetAllModelList passes "" to read every
            // row. Only the first table of the returned DataSet is used.
            DataSet ds = VacPub.VACDAL.GetVACJcZbList(condition);
			
			_Modellist = DataTableToDTOList(ds.Tables[0]);
			return _Modellist;
		}

		/// <summary>
		/// 把DataTable转DTO列表
		/// </summary>
		internal static List<VacIndicatorRecord> DataTableToDTOList(DataTable _dt)
		{
            List<VacIndicatorRecord> _Modellist = new List<VacIndicatorRecord>();
			int _rowsCount = _dt.Rows.Count;
            // Server time is read once per call. It is the fallback CreateDate for any row whose
            // CreateDate cannot be converted, so all such rows in one result share the same
            // timestamp.
            DateTime time = ServicePub.ServerDateTime();
            if (_rowsCount > 0)
            {
                VacIndicatorRecord _DVACJcZb;
                for (int n = 0; n < _rowsCount; n++)
                {
                    _DVACJcZb = new VacIndicatorRecord();
                    // A missing or unconvertible ID becomes 0.
                    _DVACJcZb.ID = WelvaraConvert.CInt(_dt.Rows[n]["ID"], 0);
                    _DVACJcZb.HospitalID = _dt.Rows[n]["HospitalID"].ToString();
                    _DVACJcZb.DeptCode = _dt.Rows[n]["DeptCode"].ToString();
                    _DVACJcZb.DeptName = _dt.Rows[n]["DeptName"].ToString();
                    _DVACJcZb.CardNO = _dt.Rows[n]["CardNO"].ToString();
                    // The column HxjBH maps to CaseNumber, and Sjsj maps to ActualTime with null
                    // as its fallback. DTOToModel maps the same pairs back, so both directions
                    // must change together.
                    _DVACJcZb.CaseNumber = _dt.Rows[n]["HxjBH"].ToString();
                    _DVACJcZb.Code = _dt.Rows[n]["Code"].ToString();
                    _DVACJcZb.ActualTime = WelvaraConvert.CDateTimeNull(_dt.Rows[n]["Sjsj"], null);
                    _DVACJcZb.CreateDate = WelvaraConvert.CDateTime(_dt.Rows[n]["CreateDate"], time);
                    // Rows read from the database are marked NONE. Save skips them unless the
                    // caller sets ADD, MOD or DEL before sending them back.
                    _DVACJcZb.MDSTATE = ModelState.NONE;
                    _Modellist.Add(_DVACJcZb);
                }
			}
			return _Modellist;
		}

        /// <summary>
        /// MODEL和DTO转换
        /// </summary>
        private static Model.VACJcZb DTOToModel(VacIndicatorRecord model)
        {
            Model.VACJcZb _Model = new Model.VACJcZb();
            _Model.ID = model.ID;
            _Model.HospitalID = model.HospitalID;
            _Model.DeptCode = model.DeptCode;
            _Model.DeptName = model.DeptName;
            _Model.CardNO = model.CardNO;
            // CaseNumber is written to HxjBH and ActualTime to CollectionDate, the reverse of the
            // ModelToDTO mapping below.
            _Model.HxjBH = model.CaseNumber;
            _Model.Code = model.Code;
            _Model.CollectionDate = model.ActualTime;
            _Model.CreateDate = model.CreateDate;
            return _Model;
        }
        /// <summary>
        /// MODEL和DTO转换
        /// </summary>
        private static VacIndicatorRecord ModelToDTO(Model.VACJcZb model)
        {
            VacIndicatorRecord _DTO = new VacIndicatorRecord();
            _DTO.ID = model.ID;
            _DTO.HospitalID = model.HospitalID;
            _DTO.DeptCode = model.DeptCode;
            _DTO.DeptName = model.DeptName;
            _DTO.CardNO = model.CardNO;
            _DTO.CaseNumber = model.HxjBH;
            _DTO.Code = model.Code;
            _DTO.ActualTime = model.CollectionDate;
            _DTO.CreateDate = model.CreateDate;
            // Freshly loaded entities are marked NONE, like those built in DataTableToDTOList.
            _DTO.MDSTATE = ModelState.NONE;
            return _DTO;
        }
        #endregion 基本方法封装

        #region 并发保存
        /// <summary>
        /// 并发保存
        /// </summary>
        internal static string Save(string lic, List<VacIndicatorRecord> modelList)
        {
            //启用计时器
            Stopwatch _stopwatch = new Stopwatch();
            _stopwatch.Start();
            //事务实例，事务内全部有效
            string _strReturn = "1";
            //先判断授权
            _strReturn = Lic.CheckLic(lic, "SaveVACJcZb");
            if (_strReturn == "0")//授权通过
            {
                // A null list returns a message with no database work. An empty list goes through
                // the transaction and returns "0".
                if (modelList != null)
                {
                    // All Add, Del and Mod calls for the list run under one ambient transaction.
                    // It is completed only after every record has been processed.
                    using (TransactionScope _ts = new TransactionScope())
                    {
                        try
                        {
                            modelList.ForEach(n =>
                            {
                                // NONE and any other state are skipped. Only ADD, DEL and MOD
                                // touch the database.
                                switch (n.MDSTATE)
                                {
                                    case ModelState.ADD:
                                        Add(n);
                                        break;
                                    case ModelState.DEL:
                                        Del(n.ID);
                                        break;
                                    case ModelState.MOD:
                                        Mod(n);
                                        break;
                                    default:
                                        break;
                                }
                            });
                            _strReturn = "0";
                            // Complete runs after _strReturn is set. Any exception before this
                            // line leaves the scope uncompleted when the using block disposes it.
                            _ts.Complete();
                        }
                        catch (Exception ex)
                        {
                            // The exception is caught inside the using block, so the scope is
                            // disposed without Complete. The caller gets the message text instead
                            // of an exception.
                            ErrorLog.Add(ex);
                            _strReturn = ex.Message;
                        }
                    }
                }
                else
                {
                    _strReturn = "无需要保存的数据!";
                }
            }
            //结束计时
            _stopwatch.Stop();
            if (VacPub.IsLogETime)
            {
                // The elapsed time goes to ErrorLog as plain milliseconds. The same step ends
                // every entry point in this class.
                ErrorLog.Add(_stopwatch.ElapsedMilliseconds.ToString());
            }
            return _strReturn;
        }
        #endregion 并发保存

        #region GetAllModelList得到all对象列表

        /// <summary>
        /// GetAllModelList得到all对象列表
        /// </summary>
        internal static string GetAllModelList(string lic,out List<VacIndicatorRecord> modelList)
        {
            //启用计时器
            Stopwatch _stopwatch = new Stopwatch();
            _stopwatch.Start();
            // The out list is set before the license check, so callers always receive a non-null
            // list, empty when the license fails.
            modelList = new List<VacIndicatorRecord>();
            string _strReturn = "1";
            //先判断授权
            _strReturn = Lic.CheckLic(lic, "GetAllVACJcZbList");
            if (_strReturn == "0")//授权通过
            {
                try
                {
                    // Passing "" makes GetModelList return every VACJcZb row with no filter.
                    modelList = GetModelList("");
                    _strReturn = "0";
                }
                catch (Exception ex)
                {
                    ErrorLog.Add(ex);
                    _strReturn = ex.Message;
                }
            }
            //结束计时
            _stopwatch.Stop();
            if (VacPub.IsLogETime)
            {
                ErrorLog.Add(_stopwatch.ElapsedMilliseconds.ToString());
            }
            return _strReturn;
        }
        #endregion

        #region 按HospitalID,Ksrq,Jsrq获取VAC整码

        /// <summary>
        /// 按HospitalID,Ksrq,Jsrq获取VAC整码
        /// </summary>
        internal static string GetVACZBBYHospitalID(string lic,DateTime Ksrq,DateTime Jsrq, out List<VACServiceInterface.DTO.VacBatch> modelList)
        {
            //启用计时器
            Stopwatch _stopwatch = new Stopwatch();
            _stopwatch.Start();
            modelList = new List<VACServiceInterface.DTO.VacBatch>();
            string _strReturn = "1";
            //先判断授权
            string _HospitalID = "";
            // This overload also outputs a value from the license. The next line turns it into the
            // HospitalID used to filter the query.
            _strReturn = Lic.CheckLic(lic, "GetVACZBBYHospitalID",out _HospitalID);
            if (_strReturn == "0")//授权通过
            {
                try
                {
                    _HospitalID = VACServiceInterface.DAL.UserInfoExDal.GetHospitalIDByNumber(_HospitalID);
                    // The DAL query filters by the licensed hospital and the Ksrq to Jsrq date
                    // range.
                    DataTable table = VacPub.VACDAL.GetVACZBBYHospitalID(_HospitalID, Ksrq, Jsrq);
                    modelList =DataTableToVACList(table);
                    _strReturn = "0";
                }
                catch (Exception ex)
                {
                    ErrorLog.Add(ex);
                    _strReturn = ex.Message;
                }
            }
            //结束计时
            _stopwatch.Stop();
            if (VacPub.IsLogETime)
            {
                ErrorLog.Add(_stopwatch.ElapsedMilliseconds.ToString());
            }
            return _strReturn;
        }

        /// <summary>
        /// 把DataTable转VAC列表
        /// </summary>
        internal static List<VACServiceInterface.DTO.VacBatch> DataTableToVACList(DataTable _dt)
        {
            List<VACServiceInterface.DTO.VacBatch> _Modellist = new List<VACServiceInterface.DTO.VacBatch>();
            int _rowsCount = _dt.Rows.Count;
            // This fills the same fields as DataTableToDTOList but writes into each batch's
            // Header, with the same fallbacks for ID, Sjsj and CreateDate.
            DateTime time = ServicePub.ServerDateTime();
            if (_rowsCount > 0)
            {
                VACServiceInterface.DTO.VacBatch _Model;
                for (int n = 0; n < _rowsCount; n++)
                {
                    _Model = new VACServiceInterface.DTO.VacBatch();
                    _Model.Header.ID = WelvaraConvert.CInt(_dt.Rows[n]["ID"], 0);
                    _Model.Header.HospitalID = _dt.Rows[n]["HospitalID"].ToString();
                    _Model.Header.DeptCode = _dt.Rows[n]["DeptCode"].ToString();
                    _Model.Header.DeptName = _dt.Rows[n]["DeptName"].ToString();
                    _Model.Header.CardNO = _dt.Rows[n]["CardNO"].ToString();
                    _Model.Header.CaseNumber = _dt.Rows[n]["HxjBH"].ToString();
                    _Model.Header.Code = _dt.Rows[n]["Code"].ToString();
                    _Model.Header.ActualTime = WelvaraConvert.CDateTimeNull(_dt.Rows[n]["Sjsj"], null);
                    _Model.Header.CreateDate = WelvaraConvert.CDateTime(_dt.Rows[n]["CreateDate"], time);
                    // Both the batch and its header are marked NONE. A batch returned unchanged to
                    // SaveVAC leaves the header alone.
                    _Model.MDSTATE = ModelState.NONE;
                    _Model.Header.MDSTATE = ModelState.NONE;
                    _Modellist.Add(_Model);
                }
            }
            return _Modellist;
        }

        #endregion

        #region 并发保存VAC

        /// <summary>
        /// 并发保存VAC
        /// </summary>
        internal static string SaveVAC(string lic, List<VACServiceInterface.DTO.VacBatch> modelList)
        {
            //启用计时器
            Stopwatch _stopwatch = new Stopwatch();
            _stopwatch.Start();
            //事务实例，事务内全部有效
            string _strReturn = "1";
            //先判断授权
            string _HospitalID = "";
            // The license check outputs a value that is turned into a HospitalID inside the try. A
            // failed lookup is logged and returned like any other save error.
            _strReturn = Lic.CheckLic(lic, "SaveVAC", out _HospitalID);
            if (_strReturn == "0")//授权通过
            {
                if (modelList != null)
                {
                    using (TransactionScope _ts = new TransactionScope())
                    {
                        try
                        {
                            _HospitalID = VACServiceInterface.DAL.UserInfoExDal.GetHospitalIDByNumber(_HospitalID);
                            for (int i = 0; i < modelList.Count; i++)
                            {
                                // The action is chosen from Header.MDSTATE, not the batch's own
                                // MDSTATE. Children are always saved through their services with
                                // whatever states they carry.
                                switch (modelList[i].Header.MDSTATE)
                                {
                                    case ModelState.ADD:
                                        // On insert, Code comes from VacPub.NewVACCode and
                                        // HospitalID from the license, overwriting any client
                                        // values. Both are then copied to every child so the
                                        // children link to this header.
                                        modelList[i].Header.Code = VacPub.NewVACCode;
                                        modelList[i].Header.HospitalID = _HospitalID;
                                        Add(modelList[i].Header);
                                        modelList[i].JcmxList.ForEach(n =>
                                        {
                                            n.Code = modelList[i].Header.Code;
                                            n.HospitalID = _HospitalID;
                                        });
                                        modelList[i].JckjywList.ForEach(n =>
                                        {
                                            n.Summary.Code = modelList[i].Header.Code;
                                            n.Summary.HospitalID = _HospitalID;
                                        });
                                        VACJCMXService.SaveData(modelList[i].JcmxList);
                                        VACKjywZbService.SaveData(modelList[i].JckjywList);
                                        break;
                                    case ModelState.DEL:
                                        // The record must belong to the licensed hospital before
                                        // it is deleted. All children are then forced to DEL
                                        // whatever their own state, so they are removed along with
                                        // the header.
                                        CheckHospitalID(modelList[i].Header.ID, _HospitalID);
                                        Del(modelList[i].Header.ID);
                                        modelList[i].JcmxList.ForEach(n => n.MDSTATE = ModelState.DEL);
                                        modelList[i].JckjywList.ForEach(n => n.Summary.MDSTATE = ModelState.DEL);
                                        VACJCMXService.SaveData(modelList[i].JcmxList);
                                        VACKjywZbService.SaveData(modelList[i].JckjywList);
                                        break;
                                    case ModelState.MOD:
                                        // The ownership check runs before HospitalID is
                                        // overwritten with the licensed one, so a record cannot be
                                        // moved to another hospital. Code is kept as the client
                                        // sent it.
                                        CheckHospitalID(modelList[i].Header.ID, _HospitalID);
                                        modelList[i].Header.HospitalID = _HospitalID;
                                        Mod(modelList[i].Header);
                                        modelList[i].JcmxList.ForEach(n =>
                                        {
                                            n.Code = modelList[i].Header.Code;
                                            n.HospitalID = _HospitalID;
                                        });
                                        modelList[i].JckjywList.ForEach(n =>
                                        {
                                            n.Summary.Code = modelList[i].Header.Code;
                                            n.Summary.HospitalID = _HospitalID;
                                        });
                                        VACJCMXService.SaveData(modelList[i].JcmxList);
                                        VACKjywZbService.SaveData(modelList[i].JckjywList);
                                        break;
                                    default:
                                        // For NONE or any other header state the header row is
                                        // untouched. Children are still stamped and saved, so they
                                        // can be edited under an unchanged header.
                                        modelList[i].JcmxList.ForEach(n =>
                                        {
                                            n.Code = modelList[i].Header.Code;
                                            n.HospitalID = _HospitalID;
                                        });
                                        modelList[i].JckjywList.ForEach(n =>
                                        {
                                            n.Summary.Code = modelList[i].Header.Code;
                                            n.Summary.HospitalID = _HospitalID;
                                        });
                                        VACJCMXService.SaveData(modelList[i].JcmxList);
                                        VACKjywZbService.SaveData(modelList[i].JckjywList);
                                        break;
                                }
                            }
                            _strReturn = "0";
                            _ts.Complete();
                        }
                        catch (Exception ex)
                        {
                            ErrorLog.Add(ex);
                            _strReturn = ex.Message;
                        }
                    }
                }
                else
                {
                    _strReturn = "无需要保存的数据!";
                }
            }
            //结束计时
            _stopwatch.Stop();
            if (VacPub.IsLogETime)
            {
                ErrorLog.Add(_stopwatch.ElapsedMilliseconds.ToString());
            }
            return _strReturn;
        }

        /// <summary>
        /// 校验记录是否属于该医院
        /// </summary>
        private static void CheckHospitalID(int iD, string hospitalID)
        {
            // An ID with no row passes this check silently. The Del or Mod that follows then
            // throws on its 0-row count.
            if (Exists(iD))
            {
                VacIndicatorRecord _existing = GetModel(iD);
                // The comparison is ordinal and case-sensitive. A stored "H1" against a licensed
                // "h1" throws and aborts the surrounding transaction.
                if (!string.Equals(_existing.HospitalID, hospitalID, StringComparison.Ordinal))
                {
                    throw new WelvaraException("VACJcZb记录不属于当前医院！ID：" + iD);
                }
            }
        }
        #endregion 

        #region GetVACByCode-按code获取VAC

        /// <summary>
        /// GetVACByCode-按code获取VAC
        /// </summary>
        internal static string GetVACByCode(string lic, string Code,out VACServiceInterface.DTO.VacBatch model)
        {
            //启用计时器
            Stopwatch _stopwatch = new Stopwatch();
            _stopwatch.Start();
            // The out model is created before the license check, so a failed check still returns a
            // non-null, empty batch.
            model =new VACServiceInterface.DTO.VacBatch();
            string _strReturn = "1";
            string HospitalID = "";
            //先判断授权
            _strReturn = Lic.CheckLic(lic, "GetVACByCode", out HospitalID);
            if (_strReturn == "0")//授权通过
            {
                try
                {
                    HospitalID = VACServiceInterface.DAL.UserInfoExDal.GetHospitalIDByNumber(HospitalID);
                    model.MDSTATE = ModelState.NONE;
                    // GetModelByCode returns an empty record when no header matches, so an unknown
                    // Code still returns "0" with an empty Header.
                    VacIndicatorRecord modeltemp = GetModelByCode(HospitalID, Code);
                    List<VacMeasurement> _jcmxList = VACJCMXService.GetModelListByHospitalIDandCode(HospitalID, Code);
                    List<VacKjywZbDto> _kjywList= VACKjywZbService.GetVACKjywZbByCode(HospitalID, Code);
                    List<VacKjywRecord> _jckjywmxList = VACJCKjywmxService.GetVACJCKjywmxByCode(HospitalID, Code);
                    model.Header = modeltemp;
                    model.JcmxList = _jcmxList;
                    List<VacRecord> _modelList = new List<VacRecord>();
                    _kjywList.ForEach(n => {
                        VacRecord _model = new VacRecord();
                        _model.Summary =n;
                        // Each summary gets the items whose ZbCode equals its own, and items
                        // matching no summary are dropped. Example: summaries A and B with items
                        // A, A, B give A two items and B one.
                        _model.Items = _jckjywmxList.FindAll(m => m.ZbCode == n.ZbCode);
                        _model.MDSTATE = ModelState.NONE;
                        _modelList.Add(_model);
                    });
                    model.JckjywList = _modelList;
                    // "0" is set only after the header, measurement list and grouped kjyw lists
                    // have all been assigned. A failed lookup returns the error text and leaves
                    // model partly filled.
                    _strReturn = "0";
                }
                catch (Exception ex)
                {
                    ErrorLog.Add(ex);
                    _strReturn = ex.Message;
                }
            }
            //结束计时
            _stopwatch.Stop();
            if (VacPub.IsLogETime)
            {
                ErrorLog.Add(_stopwatch.ElapsedMilliseconds.ToString());
            }
            return _strReturn;
        }

        /// <summary>
        /// 得到一个实体
        /// </summary>
        /// <param name="HospitalID">医院ID</param>
        /// <param name="Code">编码</param>
        internal static VacIndicatorRecord GetModelByCode(string HospitalID,string Code)
        {
            // Looks up by hospital and Code together. When no row matches, it returns an empty
            // record instead of null, like GetModel.
            VacIndicatorRecord model = new VacIndicatorRecord();
            Model.VACJcZb mModel = VacPub.VACDAL.GetVACJcZbByCode(HospitalID,Code);
            if (mModel != null)
            {
                model = ModelToDTO(mModel);
            }
            return model;
        }
        #endregion
    }
}
