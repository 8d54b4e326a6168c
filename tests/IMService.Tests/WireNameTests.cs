/*
 * Serializes the service DTOs with DataContractSerializer or XmlSerializer and reads them back.
 * The checks cover the XML element names and namespaces, as well as the values that survive the
 * trip. DataContractSerializer puts unnamed contracts under the datacontract.org namespace plus
 * the CLR namespace. Two such namespaces are held as constants, and Value looks elements up by
 * name within them. The XmlSerializer file test reads element names with no namespace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using System.Xml.Serialization;
using IMServiceModel.IMService;
using InfectionMonitorDTO;
using SZXSBDTO;
using Xunit;

namespace IMService.Tests
{
    /// <summary>
    /// The renamed DTOs travel under the names the IM service contract fixes: a serialization round
    /// trip checks the element names on the wire and that the values come back.
    /// </summary>
    public class WireNameTests
    {
        /// <summary>
        /// Names under this namespace match the service contract even where the CLR type is named
        /// differently, such as InfectionIndicatorDetailDTO travelling as DSsxzbMx.
        /// </summary>
        private const string Dto = "http://schemas.datacontract.org/2004/07/InfectionMonitorDTO";
        private const string Model = "http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model";

        /// <summary>
        /// Writes once and uses the same bytes twice: once deserialized for value checks, once
        /// parsed as XML for name checks. Each read needs the stream rewound to 0, because the
        /// previous step leaves the position at the end.
        /// </summary>
        private static XElement RoundTrip<T>(T value, out T back)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                back = (T)serializer.ReadObject(stream);
                stream.Position = 0;
                return XElement.Load(stream);
            }
        }

        private static string Value(XElement root, string ns, string name)
        {
            // Single fails when the name is missing or appears more than once, so every name
            // checked must occur exactly once in the graph.
            return root.Descendants(XName.Get(name, ns)).Single().Value;
        }

        [Fact]
        public void Survey_dtos_travel_under_the_contract_names_of_the_service()
        {
            // Four nested DTOs are filled so one document holds the survey root, the nested survey
            // with its staff list, one match case and the hospital info.
            var survey = new DYygrfdppdcb { ID = 3, Tbyy = "H01", Tbsj = new DateTime(2020, 3, 1) };
            survey.Yygrglbddcb = new InfectionSurveyDto { BGZyblrs1 = 12, Sz = "1", IsZzry = true };
            survey.Yygrglbddcb.RyjgList.Add(new InfectionSurveyStaffDto { Xm = "李四", Pxcs1 = 2 });
            survey.YygrfdppdcbMxList.Add(new InfectionMatchCaseDTO { Bqfz11 = "高血压", Rysj11 = new DateTime(2020, 1, 2) });
            survey.YygrglbddcbSy = new HospitalInfoDto { Yymc = "甲医院", Cws = 500 };

            DYygrfdppdcb back;
            var xml = RoundTrip(survey, out back);

            Assert.Equal(XName.Get("DYygrfdppdcb", Dto), xml.Name);
            Assert.Equal("12", Value(xml, Dto, "BGZyblrs1"));
            Assert.Equal("高血压", Value(xml, Dto, "Bqfz11"));
            Assert.Equal("甲医院", Value(xml, Dto, "Yymc"));
            // The match-case list item goes out as DYygrfdppdcbMx, not under its CLR type name
            // InfectionMatchCaseDTO.
            Assert.Single(xml.Descendants(XName.Get("DYygrfdppdcbMx", Dto)));
            Assert.Equal(12, back.Yygrglbddcb.BGZyblrs1);
            Assert.Equal("李四", back.Yygrglbddcb.RyjgList.Single().Xm);
            Assert.Equal(new DateTime(2020, 1, 2), back.YygrfdppdcbMxList.Single().Rysj11);
            Assert.Equal(500, back.YygrglbddcbSy.Cws);
        }

        [Fact]
        public void Indicator_and_test_result_dtos_keep_the_names_of_their_data_contracts()
        {
            InfectionIndicatorDetailDTO detail;
            // MDSTATE is part of the contract too, and MOD comes back unchanged.
            Assert.Equal(XName.Get("DSsxzbMx", Dto), RoundTrip(new InfectionIndicatorDetailDTO { XfsGrZrs = 5, MDSTATE = SysPub.Enums.ModelState.MOD }, out detail).Name);
            Assert.Equal(5, detail.XfsGrZrs);
            Assert.Equal(SysPub.Enums.ModelState.MOD, detail.MDSTATE);
            InfectionIndicatorListDTO item;
            Assert.Equal(XName.Get("DSsxzbYyLb", Dto), RoundTrip(new InfectionIndicatorListDTO { YyCode = "H01" }, out item).Name);
            DYmTestResult result;
            var xml = RoundTrip(new DYmTestResult { Jym = "KPC", NY = "2020-01" }, out result);
            Assert.Equal("KPC", Value(xml, Dto, "Jym"));
            Assert.Equal("2020-01", result.NY);
        }

        [Fact]
        public void Lab_and_icu_dtos_use_the_pinyin_member_names_the_callers_and_the_service_share()
        {
            var request = new DJysqd { Sfzh = "510", Sjjm = "血液", Tbsj = new DateTime(2020, 2, 2) };
            request.ResultList.Add(new SusceptibilityResultDto { ResutCode = "2.1.1", Ff = "MIC", SIR = "R" });
            DJysqd back;
            var xml = RoundTrip(request, out back);
            Assert.Equal("510", Value(xml, Dto, "Sfzh"));
            Assert.Equal("MIC", Value(xml, Dto, "Ff"));
            Assert.Equal("R", back.ResultList.Single().SIR);

            DJysqdbrxq patient;
            xml = RoundTrip(new DJysqdbrxq { Mz = "汉", Crejcqkjywmc1 = "美罗培南", PPI = "是" }, out patient);
            Assert.Equal("美罗培南", Value(xml, Dto, "Crejcqkjywmc1"));
            Assert.Equal("汉", patient.Mz);

            DICUKsxx icu;
            xml = RoundTrip(new DICUKsxx { Ksmc = "综合ICU", Hjqjglfs = "自管", Ysrs = 3 }, out icu);
            Assert.Equal("综合ICU", Value(xml, Dto, "Ksmc"));
            Assert.Equal(3, icu.Ysrs);

            InspectionItemDto inspection;
            xml = RoundTrip(new InspectionItemDto { Yybm = "H01", Zf = 90 }, out inspection);
            Assert.Equal("H01", Value(xml, Dto, "Yybm"));
            Assert.Equal(90, inspection.Zf);
        }

        [Fact]
        public void Infection_records_travel_with_the_wire_names_and_placeholders_as_None()
        {
            HospitalInfection back;
            // NoDataMark values of both enums are written as "None" on the wire but still read
            // back as NoDataMark.
            var xml = RoundTrip(new HospitalInfection { Byt = "肺炎", HIR = HIRelationship.NoDataMark, IInfection = InstrumentInfection.NoDataMark, ct = CategoryType.YYDJ }, out back);
            Assert.Equal("肺炎", Value(xml, Model, "Byt"));
            Assert.Equal("None", Value(xml, Model, "HIR"));
            Assert.Equal("None", Value(xml, Model, "IInfection"));
            Assert.Equal("YYDJ", Value(xml, Model, "ct"));
            Assert.Equal(HIRelationship.NoDataMark, back.HIR);

            xml = RoundTrip(new HospitalInfection { HIR = HIRelationship.Promote, IInfection = InstrumentInfection.Xlgr }, out back);
            // Promote travels as "PromoteDie", so the wire text and the member name differ.
            Assert.Equal("PromoteDie", Value(xml, Model, "HIR"));
            Assert.Equal(HIRelationship.Promote, back.HIR);

            InfectionMorbidity morbidity;
            xml = RoundTrip(new InfectionMorbidity { Brryygrlcfbl = 1.25m, Zqxyyrs = 4 }, out morbidity);
            // The decimal is written as 1.25 with a dot, independent of the machine culture.
            Assert.Equal("1.25", Value(xml, Model, "Brryygrlcfbl"));
            Assert.Equal(4, morbidity.Zqxyyrs);
        }

        [Fact]
        public void The_user_travels_as_the_user_server_record_plus_its_hospital()
        {
            UserInfo back;
            var xml = RoundTrip(new UserInfo { Number = "u1", Yhlx = "管理员", HospitalID = "H01", SeeAreas = "5101" }, out back);
            // Number sits in the namespace of UserInfo's base contract, while HospitalID, added by
            // UserInfo itself, sits in the Model namespace.
            Assert.Equal("u1", Value(xml, "http://schemas.datacontract.org/2004/07/RenveRa.Model", "Number"));
            Assert.Equal("H01", Value(xml, Model, "HospitalID"));
            Assert.Equal("管理员", back.Yhlx);
            Assert.Equal("5101", back.SeeAreas);
        }

        [Fact]
        public void Surgical_site_import_records_read_from_their_xml_file_by_pinyin_names()
        {
            // XmlSerializer writes elements named after the public members with no namespace,
            // which is why Descendants is called with bare names.
            var records = new List<DWkssjcDr> { new DWkssjcDr { Drssbh = "D1", SssbName = "腹腔镜", Asa = 2, KjywList = new List<DataTransfer.Surgery.KeyDrugDetail> { new DataTransfer.Surgery.KeyDrugDetail { Code = "K1", Name = "头孢" } } } };
            var serializer = new XmlSerializer(typeof(List<DWkssjcDr>));
            var writer = new StringWriter();
            serializer.Serialize(writer, records);
            var xml = XElement.Parse(writer.ToString());

            Assert.Equal("D1", xml.Descendants("Drssbh").Single().Value);
            Assert.Equal("2", xml.Descendants("Asa").Single().Value);
            var back = (List<DWkssjcDr>)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal("腹腔镜", back.Single().SssbName);
            Assert.Equal("头孢", back.Single().KjywList.Single().Name);
        }
    }
}
