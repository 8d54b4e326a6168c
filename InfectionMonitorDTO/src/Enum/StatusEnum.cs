/*
 * Implicit values 0 to 3 follow declaration order, so reordering changes stored statuses.
 */
using System;

namespace InfectionMonitorDTO.Enum
{
    public enum StatusEnum
    {
        
        送检中,
        
        已核收,
        
        已完成,
         
        作废
 
    }
}
