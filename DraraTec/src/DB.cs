/*
 * Holds database connection settings both as separate parts (server, user, password, database,
 * MARS flag) and as one connection string, and keeps the two in step through shared backing
 * fields. Setting any part rebuilds ConnectionString through RefConnectionString. Setting
 * ConnectionString parses it back into the part fields through AnalysisConnectionString. The
 * constructor loads the "ConnectionString" entry and its provider name from configuration,
 * decrypting the string when it carries a numeric prefix. CheckConnection opens a connection
 * through the provider factory, and SaveToFile writes the current string back, encrypting it again
 * when it was loaded encrypted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data.Common;

namespace DraraTec
{
    public class DB
    {
        string _password;

        /// <summary>
        /// Each part setter stores its field and then rebuilds the whole string, which is parsed
        /// again. The parse writes the fields directly, so no setter runs a second time and there
        /// is no recursion.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { _password = value; RefConnectionString(); }
        }

        /// <summary>
        /// Builds the string in a fixed key order. Example: Server "s", UserID "u", Password "p",
        /// DataBase "d" and MARS false give
        /// "server=s;uid=u;pwd=p;database=d;MultiPleActiveResultSets=False". Unset parts appear
        /// with empty values, and keys from a loaded string that are not among these five are
        /// dropped on the first part assignment.
        /// </summary>
        void RefConnectionString()
        {
            ConnectionString = "server=" + Server + ";uid=" + UserID
                + ";pwd=" + Password + ";database=" + DataBase + ";MultiPleActiveResultSets=" + MultiPleActiveResultSets.ToString();
        }

        string _server;

        public string Server
        {
            get { return _server; }
            set { _server = value; RefConnectionString(); }
        }
        string _userID;

        public string UserID
        {
            get { return _userID; }
            set { _userID = value; RefConnectionString(); }
        }

        string _dataBase;

        public string DataBase
        {
            get { return _dataBase; }
            set { _dataBase = value; RefConnectionString(); }
        }

        /// <summary>
        /// ProviderName is not part of the connection string; CheckConnection and SaveToFile read
        /// it.
        /// </summary>
        public string ProviderName { get; set; }

        string _connectionString;

        public string ConnectionString
        {
            get { return _connectionString; }
            // Assigning the whole string updates the part fields for recognised keys. Keys it does
            // not recognise survive only until a part setter rebuilds the string.
            set { _connectionString = value; AnalysisConnectionString(); }
        }
        bool _multiPleActiveResultSets;

        public bool MultiPleActiveResultSets
        {
            get { return _multiPleActiveResultSets; }
            set { _multiPleActiveResultSets = value; RefConnectionString(); }
        }

        /// <summary>
        /// GetConnectionString sets this when the stored value was encrypted, and SaveToFile uses
        /// it to encrypt before writing.
        /// </summary>
        public bool IsDecryption { get; set; }

        /// <summary>
        /// GetConnectionString runs first because it also sets IsDecryption. Assigning
        /// ConnectionString already parses the string, so the explicit AnalysisConnectionString
        /// call repeats that parse.
        /// </summary>
        public DB()
        {
            try
            {
                ConnectionString = GetConnectionString();
                ProviderName = GetProviderName();
                if (!string.IsNullOrEmpty(ConnectionString))
                {
                    AnalysisConnectionString();
                }
            }
            catch (WelvaraException se)
            {
                throw se;
            }
        }

        public string CheckConnection()
        {

            string result = "1";
            // ProviderName must be a registered provider invariant name, or GetFactory throws
            // outside the DbException catch. On success the method returns "0". An open failure
            // surfaces as WelvaraException.
            DbConnection cn = GetDbProviderFactory(ProviderName).CreateConnection();
            cn.ConnectionString = ConnectionString;
            try
            {
                cn.Open();
                cn.Close();
                cn.Dispose();
                result = "0";
            }
            catch (DbException ex)
            {
                throw new WelvaraException("在关闭数据库连接时出现了错误：" + ex.Message + ".(来源:DraraTec.DB.CheckConnection())");
            }

            return result;
        }

        public DbProviderFactory GetDbProviderFactory(string providername)
        {
            return DbProviderFactories.GetFactory(providername);
        }

        public string SaveToFile()
        {
            string result = "1";
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                string cs = ConnectionString;
                // Only a string that was loaded encrypted is written encrypted; a string that was
                // plain in the file stays plain.
                if (IsDecryption)
                    cs = WelvaraStr.Encryption(ConnectionString);
                bool isnull = false;
                // isnull becomes true when a "ConnectionString" entry already exists. That entry
                // is then removed before the new one is added, so the section keeps a single entry
                // under that name.
                if (ConfigurationManager.ConnectionStrings["ConnectionString"] != null)
                {
                    isnull = true;
                }

                ConnectionStringSettings stting = new ConnectionStringSettings("ConnectionString", cs, ProviderName);
                Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (isnull)
                {
                    cfa.ConnectionStrings.ConnectionStrings.Remove("ConnectionString");
                }
                cfa.ConnectionStrings.ConnectionStrings.Add(stting);
                // ConfigurationSaveMode.Modified writes only what changed. RefreshSection makes
                // the next ConfigurationManager.ConnectionStrings read come from the file, so a DB
                // built afterwards sees the saved string.
                cfa.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("connectionStrings");
                result = "0";
            }
            catch (ConfigurationErrorsException ex)
            {
                throw new WelvaraException("保存配置文件时出错：" + ex.Message + ".(来源:DraraTec.DB.SaveToFile())");
            }


            return result;
        }

        /// <summary>
        /// Splits on ';' and then on '=', keeping only pairs with exactly one '=', and matches keys
        /// case-insensitively through ToUpper. Example: "Server=.;UID=sa;Pwd=a=b" sets _server to
        /// "." and _userID to "sa" but skips the password, because "Pwd=a=b" splits into three
        /// pieces. Fields not named in the string keep their earlier values.
        /// </summary>
        void AnalysisConnectionString()
        {
            string[] temp;
            string ConnectionStringc = ConnectionString;
            foreach (var item in ConnectionStringc.Split(';'))
            {
                temp = item.Split('=');
                if (temp.Length == 2)
                {
                    switch (temp[0].ToUpper())
                    {
                        case "SERVER":
                            _server = temp[1];
                            break;
                        case "UID":
                            _userID = temp[1];
                            break;
                        case "PWD":
                            _password = temp[1];
                            break;
                        case "DATABASE":
                            _dataBase = temp[1];
                            break;
                        case "MULTIPLEACTIVERESULTSETS":
                            // Any value other than "true" in some letter case, such as "1" or
                            // "yes", sets the flag to false.
                            if (temp[1].ToUpper() == "TRUE")
                                _multiPleActiveResultSets = true;
                            else
                                _multiPleActiveResultSets = false;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the entry under the fixed name "ConnectionString" and detects encryption from its
        /// first four characters.
        /// </summary>
        string GetConnectionString()
        {
            string connectionString = string.Empty;
            try
            {
                ConnectionStringSettingsCollection settings = ConfigurationManager.ConnectionStrings;
                if (settings == null || settings.Count <= 0)
                {
                    throw new Exception("app.config 中无连接字符串!");
                }
                ConnectionStringSettings conn = null;
                if (!string.IsNullOrEmpty("ConnectionString"))
                {
                    conn = ConfigurationManager.ConnectionStrings["ConnectionString"];
                }
                else
                {
                    conn = ConfigurationManager.ConnectionStrings["ConnectionString"];
                }
                connectionString = conn.ConnectionString;
                // A string of four characters or fewer keeps strLength at 0 and is never treated
                // as encrypted. Otherwise only a converted prefix above 1000 and at most 9999
                // marks it as encrypted.
                int strLength = 0;
                if (connectionString.Length > 4)
                    strLength = WelvaraConvert.CInt(connectionString.Substring(0, 4), 0);
                // The flag is reset on every read, so a plain entry clears an earlier true value.
                IsDecryption = false;
                if (strLength > 1000 && strLength <= 9999)
                {
                    IsDecryption = true;
                    connectionString = WelvaraStr.Decryption(connectionString);
                }
            }
            catch (ConfigurationErrorsException ex)
            {
                throw new WelvaraException("获取连接字符串时，发生错误！(来源:DraraTec.DB.GetConnectionString())");
            }

            return connectionString;
        }

        /// <summary>
        /// Returns the provider name stored with the same "ConnectionString" entry that
        /// GetConnectionString reads.
        /// </summary>
        string GetProviderName()
        {
            ConnectionStringSettingsCollection settings = ConfigurationManager.ConnectionStrings;
            if (settings == null || settings.Count <= 0)
            {
                throw new WelvaraException("app.config 中无连接字符串!");
            }
            ConnectionStringSettings conn = null;
            if (!string.IsNullOrEmpty("ConnectionString"))
            {
                conn = ConfigurationManager.ConnectionStrings["ConnectionString"];
            }
            else
            {
                conn = ConfigurationManager.ConnectionStrings["ConnectionString"];
            }
            return conn.ProviderName;
        }
    }
}
