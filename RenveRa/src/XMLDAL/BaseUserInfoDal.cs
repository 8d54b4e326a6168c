/*
 * Stores user records in an XML file under Pub.path, one UserInfo element per user keyed by a
 * Number attribute, under a root element also named UserInfo. Each call ensures the file exists
 * and loads the whole document; writes save it back, so nothing is cached between calls. Add, Mod
 * and ChangePassword pass passwords through WelvaraStr.Encryption, and only GetModel(string)
 * applies WelvaraStr.Decryption, while GetList copies the stored text. GetModel(string, string)
 * and GetListByAuthorityCode start from the full file and narrow it, the latter by joining
 * UserAuthorityDal rows on UserNumber.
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
    /// 数据访问类:BaseUserInfo
    /// </summary>
    internal static class BaseUserInfoDal
    {
        /// <summary>
        /// The full file path, set once when the class is first used, from Pub.path followed by the
        /// file name.
        /// </summary>
        private static string xmlPath = Pub.path + "UserInfo.XML";

        private static void CreateXML()
        {
            // Writes an empty root only when the file is missing; an existing file is kept as is.
            if (!File.Exists(xmlPath))
            {
                XElement XElementFile = new XElement("UserInfo");
                XElementFile.Save(xmlPath); //保存文档
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(string Number)
        {
            CreateXML();
            XElement rootElement = XElement.Load(xmlPath);//载入文档
            // Descendants skips the root itself, so only nested UserInfo elements are tested, and
            // each must carry a Number attribute. Number must not be null, since calling ToString
            // on it would throw.
            var UserInfo = rootElement.Descendants("UserInfo").Where(
                target => target.Attribute("Number").Value == Number.ToString());
            int count = 0;
            foreach (var item in UserInfo)
                count++;
            if (count > 0)
                return true;
            return false;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static int Add(BaseUserInfo model)
        {
            // Number is not checked against existing records, so guarding against duplicates with
            // Exists is up to the caller. A null field such as an unset Birthday becomes an empty
            // element, which the read methods pass to WelvaraConvert with a null or DBNull
            // fallback.
            CreateXML();
            //添加子到当前元素
            XElement XElementCar = new XElement("UserInfo",
                new XAttribute("Number", model.Number),
                new XElement("Password", WelvaraStr.Encryption(model.Password)),
                new XElement("Name", model.Name),
                new XElement("Pym", model.Pym),
                new XElement("Department", model.Department),
                new XElement("Post", model.Post),
                new XElement("Sex", model.Sex),
                new XElement("Age", model.Age),
                new XElement("Phone", model.Phone),
                new XElement("Email", model.Email),
                new XElement("Birthday", model.Birthday),
                new XElement("Employer", model.Employer),
                new XElement("Address", model.Address),
                new XElement("AdministrativeDivisions", model.AdministrativeDivisions),
                new XElement("CreateDate", model.CreateDate),
                new XElement("Yxbz", model.Yxbz),
                new XElement("Yhlx", model.Yhlx),
                new XElement("JobNum", model.JobNum)
                );
            XElement rootElement = XElement.Load(xmlPath); //加载文档
            rootElement.Add(XElementCar); //添加到文档根节点
            rootElement.Save(xmlPath); //保存文档
            // Returns 1 on every completed call; failures surface only as exceptions from loading
            // or saving.
            return 1;

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static int Mod(BaseUserInfo model)
        {
            CreateXML();
            //加载文档
            XElement rootElement = XElement.Load(xmlPath);
            var CurICUPatien = rootElement.Descendants("UserInfo")
                                          .Where(target => target.Attribute("Number").Value == model.Number);
            // Every record with this Number is overwritten. The first fourteen fields use
            // Element(...).SetValue, so those children must exist and the values must not be null,
            // since SetValue throws on null. The last four use SetElementValue, which adds a
            // missing child and removes it when the value is null.
            foreach (XElement Item in CurICUPatien)
            {
                // Writes back the same Number the record was just matched on, so Mod can never
                // change a user's key.
                Item.Attribute("Number").SetValue(model.Number);
                // The password is always re-encrypted from model.Password. The model must
                // therefore carry the plain text that GetModel returns, not the stored text that
                // GetList returns.
                Item.Element("Password").SetValue(WelvaraStr.Encryption(model.Password));
                Item.Element("Name").SetValue(model.Name);
                Item.Element("Pym").SetValue(model.Pym);
                Item.Element("Department").SetValue(model.Department);
                Item.Element("Post").SetValue(model.Post);
                Item.Element("Sex").SetValue(model.Sex);
                Item.Element("Age").SetValue(model.Age);
                Item.Element("Phone").SetValue(model.Phone);
                Item.Element("Email").SetValue(model.Email);
                Item.Element("Birthday").SetValue(model.Birthday);
                Item.Element("Employer").SetValue(model.Employer);
                Item.Element("Address").SetValue(model.Address);
                Item.Element("AdministrativeDivisions").SetValue(model.AdministrativeDivisions);
                Item.SetElementValue("CreateDate", model.CreateDate);
                Item.SetElementValue("Yxbz", model.Yxbz);
                Item.SetElementValue("Yhlx", model.Yhlx);
                Item.SetElementValue("JobNum", model.JobNum);
            }
            rootElement.Save(xmlPath);
            return 1;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static int Del(string Number)
        {
            CreateXML();
            //加载文档
            XElement rootElement = XElement.Load(xmlPath);
            var UserInfo = rootElement.Descendants("UserInfo").Where(
                target => target.Attribute("Number").Value.Equals(Number));
            // Removes every record with this Number. An unknown Number removes nothing, yet the
            // file is saved and 1 returned.
            UserInfo.Remove();
            rootElement.Save(xmlPath);
            return 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static BaseUserInfo GetModel(string Number)
        {
            CreateXML();
            BaseUserInfo model = new BaseUserInfo();
            XElement rootElement = XElement.Load(xmlPath);//载入文档
            var UserInfo = rootElement.Descendants("UserInfo").Where(
                 target => target.Attribute("Number").Value == Number.ToString());
            // An unknown Number leaves the empty model built above, not null, and duplicate
            // records leave the last match's values.
            foreach (var item in UserInfo)
            {
                model.Number = item.Attribute("Number").Value;
                model.Password = WelvaraStr.Decryption(item.Element("Password").Value);
                model.Name = item.Element("Name").Value;
                model.Pym = item.Element("Pym").Value;
                model.Department = item.Element("Department").Value;
                model.Post = item.Element("Post").Value;
                model.Sex = item.Element("Sex").Value;
                model.Age = item.Element("Age").Value;
                model.Phone = item.Element("Phone").Value;
                model.Email = item.Element("Email").Value;
                // Birthday must exist as an element, since .Value on a missing one throws.
                // CreateDate, Yxbz and Yhlx are read through string casts, which give null for a
                // missing element, so records without them still load.
                model.Birthday = WelvaraConvert.CDateTimeNull(item.Element("Birthday").Value, null);
                model.Employer = item.Element("Employer").Value;
                model.Address = item.Element("Address").Value;
                model.AdministrativeDivisions = item.Element("AdministrativeDivisions").Value;
                model.CreateDate = WelvaraConvert.CDateTimeNull((string)item.Element("CreateDate"), null);
                model.Yxbz = WelvaraConvert.CBool((string)item.Element("Yxbz"));
                model.Yhlx = (string)item.Element("Yhlx");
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
            //先加载XML文件
            XElement rootElement = XElement.Load(xmlPath);
            //查询所有节点
            if (strWhere == "")
            {
                var UserInfo = rootElement.Descendants("UserInfo").Select(target => target);
                int i = 0;
                DataTable table = new DataTable("UserInfo");
                table.Columns.Add("Number", typeof(string));
                table.Columns.Add("Password", typeof(string));
                table.Columns.Add("Name", typeof(string));
                table.Columns.Add("Pym", typeof(string));
                table.Columns.Add("Department", typeof(string));
                table.Columns.Add("Post", typeof(string));
                table.Columns.Add("Sex", typeof(string));
                table.Columns.Add("Age", typeof(string));
                table.Columns.Add("Phone", typeof(string));
                table.Columns.Add("Email", typeof(string));
                // Birthday and CreateDate are DateTime columns and Yxbz is bool, so the XML text
                // goes through WelvaraConvert before it is stored, with DBNull.Value as the
                // fallback for the dates.
                table.Columns.Add("Birthday", typeof(DateTime));
                table.Columns.Add("Employer", typeof(string));
                table.Columns.Add("Address", typeof(string));
                table.Columns.Add("AdministrativeDivisions", typeof(string));
                table.Columns.Add("CreateDate", typeof(DateTime));
                table.Columns.Add("Yxbz", typeof(bool));
                table.Columns.Add("Yhlx", typeof(string));
                foreach (XElement Item in UserInfo)
                {
                    DataRow rows = table.NewRow();
                    rows["Number"] = Item.Attribute("Number").Value;
                    // Password is copied as stored, without Decryption, unlike GetModel(string).
                    rows["Password"] = Item.Element("Password").Value;
                    rows["Name"] = Item.Element("Name").Value;
                    rows["Pym"] = Item.Element("Pym").Value;
                    rows["Department"] = Item.Element("Department").Value;
                    rows["Post"] = Item.Element("Post").Value;
                    rows["Sex"] = Item.Element("Sex").Value;
                    rows["Age"] = Item.Element("Age").Value;
                    rows["Phone"] = Item.Element("Phone").Value;
                    rows["Email"] = Item.Element("Email").Value;
                    rows["Birthday"] = WelvaraConvert.IsNullOrEmpty(Item.Element("Birthday").Value, DBNull.Value);
                    rows["Employer"] = Item.Element("Employer").Value;
                    rows["Address"] = Item.Element("Address").Value;
                    rows["AdministrativeDivisions"] = Item.Element("AdministrativeDivisions").Value;
                    rows["CreateDate"] = WelvaraConvert.IsNullOrEmpty((string)Item.Element("CreateDate"), DBNull.Value);
                    rows["Yxbz"] = WelvaraConvert.CBool((string)Item.Element("Yxbz"));
                    rows["Yhlx"] = (string)Item.Element("Yhlx");
                    table.Rows.Add(rows); //添加数据行
                    i++;
                }
                ds.Tables.Add(table);
                return ds;
            }
            //根据条件查找XML
            else
            {
                // Builds the same table layout as the unfiltered branch, so a new column has to be
                // added to both branches.
                var UserInfo = rootElement.Descendants("UserInfo")
                   .Where(target => target.Attribute("Number").Value == strWhere);
                int i = 0;
                DataTable table = new DataTable("UserInfo");
                table.Columns.Add("Number", typeof(string));
                table.Columns.Add("Password", typeof(string));
                table.Columns.Add("Name", typeof(string));
                table.Columns.Add("Pym", typeof(string));
                table.Columns.Add("Department", typeof(string));
                table.Columns.Add("Post", typeof(string));
                table.Columns.Add("Sex", typeof(string));
                table.Columns.Add("Age", typeof(string));
                table.Columns.Add("Phone", typeof(string));
                table.Columns.Add("Email", typeof(string));
                table.Columns.Add("Birthday", typeof(DateTime));
                table.Columns.Add("Employer", typeof(string));
                table.Columns.Add("Address", typeof(string));
                table.Columns.Add("AdministrativeDivisions", typeof(string));
                table.Columns.Add("CreateDate", typeof(DateTime));
                table.Columns.Add("Yxbz", typeof(bool));
                table.Columns.Add("Yhlx", typeof(string));
                foreach (XElement Item in UserInfo)
                {
                    DataRow rows = table.NewRow();
                    rows["Number"] = Item.Attribute("Number").Value;
                    rows["Password"] = Item.Element("Password").Value;
                    rows["Name"] = Item.Element("Name").Value;
                    rows["Pym"] = Item.Element("Pym").Value;
                    rows["Department"] = Item.Element("Department").Value;
                    rows["Post"] = Item.Element("Post").Value;
                    rows["Sex"] = Item.Element("Sex").Value;
                    rows["Age"] = Item.Element("Age").Value;
                    rows["Phone"] = Item.Element("Phone").Value;
                    rows["Email"] = Item.Element("Email").Value;
                    rows["Birthday"] = WelvaraConvert.IsNullOrEmpty(Item.Element("Birthday").Value, DBNull.Value);
                    rows["Employer"] = Item.Element("Employer").Value;
                    rows["Address"] = Item.Element("Address").Value;
                    rows["AdministrativeDivisions"] = Item.Element("AdministrativeDivisions").Value;
                    rows["CreateDate"] = WelvaraConvert.IsNullOrEmpty((string)Item.Element("CreateDate"), DBNull.Value);
                    rows["Yxbz"] = WelvaraConvert.CBool((string)Item.Element("Yxbz"));
                    rows["Yhlx"] = (string)Item.Element("Yhlx");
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
            // Builds the filtered list first, then XmlList.Top cuts and orders it, so the whole
            // file is read every time.
            return XmlList.Top(GetList(strWhere), Top, filedOrder);
        }

        /// <summary>
        /// 根据医院编码和用户编码（或工号）得到一个对象实体，没有时返回null
        /// </summary>
        internal static BaseUserInfo GetModel(string hospitalNumber, string userNumber)
        {
            CreateXML();
            // A record needs a matching Employer and either its Number or its JobNum equal to
            // userNumber. Within one Employer, "A1" matches Number A1 or JobNum A1, and the first
            // such record in file order is taken.
            XElement item = XElement.Load(xmlPath).Descendants("UserInfo").FirstOrDefault(target => (string)target.Element("Employer") == hospitalNumber
                && (target.Attribute("Number").Value == userNumber || (string)target.Element("JobNum") == userNumber));
            // Reloading by Number through GetModel(string) returns a decrypted password. If two
            // records share that Number, the last one's values come back.
            return item == null ? null : GetModel(item.Attribute("Number").Value);
        }

        /// <summary>
        /// 根据权限获取用户列表
        /// </summary>
        internal static DataSet GetListByAuthorityCode(string aCode)
        {
            // Keeps users whose Number appears as UserNumber on some UserAuthorityDal row whose
            // OperName equals aCode. A null aCode is matched as an empty string.
            DataSet ds = GetList("");
            var numbers = UserAuthorityDal.GetList("").Tables[0].Select()
                .Where(row => row["OperName"].ToString() == (aCode ?? "")).Select(row => row["UserNumber"].ToString()).ToList();
            // Iterates the array from Select(), not the live Rows collection, so deleting rows
            // inside the loop is allowed.
            foreach (DataRow row in ds.Tables[0].Select())
            {
                if (!numbers.Contains(row["Number"].ToString()))
                {
                    row.Delete();
                }
            }
            // Commits the deletions so the returned table holds only the kept users, with no rows
            // still pending.
            ds.AcceptChanges();
            return ds;
        }

        #region  修改密码

        /// <summary>
   /// 修改密码
   /// </summary>
   /// <param name="userNumber"></param>
   /// <param name="newPassword"></param>
   /// <returns></returns>
        internal static int ChangePassword(string userNumber, string newPassword)
        {
            CreateXML();
            //加载文档
            XElement rootElement = XElement.Load(xmlPath);
            var CurICUPatien = rootElement.Descendants("UserInfo")
                                          .Where(target => target.Attribute("Number").Value == userNumber);
            foreach (XElement Item in CurICUPatien)
            {
                // Only Password changes, encrypted the same way as in Add and Mod. An unknown
                // userNumber changes nothing, yet the file is saved and 1 returned.
                Item.Element("Password").SetValue(WelvaraStr.Encryption(newPassword));
            }
            rootElement.Save(xmlPath);
            return 1;
        }
        #endregion
        
    }


}
