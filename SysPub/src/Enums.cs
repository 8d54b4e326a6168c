/*
 * Enums shared through the service contracts, the first two serialized by WCF under their member
 * names. ModelState carries a record's edit state and StatisticalLevel the level by which
 * statistics are grouped.
 */
using System.Runtime.Serialization;

namespace SysPub.Enums
{
    /// <summary>
    /// 增删改状态（与 DraraTec.Enums.ModelState 相同，服务契约的命名空间为 SysPub.Enums）
    /// </summary>
    [DataContract]
    public enum ModelState
    {
        /// <summary>
        /// Each value carries EnumMember, which a DataContract enum needs for that value to be
        /// sent.
        /// </summary>
        [EnumMember]
        ADD,
        [EnumMember]
        MOD,
        [EnumMember]
        DEL,
        [EnumMember]
        NONE,
        [EnumMember]
        DELED
    }

    /// <summary>
    /// 统计级别
    /// </summary>
    [DataContract]
    public enum StatisticalLevel
    {
        [EnumMember]
        Province,
        [EnumMember]
        City,
        [EnumMember]
        Borough,
        [EnumMember]
        Hospital,
        [EnumMember]
        HospitalLeve,
        [EnumMember]
        HospitalClass
    }

    /// <summary>
    /// 系统类型（配置项 xtlx）
    /// </summary>
    public enum Xtlx
    {
        单医院 = 0
    }

    /// <summary>
    /// 客户端类型
    /// </summary>
    public enum E_Khdlx
    {
    }
}

namespace SysPub.SourceDTO
{
}
