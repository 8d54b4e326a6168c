/*
 * Implicit values start at 0 in declaration order, so reordering renumbers them.
 */
using System;

namespace InfectionMonitorDTO.Enum
{
    public enum CreEnum
    {
        
        既往病史,
        
        静脉置管,
        
        免疫支持,
         
        民族,
        
        有创操作

    }
}
