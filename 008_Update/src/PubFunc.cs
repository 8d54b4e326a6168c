using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Update.PlatformUpdateService;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.IO;

namespace Update
{
    class PubFunc
    {
        public const String UPDATELIC = "UPDATE_LICENSE_KEY";
        private static UpdateServiceClient _USC;
        /// <summary>
        /// A new client is built whenever the cached one is not Opened, so a faulted or closed
        /// channel is never reused.
        /// </summary>
        internal static UpdateServiceClient USC
        {
            get
            {
                if (_USC == null || _USC.State != CommunicationState.Opened)
                {
                    if (_USC != null && _USC.State == CommunicationState.Opening)
                    {
                    }
                    _USC = new UpdateServiceClient();
                    foreach (OperationDescription op in _USC.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior =
                        op.Behaviors.Find<DataContractSerializerOperationBehavior>()
                        as DataContractSerializerOperationBehavior;
                        if (dataContractBehavior != null)
                        {
                            // Raises the serializer's item limit on every operation so large lists
                            // from the service are not rejected.
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return _USC;
            }
        }
        /// <summary>
        /// Writes UpdateProgram.xml with a ProGram root named after the program and one file
        /// element for each file under the startup folder.
        /// </summary>
        public static bool checkVersion(String programName)
        {
            updateProgramName = programName;
            String path = Application.StartupPath;
            
            //xml
            xml = new XmlDocument();
            xn = xml.CreateElement("ProGram");

            XmlAttribute xa = xml.CreateAttribute("name");
            xa.InnerText = programName;
            xn.Attributes.Append(xa);
           
            xml.AppendChild(xn);

            // Appends to the static xml and xn, so it must run after the root is created.
            blwj(path);
 

            xml.Save(Application.StartupPath + "/UpdateProgram.xml");
            return false;
        }
        public static String updateProgramName;
        public static XmlDocument xml;
        public static XmlNode xn; 
        /// <summary>
        /// Recurses into every subfolder but records only bare file names, so files with the same
        /// name in different folders give duplicate entries.
        /// </summary>
        public static void blwj(String path)
        {
            String[] dirEntries = Directory.GetFileSystemEntries(path);
            foreach (String fsEntry in dirEntries)
            {
                if (System.IO.File.Exists(fsEntry))
                {
                    FileInfo file = new FileInfo(fsEntry);
                    XmlNode xn1 = xml.CreateElement("file");
                    XmlAttribute xa1 = xml.CreateAttribute("name");
                    xa1.InnerText = file.Name;
                    XmlAttribute xa2 = xml.CreateAttribute("time");
                    // Fourteen digits in local time, from year to second; 2:05:09 PM ends in
                    // 140509.
                    xa2.InnerText = file.LastWriteTime.ToString("yyyyMMddHHmmss");
                    xn1.Attributes.Append(xa2);
                    xn1.Attributes.Append(xa1);
                    xn.AppendChild(xn1);
                }
                else
                {
                    blwj(fsEntry);
                }
    
            }
        }
        public static List<ProgramVersion> GetVersion()
        {
            List<ProgramVersion> pvLocal = new List<ProgramVersion>();
            String path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            // If UpdateInfo.XML is missing, an empty list is returned.
            if (File.Exists(path + "UpdateInfo.XML"))
            {
                using (Stream stream = File.OpenRead(path + "UpdateInfo.XML"))
                {
                    pvLocal = ser.Deserialize(stream) as List<ProgramVersion>;
                    stream.Dispose();
                }
            }
            return pvLocal;
        }
        /// <summary>
        /// Built once and shared, because constructing an XmlSerializer is costly.
        /// </summary>
        public static XmlSerializer ser = new XmlSerializer(typeof(List<ProgramVersion>));
    }
}
