/*
 * Reads and writes rows of the QuickAuthority SQL table, keyed by the integer QaCode. Each method
 * builds its SQL text in a StringBuilder and binds typed SqlParameter values for keys and model
 * fields. It then hands the text to DBHelper to run and keeps no state between calls. Add and Mod
 * never take Pym from the model: both derive it from QaDescribe through WelvaraStr.GetPym, so the
 * stored Pym always follows the last saved description.
 */
using System.Data;
using System.Text;
using System.Data.SqlClient;
using static RenveRa.Pub;
using DraraTec;
using RenveRa.Model;

namespace RenveRa.SQLDAL
{
    internal static class QuickAuthorityDal
    {


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        internal static bool Exists(int QaCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT count(1) from [QuickAuthority]");
            strSql.Append(" where QaCode=@QaCode  ");
            SqlParameter[] parameters = {
					new SqlParameter("@QaCode", SqlDbType.Int,4)			};
            parameters[0].Value = QaCode;


            // Returns whatever DBHelper.Exists reports for the count query; this method adds no
            // check of its own.
            return DBHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static int Add(QuickAuthority model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [QuickAuthority](");
            strSql.Append("QaName,QaDescribe,Pym)");
            strSql.Append(" values (");
            // QaCode is left out of the column list, so model.QaCode plays no part in an insert.
            strSql.Append("@QaName,@QaDescribe,@Pym)");
            SqlParameter[] parameters = {					
					new SqlParameter("@QaName", SqlDbType.VarChar,50),
					new SqlParameter("@QaDescribe", SqlDbType.VarChar,100),
					new SqlParameter("@Pym",SqlDbType.VarChar,50)};
            parameters[0].Value = model.QaName;
            parameters[1].Value = model.QaDescribe;
            // Pym is derived from QaDescribe, not QaName, and model.Pym is never read.
            parameters[2].Value = WelvaraStr.GetPym(model.QaDescribe);
            // Returns whatever DBHelper.ExecuteCommand reports for the insert.
            return DBHelper.ExecuteCommand(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static int Mod(QuickAuthority model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update QuickAuthority set ");
            strSql.Append("QaName=@QaName,");
            strSql.Append("QaDescribe=@QaDescribe,");
            strSql.Append("Pym=@Pym");
            // Every column is overwritten, so the caller must pass a fully filled model. A QaCode
            // with no matching row updates nothing.
            strSql.Append(" where QaCode=@QaCode  ");
            SqlParameter[] parameters = {					
					new SqlParameter("@QaName", SqlDbType.VarChar,50),
					new SqlParameter("@QaDescribe", SqlDbType.VarChar,100),
					new SqlParameter("@Pym", SqlDbType.VarChar,50),
					new SqlParameter("@QaCode", SqlDbType.Int,4)};
            parameters[0].Value = model.QaName;
            parameters[1].Value = model.QaDescribe;
            parameters[2].Value = WelvaraStr.GetPym(model.QaDescribe);
            // Values are bound by array index, so index 3 must stay the @QaCode key used in the
            // WHERE clause.
            parameters[3].Value = model.QaCode;

            return DBHelper.ExecuteCommand(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static int Del(int QaCode)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM [QuickAuthority] ");
            strSql.Append(" where QaCode=@QaCode  ");
            SqlParameter[] parameters = {
					new SqlParameter("@QaCode", SqlDbType.Int,4)			};
            parameters[0].Value = QaCode;

            // Returns whatever DBHelper.ExecuteCommand reports. An unknown QaCode deletes nothing.
            return DBHelper.ExecuteCommand(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        internal static QuickAuthority GetModel(int QaCode)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT  TOP 1 QaCode,QaName,QaDescribe,Pym from [QuickAuthority] ");
            strSql.Append(" where QaCode=@QaCode  ");
            SqlParameter[] parameters = {
					new SqlParameter("@QaCode", SqlDbType.Int,4)			};
            parameters[0].Value = QaCode;


            QuickAuthority model = new QuickAuthority();
            DataSet ds = DBHelper.GetDataSet(strSql.ToString(), parameters);
            // The model is built before the query but returned only when a row comes back. An
            // unknown QaCode yields null, so callers must check for it.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // QaCode goes through WelvaraConvert.CInt with 0 as its second argument. The text
                // columns use ToString, which gives an empty string for DBNull.
                model.QaCode = WelvaraConvert.CInt(ds.Tables[0].Rows[0]["QaCode"], 0);
                model.QaName = ds.Tables[0].Rows[0]["QaName"].ToString();
                model.QaDescribe = ds.Tables[0].Rows[0]["QaDescribe"].ToString();
                model.Pym = ds.Tables[0].Rows[0]["Pym"].ToString();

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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT QaCode,QaName,QaDescribe,Pym ");
            strSql.Append(" FROM [QuickAuthority] ");
            // A null or empty strWhere returns the whole table. Otherwise the text is appended
            // after WHERE as it stands, so it must already be valid SQL over these columns, e.g.
            // "QaName like 'a%'".
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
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
            // A Top of zero or less omits TOP and returns every match. Top 5 gives "SELECT  TOP 5
            // QaCode,...".
            if (Top > 0)
            {
                strSql.Append(" TOP " + Top.ToString());
            }
            strSql.Append(" QaCode,QaName,QaDescribe,Pym  ");
            strSql.Append(" FROM [QuickAuthority] ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            // ORDER BY is always appended, so filedOrder must be a non-empty column expression.
            strSql.Append(" order by " + filedOrder);
            return DBHelper.GetDataSet(strSql.ToString());
        }


        internal static DataSet GetMaxName()
        {
            StringBuilder strSql = new StringBuilder();
            // Drops the first character of each QaName and takes the text maximum of the rest. For
            // names A9 and A10 the remainders are "9" and "10", and as strings the maximum is "9",
            // not "10". The result comes back in a single column named Name.
            strSql.Append("SELECT max(SUBSTRING(QaName,2,len(QaName))) as Name From QuickAuthority ");
            return DBHelper.GetDataSet(strSql.ToString());
        }
    } 
}
