/*
 * Stores hospital records as child elements of one XML file, keyed by a Code attribute, and maps
 * them to and from DataSet rows and HospitalInfo models. Load creates the file with an empty root
 * when it is missing and rereads it on every call, so no state is kept between calls, and each
 * write saves the whole tree back. Find is the shared lookup for Exists, Mod, Del and GetList, and
 * GetModel goes through GetList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DraraTec;

namespace RenveRa.XMLDAL
{
    /// <summary>
    /// 数据访问类:HospitalInfo（XML文件，Code为键）
    /// </summary>
    internal static class HospitalInfoDal
    {
        private static string xmlPath = Pub.path + "HospitalInfo.XML";
        /// <summary>
        /// Drives both directions of the mapping: ToElement reads these properties by reflection,
        /// and GetDataTable and GetList turn them into string columns. Any name added here must
        /// also be a public property of the model.
        /// </summary>
        private static readonly string[] fields = { "ID", "Name", "Pym", "Xxklxr", "Xxklxdh", "Yydz", "Yydj", "Zt", "Qyrq", "Fyxq", "Bz", "LIC", "MCode", "EditUser", "EditTime" };

        private static XElement Load()
        {
            if (!File.Exists(xmlPath))
            {
                new XElement("HospitalInfo").Save(xmlPath);
            }
            return XElement.Load(xmlPath);
        }

        private static List<XElement> Find(XElement rootElement, string code)
        {
            // Descendants skips the root itself even though it has the same name, so only child
            // records match. Every record must carry a Code attribute or Value throws. The list is
            // materialised so Mod and Del can replace or remove matches while walking it.
            return rootElement.Descendants("HospitalInfo").Where(target => target.Attribute("Code").Value == code).ToList();
        }

        internal static bool Exists(string code)
        {
            return Find(Load(), code).Count > 0;
        }

        internal static int Add(RenveRa.Model.HospitalInfo model)
        {
            XElement rootElement = Load();
            rootElement.Add(ToElement(model));
            rootElement.Save(xmlPath);
            return 1;
        }

        internal static int Mod(RenveRa.Model.HospitalInfo model)
        {
            XElement rootElement = Load();
            List<XElement> items = Find(rootElement, model.Code);
            items.ForEach(item => item.ReplaceWith(ToElement(model)));
            rootElement.Save(xmlPath);
            // Returns the number of replaced records, which is 0 when the code is absent; the
            // model is not added in that case, yet the file is still saved.
            return items.Count;
        }

        internal static int Del(string code)
        {
            XElement rootElement = Load();
            List<XElement> items = Find(rootElement, code);
            items.ForEach(item => item.Remove());
            rootElement.Save(xmlPath);
            return items.Count;
        }

        /// <summary>
        /// 得到一个对象实体，没有时返回null
        /// </summary>
        internal static RenveRa.Model.HospitalInfo GetModel(string code)
        {
            // A null or empty code makes GetList return every record, so the first stored hospital
            // comes back; an unknown code yields an empty table and therefore null.
            return HospitalInfoService.DataTableToList(GetList(code).Tables[0]).FirstOrDefault();
        }

        /// <summary>
        /// 获得数据列表，条件为医院编码
        /// </summary>
        internal static DataSet GetList(string strWhere)
        {
            XElement rootElement = Load();
            DataTable table = GetDataTable();
            // strWhere is a Code value, not a filter expression; null or empty lists all records.
            foreach (XElement item in string.IsNullOrEmpty(strWhere) ? rootElement.Descendants("HospitalInfo").ToList() : Find(rootElement, strWhere))
            {
                DataRow row = table.NewRow();
                row["Code"] = item.Attribute("Code").Value;
                foreach (string field in fields)
                {
                    row[field] = WelvaraConvert.IsNullOrEmpty((string)item.Element(field), DBNull.Value);
                }
                table.Rows.Add(row);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// 获得空数据表结构
        /// </summary>
        internal static DataTable GetDataTable()
        {
            DataTable table = new DataTable("HospitalInfo");
            table.Columns.Add("Code", typeof(string));
            foreach (string field in fields)
            {
                table.Columns.Add(field, typeof(string));
            }
            return table;
        }

        private static XElement ToElement(RenveRa.Model.HospitalInfo model)
        {
            // A null property produces an empty element, which GetList later reads back as an
            // empty string.
            return new XElement("HospitalInfo", new XAttribute("Code", model.Code),
                fields.Select(field => new XElement(field, typeof(RenveRa.Model.HospitalInfo).GetProperty(field).GetValue(model, null))));
        }
    }
}
