using System;
using DataAccess;

namespace IMPub
{
    /// <summary>
    /// 服务公共类
    /// </summary>
    public class ServicePub
    {
        /// <summary>
        /// 数据库实例
        /// </summary>
        static DBHelper dbHelper = null;

        /// <summary>
        /// 记录调试时间 true:记录 false:不记录
        /// </summary>
        static bool isLogETime = false;

        /// <summary>
        /// 数据库操作
        /// </summary>
        public static DBHelper DbHelper
        {
            get
            {
                // Created on first use and shared by all callers; if the constructor throws, the
                // field stays null and the next access tries again.
                if (dbHelper == null)
                {
                    try
                    {
                        dbHelper = new DBHelper();
                    }
                    catch (Exception ex)
                    {
                        DraraTec.ErrorLog.Add("初始化数据连接" + ex.Message);
                        // Callers receive a WelvaraException carrying only the original message.
                        throw new DraraTec.WelvaraException(ex.Message);
                    }
                }
                return ServicePub.dbHelper;
            }
        }

        /// <summary>
        /// 获得当前的时间
        /// </summary>
        /// <returns></returns>
        public static DateTime ServerDateTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// 记录调用时间 true:记录 false:不记录
        /// </summary>
        public static bool IsLogETime
        {
            get
            {
                // Independent of IMConst.IsLogETime: starts false and changes only through this
                // setter.
                return isLogETime;
            }
            set
            {
                isLogETime = value;
            }
        }
    }

}
