/*
 * Persists user authority records in an XML file as elements keyed by a numeric id attribute, with
 * UserNumber, OperName and userType children. Each method calls CreateXML before loading the whole
 * document, and the writers save it back in full. Records are matched by the id's decimal text,
 * except in the string overload of Del, which removes every record of one user number. GetList
 * feeds its paged overload through XmlList.Top.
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
    /// 数据访问类:UserAuthority
    /// </summary>
    internal static  class UserAuthorityDal
    {
        private static string xmlPath = Pub.path + "UserAuthority.XML";
        #region BasicMethod
        /// <summary>
        /// Writes an empty UserAuthority root only if the file is absent; every other method calls
        /// it first so that XElement.Load finds a file.
        /// </summary>
        private static void CreateXML()
        {
            if (!File.Exists(xmlPath))
            {
                XElement XElementFile = new XElement("UserAuthority");
                XElementFile.Save(xmlPath); //保存文档
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(int id)
        {
            CreateXML();
            XElement rootElement = XElement.Load(xmlPath);//载入文档
            var UserAuthority = rootElement.Descendants("UserAuthority").Where(
                target => target.Attribute("id").Value == id.ToString());
            int count = 0;
            foreach (var item in UserAuthority)
                count++;
            if (count > 0)
                return true;
            return false;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static int Add(UserAuthority model)
        {
            // Add does not consult Exists, so a repeated id leaves duplicates that Mod, Del and
            // GetModel all see.
            CreateXML();
            //添加子到当前元素
            XElement XElementCar = new XElement("UserAuthority",
                new XAttribute("id", model.Id),
                new XElement("UserNumber", model.UserNumber),
                new XElement("OperName", model.OperName),
                new XElement("userType", model.UserType)
                );
            XElement rootElement = XElement.Load(xmlPath); //加载文档
            rootElement.Add(XElementCar); //添加到文档根节点
            rootElement.Save(xmlPath); //保存文档
            return 1;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static int Mod(UserAuthority model)
        {
            CreateXML();
            //加载文档
            XElement rootElement = XElement.Load(xmlPath);
            var CurICUPatien = rootElement.Descendants("UserAuthority")
                                          .Where(target => target.Attribute("id").Value == model.Id.ToString());
            // The id attribute is left untouched. All three child elements must already exist, or
            // Element returns null and SetValue throws. The method returns 1 even when nothing
            // matched.
            foreach (XElement Item in CurICUPatien)
            {
                Item.Element("UserNumber").SetValue(model.UserNumber);
                Item.Element("OperName").SetValue(model.OperName);
                Item.Element("userType").SetValue(model.UserType);
            }
            rootElement.Save(xmlPath);
            return 1;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static int Del(int id)
        {
            CreateXML();
            //加载文档
            XElement rootElement = XElement.Load(xmlPath);
            var UserAuthority = rootElement.Descendants("UserAuthority").Where(
                target => target.Attribute("id").Value == id.ToString());
            // Removes every element with this id; the result is 1 whether zero or several were
            // deleted.
            UserAuthority.Remove();
            rootElement.Save(xmlPath);
            return 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static UserAuthority GetModel(int id)
        {
            CreateXML();
            RenveRa.Model.UserAuthority model = new RenveRa.Model.UserAuthority();
            XElement rootElement = XElement.Load(xmlPath);//载入文档
            var UserAuthority = rootElement.Descendants("UserAuthority").Where(
                 target => target.Attribute("id").Value == id.ToString());
            // No match leaves the new model at its defaults; with duplicates, the last match fills
            // it.
            foreach (var item in UserAuthority)
            {
                model.Id = WelvaraConvert.CInt(item.Attribute("id").Value, 0);
                model.UserNumber = item.Element("UserNumber").Value;
                model.OperName = item.Element("OperName").Value;
                model.UserType = item.Element("userType").Value;
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static DataSet GetList(string strWhere)
        {
            CreateXML();
            // Only an exactly empty strWhere lists all records, and null reaches the filtered
            // branch and matches nothing. Otherwise strWhere must be an id text such as "3".
            DataSet ds = new DataSet();
            //先加载XML文件
            XElement rootElement = XElement.Load(xmlPath);
            //查询所有节点
            if (strWhere == "")
            {
                var UserAuthority = rootElement.Descendants("UserAuthority").Select(target => target);
                int i = 0;
                DataTable table = new DataTable("UserAuthority");
                table.Columns.Add("id", typeof(int));
                table.Columns.Add("UserNumber", typeof(string));
                table.Columns.Add("OperName", typeof(string));
                table.Columns.Add("userType", typeof(string));
                foreach (XElement Item in UserAuthority)
                {
                    DataRow rows = table.NewRow();
                    rows["id"] = WelvaraConvert.IsNullOrEmpty(Item.Attribute("id").Value, DBNull.Value);
                    rows["UserNumber"] = Item.Element("UserNumber").Value;
                    rows["OperName"] = Item.Element("OperName").Value;
                    // Value requires each child element to exist; a record missing one throws
                    // rather than yielding an empty cell.
                    rows["userType"] = Item.Element("userType").Value;
                    table.Rows.Add(rows); //添加数据行
                    i++;
                }
                ds.Tables.Add(table);
                return ds;
            }
            //根据条件查找XML
            else
            {
                var UserAuthority = rootElement.Descendants("UserAuthority")
                   .Where(target => target.Attribute("id").Value == strWhere);
                int i = 0;
                DataTable table = new DataTable("UserAuthority");
                table.Columns.Add("id", typeof(int));
                table.Columns.Add("UserNumber", typeof(string));
                table.Columns.Add("OperName", typeof(string));
                table.Columns.Add("userType", typeof(string));
                foreach (XElement Item in UserAuthority)
                {
                    DataRow rows = table.NewRow();
                    rows["id"] = WelvaraConvert.IsNullOrEmpty(Item.Attribute("id").Value, DBNull.Value);
                    rows["UserNumber"] = Item.Element("UserNumber").Value;
                    rows["OperName"] = Item.Element("OperName").Value;
                    rows["userType"] = Item.Element("userType").Value;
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
            // Sorting by filedOrder and trimming to Top rows happen in XmlList.Top, after the full
            // or filtered list has been built.
            return XmlList.Top(GetList(strWhere), Top, filedOrder);
        }

        /// <summary>
        /// 删除一个用户的所有权限
        /// </summary>
        internal static int Del(string userNumber)
        {
            CreateXML();
            XElement rootElement = XElement.Load(xmlPath);
            var UserAuthority = rootElement.Descendants("UserAuthority").Where(
                target => target.Element("UserNumber").Value == userNumber).ToList();
            UserAuthority.Remove();
            rootElement.Save(xmlPath);
            return UserAuthority.Count;
        }

        #endregion  BasicMethod


    }
}
