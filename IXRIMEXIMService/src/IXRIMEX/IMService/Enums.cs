namespace IXRIMEX.IMService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModelState", Namespace="http://schemas.datacontract.org/2004/07/SysPub.Enums")]
    public enum ModelState {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ADD,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOD,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DEL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NONE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DELED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatisticalLevel", Namespace="http://schemas.datacontract.org/2004/07/SysPub.Enums")]
    public enum StatisticalLevel {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Province,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        City,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Borough,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hospital,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HospitalLeve,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HospitalClass,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InstrumentInfection", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public enum InstrumentInfection {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Mndgr")]
        FirstKind,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Xlgr")]
        SecondKind,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Hxjxgfy")]
        ThirdKind,
    }
}
