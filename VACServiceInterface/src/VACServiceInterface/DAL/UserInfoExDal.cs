/*
 * Looks up the hospital identifier for a user number in the UserInfoEx table with a parameterised
 * query, returning an empty string when no row matches.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace VACServiceInterface.DAL
{
    internal static class UserInfoExDal
    {
        internal static string GetHospitalIDByNumber(string UserNumber)
        {
            string _HospitalID = "";
            var v1 = new StringBuilder();
            // Isnull falls back to the user number itself when the row's HospitalID is null.
            v1.Append("select  Isnull(HospitalID,UserNumber) HospitalID from  UserInfoEx  where  UserNumber=@UserNumber");
            var v2 = VacPub.DbHelper.GetDataTable(v1.ToString(), new[] { new SqlParameter("@UserNumber", SqlDbType.VarChar, 20) { Value = UserNumber } });
            if (v2.Rows.Count > 0)
            {
                _HospitalID = v2.Rows[0]["HospitalID"].ToString();
            }
            return _HospitalID;
        }
     }
}
