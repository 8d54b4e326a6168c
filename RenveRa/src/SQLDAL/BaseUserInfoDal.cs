/*
 * Provides static SQL Server access to the UserInfo table. Each method builds parameterized T-SQL
 * in a StringBuilder and runs it through the shared Pub.DBHelper, so a PubDataBase must have been
 * constructed first. Passwords pass through WelvaraStr.Encryption on every write and through
 * Decryption in both GetModel overloads. The list queries return the Password column as stored.
 * Single-record lookups match a user by either Number or JobNum, and the hospital-scoped overloads
 * add an Employer filter. Insert, update and delete return the int from ExecuteCommand.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using RenveRa.Model;
using RenveRa.SQLDAL;
using DraraTec;

namespace RenveRa.SQLDAL
{
    /// <summary>
    /// 数据访问类:BaseUserInfoDal
    /// </summary>
    internal static class BaseUserInfoDal
    {
        #region 业务逻辑

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(string number)
        {
            // Counts rows by Number alone, so a user known only by JobNum is not found here,
            // unlike in GetModel.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT count(1) FROM [UserInfo]");
            strSql.Append(" WHERE Number=@Number ");
            SqlParameter[] parameters = {
					new SqlParameter("@Number", SqlDbType.VarChar,20)			};
            parameters[0].Value = number;

            return Pub.DBHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static int Add(RenveRa.Model.BaseUserInfo model)
        {
            // Inserts all 18 columns, JobNum included.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO [UserInfo](");
            strSql.Append("Number,Password,Name,Pym,Department,Post,Sex,Age,Phone,Email,Birthday,Employer,Address,AdministrativeDivisions,CreateDate,Yxbz,Yhlx,JobNum)");
            strSql.Append(" VALUES (");
            strSql.Append("@Number,@Password,@Name,@Pym,@Department,@Post,@Sex,@Age,@Phone,@Email,@Birthday,@Employer,@Address,@AdministrativeDivisions,@CreateDate,@Yxbz,@Yhlx,@JobNum)");
            SqlParameter[] parameters = {
					new SqlParameter("@Number", SqlDbType.VarChar,20),
					new SqlParameter("@Password", SqlDbType.NVarChar,100),
					new SqlParameter("@Name", SqlDbType.VarChar,50),
					new SqlParameter("@Pym", SqlDbType.VarChar,50),
					new SqlParameter("@Department", SqlDbType.VarChar,50),
					new SqlParameter("@Post", SqlDbType.VarChar,50),
					new SqlParameter("@Sex", SqlDbType.VarChar,8),
					new SqlParameter("@Age", SqlDbType.VarChar,20),
					new SqlParameter("@Phone", SqlDbType.VarChar,20),
					new SqlParameter("@Email", SqlDbType.VarChar,50),
					new SqlParameter("@Birthday", SqlDbType.DateTime,16),
					new SqlParameter("@Employer", SqlDbType.VarChar,100),
					new SqlParameter("@Address", SqlDbType.VarChar,100),
					new SqlParameter("@AdministrativeDivisions", SqlDbType.VarChar,50),
					new SqlParameter("@CreateDate", SqlDbType.DateTime,16),
					new SqlParameter("@Yxbz", SqlDbType.Bit,1),
					new SqlParameter("@Yhlx", SqlDbType.VarChar,2),
                    new SqlParameter("@JobNum", SqlDbType.VarChar,20)};

            // The SQL binds parameters by name, but the values are assigned by array index, so
            // adding or reordering an entry in the array above means renumbering these
            // assignments. Number, Name, Yxbz and Yhlx are passed as given, and each other
            // optional field goes through WelvaraConvert.IsNull with DBNull.Value as the fallback.
            parameters[0].Value = model.Number;
            // The plain-text password from the model is encrypted here, so callers must never pass
            // an already encrypted value.
            parameters[1].Value = DraraTec.WelvaraStr.Encryption( model.Password );
            parameters[2].Value = model.Name;
            parameters[3].Value = DraraTec.WelvaraConvert.IsNull(model.Pym, DBNull.Value);
            parameters[4].Value = DraraTec.WelvaraConvert.IsNull(model.Department, DBNull.Value);
            parameters[5].Value = DraraTec.WelvaraConvert.IsNull(model.Post, DBNull.Value);
            parameters[6].Value = DraraTec.WelvaraConvert.IsNull(model.Sex, DBNull.Value);
            parameters[7].Value = DraraTec.WelvaraConvert.IsNull(model.Age, DBNull.Value);
            parameters[8].Value = DraraTec.WelvaraConvert.IsNull(model.Phone, DBNull.Value);
            parameters[9].Value = DraraTec.WelvaraConvert.IsNull(model.Email, DBNull.Value);
            parameters[10].Value = DraraTec.WelvaraConvert.IsNull(model.Birthday, DBNull.Value);
            parameters[11].Value = DraraTec.WelvaraConvert.IsNull(model.Employer, DBNull.Value);
            parameters[12].Value = DraraTec.WelvaraConvert.IsNull(model.Address, DBNull.Value);
            parameters[13].Value = DraraTec.WelvaraConvert.IsNull(model.AdministrativeDivisions, DBNull.Value);
            parameters[14].Value = DraraTec.WelvaraConvert.IsNull(model.CreateDate, DBNull.Value);
            parameters[15].Value = model.Yxbz;
            parameters[16].Value = model.Yhlx;
            parameters[17].Value = DraraTec.WelvaraConvert.IsNull(model.JobNum, DBNull.Value);

            return Pub.DBHelper.ExecuteCommand(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static int Mod(RenveRa.Model.BaseUserInfo model)
        {
            // Overwrites every column except Number, including CreateDate and JobNum, for the row
            // whose Number matches. A model meant to change one field must therefore carry the
            // current values of all the others.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE UserInfo SET ");
            strSql.Append("Password=@Password,");
            strSql.Append("Name=@Name,");
            strSql.Append("Pym=@Pym,");
            strSql.Append("Department=@Department,");
            strSql.Append("Post=@Post,");
            strSql.Append("Sex=@Sex,");
            strSql.Append("Age=@Age,");
            strSql.Append("Phone=@Phone,");
            strSql.Append("Email=@Email,");
            strSql.Append("Birthday=@Birthday,");
            strSql.Append("Employer=@Employer,");
            strSql.Append("Address=@Address,");
            strSql.Append("AdministrativeDivisions=@AdministrativeDivisions,");
            strSql.Append("CreateDate=@CreateDate,");
            strSql.Append("Yxbz=@Yxbz,");
            strSql.Append("Yhlx=@Yhlx,");
            strSql.Append("JobNum=@JobNum");
            strSql.Append(" WHERE Number=@Number   ");
            SqlParameter[] parameters = {
					new SqlParameter("@Number", SqlDbType.VarChar,20),
					new SqlParameter("@Password", SqlDbType.NVarChar,100),
					new SqlParameter("@Name", SqlDbType.VarChar,50),
					new SqlParameter("@Pym", SqlDbType.VarChar,50),
					new SqlParameter("@Department", SqlDbType.VarChar,50),
					new SqlParameter("@Post", SqlDbType.VarChar,50),
					new SqlParameter("@Sex", SqlDbType.VarChar,8),
					new SqlParameter("@Age", SqlDbType.VarChar,20),
					new SqlParameter("@Phone", SqlDbType.VarChar,20),
					new SqlParameter("@Email", SqlDbType.VarChar,50),
					new SqlParameter("@Birthday", SqlDbType.DateTime,16),
					new SqlParameter("@Employer", SqlDbType.VarChar,100),
					new SqlParameter("@Address", SqlDbType.VarChar,100),
					new SqlParameter("@AdministrativeDivisions", SqlDbType.VarChar,50),
					new SqlParameter("@CreateDate", SqlDbType.DateTime,16),
					new SqlParameter("@Yxbz", SqlDbType.Bit,1),
					new SqlParameter("@Yhlx", SqlDbType.VarChar,2),
                    new SqlParameter("@JobNum", SqlDbType.VarChar,20)};
            parameters[0].Value = model.Number;
            // Encrypts again on every update. A model loaded through GetModel holds the decrypted
            // password, so passing it straight back keeps the same stored value.
            parameters[1].Value = DraraTec.WelvaraStr.Encryption( model.Password );
            parameters[2].Value = model.Name;
            parameters[3].Value = DraraTec.WelvaraConvert.IsNull(model.Pym, DBNull.Value);
            parameters[4].Value = DraraTec.WelvaraConvert.IsNull(model.Department, DBNull.Value);
            parameters[5].Value = DraraTec.WelvaraConvert.IsNull(model.Post, DBNull.Value);
            parameters[6].Value = DraraTec.WelvaraConvert.IsNull(model.Sex, DBNull.Value);
            parameters[7].Value = DraraTec.WelvaraConvert.IsNull(model.Age, DBNull.Value);
            parameters[8].Value = DraraTec.WelvaraConvert.IsNull(model.Phone, DBNull.Value);
            parameters[9].Value = DraraTec.WelvaraConvert.IsNull(model.Email, DBNull.Value);
            parameters[10].Value = DraraTec.WelvaraConvert.IsNull(model.Birthday, DBNull.Value);
            parameters[11].Value = DraraTec.WelvaraConvert.IsNull(model.Employer, DBNull.Value);
            parameters[12].Value = DraraTec.WelvaraConvert.IsNull(model.Address, DBNull.Value);
            parameters[13].Value = DraraTec.WelvaraConvert.IsNull(model.AdministrativeDivisions, DBNull.Value);
            parameters[14].Value = DraraTec.WelvaraConvert.IsNull(model.CreateDate, DBNull.Value);
            parameters[15].Value = model.Yxbz;
            parameters[16].Value = model.Yhlx;
            // Neither GetModel overload reads JobNum, so a model loaded by them carries whatever
            // JobNum it was created with, and that value is written here.
            parameters[17].Value = DraraTec.WelvaraConvert.IsNull(model.JobNum, DBNull.Value);

            return Pub.DBHelper.ExecuteCommand(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static int Del(string number)
        {

            // Deletes every row with this Number regardless of Employer; the return value is the
            // affected-row count from ExecuteCommand.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM [UserInfo] ");
            strSql.Append(" WHERE Number=@Number   ");
            SqlParameter[] parameters = {
					new SqlParameter("@Number", SqlDbType.VarChar,20)			};
            parameters[0].Value = number;

            return Pub.DBHelper.ExecuteCommand(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static int Del(string yybm, string number)
        {
            // Hospital-scoped delete: only rows whose Employer equals yybm and whose Number
            // matches are removed, so the same number under another hospital is kept.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM [UserInfo] ");
            strSql.Append(" WHERE Employer=@yybm AND Number=@Number ");
            SqlParameter[] parameters = {
					new SqlParameter("@yybm", SqlDbType.VarChar,20),new SqlParameter("@Number", SqlDbType.VarChar,20)			};
            parameters[0].Value = yybm;
            parameters[1].Value = number;
            return Pub.DBHelper.ExecuteCommand(strSql.ToString(), parameters);
        }


        internal static int ChangePassword(string userNumber, string newPassword)
        {
            // Matches by Number only, not JobNum, and across all Employer values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update UserInfo set ");
            strSql.Append("Password=@Password");
            strSql.Append(" WHERE Number=@Number  ");
            SqlParameter[] parameters = {
            new SqlParameter("@Number", SqlDbType.VarChar,20),
            new SqlParameter("@Password", SqlDbType.NVarChar,100)
                                        };
            parameters[0].Value = userNumber;
            // Stores the encrypted form, consistent with Add and Mod, so GetModel can decrypt it
            // back.
            parameters[1].Value = DraraTec.WelvaraStr.Encryption(newPassword);
            return Pub.DBHelper.ExecuteCommand(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 修改对应医疗机构，对应用户的密码
        /// </summary>
        /// <param name="hospitalNumber"></param>
        /// <param name="userNumber"></param>
        /// <param name="newPassword"></param>
        /// <returns></returns>
        internal static int ChangePassword(string hospitalNumber, string userNumber, string newPassword)
        {
            // Same update as the two-argument overload, limited to rows where Employer equals
            // hospitalNumber.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update UserInfo set ");
            strSql.Append("Password=@Password");
            strSql.Append(" WHERE Employer = @hospitalNumber AND Number=@Number  ");
            SqlParameter[] parameters = {
            new SqlParameter("@Number", SqlDbType.VarChar,20),
                        new SqlParameter("@hospitalNumber", SqlDbType.VarChar,100),
            new SqlParameter("@Password", SqlDbType.NVarChar,100)
                                        };
            parameters[0].Value = userNumber;
            parameters[1].Value = hospitalNumber;
            parameters[2].Value = DraraTec.WelvaraStr.Encryption(newPassword);
            return Pub.DBHelper.ExecuteCommand(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static RenveRa.Model.BaseUserInfo GetModel(string number)
        {

            // Selects 17 columns without JobNum, so the returned model never has JobNum filled
            // from the database.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT Number,Password,Name,Pym,Department,Post,Sex,Age,Phone,Email,Birthday,Employer,Address,AdministrativeDivisions,CreateDate,Yxbz,Yhlx FROM [UserInfo] ");
            // The same value is tested against both Number and JobNum. With no ORDER BY, which row
            // comes first when several match is up to the server, and only that row is used.
            strSql.Append(" WHERE Number=@Number  OR JobNum = @Number ");
            SqlParameter[] parameters = {
					new SqlParameter("@Number", SqlDbType.VarChar,20)			};
            parameters[0].Value = number;

            DataTable dt = Pub.DBHelper.GetDataTable(strSql.ToString(), parameters);

            // No match returns null rather than an empty model, so callers must test for null.
            if (dt.Rows.Count > 0)
            {
                // Password is decrypted, Birthday and CreateDate go through CDateTimeNull, Yxbz
                // through CBool, and every other column through ToString.
                RenveRa.Model.BaseUserInfo model = new RenveRa.Model.BaseUserInfo { Number = dt.Rows[0]["Number"].ToString(), Password = DraraTec.WelvaraStr.Decryption( dt.Rows[0]["Password"].ToString() ), Name = dt.Rows[0]["Name"].ToString(), Pym = dt.Rows[0]["Pym"].ToString(), Department = dt.Rows[0]["Department"].ToString(), Post = dt.Rows[0]["Post"].ToString(), Sex = dt.Rows[0]["Sex"].ToString(), Age = dt.Rows[0]["Age"].ToString(), Phone = dt.Rows[0]["Phone"].ToString(), Email = dt.Rows[0]["Email"].ToString(), Birthday = WelvaraConvert.CDateTimeNull(dt.Rows[0]["Birthday"]), Employer = dt.Rows[0]["Employer"].ToString(), Address = dt.Rows[0]["Address"].ToString(), AdministrativeDivisions = dt.Rows[0]["AdministrativeDivisions"].ToString(), CreateDate = WelvaraConvert.CDateTimeNull( dt.Rows[0]["CreateDate"]), Yxbz = WelvaraConvert.CBool( dt.Rows[0]["Yxbz"]), Yhlx = dt.Rows[0]["Yhlx"].ToString() };
                return model;
            }
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static DataSet GetList(string strWhere)
        {
            // Returns a DataSet whose Password column still holds the encrypted text, because no
            // decryption is applied to list results.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT Number,Password,Name,Pym,Department,Post,Sex,Age,Phone,Email,Birthday,Employer,Address,AdministrativeDivisions,CreateDate,Yxbz,Yhlx ");
            strSql.Append(" FROM [UserInfo] ");
            // Null or empty strWhere returns all rows. Otherwise the text is appended verbatim
            // after WHERE with no parameters, so it must be a complete T-SQL condition over
            // UserInfo's columns.
            if (!string.IsNullOrEmpty( strWhere))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            return Pub.DBHelper.GetDataSet(strSql.ToString());
        }
        internal static DataTable GetDataTable()
        {
            // WHERE 1=2 matches no row, so the result has zero rows but carries the schema of the
            // 17 selected columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT Number,Password,Name,Pym,Department,Post,Sex,Age,Phone,Email,Birthday,Employer,Address,AdministrativeDivisions,CreateDate,Yxbz,Yhlx ");
            strSql.Append(" FROM [UserInfo] WHERE 1=2 ");
            return Pub.DBHelper.GetDataTable(strSql.ToString());
        }
        /// <summary>
        /// 根据权限获取用户列表权限
        /// </summary>
        /// <param name="aCode"></param>
        /// <returns></returns>
        internal static DataSet GetListByAuthorityCode(string aCode)
        {
            // Returns the users whose Number appears in UserAuthority with the given OperName;
            // passwords stay encrypted as stored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(
                "SELECT Number,Password,Name,Pym,Department,Post,Sex,Age,Phone,Email,Birthday,Employer,Address,AdministrativeDivisions,Yhlx,CreateDate,Yxbz ");
            strSql.Append(" FROM [UserInfo] WHERE number in(");
            strSql.Append(" SELECT UserNumber FROM UserAuthority WHERE OperName = @OperName)");
            // No size is given, so ADO.NET infers it from the assigned value.
            SqlParameter[] parameters = {
					new SqlParameter("@OperName", SqlDbType.VarChar)			};
            // A null code is sent as an empty string, which matches only UserAuthority rows whose
            // OperName is empty rather than rows where it is NULL.
            parameters[0].Value = aCode ?? "";
            return Pub.DBHelper.GetDataSet( strSql.ToString(), parameters );
        }
        /// <summary>
        /// 根据医院编码和用户编码获取一个对象实体
        /// </summary>
        /// <param name="hospitalNumber"></param>
        /// <param name="userNumber"></param>
        /// <returns></returns>
        internal static RenveRa.Model.BaseUserInfo GetModel(string hospitalNumber, string userNumber)
        {

            StringBuilder strSql = new StringBuilder();
            // TOP 1 limits the result to a single row even when both Number and JobNum match
            // different users of the same hospital. Columns are read by name below, so their order
            // in this SELECT does not matter.
            strSql.Append("SELECT  TOP 1 Number,Password,Name,Pym,Department,Post,Sex,Age,Phone,Email,Birthday,Employer,Address,AdministrativeDivisions,Yhlx,CreateDate,Yxbz from [UserInfo] ");
            // The parentheses keep the Employer filter applied to both the Number and the JobNum
            // test.
            strSql.Append(" where Employer = @hospitalNumber AND (Number=@Number OR JobNum = @Number) ");
            SqlParameter[] parameters = {
                            new SqlParameter("@hospitalNumber", SqlDbType.VarChar,100),
					new SqlParameter("@Number", SqlDbType.VarChar,20)			};
            parameters[0].Value = hospitalNumber;
            parameters[1].Value = userNumber;

            // The model is created before the query runs, but it is returned only when a row
            // exists; otherwise the method returns null.
            RenveRa.Model.BaseUserInfo model = new RenveRa.Model.BaseUserInfo();
            DataSet ds = Pub.DBHelper.GetDataSet(strSql.ToString(), parameters);

            if (ds.Tables[0].Rows.Count > 0)
            {
                model.Number = ds.Tables[0].Rows[0]["Number"].ToString();
                // Decrypted the same way as the single-argument GetModel, so a model from either
                // overload holds the plain-text password.
                model.Password = WelvaraStr.Decryption( ds.Tables[0].Rows[0]["Password"].ToString() );
                model.Name = ds.Tables[0].Rows[0]["Name"].ToString();
                model.Pym = ds.Tables[0].Rows[0]["Pym"].ToString();
                model.Department = ds.Tables[0].Rows[0]["Department"].ToString();
                model.Post = ds.Tables[0].Rows[0]["Post"].ToString();
                model.Sex = ds.Tables[0].Rows[0]["Sex"].ToString();
                model.Age = ds.Tables[0].Rows[0]["Age"].ToString();
                model.Phone = ds.Tables[0].Rows[0]["Phone"].ToString();
                model.Email = ds.Tables[0].Rows[0]["Email"].ToString();
                model.Birthday = WelvaraConvert.CDateTimeNull( ds.Tables[0].Rows[0]["Birthday"] );
                model.Employer = ds.Tables[0].Rows[0]["Employer"].ToString();
                model.Address = ds.Tables[0].Rows[0]["Address"].ToString();
                model.AdministrativeDivisions = ds.Tables[0].Rows[0]["AdministrativeDivisions"].ToString();
                model.Yhlx = ds.Tables[0].Rows[0]["Yhlx"].ToString();
                model.CreateDate = WelvaraConvert.CDateTimeNull( ds.Tables[0].Rows[0]["CreateDate"]);
                model.Yxbz = WelvaraConvert.CBool( ds.Tables[0].Rows[0]["Yxbz"]);
                return model;
            }
            return null;
        }

        #endregion  成员方法
    }
}
