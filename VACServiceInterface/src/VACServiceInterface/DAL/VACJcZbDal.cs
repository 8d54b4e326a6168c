/*
 * Reads and writes rows of the VACJcZb table through DbHelper, one static method per operation.
 * Each method builds its SQL text in a StringBuilder and binds values as SqlParameters. Writes
 * pass most model values through WelvaraConvert.IsNull with DBNull.Value as the fallback. Reads
 * map the first DataTable row back onto a new VACJcZb model. The model property CollectionDate is
 * stored in the column Sjsj, and no state is kept between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using static VACServiceInterface.VacPub;
using VACServiceInterface.Model;

namespace VACServiceInterface.DAL
{
     internal static class VACJcZbDal
	{
		

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		internal static bool Exists(int iD)
		{
			// The ID is bound as an Int parameter, and DbHelper.Exists turns the count query into
			// the bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT count(1) FROM [VACJcZb]");
			strSql.Append(" WHERE ID=@ID   ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = iD;

			return DbHelper.Exists(strSql.ToString(),parameters);
		}
		

		/// <summary>
		/// 增加一条数据
		/// </summary>
		internal static int  Add(VACServiceInterface.Model.VACJcZb model)
		{
			StringBuilder strSql=new StringBuilder();
			// ID is left out of the column list and the new ID is not read back; the method
			// returns DbHelper.ExecuteCommand's result, so a caller needing the new row must look
			// it up, for example by HospitalID and Code through GetVACZbByCode.
			strSql.Append("INSERT INTO [VACJcZb](");            
			strSql.Append("HospitalID,DeptCode,DeptName,CardNO,HxjBH,Code,Sjsj,CreateDate)");  
			strSql.Append(" VALUES (");
            strSql.Append("@HospitalID,@DeptCode,@DeptName,@CardNO,@HxjBH,@Code,@Sjsj,@CreateDate)");    
						
			// SqlClient binds parameters by name, so this array need not follow the SQL order, but
			// each index assigned below must match the position in this array.
			SqlParameter[] parameters = {
					new SqlParameter("@HospitalID", SqlDbType.VarChar,20),
					new SqlParameter("@DeptCode", SqlDbType.VarChar,20),
					new SqlParameter("@DeptName", SqlDbType.VarChar,50),
					new SqlParameter("@CardNO", SqlDbType.VarChar,20),
					new SqlParameter("@HxjBH", SqlDbType.VarChar,20),
					new SqlParameter("@Code", SqlDbType.VarChar,30),
					new SqlParameter("@Sjsj", SqlDbType.DateTime,16),
					new SqlParameter("@CreateDate", SqlDbType.DateTime,16)};
			parameters[0].Value = DraraTec.WelvaraConvert.IsNull(model.HospitalID, DBNull.Value);
			parameters[1].Value = DraraTec.WelvaraConvert.IsNull(model.DeptCode, DBNull.Value);
			parameters[2].Value = DraraTec.WelvaraConvert.IsNull(model.DeptName, DBNull.Value);
			parameters[3].Value = DraraTec.WelvaraConvert.IsNull(model.CardNO, DBNull.Value);
			parameters[4].Value = DraraTec.WelvaraConvert.IsNull(model.HxjBH, DBNull.Value);
			// Code is assigned directly rather than through IsNull like the other fields, so the
			// model is expected to carry a Code.
			parameters[5].Value = model.Code;
			// CollectionDate goes into the Sjsj column; GetModel and GetVACZbByCode map Sjsj back
			// onto CollectionDate.
			parameters[6].Value = DraraTec.WelvaraConvert.IsNull(model.CollectionDate, DBNull.Value);
			parameters[7].Value = DraraTec.WelvaraConvert.IsNull(model.CreateDate, DBNull.Value);

			return DbHelper.ExecuteCommand(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		internal static int Mod(VACServiceInterface.Model.VACJcZb model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE VACJcZb SET ");
			strSql.Append("HospitalID=@HospitalID,");
			strSql.Append("DeptCode=@DeptCode,");
			strSql.Append("DeptName=@DeptName,");
			strSql.Append("CardNO=@CardNO,");
			strSql.Append("HxjBH=@HxjBH,");
			strSql.Append("Code=@Code,");
			strSql.Append("Sjsj=@Sjsj,");
			strSql.Append("CreateDate=@CreateDate");
			strSql.Append(" WHERE ID=@ID   ");
						
			// @ID sits at index 0 here though it comes last in the SQL, so every other index is
			// one higher than in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@HospitalID", SqlDbType.VarChar,20),
					new SqlParameter("@DeptCode", SqlDbType.VarChar,20),
					new SqlParameter("@DeptName", SqlDbType.VarChar,50),
					new SqlParameter("@CardNO", SqlDbType.VarChar,20),
					new SqlParameter("@HxjBH", SqlDbType.VarChar,20),
					new SqlParameter("@Code", SqlDbType.VarChar,30),
					new SqlParameter("@Sjsj", SqlDbType.DateTime,16),
					new SqlParameter("@CreateDate", SqlDbType.DateTime,16)};
			// ID picks the row to overwrite; every other column is replaced, so fields left null
			// on the model (apart from Code) become NULL in the row.
			parameters[0].Value = model.ID;
			parameters[1].Value = DraraTec.WelvaraConvert.IsNull(model.HospitalID, DBNull.Value);
			parameters[2].Value = DraraTec.WelvaraConvert.IsNull(model.DeptCode, DBNull.Value);
			parameters[3].Value = DraraTec.WelvaraConvert.IsNull(model.DeptName, DBNull.Value);
			parameters[4].Value = DraraTec.WelvaraConvert.IsNull(model.CardNO, DBNull.Value);
			parameters[5].Value = DraraTec.WelvaraConvert.IsNull(model.HxjBH, DBNull.Value);
			parameters[6].Value = model.Code;
			parameters[7].Value = DraraTec.WelvaraConvert.IsNull(model.CollectionDate, DBNull.Value);
			parameters[8].Value = DraraTec.WelvaraConvert.IsNull(model.CreateDate, DBNull.Value);
            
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
			strSql.Append("DELETE FROM [VACJcZb] ");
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
		internal static VACServiceInterface.Model.VACJcZb GetModel(int iD)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ID,HospitalID,DeptCode,DeptName,CardNO,HxjBH,Code,Sjsj,CreateDate FROM [VACJcZb] ");
			strSql.Append(" WHERE ID=@ID   ");
						SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = iD;

            // Only the first row is mapped; when no row matches, the method returns null instead
            // of an empty model.
            DataTable dt = DbHelper.GetDataTable(strSql.ToString(), parameters);
			if(dt.Rows.Count > 0)
			{
				VACServiceInterface.Model.VACJcZb model=new VACServiceInterface.Model.VACJcZb();
				model.ID=DraraTec.WelvaraConvert.CInt(dt.Rows[0]["ID"],0);
				// String columns use ToString, so a NULL column becomes an empty string rather
				// than null, while the two dates go through CDateTimeNull with null as the
				// fallback.
				model.HospitalID=dt.Rows[0]["HospitalID"].ToString();
				model.DeptCode=dt.Rows[0]["DeptCode"].ToString();
				model.DeptName=dt.Rows[0]["DeptName"].ToString();
				model.CardNO=dt.Rows[0]["CardNO"].ToString();
				model.HxjBH=dt.Rows[0]["HxjBH"].ToString();
				model.Code=dt.Rows[0]["Code"].ToString();
				model.CollectionDate=DraraTec.WelvaraConvert.CDateTimeNull(dt.Rows[0]["Sjsj"],null);
				model.CreateDate=DraraTec.WelvaraConvert.CDateTimeNull(dt.Rows[0]["CreateDate"],null);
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
			strSql.Append("SELECT ID,HospitalID,DeptCode,DeptName,CardNO,HxjBH,Code,Sjsj,CreateDate ");
			strSql.Append(" FROM [VACJcZb] ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// strWhere is appended verbatim after WHERE, so the caller writes the whole
				// condition text, column names included; null or empty returns every row.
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
            strSql.Append("SELECT ID,HospitalID,DeptCode,DeptName,CardNO,HxjBH,Code,Sjsj,CreateDate ");
            // WHERE 1=2 matches no row, so the table comes back with the columns and no data,
            // usable as an empty schema.
            strSql.Append(" FROM [VACJcZb] WHERE 1=2 ");
            return DbHelper.GetDataTable(strSql.ToString());
        }

        internal static int GetMaxCode()
        {
            int Code = 0;
            StringBuilder strSql = new StringBuilder();
            // CONVERT(int,Code) compares Codes as numbers, so '10' ranks above '9', and every
            // stored Code must convert to int. On an empty table MAX still yields one row holding
            // NULL, which goes to CInt with 0 as its second argument.
            strSql.Append("SELECT max(CONVERT(int,Code)) as MaxCode FROM [VACJcZb]");
            DataTable dt = DbHelper.GetDataTable(strSql.ToString());
            if(dt.Rows.Count>0)
            {
                Code = DraraTec.WelvaraConvert.CInt(dt.Rows[0]["MaxCode"], 0);
            }
            return Code;
        }

        /// <summary>
        /// 按单位，创建时间取总表
        /// </summary>
        internal static DataTable GetVACZbByHospitalID(string HospitalID, DateTime Ksrq, DateTime Jsrq)
        {
            StringBuilder strSql = new StringBuilder();
            // Style 112 formats CreateDate as yyyyMMdd, and both bounds use the same format, so
            // the string BETWEEN compares whole days inclusively. With Ksrq and Jsrq on the same
            // day, every row created that day is returned whatever its time. Rows with a NULL
            // CreateDate never match, and the highest IDs come first.
            strSql.Append(@"
SELECT * FROM  VACJcZb WHERE HospitalID=@HospitalID 
and Convert(varchar(8),CreateDate,112) between @SDate and @EDate
ORDER  BY  ID DESC");
            SqlParameter[] parameters ={
                   new SqlParameter("@HospitalID", SqlDbType.VarChar,30),
                    new SqlParameter("@SDate", SqlDbType.VarChar,8),
                        new SqlParameter("@EDate", SqlDbType.VarChar,8)
            };
            parameters[0].Value = HospitalID;
            parameters[1].Value = Ksrq.ToString("yyyyMMdd");
            parameters[2].Value = Jsrq.ToString("yyyyMMdd");

            return DbHelper.GetDataTable(strSql.ToString(), parameters);
        }

        internal static VACJcZb GetVACZbByCode(string HospitalID, string Code)
        {

            StringBuilder strSql = new StringBuilder();
            // Looks up by Code within one HospitalID. If several rows share both values, only the
            // first row returned is mapped, and the query has no ORDER BY to fix which one that
            // is.
            strSql.Append("SELECT ID,HospitalID,DeptCode,DeptName,CardNO,HxjBH,Code,Sjsj,CreateDate FROM [VACJcZb] ");
            strSql.Append(" WHERE Code=@Code and HospitalID=@HospitalID   ");
            SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.VarChar,30),
                    new SqlParameter("@HospitalID", SqlDbType.VarChar,20)};
            parameters[0].Value = Code;
            parameters[1].Value = HospitalID;

            DataTable dt = DbHelper.GetDataTable(strSql.ToString(), parameters);
            if (dt.Rows.Count > 0)
            {
                VACJcZb model = new VACJcZb();
                model.ID = DraraTec.WelvaraConvert.CInt(dt.Rows[0]["ID"], 0);
                model.HospitalID = dt.Rows[0]["HospitalID"].ToString();
                model.DeptCode = dt.Rows[0]["DeptCode"].ToString();
                model.DeptName = dt.Rows[0]["DeptName"].ToString();
                model.CardNO = dt.Rows[0]["CardNO"].ToString();
                model.HxjBH = dt.Rows[0]["HxjBH"].ToString();
                model.Code = dt.Rows[0]["Code"].ToString();
                model.CollectionDate = DraraTec.WelvaraConvert.CDateTimeNull(dt.Rows[0]["Sjsj"], null);
                model.CreateDate = DraraTec.WelvaraConvert.CDateTimeNull(dt.Rows[0]["CreateDate"], null);
                return model;
            }
            else
            {
                return null;
            }
        }
	}
}
