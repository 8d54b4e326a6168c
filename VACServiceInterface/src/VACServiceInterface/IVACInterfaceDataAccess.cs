using System;
using VACServiceInterface.Model;

namespace VACServiceInterface
{
    /// <summary>
    /// 科研质量控制数据接口
    /// </summary>
    public interface IVACInterfaceDataAccess
    {
        #region  基本CRUD操作
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool ExistsVACJCKjywmx(int iD);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int AddVACJCKjywmx(VACServiceInterface.Model.VACJCKjywmx model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int ModVACJCKjywmx(VACServiceInterface.Model.VACJCKjywmx model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        int DelVACJCKjywmx(int iD);


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        VACServiceInterface.Model.VACJCKjywmx GetVACJCKjywmx(int iD);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        System.Data.DataSet GetVACJCKjywmxList(string strWhere);
        /// <summary>
        /// 获得数据表
        /// </summary>
        System.Data.DataTable GetVACJCKjywmxDataTable();


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool ExistsVACJCMX(int iD);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int AddVACJCMX(VACServiceInterface.Model.VACJCMX model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int ModVACJCMX(VACServiceInterface.Model.VACJCMX model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        int DelVACJCMX(int iD);


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        VACServiceInterface.Model.VACJCMX GetVACJCMX(int iD);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        System.Data.DataSet GetVACJCMXList(string strWhere);
        /// <summary>
        /// 获得数据表
        /// </summary>
        System.Data.DataTable GetVACJCMXDataTable();


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool ExistsVACJcZb(int iD);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int AddVACJcZb(VACServiceInterface.Model.VACJcZb model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int ModVACJcZb(VACServiceInterface.Model.VACJcZb model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        int DelVACJcZb(int iD);


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        VACServiceInterface.Model.VACJcZb GetVACJcZb(int iD);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        System.Data.DataSet GetVACJcZbList(string strWhere);
        /// <summary>
        /// 获得数据表
        /// </summary>
        System.Data.DataTable GetVACJcZbDataTable();


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool ExistsVACKjywZb(int iD);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int AddVACKjywZb(VACServiceInterface.Model.VACKjywZb model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int ModVACKjywZb(VACServiceInterface.Model.VACKjywZb model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        int DelVACKjywZb(int iD);


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        VACServiceInterface.Model.VACKjywZb GetVACKjywZb(int iD);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        System.Data.DataSet GetVACKjywZbList(string strWhere);
        /// <summary>
        /// 获得数据表
        /// </summary>
        System.Data.DataTable GetVACKjywZbDataTable();
        #endregion
        #region 基本方法
        /// <summary>
        /// 通过HospitalID,Ksrq,Jsrq得到科研质量控制Table
        /// </summary>  
        System.Data.DataTable GetVACZBBYHospitalID(string HospitalID, System.DateTime Ksrq, System.DateTime Jsrq);
        /// <summary>
        /// 通过HospitalID,code得到科研质量控制实体
        /// </summary>  
        VACServiceInterface.Model.VACJcZb GetVACJcZbByCode(string HospitalID, string Code);
        /// <summary>
        /// 通过HospitalID,code得到科研质量控制Table
        /// </summary>  
        System.Data.DataTable GetVACJCMXByCode(string HospitalID, string Code);
        /// <summary>
        /// 通过HospitalID,code得到科研质量控制Table
        /// </summary>  
        System.Data.DataTable GetVACKjywZbByCode(string HospitalID, string Code);
        /// <summary>
        /// 通过HospitalID,code得到科研质量控制Table
        /// </summary>  
        System.Data.DataTable GetVACJCKjywmxByCode(string HospitalID, string Code);




        #endregion 基本方法
    }
}
