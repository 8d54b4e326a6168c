/*
 * Reads and writes rows of the VACJCMX table. Each method builds SQL in a StringBuilder and runs
 * it through VacPub.DbHelper, with typed SqlParameter objects everywhere except GetList and
 * GetDataTable. Nothing is kept between calls. Several columns are named unlike their model
 * properties (Sjts is CollectionDays, MinBxb and MaxBxb are MinBloodOxygenFlag and
 * MaxBloodOxygenFlag, IsKjywfhtj is IsRecheckAdvised, VAELX is VaeType), and Add, Mod and GetModel
 * each repeat that mapping. GetVACJCMXByCode returns one patient's rows at one hospital in date
 * order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace VACServiceInterface.DAL
{
	/// <summary>
	/// 数据访问类:VACJCMX
	/// </summary>
	internal static class VACJCMXDal
	{
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		internal static bool Exists(int ID)
		{
			// Counts the rows with this ID and passes the query to VacPub.DbHelper.Exists, whose
			// bool is returned unchanged.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT count(1) FROM [VACJCMX]");
			strSql.Append(" WHERE ID=@ID   ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			return  VacPub.DbHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		internal static int Add(VACServiceInterface.Model.VACJCMX model)
		{
			// ID is left out of both lists. The column order here, the VALUES order and the
			// parameter array below must all match, since INSERT pairs columns and values by
			// position.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO [VACJCMX](");
			strSql.Append("Code,InDate,Sjts,MinPeep,MinFio2,MinTw,MaxTw,MinBxb,MaxBxb,IsKjywfhtj,VAELX,HospitalID)");
			strSql.Append(" VALUES (");
			strSql.Append("@Code,@InDate,@Sjts,@MinPeep,@MinFio2,@MinTw,@MaxTw,@MinBxb,@MaxBxb,@IsKjywfhtj,@VAELX,@HospitalID)");
			// Sjts, MinPeep and MinFio2 are sent as Int; MinTw, MaxTw, MinBxb, MaxBxb and
			// IsKjywfhtj are sent as Bit. The Size of 20 on @VAELX and @HospitalID limits how many
			// characters are sent.
			SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.VarChar,30),
					new SqlParameter("@InDate", SqlDbType.DateTime),
					new SqlParameter("@Sjts", SqlDbType.Int,4),
					new SqlParameter("@MinPeep", SqlDbType.Int,4),
					new SqlParameter("@MinFio2", SqlDbType.Int,4),
					new SqlParameter("@MinTw", SqlDbType.Bit,1),
					new SqlParameter("@MaxTw", SqlDbType.Bit,1),
					new SqlParameter("@MinBxb", SqlDbType.Bit,1),
					new SqlParameter("@MaxBxb", SqlDbType.Bit,1),
					new SqlParameter("@IsKjywfhtj", SqlDbType.Bit,1),
					new SqlParameter("@VAELX", SqlDbType.VarChar,20),
					new SqlParameter("@HospitalID", SqlDbType.VarChar,20)};
			// Every value except HospitalID passes through DraraTec.WelvaraConvert.IsNull with
			// DBNull.Value as its second argument.
			parameters[0].Value = DraraTec.WelvaraConvert.IsNull(model.Code,DBNull.Value);
			parameters[1].Value = DraraTec.WelvaraConvert.IsNull(model.InDate,DBNull.Value);
			parameters[2].Value = DraraTec.WelvaraConvert.IsNull(model.CollectionDays,DBNull.Value);
			parameters[3].Value = DraraTec.WelvaraConvert.IsNull(model.MinPeep,DBNull.Value);
			parameters[4].Value = DraraTec.WelvaraConvert.IsNull(model.MinFio2,DBNull.Value);
			parameters[5].Value = DraraTec.WelvaraConvert.IsNull(model.MinTw,DBNull.Value);
			parameters[6].Value = DraraTec.WelvaraConvert.IsNull(model.MaxTw,DBNull.Value);
			parameters[7].Value = DraraTec.WelvaraConvert.IsNull(model.MinBloodOxygenFlag,DBNull.Value);
			parameters[8].Value = DraraTec.WelvaraConvert.IsNull(model.MaxBloodOxygenFlag,DBNull.Value);
			parameters[9].Value = DraraTec.WelvaraConvert.IsNull(model.IsRecheckAdvised,DBNull.Value);
			parameters[10].Value = DraraTec.WelvaraConvert.IsNull(model.VaeType,DBNull.Value);
			// HospitalID is assigned directly, without the IsNull step used for the other fields.
			parameters[11].Value = model.HospitalID;

			return  VacPub.DbHelper.ExecuteCommand(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		internal static int Mod(VACServiceInterface.Model.VACJCMX model)
		{
			// All twelve non-ID columns are overwritten, HospitalID included. The model must
			// therefore carry every current value, not only the changed ones.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE VACJCMX SET ");
			strSql.Append("Code=@Code,");
			strSql.Append("InDate=@InDate,");
			strSql.Append("Sjts=@Sjts,");
			strSql.Append("MinPeep=@MinPeep,");
			strSql.Append("MinFio2=@MinFio2,");
			strSql.Append("MinTw=@MinTw,");
			strSql.Append("MaxTw=@MaxTw,");
			strSql.Append("MinBxb=@MinBxb,");
			strSql.Append("MaxBxb=@MaxBxb,");
			strSql.Append("IsKjywfhtj=@IsKjywfhtj,");
			strSql.Append("VAELX=@VAELX,");
			strSql.Append("HospitalID=@HospitalID");
			// Only the row whose ID equals model.ID is changed; the helper's int result is
			// returned as it stands.
			strSql.Append(" WHERE ID=@ID   ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@Code", SqlDbType.VarChar,30),
					new SqlParameter("@InDate", SqlDbType.DateTime),
					new SqlParameter("@Sjts", SqlDbType.Int,4),
					new SqlParameter("@MinPeep", SqlDbType.Int,4),
					new SqlParameter("@MinFio2", SqlDbType.Int,4),
					new SqlParameter("@MinTw", SqlDbType.Bit,1),
					new SqlParameter("@MaxTw", SqlDbType.Bit,1),
					new SqlParameter("@MinBxb", SqlDbType.Bit,1),
					new SqlParameter("@MaxBxb", SqlDbType.Bit,1),
					new SqlParameter("@IsKjywfhtj", SqlDbType.Bit,1),
					new SqlParameter("@VAELX", SqlDbType.VarChar,20),
					new SqlParameter("@HospitalID", SqlDbType.VarChar,20)};
			// With @ID at index 0, each field sits one index later than in Add. CollectionDays is
			// index 2 there and 3 here; HospitalID is 11 there and 12 here.
			parameters[0].Value = model.ID;
			parameters[1].Value = DraraTec.WelvaraConvert.IsNull(model.Code,DBNull.Value);
			parameters[2].Value = DraraTec.WelvaraConvert.IsNull(model.InDate,DBNull.Value);
			parameters[3].Value = DraraTec.WelvaraConvert.IsNull(model.CollectionDays,DBNull.Value);
			parameters[4].Value = DraraTec.WelvaraConvert.IsNull(model.MinPeep,DBNull.Value);
			parameters[5].Value = DraraTec.WelvaraConvert.IsNull(model.MinFio2,DBNull.Value);
			parameters[6].Value = DraraTec.WelvaraConvert.IsNull(model.MinTw,DBNull.Value);
			parameters[7].Value = DraraTec.WelvaraConvert.IsNull(model.MaxTw,DBNull.Value);
			parameters[8].Value = DraraTec.WelvaraConvert.IsNull(model.MinBloodOxygenFlag,DBNull.Value);
			parameters[9].Value = DraraTec.WelvaraConvert.IsNull(model.MaxBloodOxygenFlag,DBNull.Value);
			parameters[10].Value = DraraTec.WelvaraConvert.IsNull(model.IsRecheckAdvised,DBNull.Value);
			parameters[11].Value = DraraTec.WelvaraConvert.IsNull(model.VaeType,DBNull.Value);
			parameters[12].Value = model.HospitalID;
	
			return VacPub.DbHelper.ExecuteCommand(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		internal static int Del(int ID)
		{
			
			// Removes the row by ID and returns the helper's int result. No Exists check is made
			// beforehand.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM [VACJCMX] ");
			strSql.Append(" WHERE ID=@ID   ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			return VacPub.DbHelper.ExecuteCommand(strSql.ToString(),parameters);
		}
		

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		internal static VACServiceInterface.Model.VACJCMX GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,Code,InDate,Sjts,MinPeep,MinFio2,MinTw,MaxTw,MinBxb,MaxBxb,IsKjywfhtj,VAELX,HospitalID FROM [VACJCMX] ");
			strSql.Append(" WHERE ID=@ID   ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;


			// If the ID matches nothing, null is returned. Otherwise only row 0 is mapped into a
			// new model.
			DataTable dt = VacPub.DbHelper.GetDataTable(strSql.ToString(),parameters);
			if(dt.Rows.Count>0)
			{
				VACServiceInterface.Model.VACJCMX model=new VACServiceInterface.Model.VACJCMX();
				model.ID = DraraTec.WelvaraConvert.CInt(dt.Rows[0]["ID"]);
				// Code, VaeType and HospitalID are read with ToString(), so a NULL in those
				// columns becomes an empty string, not null.
				model.Code = dt.Rows[0]["Code"].ToString();
				model.InDate = DraraTec.WelvaraConvert.CDateTimeNull(dt.Rows[0]["InDate"]);
				// The three Int columns are read with CIntNull and the five Bit columns with
				// CBool, following the same column-to-property mapping as Add and Mod in reverse.
				model.CollectionDays = DraraTec.WelvaraConvert.CIntNull(dt.Rows[0]["Sjts"]);
				model.MinPeep = DraraTec.WelvaraConvert.CIntNull(dt.Rows[0]["MinPeep"]);
				model.MinFio2 = DraraTec.WelvaraConvert.CIntNull(dt.Rows[0]["MinFio2"]);
				model.MinTw = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["MinTw"]);
				model.MaxTw = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["MaxTw"]);
				model.MinBloodOxygenFlag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["MinBxb"]);
				model.MaxBloodOxygenFlag = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["MaxBxb"]);
				model.IsRecheckAdvised = DraraTec.WelvaraConvert.CBool(dt.Rows[0]["IsKjywfhtj"]);
				model.VaeType = dt.Rows[0]["VAELX"].ToString();
				model.HospitalID = dt.Rows[0]["HospitalID"].ToString();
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
			// strWhere is appended after WHERE as given and must be a full condition on this
			// table's columns, with any values written into the text. A null or empty value
			// returns the whole table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,Code,InDate,Sjts,MinPeep,MinFio2,MinTw,MaxTw,MinBxb,MaxBxb,IsKjywfhtj,VAELX,HospitalID ");
			strSql.Append(" FROM [VACJCMX] ");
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
			// WHERE 1=2 matches no row, so the result is an empty DataTable that still carries
			// this table's column schema, ready to be filled and sent back.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,Code,InDate,Sjts,MinPeep,MinFio2,MinTw,MaxTw,MinBxb,MaxBxb,IsKjywfhtj,VAELX,HospitalID ");
			strSql.Append(" FROM [VACJCMX] WHERE 1=2 ");
			return VacPub.DbHelper.GetDataTable(strSql.ToString());
		}
		/// <summary>
		///按病人获取指标检查
		/// </summary>
		/// <param name="HospitalID">医院编号</param>
		/// <param name="Code">病人编号</param>
		internal static DataTable GetVACJCMXByCode(string HospitalID, string Code)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,Code,InDate,Sjts,MinPeep,MinFio2,MinTw,MaxTw,MinBxb,MaxBxb,IsKjywfhtj,VAELX,HospitalID FROM [VACJCMX] ");
			// Isnull(InDate,GetDate()) sorts a row with no InDate as though it were dated at the
			// moment the query runs. So rows dated yesterday, undated and dated tomorrow come back
			// in that order, with the undated row in the middle.
			strSql.Append(" WHERE Code=@Code and HospitalID=@HospitalID  order by Isnull(InDate,GetDate())");
			// @Code is index 0 and @HospitalID is index 1, opposite to the method's argument
			// order, so the two assignments below follow the array.
			SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.VarChar,30),new SqlParameter("@HospitalID", SqlDbType.VarChar,20)			};
			parameters[0].Value = Code;
			parameters[1].Value = HospitalID;

			return VacPub.DbHelper.GetDataTable(strSql.ToString(),parameters);
		}
		#endregion  BasicMethod
	}
}
