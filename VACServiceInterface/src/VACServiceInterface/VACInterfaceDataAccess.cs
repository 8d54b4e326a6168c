/*
 * Implements the data-access interface as a stateless layer over the static DAL classes for four
 * tables: VACJCKjywmx, VACJCMX, VACJcZb and VACKjywZb. Each table has the same seven operations:
 * an existence check, add, modify, delete, fetch by integer ID, a filtered list and an unfiltered
 * table. A final region looks rows up by hospital ID, either with a date range or with a Code.
 * Because nothing is held between calls, calls can be made in any order, and VacPub keeps one
 * shared instance.
 */
using System;
using System.Data;

using VACServiceInterface.Model;
using VACServiceInterface.DAL;

namespace VACServiceInterface {
	/// <summary>
	/// 后台数据库访问
	/// </summary>
    public class VACInterfaceDataAccess : IVACInterfaceDataAccess {
		#region VACJCKjywmx 危重病人抗菌药物合理应用监督评估肺部感染人工气道开放并接受机械通气
		/// <summary>
		/// Each method in the four table regions calls the matching static DAL method and returns
		/// its result as is. There is no caching and no shared transaction across calls.
		/// </summary>
		public bool ExistsVACJCKjywmx(int iD) {
			return VACJCKjywmxDal.Exists(iD);
		}

        /// <summary>
        /// The int from Add is returned unchanged, so its meaning is set by the DAL and not here.
        /// </summary>
        public int AddVACJCKjywmx(VACJCKjywmx model) {
			return VACJCKjywmxDal.Add(model);
		}

        public int ModVACJCKjywmx(VACJCKjywmx model) {
			return VACJCKjywmxDal.Mod(model);
		}

        /// <summary>
        /// Delete does not call Exists first, so a caller that must tell a missing row apart has to
        /// check ExistsVACJCKjywmx itself.
        /// </summary>
        public int DelVACJCKjywmx(int iD) {
			return VACJCKjywmxDal.Del(iD);
		}

        public VACJCKjywmx GetVACJCKjywmx(int iD) {
			return VACJCKjywmxDal.GetModel(iD);
		}

        /// <summary>
        /// strWhere is passed to the DAL unchanged.
        /// </summary>
        public DataSet GetVACJCKjywmxList(string strWhere) {
			return VACJCKjywmxDal.GetList(strWhere);
		}

        /// <summary>
        /// Unlike the List method, this takes no filter and returns a DataTable instead of a
        /// DataSet.
        /// </summary>
        public DataTable GetVACJCKjywmxDataTable() {
			return VACJCKjywmxDal.GetDataTable();
		}
		#endregion
		#region VACJCMX 入科室【肺部感染】
		/// <summary>
		/// This region matches the one above member for member, changing only the model type and
		/// the DAL class it calls.
		/// </summary>
		public bool ExistsVACJCMX(int iD) {
			return VACJCMXDal.Exists(iD);
		}

        public int AddVACJCMX(VACJCMX model) {
			return VACJCMXDal.Add(model);
		}

        public int ModVACJCMX(VACJCMX model) {
			return VACJCMXDal.Mod(model);
		}

        public int DelVACJCMX(int iD) {
			return VACJCMXDal.Del(iD);
		}

        public VACJCMX GetVACJCMX(int iD) {
			return VACJCMXDal.GetModel(iD);
		}

        public DataSet GetVACJCMXList(string strWhere) {
			return VACJCMXDal.GetList(strWhere);
		}

        public DataTable GetVACJCMXDataTable() {
			return VACJCMXDal.GetDataTable();
		}
		#endregion
		#region VACJcZb 应用抗菌药物危重病例指标表
		/// <summary>
		/// VACJcZb is the only table whose DAL is also used by the hospital lookups below and by
		/// VacPub to seed NewVACCode.
		/// </summary>
		public bool ExistsVACJcZb(int iD) {
			return VACJcZbDal.Exists(iD);
		}

        public int AddVACJcZb(VACJcZb model) {
			return VACJcZbDal.Add(model);
		}

        public int ModVACJcZb(VACJcZb model) {
			return VACJcZbDal.Mod(model);
		}

        public int DelVACJcZb(int iD) {
			return VACJcZbDal.Del(iD);
		}

        public VACJcZb GetVACJcZb(int iD) {
			return VACJcZbDal.GetModel(iD);
		}

        public DataSet GetVACJcZbList(string strWhere) {
			return VACJcZbDal.GetList(strWhere);
		}

        public DataTable GetVACJcZbDataTable() {
			return VACJcZbDal.GetDataTable();
		}
		#endregion
		#region VACKjywZb 危重病人抗菌药物合理应用监督评估肺部感染人工气道开放并接受机械通气表
		public bool ExistsVACKjywZb(int iD) {
			return VACKjywZbDal.Exists(iD);
		}

        public int AddVACKjywZb(VACKjywZb model) {
			return VACKjywZbDal.Add(model);
		}

        public int ModVACKjywZb(VACKjywZb model) {
			return VACKjywZbDal.Mod(model);
		}

        public int DelVACKjywZb(int iD) {
			return VACKjywZbDal.Del(iD);
		}

        public VACKjywZb GetVACKjywZb(int iD) {
			return VACKjywZbDal.GetModel(iD);
		}

        public DataSet GetVACKjywZbList(string strWhere) {
			return VACKjywZbDal.GetList(strWhere);
		}

        public DataTable GetVACKjywZbDataTable() {
			return VACKjywZbDal.GetDataTable();
		}
		#endregion
		#region 按医院查询
		/// <summary>
		/// 按医院和日期范围获得指标表
		/// </summary>
        public DataTable GetVACZBBYHospitalID(string HospitalID, DateTime Ksrq, DateTime Jsrq) {
			// The hospital ID and both dates go to the DAL together, and the DAL decides whether
			// the range bounds are inclusive.
			return VACJcZbDal.GetVACZbByHospitalID(HospitalID, Ksrq, Jsrq);
		}

		/// <summary>
		/// 按住院号获得指标
		/// </summary>
        public VACJcZb GetVACJcZbByCode(string HospitalID, string Code) {
			// Both HospitalID and Code are passed, so the same Code under another hospital is a
			// different case. This lookup returns one model, while the three below return tables.
			return VACJcZbDal.GetVACZbByCode(HospitalID, Code);
		}

        /// <summary>
        /// A table comes back here, so one hospital and Code pair can match several VACJCMX rows.
        /// </summary>
        public DataTable GetVACJCMXByCode(string HospitalID, string Code) {
			return VACJCMXDal.GetVACJCMXByCode(HospitalID, Code);
		}

        public DataTable GetVACKjywZbByCode(string HospitalID, string Code) {
			return VACKjywZbDal.GetVACKjywZbByCode(HospitalID, Code);
		}

        public DataTable GetVACJCKjywmxByCode(string HospitalID, string Code) {
			return VACJCKjywmxDal.GetVACJCKjywmxByCode(HospitalID, Code);
		}
		#endregion
    }
}
