using System.Data;
using System.Data.Common;

using DataAccess;
using VACServiceInterface.Model;
using VACServiceInterface.DAL;

namespace VACServiceInterface {
	/// <summary>
	/// 后台数据库接口
	/// </summary>
    interface IVACInterfaceDataAccess {
		#region VACJCKjywmx 危重病人抗菌药物合理应用监督评估肺部感染人工气道开放并接受机械通气
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		bool ExistsVACJCKjywmx(int iD);

		/// <summary>
		/// 增加一条数据记录，返回成功号，并且返回实体类的自增字段
		/// </summary>
        int AddVACJCKjywmx(VACJCKjywmx model);

		/// <summary>
		/// 更新一条数据记录
		/// </summary>
        int ModVACJCKjywmx(VACJCKjywmx model);

		/// <summary>
		/// 删除一条数据记录
		/// </summary>
        int DelVACJCKjywmx(int iD);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        VACJCKjywmx GetVACJCKjywmx(int iD);

		/// <summary>
		/// 获得数据列表
		/// </summary>
        DataSet GetVACJCKjywmxList(string strWhere);

		/// <summary>
		/// 获得数据表
		/// </summary>
        DataTable GetVACJCKjywmxDataTable();
		#endregion
		#region VACJCMX 入科室【肺部感染】
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		bool ExistsVACJCMX(int iD);

		/// <summary>
		/// 增加一条数据记录，返回成功号，并且返回实体类的自增字段
		/// </summary>
        int AddVACJCMX(VACJCMX model);

		/// <summary>
		/// 更新一条数据记录
		/// </summary>
        int ModVACJCMX(VACJCMX model);

		/// <summary>
		/// 删除一条数据记录
		/// </summary>
        int DelVACJCMX(int iD);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        VACJCMX GetVACJCMX(int iD);

		/// <summary>
		/// 获得数据列表
		/// </summary>
        DataSet GetVACJCMXList(string strWhere);

		/// <summary>
		/// 获得数据表
		/// </summary>
        DataTable GetVACJCMXDataTable();
		#endregion
		#region VACJcZb 应用抗菌药物危重病例指标表
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		bool ExistsVACJcZb(int iD);

		/// <summary>
		/// 增加一条数据记录，返回成功号，并且返回实体类的自增字段
		/// </summary>
        int AddVACJcZb(VACJcZb model);

		/// <summary>
		/// 更新一条数据记录
		/// </summary>
        int ModVACJcZb(VACJcZb model);

		/// <summary>
		/// 删除一条数据记录
		/// </summary>
        int DelVACJcZb(int iD);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        VACJcZb GetVACJcZb(int iD);

		/// <summary>
		/// 获得数据列表
		/// </summary>
        DataSet GetVACJcZbList(string strWhere);

		/// <summary>
		/// 获得数据表
		/// </summary>
        DataTable GetVACJcZbDataTable();
		#endregion
		#region VACKjywZb 危重病人抗菌药物合理应用监督评估肺部感染人工气道开放并接受机械通气表
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		bool ExistsVACKjywZb(int iD);

		/// <summary>
		/// 增加一条数据记录，返回成功号，并且返回实体类的自增字段
		/// </summary>
        int AddVACKjywZb(VACKjywZb model);

		/// <summary>
		/// 更新一条数据记录
		/// </summary>
        int ModVACKjywZb(VACKjywZb model);

		/// <summary>
		/// 删除一条数据记录
		/// </summary>
        int DelVACKjywZb(int iD);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        VACKjywZb GetVACKjywZb(int iD);

		/// <summary>
		/// 获得数据列表
		/// </summary>
        DataSet GetVACKjywZbList(string strWhere);

		/// <summary>
		/// 获得数据表
		/// </summary>
        DataTable GetVACKjywZbDataTable();
		#endregion
 
    }
}
