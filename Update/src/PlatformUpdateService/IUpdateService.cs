namespace Update.PlatformUpdateService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PlatformUpdateService.IUpdateService")]
    public interface IUpdateService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/CheckVersion", ReplyAction="http://tempuri.org/IUpdateService/CheckVersionResponse")]
        string CheckVersion(out System.Collections.Generic.List<Update.PlatformUpdateService.ProgramVersion> _newPVList, out string updateInfo, string lic, string programName, string Version, System.Collections.Generic.List<Update.PlatformUpdateService.ProgramVersion> pvList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/DownLoadFile", ReplyAction="http://tempuri.org/IUpdateService/DownLoadFileResponse")]
        string DownLoadFile(out string file, string lic, string programName, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/DownLoadFileStream", ReplyAction="http://tempuri.org/IUpdateService/DownLoadFileStreamResponse")]
        Update.PlatformUpdateService.DFileInfo DownLoadFileStream(Update.PlatformUpdateService.DownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/GetProgram", ReplyAction="http://tempuri.org/IUpdateService/GetProgramResponse")]
        string GetProgram(out System.Collections.Generic.List<string> resList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/UpLoadFile", ReplyAction="http://tempuri.org/IUpdateService/UpLoadFileResponse")]
        string UpLoadFile(string shareFile, string programName, string fileName, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/ApplyDownloadFile", ReplyAction="http://tempuri.org/IUpdateService/ApplyDownloadFileResponse")]
        string ApplyDownloadFile(out Update.PlatformUpdateService.FileDownloadInfo model, string programName, string fileName, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/FDDownload", ReplyAction="http://tempuri.org/IUpdateService/FDDownloadResponse")]
        string FDDownload(out byte[] buffer, string programName, string fileName, long part, string lic);
    }
}
