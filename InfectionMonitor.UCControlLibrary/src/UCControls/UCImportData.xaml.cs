/*
 * Imports a user-selected XML file of monitoring data and merges it into records that the remote
 * service already holds. The button handler picks the file and runs a precondition check, then
 * starts a thread that marshals the whole import back onto the dispatcher. GetXml deserializes the
 * file into the shared sbData field, and SaveSbData then runs five save stages in a fixed order,
 * each reading sbData. Every step reports success as the string "0" and failure as a message, and
 * the first failure skips all later stages.
 */
using IMServiceModel;
using IMServiceModel.IMService;
using Microsoft.Win32;
using SysPub;
using SysPub.Enums;
using InfectionMonitor.UCControlLibrary.Model;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xml.Serialization;
using System.IO;
using System.Threading;
using System.ServiceModel;
using System.Windows.Threading;
using IMServiceModel.ViewModel;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// Interaction logic for UCImportData.xaml
    /// </summary>
    public partial class UCImportData : UserControl
    {
        /// <summary>
        /// Kept as a field because ImportData reads its FileName after the click handler has
        /// returned.
        /// </summary>
        OpenFileDialog sp = new OpenFileDialog();
        string filetype = "xml文件(*.xml)|*.xml";
        /// <summary>
        /// Holds the deserialized import; GetXml replaces it and every Save method reads from it,
        /// so GetXml must succeed before any save runs.
        /// </summary>
        VSZXSB sbData = new VSZXSB();
        public UCImportData()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Picks the XML file and starts the import only if the check on vsmodel passes. Cancelling
        /// the dialog leaves the status text and the field data unchanged.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            VSzxsbyyjl vsmodel = new VSzxsbyyjl();
            sp.RestoreDirectory = true;
            sp.Filter = filetype;
            if (sp.ShowDialog() == true)
            {
                content.Text = "正在导入......请稍后！";
                // When this check fails, the user sees a failure message and no import thread is
                // started.
                if (!vsmodel.ExistsSzxsbyyjlCode())
                {
                    Thread.Sleep(30000);
                    MessageBoxEx.ShowMsg("导入失败！", MessageBoxImage.Error);
                    return;
                }
                // The thread body immediately calls Dispatcher.Invoke, so parsing, service calls
                // and message boxes all run on the UI thread; the thread only queues that work.
                Thread thread = new Thread(new ParameterizedThreadStart(ImportData));
                thread.Start();
            }
        }
        /// <summary>
        /// Runs parse and save in sequence and shows one message box. A parse error shows its
        /// exception text and skips saving entirely, so sbData keeps whatever it held before.
        /// </summary>
        private void ImportData(Object obj)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                string result = GetXml(sp.FileName);
                if (result == "0")
                {
                    result = SaveSbData();
                    if (result == "0")
                        MessageBoxEx.ShowMsg("数据导入成功！");
                    else
                        MessageBoxEx.ShowMsg("操作失败！" + result, MessageBoxImage.Error);
                }
                else
                    MessageBoxEx.ShowMsg("操作失败\n" + result, MessageBoxImage.Error);
            }));
        }
        /// <summary>
        /// Returns "0" when the file deserializes into sbData, otherwise the exception message.
        /// FileShare.ReadWrite lets the file be read even while another process has it open for
        /// writing.
        /// </summary>
        private string GetXml(string path)
        {
            string reslut = "0";
            try
            {
                XmlSerializer xmlSer = new XmlSerializer(typeof(VSZXSB));
                Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                sbData = (VSZXSB)xmlSer.Deserialize(stream);
                stream.Close();
            }
            catch (Exception ex)
            {
                reslut = ex.Message;
            }
            return reslut;
        }
        /// <summary>
        /// Chains the five stages so each runs only if every earlier one returned "0". For example,
        /// if SaveICULogSum fails, the status text shows the two earlier success lines followed by
        /// the termination line, and the case-monitor and ICU stages never run.
        /// </summary>
        private string SaveSbData()
        {
            string result = SaveICURating();
            string content = "";
            if (result == "0")
            {
                content = "ICU病情等级导入成功!\n";
                result = SaveHygieneMonitor();
            }
            if (result == "0")
            {
                content += "卫生学监测导入成功!\n";
                result = SaveICULogSum();
            }
            if (result == "0")
            {
                content += "ICU日志导入成功!\n";
                result = SaveCaseMonitor();
            }
            if (result == "0")
            {
                content += "综合病例监测导入成功!\n";
                result = SaveICUGA();
            }

            if (result == "0")
            {
                content += "ICU监测导入成功!\n";
            }
            else
            {
                content += "导入数据失败!已终止操作";
            }
            // this.content is the status control; the local string content above shadows it, so
            // the this qualifier is needed here.
            this.content.Text = content;
            return result;
        }
        /// <summary>
        /// Works one month-and-department group at a time: fetch the server's rating rows for that
        /// group, overwrite matching rows with imported values, then save the whole fetched list
        /// for that month. Any non-"0" result stops the remaining groups and is returned.
        /// </summary>
        private string SaveICURating()
        {
            string reslut = "0";
            #region 病情等级
            // Assigns the logged-in user's hospital to each imported row before merging, so
            // HospitalID values from the file are not used.
            sbData.icuRatingList.ToList().ForEach(n => n.HospitalID = ClientPub.curUserInfo.HospitalID);
            // Builds one Group per distinct year-month and DeptID. For example, three rows spread
            // over two months in one department give two groups, and two rows sharing month and
            // department give one.
            var data = sbData.icuRatingList.ToList().GroupBy(f => new { MDate = f.MDate.Value.ToString("yyyyMM"), f.DeptID }, f => new { f }).Select(g => new Group { DeptID = g.Key.DeptID, YearMoth = g.Key.MDate });
            List<Group> groups = new List<Group>();
            groups.AddRange(data);

            foreach (var item in groups)
            {
                // Compares trimmed DeptID values on both sides, so the trailing-space differences
                // that GroupBy keeps apart are ignored here.
                var modelList = sbData.icuRatingList.ToList().FindAll(n => n.MDate.Value.ToString("yyyyMM") == item.YearMoth && n.DeptID.Trim() == item.DeptID.Trim());
                List<IMServiceModel.IMService.ICURating> models = new List<IMServiceModel.IMService.ICURating>();
                // Catches a failed save from the previous iteration before any further service
                // call.
                if (reslut != "0")
                    break;

                reslut = ClientPub.ImService.GetICURatingList(out models, ClientPub.lic, item.YearMoth, item.DeptID.Trim());
                // A failed fetch ends the loop before an empty list can be saved for that month.
                if (reslut != "0")
                    break;
                // A server row is updated only when month, trimmed DeptID and IllnessLevel all
                // match. Imported rows with no matching server row are not added, because only the
                // fetched list is sent back.
                models.ForEach(m =>
                {
                    modelList.ForEach(n =>
                    {
                        if (m.MDate.Value.ToString("yyyyMM") == n.MDate.Value.ToString("yyyyMM") && m.DeptID.Trim() == n.DeptID.Trim() && m.IllnessLevel == n.IllnessLevel)
                        {
                            m.DeptID = n.DeptID.Trim();
                            m.HospitalID = n.HospitalID.Trim();
                            m.IllnessLevel = n.IllnessLevel.Trim();
                            m.LevelScore = n.LevelScore;
                            m.MDate = n.MDate;
                            m.MDSTATE = ModelState.MOD;
                            m.WeekFourCount = n.WeekFourCount;
                            m.WeekOneCount = n.WeekOneCount;
                            m.WeekThreeCount = n.WeekThreeCount;
                            m.WeekTwoCount = n.WeekTwoCount;
                        }
                    });
                });
                // Saves the merged list by month only; the department is carried inside the rows.
                reslut = ClientPub.ImService.SaveICURating(models, ClientPub.lic, item.YearMoth);
            }
            #endregion
            return reslut;
        }
        /// <summary>
        /// Same fetch-merge-save pattern as SaveICURating, but grouped and fetched by calendar year
        /// with no department key.
        /// </summary>
        private string SaveHygieneMonitor()
        {
            string reslut = "0";
            #region 卫生学监测
            sbData.hygieneMonitor.ToList().ForEach(n => n.HospitalID = ClientPub.curUserInfo.HospitalID);
            // Produces one Group per distinct year; DeptID and YearMoth stay null for these
            // groups.
            var data = sbData.hygieneMonitor.ToList().GroupBy(f => new { MDate = f.MDate.Value.ToString("yyyy") }, f => new { f }).Select(g => new Group { Year = g.Key.MDate });
            List<Group> groups = new List<Group>();
            groups.AddRange(data);
            foreach (var item in groups)
            {
                var modelList = sbData.hygieneMonitor.ToList().FindAll(n => n.MDate.Value.ToString("yyyy") == item.Year);
                List<HygieneMonitor> models = new List<HygieneMonitor>();
                if (reslut != "0")
                    break;

                reslut = ClientPub.ImService.GetHygieneMonitorList(out models, ClientPub.lic, item.Year);
                if (reslut != "0")
                    break;
                models.ForEach(m =>
                {
                    modelList.ForEach(n =>
                    {
                        // Matching uses the month alone, so every imported row from a given month
                        // overwrites each server row of that month, and the last matching row in
                        // file order wins.
                        if (m.MDate.Value.ToString("yyyyMM") == n.MDate.Value.ToString("yyyyMM"))
                        {
                            m.HospitalID = n.HospitalID;
                            m.JPassCount = n.JPassCount;
                            m.JPassRate = n.JPassRate;
                            m.JSamplesCount = n.JSamplesCount;
                            m.KPassCount = n.KPassCount;
                            m.KPassRate = n.KPassRate;
                            m.KSamplesCount = n.KSamplesCount;
                            m.MDate = n.MDate;
                            m.MDSTATE = ModelState.MOD;
                            m.NPassCount = n.NPassCount;
                            m.NPassRate = n.NPassRate;
                            m.NSamplesCount = n.NSamplesCount;
                            m.PPassCount = n.PPassCount;
                            m.PPassRate = n.PPassRate;
                            m.PSamplesCount = n.PSamplesCount;
                            m.SamplesCombined = n.SamplesCombined;
                            m.SPassCount = n.SPassCount;
                            m.SPassRate = n.SPassRate;
                            m.SSamplesCount = n.SSamplesCount;
                            m.WPassCount = n.WPassCount;
                            m.WPassRate = n.WPassRate;
                            m.WSamplesCount = n.WSamplesCount;
                            m.XPassCount = n.XPassCount;
                            m.XPassRate = n.XPassRate;
                            m.XSamplesCount = n.XSamplesCount;
                            m.YPassCount = n.YPassCount;
                            m.YPassRate = n.YPassRate;
                            m.YSamplesCount = n.YSamplesCount;
                            m.HospitalID = n.HospitalID;
                            m.JPassCount = n.JPassCount;
                            m.JPassRate = n.JPassRate;
                            m.JSamplesCount = n.JSamplesCount;
                            m.KPassCount = n.KPassCount;
                            m.KPassRate = n.KPassRate;
                            m.KSamplesCount = n.KSamplesCount;
                            m.MDate = n.MDate;
                            m.MDSTATE = ModelState.MOD;
                            m.NPassCount = n.NPassCount;
                            m.NPassRate = n.NPassRate;
                            m.NSamplesCount = n.NSamplesCount;
                            m.PPassCount = n.PPassCount;
                            m.PPassRate = n.PPassRate;
                            m.PSamplesCount = n.PSamplesCount;
                            m.SamplesCombined = n.SamplesCombined;
                            m.SPassCount = n.SPassCount;
                            m.SPassRate = n.SPassRate;
                            m.SSamplesCount = n.SSamplesCount;
                            m.WPassCount = n.WPassCount;
                            m.WPassRate = n.WPassRate;
                            m.WSamplesCount = n.WSamplesCount;
                            m.XPassCount = n.XPassCount;
                            m.XPassRate = n.XPassRate;
                            m.XSamplesCount = n.XSamplesCount;
                            m.YPassCount = n.YPassCount;
                            m.YPassRate = n.YPassRate;
                            m.YSamplesCount = n.YSamplesCount;
                        }
                    });
                });
                reslut = ClientPub.ImService.SaveHygieneMonitor(models, ClientPub.lic, item.Year);
            }
            #endregion
            return reslut;
        }
        /// <summary>
        /// Per month and department, fetches the daily log sums together with the monthly parameter
        /// record, merges both, and saves them in one call. Both imported lists receive the current
        /// user's hospital first.
        /// </summary>
        private string SaveICULogSum()
        {
            string reslut = "0";
            #region ICU日志
            sbData.icuLogSumList.ToList().ForEach(n => n.HospitalID = ClientPub.curUserInfo.HospitalID);
            sbData.icuPatientLogParas.ToList().ForEach(n => n.HospitalID = ClientPub.curUserInfo.HospitalID);

            var data = sbData.icuLogSumList.ToList().GroupBy(f => new { MDate = f.MDate.Value.ToString("yyyyMM"), f.DeptID }, f => new { f }).Select(g => new Group { DeptID = g.Key.DeptID, YearMoth = g.Key.MDate });
            List<Group> groups = new List<Group>();
            groups.AddRange(data);

            foreach (var item in groups)
            {
                var sumList = sbData.icuLogSumList.ToList().FindAll(n => n.MDate.Value.ToString("yyyyMM") == item.YearMoth && n.DeptID.Trim() == item.DeptID.Trim());
                // The key is LogYear followed by LogMonth, so this matches the six-character
                // year-month only when LogMonth is two digits. Find returns the first match or
                // null.
                var sumPara = sbData.icuPatientLogParas.ToList().Find(n => n.LogYear.Trim() + n.LogMonth.Trim() == item.YearMoth && n.DeptID.Trim() == item.DeptID.Trim());
                List<IMServiceModel.IMService.ICULogSum> ss = new List<IMServiceModel.IMService.ICULogSum>();
                // This local sp hides the file-dialog field of the same name for the rest of the
                // loop body.
                IMServiceModel.IMService.ICUPatientLogParas sp = new ICUPatientLogParas();
                if (reslut != "0")
                    break;
                // The parameter record is merged before this result is checked; the check before
                // the save call is what stops a failed fetch from being saved.
                reslut = ClientPub.ImService.GetICULogSumList(out ss, out sp, ClientPub.lic, item.YearMoth, item.DeptID.Trim());
                if (sumPara != null)
                {
                    // When the server has no parameter record yet, an empty one is created so the
                    // imported values can still be saved.
                    if (sp == null)
                        sp = new ICUPatientLogParas();
                    sp.CAUTI = sumPara.CAUTI;
                    sp.CRBSI = sumPara.CRBSI;
                    sp.CRRT = sumPara.CRRT;
                    sp.DeptID = sumPara.DeptID.Trim();
                    sp.HospitalID = sumPara.HospitalID.Trim();
                    sp.LogMonth = sumPara.LogMonth.Trim();
                    sp.LogYear = sumPara.LogYear.Trim();
                    sp.GRLCS = sumPara.GRLCS;
                    sp.MDSTATE = ModelState.MOD;
                    sp.VAP = sumPara.VAP;
                }
                else
                {
                    // With no imported parameters for this group, null is passed to the save call
                    // rather than the fetched record.
                    sp = null;
                }

                ss.ForEach(m =>
                {
                    sumList.ForEach(n =>
                    {
                        // Daily rows match on the full date and trimmed department, unlike the
                        // month-level matching of the other stages.
                        if (m.MDate.Value.ToString("yyyyMMdd") == n.MDate.Value.ToString("yyyyMMdd") && m.DeptID.Trim() == n.DeptID.Trim())
                        {
                            m.BHCount = n.BHCount;
                            m.BHHours = n.BHHours;
                            m.BMCount = n.BMCount;
                            m.CVCCount = n.CVCCount;
                            m.DeptID = n.DeptID.Trim();
                            m.HospitalID = n.HospitalID.Trim();
                            m.MDate = n.MDate;
                            m.MDSTATE = ModelState.MOD;
                            m.NewInCount = n.NewInCount;
                            m.PatientCount = n.PatientCount;
                            m.RUTCount = n.RUTCount;
                        }
                    });

                });
                if (reslut != "0")
                    break;
                reslut = ClientPub.ImService.SaveICULogSum(ss, ClientPub.lic, item.YearMoth, sp);
            }
            #endregion
            return reslut;
        }
        /// <summary>
        /// Same year-grouped fetch-merge-save pattern as SaveHygieneMonitor, applied to the
        /// comprehensive case counts and matched by month.
        /// </summary>
        private string SaveCaseMonitor()
        {
            string reslut = "0";
            #region 综合病例
            sbData.caseMonitor.ToList().ForEach(n => n.HospitalID = ClientPub.curUserInfo.HospitalID);

            var data = sbData.caseMonitor.ToList().GroupBy(f => new { MDate = f.MDate.Value.ToString("yyyy") }, f => new { f }).Select(g => new Group { Year = g.Key.MDate });
            List<Group> groups = new List<Group>();
            groups.AddRange(data);
            foreach (var item in groups)
            {
                var modelList = sbData.caseMonitor.ToList().FindAll(n => n.MDate.Value.ToString("yyyy") == item.Year);
                List<CaseMonitor> models = new List<CaseMonitor>();

                if (reslut != "0")
                    break;
                reslut = ClientPub.ImService.GetCaseMonitorList(out models, ClientPub.lic, item.Year);
                if (reslut != "0")
                    break;

                models.ForEach(m =>
                {
                    modelList.ForEach(n =>
                    {
                        if (m.MDate.Value.ToString("yyyyMM") == n.MDate.Value.ToString("yyyyMM"))
                        {
                            m.BloodCount = n.BloodCount;
                            m.CasesCount = n.CasesCount;
                            m.GutCount = n.GutCount;
                            m.HospitalID = n.HospitalID;
                            m.InfectionCount = n.InfectionCount;
                            m.LeaveCount = n.LeaveCount;
                            m.LRespireCount = n.LRespireCount;
                            m.MDate = n.MDate;
                            m.MDSTATE = ModelState.MOD;
                            m.OtherCount = n.OtherCount;
                            m.Remark = n.Remark; ;
                            m.SkinCount = n.SkinCount;
                            m.SurgicalCount = n.SurgicalCount;
                            m.URespireCount = n.URespireCount;
                            m.UrinaryCount = n.UrinaryCount;

                        }
                    });
                });
                reslut = ClientPub.ImService.SaveCaseMonitor(models, ClientPub.lic, item.Year);
            }
            #endregion
            return reslut;
        }
        /// <summary>
        /// Saves patient records one at a time and, only if all succeed, sends every
        /// hospital-infection row in a single call. Unlike the other stages, no server data is
        /// fetched first, and HospitalID comes from the file rather than the logged-in user.
        /// </summary>
        private string SaveICUGA()
        {
            string reslut = "0";
            #region ICU监测

            #region Ries
            foreach (var item in sbData.patientInfList)
            {
                // Checked before each save, so the first failed patient save stops the loop and
                // its message is returned, and the infection save below is skipped.
                if (reslut != "0")
                    break;
                // Copies each imported patient field by field into the service's PatientInf type.
                IMServiceModel.IMService.PatientInf model = new PatientInf();
                model.PatientNo = item.PatientNo;
                model.SurveyDate = item.SurveyDate;
                model.InNo = item.InNo;
                model.InTimes = item.InTimes;
                model.InDeptID = item.InDeptID;
                model.PatientName = item.PatientName;
                model.InDate = item.InDate;
                model.OutDeptID = item.OutDeptID;
                model.Sex = item.Sex;
                model.Birthdate = item.Birthdate;
                model.AgeYear = item.AgeYear;
                model.AgeMonth = item.AgeMonth;
                model.AgeDay = item.AgeDay;
                model.OutDate = item.OutDate;
                model.Expense = item.Expense;
                model.SurveyorID = item.SurveyorID;
                model.IsReported = item.IsReported;
                model.SurgeryDoctorID = item.SurgeryDoctorID;
                model.ICD10 = item.ICD10;
                model.OutCome = item.OutCome;
                model.Weight = item.Weight;
                model.IsDiagnosed = item.IsDiagnosed;
                model.EditDate = item.EditDate;
                model.EditorID = item.EditorID;
                model.HospitalID = item.HospitalID;
                model.BedNO = item.BedNO;
                reslut = ClientPub.ImService.SavePatientInf(model, ClientPub.lic);
            }
            #endregion

            #region 医院感染监测
            if (reslut == "0")
            {
                List<HospitalInfection> modelList = new List<HospitalInfection>();
                // Every infection row is marked MOD, and HIR is converted to the service's
                // HIRelationship enum by a numeric cast.
                sbData.hinfectList.ToList().ForEach(n =>
                {
                    HospitalInfection model = new HospitalInfection();
                    model.Byt = n.Byt;
                    model.HIR = (HIRelationship)n.HIR;
                    model.InDeptID = n.InDeptID;
                    model.InfectionDateTime = n.InfectionDateTime;
                    model.InfectionId = n.InfectionId;
                    model.InfrctionXh = n.InfrctionXh;
                    model.MDSTATE = ModelState.MOD;
                    model.PatientNo = n.PatientNo;
                    model.SitesID = n.SitesID;
                    model.SpecimenID = n.SpecimenID;
                    model.TestDate = n.TestDate;
                    modelList.Add(model);
                });
                reslut = ClientPub.ImService.SaveHospitalInfection(ClientPub.lic, modelList);
            }
            #endregion

            #endregion
            return reslut;
        }
        /// <summary>
        /// Key for the per-group loops: monthly stages fill DeptID and YearMoth, yearly stages fill
        /// only Year.
        /// </summary>
        public class Group
        {
            public string DeptID { get; set; }
            public string YearMoth { get; set; }
            public string Year { get; set; }
        }
    }
}
