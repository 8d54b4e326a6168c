/*
 * Maps the Authority table to Authority model objects through Pub.DBHelper, building each
 * statement with StringBuilder and binding values as SqlParameters by name. Lookups by Id or
 * OperName read only the first returned row and return null when nothing matches. GetDataTable
 * returns the column layout with no rows. GetList is the one method that splices caller text into
 * the SQL instead of binding it.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DraraTec;
using RenveRa.Model;

namespace RenveRa.SQLDAL
{
    /// <summary>
    /// 权限表
    /// </summary>
    internal static class AuthorityDal
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(int id)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT count(1) FROM [Authority]");
            strSql.Append(" WHERE Id=@Id   ");
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            return Pub.DBHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static int Add(Authority model)
        {
            StringBuilder strSql=new StringBuilder();
            // Id is not in the column list and model.Id is never read here, so whatever Id the new
            // row gets is set by the table, not by the model.
            strSql.Append("INSERT INTO [Authority](");			
            strSql.Append("ModelName,OperName,OperDescribe,Pym)");
            strSql.Append(" VALUES (");
            strSql.Append("@ModelName,@OperName,@OperDescribe,@Pym)");

            SqlParameter[] parameters = {
					new SqlParameter("@ModelName", SqlDbType.VarChar,50),
					new SqlParameter("@OperName", SqlDbType.VarChar,100),
					new SqlParameter("@OperDescribe", SqlDbType.VarChar,100),
					new SqlParameter("@Pym", SqlDbType.VarChar,100)};

            // Model values are bound as they are, without the DBNull substitution that
            // BaseUserInfoDal applies to its optional fields.
            parameters[0].Value = model.ModelName;
            parameters[1].Value = model.OperName;
            parameters[2].Value = model.OperDescribe;
            parameters[3].Value = model.Pym;

            return Pub.DBHelper.ExecuteCommand(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static int Mod(Authority model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("UPDATE Authority SET ");
            strSql.Append("ModelName=@ModelName,");
            strSql.Append("OperName=@OperName,");
            strSql.Append("OperDescribe=@OperDescribe,");
            strSql.Append("Pym=@Pym");
            strSql.Append(" WHERE Id=@Id   ");

            // SqlClient binds by parameter name, so @Id can sit first in the array while it
            // appears last in the SQL text. For example, model.Id 7 fills the WHERE Id=@Id clause,
            // and Id itself is not changed.
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.Int,4),
					new SqlParameter("@ModelName", SqlDbType.VarChar,50),
					new SqlParameter("@OperName", SqlDbType.VarChar,100),
					new SqlParameter("@OperDescribe", SqlDbType.VarChar,100),
					new SqlParameter("@Pym", SqlDbType.VarChar,100)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.ModelName;
            parameters[2].Value = model.OperName;
            parameters[3].Value = model.OperDescribe;
            parameters[4].Value = model.Pym;

            return Pub.DBHelper.ExecuteCommand(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static int Del(int id)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("DELETE FROM [Authority] ");
            strSql.Append(" WHERE Id=@Id   ");
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            return Pub.DBHelper.ExecuteCommand(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static Authority GetModel(int id)
        {
            StringBuilder strSql= new StringBuilder();
            strSql.Append("SELECT Id,ModelName,OperName,OperDescribe,Pym FROM [Authority] ");
            strSql.Append(" WHERE Id=@Id   ");
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.Int,4)			};
            parameters[0].Value = id;
            DataTable dt = Pub.DBHelper.GetDataTable(strSql.ToString(), parameters);
            // Only row 0 is read; with no match the method returns null, so callers must check the
            // result before using it.
            if (dt.Rows.Count > 0)
            {
                Model.Authority model = new Model.Authority();
                model.Id = WelvaraConvert.CInt(dt.Rows[0]["Id"], 0);
                // A DBNull column becomes an empty string through ToString, so the text properties
                // of a returned model are never null.
                model.ModelName = dt.Rows[0]["ModelName"].ToString();
                model.OperName = dt.Rows[0]["OperName"].ToString();
                model.OperDescribe = dt.Rows[0]["OperDescribe"].ToString();
                model.Pym = dt.Rows[0]["Pym"].ToString();

                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static RenveRa.Model.Authority GetModel(string operName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT Id,ModelName,OperName,OperDescribe,Pym FROM [Authority] ");
            // Matches on OperName instead of Id. There is no ORDER BY, so if several rows share an
            // OperName, the database decides which one lands in row 0.
            strSql.Append(" WHERE operName=@operName   ");
            SqlParameter[] parameters = {
					new SqlParameter("@operName", SqlDbType.VarChar,100)			};
            parameters[0].Value = operName;
            DataTable dt = Pub.DBHelper.GetDataTable(strSql.ToString(), parameters);
            if (dt.Rows.Count > 0)
            {
                Model.Authority model = new Model.Authority();
                model.Id = WelvaraConvert.CInt(dt.Rows[0]["Id"], 0);
                model.ModelName = dt.Rows[0]["ModelName"].ToString();
                model.OperName = dt.Rows[0]["OperName"].ToString();
                model.OperDescribe = dt.Rows[0]["OperDescribe"].ToString();
                model.Pym = dt.Rows[0]["Pym"].ToString();

                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static DataSet GetList(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT Id,ModelName,OperName,OperDescribe,Pym ");
            strSql.Append(" FROM [Authority] ");
            // A null or empty strWhere returns every row. Any other text is appended verbatim
            // after WHERE, so it must already be a complete SQL condition such as "Pym LIKE 'a%'".
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            return Pub.DBHelper.GetDataSet(strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal static DataSet GetListByUserCode(string userCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT Id,ModelName,OperName,OperDescribe,Pym ");
            strSql.Append(" FROM [Authority] ");
            strSql.Append(" WHERE userCode = @userCode");
            SqlParameter[] parameters = {
					new SqlParameter("@userCode", SqlDbType.VarChar)			};
            parameters[0].Value = userCode ?? string.Empty;
            DataTable dt = Pub.DBHelper.GetDataTable(strSql.ToString(), parameters);
            DataSet ds = new DataSet();
            // Copy() gives a table that belongs to no DataSet, so Tables.Add does not throw even
            // when the table from GetDataTable is already held by another DataSet.
            ds.Tables.Add(dt.Copy());
            return ds;
        }

        /// <summary>
        /// 获得空表结构
        /// </summary>
        internal static DataTable GetDataTable()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT Id,ModelName,OperName,OperDescribe,Pym ");
            // WHERE 1=2 is never true, so the result has the Authority columns and no rows, a
            // blank layout to fill.
            strSql.Append(" FROM [Authority] WHERE 1=2 ");
            return Pub.DBHelper.GetDataTable(strSql.ToString());
        }
    }
}
