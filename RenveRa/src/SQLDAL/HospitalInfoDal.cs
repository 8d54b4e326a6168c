/*
 * Reads and writes rows of the HospitalInfo table, using Code as the key for existence checks,
 * lookups, updates and deletes. Each method builds its SQL text in a StringBuilder and hands it,
 * with typed SqlParameter objects, to Pub.DBHelper. GetList is the exception: its filter text is
 * joined into the statement itself. Add and Mod bind the same sixteen parameters by position, and
 * GetModel, GetList and GetDataTable read back the same column list, so a column change has to be
 * made in all of these places together.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using RenveRa.Model;
using DraraTec;
namespace RenveRa.SQLDAL
{
	/// <summary>
	/// 数据访问类:HospitalInfo
	/// </summary>
	internal static class HospitalInfoDal
	{		
		
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		internal static bool Exists(string code)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT count(1) FROM [HospitalInfo]");
			// Code is the lookup key; the boolean comes from Pub.DBHelper.Exists reading the
			// count(1) result.
			strSql.Append(" WHERE Code=@Code   ");
			SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.VarChar,100)			};
			parameters[0].Value = code;

			return Pub.DBHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		internal static int Add(RenveRa.Model.HospitalInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [HospitalInfo](");
			strSql.Append("ID,Name,Code,Pym,Xxklxr,Xxklxdh,Yydz,Yydj,Zt,Qyrq,Fyxq,Bz,LIC,MCode,EditUser,EditTime)");
			strSql.Append(" VALUES (");
			strSql.Append("@ID,@Name,@Code,@Pym,@Xxklxr,@Xxklxdh,@Yydz,@Yydj,@Zt,@Qyrq,@Fyxq,@Bz,@LIC,@MCode,@EditUser,@EditTime)");
			// The array order must match the column and value lists above, because values are
			// assigned by index below; for instance, parameters[2] is @Code.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@Name", SqlDbType.VarChar,200),
					new SqlParameter("@Code", SqlDbType.VarChar,100),
					new SqlParameter("@Pym", SqlDbType.VarChar,200),
					new SqlParameter("@Xxklxr", SqlDbType.VarChar,50),
					new SqlParameter("@Xxklxdh", SqlDbType.VarChar,50),
					new SqlParameter("@Yydz", SqlDbType.VarChar,100),
					new SqlParameter("@Yydj", SqlDbType.VarChar,50),
					new SqlParameter("@Zt", SqlDbType.VarChar,50),
					new SqlParameter("@Qyrq", SqlDbType.DateTime),
					new SqlParameter("@Fyxq", SqlDbType.DateTime),
					new SqlParameter("@Bz", SqlDbType.VarChar,200),
					new SqlParameter("@LIC", SqlDbType.VarChar,50),
					new SqlParameter("@MCode", SqlDbType.VarChar,50),
					new SqlParameter("@EditUser", SqlDbType.VarChar,50),
					new SqlParameter("@EditTime", SqlDbType.DateTime)};
			// Every value except Code goes through WelvaraConvert.IsNull with DBNull.Value as the
			// second argument.
			parameters[0].Value = WelvaraConvert.IsNull(model.ID,System.DBNull.Value);
			parameters[1].Value = WelvaraConvert.IsNull(model.Name,System.DBNull.Value);
			// Code is assigned as is. ADO.NET treats a parameter whose Value is a C# null as not
			// supplied, so a null Code makes the command fail instead of storing NULL.
			parameters[2].Value = model.Code;
			parameters[3].Value = WelvaraConvert.IsNull(model.Pym,System.DBNull.Value);
			parameters[4].Value = WelvaraConvert.IsNull(model.Xxklxr,System.DBNull.Value);
			parameters[5].Value = WelvaraConvert.IsNull(model.Xxklxdh,System.DBNull.Value);
			parameters[6].Value = WelvaraConvert.IsNull(model.Yydz,System.DBNull.Value);
			parameters[7].Value = WelvaraConvert.IsNull(model.Yydj,System.DBNull.Value);
			parameters[8].Value = WelvaraConvert.IsNull(model.Zt,System.DBNull.Value);
			parameters[9].Value = WelvaraConvert.IsNull(model.Qyrq,System.DBNull.Value);
			parameters[10].Value = WelvaraConvert.IsNull(model.Fyxq,System.DBNull.Value);
			parameters[11].Value = WelvaraConvert.IsNull(model.Bz,System.DBNull.Value);
			parameters[12].Value = WelvaraConvert.IsNull(model.LIC,System.DBNull.Value);
			parameters[13].Value = WelvaraConvert.IsNull(model.MCode,System.DBNull.Value);
			parameters[14].Value = WelvaraConvert.IsNull(model.EditUser,System.DBNull.Value);
			parameters[15].Value = WelvaraConvert.IsNull(model.EditTime,System.DBNull.Value);

			// Returns the int from ExecuteCommand unchanged.
			return Pub.DBHelper.ExecuteCommand(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		internal static int Mod(RenveRa.Model.HospitalInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE HospitalInfo SET ");
			// ID is updated like any other column. Code is absent from the SET list and only
			// selects the row, so it cannot be changed through this method.
			strSql.Append("ID=@ID,");
			strSql.Append("Name=@Name,");
			strSql.Append("Pym=@Pym,");
			strSql.Append("Xxklxr=@Xxklxr,");
			strSql.Append("Xxklxdh=@Xxklxdh,");
			strSql.Append("Yydz=@Yydz,");
			strSql.Append("Yydj=@Yydj,");
			strSql.Append("Zt=@Zt,");
			strSql.Append("Qyrq=@Qyrq,");
			strSql.Append("Fyxq=@Fyxq,");
			strSql.Append("Bz=@Bz,");
			strSql.Append("LIC=@LIC,");
			strSql.Append("MCode=@MCode,");
			strSql.Append("EditUser=@EditUser,");
			strSql.Append("EditTime=@EditTime");
			strSql.Append(" WHERE Code=@Code   ");
			// Same array as in Add, including @Code, which here is used only in the WHERE clause;
			// the index-based assignments below depend on this order.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@Name", SqlDbType.VarChar,200),
					new SqlParameter("@Code", SqlDbType.VarChar,100),
					new SqlParameter("@Pym", SqlDbType.VarChar,200),
					new SqlParameter("@Xxklxr", SqlDbType.VarChar,50),
					new SqlParameter("@Xxklxdh", SqlDbType.VarChar,50),
					new SqlParameter("@Yydz", SqlDbType.VarChar,100),
					new SqlParameter("@Yydj", SqlDbType.VarChar,50),
					new SqlParameter("@Zt", SqlDbType.VarChar,50),
					new SqlParameter("@Qyrq", SqlDbType.DateTime),
					new SqlParameter("@Fyxq", SqlDbType.DateTime),
					new SqlParameter("@Bz", SqlDbType.VarChar,200),
					new SqlParameter("@LIC", SqlDbType.VarChar,50),
					new SqlParameter("@MCode", SqlDbType.VarChar,50),
					new SqlParameter("@EditUser", SqlDbType.VarChar,50),
					new SqlParameter("@EditTime", SqlDbType.DateTime)};
			parameters[0].Value = WelvaraConvert.IsNull(model.ID,System.DBNull.Value);
			parameters[1].Value = WelvaraConvert.IsNull(model.Name,System.DBNull.Value);
			parameters[2].Value = model.Code;
			parameters[3].Value = WelvaraConvert.IsNull(model.Pym,System.DBNull.Value);
			parameters[4].Value = WelvaraConvert.IsNull(model.Xxklxr,System.DBNull.Value);
			parameters[5].Value = WelvaraConvert.IsNull(model.Xxklxdh,System.DBNull.Value);
			parameters[6].Value = WelvaraConvert.IsNull(model.Yydz,System.DBNull.Value);
			parameters[7].Value = WelvaraConvert.IsNull(model.Yydj,System.DBNull.Value);
			parameters[8].Value = WelvaraConvert.IsNull(model.Zt,System.DBNull.Value);
			parameters[9].Value = WelvaraConvert.IsNull(model.Qyrq,System.DBNull.Value);
			parameters[10].Value = WelvaraConvert.IsNull(model.Fyxq,System.DBNull.Value);
			parameters[11].Value = WelvaraConvert.IsNull(model.Bz,System.DBNull.Value);
			parameters[12].Value = WelvaraConvert.IsNull(model.LIC,System.DBNull.Value);
			parameters[13].Value = WelvaraConvert.IsNull(model.MCode,System.DBNull.Value);
			parameters[14].Value = WelvaraConvert.IsNull(model.EditUser,System.DBNull.Value);
			parameters[15].Value = WelvaraConvert.IsNull(model.EditTime,System.DBNull.Value);

			// No row is inserted when Code matches nothing; the int from ExecuteCommand is
			// returned as is.
			return Pub.DBHelper.ExecuteCommand(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		internal static int Del(string code)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM [HospitalInfo] ");
			strSql.Append(" WHERE Code=@Code   ");
			SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.VarChar,100)			};
			parameters[0].Value = code;

			// Removes every row with the given Code and returns the count from ExecuteCommand
			// unchanged.
			return Pub.DBHelper.ExecuteCommand(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		internal static RenveRa.Model.HospitalInfo GetModel(string code)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,Name,Code,Pym,Xxklxr,Xxklxdh,Yydz,Yydj,Zt,Qyrq,Fyxq,Bz,LIC,MCode,EditUser,EditTime FROM [HospitalInfo] ");
			strSql.Append(" WHERE Code=@Code   ");
			SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.VarChar,100)			};
			parameters[0].Value = code;

			DataTable dt = Pub.DBHelper.GetDataTable(strSql.ToString(),parameters);
			// Only the first row is read; with no match the method returns null rather than an
			// empty model.
			if(dt.Rows.Count>0)
			{
				RenveRa.Model.HospitalInfo model=new RenveRa.Model.HospitalInfo();
				// ID and the three dates go through the nullable converters with null as the
				// second argument. Text columns use ToString, so a DBNull text cell becomes an
				// empty string rather than null.
				model.ID=WelvaraConvert.CIntNull(dt.Rows[0]["ID"],null);
				model.Name=dt.Rows[0]["Name"].ToString();
				model.Code=dt.Rows[0]["Code"].ToString();
				model.Pym=dt.Rows[0]["Pym"].ToString();
				model.Xxklxr=dt.Rows[0]["Xxklxr"].ToString();
				model.Xxklxdh=dt.Rows[0]["Xxklxdh"].ToString();
				model.Yydz=dt.Rows[0]["Yydz"].ToString();
				model.Yydj=dt.Rows[0]["Yydj"].ToString();
				model.Zt=dt.Rows[0]["Zt"].ToString();
				model.Qyrq=WelvaraConvert.CDateTimeNull(dt.Rows[0]["Qyrq"],null);
				model.Fyxq=WelvaraConvert.CDateTimeNull(dt.Rows[0]["Fyxq"],null);
				model.Bz=dt.Rows[0]["Bz"].ToString();
				model.LIC=dt.Rows[0]["LIC"].ToString();
				model.MCode=dt.Rows[0]["MCode"].ToString();
				model.EditUser=dt.Rows[0]["EditUser"].ToString();
				model.EditTime=WelvaraConvert.CDateTimeNull(dt.Rows[0]["EditTime"],null);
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
		internal static DataSet GetList( string strWhere)
		{
		
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,Name,Code,Pym,Xxklxr,Xxklxdh,Yydz,Yydj,Zt,Qyrq,Fyxq,Bz,LIC,MCode,EditUser,EditTime ");
			strSql.Append(" FROM [HospitalInfo] ");
			// strWhere is appended after WHERE as given, so it must be a complete SQL condition.
			// For example, "Code='A01'" yields ...FROM [HospitalInfo]  WHERE Code='A01'. Null or
			// empty returns all rows.
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" WHERE "+strWhere);
			}
			return Pub.DBHelper.GetDataSet(strSql.ToString());
		}
	
	
		/// <summary>
		/// 获得空数据表结构
		/// </summary>
		internal static DataTable GetDataTable()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,Name,Code,Pym,Xxklxr,Xxklxdh,Yydz,Yydj,Zt,Qyrq,Fyxq,Bz,LIC,MCode,EditUser,EditTime ");
			// 1=2 is never true, so the result has the HospitalInfo columns but no rows and can
			// serve as a template for rows with the same schema.
			strSql.Append(" FROM [HospitalInfo] WHERE 1=2 ");
			return Pub.DBHelper.GetDataTable(strSql.ToString());
		}

	}
}
