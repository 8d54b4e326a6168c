/*
 * Two XML-serialisable holders that capture every child element and attribute they receive, so
 * XmlSerializer can read a record part and write it back unchanged without knowing its schema.
 */
using System.Xml;
using System.Xml.Serialization;

namespace InfectionMonitor.UCControlLibrary.Model
{
    /// <summary>
    /// 多重耐药菌：内容原样保留，随记录一起发送
    /// </summary>
    public class ResistantInfoList
    {
        [XmlAnyElement]
        public XmlElement[] Items { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] Attributes { get; set; }
    }

    /// <summary>
    /// 抗菌药物使用信息：内容原样保留，随记录一起发送
    /// </summary>
    public class UseAntibacterialDrug
    {
        [XmlAnyElement]
        public XmlElement[] Items { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] Attributes { get; set; }
    }
}
