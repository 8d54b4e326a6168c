/*
 * Drives the client side of the update. PubFunc.USC hands out an opened or freshly built service
 * client. checkVersion writes a listing of every file under the startup folder to
 * UpdateProgram.xml. UpdateProgram sends the version list kept in UpdateInfo.XML to the service,
 * and FetchFile downloads each file the service names part by part, checks its hash and swaps it
 * in. checkVersion stores its document and root node in the static fields xml and xn, which blwj
 * reads, so blwj only works after checkVersion has set them. The shared XmlSerializer ser both
 * reads and writes UpdateInfo.XML.
 */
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

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Update.Tests")]

namespace Update
{
    class PubFunc
    {
        /// <summary>
        /// Sent as the lic argument of each service call made in PubFunc and SelectProgram.
        /// </summary>
        public const String UPDATELIC = "UPDATE_LICENSE_KEY";
        private static UpdateServiceClient _USC;
        /// <summary>
        /// Returns the cached client only while it is Opened; in any other state it builds a new
        /// client from the default endpoint configuration, so a faulted or closed client is
        /// replaced on the next access.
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
                    // Lifts the serializer's item limit on each operation, so large replies such
                    // as long ProgramVersion lists are not refused by the default limit.
                    foreach (OperationDescription op in _USC.Endpoint.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior dataContractBehavior =
                        op.Behaviors.Find<DataContractSerializerOperationBehavior>();
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                        }
                    }
                }
                return _USC;
            }
        }
        /// <summary>
        /// Compares nothing: it rebuilds UpdateProgram.xml from a ProGram root named after the
        /// program plus one file element per file found, and it always returns false.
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

            // blwj appends to xn, so the root must be in place before the walk.
            blwj(path);
 

            xml.Save(Application.StartupPath + "/UpdateProgram.xml");
            return false;
        }
        public static String updateProgramName;
        public static XmlDocument xml;
        public static XmlNode xn; 
        /// <summary>
        /// Walks path recursively: each file becomes a file element with its bare name and its
        /// last-write time as a 14-digit yyyyMMddHHmmss string, and each directory is descended
        /// into.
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
        /// <summary>
        /// Reads the list that UpdateProgram saved in UpdateInfo.XML in the application base
        /// folder; when that file does not exist the list is empty.
        /// </summary>
        public static List<ProgramVersion> GetVersion()
        {
            List<ProgramVersion> pvLocal = new List<ProgramVersion>();
            String path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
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
        /// The update: records the local files, asks the service which files differ from those
        /// listed in UpdateInfo.XML, fetches each of them and records the new list there.
        /// "0" means success; any other reply is the message to show.
        /// </summary>
        public static String UpdateProgram(IUpdateService usc, String programName)
        {
            checkVersion(programName);
            List<ProgramVersion> pvLocal = GetVersion();
            // Its FileVersion is the version string sent to the service; without that entry an
            // empty string is sent.
            ProgramVersion mainVersion = pvLocal.Find(pv => pv.FileName == "MainVersion");
            List<ProgramVersion> newPVList;
            String updateInfo;
            String res = usc.CheckVersion(out newPVList, out updateInfo, UPDATELIC, programName, mainVersion == null ? "" : mainVersion.FileVersion, pvLocal);
            // Any reply other than "0" stops the update before any file is touched.
            if (res != "0") return res;
            String path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            foreach (ProgramVersion pv in newPVList)
            {
                // MainVersion carries the program's version, which the About windows show; it is
                // no file.
                if (pv.FileName != "MainVersion")
                {
                    res = FetchFile(usc, programName, pv.FileName, path);
                    if (res != "0") return res;
                }
                // Removing by FileName first keeps one entry per file, and this also runs for
                // MainVersion so the new program version is recorded.
                pvLocal.RemoveAll(p => p.FileName == pv.FileName);
                pvLocal.Add(pv);
            }
            // The list is written only after every file was fetched; an early return leaves
            // UpdateInfo.XML unchanged, so the next run asks for the same files again.
            using (Stream stream = File.Create(path + "UpdateInfo.XML"))
            {
                ser.Serialize(stream, pvLocal);
            }
            return "0";
        }
        /// <summary>
        /// Fetches one file part by part into "file_temp", checks it against the MD5 the service
        /// gives, then puts it in place of the old file.
        /// </summary>
        public static String FetchFile(IUpdateService usc, String programName, String fileName, String path)
        {
            FileDownloadInfo model;
            String res = usc.ApplyDownloadFile(out model, programName, fileName, UPDATELIC);
            if (res != "0") return res;
            // fileName may include subfolders, so its directory is created before the temporary
            // file.
            String file = Path.Combine(path, fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream fs = File.Create(file + "_temp"))
            {
                // Parts are requested by index and appended in order, e.g. a PartCount of 3
                // fetches parts 0, 1 and 2; a count of 0 gives an empty file.
                for (long part = 0; part < model.PartCount; part++)
                {
                    byte[] buffer;
                    res = usc.FDDownload(out buffer, programName, fileName, part, UPDATELIC);
                    // Returning here leaves the part-written file_temp on disk; a later fetch of
                    // the same file recreates it with File.Create.
                    if (res != "0") return res;
                    fs.Write(buffer, 0, buffer.Length);
                }
            }
            // GetMD5HashFromFile gives the hash as Base64, so the service's MD5 must use the same
            // encoding to match.
            if (Pub.GetMD5HashFromFile(file + "_temp") != model.MD5)
            {
                File.Delete(file + "_temp");
                return "文件" + fileName + "校验失败";
            }
            // File.Delete does not throw when the file is absent, so files new to this machine are
            // put in place the same way.
            File.Delete(file);
            File.Move(file + "_temp", file);
            return "0";
        }
        public static XmlSerializer ser = new XmlSerializer(typeof(List<ProgramVersion>));
    }
}
