/*
 * Defines the XML shape of hospital infection investigation records and uploads a batch of them to
 * a service. ValvozoUploadBatch.LoadXML deserializes a whole batch file. For each
 * InvestigationRecord it then builds a PersonCaseTable with ToPerson, trims some patient fields
 * and reserializes the record alone under a DomainBase root into a temporary file. It splices that
 * XML into the table's Data and calls SavePersonCaseTable. A progress window advances per record
 * and is stopped in the finally block. LoadXML returns "0" after every record has gone through,
 * "1" for an empty batch, or an exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

using System.ServiceModel;
using IMServiceModel.VALVOZOService1;
using System.Threading;
using InfectionMonitor.UCControlLibrary.Pages.About;
using Microsoft.Win32;
using System.Collections.ObjectModel;

namespace InfectionMonitor.UCControlLibrary.Model
{
    public class InvestigationRecord
    {
        /// <summary>
        /// Creates every nested part and sets HospitalInfectionIngredient to empty, so a freshly
        /// built record has no null child objects when serialized.
        /// </summary>
        public InvestigationRecord()
        {
            PatientDetails = new PatientsInfo();
            InfectionDetails = new HospitalInfections();
            rList = new ResistantInfoList();
            AntibacterialUsage = new UseAntibacterialDrug();
            HospitalInfectionIngredient = string.Empty;
        }

        /// <summary>
        /// 病人信息
        /// </summary>
        [XmlElement("PatientsInfo")]
        public PatientsInfo PatientDetails { get; set; }

        /// <summary>
        /// 医院感染信息
        /// </summary>
        [XmlElement("HospitalInfection")]
        public HospitalInfections InfectionDetails { get; set; }

        /// <summary>
        /// 多重耐药菌
        /// </summary>
        [XmlElement("ResistantInfoList")]
        public ResistantInfoList rList { get; set; }

        /// <summary>
        /// 抗菌药物使用信息
        /// </summary>
        [XmlElement("UseAntibacterialDrug")]
        public UseAntibacterialDrug AntibacterialUsage { get; set; }

        /// <summary>
        /// 调查人
        /// </summary>
        [XmlElement("InvestigateUser")]
        public string InvestigateUser { get; set; }

        /// <summary>
        /// 调查日期
        /// </summary>
        [XmlIgnore]
        public DateTime InvestigateDate { get; set; }

        /// <summary>
        /// XmlSerializer ignores InvestigateDate itself; this string property carries it as
        /// "yyyy-MM-dd HH:mm:ss". An empty or missing value leaves InvestigateDate at its default.
        /// Other values go through DateTime.Parse, which uses the current culture and throws on
        /// text it cannot read.
        /// </summary>
        [XmlElement("InvestigateDate")]
        public string InvestigateDateDateTime
        {
            get { return InvestigateDate.ToString("yyyy-MM-dd HH:mm:ss"); }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    InvestigateDate = DateTime.Parse(value);
                }
            }
        }

        /// <summary>
        /// 医院感染信息
        /// </summary>
        [XmlElement("HospitalInfectionIngredient")]
        public string HospitalInfectionIngredient { get; set; }
    }

    /// <summary>
    /// 病人信息
    /// </summary>
    public class PatientsInfo
    {
        /// <summary>
        /// 病历号
        /// </summary>
        public string PatientNumber { get; set; }

        /// <summary>
        /// ToPerson copies this into the upload row before ClPatientsInfo trims it, so the row gets
        /// the untrimmed value and the serialized record gets the trimmed one.
        /// </summary>
        public string StandardOffice { get; set; }

        /// <summary>
        /// 医院编号
        /// </summary>
        public string HospitalNumber { get; set; }

        /// <summary>
        /// 住院号
        /// </summary>
        public string InHospitalNumber { get; set; }

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string Sex { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        public string PatientYear { get; set; }

        /// <summary>
        /// 月
        /// </summary>
        public string PatientMonth { get; set; }

        /// <summary>
        /// 日
        /// </summary>
        public string PatientDay { get; set; }

        /// <summary>
        /// 临床诊断
        /// </summary>
        public string ClinicalDiagnosis1 { get; set; }

        /// <summary>
        /// 病床号
        /// </summary>
        public string BedNumber { get; set; }

        /// <summary>
        /// 是否手术
        /// </summary>
        public string IsSurgery { get; set; }

        /// <summary>
        /// 是否风险因手术
        /// </summary>
        public string IsSurgeryFY { get; set; }

        /// <summary>
        /// 切口类型
        /// </summary>
        public string IncisionType { get; set; }
    }

    /// <summary>
    /// 医院感染信息
    /// </summary>
    public class HospitalInfections
    {
        /// <summary>
        /// Starts both position lists empty and the three flags as empty strings rather than null;
        /// ToPerson calls ToLower on HasInfection, which needs a non-null value.
        /// </summary>
        public HospitalInfections()
        {
            HospitalInfectionPsitions = new List<InfectionPsitions>();
            CommunityInfectionPsitions = new List<InfectionPsitions>();

            HasInfection = "";
            IsHospitalInfection = "";
            IsCommunityInfection = "";
        }

        /// <summary>
        /// 是否感染
        /// </summary>
        public string HasInfection { get; set; }

        /// <summary>
        /// 是否院内感染
        /// </summary>
        public string IsHospitalInfection { get; set; }

        /// <summary>
        /// 是否社区感染
        /// </summary>
        public string IsCommunityInfection { get; set; }

        /// <summary>
        /// Serialized as a wrapper element holding one InfectionPsitions element per entry, the
        /// item name coming from the XmlType on that class.
        /// </summary>
        [XmlArray("HospitalInfectionPsitions")]
        public List<InfectionPsitions> HospitalInfectionPsitions { get; set; }

        [XmlArray("CommunityInfectionPsitions")]
        public List<InfectionPsitions> CommunityInfectionPsitions { get; set; }
    }

    /// <summary>
    /// 感染的部位列表
    /// </summary>
    [XmlType("InfectionPsitions")]
    public class InfectionPsitions
    {
        /// <summary>
        /// PartName starts empty; when ToPerson joins part names, it skips entries whose PartName
        /// is null or empty.
        /// </summary>
        public InfectionPsitions()
        {
            PartName = "";
        }

        /// <summary>
        /// 部位名称
        /// </summary>
        public string PartName { get; set; }

        /// <summary>
        /// 病原体1
        /// </summary>
        public string Pathogens1 { get; set; }

        /// <summary>
        /// 病原体2
        /// </summary>
        public string Pathogens2 { get; set; }

        /// <summary>
        /// 病原体3
        /// </summary>
        public string Pathogens3 { get; set; }
    }

    /// <summary>
    /// 院感调查xml数据
    /// </summary>
    [XmlType("DomainBase")]
    public class ValvozoUploadBatch
    {
        private SaveFileDialog sp = new SaveFileDialog();

        public ValvozoUploadBatch()
        {
            PatientsInfoList = new ObservableCollection<InvestigationRecord>();
        }

        public string LoadXML(string path)
        {
            FrmProcessBar barfrm = new FrmProcessBar();
            // Stays "1" only when the batch has no records, because each completed record sets
            // "0".
            string res = "1";
            try
            {
                XmlSerializer serailizerTip = new XmlSerializer(typeof(ValvozoUploadBatch));

                // Reads the whole batch, whose root element is DomainBase from the XmlType on this
                // class.
                var model = (ValvozoUploadBatch)serailizerTip.Deserialize(File.OpenRead(path));

                //进度条
                barfrm.Owner = ClientPub.mainWindow;
                // Sizes the progress bar to the record count before the first step.
                barfrm.Init(model.PatientsInfoList.Count);
                for (int i = 0; i < model.PatientsInfoList.Count; i++)
                {
                    barfrm.Step(i + 1);
                    // Lets the WinForms message loop process pending messages, such as repainting
                    // the bar, between records, since the loop runs on the calling thread.
                    System.Windows.Forms.Application.DoEvents();
                    // Serializes a single record under a DomainBase root, the same root name the
                    // batch file uses.
                    XmlSerializer serailizer = new XmlSerializer(typeof(InvestigationRecord), new XmlRootAttribute("DomainBase"));
                    // ToPerson runs first, so it reads untrimmed patient fields. It also writes
                    // the hospital setting into this record's HospitalNumber, which then appears
                    // in the serialized XML.
                    var model2 = ToPerson(model.PatientsInfoList[i]);

                    // Each record goes to p0.xml, p1.xml and so on in the working directory,
                    // created or overwritten.
                    using (Stream stream = new FileStream("p" + i.ToString() + ".xml", FileMode.Create, FileAccess.Write, FileShare.Delete))//XML文件
                    {
                        var d = model.PatientsInfoList[i];
                        // Trims five patient fields in place on the record that is about to be
                        // serialized.
                        ClPatientsInfo(ref d);
                        serailizer.Serialize(stream, d);
                    }
                    if (model2 != null)
                    {
                        using (StreamReader sr = File.OpenText("p" + i.ToString() + ".xml"))
                        {
                            model2.Data = sr.ReadToEnd();
                            string _sd = "<DomainBase xsi:type=\"PersonCaseMaster\" ";
                            int indexx = model2.Data.IndexOf("xmlns");
                            // Replaces everything before the first "xmlns" with an opening
                            // DomainBase tag that carries xsi:type PersonCaseMaster. For example,
                            // an XML declaration followed by "<DomainBase xmlns:xsi=..." becomes
                            // "<DomainBase xsi:type="PersonCaseMaster" xmlns:xsi=...".
                            model2.Data = _sd + model2.Data.Substring(indexx, model2.Data.Length - indexx);

                            try
                            {
                                ClientPub.ValvozoService.SavePersonCaseTable(model2);
                                // Pauses half a second after each save before the next record.
                                Thread.Sleep(500);
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    // After a failed save, Abort is called on the service object
                                    // and the save is retried once. A second failure returns its
                                    // message at once, so later records are not sent.
                                    ClientPub.ValvozoService.Abort();
                                    ClientPub.ValvozoService.SavePersonCaseTable(model2);
                                    Thread.Sleep(500);
                                }
                                catch (Exception ex)
                                {
                                    res = ex.Message;
                                    return res;
                                }
                            }
                        }
                    }
                    // Removes the temporary file once this record's save call has returned.
                    File.Delete("p" + i.ToString() + ".xml");
                    res = "0";
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as a deserialization or file error, ends the batch and
                // returns the message.
                res = ex.Message;
            }
            finally
            {
                // Runs on every exit path, including the early return inside the retry catch, so
                // the progress window is stopped whenever LoadXML leaves the try block.
                barfrm.Stop();
            }
            return res;
        }

        private void ClPatientsInfo(ref InvestigationRecord sd)
        {
            sd.PatientDetails.StandardOffice = Strim(sd.PatientDetails.StandardOffice);
            sd.PatientDetails.InHospitalNumber = Strim(sd.PatientDetails.InHospitalNumber);
            sd.PatientDetails.Sex = Strim(sd.PatientDetails.Sex);
            sd.PatientDetails.IsSurgeryFY = Strim(sd.PatientDetails.IsSurgeryFY);
            sd.PatientDetails.IsSurgery = Strim(sd.PatientDetails.IsSurgery);
        }

        /// <summary>
        /// Trims only non-empty strings, so null stays null and empty stays empty instead of
        /// reaching Trim.
        /// </summary>
        private string Strim(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                return str.Trim();
            }

            return str;
        }

        /// <summary>
        /// Builds the upload row: the hospital number from settings, the current time as InDate,
        /// and 是 or 否 depending on whether HasInfection lowercased equals "true". The part lists
        /// are pipe-terminated; for example, parts A and B plus an empty third give "A|B|". Any
        /// other HasInfection value leaves both part strings empty.
        /// </summary>
        internal PersonCaseTable ToPerson(InvestigationRecord model)
        {
            var _pc = new PersonCaseTable();
            model.PatientDetails.HospitalNumber = ClientPub.Settings.HospitalID;
            _pc.HospitalNumber = ClientPub.Settings.HospitalID;
            _pc.InDate = DateTime.Now;
            if (model.InfectionDetails.HasInfection.ToLower().Equals("true"))
            {
                _pc.IsInfection = "是";
            }
            else
            {
                _pc.IsInfection = "否";
            }

            _pc.HospitalInfectionPart = "";
            _pc.CommunityInfectionPart = "";
            if (model.InfectionDetails.HasInfection.ToLower() == "true")
            {
                //院内感染部位
                model.InfectionDetails.HospitalInfectionPsitions.ForEach(n =>
                {
                    if (!string.IsNullOrEmpty(n.PartName))
                    {
                        _pc.HospitalInfectionPart += n.PartName + "|";
                    }
                });

                //社区感染部位
                model.InfectionDetails.CommunityInfectionPsitions.ForEach(n =>
                {
                    if (!string.IsNullOrEmpty(n.PartName))
                    {
                        _pc.CommunityInfectionPart += n.PartName + "|";
                    }
                });
            }

            _pc.PatientName = model.PatientDetails.Name;
            _pc.PatientNumber = model.PatientDetails.PatientNumber;
            _pc.StandardOffice = model.PatientDetails.StandardOffice;
            // Every new row starts as not uploaded, with a fresh GUID per call, so sending the
            // same record twice yields two different GUIDs.
            _pc.IsUpload = "false";
            _pc.GUID = Guid.NewGuid().ToString();
            return _pc;
        }

        /// <summary>
        /// Because XmlElement is applied to a collection, each record is its own PatientInfoList
        /// element directly under the root, with no wrapper element.
        /// </summary>
        [XmlElement("PatientInfoList")]
        public ObservableCollection<InvestigationRecord> PatientsInfoList { get; set; }
    }
}
