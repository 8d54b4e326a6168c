/*
 * Reads and writes rows of the VACKjywZb table through DbHelper, using the same per-operation
 * pattern as VACJcZbDal: SQL built in a StringBuilder, values bound as SqlParameters, and rows
 * mapped to and from a VACKjywZb model. Eight bit columns, Q2IsXsy through H8IsXsy, are each
 * paired with one model flag, DayMinus2Flag through DayPlus8Flag. The column HJ is paired with
 * FlagTotal. Several rows can share a Code within a HospitalID, and GetVACKjywZbByCode returns
 * them together ordered by VACDate. No state is kept between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

using static VACServiceInterface.VacPub;

namespace VACServiceInterface.DAL
{
	/// <summary>
	/// 数据访问类:VACKjywZb
	/// </summary>
	internal static class VACKjywZbDal
	{


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(int iD)
		{
			// Counts rows with this ID, and DbHelper.Exists turns the count query into the bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT count(1) FROM [VACKjywZb]");
			strSql.Append(" WHERE ID=@ID   ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = iD;

			return DbHelper.Exists(strSql.ToString(),parameters);
		}
		

		/// <summary>
		/// 增加一条数据
		/// </summary>
		internal static int  Add(VACServiceInterface.Model.VACKjywZb model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [VACKjywZb](");            
			// ID is left out of the column list and not read back, so Add returns ExecuteCommand's
			// result rather than the new row's ID.
			strSql.Append("Code,VACDate,HospitalID,Q2IsXsy,Q1IsXsy,IsXsy,H1IsXsy,H2IsXsy,H3IsXsy,H4IsXsy,H5IsXsy,H6IsXsy,H7IsXsy,H8IsXsy,HJ,ZbCode)");  
			strSql.Append(" VALUES (");
            strSql.Append("@Code,@VACDate,@HospitalID,@Q2IsXsy,@Q1IsXsy,@IsXsy,@H1IsXsy,@H2IsXsy,@H3IsXsy,@H4IsXsy,@H5IsXsy,@H6IsXsy,@H7IsXsy,@H8IsXsy,@HJ,@ZbCode)");    
						
			// Parameters bind by name, but each index assigned below must match this array: Code
			// at 0, VACDate at 1, HospitalID at 2, the eight flags at 3 to 13, HJ at 14 and ZbCode
			// at 15.
			SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.VarChar,30),
					new SqlParameter("@VACDate", SqlDbType.DateTime,16),
					new SqlParameter("@HospitalID", SqlDbType.VarChar,20),
					new SqlParameter("@Q2IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@Q1IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H1IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H2IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H3IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H4IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H5IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H6IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H7IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H8IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@HJ", SqlDbType.Int,4),
					new SqlParameter("@ZbCode", SqlDbType.VarChar,30)};
			parameters[0].Value = DraraTec.WelvaraConvert.IsNull(model.Code, DBNull.Value);
			parameters[1].Value = DraraTec.WelvaraConvert.IsNull(model.VACDate, DBNull.Value);
			parameters[2].Value = DraraTec.WelvaraConvert.IsNull(model.HospitalID, DBNull.Value);
			// Flags are sent in order: DayMinus2Flag to Q2IsXsy, DayMinus1Flag to Q1IsXsy and
			// VaccinationFlag to IsXsy. DayPlus1Flag through DayPlus8Flag then go to H1IsXsy
			// through H8IsXsy.
			parameters[3].Value = DraraTec.WelvaraConvert.IsNull(model.DayMinus2Flag, DBNull.Value);
			parameters[4].Value = DraraTec.WelvaraConvert.IsNull(model.DayMinus1Flag, DBNull.Value);
			parameters[5].Value = DraraTec.WelvaraConvert.IsNull(model.VaccinationFlag, DBNull.Value);
			parameters[6].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus1Flag, DBNull.Value);
			parameters[7].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus2Flag, DBNull.Value);
			parameters[8].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus3Flag, DBNull.Value);
			parameters[9].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus4Flag, DBNull.Value);
			parameters[10].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus5Flag, DBNull.Value);
			parameters[11].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus6Flag, DBNull.Value);
			parameters[12].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus7Flag, DBNull.Value);
			parameters[13].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus8Flag, DBNull.Value);
			// FlagTotal is stored in HJ exactly as given; nothing in this method computes it from
			// the flags.
			parameters[14].Value = DraraTec.WelvaraConvert.IsNull(model.FlagTotal, DBNull.Value);
			parameters[15].Value = DraraTec.WelvaraConvert.IsNull(model.ZbCode, DBNull.Value);

			return DbHelper.ExecuteCommand(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		internal static int Mod(VACServiceInterface.Model.VACKjywZb model)
		{
			// Overwrites every column of the row with this ID, so any field or flag left null on
			// the model becomes NULL in the table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE VACKjywZb SET ");
			strSql.Append("Code=@Code,");
			strSql.Append("VACDate=@VACDate,");
			strSql.Append("HospitalID=@HospitalID,");
			strSql.Append("Q2IsXsy=@Q2IsXsy,");
			strSql.Append("Q1IsXsy=@Q1IsXsy,");
			strSql.Append("IsXsy=@IsXsy,");
			strSql.Append("H1IsXsy=@H1IsXsy,");
			strSql.Append("H2IsXsy=@H2IsXsy,");
			strSql.Append("H3IsXsy=@H3IsXsy,");
			strSql.Append("H4IsXsy=@H4IsXsy,");
			strSql.Append("H5IsXsy=@H5IsXsy,");
			strSql.Append("H6IsXsy=@H6IsXsy,");
			strSql.Append("H7IsXsy=@H7IsXsy,");
			strSql.Append("H8IsXsy=@H8IsXsy,");
			strSql.Append("HJ=@HJ,");
			strSql.Append("ZbCode=@ZbCode");
			strSql.Append(" WHERE ID=@ID   ");
						
			// @ID is at index 0, so every other index is one higher than in Add: the flags run
			// from 4 to 14, HJ is at 15 and ZbCode is at 16.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@Code", SqlDbType.VarChar,30),
					new SqlParameter("@VACDate", SqlDbType.DateTime,16),
					new SqlParameter("@HospitalID", SqlDbType.VarChar,20),
					new SqlParameter("@Q2IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@Q1IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H1IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H2IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H3IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H4IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H5IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H6IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H7IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@H8IsXsy", SqlDbType.Bit,1),
					new SqlParameter("@HJ", SqlDbType.Int,4),
					new SqlParameter("@ZbCode", SqlDbType.VarChar,30)};
			parameters[0].Value = model.ID;
			parameters[1].Value = DraraTec.WelvaraConvert.IsNull(model.Code, DBNull.Value);
			parameters[2].Value = DraraTec.WelvaraConvert.IsNull(model.VACDate, DBNull.Value);
			parameters[3].Value = DraraTec.WelvaraConvert.IsNull(model.HospitalID, DBNull.Value);
			parameters[4].Value = DraraTec.WelvaraConvert.IsNull(model.DayMinus2Flag, DBNull.Value);
			parameters[5].Value = DraraTec.WelvaraConvert.IsNull(model.DayMinus1Flag, DBNull.Value);
			parameters[6].Value = DraraTec.WelvaraConvert.IsNull(model.VaccinationFlag, DBNull.Value);
			parameters[7].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus1Flag, DBNull.Value);
			parameters[8].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus2Flag, DBNull.Value);
			parameters[9].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus3Flag, DBNull.Value);
			parameters[10].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus4Flag, DBNull.Value);
			parameters[11].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus5Flag, DBNull.Value);
			parameters[12].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus6Flag, DBNull.Value);
			parameters[13].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus7Flag, DBNull.Value);
			parameters[14].Value = DraraTec.WelvaraConvert.IsNull(model.DayPlus8Flag, DBNull.Value);
			parameters[15].Value = DraraTec.WelvaraConvert.IsNull(model.FlagTotal, DBNull.Value);
			parameters[16].Value = DraraTec.WelvaraConvert.IsNull(model.ZbCode, DBNull.Value);
            
			// Returns ExecuteCommand's result; an ID with no matching row updates nothing.
			int rows= DbHelper.ExecuteCommand(strSql.ToString(),parameters);
		    return rows;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		internal static int Del(int iD)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM [VACKjywZb] ");
			strSql.Append(" WHERE ID=@ID   ");
						SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = iD;
            
			// Deletes only the row with this ID and adds no check of its own for an unknown ID.
			int rows= DbHelper.ExecuteCommand(strSql.ToString(),parameters);
		    return rows;
		}
		
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		internal static VACServiceInterface.Model.VACKjywZb GetModel(int iD)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,Code,VACDate,HospitalID,Q2IsXsy,Q1IsXsy,IsXsy,H1IsXsy,H2IsXsy,H3IsXsy,H4IsXsy,H5IsXsy,H6IsXsy,H7IsXsy,H8IsXsy,HJ,ZbCode FROM [VACKjywZb] ");
			strSql.Append(" WHERE ID=@ID   ");
						SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = iD;

            // Only the first row is mapped; when no row matches, the method returns null.
            DataTable dt = DbHelper.GetDataTable(strSql.ToString(), parameters);
			if(dt.Rows.Count > 0)
			{
				VACServiceInterface.Model.VACKjywZb model=new VACServiceInterface.Model.VACKjywZb();
				model.ID=DraraTec.WelvaraConvert.CInt(dt.Rows[0]["ID"],0);
				// String columns use ToString, so a NULL column becomes an empty string rather
				// than null, while VACDate goes through CDateTimeNull with null as the fallback.
				model.Code=dt.Rows[0]["Code"].ToString();
				model.VACDate=DraraTec.WelvaraConvert.CDateTimeNull(dt.Rows[0]["VACDate"],null);
				model.HospitalID=dt.Rows[0]["HospitalID"].ToString();
				// Flags are read through CBool, which takes no fallback argument, whereas HJ is
				// read through CIntNull with null as its fallback. The column-to-property pairs
				// mirror those written in Add.
				model.DayMinus2Flag=DraraTec.WelvaraConvert.CBool(dt.Rows[0]["Q2IsXsy"]);
				model.DayMinus1Flag=DraraTec.WelvaraConvert.CBool(dt.Rows[0]["Q1IsXsy"]);
				model.VaccinationFlag=DraraTec.WelvaraConvert.CBool(dt.Rows[0]["IsXsy"]);
				model.DayPlus1Flag= DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H1IsXsy"]);
				model.DayPlus2Flag= DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H2IsXsy"]);
				model.DayPlus3Flag=DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H3IsXsy"]);
				model.DayPlus4Flag=DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H4IsXsy"]);
				model.DayPlus5Flag= DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H5IsXsy"]);
				model.DayPlus6Flag=DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H6IsXsy"]);
				model.DayPlus7Flag=DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H7IsXsy"]);
				model.DayPlus8Flag= DraraTec.WelvaraConvert.CBool(dt.Rows[0]["H8IsXsy"]);
				model.FlagTotal=DraraTec.WelvaraConvert.CIntNull(dt.Rows[0]["HJ"],null);
				model.ZbCode=dt.Rows[0]["ZbCode"].ToString();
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
			strSql.Append("SELECT ID,Code,VACDate,HospitalID,Q2IsXsy,Q1IsXsy,IsXsy,H1IsXsy,H2IsXsy,H3IsXsy,H4IsXsy,H5IsXsy,H6IsXsy,H7IsXsy,H8IsXsy,HJ,ZbCode ");
			strSql.Append(" FROM [VACKjywZb] ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// strWhere is appended verbatim after WHERE, so the caller supplies the full
				// condition text; null or empty returns every row.
				strSql.Append(" WHERE "+strWhere);
			}
			return DbHelper.GetDataSet(strSql.ToString());
		}

        /// <summary>
        /// 获得列表结构
        /// </summary>
        internal static DataTable GetDataTable()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ID,Code,VACDate,HospitalID,Q2IsXsy,Q1IsXsy,IsXsy,H1IsXsy,H2IsXsy,H3IsXsy,H4IsXsy,H5IsXsy,H6IsXsy,H7IsXsy,H8IsXsy,HJ,ZbCode ");
            // WHERE 1=2 matches nothing, so the table comes back with the columns and no rows,
            // usable as an empty schema.
            strSql.Append(" FROM [VACKjywZb] WHERE 1=2 ");
            return DbHelper.GetDataTable(strSql.ToString());
        }

        /// <summary>
        /// Unlike GetModel, this returns every row that shares the Code and HospitalID as a
        /// DataTable rather than a single model, with the earliest VACDate first.
        /// </summary>
        internal static DataTable GetVACKjywZbByCode(string HospitalID, string Code)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ID,Code,VACDate,HospitalID,Q2IsXsy,Q1IsXsy,IsXsy,H1IsXsy,H2IsXsy,H3IsXsy,H4IsXsy,H5IsXsy,H6IsXsy,H7IsXsy,H8IsXsy,HJ,ZbCode FROM [VACKjywZb] ");
            strSql.Append(" WHERE Code=@Code and HospitalID=@HospitalID  order by VacDate");
            SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.VarChar,30),
                    new SqlParameter("@HospitalID", SqlDbType.VarChar,20)};
            parameters[0].Value = Code;
            parameters[1].Value = HospitalID;
            return DbHelper.GetDataTable(strSql.ToString(), parameters);        
        }

        internal static int GetMaxCode()
        {
            int Code = 0;
            StringBuilder strSql = new StringBuilder();
            // Codes are compared after CONVERT to int, so '10' ranks above '9', and every stored
            // Code must convert to int. An empty table still gives one row with a NULL MaxCode,
            // which goes to CInt with 0 as its second argument.
            strSql.Append("SELECT max(CONVERT(int,Code)) as MaxCode FROM [VACKjywZb]");
            DataTable dt = DbHelper.GetDataTable(strSql.ToString());
            if (dt.Rows.Count > 0)
            {
                Code = DraraTec.WelvaraConvert.CInt(dt.Rows[0]["MaxCode"], 0);
            }
            return Code;
        }
	}
}
