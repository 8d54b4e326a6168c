/*
 * Members take implicit values from 0 upward in declaration order, so inserting or reordering
 * entries changes the numbers that any stored or transmitted value refers to.
 */
using System;

namespace InfectionMonitorDTO.Enum
{
    /// <summary>
    /// 权限控制选择枚举
    /// </summary>
    
    public enum ButtonEnum
    {
        
        四川省医疗机构消毒供应中心两规一标执行情况调查表,
        
        医院现患率调查平台,
        
        现患率上报省中心,
         
        医疗机构医院感染管理本底调查表,
        
        自贡市医院质量管理与控制指标录入,
        
        VAC监测信息上报,
        
        耐碳青霉烯类肠杆菌CRE耐药基因检测申请,
        
        上报13项医院感染质量指标,
        
        外科手术部位感染监测,
         
        医院基础信息,
        
        医疗废物登记
  
    }
}
