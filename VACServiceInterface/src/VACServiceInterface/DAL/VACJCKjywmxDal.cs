/*
 * Reads and writes rows of the VACJCKjywmx table. Each method builds its SQL text in a
 * StringBuilder and hands it to VacPub.DbHelper, which runs it. Typed SqlParameter objects carry
 * the values everywhere except GetList and GetDataTable. Nothing is kept between calls, so the
 * methods can be called in any order. Model properties and table columns carry different names
 * (DayMinus4Flag is Q4IsSy, VaccinationFlag is VACIsSy, DayPlus8Flag is H8IsSy), and Add, Mod and
 * GetModel each hold that mapping separately, so a column change must be made in all three and in
 * every SELECT list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace VACServiceInterface.DAL
{
	/// <summary>
	/// 数据访问类:VACJCKjywmx
	/// </summary>
	internal static class VACJCKjywmxDal
	{
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		internal static bool Exists(int ID)
		{
			// Counts the rows whose ID matches; the count query and its single Int parameter go to
			// VacPub.DbHelper.Exists, whose bool is returned unchanged.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT count(1) FROM [VACJCKjywmx]");
			strSql.Append(" WHERE ID=@ID   ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			return  VacPub.DbHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		internal static int Add(VACServiceInterface.Model.VACJCKjywmx model)
		{
			// SQL pairs the column list with the VALUES list by position, so both must keep the
			// same order. ID is left out of both, so the new row's ID is not taken from the model.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [VACJCKjywmx](");
			strSql.Append("HospitalID,VACDate,Code,KjywName,IsNew,Q4IsSy,Q3IsSy,Q2IsSy,Q1IsSy,VACIsSy,H1IsSy,H2IsSy,H3IsSy,H4IsSy,H5IsSy,H6IsSy,H7IsSy,H8IsSy,ZbCode)");
			strSql.Append(" VALUES (");
			strSql.Append("@HospitalID,@VACDate,@Code,@KjywName,@IsNew,@Q4IsSy,@Q3IsSy,@Q2IsSy,@Q1IsSy,@VACIsSy,@H1IsSy,@H2IsSy,@H3IsSy,@H4IsSy,@H5IsSy,@H6IsSy,@H7IsSy,@H8IsSy,@ZbCode)");
			// The Size given for each VarChar parameter (20 for HospitalID, 30 for Code and
			// ZbCode, 100 for KjywName) limits how many characters are sent. The Bit parameters
			// hold the IsNew and flag columns.
			SqlParameter[] parameters = {
					new SqlParameter("@HospitalID", SqlDbType.VarChar,20),
					new SqlParameter("@VACDate", SqlDbType.DateTime),
					new SqlParameter("@Code", SqlDbType.VarChar,30),
					new SqlParameter("@KjywName", SqlDbType.VarChar,100),
					new SqlParameter("@IsNew", SqlDbType.Bit,1),
					new SqlParameter("@Q4IsSy", SqlDbType.Bit,1),
					new SqlParameter("@Q3IsSy", SqlDbType.Bit,1),
					new SqlParameter("@Q2IsSy", SqlDbType.Bit,1),
					new SqlParameter("@Q1IsSy", SqlDbType.Bit,1),
					new SqlParameter("@VACIsSy", SqlDbType.Bit,1),
					new SqlParameter("@H1IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H2IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H3IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H4IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H5IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H6IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H7IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H8IsSy", SqlDbType.Bit,1),
					new SqlParameter("@ZbCode", SqlDbType.VarChar,30)};
			// Parameters are filled by array index, so each index must match the order in which
			// the SqlParameter objects were declared above. Every model value passes through
			// DraraTec.WelvaraConvert.IsNull with DBNull.Value as its second argument.
			parameters[0].Value = DraraTec.WelvaraConvert.IsNull(model.HospitalID,DBNull.Value);
			parameters[1].Value = DraraTec.WelvaraConvert.IsNull(model.VACDate,DBNull.Value);
			parameters[2].Value = DraraTec.WelvaraConvert.IsNull(model.Code,DBNull.Value);
			parameters[3].Value = DraraTec.WelvaraConvert.IsNull(model.KjywName,DBNull.Value);
			parameters[4].Value = DraraTec.WelvaraConvert.IsNull(model.IsNew,DBNull.Value);
			// From here on, model names and column names differ: DayMinus4Flag through
			// DayMinus1Flag feed @Q4IsSy to @Q1IsSy, VaccinationFlag feeds @VACIsSy, and
			// DayPlus1Flag through DayPlus8Flag feed @H1IsSy to @H8IsSy.
			parameters[5].Value = DraraTec.WelvaraConvert.IsNull(model.DayMinus4Flag,DBNull.Value);
			parameters[6].Value = DraraTec.WelvaraConvert.IsNull(model.DayMinus3Flag,DBNull.Value);
			parameters[7].Value = DraraTec.WelvaraConvert.IsNull(model.DayMinus2Flag,DBNull.Value);
			parameters[8].Value = DraraTec.WelvaraConvert.IsNull(model.DayMinus1Flag,DBNull.Value);
			parameters[9].Value = DraraTec.WelvaraConvert.IsNull(model.VaccinationFlag,DBNull.Value);
			parameters[10].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus1Flag,DBNull.Value);
			parameters[11].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus2Flag,DBNull.Value);
			parameters[12].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus3Flag,DBNull.Value);
			parameters[13].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus4Flag,DBNull.Value);
			parameters[14].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus5Flag,DBNull.Value);
			parameters[15].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus6Flag,DBNull.Value);
			parameters[16].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus7Flag,DBNull.Value);
			parameters[17].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus8Flag,DBNull.Value);
			parameters[18].Value = DraraTec.WelvaraConvert.IsNull(model.ZbCode,DBNull.Value);

			// Returns whatever int VacPub.DbHelper.ExecuteCommand reports for the insert; the new
			// row's ID is not read back.
			return VacPub.DbHelper.ExecuteCommand(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		internal static int Mod(VACServiceInterface.Model.VACJCKjywmx model)
		{
			// Every column except ID is overwritten from the model. A caller changing one field
			// must therefore pass a model that still holds the current values of all the others.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE VACJCKjywmx SET ");
			strSql.Append("HospitalID=@HospitalID,");
			strSql.Append("VACDate=@VACDate,");
			strSql.Append("Code=@Code,");
			strSql.Append("KjywName=@KjywName,");
			strSql.Append("IsNew=@IsNew,");
			strSql.Append("Q4IsSy=@Q4IsSy,");
			strSql.Append("Q3IsSy=@Q3IsSy,");
			strSql.Append("Q2IsSy=@Q2IsSy,");
			strSql.Append("Q1IsSy=@Q1IsSy,");
			strSql.Append("VACIsSy=@VACIsSy,");
			strSql.Append("H1IsSy=@H1IsSy,");
			strSql.Append("H2IsSy=@H2IsSy,");
			strSql.Append("H3IsSy=@H3IsSy,");
			strSql.Append("H4IsSy=@H4IsSy,");
			strSql.Append("H5IsSy=@H5IsSy,");
			strSql.Append("H6IsSy=@H6IsSy,");
			strSql.Append("H7IsSy=@H7IsSy,");
			strSql.Append("H8IsSy=@H8IsSy,");
			strSql.Append("ZbCode=@ZbCode");
			// Only the row whose ID equals model.ID is touched. If none matches, nothing changes,
			// and the helper's int result is the only sign of it.
			strSql.Append(" WHERE ID=@ID   ");
			// @ID comes first in this array, which moves every other parameter one index later
			// than in Add. For example, @ZbCode is index 18 in Add but 19 here.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@HospitalID", SqlDbType.VarChar,20),
					new SqlParameter("@VACDate", SqlDbType.DateTime),
					new SqlParameter("@Code", SqlDbType.VarChar,30),
					new SqlParameter("@KjywName", SqlDbType.VarChar,100),
					new SqlParameter("@IsNew", SqlDbType.Bit,1),
					new SqlParameter("@Q4IsSy", SqlDbType.Bit,1),
					new SqlParameter("@Q3IsSy", SqlDbType.Bit,1),
					new SqlParameter("@Q2IsSy", SqlDbType.Bit,1),
					new SqlParameter("@Q1IsSy", SqlDbType.Bit,1),
					new SqlParameter("@VACIsSy", SqlDbType.Bit,1),
					new SqlParameter("@H1IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H2IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H3IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H4IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H5IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H6IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H7IsSy", SqlDbType.Bit,1),
					new SqlParameter("@H8IsSy", SqlDbType.Bit,1),
					new SqlParameter("@ZbCode", SqlDbType.VarChar,30)};
			// model.ID is sent as it is, without the WelvaraConvert.IsNull step that the other
			// fields go through.
			parameters[0].Value = model.ID;
			parameters[1].Value = DraraTec.WelvaraConvert.IsNull(model.HospitalID,DBNull.Value);
			parameters[2].Value = DraraTec.WelvaraConvert.IsNull(model.VACDate,DBNull.Value);
			parameters[3].Value = DraraTec.WelvaraConvert.IsNull(model.Code,DBNull.Value);
			parameters[4].Value = DraraTec.WelvaraConvert.IsNull(model.KjywName,DBNull.Value);
			parameters[5].Value = DraraTec.WelvaraConvert.IsNull(model.IsNew,DBNull.Value);
			parameters[6].Value = DraraTec.WelvaraConvert.IsNull(model.DayMinus4Flag,DBNull.Value);
			parameters[7].Value = DraraTec.WelvaraConvert.IsNull(model.DayMinus3Flag,DBNull.Value);
			parameters[8].Value = DraraTec.WelvaraConvert.IsNull(model.DayMinus2Flag,DBNull.Value);
			parameters[9].Value = DraraTec.WelvaraConvert.IsNull(model.DayMinus1Flag,DBNull.Value);
			parameters[10].Value = DraraTec.WelvaraConvert.IsNull(model.VaccinationFlag,DBNull.Value);
			parameters[11].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus1Flag,DBNull.Value);
			parameters[12].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus2Flag,DBNull.Value);
			parameters[13].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus3Flag,DBNull.Value);
			parameters[14].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus4Flag,DBNull.Value);
			parameters[15].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus5Flag,DBNull.Value);
			parameters[16].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus6Flag,DBNull.Value);
			parameters[17].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus7Flag,DBNull.Value);
			parameters[18].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus8Flag,DBNull.Value);
			parameters[19].Value = DraraTec.WelvaraConvert.IsNull(model.ZbCode,DBNull.Value);

			return VacPub.DbHelper.ExecuteCommand(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		internal static int Del(int ID)
		{
			
			// Deletes by ID alone. No Exists check is made first; the helper's int result is
			// simply returned.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM [VACJCKjywmx] ");
			strSql.Append(" WHERE ID=@ID   ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			return VacPub.DbHelper.ExecuteCommand(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		internal static VACServiceInterface.Model.VACJCKjywmx GetModel(int ID)
		{
			
			// Selects the same columns in the same order as GetList, GetDataTable and
			// GetVACJCKjywmxByCode, so DataTables from all four share one shape.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,HospitalID,VACDate,Code,KjywName,IsNew,Q4IsSy,Q3IsSy,Q2IsSy,Q1IsSy,VACIsSy,H1IsSy,H2IsSy,H3IsSy,H4IsSy,H5IsSy,H6IsSy,H7IsSy,H8IsSy,ZbCode FROM [VACJCKjywmx] ");
			strSql.Append(" WHERE ID=@ID   ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;


			// Only row 0 is read. If no row has this ID the method returns null, so callers must
			// check for null before using the result.
			DataTable dt = VacPub.DbHelper.GetDataTable(strSql.ToString(),parameters);
			if(dt.Rows.Count>0)
			{
				VACServiceInterface.Model.VACJCKjywmx model=new VACServiceInterface.Model.VACJCKjywmx();
				model.ID = DraraTec.WelvaraConvert.CInt(dt.Rows[0]["ID"]);
				// String columns are read with ToString(). DBNull.ToString() gives an empty
				// string, so a NULL HospitalID, Code, KjywName or ZbCode comes back as "" rather
				// than null.
				model.HospitalID = dt.Rows[0]["HospitalID"].ToString();
				// VACDate is read with CDateTimeNull, unlike the Bit columns below, which are read
				// with CBool.
				model.VACDate = DraraTec.WelvaraConvert.CDateTimeNull(dt.Rows[0]["VACDate"]);
				model.Code = dt.Rows[0]["Code"].ToString();
				model.KjywName = dt.Rows[0]["KjywName"].ToString();
				model.IsNew = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["IsNew"]);
				// This is the reverse of the mapping in Add and Mod, from Q4IsSy to DayMinus4Flag
				// through H8IsSy to DayPlus8Flag. A column renamed there must be renamed here too.
				model.DayMinus4Flag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["Q4IsSy"]);
				model.DayMinus3Flag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["Q3IsSy"]);
				model.DayMinus2Flag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["Q2IsSy"]);
				model.DayMinus1Flag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["Q1IsSy"]);
				model.VaccinationFlag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["VACIsSy"]);
				model.DayPlus1Flag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H1IsSy"]);
				model.DayPlus2Flag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H2IsSy"]);
				model.DayPlus3Flag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H3IsSy"]);
				model.DayPlus4Flag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H4IsSy"]);
				model.DayPlus5Flag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H5IsSy"]);
				model.DayPlus6Flag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H6IsSy"]);
				model.DayPlus7Flag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H7IsSy"]);
				model.DayPlus8Flag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H8IsSy"]);
				model.ZbCode = dt.Rows[0]["ZbCode"].ToString();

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
			// strWhere is appended after WHERE exactly as given, so it must be a complete SQL
			// condition on this table's columns, with any values already written into the text.
			// For example, "IsNew=1" produces "... FROM [VACJCKjywmx]  WHERE IsNew=1". A null or
			// empty value returns every row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,HospitalID,VACDate,Code,KjywName,IsNew,Q4IsSy,Q3IsSy,Q2IsSy,Q1IsSy,VACIsSy,H1IsSy,H2IsSy,H3IsSy,H4IsSy,H5IsSy,H6IsSy,H7IsSy,H8IsSy,ZbCode ");
			strSql.Append(" FROM [VACJCKjywmx] ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" WHERE "+strWhere);
			}
			return VacPub.DbHelper.GetDataSet(strSql.ToString());
		}
		/// <summary>
		/// 获取一个空表
		/// </summary>
        internal static DataTable GetDataTable()
		{
			// WHERE 1=2 is never true, so the query returns no rows. The DataTable still carries
			// the columns and their types, giving callers an empty table shaped like VACJCKjywmx
			// to fill.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,HospitalID,VACDate,Code,KjywName,IsNew,Q4IsSy,Q3IsSy,Q2IsSy,Q1IsSy,VACIsSy,H1IsSy,H2IsSy,H3IsSy,H4IsSy,H5IsSy,H6IsSy,H7IsSy,H8IsSy,ZbCode ");
			strSql.Append(" FROM [VACJCKjywmx] WHERE 1=2 ");
			return VacPub.DbHelper.GetDataTable(strSql.ToString());
		}


		/// <summary>
		///按病人获取指标检查
		/// </summary>
		/// <param name="HospitalID">医院编号</param>
		/// <param name="Code">病人编号</param>
		internal static DataTable GetVACJCKjywmxByCode(string HospitalID, string Code)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,HospitalID,VACDate,Code,KjywName,IsNew,Q4IsSy,Q3IsSy,Q2IsSy,Q1IsSy,VACIsSy,H1IsSy,H2IsSy,H3IsSy,H4IsSy,H5IsSy,H6IsSy,H7IsSy,H8IsSy,ZbCode FROM [VACJCKjywmx] ");
			// Filters on both patient code and hospital and sorts ascending by VacDate. SQL Server
			// puts NULLs first in an ascending sort, so rows without a VACDate come before dated
			// ones.
			strSql.Append(" WHERE Code=@Code and HospitalID=@HospitalID  order by VacDate");
			// Here @Code is index 0 and @HospitalID is index 1, the reverse of the method's
			// argument order, so the assignments below follow the array rather than the signature.
			SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.VarChar,30),new SqlParameter("@HospitalID", SqlDbType.VarChar,20)			};
			parameters[0].Value = Code;
			parameters[1].Value = HospitalID;

			return VacPub.DbHelper.GetDataTable(strSql.ToString(),parameters);
		}

		#endregion  BasicMethod
	}
}
