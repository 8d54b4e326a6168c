/*
 * Reads sample import files with XmlSerializer, the way the client reads them, and checks how the
 * model classes map them. The packaged VSZXSB report must fill all seven sections and compute its
 * pass rates from the counts, and a malformed value must refuse the whole file.
 * InvestigationRecord is read under the root DomainBase and written back in the same form. A bare
 * record must still expose empty parts, and a bad date must fail the read. The Report and Record
 * constants are the sample files, and ReadReport and RecordSerializer are the two reading paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using InfectionMonitor.UCControlLibrary.Model;
using Xunit;

namespace UCControlLibrary.Tests
{
    /// <summary>
    /// The import files 012 reads: the packaged report (VSZXSB, read by UCImportData) and the
    /// records of the VALVOZO batch (InvestigationRecord, written and sent one by one by
    /// ValvozoUploadBatch.LoadXML).
    /// </summary>
    public class ModelTests
    {
        /// <summary>
        /// The first rating has DeptID "0101 " with a trailing space and a nil WeekThreeCount. The
        /// second has no counts. The hygiene row states WPassRate 10 although its counts give 45 of
        /// 50.
        /// </summary>
        private const string Report =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<VSZXSB xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
  <icuRatingList>
    <SICURating><ID>1</ID><DeptID>0101 </DeptID><MDate>2013-03-01T00:00:00</MDate><LevelScore>2</LevelScore><IllnessLevel>B</IllnessLevel><WeekOneCount>3</WeekOneCount><WeekTwoCount>4</WeekTwoCount><WeekThreeCount xsi:nil=""true"" /><WeekFourCount>1</WeekFourCount><HospitalID>X</HospitalID></SICURating>
    <SICURating><ID>2</ID><DeptID>0101</DeptID><MDate>2013-04-01T00:00:00</MDate><IllnessLevel>A</IllnessLevel><HospitalID>X</HospitalID></SICURating>
  </icuRatingList>
  <hygieneMonitor>
    <SHygieneMonitor><MDate>2013-03-01T00:00:00</MDate><WSamplesCount>50</WSamplesCount><WPassCount>45</WPassCount><WPassRate>10</WPassRate><KSamplesCount>0</KSamplesCount><KPassCount>0</KPassCount><HospitalID>X</HospitalID></SHygieneMonitor>
  </hygieneMonitor>
  <icuLogSumList>
    <SICULogSum><ID>7</ID><NewInCount>2</NewInCount><PatientCount>10</PatientCount><MDate>2013-03-05T00:00:00</MDate><IsReported>false</IsReported><DeptID>0101</DeptID></SICULogSum>
  </icuLogSumList>
  <icuPatientLogParas>
    <SICUPatientLogParas><ID>3</ID><DeptID>0101</DeptID><LogYear>2013</LogYear><LogMonth>03</LogMonth><GRLCS>1</GRLCS><VAP>2</VAP></SICUPatientLogParas>
  </icuPatientLogParas>
  <caseMonitor>
    <SCaseMonitor><MDate>2013-03-01T00:00:00</MDate><LeaveCount>1200</LeaveCount><InfectionCount>3</InfectionCount><RecordDate>2013-04-02T00:00:00</RecordDate><HospitalID>X</HospitalID></SCaseMonitor>
  </caseMonitor>
  <patientInfList>
    <SPatientInf><PatientNo>P1</PatientNo><InDeptID>0101</InDeptID><PatientName>张三</PatientName><Sex>1</Sex><IsReported>false</IsReported><IsDiagnosed>true</IsDiagnosed></SPatientInf>
  </patientInfList>
  <hinfectList>
    <SHospitalInfection><PatientNo>P1</PatientNo><SitesID>02</SitesID><HIR>PromoteDie</HIR><InfrctionXh>1</InfrctionXh><InDeptID>0101</InDeptID></SHospitalInfection>
  </hinfectList>
</VSZXSB>";

        private static VSZXSB ReadReport(string xml)
        {
            // As UCImportData.GetXml reads the chosen file.
            XmlSerializer xmlSer = new XmlSerializer(typeof(VSZXSB));
            // Encoded as UTF-8 to match the declaration.
            using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                // Any value that cannot be read makes Deserialize throw InvalidOperationException
                // for the whole document.
                return (VSZXSB)xmlSer.Deserialize(stream);
            }
        }

        [Fact]
        public void ReportFileFillsEverySectionTheImportSaves()
        {
            VSZXSB data = ReadReport(Report);

            Assert.Equal(2, data.icuRatingList.Count);
            Assert.Single(data.hygieneMonitor);
            Assert.Single(data.icuLogSumList);
            Assert.Single(data.icuPatientLogParas);
            Assert.Single(data.caseMonitor);
            Assert.Single(data.patientInfList);
            Assert.Single(data.hinfectList);
            // The values the import matches server rows by (month, dept, level) and copies over.
            SICURating rating = data.icuRatingList[0];
            // The import matches rows by month, formatted as yyyyMM, so 2013-03-01 gives "201303".
            Assert.Equal("201303", rating.MDate.Value.ToString("yyyyMM"));
            // Trim is needed because the file has a trailing space.
            Assert.Equal("0101", rating.DeptID.Trim());
            Assert.Equal("B", rating.IllnessLevel);
            Assert.Equal(3, rating.WeekOneCount);
            // xsi:nil reads as null, not 0.
            Assert.Null(rating.WeekThreeCount);
            Assert.Equal("2013", data.icuPatientLogParas[0].LogYear);
            Assert.Equal(2, data.icuPatientLogParas[0].VAP);
            Assert.Equal(1200, data.caseMonitor[0].LeaveCount);
            // A missing element stays null.
            Assert.Null(data.caseMonitor[0].OtherCount);
            Assert.True(data.patientInfList[0].IsDiagnosed);
            Assert.Equal(SHospitalInfection.HIRelationship.PromoteDie, data.hinfectList[0].HIR);
        }

        [Fact]
        public void HygienePassRateFollowsTheCountsNotTheFile()
        {
            SHygieneMonitor row = ReadReport(Report).hygieneMonitor[0];

            // The rate is computed from the counts: 45 / 50 × 100 = 90.00, and the 10 in the file
            // is ignored.
            Assert.Equal(90.00m, row.WPassRate);
            // No samples: no rate rather than a division by zero.
            Assert.Null(row.KPassRate);
            // Counts never given: no rate.
            Assert.Null(row.SPassRate);
        }

        [Fact]
        public void UnreadableReportFileIsRefused()
        {
            // Only the second rating's date is broken, yet the whole file is refused.
            string bad = Report.Replace("<MDate>2013-04-01T00:00:00</MDate>", "<MDate>四月</MDate>");

            Assert.Throws<InvalidOperationException>(() => ReadReport(bad));
        }

        /// <summary>
        /// The date uses a space-separated form rather than the XML dateTime form. One infection
        /// position has an empty PartName, and Sex and StandardOffice carry padding spaces.
        /// </summary>
        private const string Record =
@"<?xml version=""1.0""?>
<DomainBase xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <PatientsInfo><PatientNumber>ZY001</PatientNumber><StandardOffice> 内科 </StandardOffice><Name>李四</Name><Sex> 男 </Sex></PatientsInfo>
  <HospitalInfection>
    <HasInfection>True</HasInfection>
    <HospitalInfectionPsitions>
      <InfectionPsitions><PartName>下呼吸道</PartName><Pathogens1>肺炎克雷伯菌</Pathogens1></InfectionPsitions>
      <InfectionPsitions><PartName /></InfectionPsitions>
    </HospitalInfectionPsitions>
  </HospitalInfection>
  <ResistantInfoList><ResistantInfo><Name>MRSA</Name></ResistantInfo></ResistantInfoList>
  <UseAntibacterialDrug><Purpose>治疗</Purpose></UseAntibacterialDrug>
  <InvestigateUser>王五</InvestigateUser>
  <InvestigateDate>2013-05-06 08:30:00</InvestigateDate>
</DomainBase>";

        private static XmlSerializer RecordSerializer()
        {
            // The form LoadXML writes each record in before sending it.
            return new XmlSerializer(typeof(InvestigationRecord), new XmlRootAttribute("DomainBase"));
        }

        [Fact]
        public void BatchRecordIsReadAndWrittenBackInTheSentForm()
        {
            InvestigationRecord record = (InvestigationRecord)RecordSerializer().Deserialize(new StringReader(Record));

            Assert.Equal("ZY001", record.PatientDetails.PatientNumber);
            // HasInfection stays the string "True" and is not turned into a bool.
            Assert.Equal("True", record.InfectionDetails.HasInfection);
            // An empty PartName element reads as "", not null.
            Assert.Equal(new[] { "下呼吸道", "" }, record.InfectionDetails.HospitalInfectionPsitions.Select(p => p.PartName));
            Assert.Equal(new DateTime(2013, 5, 6, 8, 30, 0), record.InvestigateDate);

            StringWriter written = new StringWriter();
            RecordSerializer().Serialize(written, record);
            // The date is written back in the same space-separated form it was read in.
            Assert.Contains("<InvestigateDate>2013-05-06 08:30:00</InvestigateDate>", written.ToString());
            Assert.Contains("<DomainBase", written.ToString());
            // The parts the batch does not read itself are sent on as they were.
            Assert.Contains("<ResistantInfoList><ResistantInfo><Name>MRSA</Name></ResistantInfo></ResistantInfoList>", written.ToString().Replace("\r", "").Replace("\n", "").Replace("  ", ""));
            Assert.Contains("<Purpose>治疗</Purpose>", written.ToString());
        }

        [Fact]
        public void BatchRecordWithoutItsPartsStillHasThemEmpty()
        {
            // A record with nothing but the user, to show what the defaults are.
            InvestigationRecord record = (InvestigationRecord)RecordSerializer().Deserialize(new StringReader("<DomainBase><InvestigateUser>王五</InvestigateUser></DomainBase>"));

            // ToPerson reads these without checks.
            Assert.Equal("", record.InfectionDetails.HasInfection);
            Assert.Empty(record.InfectionDetails.HospitalInfectionPsitions);
            Assert.Empty(record.InfectionDetails.CommunityInfectionPsitions);
            Assert.NotNull(record.PatientDetails);
            // A missing date stays DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, record.InvestigateDate);
        }

        [Fact]
        public void BatchRecordWithAnUnreadableDateFailsTheLoad()
        {
            string bad = Record.Replace("2013-05-06 08:30:00", "昨天");

            // Text that is not a date fails the whole read with InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => RecordSerializer().Deserialize(new StringReader(bad)));
        }
    }
}
