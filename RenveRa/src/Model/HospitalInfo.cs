using System;

namespace RenveRa.Model
{
    /// <summary>
    /// 医院信息
    /// </summary>
    public class HospitalInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public int? ID {get;set;}
         /// <summary>
        /// 医院名称
        /// </summary>
        public string Name {get;set;}
         /// <summary>
        /// 医院代码
        /// </summary>
        public string Code {get;set;}
         /// <summary>
        /// 拼音码
        /// </summary>
        public string Pym {get;set;}
         /// <summary>
        /// 信息科联系人
        /// </summary>
        public string Xxklxr {get;set;}
         /// <summary>
        /// 信息科联系电话
        /// </summary>
        public string Xxklxdh {get;set;}
         /// <summary>
        /// 医院地址
        /// </summary>
        public string Yydz {get;set;}
         /// <summary>
        /// 医院等级
        /// </summary>
        public string Yydj {get;set;}
         /// <summary>
        /// 状态
        /// </summary>
        public string Zt {get;set;}
         /// <summary>
        /// 启用日期
        /// </summary>
        public DateTime? Qyrq {get;set;}
         /// <summary>
        /// 到期日期
        /// </summary>
        public DateTime? Fyxq {get;set;}
         /// <summary>
        /// 备注
        /// </summary>
        public string Bz {get;set;}
         /// <summary>
        /// 有效期
        /// </summary>
        public string LIC { get; set; }
        /// <summary>
        /// 主机码
        /// </summary>
        public string MCode { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        public string EditUser { get; set; }
        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime? EditTime { get; set; }
    }
}
