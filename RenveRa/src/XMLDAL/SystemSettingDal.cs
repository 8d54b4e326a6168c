/*
 * Reads system settings from an XML file, creating it empty when missing, and returns the UserName
 * and LIC values of every SystemSetting element whose xtmc attribute equals the trimmed argument.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RenveRa.XMLDAL
{
    /// <summary>
    /// 数据访问类:SystemSetting（XML文件，xtmc为键）
    /// </summary>
    internal static class SystemSettingDal
    {
        private static string xmlPath = Pub.path + "SystemSetting.XML";

        /// <summary>
        /// 获得系统设置（UserName,LIC）
        /// </summary>
        internal static DataTable GetModel(string xtmc)
        {
            if (!File.Exists(xmlPath))
            {
                new XElement("SystemSetting").Save(xmlPath);
            }
            DataTable table = new DataTable("SystemSetting");
            table.Columns.Add("UserName", typeof(string));
            table.Columns.Add("LIC", typeof(string));
            // Only the argument is trimmed, not the stored attribute. A null xtmc throws on Trim,
            // and zero matches return an empty table.
            foreach (XElement item in XElement.Load(xmlPath).Descendants("SystemSetting").Where(target => (string)target.Attribute("xtmc") == xtmc.Trim()))
            {
                table.Rows.Add((string)item.Element("UserName"), (string)item.Element("LIC"));
            }
            return table;
        }
    }
}
