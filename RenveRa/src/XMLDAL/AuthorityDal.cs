/*
 * Keeps authority records in an XML file under Pub.path. Each record is one Authority element with
 * an id attribute and ModelName, OperName and OperDescribe children, all under a root element also
 * named Authority. Every method first calls CreateXML so the file exists, then loads the whole
 * document and works on it in memory; writes save the full file back. Reads return either a model
 * or a DataSet shaped like a table, and two lookups narrow the full list by OperName or userCode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using RenveRa.Model;
using DraraTec;
using System.IO;

namespace RenveRa.XMLDAL
{
    internal static class AuthorityDal
    {
        /// <summary>
        /// XML地址定义
        /// </summary>
        static string xmlPath = Pub.path + "Authority.XML";
        /// <summary>
        /// 创建一个XML文件，当没有这个文件时
        /// </summary>
        static void CreateXML()
        {
            // Writes an empty root only when the file is missing; an existing file is left
            // untouched.
            if (!File.Exists(xmlPath))
            {
                XElement xe = new XElement("Authority");
                xe.Save(xmlPath);
            }
        }
        internal static bool Exists(int id)
        {
            CreateXML();

            XElement xe = XElement.Load(xmlPath);
            // Descendants skips the element it is called on, so the root, though also named
            // Authority, is never matched. Every nested record needs an id attribute, or reading
            // Value throws.
            var pais = from target in xe.Descendants("Authority")
                       where (target.Attribute("id").Value == id.ToString())
                       select target;
            int i = 0;
            foreach (var pai in pais)
            {
                i = i + 1;
            }
            if (i > 0)
            {
                return true;
            }
            return false;
        }
        internal static int Add(RenveRa.Model.Authority model)
        {
            CreateXML();
            // The id is taken from model.Id as given. Add does not look for an existing record
            // with that id, so calling Exists first is up to the caller.
            XElement xe = new XElement("Authority",
                new XAttribute("id", model.Id), 
                new XElement("ModelName", model.ModelName),
                new XElement("OperName", model.OperName), 
                new XElement("OperDescribe", model.OperDescribe));
            XElement all = XElement.Load(xmlPath);
            all.Add(xe);
            all.Save(xmlPath);
            
            // Returns 1 on every completed call; a failure surfaces only as an exception from
            // loading or saving.
            return 1;
        }
        internal static int Mod(RenveRa.Model.Authority model)
        {
            CreateXML();
            XElement xe = XElement.Load(xmlPath);
            var pais = from target in xe.Descendants("Authority")
                       where (target.Attribute("id").Value == model.Id.ToString())
                       select target;

            // Every record with the id is updated. Each must already hold the three child
            // elements, since Element returns null for a missing one and SetValue would then
            // throw. If nothing matches, the file is saved unchanged and 1 is still returned.
            foreach (var pai in pais)
            {
                pai.Element("ModelName").SetValue(model.ModelName);
                pai.Element("OperName").SetValue(model.OperName);
                pai.Element("OperDescribe").SetValue(model.OperDescribe);
            }
            xe.Save(xmlPath);
            return 1;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static int Del(int id)
        {
            CreateXML();
            XElement xe = XElement.Load(xmlPath);
            var pais = from target in xe.Descendants("Authority")
                       where (target.Attribute("id").Value == id.ToString())
                       select target;
            // Removes every record carrying the id at once. An unknown id removes nothing, yet the
            // file is saved and 1 returned.
            pais.Remove();
            xe.Save(xmlPath);
            
            return 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static RenveRa.Model.Authority GetModel(int id)
        {

            CreateXML();
            RenveRa.Model.Authority model = new RenveRa.Model.Authority();
            XElement xe = XElement.Load(xmlPath);
            var pais = from target in xe.Descendants("Authority")
                       where (target.Attribute("id").Value == id.ToString())
                       select target;

            // Unlike the SQL classes, an unknown id returns the empty model built above, not null.
            // When several records share the id, the last one read wins.
            foreach (var pai in pais)
            {
                model.Id = DraraTec.WelvaraConvert.CInt( pai.Attribute("id").Value,0);
                model.ModelName = pai.Element("ModelName").Value;
                model.OperName = pai.Element("OperName").Value;
                model.OperDescribe = pai.Element("OperDescribe").Value;
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static DataSet GetList(string strWhere)
        {
            CreateXML();
            DataSet ds = new DataSet();
            XElement xe = XElement.Load(xmlPath);
            IEnumerable<XElement> pais;
            var where = strWhere;
            // Only an exact empty string lists every record. Any other value is compared with the
            // id attribute as text, so "7" matches id="7" but "07" does not, and a null strWhere
            // matches nothing.
            if (where == "")
            {
                pais = from target in xe.Descendants("Authority")
                       select target;
            }
            else
            {
                pais = from target in xe.Descendants("Authority")
                       where (target.Attribute("id").Value == @where)
                       select target;
            }
            int pp = 0;

            DataTable dt = new DataTable("Authority");
            dt.Columns.Add("id", typeof(int));
            dt.Columns.Add("ModelName", typeof(string));
            dt.Columns.Add("OperName", typeof(string));
            dt.Columns.Add("OperDescribe", typeof(string));
            // menu and Pym are never written by Add. Here they are read as optional elements, menu
            // falling back to an empty string and Pym to null.
            dt.Columns.Add("menu", typeof(string));
            dt.Columns.Add("Pym", typeof(string));

            foreach (var pai in pais)
            {
                DataRow dr = dt.NewRow();
                // The id text goes through WelvaraConvert.IsNullOrEmpty with DBNull.Value as the
                // fallback before landing in the int column.
                dr["id"] = DraraTec.WelvaraConvert.IsNullOrEmpty(pai.Attribute("id").Value, DBNull.Value);
                dr["ModelName"] = pai.Element("ModelName").Value;
                dr["OperName"] = pai.Element("OperName").Value;
                dr["OperDescribe"] = pai.Element("OperDescribe").Value;
                dr["menu"] = (string)pai.Element("menu") ?? string.Empty;
                dr["Pym"] = (string)pai.Element("Pym");
                dt.Rows.Add(dr);
                pp = pp + 1;
            }
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        internal static DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Builds the full filtered list first and lets XmlList.Top cut and order it, so the
            // whole file is read on every call.
            return XmlList.Top(GetList(strWhere), Top, filedOrder);
        }

        /// <summary>
        /// 按操作名得到一个对象实体，没有时返回null
        /// </summary>
        internal static RenveRa.Model.Authority GetModel(string operName)
        {
            CreateXML();
            // Takes the first record whose OperName equals operName exactly, then reloads it by id
            // through GetModel(int). If another record shares that id, the last-match rule there
            // decides which values come back.
            XElement pai = XElement.Load(xmlPath).Descendants("Authority").FirstOrDefault(target => (string)target.Element("OperName") == operName);
            return pai == null ? null : GetModel(DraraTec.WelvaraConvert.CInt(pai.Attribute("id").Value, 0));
        }

        /// <summary>
        /// 获得userCode对应的权限列表
        /// </summary>
        internal static DataSet GetListByUserCode(string userCode)
        {
            // Starts from every record, then keeps only ids that belong to some record whose
            // userCode element equals userCode. A null userCode is compared as an empty string,
            // and records with no userCode element read as null, so they never match.
            DataSet ds = GetList("");
            List<string> ids = XElement.Load(xmlPath).Descendants("Authority")
                .Where(target => (string)target.Element("userCode") == (userCode ?? string.Empty))
                .Select(target => target.Attribute("id").Value).ToList();
            // Looping over the array from Select() rather than the Rows collection lets rows be
            // deleted mid-loop. AcceptChanges then leaves the caller only the kept rows, with no
            // pending changes.
            foreach (DataRow dr in ds.Tables[0].Select())
            {
                if (!ids.Contains(dr["id"].ToString()))
                {
                    dr.Delete();
                }
            }
            ds.AcceptChanges();
            return ds;
        }
    }
}
