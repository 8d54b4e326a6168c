/*
 * Returns the current time reported by the data layer through Pub.IDal.GetDateTime, with no error
 * handling.
 */
using System;

namespace RenveRa.BLL
{
    /// <summary>
    /// 系统数据库操作类
    /// </summary>
    internal class SysService
    {
        /// <summary>
        /// 取得数据库当前时间
        /// </summary>
        internal static DateTime GetDateTime()
        {
            return Pub.IDal.GetDateTime();
        }

    }
}
