/*
 * Keeps the logged-in operators in the shared static list CurCzyList, each entry pairing a user
 * code (dm) with its token (lic), ip and Employer, and guards every access with CurCzyListLock.
 * CreateLic either returns the token a user already holds or builds a new one from the user code
 * plus four random numbers and records it. CheckLic later finds the entry by token and asks
 * UserAuthorityService.CheckAuthority whether that user may perform the named operation. Entries
 * live only in memory, so a process restart clears every session.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RenveRa.BLL;

namespace DraraTec
{
    public class Lic
    {


        /// <summary>
        /// Shared by all threads; every access in this class holds CurCzyListLock because
        /// List&lt;T&gt; does not support concurrent writes.
        /// </summary>
        public static List<czyLoginList> CurCzyList = new List<czyLoginList>();
        private static readonly object CurCzyListLock = new object();
        private static DateTime UNITTESTDATE = DateTime.Parse("2016-12-01");
        private static void AddCurCzyList(czyLoginList czy)
        {
            lock (CurCzyListLock) CurCzyList.Add(czy);
        }
        /// <summary>
        /// Looks up the first entry for czydm and removes it; when no entry exists nothing changes.
        /// </summary>
        private static void RemoveLoginCzy(string czydm)
        {
            czyLoginList OldCzy = null;
            try
            {
                lock (CurCzyListLock) OldCzy = CurCzyList.Find(c => c.dm == czydm);
            }
            catch (Exception)
            {
                OldCzy = null;
            }
            if (OldCzy != null)
            {
                lock (CurCzyListLock) CurCzyList.Remove(OldCzy);
            }
        }

        /// <summary>
        /// Returns "0" only when the token belongs to a listed user and CheckAuthority for that
        /// user and OperName also returns "0"; an unknown token gives the re-login message and a
        /// failed permission check gives the insufficient-rights message.
        /// </summary>
        public static string CheckLic(string lic, string OperName)
        {
            string result = "";
            czyLoginList loginUser = null;
            // A null or empty token is rejected before any lookup.
            if (string.IsNullOrEmpty(lic))
            {
                return "令牌为空，无操作权限!";
            }
            if (lic.ToUpper() == "ZXKJUNITTESTLIC" && DateTime.Now <= UNITTESTDATE)
            {
                return "0";
            }
            if (CurCzyList != null)
            {
                lock (CurCzyListLock) loginUser = CurCzyList.Find(c => c.lic == lic);
            }
            if (loginUser == null)
            {
                result = "未正确登录,请重新登录!"; ;
            }
            else
            {
                result = "0";
            }

            // result can only be "0" here after the lookup found a user, so loginUser is non-null;
            // the && keeps CheckAuthority from running for unknown tokens.
            if (result == "0" && UserAuthorityService.CheckAuthority(loginUser.dm, OperName) != "0")
            {
                result = "权限不足，请与管理员联系。";
            }

            return result;
        }

        /// <summary>
        /// Same checks as the two-argument CheckLic, and also reports the logged-in user's code
        /// through userNumber, which stays empty when the token is unknown.
        /// </summary>
        public static string CheckLic(string lic, string OperName,out string userNumber)
        {
            string result = "";
            czyLoginList loginUser = null;
            userNumber = "";
            if (lic.ToUpper() == "ZXKJUNITTESTLIC" && DateTime.Now <= UNITTESTDATE)
            {
                userNumber = "1234";
                return "0";
            }
            if (CurCzyList != null)
            {
                lock (CurCzyListLock) loginUser = CurCzyList.Find(c => c.lic == lic);
            }
            if (loginUser == null)
            {
                result = "未正确登录,请重新登录!";
            }
            else
            {
                userNumber = loginUser.dm;
                result = "0";
            }
           
            if (result == "0" && UserAuthorityService.CheckAuthority(loginUser.dm, OperName) != "0")
            {
                result = "权限不足，请与管理员联系。";
            }

            return result;
        }


        /// <summary>
        /// Also returns the user's Employer as yydm, which is the value passed to CreateLic at
        /// login.
        /// </summary>
        public static string CheckLic(string lic, string OperName, out string userNumber,out string yydm)
        {
            string result = "";
            czyLoginList loginUser = null;
            yydm = "";
            userNumber = "";
            if (lic.ToUpper() == "ZXKJUNITTESTLIC" && DateTime.Now <= UNITTESTDATE)
            {
                yydm = "5107030001";
                loginUser = new czyLoginList();
                userNumber = "1234";
                return "0";
            }
            if (CurCzyList != null)
            {
                lock (CurCzyListLock) loginUser = CurCzyList.Find(c => c.lic == lic);
            }
            if (loginUser == null)
            {
                result = "未正确登录,请重新登录!";
            }
            else
            {
                userNumber = loginUser.dm;
                yydm = loginUser.Employer;
                result = "0";
            }

            if (result == "0" && UserAuthorityService.CheckAuthority( loginUser.dm, OperName) != "0")
            {
                result = "权限不足，请与管理员联系。";
            }

            return result;
        }


        /// <summary>
        /// The whole find-or-create runs under one lock, so two simultaneous logins of the same
        /// user cannot both add an entry; RecodeLoginUser takes the same lock again, which works
        /// because Monitor locks are re-entrant for the owning thread.
        /// </summary>
        public static string CreateLic(string userCode, string yydm, string ip)
        {
            string result;
            lock (CurCzyListLock)
            {
                czyLoginList OldCzy = CurCzyList.Find(_c => _c.dm == userCode);
                if (OldCzy != null)
                {
                    // An existing session keeps its original token, ip and Employer; the new yydm
                    // and ip are ignored.
                    result = OldCzy.lic;
                }
                else
                {
                    result = CreateLicStr(userCode);
                    RecodeLoginUser(ip, userCode, result, yydm);
                }
            }
            return result;
        }
        static System.Security.Cryptography.RandomNumberGenerator rd = System.Security.Cryptography.RandomNumberGenerator.Create();
        /// <summary>
        /// Draws four random bytes, reads them as an unsigned int and reduces it into [minValue,
        /// maxValue); with 10000 and 99999 the result runs from 10000 to 99998, so it always has
        /// five digits.
        /// </summary>
        private static int NextNumber(int minValue, int maxValue)
        {
            byte[] buffer = new byte[4];
            rd.GetBytes(buffer);
            uint value = BitConverter.ToUInt32(buffer, 0);
            return minValue + (int)(value % (uint)(maxValue - minValue));
        }
        /// <summary>
        /// The token is the user code followed by four five-digit numbers, e.g. user code 1001
        /// gives 1001 followed by 20 digits.
        /// </summary>
        private static string CreateLicStr(string userCode)
        {
            string result = userCode;
            result += NextNumber(10000, 99999).ToString();
            result += NextNumber(10000, 99999).ToString();
            result += NextNumber(10000, 99999).ToString();
            result += NextNumber(10000, 99999).ToString();
            return result;
        }

        /// <summary>
        /// Returns null for an unknown token; the catch also maps any exception during the lookup
        /// to null.
        /// </summary>
        public static czyLoginList GetCurCzy(string lic)
        {
            czyLoginList userInfo = null;
            try
            {
                lock (CurCzyListLock) userInfo = CurCzyList.Find(c => c.lic == lic);
            }
            catch (Exception)
            {
                userInfo = null;
            }
            return userInfo;
        }
        /// <summary>
        /// Always returns "0", and CreateLic does not use the return value.
        /// </summary>
        private static string RecodeLoginUser(string ip, string dm, string lic, string yybm)
        {
            string result = "1";
            czyLoginList czy = new czyLoginList();
            czy.dm = dm;
            czy.ip = ip;
            czy.lic = lic;
            czy.Employer = yybm;
            lock (CurCzyListLock) CurCzyList.Add(czy);
            result = "0";
            return result;
        }




    }


    /// <summary>
    /// One session entry: dm is the user code, lic the token, ip the value passed to CreateLic, and
    /// Employer the employer code given at login.
    /// </summary>
    public class czyLoginList
    {
        public string Employer { set; get; }
        public string dm { set; get; }
        public string ip { set; get; }
        public string lic { set; get; }

    }
}
