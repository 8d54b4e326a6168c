/*
 * Fetches the UserName and LIC columns of the SystemSetting rows whose xtmc matches the given
 * value, returned as a DataTable.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using RenveRa.Model;

namespace RenveRa.SQLDAL
{
	/// <summary>
	/// 数据访问类:SystemSetting
	/// </summary>
	internal static class SystemSettingDal
	{

		/// <summary>
		/// 获得数据列表
		/// </summary>
		internal static DataTable GetModel( string xtmc)
		{

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT UserName,LIC from [SystemSetting] ");
            strSql.Append("WHERE xtmc = @xtmc");
            SqlParameter[] parameters = {
                    new SqlParameter("@xtmc", SqlDbType.VarChar)};
            // xtmc is trimmed first, so surrounding spaces do not affect the match, and a null
            // xtmc throws here. The VarChar parameter has no size, so ADO.NET infers it from the
            // value.
            parameters[0].Value = xtmc.Trim();
            return Pub.DBHelper.GetDataTable(strSql.ToString(), parameters);
        }
	}
}
