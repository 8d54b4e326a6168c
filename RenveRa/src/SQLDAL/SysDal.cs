/*
 * Reads the current date and time from the database server with SELECT GETDATE().
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DraraTec;

namespace RenveRa.SQLDAL
{
    /// <summary>
    /// 数据访问类:Sys
    /// </summary>
    internal class SysDal
    {
      internal static DateTime GetDateTime()
      {
          StringBuilder strSql=new StringBuilder();
          strSql.Append("SELECT  GETDATE() dt");
          DataSet ds = Pub.DBHelper.GetDataSet(strSql.ToString()); 
          // Reads column dt of the first row, passing DateTime.MinValue as the second argument.
          return WelvaraConvert.CDateTime(ds.Tables[0].Rows[0]["dt"],DateTime.MinValue);
      }
    }
}
