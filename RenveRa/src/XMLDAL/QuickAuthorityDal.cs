/*
 * Persists quick authority entries in an XML file, each an element with a numeric QaCode attribute
 * plus QaName, QaDescribe and a Pym element computed from the description by WelvaraStr.GetPym.
 * Every method first calls CreateXML so the file exists, then loads the whole document, and the
 * write methods save it back in full. Lookups compare the attribute text with the code's decimal
 * string, so a stored "007" does not match 7. GetList feeds its Top overload through XmlList.Top,
 * and GetMaxName derives the largest name suffix.
 */
using System;
using System.Data;
using System.Xml.Linq;
using System.Linq;
using System.IO;
using RenveRa.Model;
using DraraTec;

namespace RenveRa.XMLDAL
{
    /// <summary>
    /// 数据访问类:QuickAuthority
    /// </summary>
    internal static class QuickAuthorityDal
    {
        private static string xmlPath = Pub.path + "QuickAuthority.XML";
        #region BasicMethod
        /// <summary>
        /// Writes an empty QuickAuthority root only when the file is missing; it must run before
        /// any XElement.Load, which would otherwise throw because the file does not exist.
        /// </summary>
        private static void CreateXML()
        {
            if (!File.Exists(xmlPath))
            {
                XElement XElementFile = new XElement("QuickAuthority");
                XElementFile.Save(xmlPath); //保存文档
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(int QaCode)
        {
            CreateXML();
            XElement rootElement = XElement.Load(xmlPath);//载入文档
            var QuickAuthority = rootElement.Descendants("QuickAuthority").Where(
                target => target.Attribute("QaCode").Value == QaCode.ToString());
            int count = 0;
            foreach (var item in QuickAuthority)
                count++;
            if (count > 0)
                return true;
            return false;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static int Add(QuickAuthority model)
        {
            // Add does not consult Exists, so adding the same code twice leaves two records that
            // Mod, Del and GetModel all act on.
            CreateXML();
            //添加子到当前元素
            XElement XElementCar = new XElement("QuickAuthority",
                new XAttribute("QaCode", model.QaCode),
                new XElement("QaName", model.QaName),
                new XElement("QaDescribe", model.QaDescribe),
                new XElement("Pym", WelvaraStr.GetPym(model.QaDescribe))
                );
            XElement rootElement = XElement.Load(xmlPath); //加载文档
            rootElement.Add(XElementCar); //添加到文档根节点
            rootElement.Save(xmlPath); //保存文档
            return 1;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static int Mod(QuickAuthority model)
        {
            CreateXML();
            //加载文档
            XElement rootElement = XElement.Load(xmlPath);
            var CurICUPatien = rootElement.Descendants("QuickAuthority")
                                          .Where(target => target.Attribute("QaCode").Value == model.QaCode.ToString());
            foreach (XElement Item in CurICUPatien)
            {
                // The attribute is rewritten with the value it was matched on, so the key never
                // changes. SetElementValue creates Pym if a record lacks it, whereas QaName and
                // QaDescribe must already exist or Element returns null and SetValue throws.
                Item.Attribute("QaCode").SetValue(model.QaCode);
                Item.Element("QaName").SetValue(model.QaName);
                Item.Element("QaDescribe").SetValue(model.QaDescribe);
                Item.SetElementValue("Pym", WelvaraStr.GetPym(model.QaDescribe));
            }
            rootElement.Save(xmlPath);
            // Returns 1 whether or not any record matched.
            return 1;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static int Del(int QaCode)
        {
            CreateXML();
            //加载文档
            XElement rootElement = XElement.Load(xmlPath);
            var QuickAuthority = rootElement.Descendants("QuickAuthority").Where(
                target => target.Attribute("QaCode").Value == QaCode.ToString());
            // The Remove extension deletes every matching element, duplicates included; the result
            // is 1 even when nothing matched.
            QuickAuthority.Remove();
            rootElement.Save(xmlPath);
            return 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static QuickAuthority GetModel(int QaCode)
        {
            CreateXML();
            RenveRa.Model.QuickAuthority model = new RenveRa.Model.QuickAuthority();
            XElement rootElement = XElement.Load(xmlPath);//载入文档
            var QuickAuthority = rootElement.Descendants("QuickAuthority").Where(
                 target => target.Attribute("QaCode").Value == QaCode.ToString());
            // With no match, the freshly constructed model is returned unchanged; with duplicates,
            // the last match wins. Pym is not copied into the model.
            foreach (var item in QuickAuthority)
            {
                model.QaCode = WelvaraConvert.CInt(item.Attribute("QaCode").Value, 0);
                model.QaName = item.Element("QaName").Value;
                model.QaDescribe = item.Element("QaDescribe").Value;
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static DataSet GetList(string strWhere)
        {
            CreateXML();
            // Only an exactly empty string lists everything. Null falls to the else branch, where
            // no attribute text equals null, so the table comes back empty.
            DataSet ds = new DataSet();
            //先加载XML文件
            XElement rootElement = XElement.Load(xmlPath);
            //查询所有节点
            if (strWhere == "")
            {
                var QuickAuthority = rootElement.Descendants("QuickAuthority").Select(target => target);
                int i = 0;
                DataTable table = new DataTable("QuickAuthority");
                table.Columns.Add("QaCode", typeof(int));
                table.Columns.Add("QaName", typeof(string));
                table.Columns.Add("QaDescribe", typeof(string));
                table.Columns.Add("Pym", typeof(string));
                foreach (XElement Item in QuickAuthority)
                {
                    DataRow rows = table.NewRow();
                    rows["QaCode"] = WelvaraConvert.IsNullOrEmpty(Item.Attribute("QaCode").Value, DBNull.Value);
                    rows["QaName"] = Item.Element("QaName").Value;
                    rows["QaDescribe"] = Item.Element("QaDescribe").Value;
                    // The cast yields null for records without a Pym element instead of throwing,
                    // unlike the Value reads above.
                    rows["Pym"] = (string)Item.Element("Pym");
                    table.Rows.Add(rows); //添加数据行
                    i++;
                }
                ds.Tables.Add(table);
                return ds;
            }
            //根据条件查找XML
            else
            {
                var QuickAuthority = rootElement.Descendants("QuickAuthority")
                   .Where(target => target.Attribute("QaCode").Value == strWhere);
                int i = 0;
                DataTable table = new DataTable("QuickAuthority");
                table.Columns.Add("QaCode", typeof(int));
                table.Columns.Add("QaName", typeof(string));
                table.Columns.Add("QaDescribe", typeof(string));
                table.Columns.Add("Pym", typeof(string));
                foreach (XElement Item in QuickAuthority)
                {
                    DataRow rows = table.NewRow();
                    rows["QaCode"] = WelvaraConvert.IsNullOrEmpty(Item.Attribute("QaCode").Value, DBNull.Value);
                    rows["QaName"] = Item.Element("QaName").Value;
                    rows["QaDescribe"] = Item.Element("QaDescribe").Value;
                    rows["Pym"] = (string)Item.Element("Pym");
                    table.Rows.Add(rows);//添加数据行
                    i++;
                }
                ds.Tables.Add(table);
                return ds;
            }
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        internal static DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Builds the full or filtered list first; XmlList.Top then sorts it by filedOrder and
            // trims it to Top rows.
            return XmlList.Top(GetList(strWhere), Top, filedOrder);
        }

        /// <summary>
        /// 组合名称去掉首字后的最大值（列Name）
        /// </summary>
        internal static DataSet GetMaxName()
        {
            CreateXML();
            // Example: the names "A12" and "B9" give "12" and "9", and "9" is the maximum because
            // strings compare character by character, not numerically. A one-character name
            // contributes "". Max over an empty sequence gives null.
            string max = XElement.Load(xmlPath).Descendants("QuickAuthority")
                .Select(target => (string)target.Element("QaName")).Where(name => name != null)
                .Select(name => name.Length > 1 ? name.Substring(1) : "").Max();
            DataTable table = new DataTable("QuickAuthority");
            table.Columns.Add("Name", typeof(string));
            // The single-row result holds DBNull when there are no named records.
            table.Rows.Add(max ?? (object)DBNull.Value);
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        #endregion  BasicMethod


    }
}
