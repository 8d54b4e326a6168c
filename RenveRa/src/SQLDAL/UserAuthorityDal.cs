/*
 * Maps the UserAuthority SQL table, whose rows pair a UserNumber with an OperName and a userType
 * and are keyed by an integer id. Each method builds SQL in a StringBuilder, binds typed
 * parameters and passes the text to DBHelper, keeping no state between calls. Rows can be removed
 * either singly by id or all at once by UserNumber.
 */
using System.Data;
using System.Text;
using System.Data.SqlClient;
using static RenveRa.Pub;
using DraraTec;
using RenveRa.Model;

namespace RenveRa.SQLDAL
{
	internal static class UserAuthorityDal
	{

		


		/// <summary>
		/// 是否存在该记录
		/// </summary>
        internal static bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT count(1) from [UserAuthority]");
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;


			// Returns whatever DBHelper.Exists reports for the count query.
			return DBHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
        internal static int Add(UserAuthority model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [UserAuthority](");
			strSql.Append("UserNumber,OperName,userType)");
			strSql.Append(" values (");
			// id is absent from the insert, so model.Id is not used when adding.
			strSql.Append("@UserNumber,@OperName,@userType)");
			SqlParameter[] parameters = {					
					new SqlParameter("@UserNumber", SqlDbType.VarChar,10),
					new SqlParameter("@OperName", SqlDbType.VarChar,50),
					new SqlParameter("@userType", SqlDbType.VarChar,50)};
			parameters[0].Value = model.UserNumber;
			parameters[1].Value = model.OperName;
			parameters[2].Value = model.UserType;
            return DBHelper.ExecuteCommand(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        internal static int Mod(UserAuthority model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("Update UserAuthority set ");
			strSql.Append("UserNumber=@UserNumber,");
			strSql.Append("OperName=@OperName,");
			strSql.Append("userType=@userType");
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {					
					new SqlParameter("@UserNumber", SqlDbType.VarChar,10),
					new SqlParameter("@OperName", SqlDbType.VarChar,50),
					new SqlParameter("@userType", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = model.UserNumber;
			parameters[1].Value = model.OperName;
			parameters[2].Value = model.UserType;
			// The three SET values come first in the same order as the SQL, and index 3 binds @id,
			// the WHERE key.
			parameters[3].Value = model.Id;
            return DBHelper.ExecuteCommand(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        internal static int Del(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM [UserAuthority] ");
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

            // Returns whatever DBHelper.ExecuteCommand reports. An unknown id deletes nothing.
            return DBHelper.ExecuteCommand(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        internal static int Del(string UserNumber)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM [UserAuthority] ");
            // Matches on UserNumber rather than id, so every row for that user is removed in one
            // statement.
            strSql.Append(" where UserNumber=@UserNumber  ");
			SqlParameter[] parameters = {
					new SqlParameter("@UserNumber", SqlDbType.VarChar,10)			};
            parameters[0].Value = UserNumber;

            return DBHelper.ExecuteCommand(strSql.ToString(), parameters);
		}
		

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        internal static UserAuthority GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT  TOP 1 id,UserNumber,OperName,userType from [UserAuthority] ");
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;


            UserAuthority model = new UserAuthority();
            DataSet ds = DBHelper.GetDataSet(strSql.ToString(), parameters);
			// An unknown id yields null rather than the empty model built above.
			if(ds.Tables[0].Rows.Count>0)
			{
                // id goes through WelvaraConvert.CInt with 0 as its second argument. The text
                // columns use ToString, which turns DBNull into an empty string.
                model.Id = WelvaraConvert.CInt(ds.Tables[0].Rows[0]["id"], 0);
                model.UserNumber = ds.Tables[0].Rows[0]["UserNumber"].ToString();
                model.OperName = ds.Tables[0].Rows[0]["OperName"].ToString();
                model.UserType = ds.Tables[0].Rows[0]["userType"].ToString();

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
			strSql.Append("SELECT id,UserNumber,OperName,userType ");
			strSql.Append(" FROM [UserAuthority] ");
			// A null or empty strWhere returns every row. Otherwise the text is appended after
			// WHERE as it stands and must be valid SQL for these columns.
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
			return DBHelper.GetDataSet(strSql.ToString());
		}
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        internal static DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            // A Top of zero or less omits TOP, so all matching rows come back.
            if (Top > 0)
            {
                strSql.Append(" TOP " + Top.ToString());
            }
            strSql.Append(" id,UserNumber,OperName,userType  ");
            strSql.Append(" FROM [UserAuthority] ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            // ORDER BY is always appended, so filedOrder must name at least one column.
            strSql.Append(" order by " + filedOrder);
            return DBHelper.GetDataSet(strSql.ToString());
        }
        
	} 
}
